using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;


using ReportCommonUnit;
using DataProviderInterfaceUnit;
using IxreVo;
using FormatListUnit;
using FileArchiveInterface;
using PageLayerFactoryInterface;
using PageLayerUnit;
using IdAddressListUnit;
using PageLayerGroupListUnit;
using PageLayoutUnit;
using ReportGeneratorManagerUnit;
using RendableReportUnit;
using ReportGeneratorStrings.Units;
using RenderOptionsUnit;
using ReportTypesUnit;


namespace FormLayoutUnit
{
#if UNIT_REPEAT // repeat of Units/FormLayoutUnit.cs
	namespace Units
	{
		/// <summary>
		/// Holds the one-time set-up of the static state that all TFormLayout instances share: the
		/// registries, the shared lists, the hook handlers and the two rendering flags.
		/// </summary>
		public class FormLayoutUnit
		{
			/// <summary>
			/// Runs once, started from the static constructor of TFormLayout. Every hook starts
			/// unassigned, so each Do...Event method falls back to its default value until a host
			/// sets a handler.
			/// </summary>
			static FormLayoutUnit()
			{
				TFormLayout.FFileArchiveList = new TInterfaceList();
				TFormLayout.FLayerFactoryList = new TInterfaceList();
				// All instances share this one list. IsRendable tests each page's properties
				// against it.
				TFormLayout.FExcludingLayerProperties = ReportGeneratorStrings.Units.ReportGeneratorStrings.cPropertyListExcludingLayer;
				TFormLayout.FExistingLayerGroupList = new TPageLayerGroupList();
				// Stays null until a TFormLayout is created or a form is loaded through
				// LoadObjectFromXmlEvent.
				TFormLayout.FExistingFormAddressList = null;
				TFormLayout.FDefaultFontList = new TFontList();
				TFormLayout.FOnPreRenderPageLayoutEvent = null;
				TFormLayout.FOnPostRenderPageLayoutEvent = null;
				TFormLayout.FOnPreRenderLayerEvent = null;
				TFormLayout.FOnPostRenderLayerEvent = null;
				TFormLayout.FOnIsLayerRendableEvent = null;
				TFormLayout.FOnPostLoadFormEvent = null;
				TFormLayout.FOnGetPageMarginsEvent = null;
				TFormLayout.FOnGetPageOrientationEvent = null;
				TFormLayout.FOnDrawLayerFieldEvent = null;
				TFormLayout.FOnGetFieldLayerDataEvent = null;
				TFormLayout.FOnGetExtFuncDataEvent = null;
				// On by default. TFormLayout only stores this flag; the code that reads it sits
				// outside this file.
				TFormLayout.FUseNonRendableLayerForMargins = true;
				TFormLayout.FAlwaysRenderLayerWithoutGroup = false;
			}
		}
	}
#endif
}
namespace FormLayoutUnit
{
	/// <summary>
	/// Interface: IFileArchivable 
	/// </summary>
	[TUnitName("FormLayoutUnit")] 
	public partial class TFormLayout : TRendableReport, IFileArchivableReport
	{
        #region Static and Read-only Fields
        /// <summary>
        /// These statics are shared by every TFormLayout, so a registration or handler set for one
        /// form applies to all of them.
        /// </summary>
        internal static TInterfaceList FFileArchiveList;
        internal static TInterfaceList FLayerFactoryList;
        internal static TBooleanPropertyList FExcludingLayerProperties;
        internal static TPageLayerGroupList FExistingLayerGroupList;
        internal static TIdAddressList FExistingFormAddressList;
        internal static TFontList FDefaultFontList;
        internal static TPreRenderPageLayoutEvent FOnPreRenderPageLayoutEvent;
        internal static TPostRenderPageLayoutEvent FOnPostRenderPageLayoutEvent;
        internal static TPreRenderLayerEvent FOnPreRenderLayerEvent;
        internal static TPostRenderLayerEvent FOnPostRenderLayerEvent;
        internal static TIsLayerRendableEvent FOnIsLayerRendableEvent;
        internal static TPostLoadFormEvent FOnPostLoadFormEvent;
        internal static TGetPageMarginsEvent FOnGetPageMarginsEvent;
        internal static TGetPageOrientationEvent FOnGetPageOrientationEvent;
        internal static TDrawLayerFieldEvent FOnDrawLayerFieldEvent;
        internal static TGetFieldLayerDataEvent FOnGetFieldLayerDataEvent;
        internal static TGetExtFuncDataEvent FOnGetExtFuncDataEvent;
        internal static Boolean FUseNonRendableLayerForMargins;
        internal static Boolean FAlwaysRenderLayerWithoutGroup;
        #endregion Static and Read-only Fields

        #region Global Fields
        /// <summary>
        /// Page slot 0 always holds null, so page numbers run from 1. A null slot in the middle is
        /// a page gap left by InsertPage padding or by RemovePage.
        /// </summary>
        internal TObjectList FPageList;
        internal TPageLayerGroupList FLayerGroupList;
        internal TIdAddressList FAddressList;
        /// <summary>
        /// Set to the default paper size in the constructor, and again at the start of each
        /// LoadFromMetadata.
        /// </summary>
        internal ReportTypesUnit.TPaperSize FDesignedPageSize;
        #endregion Global Fields

        #region Global Methods
        /// <summary>
        /// Returns null for an empty slot or for an object that is not exactly a TPageLayout. The
        /// excluding-property check is skipped here, so a page the renderer would skip is still
        /// returned.
        /// </summary>
        internal TPageLayout GetPage(int PageIndex)
        {
            if (IsRendable(PageIndex, false))
                return FPageList[PageIndex] as TPageLayout;
            else
                return null;
        }
        /// <summary>
        /// The class name must equal "TPageLayout" exactly, so an instance of a subclass counts as
        /// not rendable. With DoPropertyCheck on, a page is also not rendable if any of its
        /// properties appears in ExcludingLayerProperties. PageIndex is used as an index with no
        /// bounds check.
        /// </summary>
        internal Boolean IsRendable(int PageIndex, Boolean DoPropertyCheck = true)
        {
            return ((FPageList[PageIndex] != null) &&
                    (TObjectHelper.ClassName(FPageList[PageIndex]) == "TPageLayout") &&
                    ((DoPropertyCheck == false) || !(FPageList[PageIndex] as TPageLayout).Properties.IsAnySet(ExcludingLayerProperties, true)));
        }
        /// <summary>
        /// The scan starts at 1 because slot 0 is the placeholder. Returns -1 when no page passes
        /// the full check, for example for an empty form or one where every page is excluded.
        /// </summary>
        protected internal override int GetFirstRendablePageNo()
        {
            for (int PageIndex = 1; PageIndex < FPageList.Count; PageIndex++)
                if (IsRendable(PageIndex, true))
                    return PageIndex;
            return -1;
        }
        protected internal override IRendableReportData GetAsInterface()
        {
            return this;
        }
        #endregion Global Methods

        #region Constructor(s) and Destructor
        #region TFormLayout
        /// <summary>
        /// Forces the static constructor of FormLayoutUnit to run, so the shared lists exist before
        /// any static member of this class is used.
        /// </summary>
        static TFormLayout()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.FormLayoutUnit).TypeHandle);
        }

        public TFormLayout(IDataProvider DataProvider) :
            base(DataProvider)
        {
            FPageList = new TObjectList();
            // Adds the placeholder at slot 0, which makes indexes 1-based. GetPageCount subtracts
            // it again, so a new form reports 0 pages.
            FPageList.Add(null);

            FAddressList = new TIdAddressList();
            // The most recently created form becomes the shared "existing" address list.
            // LoadObjectFromXmlEvent later points it at the form it loads.
            FExistingFormAddressList = FAddressList;

            FLayerGroupList = new TPageLayerGroupList();

            FDesignedPageSize = ReportTypesUnit.Units.ReportTypesUnit.cDefaultPaperSize;
        }
        #endregion TFormLayout

        #region Dispose
        /// <summary>
        /// The Disposed_ flag makes a second call do nothing.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FAddressList.Free();
                // The shared reference is cleared however many other forms are still alive. The
                // shared layer group list is emptied for all forms as well.
                FExistingFormAddressList = null;
                FExistingLayerGroupList.Clear();
                FPageList.Free();
                FLayerGroupList.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        #endregion Dispose
        #endregion Constructor(s) and Destructor

        #region Pages
        /// <summary>
        /// The page is appended after the current last slot, so its index is GetPageCount() after
        /// the call. Its PageNo is not adjusted.
        /// </summary>
        public TPageLayout AddPage(TPageLayout Page)
        {
            FPageList.Add(Page);
            return Page;
        }

        /// <summary>
        /// Pads with null slots until PageIndex exists. Example: with 2 pages, inserting at 5 adds
        /// three nulls (slots 3 to 5), then puts the page in slot 5, leaving slots 3 and 4 empty. A
        /// page already in that slot is freed and replaced, so the caller must not keep using the
        /// old one.
        /// </summary>
        public TPageLayout InsertPage(int PageIndex, TPageLayout Page)
        {
            while (PageIndex > GetPageCount(""))
                FPageList.Add(null);
            if (FPageList[PageIndex] != null)
                TObjectHelper.Free(FPageList[PageIndex]);
            FPageList[PageIndex] = Page;
            return Page;
        }

        /// <summary>
        /// Frees the page and leaves a null slot in its place. Later pages keep their indexes, and
        /// GetPageCount does not change. An index above the page count is ignored.
        /// </summary>
        public void RemovePage(int PageIndex)
        {
            if ((PageIndex <= GetPageCount("")) && (FPageList[PageIndex] != null))
            {
                TObjectHelper.Free(FPageList[PageIndex]);
                FPageList[PageIndex] = null;
            }
        }

        /// <summary>
        /// Joins the form's, each page's and each layer's properties into one comma list. The empty
        /// check only stops a leading comma; duplicate names are passed on to TBooleanPropertyList
        /// as they are.
        /// </summary>
        public TBooleanPropertyList GetExistingProperties()
        {
            TBooleanPropertyList Result = new TBooleanPropertyList();
            String PropertyText = Properties.CommaText;
            for (int PageIndex = 1; PageIndex <= GetPageCount(""); PageIndex++)
            {
                TPageLayout Page = FPageList[PageIndex] as TPageLayout;
                if (Page == null)
                    continue;
                PropertyText = (String.IsNullOrEmpty(PropertyText) ? "" : PropertyText + ",") + Page.Properties.CommaText;
                for (int LayerIndex = 0; LayerIndex < Page.LayerCount; LayerIndex++)
                    PropertyText = (String.IsNullOrEmpty(PropertyText) ? "" : PropertyText + ",") + Page[LayerIndex].Properties.CommaText;
            }
            Result.CommaText = PropertyText;
            return Result;
        }
        #endregion Pages

        #region Metadata
        /// <summary>
        /// Does nothing unless the root element is named "form", and then the post-load hook does
        /// not fire either. Pages are appended to whatever pages the form already holds.
        /// </summary>
        public void LoadFromMetadata(IXMLNode RootElement)
        {
            if (RootElement.GetLocalName() == "form")
            {
                FId = Convert.ToString(RootElement.GetAttribute("id"));
                FProperties.CommaText = TXml.ChildTextValue(RootElement, "properties", "");
                // The id is the report name unless a "description" child exists. An empty
                // description still replaces the id.
                ReportName = FId;
                if (RootElement.GetChildNodes().FindNode("description") != null)
                    ReportName = TXml.ChildTextValue(RootElement, "description", "");

                // Reset first, so a missing or unknown "pagesize" leaves the default. Matching
                // ignores case against cPaperSizeStrings, and the first enum value that matches
                // wins.
                FDesignedPageSize = ReportTypesUnit.Units.ReportTypesUnit.cDefaultPaperSize;
                if (RootElement.GetChildNodes().FindNode("pagesize") != null)
                {
                    String PageSize = SysUtils.LowerCase(TXml.ChildTextValue(RootElement, "pagesize", ""));
                    foreach (ReportTypesUnit.TPaperSize PaperSize in Enum.GetValues(typeof(ReportTypesUnit.TPaperSize)))
                    {
                        if (PageSize == SysUtils.LowerCase(RenderOptionsUnit.Units.RenderOptionsUnit.cPaperSizeStrings[(int)PaperSize]))
                        {
                            FDesignedPageSize = PaperSize;
                            break;
                        }
                    }
                }

                // The address list is cleared only when the element is present, so a form without
                // an "address-list" keeps its earlier entries.
                if (RootElement.GetChildNodes().FindNode("address-list") != null)
                {
                    FAddressList.Clear();
                    FAddressList.LoadFromXml(RootElement, "address-list");
                }
                // Unlike the address list, the layer group list is not cleared before loading.
                if (RootElement.GetChildNodes().FindNode("layer-group-list") != null)
                    FLayerGroupList.LoadFromXml(FDataProvider, RootElement, "layer-group-list");

                IXMLNode PageListElement = RootElement.GetChildNodes().FindNode("page-list");
                if (PageListElement != null)
                {
                    // Children that are not "page" elements, such as comments or text, are
                    // skipped. Each page gets the number GetPageCount()+1, so the first page
                    // loaded into an empty form is numbered 1.
                    for (int I = 0; I < PageListElement.GetChildNodes().GetCount(); I++)
                    {
                        IXMLNode PageElement = PageListElement.GetChildNodes().GetNode(I);
                        if ((PageElement.GetNodeType() == TNodeType.ntElement) && (PageElement.GetLocalName() == "page"))
                            AddPage(new TPageLayout(FDataProvider, FId, GetPageCount("") + 1)).LoadFromMetadata(PageElement);
                    }
                }
                // Runs after pages, lists and page size are all loaded, so a handler sees the
                // complete form.
                DoPostLoadFormEvent(MetaTFormLayout.Instance, this);
            }
        }

        /// <summary>
        /// NewId, when not empty, replaces Id only in the written XML; the form's own Id does not
        /// change.
        /// </summary>
        public void SaveToMetadata(IXMLDocument Document, String NewId = "")
        {
            IXMLNode FormElement = Document.AddChild("form");
            FormElement.SetAttributeNS("id", "", !String.IsNullOrEmpty(NewId) ? NewId : Id);
            TXml.AddStringChild(FormElement, "properties", FProperties.CommaText);
            // An empty report name is written as the id, so the description that LoadFromMetadata
            // reads back always has a value.
            if (String.IsNullOrEmpty(FReportName))
                TXml.AddStringChild(FormElement, "description", FId);
            else
                TXml.AddStringChild(FormElement, "description", FReportName);
            // The default size is never written. On load, a missing "pagesize" becomes the
            // default, so the round trip gives the same result.
            if (FDesignedPageSize != ReportTypesUnit.Units.ReportTypesUnit.cDefaultPaperSize)
                TXml.AddStringChild(FormElement, "pagesize", RenderOptionsUnit.Units.RenderOptionsUnit.cPaperSizeStrings[(int)FDesignedPageSize]);

            IXMLNode ListElement;
            // Empty address and layer group lists are left out. LoadFromMetadata then leaves the
            // current lists in place rather than clearing them.
            if (FAddressList.Count > 0)
            {
                ListElement = FormElement.AddChild("address-list", -1);
                FAddressList.SaveToXml(ListElement);
            }
            if (FLayerGroupList.Count > 0)
            {
                ListElement = FormElement.AddChild("layer-group-list", -1);
                FLayerGroupList.SaveToXml(ListElement);
            }
            // "page-list" is always written, even when there are no pages. Null slots are skipped,
            // so after reloading, the pages are renumbered with no gaps.
            ListElement = FormElement.AddChild("page-list", -1);
            for (int PageIndex = 1; PageIndex <= GetPageCount(""); PageIndex++)
                if (IsRendable(PageIndex, false))
                    (FPageList[PageIndex] as TPageLayout).SaveToMetadata(ListElement);
        }
        #endregion Metadata

        #region Rendering
        /// <summary>
        /// The pre-render and post-render hooks fire for every index. For a page that is excluded
        /// or missing they still run, and may receive null from the indexer. Only the page's own
        /// drawing depends on the rendable check.
        /// </summary>
        public override void RenderPage(String PageSequenceId, int PageIndex, TCanvas Canvas, int ZoomState)
        {
            DoPreRenderPageLayoutEvent(MetaTFormLayout.Instance, this[PageIndex], Canvas, GetReportDpi());
            if (IsRendable(PageIndex, true))
                this[PageIndex].RenderPage(Canvas, GetReportDpi());
            DoPostRenderPageLayoutEvent(MetaTFormLayout.Instance, this[PageIndex], Canvas, GetReportDpi());
        }

        /// <summary>
        /// Subtracts the slot-0 placeholder. Null gap slots are still counted.
        /// </summary>
        public override int GetPageCount(String PageSequenceId = "")
        {
            return FPageList.Count - 1;
        }

        /// <summary>
        /// Every page uses the form's one designed size; the arguments are not used.
        /// </summary>
        public override ReportTypesUnit.TPaperSize GetPageSize(String PageSequenceId, int PageIndex)
        {
            return FDesignedPageSize;
        }

        /// <summary>
        /// A page that fails the check gets the default margins for the designed size in portrait.
        /// The margins hook can then replace either value.
        /// </summary>
        public override TPageMarginsMM GetPageMargins(String PageSequenceId, int PageIndex)
        {
            TPageMarginsMM Result;
            if (IsRendable(PageIndex, true))
                Result = (FPageList[PageIndex] as TPageLayout).GetPageMargins(FDesignedPageSize);
            else
                Result = TPageLayout.GetDefaultPageMargins(FDesignedPageSize, TPrinterOrientation.poPortrait);
            return DoGetPageMarginsEvent(MetaTFormLayout.Instance, this[PageIndex], Result);
        }

        /// <summary>
        /// The page's own orientation is used only when the options ask for layout orientation and
        /// the page is rendable. Otherwise the printout option applies. The hook has the final say.
        /// </summary>
        public override TPrinterOrientation GetPageOrientation(String PageSequenceId, int PageIndex)
        {
            TPrinterOrientation Result;
            if (IsRendable(PageIndex, true) && (FPrintoutOptions.OrientationUsage == TPageOrientationUsage.pouDesigned))
                Result = (FPageList[PageIndex] as TPageLayout).Orientation;
            else
                Result = FPrintoutOptions.PaperOrientation;
            return DoGetPageOrientationEvent(MetaTFormLayout.Instance, this[PageIndex], Result);
        }

        /// <summary>
        /// Returns the PageNo given at load, not the slot index, and -1 for any page that is
        /// skipped.
        /// </summary>
        public override int GetPageNumber(String PageSequenceId, int PageIndex)
        {
            if (IsRendable(PageIndex, true))
                return (FPageList[PageIndex] as TPageLayout).PageNo;
            else
                return -1;
        }

        public override Object GetAsObject()
        {
            return this;
        }
        #endregion Rendering


        #region Properties
        #region PageList
        /// <summary>
        /// Same rule as GetPage: null for empty or non-TPageLayout slots. Excluded pages are still
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Pages")]
        [Browsable(false)]
        public TPageLayout this[int PageIndex]
        {
            get { return GetPage(PageIndex); }
        }
        #endregion PageList

        #region LayerGroupList
        [Browsable(false)]
        public TPageLayerGroupList LayerGroupList
        {
            get { return FLayerGroupList; }
        }
        #endregion LayerGroupList

        #region DesignedPageSize
        [Browsable(false)]
        public ReportTypesUnit.TPaperSize DesignedPageSize
        {
            get { return FDesignedPageSize; }
            set { FDesignedPageSize = value; }
        }
        #endregion DesignedPageSize

        #region AddressList
        [Browsable(false)]
        public TIdAddressList AddressList
        {
            get { return FAddressList; }
        }
        #endregion AddressList

        #region Static
        #region FileArchiveList
        /// <summary>
        /// Out-of-range indexes give null instead of an exception.
        /// </summary>
        static public IFileArchive get_FileArchive(int I)
        {
            if ((I >= 0) && (I < FFileArchiveList.Count))
                return FFileArchiveList[I] as IFileArchive;
            else
                return null;
        }
        [Browsable(false)]
        static public int FileArchiveCount
        {
            get { return FFileArchiveList.Count; }
        }
        [System.Runtime.CompilerServices.SpecialName]
        static public IFileArchive get_FileArchiveItems(int I)
        {
            return get_FileArchive(I);
        }
        #endregion FileArchiveList

        #region ExcludingLayerProperties
        [Browsable(false)]
        static public TBooleanPropertyList ExcludingLayerProperties
        {
            get { return FExcludingLayerProperties; }
        }
        #endregion ExcludingLayerProperties

        #region ExistingLayerGroupList
        [Browsable(false)]
        static public TPageLayerGroupList ExistingLayerGroupList
        {
            get { return FExistingLayerGroupList; }
        }
        #endregion ExistingLayerGroupList

        #region ExistingFormAddressList
        [Browsable(false)]
        static public TIdAddressList ExistingFormAddressList
        {
            get { return FExistingFormAddressList; }
        }
        #endregion ExistingFormAddressList

        #region DefaultFontList
        [Browsable(false)]
        static public TFontList DefaultFontList
        {
            get { return FDefaultFontList; }
        }
        #endregion DefaultFontList

        #region LayerFactories
        [System.Runtime.CompilerServices.SpecialName]
        static public IPageLayerFactory get_LayerFactoryItems(int I)
        {
            return get_Factory(I);
        }
        [Browsable(false)]
        static public int LayerFactoryCount
        {
            get { return get_FactoryCount(); }
        }
        #endregion LayerFactories

        #region UseNonRendableLayerForMargins
        [Browsable(false)]
        static public Boolean UseNonRendableLayerForMargins
        {
            get { return FUseNonRendableLayerForMargins; }
            set { FUseNonRendableLayerForMargins = value; }
        }
        #endregion UseNonRendableLayerForMargins

        #region AlwaysRenderLayerWithoutGroup
        [Browsable(false)]
        static public Boolean AlwaysRenderLayerWithoutGroup
        {
            get { return FAlwaysRenderLayerWithoutGroup; }
            set { FAlwaysRenderLayerWithoutGroup = value; }
        }
        #endregion AlwaysRenderLayerWithoutGroup
        #endregion Static

        #region EventSupportMethods
        #region OnPreRenderPageLayoutEvent
        /// <summary>
        /// Exists: TPreRenderPageLayoutEvent, TFormLayout
        /// Name  : OnPreRenderPageLayoutEvent
        /// </summary>
        [Browsable(false)]
        public static event TPreRenderPageLayoutEvent OnPreRenderPageLayoutEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnPreRenderPageLayoutEvent(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (FOnPreRenderPageLayoutEvent == value) set_OnPreRenderPageLayoutEvent(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TPreRenderPageLayoutEvent get_OnPreRenderPageLayoutEvent()
        {
            return FOnPreRenderPageLayoutEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnPreRenderPageLayoutEvent(TPreRenderPageLayoutEvent Value)
        {
            FOnPreRenderPageLayoutEvent = Value;
        }
        #endregion OnPreRenderPageLayoutEvent

        #region OnPostRenderPageLayoutEvent
        /// <summary>
        /// Exists: TPostRenderPageLayoutEvent, TFormLayout
        /// Name  : OnPostRenderPageLayoutEvent
        /// </summary>
        [Browsable(false)]
        public static event TPostRenderPageLayoutEvent OnPostRenderPageLayoutEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnPostRenderPageLayoutEvent(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (FOnPostRenderPageLayoutEvent == value) set_OnPostRenderPageLayoutEvent(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TPostRenderPageLayoutEvent get_OnPostRenderPageLayoutEvent()
        {
            return FOnPostRenderPageLayoutEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnPostRenderPageLayoutEvent(TPostRenderPageLayoutEvent Value)
        {
            FOnPostRenderPageLayoutEvent = Value;
        }
        #endregion OnPostRenderPageLayoutEvent

        #region OnPreRenderLayerEvent
        /// <summary>
        /// Exists: TPreRenderLayerEvent, TFormLayout
        /// Name  : OnPreRenderLayerEvent
        /// </summary>
        [Browsable(false)]
        public static event TPreRenderLayerEvent OnPreRenderLayerEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnPreRenderLayerEvent(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (FOnPreRenderLayerEvent == value) set_OnPreRenderLayerEvent(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TPreRenderLayerEvent get_OnPreRenderLayerEvent()
        {
            return FOnPreRenderLayerEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnPreRenderLayerEvent(TPreRenderLayerEvent Value)
        {
            FOnPreRenderLayerEvent = Value;
        }
        #endregion OnPreRenderLayerEvent

        #region OnPostRenderLayerEvent
        /// <summary>
        /// Exists: TPostRenderLayerEvent, TFormLayout
        /// Name  : OnPostRenderLayerEvent
        /// </summary>
        [Browsable(false)]
        public static event TPostRenderLayerEvent OnPostRenderLayerEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnPostRenderLayerEvent(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (FOnPostRenderLayerEvent == value) set_OnPostRenderLayerEvent(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TPostRenderLayerEvent get_OnPostRenderLayerEvent()
        {
            return FOnPostRenderLayerEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnPostRenderLayerEvent(TPostRenderLayerEvent Value)
        {
            FOnPostRenderLayerEvent = Value;
        }
        #endregion OnPostRenderLayerEvent

        #region OnIsLayerRendableEvent
        /// <summary>
        /// Exists: TIsLayerRendableEvent, TFormLayout
        /// Name  : OnIsLayerRendableEvent
        /// </summary>
        [Browsable(false)]
        public static event TIsLayerRendableEvent OnIsLayerRendableEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnIsLayerRendableEvent(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (FOnIsLayerRendableEvent == value) set_OnIsLayerRendableEvent(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TIsLayerRendableEvent get_OnIsLayerRendableEvent()
        {
            return FOnIsLayerRendableEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnIsLayerRendableEvent(TIsLayerRendableEvent Value)
        {
            FOnIsLayerRendableEvent = Value;
        }
        #endregion OnIsLayerRendableEvent

        #region OnPostLoadFormEvent
        /// <summary>
        /// Exists: TPostLoadFormEvent, TFormLayout
        /// Name  : OnPostLoadFormEvent
        /// </summary>
        [Browsable(false)]
        public static event TPostLoadFormEvent OnPostLoadFormEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnPostLoadFormEvent(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (FOnPostLoadFormEvent == value) set_OnPostLoadFormEvent(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TPostLoadFormEvent get_OnPostLoadFormEvent()
        {
            return FOnPostLoadFormEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnPostLoadFormEvent(TPostLoadFormEvent Value)
        {
            FOnPostLoadFormEvent = Value;
        }
        #endregion OnPostLoadFormEvent

        #region OnGetPageMarginsEvent
        /// <summary>
        /// Exists: TGetPageMarginsEvent, TFormLayout
        /// Name  : OnGetPageMarginsEvent
        /// </summary>
        [Browsable(false)]
        public static event TGetPageMarginsEvent OnGetPageMarginsEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnGetPageMarginsEvent(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (FOnGetPageMarginsEvent == value) set_OnGetPageMarginsEvent(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TGetPageMarginsEvent get_OnGetPageMarginsEvent()
        {
            return FOnGetPageMarginsEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnGetPageMarginsEvent(TGetPageMarginsEvent Value)
        {
            FOnGetPageMarginsEvent = Value;
        }
        #endregion OnGetPageMarginsEvent

        #region OnGetPageOrientationEvent
        /// <summary>
        /// Exists: TGetPageOrientationEvent, TFormLayout
        /// Name  : OnGetPageOrientationEvent
        /// </summary>
        [Browsable(false)]
        public static event TGetPageOrientationEvent OnGetPageOrientationEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnGetPageOrientationEvent(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (FOnGetPageOrientationEvent == value) set_OnGetPageOrientationEvent(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TGetPageOrientationEvent get_OnGetPageOrientationEvent()
        {
            return FOnGetPageOrientationEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnGetPageOrientationEvent(TGetPageOrientationEvent Value)
        {
            FOnGetPageOrientationEvent = Value;
        }
        #endregion OnGetPageOrientationEvent

        #region OnDrawLayerFieldEvent
        /// <summary>
        /// Exists: TDrawLayerFieldEvent, TFormLayout
        /// Name  : OnDrawLayerFieldEvent
        /// </summary>
        [Browsable(false)]
        public static event TDrawLayerFieldEvent OnDrawLayerFieldEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnDrawLayerFieldEvent(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (FOnDrawLayerFieldEvent == value) set_OnDrawLayerFieldEvent(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TDrawLayerFieldEvent get_OnDrawLayerFieldEvent()
        {
            return FOnDrawLayerFieldEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnDrawLayerFieldEvent(TDrawLayerFieldEvent Value)
        {
            FOnDrawLayerFieldEvent = Value;
        }
        #endregion OnDrawLayerFieldEvent

        #region OnGetFieldLayerDataEvent
        /// <summary>
        /// Exists: TGetFieldLayerDataEvent, TFormLayout
        /// Name  : OnGetFieldLayerDataEvent
        /// </summary>
        [Browsable(false)]
        public static event TGetFieldLayerDataEvent OnGetFieldLayerDataEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnGetFieldLayerDataEvent(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (FOnGetFieldLayerDataEvent == value) set_OnGetFieldLayerDataEvent(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TGetFieldLayerDataEvent get_OnGetFieldLayerDataEvent()
        {
            return FOnGetFieldLayerDataEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnGetFieldLayerDataEvent(TGetFieldLayerDataEvent Value)
        {
            FOnGetFieldLayerDataEvent = Value;
        }
        #endregion OnGetFieldLayerDataEvent

        #region OnGetExtFuncDataEvent
        /// <summary>
        /// Exists: TGetExtFuncDataEvent, TFormLayout
        /// Name  : OnGetExtFuncDataEvent
        /// </summary>
        [Browsable(false)]
        public static event TGetExtFuncDataEvent OnGetExtFuncDataEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { set_OnGetExtFuncDataEvent(value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { if (FOnGetExtFuncDataEvent == value) set_OnGetExtFuncDataEvent(null); }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TGetExtFuncDataEvent get_OnGetExtFuncDataEvent()
        {
            return FOnGetExtFuncDataEvent;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnGetExtFuncDataEvent(TGetExtFuncDataEvent Value)
        {
            FOnGetExtFuncDataEvent = Value;
        }
        #endregion OnGetExtFuncDataEvent
        #endregion EventSupportMethods
        #endregion Properties

        #region TMethods
        #region GetPageId
        /// <summary>
        /// Exists: Function TFormLayout.GetPageId
        /// Params:
        ///        [in] String FormId
        /// Return Variable: PageId, UnicodeString
        /// Return: String
        /// </summary>
        [TMethod(4u)]
        public static String GetPageId(MetaTFormLayout Self, [In] String FormId)
        {
            // Example: "INV 01" becomes "INV01-1". Spaces are removed, and "-1" is added when
            // there is no dash. Pos is 1-based, which is why it is reduced by 1 before Remove.
            Int32 i = 0;

            String PageId = FormId;
            while (Borland.Delphi.Units.System.Pos(" ", PageId) != 0)
                PageId = PageId.Remove(Borland.Delphi.Units.System.Pos(" ", PageId) - 1, 1);
            i = Borland.Delphi.Units.System.Pos("-", PageId);
            if (i <= 0)
                PageId += "-1";
            return PageId;
        }
        #endregion GetPageId

        #region GetPageSequence
        /// <summary>
        /// Exists: Function TFormLayout.GetPageSequence
        /// Params:
        ///        [in] String PageId
        /// Return Variable: PageSequence, UnicodeString
        /// Return: String
        /// </summary>
        [TMethod(4u)]
        public static String GetPageSequence(MetaTFormLayout Self, [In] String PageId)
        {
            Int32 i = 0;

            String PageSequence = "";

            // Pos is 1-based, so Substring(i) starts just after the dash. Example: "INV01-003"
            // gives Pos 6, then "003", then "3". Text after the dash that is not a number, or no
            // dash at all, gives "".
            i = Borland.Delphi.Units.System.Pos("-", PageId);
            if (i > 0)
                try
                {
                    PageSequence = SysUtils.IntToStr(SysUtils.StrToInt(PageId.Substring(i)));
                }
                catch (System.Exception) {}
            return PageSequence;
        }
        #endregion GetPageSequence

        #region GetFormId
        /// <summary>
        /// Exists: Function TFormLayout.GetFormId
        /// Params:
        ///        [in] String PageId
        /// Return Variable: FormId, UnicodeString
        /// Return: String
        /// </summary>
        [TMethod(4u)]
        public static String GetFormId(MetaTFormLayout Self, [In] String PageId)
        {
            Int32 i = 0;

            // Example: "INV 01-3" becomes "INV01". Spaces are removed, then everything from the
            // first dash on is cut. An id without a dash comes back with only its spaces removed.
            String FormId = PageId;
            while (Borland.Delphi.Units.System.Pos(" ", FormId) != 0)
                FormId = FormId.Remove(Borland.Delphi.Units.System.Pos(" ", FormId) - 1, 1);
            i = Borland.Delphi.Units.System.Pos("-", FormId);
            if (i > 0)
                FormId = FormId.Substring(0, i - 1);
            return FormId;
        }
        #endregion GetFormId

        #region PageLayoutExists
        /// <summary>
        /// Exists: Function TFormLayout.PageLayoutExists
        /// Params:
        ///        String PageId
        ///        [in] FileArchiveInterface.IFileArchive Archive
        /// </summary>
        [TMethod(4u)]
        public static Boolean PageLayoutExists(MetaTFormLayout Self, String PageId, FileArchiveInterface.IFileArchive Archive)
        {
            FileArchiveInterface.TFileArchiveMetaDataItem MetaDataItem = null;

            String FileName = "";

            // Comparison ignores case. The id is normalized first, so "inv01" is looked up as
            // "INV01-1". A file matches when its name starts with that id, so "INV01-1" also
            // matches a file name beginning "INV01-10".
            PageId = SysUtils.UpperCase(GetPageId(Self, PageId));
            MetaDataItem = Archive.MetaData.Find(GetFormId(Self, PageId));
            if (MetaDataItem != null)
            {
                for (Int32 J = 0; J < MetaDataItem.Files.Count; J++)
                {
                    FileName = SysUtils.UpperCase(MetaDataItem.Files[J]);
                    if (Borland.Delphi.Units.System.Pos(PageId, FileName) == 1)
                        return true;
                }
            }
            return false;
        }
        #endregion PageLayoutExists

        #region GetArchiveMetaDataFileName
        /// <summary>
        /// Exists: Function TFormLayout.GetArchiveMetaDataFileName
        /// Params:
        /// Return: String
        /// </summary>
        [TMethod(4u)]
        public static String GetArchiveMetaDataFileName(MetaTFormLayout Self)
        {
            return "form_metadata.xml";
        }
        #endregion GetArchiveMetaDataFileName

        #region GetDirectoryArchiveName
        /// <summary>
        /// Exists: Function TFormLayout.GetDirectoryArchiveName
        /// Params:
        ///        [in] String ApplicationId
        /// Return: String
        /// </summary>
        [TMethod(4u)]
        public static String GetDirectoryArchiveName(MetaTFormLayout Self, [In] String ApplicationId)
        {
            return ApplicationId + "forms";
        }
        #endregion GetDirectoryArchiveName

        #region GetZipArchiveName
        /// <summary>
        /// Exists: Function TFormLayout.GetZipArchiveName
        /// Params:
        ///        [in] String ApplicationId
        /// Return: String
        /// </summary>
        [TMethod(4u)]
        public static String GetZipArchiveName(MetaTFormLayout Self, [In] String ApplicationId)
        {
            return ApplicationId + "forms.dat";
        }
        #endregion GetZipArchiveName

        #region GetZipArchivePassWord
        /// <summary>
        /// Exists: Function TFormLayout.GetZipArchivePassWord
        /// Params:
        /// Return: String
        /// </summary>
        [TMethod(4u)]
        public static String GetZipArchivePassWord(MetaTFormLayout Self)
        {
            return "<ZIP_ARCHIVE_PASSWORD>";
        }
        #endregion GetZipArchivePassWord

        #region LoadObjectFromXmlEvent
        /// <summary>
        /// Exists: Procedure TFormLayout.LoadObjectFromXmlEvent
        /// Params:
        ///        [in] Borland.Vcl.IXMLDocument Document
        ///        Obj
        /// </summary>
        [TMethod(4u)]
        public static void LoadObjectFromXmlEvent(MetaTFormLayout Self, [In] IXMLDocument Document, ref Object Obj)
        {
            // Objects of other types are ignored. The default fonts are cleared before the form
            // loads, and the font-initiated event fires after, so its handlers see the list as
            // loading left it.
            if (Obj is TFormLayout)
            {
                DefaultFontList.Clear();
                (Obj as TFormLayout).LoadFromMetadata(Document.GetDocumentElement());
                TReportGeneratorManager.GetInstance().DoFontListInitiatedEvent(DefaultFontList, "TFormLayout", "LoadObjectFromXmlEvent");
                // Only layer groups that are not already present are added. The shared address
                // list then points at this form's list, replacing the previous one.
                ExistingLayerGroupList.AddIfNotExists((Obj as TFormLayout).LayerGroupList);
                FExistingFormAddressList = (Obj as TFormLayout).AddressList;
            }
        }
        #endregion LoadObjectFromXmlEvent

        #region SaveObjectToXmlEvent
        /// <summary>
        /// Exists: Procedure TFormLayout.SaveObjectToXmlEvent
        /// Params:
        ///        [in] String FileDirName
        ///        [in] Object Obj
        ///        Document
        /// </summary>
        [TMethod(4u)]
        public static void SaveObjectToXmlEvent(MetaTFormLayout Self, [In] String FileDirName, [In] Object Obj, ref IXMLDocument Document)
        {
            // Passes the form's own Id, so the saved id is always the current one.
            if (Obj is TFormLayout)
                (Obj as TFormLayout).SaveToMetadata(Document, (Obj as TFormLayout).Id);
        }
        #endregion SaveObjectToXmlEvent

        #region RegisterFileArchive
        /// <summary>
        /// Exists: Function TFormLayout.RegisterFileArchive
        /// Params:
        ///        [in] FileArchiveInterface.IFileArchive FileArchive
        /// Return Variable: _, Int32
        /// Return: Int32
        /// </summary>
        [TMethod(4u)]
        public static Int32 RegisterFileArchive(MetaTFormLayout Self, IFileArchive FileArchive)
        {
            // Returns the new item's index. The same archive can be added more than once.
            FFileArchiveList.Add(FileArchive);
            return FFileArchiveList.Count - 1;
        }
        #endregion RegisterFileArchive

        #region RegisterLayerFactory
        /// <summary>
        /// Exists: Function TFormLayout.RegisterLayerFactory
        /// Params:
        ///        [in] PageLayerFactoryInterface.IPageLayerFactory Factory
        /// Return Variable: _, Int32
        /// Return: Int32
        /// </summary>
        [TMethod(4u)]
        public static Int32 RegisterLayerFactory(MetaTFormLayout Self, IPageLayerFactory Factory)
        {
            FLayerFactoryList.Add(Factory);
            return FLayerFactoryList.Count - 1;
        }
        #endregion RegisterLayerFactory

        #region ClearLayerFactoryItems
        /// <summary>
        /// Exists: Procedure TFormLayout.ClearLayerFactoryItems
        /// Params:
        /// </summary>
        [TMethod(4u)]
        public static void ClearLayerFactoryItems(MetaTFormLayout Self)
        {
            FLayerFactoryList.Clear();
        }
        #endregion ClearLayerFactoryItems

        #region CreateLayer
        /// <summary>
        /// Exists: Function TFormLayout.CreateLayer
        /// Params:
        ///        [in] TClass ClassType
        /// Return Variable: Result, PageLayerUnit.TPageLayer
        /// Return: PageLayerUnit.TPageLayer
        /// </summary>
        [TMethod(4u)]
        public static TPageLayer CreateLayer(MetaTFormLayout Self, [In] [TAliasType(typeof(TClass))] TClass ClassType)
        {
            // Factories are asked in registration order, and the first non-null layer wins.
            // Returns null when no factory, or none at all, can create the class.
            TPageLayer Result = null;

            for (Int32 I = 0; I < FLayerFactoryList.Count; I++)
            {
                Result = (FLayerFactoryList[I] as IPageLayerFactory).CreateLayer(Borland.Delphi.TObjectHelper.GetMeta(ClassType));
                if (Result != null)
                    break;
            }
            return Result;
        }
        #endregion CreateLayer

        #region LoadLayer
        /// <summary>
        /// Exists: Function TFormLayout.LoadLayer
        /// Params:
        ///        [in] String FormId
        ///        [in] Borland.Vcl.IXMLNode LayerElement
        /// Return Variable: Result, PageLayerUnit.TPageLayer
        /// Return: PageLayerUnit.TPageLayer
        /// </summary>
        [TMethod(4u)]
        public static TPageLayer LoadLayer(MetaTFormLayout Self, [In] String FormId, [In] IXMLNode LayerElement)
        {
            // Same order rule as CreateLayer: the first factory that returns a layer wins, and
            // null means none could load the element.
            TPageLayer Result = null;

            for (Int32 I = 0; I < FLayerFactoryList.Count; I++)
            {
                Result = (FLayerFactoryList[I] as IPageLayerFactory).LoadLayer(FormId, LayerElement);
                if (Result != null)
                    break;
            }
            return Result;
        }
        #endregion LoadLayer

        #region SaveLayer
        /// <summary>
        /// Exists: Procedure TFormLayout.SaveLayer
        /// Params:
        ///        ParentElement
        ///        [in] PageLayerUnit.TPageLayer Layer
        /// </summary>
        [TMethod(4u)]
        public static void SaveLayer(MetaTFormLayout Self, IXMLNode ParentElement, [In] TPageLayer Layer)
        {
            // With no factory for the layer's class, nothing is written and no error is raised.
            IPageLayerFactory Factory = GetLayerFactory(Self, Layer.ClassType());
            if (Factory != null)
                Factory.SaveLayer(ParentElement, Layer);
        }
        #endregion SaveLayer

        #region GetLayerFactory
        /// <summary>
        /// Exists: Function TFormLayout.GetLayerFactory
        /// Params:
        ///        [in] TClass ClassType
        /// Return Variable: Result, PageLayerFactoryInterface.IPageLayerFactory
        /// Return: PageLayerFactoryInterface.IPageLayerFactory
        /// </summary>
        [TMethod(4u)]
        public static IPageLayerFactory GetLayerFactory(MetaTFormLayout Self, [In] [TAliasType(typeof(TClass))] TClass ClassType)
        {
            // Returns the first registered factory that handles the class, so the registration
            // order decides between factories that overlap.
            IPageLayerFactory Result = null;

            for (Int32 I = 0; I < FLayerFactoryList.Count; I++)
            {
                if ((FLayerFactoryList[I] as IPageLayerFactory).HandlesLayer(Borland.Delphi.TObjectHelper.GetMeta(ClassType)))
                {
                    Result = FLayerFactoryList[I] as IPageLayerFactory;
                    break;
                }
            }
            return Result;
        }
        #endregion GetLayerFactory

        #region SetInputArchive
        /// <summary>
        /// Exists: Procedure TFormLayout.SetInputArchive
        /// Params:
        ///        [in] FileArchiveInterface.IFileArchive Value
        /// </summary>
        [TMethod(4u)]
        public static void SetInputArchive(MetaTFormLayout Self, [In] IFileArchive Value)
        {
            // Every registered factory gets the same archive. Factories registered later do not
            // get it until this is called again.
            for (Int32 W = 0; W < FLayerFactoryList.Count; W++)
                (FLayerFactoryList[W] as IPageLayerFactory).InputArchive = Value;
        }
        #endregion SetInputArchive

        #region SetOutputArchive
        /// <summary>
        /// Exists: Procedure TFormLayout.SetOutputArchive
        /// Params:
        ///        [in] FileArchiveInterface.IFileArchive Value
        /// </summary>
        [TMethod(4u)]
        public static void SetOutputArchive(MetaTFormLayout Self, [In] IFileArchive Value)
        {
            for (Int32 W = 0; W < FLayerFactoryList.Count; W++)
                (FLayerFactoryList[W] as IPageLayerFactory).OutputArchive = Value;
        }
        #endregion SetOutputArchive

        #region OpenInputStream
        /// <summary>
        /// Exists: Function TFormLayout.OpenInputStream
        /// Params:
        ///        PageLayerUnit.TPageLayer Layer
        ///        String FileName
        /// Return: TStream
        /// </summary>
        [TMethod(4u)]
        public static TStream OpenInputStream(MetaTFormLayout Self, TPageLayer Layer, String FileName)
        {
            // Unlike SaveLayer, a missing layer, factory or archive raises an exception here. The
            // message names the file as form\file.
            if (Layer == null)
                throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:Manager_OpenInputNoLayer_ErrMsg"), new Object[] {FileName}));
            IPageLayerFactory Factory = GetLayerFactory(Self, Layer.ClassType());
            if ((Factory == null) || (Factory.InputArchive == null))
                throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:Manager_OpenInput_ErrMsg"), new Object[] {Layer.Form + "\\" + FileName}));
            return Factory.InputArchive.OpenInputStream(Layer.Form, FileName);
        }
        #endregion OpenInputStream

        #region OpenOutputStream
        /// <summary>
        /// Exists: Function TFormLayout.OpenOutputStream
        /// Params:
        ///        PageLayerUnit.TPageLayer Layer
        ///        String FileName
        /// Return: TStream
        /// </summary>
        [TMethod(4u)]
        public static TStream OpenOutputStream(MetaTFormLayout Self, TPageLayer Layer, String FileName)
        {
            // The output archive is used, so SetOutputArchive must have been called for the
            // layer's factory.
            if (Layer == null)
                throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:Manager_OpenOutputNoLayer_ErrMsg"), new Object[] {FileName}));
            IPageLayerFactory Factory = GetLayerFactory(Self, Layer.ClassType());
            if ((Factory == null) || (Factory.OutputArchive == null))
                throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:Manager_OpenOutput_ErrMsg"), new Object[] {Layer.Form + "\\" + FileName}));
            return Factory.OutputArchive.OpenOutputStream(Layer.Form, FileName);
        }
        #endregion OpenOutputStream

        #region CloseInputStream
        /// <summary>
        /// Exists: Procedure TFormLayout.CloseInputStream
        /// Params:
        ///        Stream
        ///        PageLayerUnit.TPageLayer Layer
        ///        String FileName
        /// </summary>
        [TMethod(4u)]
        public static void CloseInputStream(MetaTFormLayout Self, TStream Stream, TPageLayer Layer, String FileName)
        {
            // Closes through the same input archive that OpenInputStream used, found again from
            // the layer's class.
            if (Layer == null)
                throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:Manager_CloseInputNoLayer_ErrMsg"), new Object[] {FileName}));
            IPageLayerFactory Factory = GetLayerFactory(Self, Layer.ClassType());
            if ((Factory == null) || (Factory.InputArchive == null))
                throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:Manager_CloseInput_ErrMsg"), new Object[] {Layer.Form + "\\" + FileName}));
            Factory.InputArchive.CloseInputStream(Stream, Layer.Form, FileName);
        }
        #endregion CloseInputStream

        #region CloseOutputStream
        /// <summary>
        /// Exists: Procedure TFormLayout.CloseOutputStream
        /// Params:
        ///        Stream
        ///        PageLayerUnit.TPageLayer Layer
        ///        String FileName
        /// </summary>
        [TMethod(4u)]
        public static void CloseOutputStream(MetaTFormLayout Self, TStream Stream, TPageLayer Layer, String FileName)
        {
            // Both the layer and its factory's output archive must be available, or this throws.
            if (Layer == null)
                throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:Manager_CloseOutputNoLayer_ErrMsg"), new Object[] {FileName}));
            IPageLayerFactory Factory = GetLayerFactory(Self, Layer.ClassType());
            if ((Factory == null) || (Factory.OutputArchive == null))
                throw new System.Exception(SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:Manager_CloseOutput_ErrMsg"), new Object[] {Layer.Form + "\\" + FileName}));
            Factory.OutputArchive.CloseOutputStream(Stream, Layer.Form, FileName);
        }
        #endregion CloseOutputStream

        #region Factory
        static public IPageLayerFactory get_Factory(int I)
        {
            if ((I >= 0) && (I < FLayerFactoryList.Count))
                return FLayerFactoryList[I] as IPageLayerFactory;
            else
                return null;
        }
        static public int get_FactoryCount()
        {
            return FLayerFactoryList.Count;
        }
        #endregion Factory

        #region GetFont
        /// <summary>
        /// Exists: Function TFormLayout.GetFont
        /// Params:
        ///        [in] TFontItem Font
        /// Return Variable: Result, TFontItem
        /// Return: TFontItem
        /// </summary>
        [TMethod(4u)]
        public static TFontItem GetFont(MetaTFormLayout Self, TFontItem Font)
        {
            // A font with a reference that is not in DefaultFontList is used as given. Font must
            // not be null, because DefaultFontRef is read before any check.
            TFontItem DefaultFont = null;

            TFontItem Result = Font;
            if (!String.IsNullOrEmpty(Result.DefaultFontRef))
            {
                DefaultFont = DefaultFontList.Find(Result.DefaultFontRef);
                if (DefaultFont != null)
                    Result = DefaultFont;
            }
            return Result;
        }
        #endregion GetFont

        #region DrawText
        /// <summary>
        /// Exists: Procedure TFormLayout.DrawText
        /// Params:
        ///        Left
        ///        Top
        ///        [in] Width
        ///        [in] AddToTop
        ///        [in] Font
        ///        [in] Alignment
        ///        [in] Canvas
        ///        [in] Dpi
        ///        [in] Text
        /// </summary>
        [TMethod(4u)]
        public static void DrawText(MetaTFormLayout Self, Int32 Left, Int32 Top, Int32 Width, Int32 AddToTop, TFontItem Font, TAlignment Alignment, TCanvas Canvas, Int32 Dpi, String Text)
        {
            Font = GetFont(Self, Font);
            if (Font != null)
            {
                TReportGeneratorManager.GetInstance().DrawText(Left, Top, Width, AddToTop, Font, Alignment, Canvas, Dpi, Text);
            }
        }
        #endregion DrawText

        #region DoPostLoadFormEvent
        /// <summary>
        /// Exists: Function TFormLayout.DoPostLoadFormEvent
        /// Params:
        ///        [in] TFormLayout FormLayout
        /// Return: Boolean
        /// </summary>
        [TMethod(4u)]
        public static Boolean DoPostLoadFormEvent(MetaTFormLayout Self, TFormLayout FormLayout)
        {
            // The Boolean result only tells whether a handler ran, not what it did. The other
            // Do...Event methods that return Boolean work the same way.
            if (FOnPostLoadFormEvent != null)
            {
                FOnPostLoadFormEvent.Invoke(FormLayout);
                return true;
            }
            return false;
        }
        #endregion DoPostLoadFormEvent

        #region DoPreRenderPageLayoutEvent
        /// <summary>
        /// Exists: Function TFormLayout.DoPreRenderPageLayoutEvent
        /// Params:
        ///        [in] PageLayoutUnit.TPageLayout PageLayout
        ///        [in] Borland.Vcl.TCanvas Canvas
        ///        [in] Int32 Dpi
        /// Return: Boolean
        /// </summary>
        [TMethod(4u)]
        public static Boolean DoPreRenderPageLayoutEvent(MetaTFormLayout Self, TPageLayout PageLayout, TCanvas Canvas, Int32 Dpi)
        {
            if (FOnPreRenderPageLayoutEvent != null)
            {
                FOnPreRenderPageLayoutEvent.Invoke(PageLayout, Canvas, Dpi);
                return true;
            }
            return false;
        }
        #endregion DoPreRenderPageLayoutEvent

        #region DoPostRenderPageLayoutEvent
        /// <summary>
        /// Exists: Function TFormLayout.DoPostRenderPageLayoutEvent
        /// Params:
        ///        [in] PageLayoutUnit.TPageLayout PageLayout
        ///        [in] Borland.Vcl.TCanvas Canvas
        ///        [in] Int32 Dpi
        /// Return: Boolean
        /// </summary>
        [TMethod(4u)]
        public static Boolean DoPostRenderPageLayoutEvent(MetaTFormLayout Self, TPageLayout PageLayout, TCanvas Canvas, Int32 Dpi)
        {
            if (FOnPostRenderPageLayoutEvent != null)
            {
                FOnPostRenderPageLayoutEvent.Invoke(PageLayout, Canvas, Dpi);
                return true;
            }
            return false;
        }
        #endregion DoPostRenderPageLayoutEvent

        #region DoPreRenderLayerEvent
        /// <summary>
        /// Exists: Function TFormLayout.DoPreRenderLayerEvent
        /// Params:
        ///        [in] PageLayerUnit.TPageLayer PageLayer
        ///        [in] Borland.Vcl.TCanvas Canvas
        ///        [in] Int32 Dpi
        /// Return: Boolean
        /// </summary>
        [TMethod(4u)]
        public static Boolean DoPreRenderLayerEvent(MetaTFormLayout Self, TPageLayer PageLayer, TCanvas Canvas, Int32 Dpi)
        {
            if (FOnPreRenderLayerEvent != null)
            {
                FOnPreRenderLayerEvent.Invoke(PageLayer, Canvas, Dpi);
                return true;
            }
            return false;
        }
        #endregion DoPreRenderLayerEvent

        #region DoPostRenderLayerEvent
        /// <summary>
        /// Exists: Function TFormLayout.DoPostRenderLayerEvent
        /// Params:
        ///        [in] PageLayerUnit.TPageLayer PageLayer
        ///        [in] Borland.Vcl.TCanvas Canvas
        ///        [in] Int32 Dpi
        /// Return: Boolean
        /// </summary>
        [TMethod(4u)]
        public static Boolean DoPostRenderLayerEvent(MetaTFormLayout Self, TPageLayer PageLayer, TCanvas Canvas, Int32 Dpi)
        {
            if (FOnPostRenderLayerEvent != null)
            {
                FOnPostRenderLayerEvent.Invoke(PageLayer, Canvas, Dpi);
                return true;
            }
            return false;
        }
        #endregion DoPostRenderLayerEvent

        #region DoDrawLayerFieldEvent
        /// <summary>
        /// Exists: Function TFormLayout.DoDrawLayerFieldEvent
        /// Params:
        ///        [in] Object Field
        ///        [in] PageLayerUnit.TPageLayer PageLayer
        ///        [in] Borland.Vcl.TCanvas Canvas
        ///        [in] Int32 Dpi
        ///        [in] String Text
        ///        [in] Int32 AddToTop
        /// Return: Boolean
        /// </summary>
        [TMethod(4u)]
        public static Boolean DoDrawLayerFieldEvent(MetaTFormLayout Self, [In] Object Field, TPageLayer PageLayer, TCanvas Canvas, Int32 Dpi, [In] String Text, Int32 AddToTop)
        {
            if (FOnDrawLayerFieldEvent != null)
            {
                FOnDrawLayerFieldEvent.Invoke(Field, PageLayer, Canvas, Dpi, Text, AddToTop);
                return true;
            }
            return false;
        }
        #endregion DoDrawLayerFieldEvent

        #region DoIsLayerRendableEvent
        /// <summary>
        /// Exists: Function TFormLayout.DoIsLayerRendableEvent
        /// Params:
        ///        [in] PageLayerUnit.TPageLayer PageLayer
        /// Return Variable: Result, Boolean
        /// Return: Boolean
        /// </summary>
        [TMethod(4u)]
        public static Boolean DoIsLayerRendableEvent(MetaTFormLayout Self, TPageLayer PageLayer)
        {
            Boolean Result = false;

            // With no handler every layer counts as rendable.
            if (FOnIsLayerRendableEvent != null)
                Result = FOnIsLayerRendableEvent.Invoke(PageLayer);
            else
                Result = true;
            return Result;
        }
        #endregion DoIsLayerRendableEvent

        #region DoGetPageMarginsEvent
        /// <summary>
        /// Exists: Function TFormLayout.DoGetPageMarginsEvent
        /// Params:
        ///        [in] PageLayoutUnit.TPageLayout PageLayout
        ///        [in] ReportTypesUnit.TPageMarginsMM Default
        /// Return Variable: Result, ReportTypesUnit.TPageMarginsMM
        /// Return: ReportTypesUnit.TPageMarginsMM
        /// </summary>
        [TMethod(4u)]
        public static TPageMarginsMM DoGetPageMarginsEvent(MetaTFormLayout Self, TPageLayout PageLayout, TPageMarginsMM Default)
        {
            TPageMarginsMM Result = new TPageMarginsMM();

            // Without a handler the computed margins pass through unchanged.
            if (FOnGetPageMarginsEvent != null)
                Result = FOnGetPageMarginsEvent.Invoke(PageLayout, Default);
            else
                Result = Default;
            return Result;
        }
        #endregion DoGetPageMarginsEvent

        #region DoGetPageOrientationEvent
        /// <summary>
        /// Exists: Function TFormLayout.DoGetPageOrientationEvent
        /// Params:
        ///        [in] PageLayoutUnit.TPageLayout PageLayout
        ///        [in] TPrinterOrientation Default
        /// Return Variable: Result, TPrinterOrientation
        /// Return: TPrinterOrientation
        /// </summary>
        [TMethod(4u)]
        public static TPrinterOrientation DoGetPageOrientationEvent(MetaTFormLayout Self, TPageLayout PageLayout, TPrinterOrientation Default)
        {
            TPrinterOrientation Result = TPrinterOrientation.poPortrait;

            if (FOnGetPageOrientationEvent != null)
                Result = FOnGetPageOrientationEvent.Invoke(PageLayout, Default);
            else
                Result = Default;
            return Result;
        }
        #endregion DoGetPageOrientationEvent

        #region DoGetFieldLayerDataEvent
        /// <summary>
        /// Exists: Function TFormLayout.DoGetFieldLayerDataEvent
        /// Params:
        ///        [in] String Form
        ///        Int32 Page
        ///        String Data
        ///        [in] String Default = ""
        /// Return Variable: Result, String
        /// Return: String
        /// </summary>
        [TMethod(4u)]
        public static String DoGetFieldLayerDataEvent(MetaTFormLayout Self, [In] String Form, Int32 Page, String Data, String Default = "")
        {
            String Result = "";

            // Default is returned only when no handler is set. The handler receives an empty
            // string in its place.
            if (FOnGetFieldLayerDataEvent != null)
                Result = FOnGetFieldLayerDataEvent.Invoke(Form, Page, Data, "");
            else
                Result = Default;
            return Result;
        }
        #endregion DoGetFieldLayerDataEvent

        #region DoGetExtFuncDataEvent
        /// <summary>
        /// Exists: Function TFormLayout.DoGetExtFuncDataEvent
        /// Params:
        ///        [in] String FunctionName
        ///        [in] IxreVo.ICyveviaAddress CyveviaAddress
        ///        [in] FormatListUnit.TFormatString Format
        ///        [in] DataProviderInterfaceUnit.IDataProvider DataProvider
        ///        [in] String Default = ""
        /// Return Variable: Result, String
        /// Return: String
        /// </summary>
        [TMethod(4u)]
        public static String DoGetExtFuncDataEvent(MetaTFormLayout Self, [In] String FunctionName, ICyveviaAddress CyveviaAddress, TFormatString Format, IDataProvider DataProvider, String Default = "")
        {
            String Result = "";

            // Default is never passed to the handler; it is only the result when no handler is
            // set.
            if (FOnGetExtFuncDataEvent != null)
                Result = FOnGetExtFuncDataEvent.Invoke(FunctionName, CyveviaAddress, Format, DataProvider);
            else
                Result = Default;
            return Result;
        }
        #endregion DoGetExtFuncDataEvent

        #region GetAddressFromRef
        /// <summary>
        /// Exists: Function TFormLayout.GetAddressFromRef
        /// Params:
        ///        Ref
        /// Return Variable: Result, IxreVo.ICyveviaAddress
        /// Return: IxreVo.ICyveviaAddress
        /// </summary>
        public IxreVo.ICyveviaAddress GetAddressFromRef(String Ref)
        {
            IdAddressListUnit.TIdAddress IdAddress = null;
            IxreVo.ICyveviaAddress Result = null;

            // Looks the reference up in this form's own address list, not the shared one. An
            // unknown reference gives null.
            IdAddress = FAddressList.Find(Ref);
            if (IdAddress != null)
                Result = IdAddress.Address;
            return Result;
        }
        #endregion GetAddressFromRef
        #endregion TMethods
	}
}
