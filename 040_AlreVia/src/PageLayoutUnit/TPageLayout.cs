/*
 * Represents one page of a report form as an ordered list of page layers. LoadFromMetadata reads a
 * "page" XML element, takes the page number from the id, and creates each layer through
 * TFormLayout. Layers get the page's form and number when they lack their own, and AddLayer hands
 * each one this page's data provider. RenderPage draws the layers that pass IsRendable, wrapped in
 * TFormLayout's pre- and post-render events. GetPageMargins combines the margins of eligible
 * layers and falls back to orientation-based defaults.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PageLayoutUnit
{
    [TUnitName("PageLayoutUnit")]
    public class TPageLayout : PageLayerGroupListUnit.TPageLayerGroup
    {
        internal string FForm;
        internal int FPageNo;
        internal string FDescription;
        internal Borland.Vcl.TPrinterOrientation FOrientation;
        internal TObjectList FLayerList;

        internal PageLayerUnit.TPageLayer GetLayer(int I)
        {
            return FLayerList.get_Items(I) as PageLayerUnit.TPageLayer;
        }

        internal int GetLayerCount()
        {
            return FLayerList.Count;
        }

        public TPageLayout(DataProviderInterfaceUnit.IDataProvider DataProvider, string Form, int PageNo) : base(DataProvider)
        {
            FForm = Form;
            FPageNo = PageNo;
            // The description defaults to the page number as text; LoadFromMetadata overwrites it
            // only when a description element exists.
            FDescription = SysUtils.IntToStr(PageNo);
            FLayerList = new TObjectList();
        }

        public override void Dispose()
        {
            // The flag makes a second Dispose a no-op; the base object is disposed before the
            // layer list is freed.
            if (!Disposed_)
            {
                base.Dispose();
                FLayerList.Free();
                Disposed_ = true;
            }
        }

        public override void LoadFromMetadata(IXMLNode RootElement)
        {
            // Elements with any other name are ignored silently, leaving the page unchanged.
            if (RootElement.GetLocalName() == "page")
            {
                Id = Convert.ToString(RootElement.GetAttribute("id"));
                // Id must be set first because the page number is parsed from it, e.g. id
                // "page-12" gives 12; an id without a dash keeps the current FPageNo.
                PageNo = ExtractPageNo(Id);
                Properties.CommaText = ReportCommonUnit.TXml.ChildTextValue(RootElement, "properties", "");
                // Only switches to landscape; when the property is not set, the orientation keeps
                // whatever value it already had.
                if (Properties.IsSet(ReportTypesUnit.Units.ReportTypesUnit.cPropertyLandscape, true))
                {
                    Orientation = TPrinterOrientation.poLandscape;
                }
                if (RootElement.GetChildNodes().FindNode("description") != null)
                {
                    FDescription = ReportCommonUnit.TXml.ChildTextValue(RootElement, "description", "");
                }
                PageLayerUnit.TPageLayer layer;
                IXMLNode layerListNode = RootElement.GetChildNodes().FindNode("layer-list");
                if (layerListNode != null)
                {
                    // The child count is read once, before the loop starts.
                    int nodeCount = layerListNode.GetChildNodes().GetCount();
                    for (int i = 0; i < nodeCount; i++)
                    {
                        IXMLNode layerNode = layerListNode.GetChildNodes().GetNode(i);
                        // Non-element children such as whitespace text and comments, and elements
                        // not named "layer", are skipped.
                        if (layerNode.GetNodeType() == TNodeType.ntElement && layerNode.GetLocalName() == "layer")
                        {
                            layer = FormLayoutUnit.TFormLayout.LoadLayer(FormLayoutUnit.TFormLayout.MetaTFormLayout.Instance, Form, layerNode);
                            if (layer != null)
                            {
                                // A layer with no form of its own, or with page -1, takes this
                                // page's form and number, so it renders against the right page.
                                if (string.IsNullOrEmpty(layer.Form))
                                {
                                    layer.Form = Form;
                                }
                                if (layer.Page == -1)
                                {
                                    layer.Page = PageNo;
                                }
                                AddLayer(layer);
                            }
                            else
                            {
                                // A layer that cannot be created aborts the whole load, and the
                                // message names its "type" child; layers added earlier in the loop
                                // stay in the list.
                                throw new System.Exception(SysUtils.Format(ReportGeneratorStrings.Units.ReportGeneratorStrings.CreateLayer_Msg, new object[] { ReportCommonUnit.TXml.ChildTextValue(layerNode, "type", "") }));
                            }
                        }
                    }
                }
            }
        }

        public override void SaveToMetadata(IXMLNode ParentElement)
        {
            // The page number is not written separately; on load it is recovered from the id, and
            // orientation travels inside the properties text.
            IXMLNode pageNode = ParentElement.AddChild("page", -1);
            pageNode.SetAttributeNS("id", "", Id);
            ReportCommonUnit.TXml.AddStringChild(pageNode, "properties", Properties.CommaText);
            if (!string.IsNullOrEmpty(FDescription))
            {
                ReportCommonUnit.TXml.AddStringChild(pageNode, "description", FDescription);
            }
            // From here pageNode refers to the "layer-list" child, so the layers are written in
            // list order beneath it.
            pageNode = pageNode.AddChild("layer-list", -1);
            int layerCount = FLayerList.Count;
            for (int i = 0; i < layerCount; i++)
            {
                FormLayoutUnit.TFormLayout.SaveLayer(FormLayoutUnit.TFormLayout.MetaTFormLayout.Instance, pageNode, FLayerList.get_Items(i) as PageLayerUnit.TPageLayer);
            }
        }

        public virtual bool IsRendable(int LayerIndex, [Optional, DefaultParameterValue(true)] bool DoEvent)
        {
            bool result;
            // Checks short-circuit: layers with an excluding property set, or with no active layer
            // group among their references, are rejected before the event fires. When DoEvent is
            // false, the decision is made without asking any event handler.
            if (this[LayerIndex].Properties.IsAnySet(FormLayoutUnit.TFormLayout.ExcludingLayerProperties, true) || !FormLayoutUnit.TFormLayout.ExistingLayerGroupList.IsAnyActive(this[LayerIndex].LayerGroupRefList, true) || DoEvent && !FormLayoutUnit.TFormLayout.DoIsLayerRendableEvent(FormLayoutUnit.TFormLayout.MetaTFormLayout.Instance, this[LayerIndex]))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            return result;
        }

        public virtual void RenderPage(TCanvas Canvas, int Dpi)
        {
            // Layers are visited in list order, so later layers are drawn after earlier ones. Pre-
            // and post-render events fire only for layers that are actually rendered.
            int layerCount = LayerCount;
            for (int i = 0; i < layerCount; i++)
            {
                if (IsRendable(i, true))
                {
                    FormLayoutUnit.TFormLayout.DoPreRenderLayerEvent(FormLayoutUnit.TFormLayout.MetaTFormLayout.Instance, this[i], Canvas, Dpi);
                    this[i].RenderPage(Canvas, Dpi);
                    FormLayoutUnit.TFormLayout.DoPostRenderLayerEvent(FormLayoutUnit.TFormLayout.MetaTFormLayout.Instance, this[i], Canvas, Dpi);
                }
            }
        }

        public virtual PageLayerUnit.TPageLayer AddLayer(PageLayerUnit.TPageLayer Layer)
        {
            // Appends without checking for duplicates or null; the same layer is returned so
            // callers can chain on it.
            FLayerList.Add(Layer);
            PageLayerUnit.TPageLayer result = Layer;
            Layer.DataProvider = FDataProvider;
            return result;
        }

        public virtual void RemoveLayer(int LayerIndex)
        {
            // Indices at or past the end and already-empty slots are ignored.
            if (LayerIndex < FLayerList.Count && FLayerList.get_Items(LayerIndex) != null)
            {
                // The layer is freed here, the slot is cleared and Pack closes the gap, so later
                // indices shift down. Removing index 1 of three layers makes the former index 2
                // become index 1.
                TObjectHelper.Free(FLayerList.get_Items(LayerIndex));
                FLayerList.set_Items(LayerIndex, null);
                FLayerList.Pack();
            }
        }

        /// <summary>
        /// Returns a new list that the caller must free. Each entry's Objects slot holds its layer.
        /// </summary>
        public TStringList GetLayerDescriptionList([Optional, DefaultParameterValue("")] string LayerGroupRef)
        {
            TStringList result = new TStringList();
            int layerCount = FLayerList.Count;
            for (int i = 0; i < layerCount; i++)
            {
                PageLayerUnit.TPageLayer layer = FLayerList.get_Items(i) as PageLayerUnit.TPageLayer;
                // An empty group reference lists every layer. Otherwise, layers with no group
                // references are always included, along with those that reference the given group.
                if (string.IsNullOrEmpty(LayerGroupRef) || layer.LayerGroupRefList.Count == 0 || layer.LayerGroupRefList.IndexOf(LayerGroupRef) >= 0)
                {
                    int index = result.Add(layer.Description);
                    result.set_Objects(index, FLayerList.get_Items(i));
                }
            }
            return result;
        }

        public ReportTypesUnit.TPageMarginsMM GetPageMargins(ReportTypesUnit.TPaperSize PageSize)
        {
            bool found;
            ReportTypesUnit.TPageMarginsMM result = default(ReportTypesUnit.TPageMarginsMM);
            // The margins start at 1000 as an upper bound, so any layer margin above 1000 is
            // capped at 1000.
            result.Left = 1000;
            result.Top = 1000;
            result.Right = 1000;
            result.Bottom = 1000;
            found = false;
            int layerCount = FLayerList.Count;
            for (int i = 0; i < layerCount; i++)
            {
                // Unless the global flag includes every layer, only layers that are rendable
                // count, and the render event is not fired.
                if (FormLayoutUnit.TFormLayout.UseNonRendableLayerForMargins || IsRendable(i, false))
                {
                    found = true;
                    ReportTypesUnit.TPageMarginsMM layerMargins = this[i].GetPageMargins(PageSize, FOrientation);
                    // Each side takes the smallest value independently; layers with left margins
                    // 15 and 10 give a left margin of 10.
                    result.Left = Borland.Vcl.Units.Math.Min(layerMargins.Left, result.Left);
                    result.Top = Borland.Vcl.Units.Math.Min(layerMargins.Top, result.Top);
                    result.Right = Borland.Vcl.Units.Math.Min(layerMargins.Right, result.Right);
                    result.Bottom = Borland.Vcl.Units.Math.Min(layerMargins.Bottom, result.Bottom);
                }
            }
            // With no eligible layers, including an empty page, the orientation defaults are used
            // instead of the 1000 placeholders.
            if (!found)
            {
                result = GetDefaultPageMargins(PageSize, FOrientation);
            }
            return result;
        }

        public static ReportTypesUnit.TPageMarginsMM GetDefaultPageMargins(ReportTypesUnit.TPaperSize PageSize, [Optional, DefaultParameterValue(TPrinterOrientation.poPortrait)] Borland.Vcl.TPrinterOrientation Orientation)
        {
            ReportTypesUnit.TPageMarginsMM result = default(ReportTypesUnit.TPageMarginsMM);
            switch (Orientation)
            {
                case TPrinterOrientation.poPortrait:
                    result.Left = ReportTypesUnit.Units.ReportTypesUnit.cDefaultMarginsMM.Left;
                    result.Top = ReportTypesUnit.Units.ReportTypesUnit.cDefaultMarginsMM.Top;
                    result.Right = ReportTypesUnit.Units.ReportTypesUnit.cDefaultMarginsMM.Right;
                    result.Bottom = ReportTypesUnit.Units.ReportTypesUnit.cDefaultMarginsMM.Bottom;
                    break;
                // Landscape rotates the portrait defaults a quarter turn: the left side takes the
                // bottom default, top takes left, right takes top and bottom takes right.
                case TPrinterOrientation.poLandscape:
                    result.Left = ReportTypesUnit.Units.ReportTypesUnit.cDefaultMarginsMM.Bottom;
                    result.Top = ReportTypesUnit.Units.ReportTypesUnit.cDefaultMarginsMM.Left;
                    result.Right = ReportTypesUnit.Units.ReportTypesUnit.cDefaultMarginsMM.Top;
                    result.Bottom = ReportTypesUnit.Units.ReportTypesUnit.cDefaultMarginsMM.Right;
                    break;
            }
            return result;
        }

        public int ExtractPageNo([In] string PageName)
        {
            int index;
            // Pos is 1-based, and 0 means there is no dash; only the first dash counts.
            int dashPos = Borland.Delphi.Units.System.Pos("-", PageName);
            int result;
            if (dashPos > 0)
            {
                index = dashPos + 1;
                // Scans the run of digits that follows the dash. For "page-12a", dashPos is 5, and
                // index stops at 8 on "a".
                while (index <= PageName.Length && PageName[index - 1] >= '0' && PageName[index - 1] <= '9')
                {
                    index++;
                }
                // The zero-based Substring(5, 2) yields "12". The character after the dash must be
                // a digit, otherwise StrToInt receives an empty string and raises a conversion
                // error.
                result = SysUtils.StrToInt(PageName.Substring(dashPos, index - 1 - dashPos));
            }
            else
            {
                result = FPageNo;
            }
            return result;
        }

        [Browsable(false)]
        public string Form
        {
            get
            {
                return FForm;
            }
            set
            {
                FForm = value;
            }
        }

        [Browsable(false)]
        public int PageNo
        {
            get
            {
                return FPageNo;
            }
            set
            {
                FPageNo = value;
            }
        }

        [Browsable(false)]
        public string Description
        {
            get
            {
                return FDescription;
            }
            set
            {
                FDescription = value;
            }
        }

        [Browsable(false)]
        public Borland.Vcl.TPrinterOrientation Orientation
        {
            get
            {
                TPrinterOrientation result = FOrientation;
                return result;
            }
            set
            {
                FOrientation = value;
            }
        }

        [Browsable(false)]
        public int LayerCount
        {
            get
            {
                return GetLayerCount();
            }
        }

        /// <summary>
        /// The "as" cast yields null for any item that is not a TPageLayer; an out-of-range index
        /// is passed straight to the list.
        /// </summary>
        [IndexerName("Layers")]
        [Browsable(false)]
        public PageLayerUnit.TPageLayer this[int I]
        {
            get
            {
                return GetLayer(I);
            }
        }

        static TPageLayout()
        {
            // Forces the unit's class constructor to run, so unit-level initialization is done
            // before this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(Units.PageLayoutUnit).TypeHandle);
        }
    }
}
