/*
 * Models a table-of-contents tree node on top of an OpenOffice-style text:table-of-content element
 * kept in the node's content. The constructor finds or builds that element and its
 * text:table-of-content-source child, and stores both in fields that every accessor relies on. A
 * new source gets default flags, outline level 3, and entry templates for all nine levels. A
 * source that still has text:use-source-styles is upgraded by ConvertXml. Getters for the
 * page-number, tab-leader and alignment flags inspect only the level-1 entry template, while the
 * matching setters change every entry template. PreCompile appends a deep copy of the whole
 * element to the compiled body.
 */
namespace TreeNodeTOCDataUnit
{
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Vcl.Units;

using DGDStreamUnit;
using NjXMLAddressManagerUnit;
using NjXMLStyleManagerUnit;
using TreeNodeDataUnit;

public partial class TTreeNodeTOCData : TTreeNodeData
{
	/// <summary>
	/// Number of outline levels that get entry templates; new sources get all nine and ConvertXml
	/// pads up to this count.
	/// </summary>
	public const byte MaxLevels = 9;

	/// <summary>
	/// The text:table-of-content element found or created by the constructor; PreCompile clones it.
	/// </summary>
	internal Borland.Vcl.IXMLNode FMainNode;
	/// <summary>
	/// The text:table-of-content-source child of FMainNode, which every property accessor reads or
	/// writes.
	/// </summary>
	internal Borland.Vcl.IXMLNode FSourceNode;

	/// <summary>
	/// Upgrades a source that uses the old text:use-source-styles attribute: it swaps in
	/// text:use-index-source-styles=true, then adds templates for the levels above Levels. The
	/// style and flags are read once, from level 1, before any template is added, so all new
	/// templates share them. For example, Levels 3 adds six templates for levels 4 to 9, and Levels
	/// 9 or more adds none.
	/// </summary>
	internal void ConvertXml()
	{
		this.FSourceNode.GetAttributeNodes().Remove(this.FSourceNode.GetAttributeNodes().FindNode("text:use-source-styles"));
		this.FSourceNode.SetAttributeNS("text:use-index-source-styles", "http://openoffice.org/2000/text", Borland.Vcl.OleVariantHelper.op_Implicit(true));
		var levels = this.Levels;
		var styleName = this.GetFormatStyle(1);
		var rightAlign = this.RightAlignPageNumbers;
		var showTabLeader = this.ShowTabLeader;
		var showPageNumber = this.ShowPageNumbers;
		for (int i = levels + 1; i <= MaxLevels; i++)
		{
			this.AddContentEntryTemplate(i, styleName, rightAlign, showTabLeader, showPageNumber);
		}
	}

	/// <summary>
	/// Defaults to true when level 1 has no template or no tab stop; otherwise it is false only
	/// when style:type is exactly "left".
	/// </summary>
	internal bool GetRightAlignPageNumbers()
	{
		var result = true;
		Borland.Vcl.IXMLNode entryTemplateNode = this.GetTableOfContentEntryTemplateXmlNode(1);
		if (entryTemplateNode != null)
		{
			Borland.Vcl.IXMLNode entryTabStopNode = entryTemplateNode.GetChildNodes().FindNode("text:index-entry-tab-stop");
			if (entryTabStopNode != null)
			{
				result = !string.Equals(Borland.Vcl.Units.Variants.VarToStr(Borland.Vcl.OleVariantHelper.op_Implicit(entryTabStopNode.GetAttribute("style:type"))), "left");
			}
		}
		return result;
	}

	/// <summary>
	/// True when there is no level-1 template; otherwise it reports whether that template still has
	/// a page-number child.
	/// </summary>
	internal bool GetShowPageNumbers()
	{
		var result = true;
		Borland.Vcl.IXMLNode entryTemplateNode = this.GetTableOfContentEntryTemplateXmlNode(1);
		if (entryTemplateNode != null)
		{
			result = entryTemplateNode.GetChildNodes().FindNode("text:index-entry-page-number") != null;
		}
		return result;
	}

	/// <summary>
	/// A tab stop counts as having a leader when style:leader-char is non-empty; a missing template
	/// or tab stop reads as true.
	/// </summary>
	internal bool GetShowTabLeader()
	{
		var result = true;
		Borland.Vcl.IXMLNode entryTemplateNode = this.GetTableOfContentEntryTemplateXmlNode(1);
		if (entryTemplateNode != null)
		{
			Borland.Vcl.IXMLNode entryTabStopNode = entryTemplateNode.GetChildNodes().FindNode("text:index-entry-tab-stop");
			if (entryTabStopNode != null)
			{
				result = !string.IsNullOrEmpty(Borland.Vcl.Units.Variants.VarToStr(Borland.Vcl.OleVariantHelper.op_Implicit(entryTabStopNode.GetAttribute("style:leader-char"))));
			}
		}
		return result;
	}

	/// <summary>
	/// Converts the text:outline-level attribute variant to an int; new sources store 3 here.
	/// </summary>
	internal int GetLevels()
	{
		return Borland.Vcl.OleVariantHelper.op_Implicit(this.FSourceNode.GetAttribute("text:outline-level"));
	}

	/// <summary>
	/// Returns "" when no index source style node exists for Level.
	/// </summary>
	internal string GetBuildStyle(int Level)
	{
		string result;
		result = "";
		Borland.Vcl.IXMLNode sourceStyleNode = this.GetIndexSourceStyleXmlNode(Level);
		if (sourceStyleNode != null)
		{
			result = Borland.Vcl.Units.Variants.VarToStr(Borland.Vcl.OleVariantHelper.op_Implicit(sourceStyleNode.GetAttribute("text:style-name")));
		}
		return result;
	}

	/// <summary>
	/// Returns "" when Level has no entry template, and "Normal" when the template exists but has
	/// no text:style-name.
	/// </summary>
	internal string GetFormatStyle(int Level)
	{
		string result;
		result = "";
		Borland.Vcl.IXMLNode entryTemplateNode = this.GetTableOfContentEntryTemplateXmlNode(Level);
		if (entryTemplateNode != null)
		{
			result = Borland.Vcl.Units.Variants.VarToStr(Borland.Vcl.OleVariantHelper.op_Implicit(entryTemplateNode.GetAttribute("text:style-name")));
			if (string.IsNullOrEmpty(result))
			{
				result = "Normal";
			}
		}
		return result;
	}

	/// <summary>
	/// Walks all children of the source and updates the tab stop of every entry template, so every
	/// level gets the same alignment: "right" when Value is true, "left" otherwise.
	/// </summary>
	internal void SetRightAlignPageNumbers([System.Runtime.InteropServices.InAttribute()] bool Value)
	{
		int count = this.FSourceNode.GetChildNodes().GetCount();
		for (int i = 0; i < count; i++)
		{
			Borland.Vcl.IXMLNode childNode = this.FSourceNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit(i));
			if (string.Equals(childNode.GetNodeName(), "text:table-of-content-entry-template"))
			{
				Borland.Vcl.IXMLNode tabStopNode = childNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("text:index-entry-tab-stop"));
				tabStopNode.SetAttribute("style:type", Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.Units.StrUtils.IfThen(Value, "right", "left")));
			}
		}
	}

	/// <summary>
	/// Only false changes the XML, by removing the page-number child from every entry template;
	/// true leaves the templates as they are.
	/// </summary>
	internal void SetShowPageNumbers([System.Runtime.InteropServices.InAttribute()] bool Value)
	{
		int count = this.FSourceNode.GetChildNodes().GetCount();
		for (int i = 0; i < count; i++)
		{
			Borland.Vcl.IXMLNode childNode = this.FSourceNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit(i));
			if (string.Equals(childNode.GetNodeName(), "text:table-of-content-entry-template"))
			{
				Borland.Vcl.IXMLNode pageNumberNode = childNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("text:index-entry-page-number"));
				if (!Value)
				{
					childNode.GetChildNodes().Remove(pageNumberNode);
				}
			}
		}
	}

	/// <summary>
	/// For each entry template, true writes "." as the leader character and false removes the
	/// style:leader-char attribute node from the tab stop.
	/// </summary>
	internal void SetShowTabLeader([System.Runtime.InteropServices.InAttribute()] bool Value)
	{
		int count = this.FSourceNode.GetChildNodes().GetCount();
		for (int i = 0; i < count; i++)
		{
			Borland.Vcl.IXMLNode childNode = this.FSourceNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit(i));
			if (string.Equals(childNode.GetNodeName(), "text:table-of-content-entry-template"))
			{
				Borland.Vcl.IXMLNode tabStopNode = childNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("text:index-entry-tab-stop"));
				Borland.Vcl.IXMLNode leaderCharNode = tabStopNode.GetAttributeNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("style:leader-char"));
				if (Value)
				{
					leaderCharNode.SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.Units.StrUtils.IfThen(Value, ".", "")));
				}
				else
				{
					tabStopNode.GetAttributeNodes().Remove(leaderCharNode);
				}
			}
		}
	}

	/// <summary>
	/// Has no effect when Level has no index source style node.
	/// </summary>
	internal void SetBuildStyle(int Level, [System.Runtime.InteropServices.InAttribute()] string Value)
	{
		Borland.Vcl.IXMLNode sourceStyleNode = this.GetIndexSourceStyleXmlNode(Level);
		if (sourceStyleNode != null)
		{
			sourceStyleNode.SetAttribute("text:style-name", Borland.Vcl.OleVariantHelper.op_Implicit(Value));
		}
	}

	/// <summary>
	/// Has no effect when Level has no entry template.
	/// </summary>
	internal void SetFormatStyle(int Level, [System.Runtime.InteropServices.InAttribute()] string Value)
	{
		Borland.Vcl.IXMLNode entryTemplateNode = this.GetTableOfContentEntryTemplateXmlNode(Level);
		if (entryTemplateNode != null)
		{
			entryTemplateNode.SetAttribute("text:style-name", Borland.Vcl.OleVariantHelper.op_Implicit(Value));
		}
	}

	/// <summary>
	/// Writes the attribute only; templates and source styles already present for other levels are
	/// neither added nor removed.
	/// </summary>
	internal void SetLevels([System.Runtime.InteropServices.InAttribute()] int Value)
	{
		this.FSourceNode.SetAttribute("text:outline-level", Borland.Vcl.OleVariantHelper.op_Implicit(Value));
	}

	/// <summary>
	/// Combines a null check on FSourceNode with the text:use-index-marks attribute through variant
	/// logical-and, then converts the result to bool.
	/// </summary>
	internal bool GetUseIndexMarks()
	{
		return Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.OleVariantHelper.op_LogicalAnd(Borland.Vcl.OleVariantHelper.op_Implicit(this.FSourceNode != null), this.FSourceNode.GetAttribute("text:use-index-marks")));
	}

	internal void SetUseIndexMarks([System.Runtime.InteropServices.InAttribute()] bool Value)
	{
		this.FSourceNode.SetAttribute("text:use-index-marks", Borland.Vcl.OleVariantHelper.op_Implicit(Value));
	}

	/// <summary>
	/// Reads text:use-index-source-styles in the same way as GetUseIndexMarks.
	/// </summary>
	internal bool GetUseSourceStyles()
	{
		return Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.OleVariantHelper.op_LogicalAnd(Borland.Vcl.OleVariantHelper.op_Implicit(this.FSourceNode != null), this.FSourceNode.GetAttribute("text:use-index-source-styles")));
	}

	internal void SetUseSourceStyles([System.Runtime.InteropServices.InAttribute()] bool Value)
	{
		this.FSourceNode.SetAttribute("text:use-index-source-styles", Borland.Vcl.OleVariantHelper.op_Implicit(Value));
	}

	/// <summary>
	/// Appends two children to the source for one level: an entry template (entry text, a tab stop,
	/// and an optional page number) and an index-source-styles element holding one empty
	/// index-source-style. Both are tagged with the level. For example, (4, "Normal", false, true,
	/// false) yields a left tab stop with a "." leader and no page-number child.
	/// </summary>
	internal void AddContentEntryTemplate(int aLevel, [System.Runtime.InteropServices.InAttribute()] string aStyleName, bool aRightAlign, bool aShowTabLeader, bool aShowPageNumber)
	{
		Borland.Vcl.IXMLNode entryTemplateNode = this.FSourceNode.AddChild("text:table-of-content-entry-template", -1);
		entryTemplateNode.SetAttributeNS("text:style-name", "http://openoffice.org/2000/text", Borland.Vcl.OleVariantHelper.op_Implicit(aStyleName));
		entryTemplateNode.SetAttributeNS("text:outline-level", "http://openoffice.org/2000/text", Borland.Vcl.OleVariantHelper.op_Implicit(aLevel));
		entryTemplateNode.AddChild("text:index-entry-text", -1);
		Borland.Vcl.IXMLNode tabStopNode = entryTemplateNode.AddChild("text:index-entry-tab-stop", -1);
		if (aRightAlign)
		{
			tabStopNode.SetAttributeNS("style:type", "http://openoffice.org/2000/style", Borland.Vcl.OleVariantHelper.op_Implicit("right"));
		}
		else
		{
			tabStopNode.SetAttributeNS("style:type", "http://openoffice.org/2000/style", Borland.Vcl.OleVariantHelper.op_Implicit("left"));
		}
		if (aShowTabLeader)
		{
			tabStopNode.SetAttributeNS("style:leader-char", "http://openoffice.org/2000/style", Borland.Vcl.OleVariantHelper.op_Implicit('.'));
		}
		if (aShowPageNumber)
		{
			entryTemplateNode.AddChild("text:index-entry-page-number", -1);
		}
		Borland.Vcl.IXMLNode sourceStylesNode = this.FSourceNode.AddChild("text:index-source-styles", -1);
		sourceStylesNode.SetAttributeNS("text:outline-level", "http://openoffice.org/2000/text", Borland.Vcl.OleVariantHelper.op_Implicit(aLevel));
		sourceStylesNode.AddChild("text:index-source-style", -1);
	}

	/// <summary>
	/// Address iteration for a TOC node goes only through the section-data helper, using the given
	/// converter.
	/// </summary>
	protected internal override void DoIterateAddressesEx([System.Runtime.InteropServices.InAttribute()] TNjXmlAddressConverter AddressConverter, [System.Runtime.InteropServices.InAttribute()] TNjXMLStyleManager StyleManager)
	{
		this.DoIterateAddressesExSectionData(AddressConverter);
	}

	/// <summary>
	/// Both lookups run before anything is created, so opening an existing node reuses its XML
	/// instead of adding a second table of contents.
	/// </summary>
	public TTreeNodeTOCData(Borland.Vcl.IXMLNode ANodeElement)
		: base(TNodeKind.nkTOC, ANodeElement, "dordarex:content")
	{
		this.FMainNode = this.GetChildElement(this.ContentElement, "text:table-of-content");
		if (this.FMainNode == null)
		{
			// The table is protected and named "TOC" followed by the string from CreateGUIDStr.
			string s = DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit.CreateGUIDStr();
			this.FMainNode = this.ContentElement.AddChild("text:table-of-content", "http://openoffice.org/2000/text", false, -1);
			this.FMainNode.SetAttributeNS("protected", "http://openoffice.org/2000/text", Borland.Vcl.OleVariantHelper.op_Implicit(true));
			this.FMainNode.SetAttributeNS("name", "http://openoffice.org/2000/text", Borland.Vcl.OleVariantHelper.op_Implicit(string.Concat("TOC", s)));
		}
		this.FSourceNode = this.GetChildElement(this.FMainNode, "text:table-of-content-source");
		if (this.FSourceNode == null)
		{
			this.FSourceNode = this.FMainNode.AddChild("text:table-of-content-source", "http://openoffice.org/2000/text", false, -1);
			this.FSourceNode.SetAttributeNS("text:use-outline-level", "http://openoffice.org/2000/text", Borland.Vcl.OleVariantHelper.op_Implicit(false));
			this.FSourceNode.SetAttributeNS("text:use-index-marks", "http://openoffice.org/2000/text", Borland.Vcl.OleVariantHelper.op_Implicit(false));
			this.FSourceNode.SetAttributeNS("text:use-index-source-styles", "http://openoffice.org/2000/text", Borland.Vcl.OleVariantHelper.op_Implicit(true));
			// Only three levels are active by default, yet templates are built for all nine, so
			// raising Levels later finds them already present.
			this.FSourceNode.SetAttributeNS("text:outline-level", "http://openoffice.org/2000/text", Borland.Vcl.OleVariantHelper.op_Implicit(3));
			for (int i = 1; i <= MaxLevels; i++)
			{
				this.AddContentEntryTemplate(i, "Normal", true, true, true);
			}
		}
		else
		{
			// An existing source is upgraded only when it still carries the old
			// text:use-source-styles attribute.
			if (this.FSourceNode.GetAttributeNodes().FindNode("text:use-source-styles") != null)
			{
				this.ConvertXml();
			}
		}
	}

	/// <summary>
	/// A node dropped on a TOC node is moved as its first child or next sibling by the shared
	/// helper.
	/// </summary>
	public override void DragDrop(TTreeNodeData DraggedNode)
	{
		this.MoveAsFirstChildOrNextSibling(DraggedNode);
	}

	/// <summary>
	/// Appends a deep clone, so the compiled body gets its own copy of the table of contents and
	/// later edits to the node do not reach it.
	/// </summary>
	public override void PreCompile(TPreCompileData PreCompileData)
	{
		PreCompileData.BodyElement.GetChildNodes().Add(this.FMainNode.CloneNode(true));
	}

	/// <summary>
	/// Indexer exposed as BuildStyles; Level selects the index source style whose text:style-name
	/// is read or written.
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("BuildStyles")]
	[System.ComponentModel.BrowsableAttribute(false)]
	public string this[int Level]
	{
		get { return this.GetBuildStyle(Level); }
		set { this.SetBuildStyle(Level, value); }
	}

	/// <summary>
	/// Method-style accessor pair for the per-level entry template style.
	/// </summary>
	public string get_FormatStyles(int Level)
	{
		return this.GetFormatStyle(Level);
	}

	public void set_FormatStyles(int Level, [System.Runtime.InteropServices.InAttribute()] string Value)
	{
		this.SetFormatStyle(Level, Value);
	}

	/// <summary>
	/// The remaining properties map one-to-one onto the Get and Set methods above.
	/// </summary>
	[System.ComponentModel.BrowsableAttribute(false)]
	public int Levels
	{
		get { return this.GetLevels(); }
		set { this.SetLevels(value); }
	}

	[System.ComponentModel.BrowsableAttribute(false)]
	public bool RightAlignPageNumbers
	{
		get { return this.GetRightAlignPageNumbers(); }
		set { this.SetRightAlignPageNumbers(value); }
	}

	[System.ComponentModel.BrowsableAttribute(false)]
	public bool ShowPageNumbers
	{
		get { return this.GetShowPageNumbers(); }
		set { this.SetShowPageNumbers(value); }
	}

	[System.ComponentModel.BrowsableAttribute(false)]
	public bool ShowTabLeader
	{
		get { return this.GetShowTabLeader(); }
		set { this.SetShowTabLeader(value); }
	}

	[System.ComponentModel.BrowsableAttribute(false)]
	public bool UseSourceStyles
	{
		get { return this.GetUseSourceStyles(); }
		set { this.SetUseSourceStyles(value); }
	}

	[System.ComponentModel.BrowsableAttribute(false)]
	public bool UseIndexMarks
	{
		get { return this.GetUseIndexMarks(); }
		set { this.SetUseIndexMarks(value); }
	}
}
}
