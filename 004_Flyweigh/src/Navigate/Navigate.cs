/*
 * Keeps a list of selectable field entries and answers keyboard navigation queries over it. The
 * queries find the next or previous field in sequence, the nearest field left or right in row
 * order, the nearest field above or below, the first, last, top or bottom field, and default or
 * command buttons. AddControl inserts or refreshes entries, and Reset empties the list. The
 * ref-based queries report the chosen control and its FieldNo, and return false with a null
 * control when nothing qualifies. TSelectableObj.Selectable decides each entry's eligibility, and
 * the ForcedUnlock and ShowFieldInfo setters push their state to every listed control.
 */
#pragma warning disable 164, 219
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using static Borland.Vcl.Units.Dialogs;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Windows;
using SimpleObjects;
using DelfControlUnit;
using ControlOwnerCommandParams;
using Flyweigh;
using CtlBtn;
namespace  Navigate
{public partial class TNavigator : System.IDisposable
{
/// <summary>
/// Entries are compared by TSelectableControlList.Compare. FindFirstLastSelectableControl and
/// FindNextFieldIterator treat index order as navigation order.
/// </summary>
internal TSelectableControlList FSelectableControlList;
internal bool FShowFieldInfo;
internal bool FForcedUnlock;
internal bool FUseEnter;
protected internal bool Disposed_;
/// <summary>
/// Scans every selectable entry whose top passes Test(TargetY, Y) and keeps the one IsCloser ranks
/// nearest the target. ClosestDist starts at int.MaxValue, so the first passing entry always wins.
/// ClosestX and ClosestY keep the winner's top-left for tie breaks.
/// </summary>
internal bool ClosestThat(TDistanceTestFunct Test, int TargetX, int TargetY, int TargetW, ref IDelfControl NewControl, ref ushort NewFieldNo)
{
bool Result = false;
TClosestFrame M= new TClosestFrame();

int ClosestX = 0, ClosestY = 0, ClosestDist = int.MaxValue;

int There;

#region WITH
M.TargetW=TargetW;
M.TargetY=TargetY;
M.TargetX=TargetX;
NewControl=null;
NewFieldNo=0;

#endregion
for (There=0; There<((FSelectableControlList.Count))-1+1; There++)
{if(FSelectableControlList[(There)].Selectable())
{int X, Y, W;

#region VAR
TRect ERect;

#region WITH
ERect=FSelectableControlList[(There)].Bounds;
X=ERect.Left;
Y=ERect.Top;
W=ERect.Right-ERect.Left;

#endregion
#endregion
if(Test(M.TargetY, Y))
{
if(IsCloser(ref M, X, Y, W, ClosestX, ClosestY, ref ClosestDist))
{

#region WITH
NewControl=FSelectableControlList[(There)].Ctrl;
NewFieldNo=FSelectableControlList[(There)].FieldNo;
ClosestX=ERect.Left;
ClosestY=ERect.Top;

#endregion
}
}
}
}
Result=NewControl!=null;
return Result;
}
/// <summary>
/// A linear search that returns the first entry with this FieldNo. FieldNo 0 always yields null,
/// even if an entry has FieldNo 0.
/// </summary>
internal TSelectableObj FindSelectableObj(ushort FieldNo)
{
TSelectableObj Result;
int There;

Result=null;
if(FieldNo!=0)
{
for (There=0; There<((FSelectableControlList.Count))-1+1; There++)
{if(FSelectableControlList[(There)].FieldNo==FieldNo)
{
Result=FSelectableControlList[(There)];
break;
}
}
}
return Result;
}
/// <summary>
/// Every control receives the same TBooleanObject, which is freed once the loop has sent it to all
/// of them.
/// </summary>
internal void SetShowFieldInfo(bool Value)
{
TBooleanObject NewValue;
int There;

FShowFieldInfo=Value;
NewValue= new TBooleanObject(FShowFieldInfo);

#region WITH
for (There=0; There<((FSelectableControlList.Count))-1+1; There++)
{
FSelectableControlList[(There)].Ctrl.DoCommand(TDelfControlCommand.dccShowFieldInfo, NewValue);}

#endregion
NewValue.Free();
}
/// <summary>
/// Entries whose control instance is a TButtonCtrl never get ForcedUnlock, so a locked button stays
/// unselectable. Every control, buttons included, still receives dccSetForcedUnlock.
/// </summary>
internal void SetForcedUnlock(bool Value)
{
TBooleanObject NewValue;

FForcedUnlock=Value;
NewValue= new TBooleanObject(FForcedUnlock);
#region VAR
int i;

#endregion

#region WITH
for (i=0; i<((FSelectableControlList.Count))-1+1; i++)
{
FSelectableControlList[(i)].ForcedUnlock=FForcedUnlock&&!(FSelectableControlList[(i)].Ctrl.GetInstance() is TButtonCtrl);
FSelectableControlList[(i)].Ctrl.DoCommand(TDelfControlCommand.dccSetForcedUnlock, NewValue);}

#endregion
}
/// <summary>
/// With First the scan runs up from index 0, otherwise down from the end. It stops at the first
/// selectable entry with a nonzero SequenceNo, so entries with SequenceNo 0 are never chosen.
/// </summary>
internal bool FindFirstLastSelectableControl(ref IDelfControl NewControl, ref ushort NewFieldNo, bool First)
{
bool Result;
TSelectableObj Selectable;
int e;

Selectable=null;
if(First)
{
for (e=0; e<((FSelectableControlList.Count))-1+1; e++)
{if(FSelectableControlList[(e)].Selectable()&&FSelectableControlList[(e)].SequenceNo!=0)
{
Selectable=FSelectableControlList[(e)];
break;
}
}
}
else
{
for (e=(FSelectableControlList.Count)-1; e>=(0); --e)
{if(FSelectableControlList[(e)].Selectable()&&FSelectableControlList[(e)].SequenceNo!=0)
{
Selectable=FSelectableControlList[(e)];
break;
}
}
}

#region WITH
bool AssignResult = Selectable!=null;
Result = AssignResult;
if(AssignResult)
{
NewControl=Selectable.Ctrl;
NewFieldNo=Selectable.FieldNo;
}
else
{
NewControl=null;
NewFieldNo=0;
}

#endregion
return Result;
}
/// <summary>
/// Returns the selectable field after FieldNo in the given direction, or null. With FieldNo 0, the
/// search starts at the first entry in the given direction. A field with SequenceNo 0 is never returned.
/// </summary>
internal TSelectableObj FindNextFieldIterator([In] ushort FieldNo, [In] bool TabStop, bool SearchForward)
{
TSelectableObj Result;
int e;
TSelectableObj ToSelectObj;
bool FoundOutBoundControl;
bool FoundCurrent;
int InsideEndless;

// FieldNo 0 makes every entry a candidate from the start. Otherwise entries are skipped until the
// one with FieldNo is met, and its InsideEndless group is remembered.
FoundCurrent=FieldNo==0;
InsideEndless=0;
FoundOutBoundControl=false;
ToSelectObj=null;
if(SearchForward)
e=0;
else
e=(FSelectableControlList.Count)-1;
while(e>=0&&e<FSelectableControlList.Count)
{ToSelectObj=FSelectableControlList[(e)];
if(FoundCurrent)
{

#region IF
// With UseEnter, a tab search accepts only entries with TabStop set. Without UseEnter, a tab
// search that starts inside an endless group accepts only entries outside that group, so Tab
// leaves the group. In all other cases any entry that passes the selectability check is accepted.
if(UseEnter)
{
if(TabStop)
FoundOutBoundControl=ToSelectObj.TabStop;
else
FoundOutBoundControl=true;
}
else
if(TabStop&&InsideEndless!=0)
FoundOutBoundControl=ToSelectObj.InsideEndless!=InsideEndless;
else
FoundOutBoundControl=true;

#endregion
if(FoundOutBoundControl)
{

#region IF
if(FoundOutBoundControl&&ToSelectObj.Selectable()&&ToSelectObj.SequenceNo!=0)
FoundOutBoundControl=true;
else
FoundOutBoundControl=false;

#endregion
if(FoundOutBoundControl)
break;
}
}
else
{
FoundCurrent=ToSelectObj.FieldNo==FieldNo;
if(FoundCurrent)
InsideEndless=ToSelectObj.InsideEndless;
}
if(SearchForward)
++e;
else
--e;
}
// FoundOutBoundControl is recomputed for each visited entry, so it is true here only if the loop
// broke on an accepted entry. Without this reset, ToSelectObj would hold the last entry visited.
if(!FoundOutBoundControl)
ToSelectObj=null;
Result = ToSelectObj;
return Result;
}
/// <summary>
/// Top mode keeps the selectable entry with the smallest Top, and bottom mode the one with the
/// largest Bottom. Comparisons are strict, so ties keep the earlier entry; for example, tops 40,
/// 10, 10 select the second entry.
/// </summary>
internal void FindTop_BottomControlIterator([In] TSelectableObj Item, bool FindTopControl, ref int Range, ref TSelectableObj Selected)
{
if(Item.Selectable())
{
if(FindTopControl)
{
if(Range>Item.Bounds.Top)
{
Range=Item.Bounds.Top;
Selected=Item;
}
}
else
if(Range<Item.Bounds.Bottom)
{
Range=Item.Bounds.Bottom;
Selected=Item;
}
}
}
public TNavigator() :
base()
{
FSelectableControlList= new TSelectableControlList();
FForcedUnlock=false;
FShowFieldInfo=false;
}
/// <summary>
/// Frees the list once; the Disposed_ flag makes later calls do nothing.
/// </summary>
public virtual void Dispose()
{
if(!Disposed_)
{
FSelectableControlList.Free();
Disposed_=true;
}
}
/// <summary>
/// When the control is a TControl, its BoundsRect, adjusted by
/// TFieldFlyWeight.AdjustControlInPanel, replaces NavigateInfo.Bounds. An entry with the same
/// FieldNo is updated in place, otherwise a new entry is added. The panel parent is looked up by
/// FieldNo, so a parent not yet in the list is not linked. An exception while adding is shown with
/// ShowMessage and not rethrown.
/// </summary>
public void AddControl(TSetNavigateInfoParam NavigateInfo)
{TControl RealControl;
TSelectableObj TempObj;
TRect ControlBounds;

TempObj=FindSelectableObj(NavigateInfo.FieldNo);
RealControl=NavigateInfo.Ctrl.GetInstance()as TControl;
if(RealControl!=null)
{
ControlBounds=RealControl.BoundsRect;
TFieldFlyWeight.AdjustControlInPanel(TFieldFlyWeight.MetaTFieldFlyWeight.Instance, ref ControlBounds, RealControl);
NavigateInfo.Bounds=ControlBounds;
}
if(TempObj!=null)
TempObj.Update(NavigateInfo, false, FindSelectableObj((ushort)NavigateInfo.PanelParent));
else
try
{
FSelectableControlList.AddElseRemove(new TSelectableObj(NavigateInfo, FindSelectableObj((ushort)NavigateInfo.PanelParent)));
}
catch (System.Exception E)
{
ShowMessage("Error field "+IntToStr(NavigateInfo.FieldNo)+" \""+E.Message+"\" can depend on duplicated enter order");
}
}
/// <summary>
/// Clears both flags without notifying any control, unlike the ForcedUnlock and ShowFieldInfo
/// setters.
/// </summary>
public void Reset()
{
FSelectableControlList.Clear();
FForcedUnlock=false;
FShowFieldInfo=false;
}
/// <summary>
/// First searches from CurrFieldNo in the given direction. If a tab search finds nothing, it
/// retries with no current field, TabStop off and the direction reversed, so a forward move then
/// scans from the list end. If that fails too and AutoTabStop is set, it recurses with SearchTab
/// false, which cannot recurse again.
/// </summary>
public bool SelectNext(ushort CurrFieldNo, bool MoveForward, bool SearchTab, bool AutoTabStop, ref IDelfControl NewControl, ref ushort NewFieldNo)
{
bool Result;
TSelectableObj ToSelectObj;

ToSelectObj=FindNextFieldIterator(CurrFieldNo, SearchTab, MoveForward);
if((ToSelectObj==null)&&SearchTab)
ToSelectObj=FindNextFieldIterator(0, false, !MoveForward);

#region WITH
bool AssignResult = ToSelectObj!=null;
Result = AssignResult;
if(AssignResult)
{
NewControl=ToSelectObj.Ctrl;
NewFieldNo=ToSelectObj.FieldNo;
}
else
if(SearchTab&&AutoTabStop)
Result=SelectNext(CurrFieldNo, MoveForward, false, true, ref NewControl, ref NewFieldNo);
else
{
NewControl=null;
NewFieldNo=0;
}

#endregion
return Result;
}
/// <summary>
/// Starts from the current entry's top-left and lets stNavigateLeftRightIterator test every entry,
/// keeping the best so far in Frame. TargOrigin.X = int.MaxValue marks that nothing is chosen yet,
/// and an unknown CurrFieldNo returns false.
/// </summary>
public bool NavigateLeftRight(ushort CurrFieldNo, bool Left, ref IDelfControl NewControl, ref ushort NewFieldNo)
{
bool Result;
TLeftRightFrame Frame= new TLeftRightFrame();
int e;
TSelectableObj SelectableObj;

#region WITH
Frame.Left=Left;
Result=false;
NewControl=null;
NewFieldNo=0;
Frame.TargOrigin.X = int.MaxValue;
SelectableObj=FindSelectableObj(CurrFieldNo);
if(SelectableObj!=null)
{
Frame.CurrentOrigin.X = SelectableObj.Bounds.Left;
Frame.CurrentOrigin.Y = SelectableObj.Bounds.Top;
for (e=0; e<((FSelectableControlList.Count))-1+1; e++)
{
stNavigateLeftRightIterator(ref NewFieldNo, ref NewControl, ref Frame, FSelectableControlList[(e)]);}
Result=NewControl!=null;
}

#endregion
return Result;
}
public IDelfControl FindControl(ushort FieldNo)
{
TSelectableObj SelectableObj;
IDelfControl Result;

Result=null;
SelectableObj=FindSelectableObj(FieldNo);
if(SelectableObj!=null)
Result=SelectableObj.Ctrl;
return Result;
}
/// <summary>
/// An unknown FieldNo gives false through the null-conditional. A selectable field under
/// ForcedUnlock also sounds MessageBeep.
/// </summary>
public bool OkToSelect(ushort FieldNo)
{
bool Result;
TSelectableObj SelectableObj;

Result=(SelectableObj=FindSelectableObj(FieldNo))?.Selectable()==true;

#region IF
if(Result&&ForcedUnlock)
MessageBeep(65535);

#endregion
return Result;
}
public bool FindFirstSelectableControl(ref IDelfControl NewControl, ref ushort NewFieldNo)
{
return FindFirstLastSelectableControl(ref NewControl, ref NewFieldNo, true);
}
public bool FindLastSelectableControl(ref IDelfControl NewControl, ref ushort NewFieldNo)
{
return FindFirstLastSelectableControl(ref NewControl, ref NewFieldNo, false);
}
/// <summary>
/// FRange starts at Int32.MaxValue for a top search and at 0 for a bottom search, so a bottom
/// search never picks an entry whose Bottom is 0 or less.
/// </summary>
public bool FindTop_BottomControl(bool FindTopControl, ref IDelfControl NewControl, ref ushort NewFieldNo)
{
bool Result;
int FRange;
TSelectableObj SelectedControl;
int E;

#region WITH
if(FindTopControl)
FRange=Int32.MaxValue;
else
FRange=0;
SelectedControl=null;
for (E=0; E<((FSelectableControlList.Count))-1+1; E++)
{FindTop_BottomControlIterator(FSelectableControlList[(E)], 
FindTopControl, ref FRange, 
ref SelectedControl);}
Result=SelectedControl!=null;

#region IF
if(Result)
{
NewControl=SelectedControl.Ctrl;
NewFieldNo=SelectedControl.FieldNo;
}
else
{
NewControl=null;
NewFieldNo=0;
}

#endregion
#endregion
return Result;
}
/// <summary>
/// Returns the first entry in list order that is flagged DefaultBtn.
/// </summary>
public bool FindDefaultBtn(ref IDelfControl NewControl)
{
bool Result;
int e;

NewControl=null;
for (e=0; e<((FSelectableControlList.Count))-1+1; e++)
{if(FSelectableControlList[(e)].DefaultBtn)
{
NewControl=FSelectableControlList[(e)].Ctrl;
break;
}
}
Result=NewControl!=null;
return Result;
}
/// <summary>
/// Returns the first entry whose ButtonCommand equals Command. A Command of 0 matches any entry
/// whose ButtonCommand is 0.
/// </summary>
public bool FindBtnWithCommand(ref IDelfControl NewControl, ushort Command)
{
bool Result;
int C;

NewControl=null;
for (C=0; C<((FSelectableControlList.Count))-1+1; C++)
{if(FSelectableControlList[(C)].ButtonCommand==Command)
{
NewControl=FSelectableControlList[(C)].Ctrl;
break;
}
}
Result=NewControl!=null;
return Result;
}
/// <summary>
/// Endless-group entries can share one control, so FEndlessControlList records the controls already
/// told to redraw and each sends dccRedrawEndless only once. Every other entry gets dccFeRedraw
/// with its FieldNo, carried in one reused TIntegerObject.
/// </summary>
public void UpdateAllControls()
{
TSelectableObj SelectableObj;
int e;
TIntegerObject IntObj;
IInterfaceList FEndlessControlList=new TInterfaceList();
IntObj= new TIntegerObject(0);
try
{
int Found;

#region WITH
for (e=0; e<((FSelectableControlList.Count))-1+1; e++)
{SelectableObj=FSelectableControlList[(e)];
if(SelectableObj.InsideEndless!=0)
{
Found=FEndlessControlList.IndexOf(SelectableObj.Ctrl);
if(Found==(-1))
{
FEndlessControlList.Add(SelectableObj.Ctrl);
SelectableObj.Ctrl.DoCommand(TDelfControlCommand.dccRedrawEndless, null);
}
}
else
{
IntObj.Value=SelectableObj.FieldNo;
SelectableObj.Ctrl.DoCommand(TDelfControlCommand.dccFeRedraw, IntObj);
}
}

#endregion
}
finally
{FEndlessControlList=null;}
}
/// <summary>
/// Setting it goes through SetForcedUnlock, updating every entry and control.
/// </summary>
[Browsable(false)]public
bool ForcedUnlock
{
get
{
return FForcedUnlock;
}
set
{SetForcedUnlock(value);
}
}
/// <summary>
/// Setting it sends dccShowFieldInfo to every listed control.
/// </summary>
[Browsable(false)]
public bool ShowFieldInfo
{
get
{
return FShowFieldInfo;
}
set
{SetShowFieldInfo(value);
}
}
/// <summary>
/// FindNextFieldIterator reads this to choose how a tab search filters entries.
/// </summary>
[Browsable(false)]
public bool UseEnter
{
get
{
return FUseEnter;
}
set
{
FUseEnter=value;
}
}
public void ToggleShowFieldInfo()
{
ShowFieldInfo=!ShowFieldInfo;
}
public void ToggleForcedUnlock()
{
ForcedUnlock=!ForcedUnlock;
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
public static string ClassName(MetaTNavigator Self)
{
return TObjectHelper.ClassName(Self);
}
public static bool ClassNameIs(MetaTNavigator Self, [In] string Name)
{
return TObjectHelper.ClassNameIs(Self, Name);
}
public static Borland.Delphi.TClass ClassParent(MetaTNavigator Self)
{
return TObjectHelper.ClassParent(Self);
}
public static System.Type ClassInfo(MetaTNavigator Self)
{
return TObjectHelper.ClassInfo(Self);
}
public static bool InheritsFrom(MetaTNavigator Self, Borland.Delphi.TClass AClass)
{
return TObjectHelper.InheritsFrom(Self, AClass);
}
public static System.Reflection.MemberInfo MethodAddress(MetaTNavigator Self, [In] string AName)
{
return TObjectHelper.MethodAddress(Self, AName);
}
public static string MethodName(MetaTNavigator Self, System.Reflection.MemberInfo ACode)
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
/// <summary>
/// Carries the target point and width from ClosestThat to IsCloser.
/// </summary>
private struct TClosestFrame
{public int TargetW;
public int TargetY;
public int TargetX;
}
/// <summary>
/// Carries state across stNavigateLeftRightIterator calls: the direction, the current origin, the
/// best candidate's origin, and the origin of the entry being tested.
/// </summary>
private struct TLeftRightFrame
{public bool Left;
public TPoint TargOrigin;
public TPoint CurrentOrigin;
public TPoint Origin;
public TRect TargOriginRect;
}
/// <summary>
/// For each selectable entry, asks GoRightFIRST_BEST when Left is set, or GoLeftLAST_BEST
/// otherwise, whether its top-left beats the best so far. If so, its control, FieldNo and origin
/// become the new best through the refs.
/// </summary>
private static void stNavigateLeftRightIterator([In] ref ushort NewFieldNo, [In] ref IDelfControl NewControl, [In] ref TLeftRightFrame Frame, TSelectableObj SelectableObj)
{
bool OutOfOrdering = false;

if(SelectableObj.Selectable())
{
Frame.Origin=SelectableObj.Bounds.TopLeft;

#region CASE
if(Frame.Left)
OutOfOrdering=GoRightFIRST_BEST(ref NewControl, ref Frame, Frame.Origin);
else
OutOfOrdering=GoLeftLAST_BEST(ref NewControl, ref Frame, Frame.Origin);
#endregion
if(OutOfOrdering)
{
NewControl=SelectableObj.Ctrl;
NewFieldNo=SelectableObj.FieldNo;
Frame.TargOrigin=Frame.Origin;
Frame.TargOriginRect.Left=0;
Frame.TargOriginRect.Top=0;
Frame.TargOriginRect.Right=SelectableObj.Bounds.Right-SelectableObj.Bounds.Left;
Frame.TargOriginRect.Bottom=SelectableObj.Bounds.Bottom-SelectableObj.Bounds.Top;
}
}
}
/// <summary>
/// When the candidate's horizontal span overlaps the target's, the score is the squared vertical
/// gap only; otherwise it is the squared distance between top-left corners. Example: for target X
/// 0, W 50, Y 0, a candidate at X 10, W 20, Y 30 scores 900, and one at X 100, Y 20 scores 10400. A
/// smaller score wins and lowers ClosestDist. On an equal score, the full squared distances of
/// candidate and current best decide, and ClosestDist stays unchanged.
/// </summary>
private static bool IsCloser([In] ref TClosestFrame Frame, int X, int Y, int W, int ClosestX, int ClosestY, ref int ClosestDist)
{
bool Result;
int NewDist, xDiff, yDiff, clDiff;

if(SkipEnd(Frame.TargetX, Frame.TargetW, X, W))
{int TYDiff;

#region WITH
TYDiff=Y-Frame.TargetY;
NewDist=TYDiff*TYDiff;
#endregion
}
else
{
xDiff=X-Frame.TargetX;
yDiff=Y-Frame.TargetY;
NewDist=(xDiff*xDiff+yDiff*yDiff);
}

#region IF
if(NewDist<ClosestDist)
{
Result=true;
ClosestDist=NewDist;
}
else
if(NewDist==ClosestDist)
{
int clx, cly, v;

clDiff=X-Frame.TargetX;
clx=clDiff*clDiff;
cly=(Y-Frame.TargetY)*
(Y-Frame.TargetY);
v=ClosestX-Frame.TargetX;
v=v*v;
ClosestY=ClosestY-Frame.TargetY;
ClosestY=ClosestY*
ClosestY;
Result=cly+clx<v+ClosestY;
}
else
Result=false;

#endregion
return Result;
}
/// <summary>
/// True when span X2..X2+W2 overlaps span X1..X1+W1, with the ends treated unevenly. With X1 = 50
/// and W1 = 10, a span at X2 = 40, W2 = 10 that only touches counts, but swapping the two spans
/// does not.
/// </summary>
private static bool SkipEnd(int X1, int W1, int X2, int W2)
{
bool Result;


#region IF
if(((X1<=X2)&&(X1+W1>X2))||((X2<X1)&&(X2+W2>=X1)))
Result=true;
else
Result=false;

#endregion
return Result;
}
/// <summary>
/// Accepts only origins on the current row or above. With no best yet, it takes one left of the
/// current origin on its row or any higher row. Afterwards it takes only origins between the best
/// and the current origin in row-then-column order. Example: with current (100, 50), (20, 50) is
/// taken first and (60, 50) then replaces it.
/// </summary>
private static bool GoRightFIRST_BEST([In] ref IDelfControl NewControl, [In] ref TLeftRightFrame Frame, TPoint Origin)
{
bool Result=false;

#region IF
if(Origin.Y<=Frame.CurrentOrigin.Y)
{
if(((Frame.TargOrigin.X==int.MaxValue)&&((Origin.Y<Frame.CurrentOrigin.Y)||(Origin.X<Frame.CurrentOrigin.X)))
||((NewControl!=null)&&(Origin.Y==Frame.CurrentOrigin.Y)&&(Origin.X<Frame.CurrentOrigin.X)&&((Origin.X>Frame.TargOrigin.X)||(Frame.TargOrigin.Y<Frame.CurrentOrigin.Y)))
||((NewControl!=null)&&(Origin.Y>Frame.TargOrigin.Y)&&(Origin.Y<Frame.CurrentOrigin.Y))
||((NewControl!=null)&&(Origin.Y==Frame.TargOrigin.Y)&&(Origin.Y<Frame.CurrentOrigin.Y)&&(Origin.X>Frame.TargOrigin.X)))
Result=true;
}

#endregion
return Result;
}
/// <summary>
/// Mirror image of GoRightFIRST_BEST, for origins right of the current one on its row or on lower
/// rows, later narrowed to those between the best so far and the current origin.
/// </summary>
private static bool GoLeftLAST_BEST([In] ref IDelfControl NewControl, [In] ref TLeftRightFrame Frame, TPoint Origin)
{
bool Result=false;

#region IF
if(Origin.Y>=Frame.CurrentOrigin.Y)
{
if(((Frame.TargOrigin.X==Int32.MaxValue)&&((Origin.Y>Frame.CurrentOrigin.Y)||(Origin.X>Frame.CurrentOrigin.X)))
||((NewControl!=null)&&(Origin.Y==Frame.CurrentOrigin.Y)&&(Origin.X>Frame.CurrentOrigin.X)&&((Origin.X<Frame.TargOrigin.X)||(Frame.TargOrigin.Y>Frame.CurrentOrigin.Y)))
||((NewControl!=null)&&(Origin.Y<Frame.TargOrigin.Y)&&(Origin.Y>Frame.CurrentOrigin.Y))
||((NewControl!=null)&&(Origin.Y==Frame.TargOrigin.Y)&&(Origin.Y>Frame.CurrentOrigin.Y)&&
(Origin.X<Frame.TargOrigin.X)))
Result=true;
}

#endregion
return Result;
}
}}
