/*
 * Lets an expression evaluator read named data from an IDataProvider by wrapping a
 * TCyveviaExprEval. The constructor hooks the inner evaluator's data and identifier-function
 * events to methods of this class. When an expression is evaluated, each name is looked up in the
 * sorted id list FAddrList to get an ICyveviaAddress, and the value is read from the provider; if
 * any step fails, the caller's default is used. The id/address pairs are saved and loaded as one
 * XML string through DefineProperties. An evaluator can be copied, duplicated, put on the
 * clipboard through the nested TCB_Component, and driven by an edit control's clipboard messages;
 * the remaining members delegate to the VCL TObject, TPersistent and TComponent helpers.
 */
using Borland.Delphi;
using Borland.Vcl;
using DataProviderInterfaceUnit;
using IxreVo;
using NorvaTor;
using CyveviaExprEvalUnit;
using PsEval;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MideRex
{
  [TUnitName("MideRex")]
  public partial class TCyveviaReportExprEval : MarshalByRefObject, IDisposable, __n55dcf512b8b3d981086a5e3e
  {
    /// <summary>
    /// The result getters pass straight through to the inner evaluator; ExprType tells which of the
    /// typed values is the one to read.
    /// </summary>
    internal bool GetBooleanValue() => this.FCyveviaExprEval.BooleanValue;

    internal double GetFloatValue() => this.FCyveviaExprEval.FloatValue;

    internal int GetIntegerValue() => this.FCyveviaExprEval.IntegerValue;

    internal string GetStringValue() => this.FCyveviaExprEval.StringValue;

    internal TExprType GetExprType() => this.FCyveviaExprEval.ExprType;

    /// <summary>
    /// Only the reference is stored. Dispose does not free the provider, and Duplicate and
    /// AssignFrom share the same instance rather than copying it.
    /// </summary>
    internal void SetDataProvider([In] IDataProvider Value) => this.FDataProvider = Value;

    internal string GetExpr() => this.FCyveviaExprEval.Expr;

    /// <summary>
    /// Replacing the text keeps the address list, so ids mapped for the old expression stay mapped
    /// for the new one.
    /// </summary>
    internal void SetExpr([In] string Value) => this.FCyveviaExprEval.Expr = Value;

    /// <summary>
    /// Callback the inner evaluator uses for string data: DataName is resolved through the id list
    /// and read as a string only when the provider types the value as atString. A missing id, a
    /// null provider or any other value type all give DefaultValue; for example, an id whose cell
    /// is atInteger returns DefaultValue, not the number as text.
    /// </summary>
    internal string GetStringData([In] string DataName, [In] string DefaultValue)
    {
      string str;
      // The tests short-circuit left to right, so ValueType is only called once an address was
      // found and a provider is set.
      if (this.GetAddress(DataName) is ICyveviaAddress address && this.FDataProvider != null && this.FDataProvider.ValueType(address) == TAddressType.atString)
        str = this.FDataProvider.ValueAsString(address);
      else
        str = DefaultValue;
      return str;
    }

    /// <summary>
    /// Same pattern for atInteger. With DefaultValue 0 and a value the provider reports as atFloat,
    /// the result is 0, never a truncated float.
    /// </summary>
    internal int GetIntegerData([In] string DataName, [In] int DefaultValue)
    {
      int num;
      if (this.GetAddress(DataName) is ICyveviaAddress address && this.FDataProvider != null && this.FDataProvider.ValueType(address) == TAddressType.atInteger)
        num = this.FDataProvider.ValueAsInteger(address);
      else
        num = DefaultValue;
      return num;
    }

    /// <summary>
    /// Same pattern for atFloat; an integer-typed value is not widened but replaced by
    /// DefaultValue.
    /// </summary>
    internal double GetFloatData([In] string DataName, [In] double DefaultValue)
    {
      double num;
      if (this.GetAddress(DataName) is ICyveviaAddress address && this.FDataProvider != null && this.FDataProvider.ValueType(address) == TAddressType.atFloat)
        num = this.FDataProvider.ValueAsFloat(address);
      else
        num = DefaultValue;
      return num;
    }

    /// <summary>
    /// Same pattern for atBoolean, with DefaultValue for every other type or an unresolved id.
    /// </summary>
    internal bool GetBooleanData([In] string DataName, [In] bool DefaultValue)
    {
      bool flag;
      if (this.GetAddress(DataName) is ICyveviaAddress address && this.FDataProvider != null && this.FDataProvider.ValueType(address) == TAddressType.atBoolean)
        flag = this.FDataProvider.ValueAsBoolean(address);
      else
        flag = DefaultValue;
      return flag;
    }

    /// <summary>
    /// Backs the ANYTHINGIN function and returns a boolean literal node. The result is false when
    /// the id has no address or no provider is set; otherwise it is the provider's AnythingIn
    /// answer, called with false as its second argument.
    /// </summary>
    internal TExpression AnythingIn([In] string DataName)
    {
      bool value = false;
      if (this.GetAddress(DataName) is ICyveviaAddress address && this.FDataProvider != null)
        value = this.FDataProvider.AnythingIn(address, false);
      return new TBooleanLiteral(value);
    }

    /// <summary>
    /// Backs ISEMPTY as the negation of the same provider call, but its default is true, so an
    /// unresolved id or a missing provider counts as empty.
    /// </summary>
    internal TExpression IsEmpty([In] string DataName)
    {
      bool value = true;
      if (this.GetAddress(DataName) is ICyveviaAddress address && this.FDataProvider != null)
        value = !this.FDataProvider.AnythingIn(address, false);
      return new TBooleanLiteral(value);
    }

    /// <summary>
    /// The inner evaluator calls this for function-style identifiers. String.Equals here is ordinal
    /// and case-sensitive, so only the exact upper-case names match, and each needs exactly one
    /// argument of type etChar, whose text is taken as the id.
    /// </summary>
    internal TExpression IdentifierFunction([In] string Identifier, TParameterList ParameterList)
    {
      if (System.String.Equals(Identifier, "ANYTHINGIN") && ParameterList.Count == 1 && ParameterList.get_Param(0).ExprType == TExprType.etChar)
        return this.AnythingIn(ParameterList.get_Param(0).AsString());
      if (System.String.Equals(Identifier, "ISEMPTY") && ParameterList.Count == 1 && ParameterList.get_Param(0).ExprType == TExprType.etChar)
        return this.IsEmpty(ParameterList.get_Param(0).AsString());
      // Any other call ends here and raises an exception naming the identifier and the whole
      // expression text. That includes a known name with the wrong number of arguments or a
      // non-etChar argument.
      throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof (Exception).TypeHandle), "Error: Can not evaluate identifier %s in expression (%s)", new object[2]
      {
        Identifier,
        this.FCyveviaExprEval.Expr
      });
    }

    /// <summary>
    /// The list holds TIdAddress objects by reference, so each one is freed before Clear; clearing
    /// alone would only drop the references. Dispose, Clear and AssignFrom rely on this.
    /// </summary>
    internal void FreeAddressListItems()
    {
      for (int index = 0; index <= this.FAddrList.Count - 1; ++index)
        (this.FAddrList.get_Objects(index) as TIdAddress).Free();
      this.FAddrList.Clear();
    }

    /// <summary>
    /// Reader side of the AddressList property. The stored string is the XML that WriteAddressData
    /// produced, and it is parsed with whitespace preserved. Each id-addr child of an address-list
    /// root gives an id from its id text and an address rebuilt from its addr node by
    /// TCyveviaAddressManager. Entries go through AddAddress, so the sorted order is rebuilt as
    /// they load.
    /// </summary>
    internal void ReadAddressData([In] TReader Reader)
    {
      TStringStream tstringStream = new TStringStream("");
      try
      {
        tstringStream.WriteString(Reader.ReadString());
        // The string was just written, leaving the position at its end; rewinding lets
        // LoadFromStream read it from the start.
        tstringStream.Seek(0L, TSeekOrigin.soBeginning);
        TXMLDocument txmlDocument = new TXMLDocument(null);
        txmlDocument.Options = 0;
        txmlDocument.ParseOptions = TParseOptions.poPreserveWhiteSpace;
        txmlDocument.LoadFromStream(tstringStream, TXMLEncodingType.xetUnknown);
        // Any other root element, or children with other names, are skipped without error, leaving
        // the list as it was.
        if (System.String.Equals(txmlDocument.DocumentElement.GetLocalName(), "address-list"))
        {
          IXMLNode documentElement = txmlDocument.DocumentElement;
          for (int index = 0; index <= documentElement.GetChildNodes().GetCount() - 1; ++index)
          {
            IXMLNode node = documentElement.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(index));
            if (System.String.Equals(node.GetLocalName(), "id-addr"))
            {
              string ident = (string) OleVariantHelper.op_Implicit(node.GetChildValue(OleVariantHelper.op_Implicit("id")));
              this.AddAddress(ident, TCyveviaAddressManager.GetInstance().GetAddress(node.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("addr"))));
            }
          }
        }
      }
      finally
      {
        // The stream is freed even when parsing or address creation throws.
        tstringStream.Free();
      }
    }

    /// <summary>
    /// Writer side of AddressList. It builds an address-list root with one id-addr element per
    /// entry, in the list's sorted order; each holds an id text node and an addr node filled by the
    /// address's own SaveToXmlNode. The document is serialized as ISO-8859-1 and written as a
    /// single string. For entries A and B the output is address-list containing two id-addr
    /// elements, A first.
    /// </summary>
    internal void WriteAddressData([In] TWriter Writer)
    {
      TStringStream tstringStream = new TStringStream("");
      try
      {
        TXMLDocument txmlDocument = new TXMLDocument(null);
        txmlDocument.Options = 0;
        txmlDocument.ParseOptions = TParseOptions.poPreserveWhiteSpace;
        // The document is activated before any elements are created so that CreateElement and
        // AddChild have a DOM to work on.
        txmlDocument.Active = true;
        txmlDocument.Encoding = "ISO-8859-1";
        txmlDocument.DocumentElement = txmlDocument.CreateElement("address-list", "");
        for (int index = 0; index <= this.FAddrList.Count - 1; ++index)
        {
          IXMLNode node = txmlDocument.DocumentElement.AddChild("id-addr", -1);
          node.AddChild("id", -1).SetText((this.FAddrList.get_Objects(index) as TIdAddress).Id);
          (this.FAddrList.get_Objects(index) as TIdAddress).Address.SaveToXmlNode(node.AddChild("addr", -1));
        }
        txmlDocument.SaveToStream(tstringStream);
        tstringStream.Seek(0L, TSeekOrigin.soBeginning);
        Writer.WriteString(tstringStream.DataString);
      }
      finally
      {
        tstringStream.Free();
      }
    }

    /// <summary>
    /// Registers the hidden AddressList property with the filer. The last argument is the has-data
    /// flag, so the property is only streamed when at least one id is mapped; with an empty list it
    /// is left out altogether.
    /// </summary>
    protected internal virtual void DefineProperties([In] TFiler Filer) => Filer.DefineProperty("AddressList", new TReaderProc(this.ReadAddressData), new TWriterProc(this.WriteAddressData), this.FAddrList.Count > 0);

    /// <summary>
    /// The interface slot forwards to the virtual method so that descendant overrides are used
    /// during streaming.
    /// </summary>
    void __n55dcf512b8b3d981086a5e3e.DefineProperties([In] TFiler Filer) => this.DefineProperties(Filer);

    /// <summary>
    /// Expr is the starting text. DataProvider may be null; then every data lookup returns its
    /// default, ANYTHINGIN gives false and ISEMPTY gives true until a provider is set.
    /// </summary>
    public TCyveviaReportExprEval([In, DefaultParameterValue("")] string Expr, [DefaultParameterValue(null)] IDataProvider DataProvider)
    {
      // Base persistent initialization runs before any field is built.
      TPersistentHelper.Create(this);
      this.FCyveviaExprEval = new TCyveviaExprEval(Expr);
      this.FAddrList = new TStringList();
      // Sorted is switched on before anything is added, because GetAddress(string) uses Find,
      // which depends on sorted order, and AddObject then inserts each id at its sorted position.
      this.FAddrList.Sorted = true;
      // From here on the inner evaluator calls back into this object for every data name and
      // identifier function it meets.
      this.FCyveviaExprEval.OnGetStringDataEvent = new TGetStringDataEvent(this.GetStringData);
      this.FCyveviaExprEval.OnGetIntegerDataEvent = new TGetIntegerDataEvent(this.GetIntegerData);
      this.FCyveviaExprEval.OnGetFloatDataEvent = new TGetFloatDataEvent(this.GetFloatData);
      this.FCyveviaExprEval.OnGetBooleanDataEvent = new TGetBooleanDataEvent(this.GetBooleanData);
      this.FCyveviaExprEval.OnIdentifierFunctionEvent = new TIdentifierFunction(this.IdentifierFunction);
      this.FDataProvider = DataProvider;
    }

    /// <summary>
    /// The Disposed_ flag makes a second call do nothing, so the evaluator, the address items and
    /// the list are each freed once.
    /// </summary>
    public virtual void Dispose()
    {
      if (this.Disposed_)
        return;
      this.FCyveviaExprEval.Free();
      // Items are freed before the list object, since freeing the list first would lose the
      // references needed to free them.
      this.FreeAddressListItems();
      this.FAddrList.Free();
      this.Disposed_ = true;
    }

    /// <summary>
    /// Built empty with no provider, then filled by AssignFrom, so the copy gets its own address
    /// objects but shares the provider.
    /// </summary>
    public TCyveviaReportExprEval Duplicate()
    {
      TCyveviaReportExprEval cyveviaReportExprEval = new TCyveviaReportExprEval("", null);
      cyveviaReportExprEval.AssignFrom(this);
      return cyveviaReportExprEval;
    }

    /// <summary>
    /// Copies the expression text and the provider reference, then drops this object's entries and
    /// re-adds a Duplicate of each source address under the same id. After this, freeing one
    /// evaluator's entries leaves the other's untouched.
    /// </summary>
    public void AssignFrom(TCyveviaReportExprEval ExprEval)
    {
      this.Expr = ExprEval.Expr;
      this.DataProvider = ExprEval.DataProvider;
      this.FreeAddressListItems();
      for (int index = 0; index <= ExprEval.AddressCount() - 1; ++index)
        this.AddAddress(ExprEval.GetId(index), ExprEval.GetAddress(index).Duplicate());
    }

    /// <summary>
    /// Another TCyveviaReportExprEval is copied field by field through AssignFrom; any other source
    /// goes to the standard persistent assignment.
    /// </summary>
    public virtual void Assign([In] MarshalByRefObject Source)
    {
      if (Source is TCyveviaReportExprEval)
        this.AssignFrom((TCyveviaReportExprEval) Source);
      else
        TPersistentHelper.Assign(this, Source);
    }

    /// <summary>
    /// The id is kept both as the list string, which is the sort and search key, and inside the new
    /// TIdAddress. The list holds that TIdAddress until DeleteAddress, ChangeAddress or
    /// FreeAddressListItems frees it.
    /// </summary>
    public void AddAddress([In] string Id, ICyveviaAddress Address) => this.FAddrList.AddObject(Id, new TIdAddress(Id, Address));

    /// <summary>
    /// Replaces an entry by deleting it and adding a new one, because a new Id has to land at its
    /// sorted position. The entry can therefore move: in a list A, M, changing index 0 to Z leaves
    /// M at 0 and Z at 1.
    /// </summary>
    public void ChangeAddress(int Index, [In] string Id, ICyveviaAddress Address)
    {
      TObjectHelper.Free(this.FAddrList.get_Objects(Index));
      this.FAddrList.Delete(Index);
      this.AddAddress(Id, Address);
    }

    /// <summary>
    /// Frees the entry's TIdAddress and removes it; later entries shift down by one index.
    /// </summary>
    public void DeleteAddress(int Index)
    {
      TObjectHelper.Free(this.FAddrList.get_Objects(Index));
      this.FAddrList.Delete(Index);
    }

    /// <summary>
    /// Indexes count in sorted id order, not in the order ids were added.
    /// </summary>
    public string GetId(int Index) => (this.FAddrList.get_Objects(Index) as TIdAddress).Id;

    public ICyveviaAddress GetAddress(int Index) => (this.FAddrList.get_Objects(Index) as TIdAddress).Address;

    /// <summary>
    /// Returns null when the id is not in the list; the Get*Data, AnythingIn and IsEmpty callbacks
    /// treat null as "use the default".
    /// </summary>
    public ICyveviaAddress GetAddress([In] string Id)
    {
      ICyveviaAddress cyveviaAddress = null;
      int Index = 0;
      if (this.FAddrList.Find(Id, ref Index))
        cyveviaAddress = this.GetAddress(Index);
      return cyveviaAddress;
    }

    public int AddressCount() => this.FAddrList.Count;

    /// <summary>
    /// Asks the inner evaluator to update; the typed Value properties then give the results.
    /// </summary>
    public void Evaluate() => this.FCyveviaExprEval.ForceUpdate();

    /// <summary>
    /// Puts a copy of this evaluator on the clipboard. It is assigned into a temporary
    /// TCB_Component, and streaming that component writes its Expression property, including the
    /// AddressList data. The bytes are copied into a global memory block, which is handed to the
    /// clipboard under the CF_Expression format.
    /// </summary>
    public void AddToClipBoard()
    {
      TCB_Component tcbComponent = new TCB_Component(null);
      // Assign reaches AssignFrom, so the component gets its own address copies and freeing it
      // later leaves this evaluator's entries alone.
      tcbComponent.Expression.Assign(this);
      TMemoryStream tmemoryStream = new TMemoryStream();
      try
      {
        tmemoryStream.WriteComponent(tcbComponent);
        IntPtr handle = Borland.Vcl.Units.Windows.GlobalAlloc(2U, (uint) tmemoryStream.Size);
        try
        {
          IntPtr pointer = Borland.Vcl.Units.Windows.GlobalLock(handle);
          try
          {
            byte[] buffer = new byte[Math.Max((int) Borland.Vcl.Units.Windows.GlobalSize(handle), 0)];
            // Copies the whole streamed component into the locked block.
            Marshal.Copy(tmemoryStream.Memory, 0, pointer, (int) tmemoryStream.Size);
            Borland.Vcl.Units.Clipbrd.Clipboard().SetAsHandle(TCyveviaReportExprEval.CF_Expression, handle);
          }
          finally
          {
            // The block is unlocked whether or not the clipboard call succeeded.
            Borland.Vcl.Units.Windows.GlobalUnlock(handle);
          }
        }
        catch (Exception)
        {
          // On failure the block is released and the exception rethrown; on success it is not
          // freed here.
          Borland.Vcl.Units.Windows.GlobalFree(handle);
          throw;
        }
      }
      finally
      {
        // Both temporaries are freed in every case; this evaluator keeps its own state.
        tmemoryStream.Free();
        tcbComponent.Free();
      }
    }

    /// <summary>
    /// Empties the expression and frees all address entries but keeps the data provider.
    /// </summary>
    public void Clear()
    {
      this.FCyveviaExprEval.Expr = "";
      this.FreeAddressListItems();
    }

    /// <summary>
    /// Routes three clipboard-related message numbers from an edit control's window procedure
    /// through the expression object. It returns true when the message was handled here, and false
    /// otherwise. Expr is passed by ref because a paste can create a new evaluator or free the
    /// current one and set the reference to null.
    /// </summary>
    public static bool ProcessEditWindowProc(
      ref TCyveviaReportExprEval Expr,
      TCustomEdit EditCtrl,
      ref TMessage Message)
    {
      bool flag = false;
      switch (Message.Msg)
      {
        // Message 768: copy the expression to the clipboard, then clear both the evaluator and the
        // edit text.
        case 768:
          // With a null Expr none of the three messages are handled for copying, and false is
          // returned.
          if (Expr != null)
          {
            TCyveviaReportExprEval cyveviaReportExprEval = Expr;
            cyveviaReportExprEval.AddToClipBoard();
            cyveviaReportExprEval.Clear();
            EditCtrl.Text = "";
            flag = true;
          }
          break;
        // Message 769: copy only; the expression and the edit text stay as they are.
        case 769:
          if (Expr != null)
          {
            Expr.AddToClipBoard();
            flag = true;
            break;
          }
          break;
        // Message 770: load the evaluator from the clipboard and show its text in the edit
        // control.
        case 770:
          if (Expr != null)
          {
            if (Expr.SetFromClipBoard())
            {
              EditCtrl.Text = Expr.Expr;
              flag = true;
              break;
            }
            // When the clipboard load reports failure, the existing evaluator is freed, the
            // caller's reference becomes null, and false is returned.
            Expr.Free();
            Expr = null;
            break;
          }
          // With no evaluator yet, one is created for the attempt. It is kept only if the load
          // succeeds; otherwise, including when loading throws, it is freed, the reference is set
          // to null and false is returned without rethrowing.
          Expr = new TCyveviaReportExprEval("", null);
          try
          {
            if (Expr.SetFromClipBoard())
            {
              EditCtrl.Text = Expr.Expr;
              flag = true;
              break;
            }
            Expr.Free();
            Expr = null;
            break;
          }
          catch (Exception)
          {
            Expr.Free();
            Expr = null;
            break;
          }
      }
      return flag;
    }

    [Browsable(false)]
    public TCyveviaExprEval CyveviaExprEval => this.FCyveviaExprEval;

    [Browsable(false)]
    public IDataProvider DataProvider
    {
      get => this.FDataProvider;
      [param: In] set => this.SetDataProvider(value);
    }

    /// <summary>
    /// Tells which of StringValue, IntegerValue, FloatValue or BooleanValue holds the current
    /// result.
    /// </summary>
    [Browsable(false)]
    public TExprType ExprType => this.GetExprType();

    [Browsable(false)]
    public string StringValue => this.GetStringValue();

    [Browsable(false)]
    public int IntegerValue => this.GetIntegerValue();

    [Browsable(false)]
    public double FloatValue => this.GetFloatValue();

    [Browsable(false)]
    public bool BooleanValue => this.GetBooleanValue();

    /// <summary>
    /// Expr is the only member marked browsable; the address list is streamed separately through
    /// DefineProperties.
    /// </summary>
    [Browsable(true)]
    public string Expr
    {
      get => this.GetExpr();
      [param: In] set => this.SetExpr(value);
    }

    /// <summary>
    /// This and the members below forward the TPersistent and TObject behaviour to the helper
    /// classes unchanged.
    /// </summary>
    protected internal virtual void AssignTo([In] MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);

    void __n55dcf512b8b3d981086a5e3e.AssignTo([In] MarshalByRefObject Dest) => this.AssignTo(Dest);

    protected internal virtual MarshalByRefObject GetOwner() => TPersistentHelper.GetOwner(this);

    MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() => this.GetOwner();

    public virtual string GetNamePath() => TPersistentHelper.GetNamePath(this);

    public virtual IDesignerNotify GetRootDesigner() => TPersistentHelper.GetRootDesigner(this);

    public void Free() => TObjectHelper.Free(this);

    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);

    [TMethod(4)]
    public static string ClassName(TCyveviaReportExprEvalClass Self) => TObjectHelper.ClassName(Self);

    [TMethod(4)]
    public static bool ClassNameIs(TCyveviaReportExprEvalClass Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

    [TMethod(4)]
    [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
    public static __na21253d601aa31a4612b438b ClassParent(TCyveviaReportExprEvalClass Self) => TObjectHelper.ClassParent(Self);

    [TMethod(4)]
    public static Type ClassInfo(TCyveviaReportExprEvalClass Self) => TObjectHelper.ClassInfo(Self);

    [TMethod(4)]
    public static bool InheritsFrom(
      TCyveviaReportExprEvalClass Self,
      __na21253d601aa31a4612b438b AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4)]
    public static System.Reflection.MemberInfo MethodAddress(TCyveviaReportExprEvalClass Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

    [TMethod(4)]
    public static string MethodName(TCyveviaReportExprEvalClass Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

    public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

    public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

    /// <summary>
    /// Makes sure the MideRex unit's class constructor has run before this type is first used.
    /// </summary>
    static TCyveviaReportExprEval()
    {
      RuntimeHelpers.RunClassConstructor(typeof(MideRex.Units.MideRex).TypeHandle);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public partial class TCyveviaReportExprEvalClass : __na21253d601aa31a4612b438b
    {
      /// <summary>
      /// Class-reference type for TCyveviaReportExprEval; each instance records the type handle of
      /// the class it describes.
      /// </summary>
      public TCyveviaReportExprEvalClass() => this.FInstanceTypeHandle = typeof (TCyveviaReportExprEval).TypeHandle;

      static TCyveviaReportExprEvalClass()
      {
        // One instance is created here and kept in cd, then the described type's own static
        // constructor is triggered.
        TCyveviaReportExprEval.TCyveviaReportExprEvalClass.cd = new TCyveviaReportExprEval.TCyveviaReportExprEvalClass();
        RuntimeHelpers.RunClassConstructor(typeof (TCyveviaReportExprEval).TypeHandle);
      }

      public virtual object __n44d8890f883820620ec58307(
        [In, DefaultParameterValue("")] string Expr,
        [DefaultParameterValue(null)] IDataProvider DataProvider)
      {
        // Creates an evaluator from the class reference, taking the same arguments as the public
        // constructor.
        return new TCyveviaReportExprEval(Expr, DataProvider);
      }
    }

    internal partial class TCB_Component : Component, IDisposable, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e
    {
      /// <summary>
      /// Component wrapper that gives an evaluator a published Expression property, so it can be
      /// written with the component streaming system, as AddToClipBoard does.
      /// </summary>
      public TCB_Component(Component AOwner)
      {
        TComponentHelper.Create(this, AOwner);
        // The component creates its own evaluator, so Expression is never null unless it is
        // assigned.
        this.FExpression = new TCyveviaReportExprEval("", null);
      }

      /// <summary>
      /// Frees the evaluator it created before running the base component disposal; the Disposed_
      /// flag stops a second call from freeing it again.
      /// </summary>
      public virtual void Dispose()
      {
        if (this.Disposed_)
          return;
        this.FExpression.Free();
        base.Dispose();
        this.Disposed_ = true;
      }

      [Browsable(true)]
      public TCyveviaReportExprEval Expression
      {
        get => this.FExpression;
        set => this.FExpression = value;
      }

      /// <summary>
      /// The component members below delegate to TComponentHelper and the persistent and object
      /// helpers unchanged.
      /// </summary>
      [return: Borland.Vcl.TComponentName]
      protected internal string GetName() => TComponentHelper.GetName(this);

      [SpecialName]
      [return: Borland.Vcl.TComponentName]
      public string get_Name() => this.GetName();

      protected internal virtual void SetName([In, Borland.Vcl.TComponentName] string NewName) => TComponentHelper.SetName(this, NewName);

      void __n540d45434920155a96117943.SetName(string NewName) => this.SetName(NewName);

      [SpecialName]
      public void set_Name([In, Borland.Vcl.TComponentName] string NewName) => this.SetName(NewName);

      public bool stored_Name() => TComponentHelper.stored_Name(this);

      [return: Borland.Vcl.Variant]
      protected internal object GetTag() => TComponentHelper.GetTag(this);

      [Borland.Vcl.Variant]
      [Browsable(true)]
      public object Tag
      {
        [return: Borland.Vcl.Variant]
        get => this.GetTag();
        [param: Borland.Vcl.Variant]
        set => this.SetTag(value);
      }

      protected internal void SetTag([Borland.Vcl.Variant] object Value) => TComponentHelper.SetTag(this, Value);

      protected internal void ChangeName([In, Borland.Vcl.TComponentName] string NewName) => TComponentHelper.ChangeName(this, NewName);

      protected internal virtual void DefineProperties(TFiler Filer) => TComponentHelper.DefineProperties(this, Filer);

      void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer) => this.DefineProperties(Filer);

      protected internal virtual void GetChildren(TGetChildProc Proc, Component Root) => TComponentHelper.GetChildren(this, Proc, Root);

      void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, Component Root) => this.GetChildren(Proc, Root);

      protected internal virtual Component GetChildOwner() => TComponentHelper.GetChildOwner(this);

      Component __n540d45434920155a96117943.GetChildOwner() => this.GetChildOwner();

      protected internal virtual Component GetChildParent() => TComponentHelper.GetChildParent(this);

      Component __n540d45434920155a96117943.GetChildParent() => this.GetChildParent();

      protected internal virtual MarshalByRefObject GetOwner() => TComponentHelper.GetOwner(this);

      MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner() => this.GetOwner();

      protected internal TComponentSite GetSiteObject() => TComponentHelper.GetSiteObject(this);

      protected internal void HandleDisposed(object Sender, EventArgs Args) => TComponentHelper.HandleDisposed(this, Sender, Args);

      protected internal virtual void Loaded() => TComponentHelper.Loaded(this);

      void __n540d45434920155a96117943.Loaded() => this.Loaded();

      protected internal virtual void Notification(Component AComponent, TOperation Operation) => TComponentHelper.Notification(this, AComponent, Operation);

      void __n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation) => this.Notification(AComponent, Operation);

      protected internal virtual void PaletteCreated() => TComponentHelper.PaletteCreated(this);

      void __n540d45434920155a96117943.PaletteCreated() => this.PaletteCreated();

      protected internal virtual void ReadState(TReader Reader) => TComponentHelper.ReadState(this, Reader);

      void __n540d45434920155a96117943.ReadState(TReader Reader) => this.ReadState(Reader);

      protected internal void SetAncestor(bool Value) => TComponentHelper.SetAncestor(this, Value);

      protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren) => TComponentHelper.SetDesigning(this, Value, SetChildren);

      protected internal void SetInline(bool Value) => TComponentHelper.SetInline(this, Value);

      protected internal void SetDesignInstance(bool Value) => TComponentHelper.SetDesignInstance(this, Value);

      protected internal virtual void SetChildOrder(Component Child, int Order) => TComponentHelper.SetChildOrder(this, Child, Order);

      void __n540d45434920155a96117943.SetChildOrder(Component Child, int Order) => this.SetChildOrder(Child, Order);

      protected internal virtual void Updating() => TComponentHelper.Updating(this);

      void __n540d45434920155a96117943.Updating() => this.Updating();

      protected internal virtual void Updated() => TComponentHelper.Updated(this);

      void __n540d45434920155a96117943.Updated() => this.Updated();

      protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName) => TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);

      void __n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName) => this.ValidateRename(AComponent, CurName, NewName);

      protected internal virtual void ValidateContainer(Component AComponent) => TComponentHelper.ValidateContainer(this, AComponent);

      void __n540d45434920155a96117943.ValidateContainer(Component AComponent) => this.ValidateContainer(AComponent);

      protected internal virtual void ValidateInsert(Component AComponent) => TComponentHelper.ValidateInsert(this, AComponent);

      void __n540d45434920155a96117943.ValidateInsert(Component AComponent) => this.ValidateInsert(AComponent);

      protected internal virtual void WriteState(TWriter Writer) => TComponentHelper.WriteState(this, Writer);

      void __n540d45434920155a96117943.WriteState(TWriter Writer) => this.WriteState(Writer);

      public void DestroyComponents() => TComponentHelper.DestroyComponents(this);

      public void Destroying() => TComponentHelper.Destroying(this);

      public virtual bool ExecuteAction(TBasicAction Action) => TComponentHelper.ExecuteAction(this, Action);

      public Component FindComponent([In] string AName) => TComponentHelper.FindComponent(this, AName);

      public void FreeNotification(Component AComponent) => TComponentHelper.FreeNotification(this, AComponent);

      public void RemoveFreeNotification(Component AComponent) => TComponentHelper.RemoveFreeNotification(this, AComponent);

      public TComponentEnumerator GetEnumerator() => TComponentHelper.GetEnumerator(this);

      public virtual Component GetParentComponent() => TComponentHelper.GetParentComponent(this);

      public virtual string GetNamePath() => TComponentHelper.GetNamePath(this);

      public virtual bool HasParent() => TComponentHelper.HasParent(this);

      public void InsertComponent(Component AComponent) => TComponentHelper.InsertComponent(this, AComponent);

      public void RemoveComponent(Component AComponent) => TComponentHelper.RemoveComponent(this, AComponent);

      public virtual void SetParentComponent(Component Value) => TComponentHelper.SetParentComponent(this, Value);

      public void SetSubComponent(bool IsSubComponent) => TComponentHelper.SetSubComponent(this, IsSubComponent);

      public virtual bool UpdateAction(TBasicAction Action) => TComponentHelper.UpdateAction(this, Action);

      public bool IsImplementorOf([In, Borland.Delphi.IInterface] object I) => TComponentHelper.IsImplementorOf(this, I);

      public bool ReferenceInterface([In, Borland.Delphi.IInterface] object I, TOperation Operation) => TComponentHelper.ReferenceInterface(this, I, Operation);

      public static void ChangeComponentName(Component Instance, [In] string NewName) => TComponentHelper.ChangeComponentName(Instance, NewName);

      public static void SetComponentParent(Component Instance, Component Parent) => TComponentHelper.SetComponentParent(Instance, Parent);

      protected internal virtual void AssignTo(MarshalByRefObject Dest) => TPersistentHelper.AssignTo(this, Dest);

      void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest) => this.AssignTo(Dest);

      public virtual void Assign(MarshalByRefObject Source) => TPersistentHelper.Assign(this, Source);

      public virtual IDesignerNotify GetRootDesigner() => TPersistentHelper.GetRootDesigner(this);

      public void Free() => TObjectHelper.Free(this);

      [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
      public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);

      [TMethod(4)]
      public static string ClassName(TCB_ComponentClass Self) => TObjectHelper.ClassName(Self);

      [TMethod(4)]
      public static bool ClassNameIs(TCB_ComponentClass Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

      [TMethod(4)]
      [return: TAliasType(typeof (__na21253d601aa31a4612b438b))]
      public static __na21253d601aa31a4612b438b ClassParent(TCB_ComponentClass Self) => TObjectHelper.ClassParent(Self);

      [TMethod(4)]
      public static Type ClassInfo(TCB_ComponentClass Self) => TObjectHelper.ClassInfo(Self);

      [TMethod(4)]
      public static bool InheritsFrom(TCB_ComponentClass Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);

      [TMethod(4)]
      public static System.Reflection.MemberInfo MethodAddress(TCB_ComponentClass Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

      [TMethod(4)]
      public static string MethodName(TCB_ComponentClass Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

      public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

      public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

      /// <summary>
      /// Makes sure the MideRex unit's class constructor has run before the component type is used.
      /// </summary>
      static TCB_Component()
      {
        RuntimeHelpers.RunClassConstructor(typeof(MideRex.Units.MideRex).TypeHandle);
      }

      [CLSCompliant(false)]
      [ComVisible(false)]
      public partial class TCB_ComponentClass : __na21253d601aa31a4612b438b
      {
        /// <summary>
        /// Class-reference type for TCB_Component, recording the component's type handle.
        /// </summary>
        public TCB_ComponentClass() => this.FInstanceTypeHandle = typeof (TCyveviaReportExprEval.TCB_Component).TypeHandle;

        static TCB_ComponentClass()
        {
          // One instance is stored in cj, then the component type's static constructor is
          // triggered.
          TCyveviaReportExprEval.TCB_Component.TCB_ComponentClass.cj = new TCyveviaReportExprEval.TCB_Component.TCB_ComponentClass();
          RuntimeHelpers.RunClassConstructor(typeof (TCyveviaReportExprEval.TCB_Component).TypeHandle);
        }

        /// <summary>
        /// Creates a TCB_Component with the given owner from the class reference.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307(Component AOwner) => new TCyveviaReportExprEval.TCB_Component(AOwner);

        protected internal virtual void UpdateRegistry(
          bool Register,
          [In] string ClassID,
          [In] string ProgID)
        {
          // Registry updates go to the component helper unchanged.
          TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
        }
      }
    }
  }
}
