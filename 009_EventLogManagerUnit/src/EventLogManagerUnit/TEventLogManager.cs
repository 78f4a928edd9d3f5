/*
 * Keeps an ordered collection of package lists, each identified by a package code, and reads and
 * writes the whole collection as one XML document. Lookups by code scan from the start and stop at
 * the first match, and the add, get, delete and import paths all go through FindPackageList.
 * LoadFromStream replaces the contents with the "pl" elements found under "package-lists", and
 * SaveToStream writes the same structure with version "1" and clears Changed. A static registry,
 * shared by all instances, maps event info ids to factory objects.
 */
namespace EventLogManagerUnit
{
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

public partial class TEventLogManager : IDisposable{
internal static TObjectList FRegisterdEventInfoFactories;
internal bool FChanged;
internal TObjectList FList;
protected internal bool Disposed_;
internal int GetPackageListCount(  )
{
return FList.Count;
}

internal PackageListUnit.TPackageList GetPackageLists( int I )
{
return FList[I] as PackageListUnit.TPackageList;
}

public TEventLogManager(  )
{
{
FList = new TObjectList();
}
}

public virtual void Dispose()
{
// Disposed_ makes a second Dispose call do nothing instead of freeing FList again.
if( !( Disposed_ ) )
 {
 FList.Free();
 Disposed_ = true;
 }
}

/// <summary>
/// An unknown code gets a new package list, which is appended at the end, so later events for that
/// code go to the same list.
/// </summary>
public void AddPackageEvent( [In()]string PackageCode, [In()]string Text, EventInfoUnit.TEventInfo EventInfo = null )
{
PackageListUnit.TPackageList PackageList = GetPackageList(PackageCode);
if( System.Object.ReferenceEquals(PackageList, null) )
 {
 PackageList = new PackageListUnit.TPackageList(PackageCode);
 FList.Add(PackageList);
 }
PackageList.EventList.Add(Text, EventInfo);
}

public PackageListUnit.TPackageList GetPackageList( [In()]string PackageCode )
{
PackageListUnit.TPackageList result = null;
int I = FindPackageList(PackageCode);
if( I >= 0 )
 {
result = this[I];
 }
return result;
}

public int FindPackageList( [In()]string PackageCode )
{
int result = -1;
{
int stop = (PackageListCount - 1);
if( stop >= 0 )
 for( int I = 0; I <= stop; I++ )
 {
 // C# string equality is ordinal, so the comparison is case-sensitive. The first equal code wins,
 // and -1 means no list has the code.
 if( this[I].PackageCode == PackageCode )
 {
result = I;
break;
 }
 }
}
return result;
}

public void DeletePackageList( [In()]string PackageCode )
{
int PackageListIndex = FindPackageList(PackageCode);
if( PackageListIndex >= 0 )
 {
 FList.Delete(PackageListIndex);
 }
}

/// <summary>
/// Removes the first list with the same code and then appends the imported one, so it moves to the
/// end: with A, B, C, importing B yields A, C, B.
/// </summary>
public void ImportedPackageList( PackageListUnit.TPackageList ImportedPackageList )
{
DeletePackageList(ImportedPackageList.PackageCode);
FList.Add(ImportedPackageList);
}

public void LoadFromStream( TStream S )
{
// The contents are cleared before parsing starts, so if reading the stream throws, the manager is
// left empty rather than holding the old lists.
FList.Clear();
IXMLNode Node;
IXMLDocument doc = new TXMLDocument(null);
try
{
doc.SetOptions(0);
doc.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
doc.LoadFromStream(S, TXMLEncodingType.xetUnknown);
IXMLNode Root = doc.GetDocumentElement();
IXMLNode PackageLists;
// The root's "version" text is passed unchanged to each package list constructor.
string Age = EventLogXmlUnit.TXml.ChildTextValue(EventLogXmlUnit.TXml.MetaTXml.Instance, Root, "version");
PackageLists = Root.GetChildNodes().FindNode("package-lists");
Node = PackageLists.GetChildNodes().FindNode("pl");
if( !System.Object.ReferenceEquals(Node, null) )
 {
 do
 {
 // Whitespace is preserved on parse, so text nodes can sit between the "pl" elements. Only element
 // siblings named "pl" become package lists.
 if( (Node.GetNodeType() == TNodeType.ntElement) && (Node.GetLocalName() == "pl") )
 {
 FList.Add(new PackageListUnit.TPackageList(Node, Age, PackageListUnit.TPackageList.TOverloadMarker.Default));
 }
 Node = Node.NextSibling();
 }
 while (!System.Object.ReferenceEquals(Node, null));
 }
}
finally
{
doc = null;
}
}

public void SaveToStream( TStream S )
{
IXMLNode Node;
IXMLDocument doc = new TXMLDocument(null);
try
{
doc.SetOptions(0);
doc.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
doc.SetActive(true);
doc.SetEncoding("ISO-8859-1");
doc.SetDocumentElement(doc.CreateElement("event-log", ""));
EventLogXmlUnit.TXml.AppendTextNode(EventLogXmlUnit.TXml.MetaTXml.Instance, doc.GetDocumentElement(), "version", "1");
Node = doc.GetDocumentElement().AddChild("package-lists", -1);
{
int stop = (PackageListCount - 1);
if( stop >= 0 )
 for( int I = 0; I <= stop; I++ )
 {
 this[I].ToXmlElement(Node.AddChild("pl", -1));
 }
}
doc.SaveToStream(S);
// Changed is cleared only after the document has been written to the stream.
FChanged = false;
}
finally
{
doc = null;
}
}

[System.ComponentModel.Browsable(false)]
public bool Changed{
get
{
return FChanged;
}
set
{
FChanged = value;
}
}

[System.Runtime.CompilerServices.IndexerName("PackageLists")]
[System.ComponentModel.Browsable(false)]
public PackageListUnit.TPackageList this[int I]{
get
{
return GetPackageLists(I);
}
}

[System.ComponentModel.Browsable(false)]
public int PackageListCount{
get
{
return GetPackageListCount();
}
}

public static void RegisterEventInfoFactory( TEventLogManager.MetaTEventLogManager Self, [In()]string UniqueEventInfoId, EventInfoFactoryUnit.TEventInfoFactory Factory )
{
// Duplicate ids are not rejected, and FindRegisterdEventInfoFactory returns the earliest
// registration for an id.
if( System.Object.ReferenceEquals(FRegisterdEventInfoFactories, null) )
 {
FRegisterdEventInfoFactories = new TObjectList();
 }
FRegisterdEventInfoFactories.Add(new TRegisterEventInfoFactory(UniqueEventInfoId, Factory));
}

public static EventInfoFactoryUnit.TEventInfoFactory FindRegisterdEventInfoFactory( TEventLogManager.MetaTEventLogManager Self, [In()]string UniqueEventInfoId )
{
// Returns null when nothing has been registered yet or when no entry has the id.
EventInfoFactoryUnit.TEventInfoFactory result = null;
if( !System.Object.ReferenceEquals(FRegisterdEventInfoFactories, null) )
 {
 {
 int stop = (FRegisterdEventInfoFactories.Count - 1);
 if( stop >= 0 )
  for( int I = 0; I <= stop; I++ )
  {
  if( (FRegisterdEventInfoFactories[I] is TRegisterEventInfoFactory) && ((FRegisterdEventInfoFactories[I] as TRegisterEventInfoFactory).UniqueEventInfoId == UniqueEventInfoId) )
  {
  result = (FRegisterdEventInfoFactories[I] as TRegisterEventInfoFactory).Factory;
  break;
  }
  }
 }
 }
return result;
}

public void Free(){
TObjectHelper.Free(this);
}


public TClass ClassType(){
return TObjectHelper.ClassType(this);
}


public static string ClassName(TEventLogManager.MetaTEventLogManager Self){
return TObjectHelper.ClassName(Self);
}


public static bool ClassNameIs(TEventLogManager.MetaTEventLogManager Self, [In()]string Name){
return TObjectHelper.ClassNameIs(Self, Name);
}


public static TClass ClassParent(TEventLogManager.MetaTEventLogManager Self){
return TObjectHelper.ClassParent(Self);
}


public static Type ClassInfo(TEventLogManager.MetaTEventLogManager Self){
return TObjectHelper.ClassInfo(Self);
}


public static bool InheritsFrom(TEventLogManager.MetaTEventLogManager Self, TClass AClass){
return TObjectHelper.InheritsFrom(Self, AClass);
}


public static System.Reflection.MemberInfo MethodAddress(TEventLogManager.MetaTEventLogManager Self, [In()]string AName){
return TObjectHelper.MethodAddress(Self, AName);
}


public static string MethodName(TEventLogManager.MetaTEventLogManager Self, System.Reflection.MemberInfo ACode){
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
