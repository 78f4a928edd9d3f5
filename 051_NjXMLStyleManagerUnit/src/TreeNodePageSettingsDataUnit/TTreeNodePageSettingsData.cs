/*
 * Holds page settings for a tree node: four margins and the page width and height, in centimetres.
 * Each value lives as an XSL-FO attribute on a defaultpagestyle child of the node's content
 * element. Getters read the attribute and fall back to a fixed default, for example 21.0 for width
 * and 29.7 for height, when it is empty. Setters write the value with two decimals and a "cm"
 * suffix. PageStyleElement creates that child on first use, so even a getter can add it to the
 * document.
 */
namespace TreeNodePageSettingsDataUnit
{
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Vcl.Units;
using TreeNodeDataUnit;

public class TTreeNodePageSettingsData : TTreeNodeData
{
	/// <summary>
	/// Reads a centimetre attribute of the page style and uses Default when the attribute is empty.
	/// GetNode by name makes a missing attribute node, empty (the document's doNodeAutoCreate), so the
	/// default is used.
	/// </summary>
	internal double GetAttrWithDefault(string AttrName, string Default)
	{
		// The attribute text is turned into a number by StrInCmToFloat, so the stored values carry
		// a "cm" suffix and the defaults are plain numbers.
		double result;
		string s = this.PageStyleElement().GetAttributeNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit(AttrName)).GetText();
		if (string.IsNullOrEmpty(s))
		{
			s = Default;
		}
		result = NjXMLStyleManagerUnit.Units.NjXMLStyleManagerUnit.StrInCmToFloat(s);
		return result;
	}

	/// <summary>
	/// Every getter below differs only in its attribute name and fallback; a page style with no
	/// fo:margin-bottom reads as 1.50.
	/// </summary>
	internal double GetBottomMarginAsCM()
	{
		return this.GetAttrWithDefault("fo:margin-bottom", "1.50");
	}

	internal double GetLeftMarginAsCM()
	{
		return this.GetAttrWithDefault("fo:margin-left", "2.50");
	}

	internal double GetPageHeightAsCM()
	{
		return this.GetAttrWithDefault("fo:page-height", "29.7");
	}

	internal double GetPageWidthAsCM()
	{
		return this.GetAttrWithDefault("fo:page-width", "21.0");
	}

	internal double GetRightMarginAsCM()
	{
		return this.GetAttrWithDefault("fo:margin-right", "2.00");
	}

	internal double GetTopMarginAsCM()
	{
		return this.GetAttrWithDefault("fo:margin-top", "1.50");
	}

	/// <summary>
	/// Every setter formats the same way. The invariant culture keeps a dot as the decimal
	/// separator in any locale. For example, 2.5 becomes "2.50", is left-padded with 11 spaces to
	/// 15 characters, and is written as that text plus "cm" in the XSL-FO namespace.
	/// </summary>
	internal void SetBottomMarginAsCM([System.Runtime.InteropServices.InAttribute()] double Value)
	{
		string s = Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture).PadLeft(15);
		this.PageStyleElement().SetAttributeNS("fo:margin-bottom", "http://www.w3.org/1999/XSL/Format", Borland.Vcl.OleVariantHelper.op_Implicit(string.Concat(s, "cm")));
	}

	internal void SetLeftMarginAsCM([System.Runtime.InteropServices.InAttribute()] double Value)
	{
		string s = Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture).PadLeft(15);
		this.PageStyleElement().SetAttributeNS("fo:margin-left", "http://www.w3.org/1999/XSL/Format", Borland.Vcl.OleVariantHelper.op_Implicit(string.Concat(s, "cm")));
	}

	internal void SetPageHeightAsCM([System.Runtime.InteropServices.InAttribute()] double Value)
	{
		string s = Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture).PadLeft(15);
		this.PageStyleElement().SetAttributeNS("fo:page-height", "http://www.w3.org/1999/XSL/Format", Borland.Vcl.OleVariantHelper.op_Implicit(string.Concat(s, "cm")));
	}

	internal void SetPageWidthAsCM([System.Runtime.InteropServices.InAttribute()] double Value)
	{
		string s = Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture).PadLeft(15);
		this.PageStyleElement().SetAttributeNS("fo:page-width", "http://www.w3.org/1999/XSL/Format", Borland.Vcl.OleVariantHelper.op_Implicit(string.Concat(s, "cm")));
	}

	internal void SetRightMarginAsCM([System.Runtime.InteropServices.InAttribute()] double Value)
	{
		string s = Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture).PadLeft(15);
		this.PageStyleElement().SetAttributeNS("fo:margin-right", "http://www.w3.org/1999/XSL/Format", Borland.Vcl.OleVariantHelper.op_Implicit(string.Concat(s, "cm")));
	}

	internal void SetTopMarginAsCM([System.Runtime.InteropServices.InAttribute()] double Value)
	{
		string s = Value.ToString("F2", System.Globalization.CultureInfo.InvariantCulture).PadLeft(15);
		this.PageStyleElement().SetAttributeNS("fo:margin-top", "http://www.w3.org/1999/XSL/Format", Borland.Vcl.OleVariantHelper.op_Implicit(string.Concat(s, "cm")));
	}

	/// <summary>
	/// Looks up the child by its prefixed name and, if it is absent, appends a defaultpagestyle
	/// element in the dordarex namespace. Callers therefore always get a node back, never null.
	/// </summary>
	protected internal Borland.Vcl.IXMLNode PageStyleElement()
	{
		Borland.Vcl.IXMLNode result = this.GetChildElement(this.ContentElement, "dordarex:defaultpagestyle");
		if (result == null)
		{
			result = this.ContentElement.AddChild("defaultpagestyle", "http://www.dordarex.se", false, -1);
		}
		return result;
	}

	/// <summary>
	/// The six properties just route to the getter and setter pairs; BrowsableAttribute(false)
	/// hides them from the designer's property list.
	/// </summary>
	[System.ComponentModel.BrowsableAttribute(false)]
	public double LeftMarginAsCM
	{
		get { return this.GetLeftMarginAsCM(); }
		set { this.SetLeftMarginAsCM(value); }
	}

	[System.ComponentModel.BrowsableAttribute(false)]
	public double TopMarginAsCM
	{
		get { return this.GetTopMarginAsCM(); }
		set { this.SetTopMarginAsCM(value); }
	}

	[System.ComponentModel.BrowsableAttribute(false)]
	public double RightMarginAsCM
	{
		get { return this.GetRightMarginAsCM(); }
		set { this.SetRightMarginAsCM(value); }
	}

	[System.ComponentModel.BrowsableAttribute(false)]
	public double BottomMarginAsCM
	{
		get { return this.GetBottomMarginAsCM(); }
		set { this.SetBottomMarginAsCM(value); }
	}

	[System.ComponentModel.BrowsableAttribute(false)]
	public double PageWidthAsCM
	{
		get { return this.GetPageWidthAsCM(); }
		set { this.SetPageWidthAsCM(value); }
	}

	[System.ComponentModel.BrowsableAttribute(false)]
	public double PageHeightAsCM
	{
		get { return this.GetPageHeightAsCM(); }
		set { this.SetPageHeightAsCM(value); }
	}

	/// <summary>
	/// Passes the node kind, element and content tag name straight to TTreeNodeData; page data is
	/// built lazily through PageStyleElement.
	/// </summary>
	public TTreeNodePageSettingsData(TNodeKind aNodeKind, Borland.Vcl.IXMLNode aNodeElement, string ContentTagName) : 
		base(aNodeKind, aNodeElement, ContentTagName)
	{
	}
}
}
