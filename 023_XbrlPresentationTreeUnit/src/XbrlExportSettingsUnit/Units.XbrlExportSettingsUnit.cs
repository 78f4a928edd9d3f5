/*
 * Builds the settings for an XBRL export from a presentation or definition linkbase tree, and
 * persists them to and from an XML file. InitByPresentation and InitByDimensions turn each
 * extended link of the tree into a setting with child settings. InitByDimensions also records
 * default dimensions. Both then collect schema namespaces and numeric item types through the
 * taxonomy iteration callback, and assign unique ids. LoadFromFile and SaveToFile map the same
 * collections onto named child nodes of an export-settings root element. LastSelectedElement is a
 * plain reference the class stores and returns.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace XbrlExportSettingsUnit {
	[TUnitName("XbrlExportSettingsUnit")]
	public class TXbrlExportSettings : XbrlPackageTypes.TXbrlBaseObject, XbrlPackageTypes.IXbrlExportSettings, IDisposable {
		internal XbrlExportElementSettingUnit.TXbrlExportElementSettingList FElementSettings;
		internal XbrlExportDefaultDimensionUnit.TXbrlExportDefaultDimensionList FDefaultDimensions;
		internal XbrlUnitUnit.TXbrlUnitList FUnits;
		/// <summary>
		/// Sorted with duplicates ignored, so each numeric item type name is kept once.
		/// </summary>
		internal TStringList FAllTypes;
		internal string FSchemaReference;
		internal XbrlNameSpaceUnit.TXbrlNameSpaceList FNameSpaces;
		internal XbrlExportElementSettingUnit.TXbrlExportElementSetting FLastSelectedElement;
		protected internal bool Disposed_;

		/// <summary>
		/// Checks only the direct children for the first hypercube row. If one is found, it adds a
		/// single hypercube setting for it under ParentLinkSetting and does not descend. Only when
		/// no child is a hypercube does it recurse into every child, so each branch contributes at
		/// most one hypercube per level.
		/// </summary>
		internal void FindHyperCube(XbrlPresentationTreeUnit.TPresentationBaseRow ParentRow, XbrlExportElementSettingUnit.TXbrlExportElementSetting ParentLinkSetting) {
			XbrlPresentationTreeUnit.TPresentationBaseRow Row;
			int nIndex, nEnd;
			XbrlPresentationTreeUnit.TPresentationRow HyperCube = default(XbrlPresentationTreeUnit.TPresentationRow);
			XbrlPresentationTreeUnit.TPresentationRow ParentPresentationRow = default(XbrlPresentationTreeUnit.TPresentationRow);
			XbrlExportElementSettingUnit.TXbrlExportElementSetting HCSetting;
			for (nIndex = 0, nEnd = ParentRow.ChildCount - 1; nEnd >= nIndex; ++nIndex) {
				Row = (XbrlPresentationTreeUnit.TPresentationBaseRow)(ParentRow.get_Children(nIndex));
				if (Row is XbrlPresentationTreeUnit.TPresentationRow) {
					if (((XbrlPresentationTreeUnit.TPresentationRow)Row).Element.SubstitutionGroup == XbrlElementUnit.TSubstitutionGroup.sgHypercube) {
						HyperCube = (XbrlPresentationTreeUnit.TPresentationRow)Row;
						break;
					}
				}
			}
			if (HyperCube != null) {
				ParentPresentationRow = HyperCube.GetParentPresentationRow();
				// A hypercube without a parent presentation row adds nothing, and the search stops
				// for this branch.
				if (ParentPresentationRow != null) {
					HCSetting = new XbrlExportElementSettingUnit.TXbrlExportElementSetting(ParentPresentationRow, HyperCube, ParentPresentationRow.Schema.GetTaxonomy(), XbrlExportElementSettingUnit.TXbrlExportElementSetting.dc.esHyperCube);
					ParentLinkSetting.Children.Add(HCSetting);
				}
			} else {
				for (nIndex = 0, nEnd = ParentRow.ChildCount - 1; nEnd >= nIndex; ++nIndex) {
					FindHyperCube((XbrlPresentationTreeUnit.TPresentationBaseRow)(ParentRow.get_Children(nIndex)), ParentLinkSetting);
				}
			}
		}

		/// <summary>
		/// Every child is cast straight to TPresentationRow, so the subtree must hold only such
		/// rows. Tuples are added as leaves without looking at their children. Items are added and
		/// then recursed into, so the setting tree mirrors the item hierarchy. Any other
		/// substitution group aborts with an exception, which can leave settings already added to
		/// ParentLinkSetting.
		/// </summary>
		internal void IteratePresentationElements(XbrlPresentationTreeUnit.TPresentationBaseRow ParentRow, XbrlExportElementSettingUnit.TXbrlExportElementSetting ParentLinkSetting) {
			int nIndex, nEnd;
			XbrlPresentationTreeUnit.TPresentationRow Row;
			XbrlExportElementSettingUnit.TXbrlExportElementSetting Setting;
			for (nIndex = 0, nEnd = ParentRow.ChildCount - 1; nEnd >= nIndex; ++nIndex) {
				Row = (XbrlPresentationTreeUnit.TPresentationRow)(ParentRow.get_Children(nIndex));
				if (Row.Element.SubstitutionGroup == XbrlElementUnit.TSubstitutionGroup.sgTuple) {
					Setting = new XbrlExportElementSettingUnit.TXbrlExportElementSetting(Row, Row.Schema.GetTaxonomy(), XbrlExportElementSettingUnit.TXbrlExportElementSetting.db.esTuple);
					ParentLinkSetting.Children.Add(Setting);
				} else if (Row.Element.SubstitutionGroup == XbrlElementUnit.TSubstitutionGroup.sgItem) {
					Setting = new XbrlExportElementSettingUnit.TXbrlExportElementSetting(Row, Row.Schema.GetTaxonomy(), XbrlExportElementSettingUnit.TXbrlExportElementSetting.da.esItem);
					ParentLinkSetting.Children.Add(Setting);
					IteratePresentationElements(Row, Setting);
				} else {
					throw new Exception("TXbrlExportSettings.IteratePresentationElements: Unhandled SubstitutionGroup.");
				}
			}
		}

		/// <summary>
		/// Only the type list is cleared; namespaces found by the callback are added to whatever
		/// FNameSpaces already holds.
		/// </summary>
		internal void FindNameSpaces(XbrlTaxonomyUnit.TXbrlTaxonomy aTaxonomy) {
			FAllTypes.Clear();
			TIterateSchemas Callback = new TIterateSchemas(this, aTaxonomy);
			try {
				aTaxonomy.IterateAll(Callback, XbrlPackageTypes.TXbrlIterateOverSet.ioElement);
			} finally {
				// The finally releases the callback even when the taxonomy iteration throws.
				Callback.Free();
			}
		}

		/// <summary>
		/// A row counts as a default dimension when it is a presentation row whose arc to its
		/// parent has exactly the dimension-default arcrole (ordinal match). Such rows are recorded
		/// by element reference name and not searched further; every other row is recursed into.
		/// </summary>
		internal void FindDefaultDimension(XbrlPresentationTreeUnit.TPresentationBaseRow ParentRow) {
			int nIndex, nEnd;
			XbrlPresentationTreeUnit.TPresentationBaseRow Row;
			for (nIndex = 0, nEnd = ParentRow.ChildCount - 1; nEnd >= nIndex; ++nIndex) {
				Row = (XbrlPresentationTreeUnit.TPresentationBaseRow)(ParentRow.get_Children(nIndex));
				if ((Row is XbrlPresentationTreeUnit.TPresentationRow) && (Row.ArcToParent != null) && (string.CompareOrdinal(Row.ArcToParent["arcrole"], "http://xbrl.org/int/dim/arcrole/dimension-default") == 0)) {
					FDefaultDimensions.Add(new XbrlExportDefaultDimensionUnit.TXbrlExportDefaultDimension(((XbrlPresentationTreeUnit.TPresentationRow)Row).Element.GetRefName()));
				} else {
					FindDefaultDimension(Row);
				}
			}
		}

		public TXbrlExportSettings([In] string aSchemaReference)
			: base() {
			FElementSettings = new XbrlExportElementSettingUnit.TXbrlExportElementSettingList(null);
			FDefaultDimensions = new XbrlExportDefaultDimensionUnit.TXbrlExportDefaultDimensionList();
			FUnits = new XbrlUnitUnit.TXbrlUnitList();
			FAllTypes = new TStringList();
			// Sorted must be set with dupIgnore so that repeated Add calls and CommaText loads
			// keep one entry per type.
			FAllTypes.Sorted = true;
			FAllTypes.Duplicates = TDuplicates.dupIgnore;
			FNameSpaces = new XbrlNameSpaceUnit.TXbrlNameSpaceList();
			FSchemaReference = aSchemaReference;
		}

		public virtual void Dispose() {
			if (!Disposed_) {
				// Only the reference is dropped here; the selected element itself is not freed by
				// this method.
				FLastSelectedElement = null;
				FNameSpaces.Free();
				FUnits.Free();
				FDefaultDimensions.Free();
				FElementSettings.Free();
				FAllTypes.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Accepts only a definition linkbase tree and throws otherwise. New link settings are
		/// appended to FElementSettings; nothing is cleared first.
		/// </summary>
		public void InitByDimensions(XbrlPresentationTreeUnit.TXbrlPresentationTree Tree) {
			int nIndex, nEnd;
			XbrlExportElementSettingUnit.TXbrlExportElementSetting LinkSetting;
			XbrlPresentationTreeUnit.TLinkbaseContentRow LinkRow;
			if (Tree.LinkbaseKind == XbrlLinkbaseUnit.TXbrlLinkbaseKind.lbDefinition) {
				for (nIndex = 0, nEnd = Tree.Root.ChildCount - 1; nEnd >= nIndex; ++nIndex) {
					if (Tree.Root.get_Children(nIndex) is XbrlPresentationTreeUnit.TLinkbaseContentRow) {
						LinkRow = (XbrlPresentationTreeUnit.TLinkbaseContentRow)(Tree.Root.get_Children(nIndex));
						LinkSetting = new XbrlExportElementSettingUnit.TXbrlExportElementSetting(LinkRow.Caption, XbrlExportElementSettingUnit.TXbrlExportElementSetting.dd.esExtendedLink);
						FindHyperCube(LinkRow, LinkSetting);
						// A link with no hypercube is freed instead of stored, so only links that
						// yielded settings reach the list.
						if (LinkSetting.Children.Count > 0) {
							FElementSettings.Add(LinkSetting);
						} else {
							LinkSetting.Free();
						}
						// Default dimensions are collected for every link row, including links
						// whose setting was just freed.
						FindDefaultDimension(LinkRow);
					}
				}
				FindNameSpaces(Tree.Taxonomy);
				// Unique ids are assigned only after all link settings are in the list, so the
				// whole tree is numbered at once.
				FElementSettings.InitUniqueId();
			} else {
				throw new Exception("TXbrlExportSettings.InitByDimensions: Tree not a definition tree.");
			}
		}

		public void InitByPresentation(XbrlPresentationTreeUnit.TXbrlPresentationTree Tree) {
			int nIndex, nEnd;
			XbrlExportElementSettingUnit.TXbrlExportElementSetting LinkSetting;
			XbrlPresentationTreeUnit.TLinkbaseContentRow LinkRow;
			// Mirrors InitByDimensions for a presentation tree, building settings from items and
			// tuples instead of hypercubes, and it gathers no default dimensions.
			if (Tree.LinkbaseKind == XbrlLinkbaseUnit.TXbrlLinkbaseKind.lbPresentation) {
				for (nIndex = 0, nEnd = Tree.Root.ChildCount - 1; nEnd >= nIndex; ++nIndex) {
					if (Tree.Root.get_Children(nIndex) is XbrlPresentationTreeUnit.TLinkbaseContentRow) {
						LinkRow = (XbrlPresentationTreeUnit.TLinkbaseContentRow)(Tree.Root.get_Children(nIndex));
						LinkSetting = new XbrlExportElementSettingUnit.TXbrlExportElementSetting(LinkRow.Caption, XbrlExportElementSettingUnit.TXbrlExportElementSetting.dd.esExtendedLink);
						IteratePresentationElements(LinkRow, LinkSetting);
						if (LinkSetting.Children.Count > 0) {
							FElementSettings.Add(LinkSetting);
						} else {
							LinkSetting.Free();
						}
					}
				}
				FindNameSpaces(Tree.Taxonomy);
				FElementSettings.InitUniqueId();
			} else {
				throw new Exception("TXbrlExportSettings.InitByPresentation: Tree not a presentation tree.");
			}
		}

		public void LoadFromFile(string FileName) {
			IXMLNode Node;
			FLastSelectedElement = null;
			IXMLDocument Doc = new TXMLDocument(null);
			Doc.LoadFromFile(FileName);
			// A file whose root is not export-settings loads nothing and raises no error. Apart
			// from schemaRef, each section is optional and skipped when absent.
			if (string.CompareOrdinal(Doc.GetDocumentElement().GetNodeName(), "export-settings") == 0) {
				FSchemaReference = Doc.GetDocumentElement().GetChildNodes().GetNode("schemaRef").GetText();
				Node = Doc.GetDocumentElement().GetChildNodes().FindNode("element-settings");
				if (Node != null) {
					FElementSettings.Load(Node, null);
				}
				Node = Doc.GetDocumentElement().GetChildNodes().FindNode("default-dimensions");
				if (Node != null) {
					FDefaultDimensions.Load(Node);
				}
				Node = Doc.GetDocumentElement().GetChildNodes().FindNode("units");
				if (Node != null) {
					FUnits.Load(Node);
				}
				Node = Doc.GetDocumentElement().GetChildNodes().FindNode("all-types");
				if (Node != null) {
					// CommaText replaces the whole list, which stays sorted and free of
					// duplicates.
					FAllTypes.CommaText = Node.GetText();
				}
				Node = Doc.GetDocumentElement().GetChildNodes().FindNode("namespaces");
				if (Node != null) {
					FNameSpaces.Load(Node);
				}
			}
		}

		public void SaveToFile(string FileName) {
			IXMLDocument Doc = new TXMLDocument(null);
			Doc.SetActive(true);
			// The file is written in ISO-8859-1 and read back by LoadFromFile through the same
			// node names.
			Doc.SetEncoding("ISO-8859-1");
			Doc.AddChild("export-settings");
			Doc.GetDocumentElement().AddChild("schemaRef", -1).SetNodeValue(FSchemaReference);
			FElementSettings.Save(Doc.GetDocumentElement().AddChild("element-settings", -1));
			// Default dimensions are written only when present, which matches LoadFromFile
			// treating that node as optional.
			if (FDefaultDimensions.Count > 0) {
				FDefaultDimensions.Save(Doc.GetDocumentElement().AddChild("default-dimensions", -1));
			}
			FUnits.Save(Doc.GetDocumentElement().AddChild("units", -1));
			Doc.GetDocumentElement().AddChild("all-types", -1).SetNodeValue(FAllTypes.CommaText);
			FNameSpaces.Save(Doc.GetDocumentElement().AddChild("namespaces", -1));
			Doc.SaveToFile(FileName);
		}

		[Browsable(false)]
		public XbrlExportElementSettingUnit.TXbrlExportElementSettingList ElementSettings {
			get {
				return FElementSettings;
			}
		}

		[Browsable(false)]
		public XbrlExportDefaultDimensionUnit.TXbrlExportDefaultDimensionList DefaultDimensions {
			get {
				return FDefaultDimensions;
			}
		}

		[Browsable(false)]
		public XbrlUnitUnit.TXbrlUnitList Units {
			get {
				return FUnits;
			}
		}

		[Browsable(false)]
		public TStringList AllTypes {
			get {
				return FAllTypes;
			}
		}

		[Browsable(false)]
		public string SchemaReference {
			get {
				return FSchemaReference;
			}
			set {
				FSchemaReference = value;
			}
		}

		[Browsable(false)]
		public XbrlNameSpaceUnit.TXbrlNameSpaceList NameSpaces {
			get {
				return FNameSpaces;
			}
		}

		[Browsable(false)]
		public XbrlExportElementSettingUnit.TXbrlExportElementSetting LastSelectedElement {
			get {
				return FLastSelectedElement;
			}
			set {
				FLastSelectedElement = value;
			}
		}

		static TXbrlExportSettings() {
			RuntimeHelpers.RunClassConstructor(typeof(XbrlExportSettingsUnit.Units.XbrlExportSettingsUnit).TypeHandle);
		}

		protected internal new object GetInstance() {
			return base.GetInstance();
		}

		/// <summary>
		/// Explicit interface implementation that routes to the instance returned by the base
		/// object.
		/// </summary>
		object XbrlPackageTypes.IXbrlExportSettings.GetInstance() {
			return GetInstance();
		}

		/// <summary>
		/// Taxonomy iteration callback that records namespaces and numeric types on its owner while
		/// the taxonomy is walked.
		/// </summary>
		internal class TIterateSchemas : XbrlPackageTypes.TXbrlIterateCallbacks {
			internal XbrlPackageTypes.IXbrlTaxonomy FTaxonomy;
			internal TXbrlExportSettings FOwner;

			public TIterateSchemas(TXbrlExportSettings aOwner, [In] XbrlPackageTypes.IXbrlTaxonomy aTaxonomy)
				: base() {
				FOwner = aOwner;
				FTaxonomy = aTaxonomy;
			}

			public override void HandleSchema([In] XbrlPackageTypes.IXbrlSchema Schema) {
				XbrlSchemaUnit.TXbrlSchema XSchema = (XbrlSchemaUnit.TXbrlSchema)Schema.GetInstance();
				// Each schema visited adds its target namespace and URI to the owner's namespace
				// list.
				FOwner.NameSpaces.Add(XSchema.TargetNamespace, XSchema.TargetURI);
			}

			public override void HandleElement([In] XbrlPackageTypes.IXbrlElement Element) {
				XbrlElementUnit.TXbrlElement XElement = (XbrlElementUnit.TXbrlElement)Element.GetInstance();
				// Only concrete (non-abstract) items whose type the taxonomy reports as numeric
				// are recorded; the sorted type list drops repeats.
				if ((!XElement.Abstract) && (XElement.SubstitutionGroup == XbrlElementUnit.TSubstitutionGroup.sgItem) && !XElement.Abstract && XbrlUtilsUnit.TXbrlUtils.IsTypeNumericItem(XElement._Type, FTaxonomy)) {
					FOwner.AllTypes.Add(XElement._Type);
				}
			}

			/// <summary>
			/// Runs the unit's class constructor before this nested type is first used, as the
			/// outer class's static constructor does.
			/// </summary>
			static TIterateSchemas() {
				RuntimeHelpers.RunClassConstructor(typeof(XbrlExportSettingsUnit.Units.XbrlExportSettingsUnit).TypeHandle);
			}
		}
	}
}
