/*
 * A sorted list of TSelectableObj entries whose Compare sets navigation order, with an indexer
 * that returns typed entries.
 */
#pragma warning disable 164, 219
using System;
using System.ComponentModel;
using SortedObjectListUnit;
namespace  Navigate
{public class TSelectableControlList : TSortedObjectList
{
internal TSelectableObj GetSelectableObj(int Index)
{
return (TSelectableObj)get_Items(Index);
}
/// <summary>
/// Orders by SequenceNo, then, only when both SequenceNo are 0, by FieldNo, then by
/// EndlessSequence. Example: SequenceNo 3 against 5 gives -2, and both 0 with FieldNo 7 against 4
/// gives 3.
/// </summary>
public override int Compare(object Obj1, object Obj2)
{
int Result;
TSelectableObj Sel1;
TSelectableObj Sel2;

Sel1=(TSelectableObj)(Obj1);
Sel2=(TSelectableObj)(Obj2);

#region WITH
Result=Sel1.SequenceNo-Sel2.SequenceNo;

#region IF
if((Result==0)&&(Sel1.SequenceNo==0))
Result=Sel1.FieldNo-Sel2.FieldNo;

#endregion

#region IF
if(Result==0)
Result=Sel1.EndlessSequence-Sel2.EndlessSequence;

#endregion
#endregion
return Result;
}
[Browsable(false)]public
TSelectableObj this[int Index]
{
get
{
return GetSelectableObj(Index);
}
}
public TSelectableControlList()
{
}
public TSelectableControlList(TCompareEvent Event) :
base(Event)
{
}
}}
