/*
 * A check list box that keeps a parallel list of objects, each holding one Guid, and adds bulk
 * checking and a summary of the check state across all lines. GetFileGUID reads the Guid stored at
 * a line's index, and the control owns that list and frees it in Destroy. TListBoxData is the
 * holder for each Guid, along with forwarding helpers for the Delphi object methods.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;

namespace TemplateGroupCheckListBoxUnit
{

  [Borland.Delphi.TUnitName("TemplateGroupCheckListBoxUnit")]
  public partial class TTemplateGroupCheckListBox : Borland.Vcl.TCheckListBox
  {
    /// <summary>
    /// GetFileGUID uses the line index to index this list, so entry i has to belong to line i.
    /// </summary>
    internal Borland.Vcl.TObjectList FListBoxData;

    public TTemplateGroupCheckListBox(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
      this.FListBoxData = new global::Borland.Vcl.TObjectList();
    }

    /// <summary>
    /// The Disposed_ flag makes a second Destroy call do nothing.
    /// </summary>
    public override void Destroy()
    {
      if (!this.Disposed_)
      {
        this.FListBoxData.Free();
        base.Destroy();
        this.Disposed_ = true;
      }
    }

    /// <summary>
    /// Sets every line to Value; with no lines nothing changes.
    /// </summary>
    public void SetListChecked(bool Value)
    {
      int nHiLineApply;
      int nLoLineApply;
      nLoLineApply = 0;
      nHiLineApply = this.Count - 1;
      if (nHiLineApply >= nLoLineApply)
      {
        nHiLineApply++;
        int _LineApply;
        _LineApply = nLoLineApply;
        do
        {
          this.set_Checked(_LineApply, Value);
          _LineApply++;
        }
        while (_LineApply != nHiLineApply);
      }
    }

    /// <summary>
    /// The first line gives the starting state, checked or unchecked. The first later line whose
    /// State differs from it turns the result into cbGrayed. Example: checked, checked, unchecked
    /// gives cbGrayed; three checked lines give cbChecked; an empty list gives cbUnchecked.
    /// </summary>
    public Borland.Vcl.TCheckBoxState GetCommonCheckState()
    {
      Borland.Vcl.TCheckBoxState Result;
      Result = Borland.Vcl.TCheckBoxState.cbUnchecked;
      if (this.Items.Count > 0)
      {
        if (this.get_Checked(0))
        {
          Result = Borland.Vcl.TCheckBoxState.cbChecked;
        }
        int nHiIndexApply;
        int nLoIndexApply;
        nLoIndexApply = 1;
        nHiIndexApply = this.Items.Count - 1;
        if (nHiIndexApply >= nLoIndexApply)
        {
          nHiIndexApply++;
          int _IndexApply;
          _IndexApply = nLoIndexApply;
          do
          {
            // State is compared rather than Checked, so a grayed line also differs from a checked
            // or unchecked start.
            if (this.get_State(_IndexApply) != Result)
            {
              Result = Borland.Vcl.TCheckBoxState.cbGrayed;
              break;
            }
            _IndexApply++;
          }
          while (_IndexApply != nHiIndexApply);
        }
      }
      return Result;
    }

    /// <summary>
    /// Casts the entry at Index to TListBoxData; an Index outside the list fails inside get_Items.
    /// </summary>
    public System.Guid GetFileGUID(int Index)
    {
      return ((TListBoxData)(this.FListBoxData.get_Items(Index))).Id;
    }

    static TTemplateGroupCheckListBox()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateGroupCheckListBoxUnit.Units.TemplateGroupCheckListBoxUnit).TypeHandle);
    }

  }

  internal partial class TListBoxData
  {
    /// <summary>
    /// Identifier that GetFileGUID returns for the line holding this object.
    /// </summary>
    public System.Guid Id;

     public object FieldAddress([System.Runtime.InteropServices.In] string AName)
     {
       return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
     }

    public void Dispatch(ref object Message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

     public void Free()
     {
       Borland.Delphi.TObjectHelper.Free(this);
     }

     [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
     public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
     {
       return Borland.Delphi.TObjectHelper.ClassType(this);
     }

     [Borland.Delphi.TMethod(4u)]
     public static string ClassName(TListBoxData.t Self)
     {
       return Borland.Delphi.TObjectHelper.ClassName(Self);
     }

     [Borland.Delphi.TMethod(4u)]
     public static bool ClassNameIs(TListBoxData.t Self, [System.Runtime.InteropServices.In] string Name)
     {
       return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
     }

     [Borland.Delphi.TMethod(4u)]
     [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
     public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TListBoxData.t Self)
     {
       return Borland.Delphi.TObjectHelper.ClassParent(Self);
     }

     [Borland.Delphi.TMethod(4u)]
     public static System.Type ClassInfo(TListBoxData.t Self)
     {
       return Borland.Delphi.TObjectHelper.ClassInfo(Self);
     }

     [Borland.Delphi.TMethod(4u)]
     public static bool InheritsFrom(TListBoxData.t Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
     {
       return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
     }

     [Borland.Delphi.TMethod(4u)]
     public static System.Reflection.MemberInfo MethodAddress(TListBoxData.t Self, [System.Runtime.InteropServices.In] string AName)
     {
       return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
     }

     [Borland.Delphi.TMethod(4u)]
     public static string MethodName(TListBoxData.t Self, System.Reflection.MemberInfo ACode)
     {
       return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
     }

    static TListBoxData()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TemplateGroupCheckListBoxUnit.Units.TemplateGroupCheckListBoxUnit).TypeHandle);
    }

    public TListBoxData()
    {
    }
  }

}



namespace TemplateGroupCheckListBoxUnit.Units
{

  internal sealed class TemplateGroupCheckListBoxUnit
  {
    static TemplateGroupCheckListBoxUnit()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TemplateGroupCheckListBoxUnit.Units.TemplateGroupCheckListBoxUnit).TypeHandle);
    }

  }

}
