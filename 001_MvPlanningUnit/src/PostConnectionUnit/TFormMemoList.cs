/*
 * Collects caption and memo text pairs and writes them out in insertion order into a memo, a rich
 * edit or a string list. Add wraps each pair in a TFormMemo held by an owned TObjectList, and the
 * indexed getters read the pairs back by position. The static class helpers and the Free,
 * ClassType, FieldAddress and Dispatch methods forward to TObjectHelper.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using static Borland.Vcl.Units.Forms;

namespace PostConnectionUnit;

[TUnitName("PostConnectionUnit")]
public partial class TFormMemoList : IFormMemoList, IDisposable
{
    /// <summary>
    /// Holds the TFormMemo items. It is created in the constructor and freed once by Dispose, which
    /// Disposed_ guards.
    /// </summary>
    internal TObjectList? FList;
    protected internal bool Disposed_;

    [TMethod(4)]
    public static string? ClassName(TClass Self)
    {
        return TObjectHelper.ClassName(Self);
    }

    [TMethod(4)]
    public static bool ClassNameIs(TClass Self, string? Name)
    {
        return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4)]
    [return: TAliasType(typeof(TClass))]
    public static TClass? ClassParent(TClass Self)
    {
        return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4)]
    public static Type ClassInfo(TClass Self)
    {
        return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4)]
    public static bool InheritsFrom(TClass Self, TClass AClass)
    {
        return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4)]
    public static MemberInfo? MethodAddress(TClass Self, string AName)
    {
        return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4)]
    public static string? MethodName(TClass Self, MemberInfo ACode)
    {
        return TObjectHelper.MethodName(Self, ACode);
    }

    public TFormMemoList() : base()
    {
        FList = new TObjectList();
    }

    public virtual void Dispose()
    {
        if (!Disposed_)
        {
            FList!.Free();
            Disposed_ = true;
        }
    }

    public void Add(string Caption, string Memo)
    {
        FList!.Add(new TFormMemo(Caption, Memo));
    }

    /// <summary>
    /// A null target does nothing. With Clear false, the entries are appended after the lines
    /// already present.
    /// </summary>
    public void FillControl(TMemo Memo, [DefaultParameterValue(true)] bool Clear)
    {
        if (Memo is not null)
        {
            if (Clear)
                Memo.Clear();
            var i = 0;
            var last = FList!.Count - 1;
            if (last >= i)
            {
                last++;
                do
                {
                    // A blank line separates entries. It is also written before the first entry
                    // when the memo already holds text.
                    if (Memo.Lines.Count > 0)
                        Memo.Lines.Add("");
                    Memo.Lines.Add(get_FormCaption(i));
                    Memo.Lines.Add(get_Memos(i));
                    i++;
                } while (i != last);
            }
        }
    }

    public void FillControl(TRichEdit RichEdit, int FontSize, [DefaultParameterValue(true)] bool Clear)
    {
        if (RichEdit is not null)
        {
            if (Clear)
                RichEdit.Clear();
            // Converts points to pixels and stores the result as a negative Height, which VCL
            // takes as the character height. At 96 pixels per inch, size 9 gives 96*9/72 = 12, so
            // Height is -12.
            RichEdit.Font.Height = (int)-System.Math.Round(Screen.PixelsPerInch * FontSize / 72.0d);
            var i = 0;
            var last = FList!.Count - 1;
            if (last >= i)
            {
                last++;
                do
                {
                    // Entries are separated by two blank lines once the control holds any lines.
                    if (RichEdit.Lines.Count > 0)
                    {
                        RichEdit.Lines.Add("");
                        RichEdit.Lines.Add("");
                    }

                    // Bold applies to the caption inserted through SelText. The style set is then
                    // emptied before the memo text is inserted.
                    RichEdit.SelAttributes.Style = TFontStyles.fsBold;
                    RichEdit.SelText = get_FormCaption(i);
                    RichEdit.SelAttributes.Style = default(TFontStyles);
                    RichEdit.Lines.Add("");
                    RichEdit.SelText = get_Memos(i);
                    i++;
                } while (i != last);
            }
        }
    }

    public void FillControl(TStringList StringList, [DefaultParameterValue(true)] bool Clear)
    {
        if (StringList is not null)
        {
            if (Clear)
                StringList.Clear();
            var i = 0;
            var last = FList!.Count - 1;
            if (last >= i)
            {
                last++;
                do
                {
                    // Captions get a "** " prefix, and no blank lines are placed between entries.
                    StringList.Add("** " + get_FormCaption(i));
                    StringList.Add(get_Memos(i));
                    i++;
                } while (i != last);
            }
        }
    }

    [SpecialName]
    public string get_FormCaption(int I)
    {
        return (FList!.get_Items(I) as TFormMemo)!.FormCaption;
    }

    [SpecialName]
    public string get_Memos(int I)
    {
        return (FList!.get_Items(I) as TFormMemo)!.Memo;
    }

    [SpecialName]
    public int get_FormCount()
    {
        return FList!.Count;
    }

    public void Free()
    {
        TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
        return TObjectHelper.ClassType(this);
    }

    public object? FieldAddress(string AName)
    {
        return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
        TObjectHelper.Dispatch(this, ref Message);
    }
}
