/*
 * Builds and saves a tree of export settings taken from an XBRL presentation tree, along with a
 * list class that holds each setting's children and indexes them. Settings are built either from
 * presentation rows, through constructors for standard elements, tuples, dimensions and linkbases,
 * or from XML "item" nodes. Save writes the same shape back. Each setting owns a child list, and
 * that list's Add sets the child's parent link. On the root list, InitUniqueId numbers the whole
 * tree depth-first and builds the id index; FindById and FindByRef build their indexes on first
 * use, and later Add, Delete or RefName changes do not refresh them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;

using Borland.Vcl;
using XbrlPackageTypes;
using XbrlElementUnit;
using XbrlPresentationTreeUnit;
using XbrlUtilsUnit;
using XbrlInstanceUnit;
using SortedObjectListUnit;


namespace XbrlExportElementSettingUnit {
	/// <summary>
	/// One instance is the child list of one setting: FList keeps items in insertion order, FParent
	/// is handed to every added item as its parent, and the two sorted lists are lookup indexes
	/// that do not own the settings they point to.
	/// </summary>
	[TUnitName("XbrlExportElementSettingUnit")]
	public class TXbrlExportElementSettingList: IDisposable {
		internal TXbrlExportElementSetting FParent;
		internal TObjectList FList;
		internal SortedObjectListUnit.TSortedObjectList FByIdList;
		internal SortedObjectListUnit.TSortedObjectList FByRefList;
		protected internal bool Disposed_;
		
		/// <summary>
		/// Orders by unique id ascending through subtraction; the ids come from InitUniqueId as
		/// small sequential numbers starting at 0.
		/// </summary>
		internal int CompareItemsById(object Item1, object Item2) {
			return ((XbrlExportElementSettingUnit.TXbrlExportElementSetting)(Item1)).FUniqueId-((XbrlExportElementSettingUnit.TXbrlExportElementSetting)(Item2)).FUniqueId;
		}
		
		/// <summary>
		/// WideCompareStr is case-sensitive, so ref lookups match only on exact case.
		/// </summary>
		internal int CompareItemsByRef(object Item1, object Item2) {
			return Borland.Vcl.Units.SysUtils.WideCompareStr(((XbrlExportElementSettingUnit.TXbrlExportElementSetting)(Item1)).FRefName, ((XbrlExportElementSettingUnit.TXbrlExportElementSetting)(Item2)).FRefName);
		}
		
		internal int GetCount() {
			return (FList).Count;
		}
		
		internal XbrlExportElementSettingUnit.TXbrlExportElementSetting GetItems([In] int Index) {
			return ((XbrlExportElementSettingUnit.TXbrlExportElementSetting)((FList).get_Items(Index)));
		}
		
		/// <summary>
		/// Numbers in pre-order: each setting takes the next number before its children do, so [A
		/// with children B, C; then D] gives A=0, B=1, C=2, D=3. The FByIdList parameter shadows
		/// the field, so every nested list adds into the root's index rather than its own.
		/// </summary>
		internal void InitUniqueId(ref int Number,
			SortedObjectListUnit.TSortedObjectList FByIdList) {
			XbrlExportElementSettingUnit.TXbrlExportElementSetting Setting = default(XbrlExportElementSettingUnit.TXbrlExportElementSetting);
			for (int i = 0; i <= Count-1; i++) {
				Setting = this[i];
				Setting.FUniqueId = Number;
				Number++;
				if(Setting.FChildren != null) {
					Setting.FChildren.InitUniqueId(ref Number, FByIdList);
				}
				
				// Adding after the children is harmless because the index is only sorted once
				// numbering of the whole tree is finished.
				FByIdList.Add(Setting);
			}
		}
		
		/// <summary>
		/// Flattens the whole subtree into one ref-name index. Duplicates are accepted because
		/// several settings can share a ref name, and sorting is switched on only after every item
		/// has been added.
		/// </summary>
		internal void InitRefSearchList() {
			Borland.Delphi.TObjectHelper.Free(FByRefList);
			
			FByRefList = new SortedObjectListUnit.TSortedObjectList(new SortedObjectListUnit.TCompareEvent(CompareItemsByRef));
			
			FByRefList.OwnsObjects = false;
			FByRefList.Duplicates = Borland.Vcl.TDuplicates.dupAccept;
			FByRefList.Sorted = false;
			
			IterateFlat(this, this);
			
			FByRefList.Sorted = true;
		}
		
		/// <summary>
		/// Recursion where Self stays the root that owns the index and List walks down the tree;
		/// each item is added before its children, and every visited setting needs a non-null child
		/// list.
		/// </summary>
		private static void IterateFlat(XbrlExportElementSettingUnit.TXbrlExportElementSettingList Self, XbrlExportElementSettingUnit.TXbrlExportElementSettingList List) {
			for (int i = 0; i <= List.Count-1; i++) {
				Self.FByRefList.Add(List[i]);
				IterateFlat(Self, List[i].FChildren);
			}
		}
		
		public TXbrlExportElementSettingList(XbrlExportElementSettingUnit.TXbrlExportElementSetting aParent) {
			FList = new Borland.Vcl.TObjectList();
			FParent = aParent;
		}
		
		/// <summary>
		/// Frees the item list and both indexes; Disposed_ makes a repeat call do nothing.
		/// </summary>
		public virtual void Dispose() {
			if(Disposed_==false) {
				FList.Free();
				FByIdList.Free();
				FByRefList.Free();
				
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Returns the setting with that id from anywhere in the tree, or null. The index is built
		/// only on the first call, so after adding or deleting settings call InitUniqueId to
		/// renumber and rebuild it. A temporary key setting that carries only the id is used for
		/// the search and freed afterwards.
		/// </summary>
		public XbrlExportElementSettingUnit.TXbrlExportElementSetting FindById([In] int aUniqueId) {
			if(FByIdList == null) {
				InitUniqueId();
			}
			
			var Setting = new TXbrlExportElementSetting(aUniqueId);
			
			XbrlExportElementSettingUnit.TXbrlExportElementSetting _Result;
			int Index = default(int);
			
			if(FByIdList.Search(Setting, ref Index)) {
				_Result = ((XbrlExportElementSettingUnit.TXbrlExportElementSetting)(FByIdList.get_Items(Index)));
			} else {
				_Result = default(XbrlExportElementSettingUnit.TXbrlExportElementSetting);
			}
			
			Setting.Free();
			
			return _Result;
		}
		
		/// <summary>
		/// Returns a new non-owning list of every setting with exactly this ref name, or an empty
		/// list when none match; the caller frees the returned list but not the settings in it.
		/// </summary>
		public Borland.Vcl.TObjectList FindByRef([In] string aRef) {
			Borland.Vcl.TObjectList __result = new Borland.Vcl.TObjectList(false);
			
			if(FByRefList == null) {
				InitRefSearchList();
			}
			
			var Setting = new TXbrlExportElementSetting(aRef, TXbrlExportElementSetting.CreateSearchKeyByRef.Default);
			int Index = default(int);
			
			// From the found index the loop walks forward while neighbours still compare equal,
			// collecting the run of duplicates, and the count check stops it at the end of the
			// index.
			if(FByRefList.Search(Setting, ref Index)) {
				do {
					__result.Add(FByRefList.get_Items(Index));
					Index++;
				} while(!(Index >= FByRefList.Count || CompareItemsByRef(Setting, FByRefList.get_Items(Index)) != 0));
			}
			
			Setting.Free();
			
			return __result;
		}
		
		/// <summary>
		/// Creates one setting for each direct child of Node named "item" (exact case; other names
		/// are skipped) and gives each the same primary item. The settings are appended in document
		/// order.
		/// </summary>
		public void Load([In] Borland.Vcl.IXMLNode Node, XbrlExportElementSettingUnit.TXbrlExportElementSetting aPrimaryItem) {
			Borland.Vcl.IXMLNode Child = Node.GetChildNodes().First();
			
			if(Child != null) {
				do {
					if(System.String.Compare(Child.GetNodeName(), "item", StringComparison.Ordinal) == 0) {
						Add(new TXbrlExportElementSetting(Child, aPrimaryItem));
					}
					Child = Child.NextSibling();
				} while(Child != null);
			}
		}
		
		/// <summary>
		/// Writes each item, in list order, into its own new "item" child, which is the layout Load
		/// reads.
		/// </summary>
		public void Save([In] Borland.Vcl.IXMLNode Node) {
			for (int i = 0; i <= Count-1; i++) {
				this[i].Save(Node.AddChild("item", -1));
			}
		}
		
		/// <summary>
		/// The item's parent becomes this list's owner, which is whatever setting the list was
		/// constructed with.
		/// </summary>
		public void Add(XbrlExportElementSettingUnit.TXbrlExportElementSetting Item) {
			Item.FParent = FParent;
			FList.Add(Item);
		}
		
		public void Delete(int Index) {
			FList.Delete(Index);
		}
		
		/// <summary>
		/// Call this on the root list. It frees any old index, numbers the tree from 0, and uses
		/// dupError because every id must be distinct.
		/// </summary>
		public void InitUniqueId() {
			Borland.Delphi.TObjectHelper.Free(FByIdList);
			
			FByIdList = new SortedObjectListUnit.TSortedObjectList(new SortedObjectListUnit.TCompareEvent(CompareItemsById));
			
			FByIdList.OwnsObjects = false;
			FByIdList.Duplicates = Borland.Vcl.TDuplicates.dupError;
			
			int Number = 0;
			FByIdList.Sorted = false;
			
			InitUniqueId(ref Number, FByIdList);
			
			FByIdList.Sorted = true;
		}
		
		
		[Browsable(false)]
		public int Count {
			get { 
				return GetCount();
			}
		}
		
		[Browsable(false)]
		[System.Runtime.CompilerServices.IndexerNameAttribute("Items")]
		public XbrlExportElementSettingUnit.TXbrlExportElementSetting this[[In] int Index] {
			get { 
				return GetItems(Index);
			}
		}
		#region Base class support
		/// <summary>
		/// These members forward TObject-style operations to TObjectHelper.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType() {
			return TObjectHelper.ClassType(this);
		}

		[TMethod(TMethodKind.Static)]
		public static string ClassName(TClass Self) {
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(TMethodKind.Static)]
		public static bool ClassNameIs(TClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(TMethodKind.Static)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(TClass Self) {
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(TMethodKind.Static)]
		public static Type ClassInfo(TClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(TMethodKind.Static)]
		public static bool InheritsFrom(TClass Self, TClass AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(TMethodKind.Static)]
		public static MemberInfo MethodAddress(TClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(TMethodKind.Static)]
		public static string MethodName(TClass Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName) {

			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion
	}

	
	[TUnitName("XbrlExportElementSettingUnit")]
	public partial class TXbrlExportElementSetting: XbrlPackageTypes.TXbrlBaseObject, IXbrlExportElementSetting, IDisposable {
		/// <summary>
		/// The byte enums only tell apart constructors that would otherwise share a parameter list,
		/// such as the standard and tuple ones, which both take a row and a taxonomy. Their value
		/// is never read.
		/// </summary>
		public enum CreateOnLoad: byte {
			Default = 0
		}

		public enum CreateSearchKeyById: byte {
			Default = 0
		}

		public enum CreateSearchKeyByRef: byte {
			Default = 0
		}

		public enum CreateStandard: byte {
			Default = 0
		}

		public enum CreateTuple: byte {
			Default = 0
		}

		public enum CreateDimension: byte {
			Default = 0
		}

		public enum CreateLinkbase: byte {
			Default = 0
		}

		internal TXbrlExportElementSetting FParent;
		/// <summary>
		/// Set by the root list's InitUniqueId; settings built from rows hold 0 until then.
		/// </summary>
		internal int FUniqueId;
		internal string FRefName;
		internal string FCaption;
		internal XbrlExportElementSettingUnit.TXbrlExportElementSettingList FChildren;
		internal TXbrlExportElementKind FKind;
		internal bool FIsNumeric;
		internal bool FAbstract;
		internal XbrlPackageTypes.TXbrlPeriodType FPeriodType;
		internal TDimensionList FDimensionList;
		/// <summary>
		/// Set on member settings built under a dimension setting, and points at that dimension
		/// setting.
		/// </summary>
		internal TXbrlExportElementSetting FPrimaryItem;
		internal bool FExpanded;
		protected internal bool Disposed_;
		
		/// <summary>
		/// Each TPresentationRow child below ParentRow becomes a dimension: typed when its element
		/// has a TypedDomainRef, explicit otherwise. Other row kinds are only passed through to
		/// reach the rows beneath them. An explicit dimension collects every row under its own row
		/// as a member.
		/// </summary>
		internal void IterateDimensions(XbrlPresentationTreeUnit.TPresentationRow ElementRow, XbrlPresentationTreeUnit.TPresentationBaseRow ParentRow) {
			for (int i = 0; i <= ParentRow.ChildCount-1; i++) {
				if(ParentRow.get_Children(i) is TPresentationRow) {
					TPresentationRow HypercubeRow = (XbrlPresentationTreeUnit.TPresentationRow)(ParentRow.get_Children(i));
					
					if(!string.IsNullOrEmpty(HypercubeRow.Element.TypedDomainRef)) {
						FDimensionList.Add(new TDimension(ElementRow, HypercubeRow));
					} else {
						TDimension Dimension;
						string DimensionRef = HypercubeRow.Element.GetRefName();
						
						Dimension = new TDimension(DimensionRef, HypercubeRow.Caption);
						FDimensionList.Add(Dimension);
						
						IterateDomains(Dimension, DimensionRef, HypercubeRow);
					}
				} else {
					IterateDimensions(ElementRow, (XbrlPresentationTreeUnit.TPresentationBaseRow)(ParentRow.get_Children(i)));
				}
			}
		}
		
		/// <summary>
		/// Adds a standard setting for each row whose arc to its parent has the domain-member
		/// arcrole, then recurses with the new setting as receiver, so members nest as they do in
		/// the presentation tree. A row with any other arcrole is skipped along with its whole
		/// subtree, while other row kinds are descended into with this setting kept as receiver.
		/// </summary>
		internal void IterateDimensionMembers(XbrlPresentationTreeUnit.TPresentationBaseRow ParentRow, XbrlExportElementSettingUnit.TXbrlExportElementSetting aPrimaryItem,
			[In] XbrlPackageTypes.IXbrlTaxonomy Taxonomy) {
			for (int i = 0; i <= ParentRow.ChildCount-1; i++) {
				if(ParentRow.get_Children(i) is TPresentationRow) {
					TPresentationRow ElementRow = (XbrlPresentationTreeUnit.TPresentationRow)(ParentRow.get_Children(i));
					
					if(ElementRow.ArcToParent != null && System.String.Compare(ElementRow.ArcToParent["arcrole"], "http://xbrl.org/int/dim/arcrole/domain-member", StringComparison.Ordinal) == 0) {
						var Setting = new TXbrlExportElementSetting(ElementRow, Taxonomy, CreateStandard.Default);
						
						Setting.FPrimaryItem = aPrimaryItem;
						
						FChildren.Add(Setting);

						Setting.IterateDimensionMembers((XbrlPresentationTreeUnit.TPresentationBaseRow)(ParentRow.get_Children(i)), aPrimaryItem, Taxonomy);
					}
				} else {
					IterateDimensionMembers((XbrlPresentationTreeUnit.TPresentationBaseRow)(ParentRow.get_Children(i)), aPrimaryItem, Taxonomy);
				}
			}
		}
		
		/// <summary>
		/// Adds every row beneath ParentRow, depth-first, as an explicit member; each child must be
		/// a TPresentationRow or the cast throws.
		/// </summary>
		internal void IterateDomains(XbrlExportElementSettingUnit.TDimension Dimension, [In] string DimensionRef,
			XbrlPresentationTreeUnit.TPresentationRow ParentRow) {
			TPresentationRow ElementRow;
			
			for (int i = 0; i <= ParentRow.ChildCount-1; i++) {
				ElementRow = (XbrlPresentationTreeUnit.TPresentationRow)(ParentRow.get_Children(i));
				
				Dimension.AddExplicitMember(DimensionRef, ElementRow);
				IterateDomains(Dimension, DimensionRef, ElementRow);
			}
		}
		
		/// <summary>
		/// A linkbase setting writes only id, kind, caption and children. Period is written only
		/// for the three known types and numeric only when true, so a missing numeric attribute
		/// means non-numeric. The id is written as stored, so number the tree first.
		/// </summary>
		internal void Save([In] Borland.Vcl.IXMLNode Node) {
			Node.SetAttribute("id", (FUniqueId));
			Node.SetAttribute("kind", (int)(FKind));
			Node.SetAttribute("caption", (FCaption));
			
			if(this.Kind != TXbrlExportElementKind.eekLinkbase) {
				Node.SetAttribute("ref", (FRefName));
				
				switch(FPeriodType) {
					case XbrlPackageTypes.TXbrlPeriodType.ptDuration: Node.SetAttribute("period", "duration"); break;
					case XbrlPackageTypes.TXbrlPeriodType.ptInstant: Node.SetAttribute("period", "instant"); break;
					case XbrlPackageTypes.TXbrlPeriodType.ptForever: Node.SetAttribute("period", "forever"); break;
				}
				
				if(FIsNumeric) {
					Node.SetAttribute("numeric", '1');
				}
				
				if(FDimensionList != null && FDimensionList.Count > 0) {
					FDimensionList.Save(Node.AddChild("dimension", -1));
				}
			}
			
			if(FChildren != null && FChildren.Count > 0) {
				FChildren.Save(Node.AddChild("child-list", -1));
			}
		}
		
		/// <summary>
		/// Shared start for every row-based kind: the setting gets an empty child list before the
		/// Init and Iterate calls fill it.
		/// </summary>
		internal TXbrlExportElementSetting(TXbrlExportElementKind aKind):base() {
			FChildren = new TXbrlExportElementSettingList(this);
			FKind = aKind;
		}
		
		internal void Init([In] string aRefName, bool aIsNumeric,
			bool aAbstract, string aCaption) {
			FRefName = aRefName;
			FIsNumeric = aIsNumeric;
			FAbstract = aAbstract;
			FCaption = aCaption;
		}
		
		/// <summary>
		/// An abstract element gets FIsNumeric false whatever its type, and so does a tuple
		/// element, because its ComplexType is set.
		/// </summary>
		internal void Init(XbrlElementUnit.TXbrlElement Element,
			[In] XbrlPackageTypes.IXbrlTaxonomy Taxonomy, string aCaption) {
			FRefName = Element.GetRefName();
			FAbstract = Element.Abstract;
			FIsNumeric = !FAbstract && Element.ComplexType==null && XbrlUtilsUnit.TXbrlUtils.IsTypeNumericItem(Element._Type, Taxonomy);
			FPeriodType = Element.PeriodType;
			FCaption = aCaption;
		}
		
		/// <summary>
		/// The child list and primary item are in place before Load runs.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateOnLoad")]
		internal TXbrlExportElementSetting([In] Borland.Vcl.IXMLNode aNode, XbrlExportElementSettingUnit.TXbrlExportElementSetting aPrimaryItem, 
			[In, Optional, DefaultParameterValue(CreateOnLoad.Default)] CreateOnLoad _d_) {
			FChildren = new TXbrlExportElementSettingList(this);
			FPrimaryItem = aPrimaryItem;
			Load(aNode);
		}
		
		/// <summary>
		/// Search key only: no child list is made, and FindById frees the key straight after the
		/// lookup.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateSearchKeyById")]
		internal TXbrlExportElementSetting([In] int aUniqueId, 
			[In, Optional, DefaultParameterValue(CreateSearchKeyById.Default)] CreateSearchKeyById _d_) {
			FUniqueId = aUniqueId;
		}
		
		/// <summary>
		/// Search key only, with just the ref name set; FindByRef frees it after the lookup.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateSearchKeyByRef")]
		internal TXbrlExportElementSetting([In] string aRefName, 
			[In, Optional, DefaultParameterValue(CreateSearchKeyByRef.Default)] CreateSearchKeyByRef _d_) {
			FRefName = aRefName;
		}
		
		[Borland.Delphi.TIdentifierAttribute("CreateStandard")]
		public TXbrlExportElementSetting(TPresentationRow ElementRow, [In] XbrlPackageTypes.IXbrlTaxonomy Taxonomy, 
			[In, Optional, DefaultParameterValue(CreateStandard.Default)] CreateStandard _d_):this(TXbrlExportElementKind.eekStandard) {
			
			Init(ElementRow.Element, Taxonomy, ElementRow.Caption);
		}
		
		/// <summary>
		/// Throws unless the element has a complex type with sequence elements. Each direct child
		/// row becomes a standard setting, one level deep only, and every child must be a
		/// TPresentationRow.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateTuple")]
		public TXbrlExportElementSetting(XbrlPresentationTreeUnit.TPresentationRow TupleRow, 
			[In] XbrlPackageTypes.IXbrlTaxonomy Taxonomy, 
			[In, Optional, DefaultParameterValue(CreateTuple.Default)] CreateTuple _d_):this(TXbrlExportElementKind.eekTuple) {
			if(TupleRow.Element.ComplexType == null) {
				throw new Exception("TXbrlExportElementSetting.CreateTuple: Complex type not set.");
			}
			
			if(TupleRow.Element.ComplexType.SequenceElements == null) {
				throw new Exception("TXbrlExportElementSetting.CreateTuple: SequenceElements not set.");
			}
			
			Init(TupleRow.Element, Taxonomy, TupleRow.Caption);
			
			for (int i = 0; i <= TupleRow.ChildCount-1; i++) {
				TPresentationRow ElementRow = (XbrlPresentationTreeUnit.TPresentationRow)(TupleRow.get_Children(i));
				FChildren.Add(new TXbrlExportElementSetting(ElementRow, Taxonomy, CreateStandard.Default));
			}
		}
		
		/// <summary>
		/// Dimensions come from the hypercube row's subtree and member child settings from the
		/// element row's subtree, with each member pointing back at this setting as its primary
		/// item. The dimension list must exist before IterateDimensions adds to it.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateDimension")]
		public TXbrlExportElementSetting(TPresentationRow ElementRow, TPresentationRow HypercubeRow, 
			[In] XbrlPackageTypes.IXbrlTaxonomy Taxonomy, 
			[In, Optional, DefaultParameterValue(CreateDimension.Default)] CreateDimension _d_):this(TXbrlExportElementKind.eekDimension) {
			Init(ElementRow.Element, Taxonomy, ElementRow.Caption);
			FDimensionList = new TDimensionList();
			
			IterateDimensions(ElementRow, HypercubeRow);
			IterateDimensionMembers(ElementRow, this, Taxonomy);
		}
		
		/// <summary>
		/// Empty ref, abstract and non-numeric; Save leaves out ref, period and dimensions for this
		/// kind.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateLinkbase")]
		public TXbrlExportElementSetting(
			[In] string aCaption, 
			[In, Optional, DefaultParameterValue(CreateLinkbase.Default)] CreateLinkbase _d_):this(TXbrlExportElementKind.eekLinkbase) {
			Init("", false, true, aCaption);
		}
		
		/// <summary>
		/// Frees the child list and the dimension list; Disposed_ makes a repeat call do nothing.
		/// </summary>
		public virtual void Dispose() {
			if(Disposed_==false) {
				Borland.Delphi.TObjectHelper.Free(FChildren);
				Borland.Delphi.TObjectHelper.Free(FDimensionList);
				
				Disposed_ = true;
			}
		}
		
		
		[Browsable(false)]
		public int UniqueId {
			get { 
				return FUniqueId;
			}
		}
		
		[Browsable(false)]
		public XbrlExportElementSettingUnit.TXbrlExportElementKind Kind {
			get { 
				TXbrlExportElementKind __result = FKind;
				
				return __result;
			}
			set { 
				FKind = value;
			}
		}
		
		[Browsable(false)]
		public string RefName {
			get { 
				return FRefName;
			}
			// Renaming leaves any ref index already built by InitRefSearchList out of order until
			// it is rebuilt.
			set { 
				FRefName = value;
			}
		}
		
		[Browsable(false)]
		public string Caption {
			get { 
				return FCaption;
			}
		}
		
		[Browsable(false)]
		public bool IsNumeric {
			get { 
				return FIsNumeric;
			}
		}
		
		[Browsable(false)]
		public bool @Abstract {
			get { 
				return FAbstract;
			}
		}
		
		[Browsable(false)]
		public XbrlPackageTypes.TXbrlPeriodType PeriodType {
			get { 
				TXbrlPeriodType __result = FPeriodType;
				
				return __result;
			}
		}
		
		[Browsable(false)]
		public XbrlExportElementSettingUnit.TXbrlExportElementSetting Parent {
			get { 
				return FParent;
			}
		}
		
		[Browsable(false)]
		public XbrlExportElementSettingUnit.TXbrlExportElementSettingList Children {
			get { 
				return FChildren;
			}
		}
		
		[Browsable(false)]
		public XbrlExportElementSettingUnit.TXbrlExportElementSetting PrimaryItem {
			get { 
				return FPrimaryItem;
			}
		}
		
		[Browsable(false)]
		public XbrlExportElementSettingUnit.TDimensionList Dimensions {
			get { 
				return FDimensionList;
			}
		}
		
		/// <summary>
		/// Held only in memory; Save does not write it.
		/// </summary>
		[Browsable(false)]
		public bool Expanded {
			get { 
				return FExpanded;
			}
			set { 
				FExpanded = value;
			}
		}
		/// <summary>
		/// Hides the base GetInstance and also serves it through the explicit interface member
		/// below.
		/// </summary>
		new protected internal object GetInstance() {
			return base.GetInstance();
		}
		object IXbrlExportElementSetting.GetInstance() {
			return GetInstance();
		}
	}
}
