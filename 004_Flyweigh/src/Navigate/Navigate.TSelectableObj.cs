/*
 * Holds the navigation data for one field and its control, linked upward through PanelParent to
 * the panel entries that contain it. Selectable combines the entry's own lock flags with that
 * panel chain, and TNavigator reads these fields for every search. The remaining members forward
 * Delphi-style object calls to TObjectHelper.
 */
#pragma warning disable 164, 219
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using DelfControlUnit;
using ControlOwnerCommandParams;
namespace  Navigate
{public partial class TSelectableObj
{
internal bool IsPanel;
public TRect Bounds;
public ushort FieldNo;
public ushort SequenceNo;
public int InsideEndless;
public byte EndlessSequence;
public bool TabStop;
public bool Locked;
public IDelfControl Ctrl;
public bool DefaultBtn;
public ushort ButtonCommand;
public bool ForcedUnlock;
public TSelectableObj PanelParent;
/// <summary>
/// The fields are filled by Update, called here with true as its second argument.
/// TNavigator.AddControl calls the same method with false to refresh an entry that already exists.
/// </summary>
public TSelectableObj(TSetNavigateInfoParam NavigateInfo, TSelectableObj aPanelParent) :
base()
{
Update(NavigateInfo, true, aPanelParent);
}
/// <summary>
/// True only when the entry is unlocked or forced unlocked, is not itself a panel, and no panel up
/// the PanelParent chain is Locked. ForcedUnlock is not checked for the parents, so a locked panel
/// blocks its children even under ForcedUnlock.
/// </summary>
public bool Selectable()
{
bool Result;
TSelectableObj Panel;

#region IF
if(ForcedUnlock||!Locked)
Result=true;
else
Result=false;

#endregion

#region IF
if(Result&&!IsPanel)
Result=true;
else
Result=false;

#endregion

#region IF
if(Result&&(PanelParent!=null))
{
Panel=PanelParent;

#region WHILE
while(Result&&(Panel!=null))
{

#region IF
if(Result&&!Panel.Locked)
Result=true;
else
Result=false;

#endregion
Panel=Panel.PanelParent;}

#endregion
}

#endregion
return Result;
}
/// <summary>
/// Delphi-style object members that forward to TObjectHelper.
/// </summary>
public void Free()
{
TObjectHelper.Free(this);
}
public Borland.Delphi.TClass ClassType()
{
return TObjectHelper.ClassType(this);
}
public static string ClassName(MetaTSelectableObj Self)
{
return TObjectHelper.ClassName(Self);
}
public static bool ClassNameIs(MetaTSelectableObj Self, [In] string Name)
{
return TObjectHelper.ClassNameIs(Self, Name);
}
public static Borland.Delphi.TClass ClassParent(MetaTSelectableObj Self)
{
return TObjectHelper.ClassParent(Self);
}
public static System.Type ClassInfo(MetaTSelectableObj Self)
{
return TObjectHelper.ClassInfo(Self);
}
public static bool InheritsFrom(MetaTSelectableObj Self, Borland.Delphi.TClass AClass)
{
return TObjectHelper.InheritsFrom(Self, AClass);
}
public static System.Reflection.MemberInfo MethodAddress(MetaTSelectableObj Self, [In] string AName)
{
return TObjectHelper.MethodAddress(Self, AName);
}
public static string MethodName(MetaTSelectableObj Self, System.Reflection.MemberInfo ACode)
{
return TObjectHelper.MethodName(Self, ACode);
}
public object FieldAddress([In] string AName)
{
return TObjectHelper.FieldAddress(this, AName);
}
public void Dispatch(ref object Message)
{
TObjectHelper.Dispatch(this, ref Message);
}
}}
