/*
 * Represents one logged event as a message type number, a text and a lock flag, and stores it as
 * XML child elements through the TXml helpers. Save puts the type and the lock together in one
 * "mt" element and the text in a "t" element, and Load reads that same layout back, so the two
 * must change together. ConcatWith merges another event's text into this one, and OkToConcat
 * reports the lock so a caller can decide whether merging is allowed.
 */
namespace EventInfoUnit
{
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

public partial class TEventInfo{
internal bool FLocked;
internal int FMsgType;
internal string FText;
public TEventInfo( int MsgType, string Text )
 {
 {
 FLocked = false;
 FMsgType = MsgType;
 FText = Text;
 }
}

/// <summary>
/// Joins the two texts with a comma and a space, so "disk full" and "retry" give "disk full,
/// retry". If only the incoming text is non-empty, it is taken as is. If the incoming text is
/// empty, nothing changes. The lock flag is not checked here.
/// </summary>
public virtual void ConcatWith( TEventInfo Info )
{
if( (!string.IsNullOrEmpty(Info.Text)) && (!string.IsNullOrEmpty(Text)) )
 {
 FText = (Text + ", " + Info.Text);
 }
else if( (!string.IsNullOrEmpty(Info.Text)) )
 {
FText = Info.Text;
 }
}

public virtual TEventInfo Duplicate(  )
{
var result = new TEventInfo(FMsgType, FText);

// The constructor always starts the copy unlocked, so the lock state has to be copied explicitly.
result.FLocked = FLocked;
return result;
}

public virtual void Save( IXMLNode ParentElement )
{
// Type and lock share one value, so type 3 with the lock set is written as "3,t".
EventLogXmlUnit.TXml.AppendTextNode(EventLogXmlUnit.TXml.MetaTXml.Instance, ParentElement, "mt", (SysUtils.IntToStr(FMsgType) + "," + StrUtils.IfThen(FLocked, "t", "f")));
EventLogXmlUnit.TXml.AppendTextNode(EventLogXmlUnit.TXml.MetaTXml.Instance, ParentElement, "t", FText);
}

public virtual void Load( IXMLNode ParentElement )
{
string S = EventLogXmlUnit.TXml.ChildTextValue(EventLogXmlUnit.TXml.MetaTXml.Instance, ParentElement, "mt");
// Pos is 1-based, so for "3,t" it returns 2: the type is the text before the comma and the lock is
// the one character after it. Without a comma Pos gives 0, the type text becomes empty, and
// StrToInt cannot convert it.
int P = Borland.Delphi.Units.System.Pos(",", S);
FMsgType = SysUtils.StrToInt(StrUtils.MidStr(S, 1, P - 1));
FLocked = (StrUtils.MidStr(S, P + 1, 1) == "t");
FText = EventLogXmlUnit.TXml.ChildTextValue(EventLogXmlUnit.TXml.MetaTXml.Instance, ParentElement, "t");
}

public virtual bool OkToConcat(  )
{
return !(FLocked);
}

[System.ComponentModel.Browsable(false)]
public bool Locked{
get
{
return FLocked;
}
set
{
FLocked = value;
}
}

[System.ComponentModel.Browsable(false)]
public int MsgType{
get
{
return FMsgType;
}
}

[System.ComponentModel.Browsable(false)]
public string Text{
get
{
return FText;
}
set
{
FText = value;
}
}

public void Free(){
TObjectHelper.Free(this);
}


public TClass ClassType(){
return TObjectHelper.ClassType(this);
}


public static string ClassName(TEventInfo.MetaTEventInfo Self){
return TObjectHelper.ClassName(Self);
}


public static bool ClassNameIs(TEventInfo.MetaTEventInfo Self, [In()]string Name){
return TObjectHelper.ClassNameIs(Self, Name);
}


public static TClass ClassParent(TEventInfo.MetaTEventInfo Self){
return TObjectHelper.ClassParent(Self);
}


public static Type ClassInfo(TEventInfo.MetaTEventInfo Self){
return TObjectHelper.ClassInfo(Self);
}


public static bool InheritsFrom(TEventInfo.MetaTEventInfo Self, TClass AClass){
return TObjectHelper.InheritsFrom(Self, AClass);
}


public static System.Reflection.MemberInfo MethodAddress(TEventInfo.MetaTEventInfo Self, [In()]string AName){
return TObjectHelper.MethodAddress(Self, AName);
}


public static string MethodName(TEventInfo.MetaTEventInfo Self, System.Reflection.MemberInfo ACode){
return TObjectHelper.MethodName(Self, ACode);
}


public object FieldAddress([In()]string AName){
return TObjectHelper.FieldAddress(this, AName);
}

public void Dispatch( ref object Message ){
TObjectHelper.Dispatch(this, ref Message);
}

}

}
