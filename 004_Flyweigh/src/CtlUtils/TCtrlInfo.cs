/*
 * Keeps a list of control field names and hands out names built to avoid clashes.
 * GetUniqueFieldName finds the lowest free Prefix plus number and records it,
 * DeleteUniqueFieldName removes an entry, AddFieldName records a cleaned name, and ItemsOnPage
 * counts entries tied to a page; all of them go through FieldNameList. GetUniqueName instead joins
 * a wrapping counter with the current time.
 */
using System;

namespace CtlUtils {
  [Borland.Delphi.TUnitName("CtlUtils")]
  public class TCtrlInfo : System.IDisposable {
    /// <summary>
    /// Counter for GetUniqueName; it runs 0..65520 and wraps to 0 once it passes that.
    /// </summary>
    internal uint FNamesCounter;
    internal Borland.Vcl.TStringList FFieldNames;
    
    protected internal bool Disposed_;

    public TCtrlInfo() {
      this.FFieldNames = new Borland.Vcl.TStringList();
      this.FNamesCounter = 0;
    }
    public virtual void Dispose() {
      if (!this.Disposed_) {
        this.FFieldNames.Free();
        this.Disposed_ = true;
      }
    }

    public string GetUniqueName() {
      string Result;
      ushort Hour = default(ushort);
      ushort Min = default(ushort);
      ushort Sec = default(ushort);
      ushort MSec = default(ushort);
      Borland.Vcl.Units.SysUtils.DecodeTime(Borland.Vcl.Units.SysUtils.Now(), ref Hour, ref Min, ref Sec, ref MSec);
      // Example: counter 7 at 14:05:09.123 gives "A7B14C5D9E123".
      Result = "A" + Borland.Vcl.Units.SysUtils.IntToStr(this.FNamesCounter) + "B" + Borland.Vcl.Units.SysUtils.IntToStr(Hour) + "C" + Borland.Vcl.Units.SysUtils.IntToStr(Min) + "D" + Borland.Vcl.Units.SysUtils.IntToStr(Sec) + "E" + Borland.Vcl.Units.SysUtils.IntToStr(MSec);
      this.FNamesCounter++;
      if (this.FNamesCounter > 65520) {
        this.FNamesCounter = 0;
      }
      return Result;
    }
    /// <summary>
    /// Tries Prefix1, Prefix2 and so on, scanning the whole list with exact == comparison for each,
    /// then adds the first free name; an empty list yields Prefix1. Example: with F1 and F2 listed,
    /// prefix F gives F3.
    /// </summary>
    public string GetUniqueFieldName([System.Runtime.InteropServices.In] string Prefix) {
      string Result;
      int i;
      int NewNameNo = 1;
      bool NewNameNotFree = true;
      if (this.FieldNameList.Count > 0) {
        while (NewNameNotFree) {
          string NewName = Prefix + Borland.Vcl.Units.SysUtils.IntToStr(NewNameNo);
          NewNameNotFree = false;
          int iTo = this.FieldNameList.Count - 1;
          i = 0;
          if (iTo >= i) {
            do {
              if (NewName == this.FieldNameList.get_Strings(i)) {
                NewNameNotFree = true;
              }
            } while (i++ != iTo);
          }
          if (NewNameNotFree) {
            NewNameNo++;
          }
        }
      }
      Result = Prefix + Borland.Vcl.Units.SysUtils.IntToStr(NewNameNo);
      this.FieldNameList.Add(Result);
      return Result;
    }
    public bool DeleteUniqueFieldName([System.Runtime.InteropServices.In] string FieldName) {
      bool Result;
      int i;
      Result = false;
      // Only the first entry IndexOf finds is removed; returns false when none matches.
      i = this.FieldNameList.IndexOf(FieldName);
      if (i != -1) {
        this.FieldNameList.Delete(i);
        Result = true;
      }
      return Result;
    }
    /// <summary>
    /// Keeps only the text before the first comma, trims it and adds it without a duplicate check;
    /// returns the new count, not the index, e.g. " Name , x" adds "Name".
    /// </summary>
    public uint AddFieldName(string Value) {
      uint Result;
      if (Borland.Delphi.Units.System.Pos(",", Value) > 0) {
        Value = Borland.Delphi.Units.System.Copy(Value, 1, Borland.Delphi.Units.System.Pos(",", Value) - 1);
      }
      this.FieldNameList.Add(Borland.Vcl.Units.SysUtils.Trim(Value));
      Result = (uint) this.FieldNameList.Count;
      return Result;
    }
    public int ItemsOnPage(string PageName) {
      int Result;
      int i;
      Result = 0;
      int iTo = this.FieldNameList.Count - 1;
      i = 0;
      if (iTo >= i) {
        do {
          // Matches PageName plus a dot anywhere in the entry, not only at its start.
          if (Borland.Delphi.Units.System.Pos(PageName + ".", this.FieldNameList.get_Strings(i)) > 0) {
            Result++;
          }
        } while (i++ != iTo);
      }
      return Result;
    }

    [System.ComponentModel.Browsable(false)]
    public Borland.Vcl.TStringList FieldNameList {
      get {
        return this.FFieldNames;
      }
      // Replacing the list does not free the old one; Dispose frees whichever list is current,
      // including one set here.
      set {
        this.FFieldNames = value;
      }
    }
    public void Free() {
      // Free, FieldAddress and Dispatch all hand this object to TObjectHelper.
      Borland.Delphi.TObjectHelper.Free(this);
    }
    public object FieldAddress([System.Runtime.InteropServices.In] string AName) {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref object Message) {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    static TCtrlInfo() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CtlUtils.Units.CtlUtils).TypeHandle);
    }
  }
}
