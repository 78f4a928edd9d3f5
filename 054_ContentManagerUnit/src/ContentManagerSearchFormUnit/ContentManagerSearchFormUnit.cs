/*
 * Declares search-side types: a row-kind enum and a struct holding one result's parent node, menu
 * flag, file object, level and list index.
 */
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ContentManagerSearchFormUnit {

/// <summary>
/// Same name as the frame's enum, but the second value is lrMenu instead of lrTopic.
/// </summary>
internal enum TListRow : byte 
{
	lrDocument,
	lrMenu,
	lrEmpty
};

internal struct ListObj
{
	public TTreeNode ParentNode;
	public bool FoundMenu;
	public ContentManagerUnit.TFileObj FileObj;
	public int Level;
	public int ListIndex;
}

} // namespace ContentManagerSearchFormUnit

namespace ContentManagerSearchFormUnit.Units {

public sealed class ContentManagerSearchFormUnit	// Class 
{
	
}} // namespace ContentManagerSearchFormUnit.Units
