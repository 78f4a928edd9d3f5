/*
 * Pairs a package code with the event list it owns and converts both to and from an XML element.
 * ToXmlElement writes a "package-code" text child and an "el" child, which is exactly what the XML
 * constructor reads back. That constructor also passes the document version on to the event list.
 * Duplicate builds an independent copy whose event list comes from the event list's own Duplicate.
 */
namespace PackageListUnit
{
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

public partial class TPackageList : IDisposable{
/// <summary>
/// Default is the only member, and the XML constructor never reads the marker.
/// </summary>
public enum TOverloadMarker : byte{Default = 0};
internal string FPackageCode;
internal EventListUnit.TEventList FEventList;
protected internal bool Disposed_;
public TPackageList( string PackageCode )
 {
 {
 FPackageCode = PackageCode;
 FEventList = new EventListUnit.TEventList();
 }
}
[TIdentifier("CreateXml")]
public TPackageList( IXMLNode ParentNode, [In()]string Version, [In()]TPackageList.TOverloadMarker Marker = TPackageList.TOverloadMarker.Default )
 {
 {
 FPackageCode = EventLogXmlUnit.TXml.ChildTextValue(EventLogXmlUnit.TXml.MetaTXml.Instance, ParentNode, "package-code");
 // Both branches assign an event list, so an element without an "el" child still gets an empty
 // list.
 IXMLNode Node = ParentNode.GetChildNodes().FindNode("el");
 if (!System.Object.ReferenceEquals(Node, null))
 FEventList = new EventListUnit.TEventList(Node, Version, EventListUnit.TEventList.TCreateXmlKind.Default);
 else
 FEventList = new EventListUnit.TEventList();
 }
}

public virtual void Dispose()
{
if( !( Disposed_ ) )
 {
 // The package list owns its event list, so it frees it here at most once, guarded by Disposed_.
 FEventList.Free();
 Disposed_ = true;
 }
}

public virtual TPackageList Duplicate()
{
var result = new TPackageList(FPackageCode);

// The constructor has already made an empty event list, which is freed before it is replaced by
// the copy.
result.FEventList.Free();
result.FEventList = FEventList.Duplicate();
return result;
}

public void ToXmlElement( IXMLNode Node )
{
EventLogXmlUnit.TXml.AppendTextNode(EventLogXmlUnit.TXml.MetaTXml.Instance, Node, "package-code", FPackageCode);
FEventList.ToXmlElement(Node.AddChild("el", -1));
}

[System.ComponentModel.Browsable(false)]
public string PackageCode{
get
{
return FPackageCode;
}
}

[System.ComponentModel.Browsable(false)]
public EventListUnit.TEventList EventList{
get
{
return FEventList;
}
}

public void Free(){
TObjectHelper.Free(this);
}


public TClass ClassType(){
return TObjectHelper.ClassType(this);
}


public static string ClassName(TPackageList.MetaTPackageList Self){
return TObjectHelper.ClassName(Self);
}


public static bool ClassNameIs(TPackageList.MetaTPackageList Self, [In()]string Name){
return TObjectHelper.ClassNameIs(Self, Name);
}


public static TClass ClassParent(TPackageList.MetaTPackageList Self){
return TObjectHelper.ClassParent(Self);
}


public static Type ClassInfo(TPackageList.MetaTPackageList Self){
return TObjectHelper.ClassInfo(Self);
}


public static bool InheritsFrom(TPackageList.MetaTPackageList Self, TClass AClass){
return TObjectHelper.InheritsFrom(Self, AClass);
}


public static System.Reflection.MemberInfo MethodAddress(TPackageList.MetaTPackageList Self, [In()]string AName){
return TObjectHelper.MethodAddress(Self, AName);
}


public static string MethodName(TPackageList.MetaTPackageList Self, System.Reflection.MemberInfo ACode){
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
