/*
 * Manages the parameter list of an ADO command: each item wraps an ADO parameter object, and the
 * collection stays in step with the command object's own Parameters. ParseSQL turns :name markers
 * in SQL text into ? placeholders and can create one item per marker, while InternalRefresh and
 * Refresh rebuild the list from the command instead. Any item change goes through Update, which
 * sets FModified, and AppendParameters pushes the items into the ADO collection only while that
 * flag is set. Values are read and written by name, or by a semicolon-separated list of names that
 * maps to a variant array.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;

namespace CYVEVIA.Vcl
{
	/// <summary>
	/// TParameters keeps a collection of TParameter
	/// </summary>
	public partial class TParameters
		: TOwnedCollection
	{
	  //protected:
	    internal TADOCommand GetCommand()
	    {
	      unchecked
	      {
	        // The owner passed to the constructor is cast to TADOCommand here, so the collection
	        // has to be owned by a command for Command and everything built on it to work.
	        return (TADOCommand) GetOwner();
	      }
	    }

	    internal TParameter GetItem(int Index)
	    {
	      unchecked
	      {
	        return base.get_Items(Index) as TParameter;
	      }
	    }

	    internal Borland.Vcl.Parameters GetParamCollection()
	    {
	      unchecked
	      {
	        return Command.CommandObject.Parameters;
	      }
	    }

	    internal object/* OleVariant */ GetParamValue(/*const*/ string ParamName)
	    {
	      unchecked
	      {
	        int I;
	        TList ParamList;
	        object/* OleVariant */ Result;

	        // A semicolon marks a list of names, for example "A;B", which gives a two-element
	        // array holding the values of A and B in that order.
	        if (Borland.Delphi.Units.System.Pos(";", ParamName) > 0)
	        {
	          ParamList = new TList();
	          try
	          {
	            GetParamList(ParamList, ParamName);
	            Result = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] {0, ParamList.Count - 1}, 12);
	            for (I = 0;I <= ParamList.Count - 1; I++)
	              Borland.Vcl.VariantHelper.set_Items(Result, new int[] {I}, (ParamList.get_Items(I) as TParameter).Value);
	          }
	          finally
	          {
	            // The temporary list only holds references to items, so freeing it leaves the
	            // parameters themselves in place.
	            ParamList.Free();
	          }
	        }
	        else
	        	Result = ParamByName(ParamName).Value;
	        return Result;
	      }
	    }

	    internal void SetItem(int Index, /*const*/ TParameter Value)
	    {
	      unchecked
	      {
	        base.SetItem(Index, Value);
	      }
	    }

	    internal void SetParamValue(/*const*/ string ParamName, /*const*/ object/* OleVariant */ Value)
	    {
	      unchecked
	      {
	        if (Borland.Delphi.Units.System.Pos(";", ParamName) > 0)
	        {
	          int I;
	          TList ParamList;


	          ParamList = new TList();
	          try
	          {
	            GetParamList(ParamList, ParamName);
	            for (I = 0;I <= ParamList.Count - 1; I++)
	              (ParamList.get_Items(I) as TParameter).Value = Borland.Vcl.VariantHelper.get_Items(Value, new int[] {I});
	          }
	          finally
	          {
	            ParamList.Free();
	          }
	        }
	        else
	        	ParamByName(ParamName).Value = Value;
	      }
	    }

	    protected internal Borland.Vcl._Parameter Create_Parameter(/*const*/ string Name, TFieldType DataType, TParameterDirection Direction = TParameterDirection.pdInput, int Size = 0)
	    {
	      unchecked
	      {
	        // The field type and direction are turned into ADO values through lookup tables
	        // indexed by their ordinal, and the parameter starts with a Null value.
	        return Command.CommandObject.CreateParameter(Name, CYVEVIA.Vcl.Units.ADODB.DataTypeValues[(int) DataType], l.ValidDirectionValues[(int) Direction], Size, Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.Units.Variants.Null()));
	      }
	    }

	    private static void GetParams(/*const*/ TParameters Self)
	    {
	      unchecked
	      {
	        int Count;
	        _Parameter AdoParameter;
	        _Parameter NewParameter;
	        Borland.Vcl._Command CommandObject;

	        // Each ADO parameter that the provider reports is copied into a new parameter object,
	        // and that new object becomes the wrapped parameter of a newly added item.
	        CommandObject = Self.Command.CommandObject;
	        try
	        {
	          // Refresh asks the provider for the parameter list; name, type, direction, size,
	          // precision, scale and attributes are then copied, but the value is not.
	          CommandObject.Parameters.Refresh();
	          for (Count = 0; Count <= CommandObject.Parameters.Count - 1; Count++)
	          {
	            AdoParameter = CommandObject.Parameters[Borland.Vcl.OleVariantHelper.op_Implicit(Count)];
	            NewParameter = CommandObject.CreateParameter(AdoParameter.Name, AdoParameter.Type_, AdoParameter.Direction, AdoParameter.Size, CYVEVIA.Vcl.Units.ADODB.EmptyParam);
	            NewParameter.Precision = AdoParameter.Precision;
	            NewParameter.NumericScale = AdoParameter.NumericScale;
	            NewParameter.Attributes = AdoParameter.Attributes;
	            Self.AddParameter().FParameter = NewParameter;
	          }
	        }
	        catch (System.Exception)
	        {
	        }
	      }
	    }

	    private static System.ComponentModel.Component GetErrorComponent(/*const*/ TParameters Self)
	    {
	      unchecked
	      {
	        System.ComponentModel.Component Result;

	        Result = Self.GetCommand();
	        // When the command belongs to a TCustomADODataSet, errors are reported against that
	        // dataset rather than against the command itself.
	        if (Result != null && Borland.Vcl.TComponentHelper.get_Owner(Result) is TCustomADODataSet)
	          Result = Borland.Vcl.TComponentHelper.get_Owner((System.ComponentModel.Component) Self.Command);
	        return Result;
	      }
	    }

	    private static bool IsNameDelimiter(ref TFound Found)
	    {
	      unchecked
	      {
	        bool Result;
	        char C;

	        C = Found.CurChar;
	        // Quotes and ':' are not delimiters, so a name ends only at whitespace, a comma, a
	        // semicolon or a closing parenthesis.
	        Result = C == ' ' || C == ',' || C == ';' || C == ')' || C == '\r' || C == '\n';
	        return Result;
	      }
	    }

	    private static bool IsQuote(ref TFound Found)
	    {
	      unchecked
	      {
	        bool Result;
	        char C;

	        C = Found.CurChar;
	        Result = C == '"' || C == '\'' || C == '`';
	        return Result;
	      }
	    }

	    /// <summary>
	    /// Reads the name that starts at StartIndex and ends at the '\0' that ParseSQL wrote,
	    /// dropping one quote character at each end; for example, a buffer holding "A B" followed
	    /// by '\0' gives A B.
	    /// </summary>
	    private static string StripParamQuotes(ref TFound Found, int StartIndex)
	    {
	      unchecked
	      {
	        int EndIndex;
	        char C;
	        string Result;

	        C = Found.Buffer[StartIndex];
	        if (C == '"' || C == '\'' || C == '`')
	          StartIndex++;
	        EndIndex = StartIndex;
	        while (Found.Buffer[EndIndex] != '\0')
	          EndIndex++;
	        // The character just before the terminator is checked, so a closing quote is dropped
	        // only when it is the last character of the name.
	        C = Found.Buffer[EndIndex - 1];
	        if (C == '"' || C == '\'' || C == '`')
	          Result = Found.Buffer.ToString(StartIndex, EndIndex - StartIndex - 1);
	        else
	          Result = Found.Buffer.ToString(StartIndex, EndIndex - StartIndex);
	        return Result;
	      }
	    }

	    /// <summary>
	    /// Two attributes are reported, a name and a value, and GetAttr and GetItemAttr serve them
	    /// by the indexes 0 and 1.
	    /// </summary>
	    protected internal override int GetAttrCount()
	    {
	      unchecked
	      {
	        return 2;
	      }
	    }

	    protected internal override string GetAttr(int Index)
	    {
	      unchecked
	      {
	        string Result;

	        switch (Index)
	        {
	          case 0:
	            Result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d/* Borland.Vcl.ADOConst.sNameAttr */(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:sNameAttr");
	            break;
	          case 1:
	            Result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d/* Borland.Vcl.ADOConst.sValueAttr */(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:sValueAttr");
	            break;
	          default:
	            Result = "";
	            break;
	        }
	        return Result;
	      }
	    }

	    protected internal override string GetItemAttr(int Index, int ItemIndex)
	    {
	      unchecked
	      {
	        string Result;

	        switch (Index)
	        {
	          case 0:
	            Result = ((TParameter) (get_Items(ItemIndex))).Name;
	            // An unnamed item is shown by its position instead, so item 2 with no name is
	            // shown as "2".
	            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Result, "") == 0)
	              Result = Borland.Vcl.Units.SysUtils.IntToStr(ItemIndex);
	            break;
	          case 1:
	            Result = Borland.Vcl.Units.Variants.VarToStr(((TParameter) (get_Items(ItemIndex))).Value);
	            break;
	          default:
	            Result = "";
	            break;
	        }
	        return Result;
	      }
	    }

	    protected internal /* Boolean */bool InternalRefresh()
	    {
	      unchecked
	      {
	        /* Boolean */bool __InternalRefresh_result;
	        // BeginUpdate and EndUpdate bracket Clear and the rebuild, and EndUpdate in finally
	        // runs even when the rebuild throws.
	        this.BeginUpdate();
	        try
	        {
	          Clear();
	          // Text commands take their parameters from AppendAdoParameters, while every other
	          // command type asks the provider through GetParams.
	          if (Command.CommandType == TCommandType.cmdText)
	            AppendAdoParameters(this);
	          else
	          	GetParams(this);
	          __InternalRefresh_result = Count > 0;
	        }
	        finally
	        {
	          this.EndUpdate();
	        }
	        return __InternalRefresh_result;
	      }
	    }

	    protected internal void AppendParameters()
	    {
	      unchecked
	      {
	        int I;
	        // Nothing is appended unless an item has changed since the last append, because Update
	        // is what sets FModified.
	        if (Modified)
	        {
	          try
	          {
	            // Appending a throwaway integer parameter and then deleting every entry, from the
	            // last index down, empties the ADO collection; going backwards keeps the remaining
	            // indexes valid while entries are removed.
	            ParameterCollection.Append(Create_Parameter("_", TFieldType.ftInteger, TParameterDirection.pdInput, 0));
	            for (I = ParameterCollection.Count - 1; I >= 0; I--)
	              ParameterCollection.Delete(Borland.Vcl.OleVariantHelper.op_Implicit(I));
	          }
	          catch (System.Exception)
	          {
	          }
	          for (I = 0; I <= Count - 1; I++)
	            ParameterCollection.Append(get_Items(I).ParameterObject);
	          // Clearing the flag means a second call does nothing until another item changes.
	          FModified = false;
	        }
	      }
	    }

	    protected internal override void Update(TCollectionItem Item)
	    {
	      unchecked
	      {
	        FModified = true;
	      }
	    }

	    protected internal /* Boolean */bool Modified
	    {
	      get
	      {
	        unchecked
	        {
	          /* Boolean */return FModified;
	        }
	      }
	    }

	    public TParameter AddParameter()
	    {
	      unchecked
	      {
	        return (TParameter) Add();
	      }
	    }

	    public void AssignValues(/*const*/ TParameters Value)
	    {
	      unchecked
	      {
	        int I;
	        TParameter P;

	        // Values are copied by name, compared without regard to case; names with no match here
	        // are skipped, and items missing from Value keep their current values.
	        for (I = 0;I <= Value.Count - 1; I++)
	        {
	          P = FindParam(Value.get_Items(I).Name);
	          if (P != null)
	            P.Assign((System.MarshalByRefObject) Value.get_Items(I));
	        }
	      }
	    }

	    public TParameter CreateParameter(/*const*/ string Name, TFieldType DataType, TParameterDirection Direction, int Size,
	      object/* OleVariant */ Value)
	    {
	      unchecked
	      {
	        TParameter Result;
	        int ErrorCode;

	        Result = AddParameter();
	        Result.FParameter = Create_Parameter(Name, DataType, Direction, Size);
	        // The value is stored unless it is an error variant carrying exactly this code, in
	        // which case the ADO parameter keeps the Null it was created with.
	        if (!(Borland.Vcl.VariantHelper.IsError(Borland.Vcl.OleVariantHelper.op_Implicit(Value), out ErrorCode) && ErrorCode == -2147352572))
	          Result.FParameter.Value = CYVEVIA.Vcl.Units.ADODB.VariantToOleVarData(Borland.Vcl.OleVariantHelper.op_Implicit(Value));
	        return Result;
	      }
	    }

	    public TParameter FindParam(/*const*/ string Value)
	    {
	      unchecked
	      {
	        TParameter Result;
	        int I;

	        for (I = 0;I <= Count - 1; I++)
	        {
	          Result = get_Items(I) as TParameter;
	          // CompareText ignores case, so "ID" finds an item named "Id"; the first match wins
	          // when names repeat.
	          if (Borland.Vcl.Units.SysUtils.CompareText(Result.Name, Value) == 0)
	            return Result;
	        }
	        Result = null;
	        return Result;
	      }
	    }

	    public void GetParamList(TList List, /*const*/ string ParamNames)
	    {
	      unchecked
	      {
	        int I;

	        // ExtractFieldName uses a 1-based index that it advances past each name, and the loop
	        // ends once that index runs beyond the string.
	        I = 1;
	        while (I <= (ParamNames == null ? 0 : ParamNames.Length))
	          List.Add(ParamByName(CYVEVIA.Vcl.Units.ADODB.ExtractFieldName(ParamNames, ref I)));
	      }
	    }

	    public /* Boolean */bool IsEqual(/*const*/ TParameters Value)
	    {
	      unchecked
	      {
	        int I;

	        /* Boolean */
	        bool __IsEqual_result = Count == Value.Count;
	        // Parameters are compared item by item in order, so the same parameters in a different
	        // order are not equal.
	        if (__IsEqual_result)
	          for (I = 0;I <= Count - 1; I++)
	          {
	            __IsEqual_result = get_Items(I).IsEqual(Value.get_Items(I));
	            if (!__IsEqual_result)
	              break;
	          }
	        return __IsEqual_result;
	      }
	    }

	    public TParameter ParamByName(/*const*/ string Value)
	    {
	      unchecked
	      {
	        TParameter Result;

	        Result = FindParam(Value);
	        // A missing name raises a database error against the command, or against its owning
	        // dataset, so this does not return null when the name is not found.
	        if (Result == null)
	          Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d/* Borland.Vcl.DBConsts.SParameterNotFound */(typeof(Borland.Vcl.Units.DBConsts), "Borland.Vcl.DBConsts:SParameterNotFound"), new object[] {Value}, GetErrorComponent(this));
	        return Result;
	      }
	    }

	    public string ParseSQL(string SQL, bool DoCreate)
	    {
	      unchecked
	      {
	        TFound Found = new TFound();

	        int ibuf;
	        int ParamStart;
	        bool InQuotes;
	        bool QuoteNext;
	        string Result;

	        // A '\0' sentinel is appended so the scanner can read one character past the end of
	        // the SQL without an index check.
	        Found.Buffer = new System.Text.StringBuilder(SQL + '\0');
	        if (DoCreate)
	          Clear();
	        ibuf = 0;
	        InQuotes = false;
	        QuoteNext = false;
	        do
	        {
	          Found.CurChar = Found.Buffer[ibuf];
	          // A ':' outside quotes starts a parameter, unless the next character is also ':'.
	          if (Found.CurChar == ':' && !InQuotes && Found.Buffer[ibuf + 1] != ':')
	          {
	            ParamStart = ibuf;
	            // The scan advances to the first delimiter or the terminator; a quote toggles
	            // InQuotes, and a quote right after the ':' marks the name as quoted, so ':"A B" '
	            // reads the whole name A B.
	            while (Found.CurChar != '\0' && (InQuotes || !IsNameDelimiter(ref Found)))
	            {
	              ibuf += 1;
	              Found.CurChar = Found.Buffer[ibuf];
	              if (IsQuote(ref Found))
	              {
	                InQuotes = !InQuotes;
	                if (ibuf == ParamStart + 1)
	                  QuoteNext = true;
	              }
	            }
	            // The delimiter is replaced by '\0' for a moment so the name can be read up to it,
	            // and it is put back further down.
	            Found.Buffer[ibuf] = '\0';
	            string ParamName;
	            if (QuoteNext)
	              {
	                ParamName = StripParamQuotes(ref Found, ParamStart + 1);
	                QuoteNext = false;
	              }
	              else
	              {
	                int I;
	                for (I = ParamStart + 1; Found.Buffer[I] != '\0'; I++)
	                  ;
	                ParamName = Found.Buffer.ToString(ParamStart + 1, I - ParamStart - 1);
	              }
	            if (DoCreate)
	              AddParameter().Name = ParamName;
	            Found.Buffer[ibuf] = Found.CurChar;
	            // The ':' becomes '?' and the name is cut out; for example "WHERE A = :Id AND"
	            // becomes "WHERE A = ? AND", with a parameter named Id.
	            Found.Buffer[ParamStart] = '?';
	            ++ParamStart;
	            Found.Buffer.Remove(ParamStart, ibuf - ParamStart);
	            // ibuf points at the restored delimiter, and the increment below moves past it.
	            ibuf = ParamStart;
	          }
	          else
	          	if (Found.CurChar == ':' && !InQuotes && Found.Buffer[ibuf + 1] == ':')
	              Found.Buffer.Remove(ibuf, 1);
	            else
	            	if (IsQuote(ref Found))
	                  InQuotes = !InQuotes;
	          ++ibuf;
	        }
	        while (!(Found.CurChar == '\0' || ibuf == Found.Buffer.Length));
	        // The sentinel is removed only when the scan stopped on it, and the resulting text is
	        // returned.
	        if (Found.CurChar == '\0')
	          Found.Buffer.Length = Found.Buffer.Length - 1;
	        Result = Found.Buffer.ToString();
	        return Result;
	      }
	    }

	    public /* Boolean */bool Refresh()
	    {
	      unchecked
	      {
	        /* Boolean */bool Result;

	        // Connection flag 4 is raised while the command initializes and the list is rebuilt,
	        // and it is lowered in finally even if either step throws.
	        Command.SetConnectionFlag(4, true);
	        try
	        {
	          Command.Initialize(false);
	          Result = InternalRefresh();
	        }
	        finally
	        {
	          Command.SetConnectionFlag(4, false);
	        }
	        return Result;
	      }
	    }

	    [System.Runtime.CompilerServices.IndexerName("ParamValues")]
	    [System.ComponentModel.Browsable(false)]
	    public object/* OleVariant */ this[/*const*/ string ParamName]
	    {
	      get
	      {
	        unchecked
	        {
	          return GetParamValue(ParamName);
	        }
	      }
	      set
	      {
	        unchecked
	        {
	          SetParamValue(ParamName, value);
	        }
	      }
	    }

	    [System.ComponentModel.Browsable(false)]
	    public TADOCommand Command
	    {
	      get
	      {
	        unchecked
	        {
	          return GetCommand();
	        }
	      }
	    }

	    [System.Runtime.CompilerServices.SpecialName]
	    public TParameter get_Items(int Index)
	    {
	      unchecked
	      {
	        return GetItem(Index);
	      }
	    }

	    [System.Runtime.CompilerServices.SpecialName]
	    public void set_Items(int Index, /*const*/ TParameter Value)
	    {
	      unchecked
	      {
	        SetItem(Index, Value);
	      }
	    }

	    [System.ComponentModel.Browsable(false)]
	    public Borland.Vcl.Parameters ParameterCollection
	    {
	      get
	      {
	        unchecked
	        {
	          return GetParamCollection();
	        }
	      }
	    }
	    static TParameters()
	    {
	      unchecked
	      {
	        // Running the ADODB unit's class constructor first sets up its static state, such as
	        // DataTypeValues, before any parameter is created.
	        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIA.Vcl.Units.ADODB).TypeHandle);
	      }
	    }

	    public TParameters(System.MarshalByRefObject AOwner, [global::Borland.Delphi.TAliasType(typeof(Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 /* TCollectionItem */))]
	    		Borland.Vcl.TCollectionItem.__n60825413b35711fca7359582 ItemClass) : base(AOwner, ItemClass)
	   {
	    }
	}
}
