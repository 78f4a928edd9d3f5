/*
 * Static helpers that read and write simple values as child elements of XML nodes and copy
 * subtrees between separate XML documents. Booleans are stored as "t" or "f" text. The readers
 * return an empty string, or false, when the parent, the child or its value is absent. When one
 * helper calls another, it passes MetaTXml.Instance rather than its own Self argument.
 */
namespace EventLogXmlUnit
{
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

public partial class TXml{
public static void AppendBoolNode( TXml.MetaTXml Self, IXMLNode Parent, string TagName, bool Value )
{
TXml.AppendTextNode(TXml.MetaTXml.Instance, Parent, TagName, (Value?("t"):("f")));
}

public static void AppendTextNode( TXml.MetaTXml Self, IXMLNode Parent, string TagName, string Value )
{
IXMLNode Node = Parent.AddChild(TagName, -1);
Node.SetText(Value);
}

public static bool ChildBoolValue( TXml.MetaTXml Self, IXMLNode ParentNode, [In()]string ElementName )
{
// Only the exact text "t" counts as true, so a missing element or any other text reads as false.
return (TXml.ChildTextValue(TXml.MetaTXml.Instance, ParentNode, ElementName) == "t");
}

public static string ChildTextValue( TXml.MetaTXml Self, IXMLNode ParentNode, [In()]string ElementName )
{
string result = "";
if( System.Object.ReferenceEquals(ParentNode, null) )
return result;
IXMLNode Node = ParentNode.GetChildNodes().FindNode(ElementName);
if( System.Object.ReferenceEquals(Node, null) )
return result;
// A null node value yields the empty string instead of being converted.
object Value = Node.GetNodeValue();
if( !(Variants.VarIsNull(Value)) )
{
result = OleVariantHelper.op_Implicit(Value);
}
return result;
}

public static string NodeToXmlDocumentStr( TXml.MetaTXml Self, IXMLNode Node )
{
string result = default(string);
IXMLDocument doc = new TXMLDocument(null);
try
{
doc.SetOptions(0);
doc.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
doc.SetActive(true);
doc.SetEncoding("ISO-8859-1");
// The node is deep-cloned into a fresh ISO-8859-1 document, so the text is produced from a copy
// and the source tree is not attached to the new document.
doc.SetDocumentElement(Node.CloneNode(true));
result = doc.GetXML().Text;
}
finally
{
doc = null;
}
return result;
}

public static void XmlDocumentNodeToNode( TXml.MetaTXml Self, string XmlDocumentStr, IXMLNode ParentNode )
{
IXMLDocument doc = new TXMLDocument(null);
try
{
doc.SetOptions(0);
doc.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
doc.LoadFromXML(XmlDocumentStr);
// Only a deep copy of the parsed root element is appended, as the last child of ParentNode.
ParentNode.GetChildNodes().Add(doc.GetDocumentElement().CloneNode(true));
}
finally
{
doc = null;
}
}

public static string DateTimeToISO8601Str( TXml.MetaTXml Self, TDateTime ADateTime )
{
string result = default(string);
// A time of day of exactly zero, meaning midnight, prints only the date part. Any other time adds
// a "T" and then hours, minutes and seconds.
if( DateUtils.TimeOf(ADateTime) == 0 )
{
SysUtils.DateTimeToString(ref result, "yyyy-mm-dd", ADateTime);
}
else
{
// Double-quoted parts are literal text in Delphi format strings, so the T and the colons are
// written as is rather than as the locale's time separator.
SysUtils.DateTimeToString(ref result, "yyyy-mm-dd\x22T\x22hh\x22:\x22nn\x22:\x22ss", ADateTime);
}
return result;
}

public void Free(){
TObjectHelper.Free(this);
}


public TClass ClassType(){
return TObjectHelper.ClassType(this);
}


public static string ClassName(TXml.MetaTXml Self){
return TObjectHelper.ClassName(Self);
}


public static bool ClassNameIs(TXml.MetaTXml Self, [In()]string Name){
return TObjectHelper.ClassNameIs(Self, Name);
}


public static TClass ClassParent(TXml.MetaTXml Self){
return TObjectHelper.ClassParent(Self);
}


public static Type ClassInfo(TXml.MetaTXml Self){
return TObjectHelper.ClassInfo(Self);
}


public static bool InheritsFrom(TXml.MetaTXml Self, TClass AClass){
return TObjectHelper.InheritsFrom(Self, AClass);
}


public static System.Reflection.MemberInfo MethodAddress(TXml.MetaTXml Self, [In()]string AName){
return TObjectHelper.MethodAddress(Self, AName);
}


public static string MethodName(TXml.MetaTXml Self, System.Reflection.MemberInfo ACode){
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
