/*
 * These types are field notes tied to a numbered field at an attribute address, plus a list of
 * them that stays in step with other lists at the same address. TDelfFieldNote converts to and
 * from a text tuple. ToString writes (FieldNo,"Title","NumExpr","Comment") using two layers of #
 * escaping. The string constructor reverses both layers through StrList_GetStrings, ParseTuple and
 * ParseNumExpr. Numeric values are read live from the address through TDelfAttributes. Every
 * TDelfFieldNoteList adds itself to a shared static registry when constructed and removes itself
 * on Dispose, and NotifyChanged walks that registry to refresh lists with an equal address.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SimpleObjects;
using FieldNotesTypes;
using FieldNoteUnit;
using DelfAddressUnit;
using FieldNoteListUnit;
using FieldNoteShowOptionsUnit;
using DelfAttributesUnit;
using DelfEncodedUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;
using DelphiSystem = Borland.Delphi.Units.System;

namespace RalveRio
{
  // Type: RalveRio.TDelfFieldNote

  [TUnitName("RalveRio")]
  public partial class TDelfFieldNote : TFieldNote
  {
    /// <summary>
    /// This is the attribute address the note belongs to. It is null for notes built by the string
    /// constructor or the parameterless constructor.
    /// </summary>
    internal IDelfAddress FAddress;
    /// <summary>
    /// The field number is written as the first element of the encoded tuple.
    /// </summary>
    internal uint FFieldNo;

#region Support code

    /// <summary>
    /// This metaclass object is a singleton Instance whose Create overloads match the three
    /// constructors, so code holding only the class reference can still build notes.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class __Class : TFieldNote.__Class
    {
      static __Class()
      {
        // Instance is assigned first, and then TDelfFieldNote's own static constructor is forced
        // to run, which also initializes the RalveRio unit.
        Instance = new RalveRio.TDelfFieldNote.__Class();
        RuntimeHelpers.RunClassConstructor(typeof(TDelfFieldNote).TypeHandle);
      }

      public __Class()
      {
        FInstanceTypeHandle = typeof(TDelfFieldNote).TypeHandle;
        // This links to the parent metaclass singleton, forming the class-reference chain from
        // TDelfFieldNote to TFieldNote.
        FClassParent = TFieldNote.__Class.Instance;
      }

      public static new __Class Instance;

      public virtual object Create(uint aFieldNo, IDelfAddress aAddress)
      {
        return new TDelfFieldNote(aFieldNo, aAddress);
      }

      public virtual object Create(string EncodedStr)
      {
        return new TDelfFieldNote(EncodedStr);
      }

      public virtual object Create()
      {
        return new TDelfFieldNote();
      }
    }
#endregion


    static TDelfFieldNote()
    {
      // The first use of TDelfFieldNote initializes the RalveRio unit and, through it, every unit
      // that unit lists.
      RuntimeHelpers.RunClassConstructor(typeof(RalveRio.Units.RalveRio).TypeHandle);
    }


    // Procedure: RalveRio.TDelfFieldNote.ParseTuple

    internal void ParseTuple(string EncodedStr)
    {
      // The input is a whole tuple such as (7,"Depth","a,1.5","ok"). The splitter yields 7,
      // "Depth", "a,1.5" and "ok" with their quotes still on. Each string part is then trimmed and
      // has its first and last character cut off. The code reads four parts by index, so the tuple
      // must have at least four.
      TStringList StrList = default(TStringList);

      StrList = new TStringList();

      try
      {
        StrList_GetStrings(ref StrList, EncodedStr);
        // A field number that does not parse becomes 0 instead of raising an exception.
        FFieldNo = (uint)(SysUtils.StrToIntDef(SysUtils.Trim(StrList[0]), 0));
        Title = SysUtils.Trim(StrList[1]);
        Title =
          DelphiSystem.Copy
          (
            Title,
            2,
            ((Title == null) ? 0 : Title.Length) - 2
          );
        string S = SysUtils.Trim(StrList[2]);

        // After its quotes are removed, the expression still carries its own # escapes, and
        // ParseNumExpr removes those.
        S =
          DelphiSystem.Copy
          (
            S,
            2,
            ((S == null) ? 0 : S.Length) - 2
          );

        AnsiString NumExpr = default(AnsiString);
        NumExpr.Data = DelphiSystem.PChar_to_AnsiString(S);
        ParseNumExpr(NumExpr);

        Comment = SysUtils.Trim(StrList[3]);
        Comment =
          DelphiSystem.Copy
          (
            Comment,
            2,
            ((Comment == null) ? 0 : Comment.Length) - 2
          );
      }

      finally
      {
        // The list is freed in finally, so it is released even when parsing throws partway
        // through.
        StrList.Free();
      }
    }


    // Procedure: RalveRio.TDelfFieldNote.ParseNumExpr

    internal void ParseNumExpr(AnsiString NumExpr)
    {
      // This walks label,value pairs with Z as a 1-based position, so Data[Z-1] is the current
      // character and Data[Z] is the next one. For example, a#,b,1.5,c,2 gives label a,b with
      // value 1.5 and label c with value 2.
      int Z;

      bool NextIsField;

      string S;

      TFieldNoteItem FieldNoteItem;

      AnsiChar Ch;

      AnsiString ValueStr;

      S = "";
      Z = 1;
      NextIsField = true;
      FieldNoteItem = null;

      while (Z <= ((NumExpr.Data == null) ? 0 : NumExpr.Data.Length))
      {
        // Character code 35 is '#', the escape prefix written by EncodedNumExprString. A following
        // '#' or ',' (code 44) is kept literally. Any other escaped character is dropped together
        // with its prefix. In every case both positions are skipped.
        if (NumExpr.Data[Z - 1] == 35)
        {
          Ch = (AnsiChar)(int)NumExpr.Data[Z];

          if (Ch == (AnsiChar)35 || Ch == (AnsiChar)44)
          {
            S += DelphiSystem.AnsiChar_to_Char((AnsiChar)(int)NumExpr.Data[Z]);
          }

          Z = Z + 1;
        }

        else if (NumExpr.Data[Z - 1] == 44)
        {
          // An unescaped comma ends the current segment. If NextIsField is set, the segment was a
          // label and only creates an item with value 0. Otherwise it was a value, which is parsed
          // into that item before the item is added.
          if (NextIsField)
          {
            FieldNoteItem = new TFieldNoteItem(S, 0.0);
          }

          else
          {
            ValueStr = default(AnsiString);
            ValueStr.Data = DelphiSystem.PChar_to_AnsiString(S);
            AddField(this, FieldNoteItem, ValueStr);
          }

          S = "";
          NextIsField = !NextIsField;
        }

        else
        {
          S += DelphiSystem.AnsiChar_to_Char((AnsiChar)(int)NumExpr.Data[Z - 1]);
        }

        Z = Z + 1;
      }

      // The final value has no trailing comma, so it is added here. A trailing label with no value
      // after it, as in a,1,b, is never added.
      if (!NextIsField)
      {
        ValueStr = default(AnsiString);
        ValueStr.Data = DelphiSystem.PChar_to_AnsiString(S);
        AddField(this, FieldNoteItem, ValueStr);
      }
    }


    // Function: RalveRio.TDelfFieldNote.CreateNumExpr

    internal string CreateNumExpr()
    {
      // This is the inverse of ParseNumExpr. Items with empty text and a zero value are skipped.
      // Every other item contributes its escaped text, a comma and FloatToStr of its value, and
      // items are joined by commas. For example, items (a,b; 1.5) and (c; 2) give a#,b,1.5,c,2.
      string CreateNumExpr = default(string);

      int I;

      CreateNumExpr = "";

      for (I = 0; I <= ItemsCount - 1; I++)
      {
        if (!string.IsNullOrEmpty(this[I].Text) || this[I].Value != 0.0F)
        {
          if (CreateNumExpr != "")
          {
            CreateNumExpr += ",";
          }

          string S = DelphiSystem.FloatToStr(this[I].Value);

          CreateNumExpr +=
            EncodedNumExprString(this[I].Text) +
            "," +
            S;
        }
      }

      return CreateNumExpr;
    }


    // Procedure: RalveRio.TDelfFieldNote.Create

    public TDelfFieldNote(uint aFieldNo, IDelfAddress aAddress)
    {
      // Title, comment and items are not set here.
      FFieldNo = aFieldNo;
      FAddress = aAddress;
    }


    // Procedure: RalveRio.TDelfFieldNote.Create

    public TDelfFieldNote(string EncodedStr)
    {
      // Address stays null, so a note built this way has no attribute to read until Address is
      // set.
      ParseTuple(EncodedStr);
    }


    public TDelfFieldNote()
    {
    }


    // Procedure: RalveRio.TDelfFieldNote.Assign

    public override void Assign(IFieldNote Source)
    {
      base.Assign(Source);

      TDelfFieldNote Obj = (TDelfFieldNote)Source.GetInstance();
      // Builds a new address from the source's BinPath instead of sharing the source's address
      // object. Source must wrap a TDelfFieldNote or the cast throws.
      FAddress = DelfAddressUnit.TDelfAddressFactory.New(Obj.FAddress.BinPath, true);
      FFieldNo = Obj.FFieldNo;
    }


    // Function: RalveRio.TDelfFieldNote.Clone

    public override IFieldNote Clone()
    {
      IFieldNote Clone = default(IFieldNote);
      // The new note starts with a factory copy of the address. Assign then copies the base
      // content and sets the address again, rebuilt from this note's BinPath.
      Clone = new TDelfFieldNote(FFieldNo, DelfAddressUnit.TDelfAddressFactory.New(FAddress));
      Clone.Assign(this);
      return Clone;
    }


    // Function: RalveRio.TDelfFieldNote.ToString

    public override string ToString()
    {
      string ToString = default(string);

      ToString = "";

      if (!IsEmpty())
      {
        // Title, expression and comment are each wrapped in double quotes after EncodedString
        // turns inner double quotes into #' and doubles every #. That way the splitter's quote
        // tracking sees only the wrapping quotes. The expression is escaped twice: once for its
        // own commas, then once for the tuple.
        ToString =
          "(" +
          SysUtils.IntToStr(FieldNo) +
          ",\"" +
          EncodedString(Title) +
          "\",\"" +
          EncodedString(CreateNumExpr()) +
          "\",\"" +
          EncodedString(Comment) +
          "\")";
      }

      return ToString;
    }


    // Function: RalveRio.TDelfFieldNote.GetFieldValue

    public override double GetFieldValue()
    {
      double GetFieldValue = default(double);

      // This reads the attribute's current value at FAddress instead of a stored copy. Any kind
      // other than integer or float gives 0.
      switch (DelfAttributesUnit.TDelfAttributes.GetKind(FAddress))
      {
        case DelfAttributesUnit.TDelfAttributeKind.dakInt:
          GetFieldValue = DelfAttributesUnit.TDelfAttributes.GetIntAttribute(FAddress);
          break;

        case DelfAttributesUnit.TDelfAttributeKind.dakFloat:
          GetFieldValue = DelfAttributesUnit.TDelfAttributes.GetFloatAttribute(FAddress);
          break;

        default:
          GetFieldValue = 0.0;
          break;
      }

      return GetFieldValue;
    }


    // Function: RalveRio.TDelfFieldNote.EncodedNumExprString

    private static string EncodedNumExprString([In] string S)
    {
      string EncodedNumExprString = default(string);

      int I;

      EncodedNumExprString = S;

      if (DelphiSystem.Pos(",", S) > 0 || DelphiSystem.Pos("#", S) > 0)
      {
        I = 1;
        while (I <= ((EncodedNumExprString == null) ? 0 : EncodedNumExprString.Length))
        {
          if (EncodedNumExprString[I - 1] == ',' || EncodedNumExprString[I - 1] == '#')
          {
            DelphiSystem.Insert
            (
              "#",
              ref EncodedNumExprString,
              I
            );

            I = I + 1;
          }

          I = I + 1;
        }
      }

      return EncodedNumExprString;
    }


    // Procedure: RalveRio.TDelfFieldNote.AddField

    private static void AddField([In] TDelfFieldNote Self, TFieldNoteItem Item, AnsiString ValueStr)
    {
      int Code = default(int);

      double Value = default(double);

      Value =
        DelphiSystem.StrToFloat
        (
          DelphiSystem.AnsiString_to_PChar(ValueStr.Data),
          ref Code
        );

      // ParseNumExpr creates the item with value 0. The item gets its real value here and only
      // then is added to the note.
      Item.Value = (double)(Value);
      Self.AddItem(Item);
    }


    // Procedure: RalveRio.TDelfFieldNote.StrList_GetStrings

    private static void StrList_GetStrings(ref TStringList StrList, [In] string FieldNotesTuple)
    {
      int I;

      bool FlagStr;

      string S;

      I = 1;
      FlagStr = false;
      // This drops the first and last characters, which are the tuple's parentheses, and trims the
      // rest before splitting.
      S = SysUtils.Trim(DelphiSystem.Copy(FieldNotesTuple, 2, ((FieldNotesTuple == null) ? 0 : FieldNotesTuple.Length) - 2));

      while (I <= ((S == null) ? 0 : S.Length))
      {
        // A # is deleted, and the character after it is passed over by the increment, so that
        // character never toggles the quote state or splits a part. An escaped single quote turns
        // back into a double quote, which undoes EncodedString. For example, #'hi#' becomes hi
        // wrapped in double quotes.
        if (S[I - 1] == '#')
        {
          DelphiSystem.Delete
          (
            ref S,
            I,
            1
          );

          if (S[I - 1] == '\'')
          {
            DelphiSystem.ReplaceChar
            (
              ref S,
              I - 1,
              '\"'
            );
          }
        }

        else if (FlagStr)
        {
          // Inside a quoted part, commas are ordinary characters, and only the next unescaped
          // double quote ends the quoting.
          if (S[I - 1] == '\"')
          {
            FlagStr = false;
          }
        }

        else if (S[I - 1] == '\"')
        {
          FlagStr = true;
        }

        else if (S[I - 1] == ',')
        {
          StrList.Add(DelphiSystem.Copy(S, 1, I - 1));

          DelphiSystem.Delete
          (
            ref S,
            1,
            I
          );

          I = 0;
        }

        I = I + 1;
      }

      // Text after the last comma becomes the final part. An empty remainder adds nothing.
      if (((S == null) ? 0 : S.Length) > 0)
      {
        StrList.Add(S);
      }
    }


    // Function: RalveRio.TDelfFieldNote.EncodedString

    private static string EncodedString([In] string S)
    {
      string EncodedString = default(string);

      int I;

      EncodedString = S;

      // Each double quote becomes #' and each # becomes ##, and StrList_GetStrings restores both.
      // For example, a"b#c becomes a#'b##c.
      if (DelphiSystem.Pos("\"", S) > 0 || DelphiSystem.Pos("#", S) > 0)
      {
        I = 1;
        while (I <= ((EncodedString == null) ? 0 : EncodedString.Length))
        {
          if (EncodedString[I - 1] == '\"' || EncodedString[I - 1] == '#')
          {
            if (EncodedString[I - 1] == '\"')
            {
              DelphiSystem.ReplaceChar
              (
                ref EncodedString,
                I - 1,
                '\''
              );
            }

            DelphiSystem.Insert
            (
              "#",
              ref EncodedString,
              I
            );

            I = I + 1;
          }

          I = I + 1;
        }
      }

      return EncodedString;
    }


    // Function: RalveRio.TDelfFieldNote.get_FieldNo

    [Browsable(false)]
    public uint FieldNo
    {
      get
      {
        return FFieldNo;
      }

      set
      {
        FFieldNo = value;
      }
    }


    // Function: RalveRio.TDelfFieldNote.get_Address

    [Browsable(false)]
    public IDelfAddress Address
    {
      get
      {
        return FAddress;
      }

      set
      {
        FAddress = value;
      }
    }
  }
  // Type: RalveRio.TDelfFieldNoteList

  [TUnitName("RalveRio")]
  public partial class TDelfFieldNoteList : TFieldNoteList
  {
    /// <summary>
    /// This registry of every live list is shared by all instances. The first constructor creates
    /// it, it is freed when the last list is disposed, and NotifyChanged walks it. It is created
    /// with false, so it does not own the lists it holds.
    /// </summary>
    internal static TObjectList FExistingFieldNoteLists;
    internal string FFormId;
    internal int FPageIndex;
    internal IDelfAddress FAddress;
    /// <summary>
    /// This holds the field numbers, as TIntegerObject, of notes passed to Remove.
    /// </summary>
    internal TObjectList FRemovedFieldNotes;
    /// <summary>
    /// This single handler is shared by all lists and is set through the OnUpdateField event.
    /// </summary>
    internal static TFieldNoteUpdateFieldEvent FOnUpdateField;

    internal TDelfFieldNote GetFieldNoteObj([In] int Index)
    {
      // The entry's instance is cast to TDelfFieldNote, so an entry of any other class throws
      // InvalidCastException.
      return (TDelfFieldNote)base[Index].GetInstance();
    }


    internal void NotifyChanged()
    {
      int I;

      TDelfFieldNoteList FieldNoteList = default(TDelfFieldNoteList);

      // This refreshes every other registered list whose address is Equal to this one. Nothing
      // happens if this list has no address, lists without an address are skipped, and the calling
      // list itself is never refreshed.
      for (I = 0; I <= FExistingFieldNoteLists.Count - 1; I++)
      {
        FieldNoteList = (TDelfFieldNoteList)FExistingFieldNoteLists[I];

        if (!object.Equals(FieldNoteList, this) && (!Object.ReferenceEquals(FAddress, null)) && (!Object.ReferenceEquals(FieldNoteList.FAddress, null)) && FieldNoteList.FAddress.Equal(FAddress))
        {
          FieldNoteList.Update();
        }
      }
    }


    protected internal void Update()
    {
      // This reloads notes from the address parts, form id and page index, then redraws. It needs
      // FAddress set, which NotifyChanged checks before calling it.
      FillList(FAddress.Package, FAddress.Root, FFormId, FAddress.Instance, FPageIndex);
      RedrawFields();
    }


    static TDelfFieldNoteList()
    {
      RuntimeHelpers.RunClassConstructor(typeof(RalveRio.Units.RalveRio).TypeHandle);
    }


    // Procedure: RalveRio.TDelfFieldNoteList.Create

    public TDelfFieldNoteList()
    {
      // The registry is null before the first list exists and again after the last list is
      // disposed, so it is recreated here when needed.
      if (Object.ReferenceEquals(FExistingFieldNoteLists, null))
      {
        FExistingFieldNoteLists = new TObjectList(false);
      }

      FExistingFieldNoteLists.Add(this);
      FRemovedFieldNotes = new TObjectList();
    }


    // Procedure: RalveRio.TDelfFieldNoteList.Destroy

    private bool Disposed_;
    public override void Dispose()
    {
      if (!Disposed_)
      {
        object ___tmp1;
        object ___tmp2;

        // The list unregisters before anything is freed, so NotifyChanged from other lists cannot
        // reach it afterwards.
        FExistingFieldNoteLists.Remove(this);

        // When the last list goes, the shared registry is freed. FreeAndNil sets the field back to
        // null through the temporary, and the constructor checks for that.
        if (FExistingFieldNoteLists.Count == 0)
        {
          ___tmp1 = FExistingFieldNoteLists;
          SysUtils.FreeAndNil(ref ___tmp1);
          FExistingFieldNoteLists = ___tmp1 as TObjectList;
        }

        ___tmp2 = FRemovedFieldNotes;
        SysUtils.FreeAndNil(ref ___tmp2);
        FRemovedFieldNotes = ___tmp2 as TObjectList;

        base.Dispose();
        // Disposed_ makes a second Dispose call do nothing.
        Disposed_ = true;
      }
    }


    // Procedure: RalveRio.TDelfFieldNoteList.Remove

    public override void Remove(IFieldNote FieldNote)
    {
      // The field number is recorded before the base removal. The note must wrap a TDelfFieldNote
      // or the cast throws.
      FRemovedFieldNotes.Add(new TIntegerObject((int)(((TDelfFieldNote)FieldNote.GetInstance()).FieldNo)));
      base.Remove(FieldNote);
    }


    // Procedure: RalveRio.TDelfFieldNoteList.ShowNote

    public void ShowNote(uint FieldNo, IDelfAddress FieldAddress, TTransferType aTransferType = default(TTransferType), TPrintFieldNote PrintFieldNote = default(TPrintFieldNote), TPrintFieldNoteHeader OnPrintFieldNoteHeader = default(TPrintFieldNoteHeader))
    {
      bool FlagText;

      IFieldNote FieldNote = default(IFieldNote);

      TFieldNoteShowOptions ShowOptions = default(TFieldNoteShowOptions);

      // A missing note is created only when an address is given. FlagText is then true for the
      // newly added note and false for an existing one. If there is no match and no address,
      // nothing is shown.
      FieldNote = FindFieldNote(FieldNo);

      if (Object.ReferenceEquals(FieldNote, null) && (!Object.ReferenceEquals(FieldAddress, null)))
      {
        Add(new TDelfFieldNote(FieldNo, FieldAddress));
        FieldNote = FindFieldNote(FieldNo);
        FlagText = true;
      }

      else
      {
        FlagText = false;
      }

      if (!Object.ReferenceEquals(FieldNote, null))
      {
        ShowOptions = CreateShowOptions(FieldNote, PrintFieldNote, OnPrintFieldNoteHeader);
        // The caller's transfer type replaces the ttTransfer that CreateShowOptions always sets.
        ShowOptions.TransferType = aTransferType;

        try
        {
          Show(FieldNote, ShowOptions, FlagText);
        }

        finally
        {
          // The options are freed even if Show throws.
          ShowOptions.Free();
        }
      }
    }


    // Function: RalveRio.TDelfFieldNoteList.CreateShowOptions

    public override TFieldNoteShowOptions CreateShowOptions(IFieldNote FieldNote, TPrintFieldNote PrintFieldNote, TPrintFieldNoteHeader OnPrintFieldNoteHeader)
    {
      TFieldNoteShowOptions CreateShowOptions = default(TFieldNoteShowOptions);

      TDelfFieldNote DelfFieldNote;

      DelfAttributesUnit.TDelfAttributeKind KindAttr;

      Currency Value;

      DelfFieldNote = (TDelfFieldNote)FieldNote.GetInstance();
      // The first switch reads the live attribute value as Currency, and the second picks the note
      // kind. An integer attribute holding 42 gives a numeric option with value 42, and any other
      // kind gives a text option with value 0.
      KindAttr = DelfAttributesUnit.TDelfAttributes.GetKind(DelfFieldNote.Address);

      switch (KindAttr)
      {
        case DelfAttributesUnit.TDelfAttributeKind.dakInt:
          Value =
            (Currency)
            (
              DelfAttributesUnit.TDelfAttributes.GetIntAttribute
              (
                DelfFieldNote.Address
              )
            );

          break;

        case DelfAttributesUnit.TDelfAttributeKind.dakFloat:
          Value =
            (Currency)
            (
              DelfAttributesUnit.TDelfAttributes.GetFloatAttribute
              (
                DelfFieldNote.Address
              )
            );

          break;

        default:
          Value = (Currency)0;
          break;
      }

      switch (KindAttr)
      {
        case DelfAttributesUnit.TDelfAttributeKind.dakInt:
        case DelfAttributesUnit.TDelfAttributeKind.dakFloat:
          CreateShowOptions =
            new TFieldNoteShowOptions
            (
              TFieldNoteKind.fnkNumeric,
              PrintFieldNote,
              OnPrintFieldNoteHeader,
              Value,
              TTransferType.ttTransfer
            );

          break;

        default:
          CreateShowOptions =
            new TFieldNoteShowOptions
            (
              TFieldNoteKind.fnkText,
              PrintFieldNote,
              OnPrintFieldNoteHeader,
              (Currency)0,
              TTransferType.ttTransfer
            );

          break;
      }

      return CreateShowOptions;
    }


    // Procedure: RalveRio.TDelfFieldNoteList.FillCnvList

    public void FillCnvList(string EncodedStr)
    {
      int I;

      TStringList StrList = default(TStringList);

      // Existing notes are cleared first, so afterwards the list holds only what EncodedStr
      // contains.
      Clear();
      StrList = DelfEncodedUnit.TEncodedParser.ParseAsStringList(EncodedStr, false, false);

      try
      {
        for (I = 0; I <= StrList.Count - 1; I++)
        {
          // Each part is one tuple string parsed by the string constructor, so these notes have no
          // address.
          Add(new TDelfFieldNote(StrList[I]));
        }
      }

      finally
      {
        StrList.Free();
      }
    }


    public static void set_OnUpdateField
    (
      [In] TFieldNoteUpdateFieldEvent Value
    )
    {
      FOnUpdateField = Value;
    }


    [MethodImpl(MethodImplOptions.Synchronized)]
    public static TFieldNoteUpdateFieldEvent get_OnUpdateField()
    {
      return FOnUpdateField;
    }


    [Browsable(false)]
    public static event TFieldNoteUpdateFieldEvent OnUpdateField
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        // Adding a handler replaces the stored one instead of combining delegates, and remove does
        // nothing, so at most one handler is held at a time.
        set_OnUpdateField(value);
      }

      remove
      {
      }
    }


    /// <summary>
    /// This typed indexer returns the TDelfFieldNote behind each base entry by way of
    /// GetFieldNoteObj.
    /// </summary>
    [IndexerName("FieldNoteObj")]
    [Browsable(false)]
    public TDelfFieldNote this[[In] int Index]
    {
      get
      {
        return GetFieldNoteObj(Index);
      }
    }

    #region Support code

    /// <summary>
    /// This metaclass for the list has a singleton Instance and a Create that matches the
    /// parameterless constructor.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class __Class : TFieldNoteList.__Class
    {
      static __Class()
      {
        Instance = new RalveRio.TDelfFieldNoteList.__Class();
        RuntimeHelpers.RunClassConstructor(typeof(TDelfFieldNoteList).TypeHandle);
      }

      public __Class()
      {
        FInstanceTypeHandle = typeof(TDelfFieldNoteList).TypeHandle;
        FClassParent = TFieldNoteList.__Class.Instance;
      }

      public static new __Class Instance;

      public virtual object Create()
      {
        return new TDelfFieldNoteList();
      }
    }

    #endregion Support code
  }
}
