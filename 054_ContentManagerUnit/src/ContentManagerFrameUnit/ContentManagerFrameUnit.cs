/*
 * Declares shared types: an event delegate taking a code string, a byte-backed row-kind enum, and
 * a struct wrapping a node list.
 */
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ContentManagerFrameUnit {

public delegate void TNewDocumentEvent(string Code);

/// <summary>
/// Document, topic or empty row kinds.
/// </summary>
public enum TListRow : byte 
{
	lrDocument,
	lrTopic,
	lrEmpty
};

internal struct ListObj
{
	public TList NodeList;
}

} // namespace ContentManagerFrameUnit

namespace ContentManagerFrameUnit.Units {

public sealed class ContentManagerFrameUnit	// Class 
{
}} // namespace ContentManagerFrameUnit.Units
