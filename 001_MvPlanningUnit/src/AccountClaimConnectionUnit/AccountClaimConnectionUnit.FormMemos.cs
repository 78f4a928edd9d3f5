/*
 * Keeps an ordered list of caption and memo text pairs and writes them into a plain memo, a rich
 * edit or a string list. TFormMemo is the read-only pair. TFormMemoList holds the pairs in a
 * TObjectList, appends them through Add and reads them back by zero-based index through
 * get_FormCaption and get_Memos. Every FillControl overload walks the pairs in insertion order.
 * Dispose frees the inner list, so the list must not be used after it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace AccountClaimConnectionUnit {
  public class TFormMemo
  {
    public TFormMemo(string FormCaption, string Memo)
      : base()
    {
      FFormCaption = FormCaption;
      FMemo = Memo;
    }
    [System.ComponentModel.Browsable(false)]
    public string FormCaption {
      get { return FFormCaption; }
    }
    internal string FFormCaption;
    [System.ComponentModel.Browsable(false)]
    public string Memo {
      get { return FMemo; }
    }
    internal string FMemo;
    public void Free() {
      Borland.Delphi.TObjectHelper.Free(this);
    }
    public object FieldAddress(string AName) {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref object Message) {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    /// <summary>
    /// Makes sure the unit's class constructor has run before this type is first used.
    /// </summary>
    static TFormMemo() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountClaimConnectionUnit.Units.AccountClaimConnectionUnit).TypeHandle);
    }
  }
  public class TFormMemoList : IFormMemoList, System.IDisposable
  {
    public TFormMemoList()
      : base()
    {
      FList = new Borland.Vcl.TObjectList();
    }
    /// <summary>
    /// Disposed_ stops a second call from freeing the inner list again, so later calls do nothing.
    /// </summary>
    public virtual void Dispose() {
      if (Disposed_ == false)
      {
        FList.Free();
        Disposed_ = true;
      }
    }
    internal Borland.Vcl.TObjectList FList;
    protected internal bool Disposed_;
    public void Add(string Caption, string Memo) {
      FList.Add(new TFormMemo(Caption, Memo));
    }
    public string get_FormCaption(int I) {
      // The stored item is cast with as. Add only ever stores TFormMemo objects, so this returns
      // the caption of the I-th pair.
      return (FList.get_Items(I) as TFormMemo).FormCaption;
    }
    public string get_Memos(int I) {
      return (FList.get_Items(I) as TFormMemo).Memo;
    }
    public int get_FormCount() {
      return FList.Count;
    }
    /// <summary>
    /// A null memo control is ignored. Each pair becomes a caption line and a memo line. A blank
    /// line goes before each pair whenever the control already has lines, so after a Clear the
    /// first pair starts at the top.
    /// </summary>
    public void FillControl(Borland.Vcl.TMemo Memo, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool Clear) {
      if (Memo != null)
      {
        if (Clear == true)
          Memo.Clear();
        for (int I = 0, _to = FList.Count - 1; I <= _to; I++)
        {
          if (Memo.Lines.Count > 0)
            Memo.Lines.Add("");
          Memo.Lines.Add(get_FormCaption(I));
          Memo.Lines.Add(get_Memos(I));
        }
      }
    }
    public void FillControl(Borland.Vcl.TRichEdit RichEdit, int FontSize, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool Clear) {
      if (RichEdit != null)
      {
        if (Clear == true)
          RichEdit.Clear();
        // Sets a negative Height in pixels from points: PixelsPerInch * FontSize / 72, rounded to
        // a whole number. At 96 dpi and 10 points, 960 / 72 = 13.33, which gives Height -13.
        RichEdit.Font.Height = -((int) decimal.ToInt64(decimal.Round(Borland.Vcl.Units.Forms.Screen.PixelsPerInch * FontSize / 72.0m, 0)));
        for (int I = 0, _to = FList.Count - 1; I <= _to; I++)
        {
          if (RichEdit.Lines.Count > 0)
          {
            RichEdit.Lines.Add("");
            RichEdit.Lines.Add("");
          }
          // The caption is inserted through SelText after bold is set on SelAttributes, so only
          // the caption is bold. The style is reset to none before the memo text goes in the same
          // way. Two blank lines separate entries once text is present.
          RichEdit.SelAttributes.Style = Borland.Vcl.TFontStyles.fsBold;
          RichEdit.SelText = get_FormCaption(I);
          RichEdit.SelAttributes.Style = 0;
          RichEdit.Lines.Add("");
          RichEdit.SelText = get_Memos(I);
        }
      }
    }
    public void FillControl(Borland.Vcl.TStringList StringList, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool Clear) {
      if (StringList != null)
      {
        if (Clear == true)
          StringList.Clear();
        for (int I = 0, _to = FList.Count - 1; I <= _to; I++)
        {
          // There are no separators here; each pair adds two strings, the caption with a "** "
          // prefix and then the memo.
          StringList.Add(string.Concat(Borland.Delphi.Utils.StrRef("** "), get_FormCaption(I)));
          StringList.Add(get_Memos(I));
        }
      }
    }
    public void Free() {
      Borland.Delphi.TObjectHelper.Free(this);
    }
    public object FieldAddress(string AName) {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref object Message) {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    static TFormMemoList() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountClaimConnectionUnit.Units.AccountClaimConnectionUnit).TypeHandle);
    }
  }
}
