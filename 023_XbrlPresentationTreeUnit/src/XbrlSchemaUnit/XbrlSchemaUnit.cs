/*
 * Loads XBRL schema files into an in-memory tree and answers lookups across it. TXbrlSchema.Load
 * reads the XML, records the target namespace, then walks the annotation and appinfo children to
 * collect role types, elements, complex types and linkbases. It also asks the taxonomy to import
 * each referenced schema, and that schema is kept as a non-owned child. TXbrlSchemaList holds a
 * flat set of schemas and passes resolve, iterate and search calls on to each one in index order.
 * TFindRoleType and TFindElement search a schema and its import graph depth-first, keeping a
 * per-search set of visited short filenames, and import the requested schema on demand when no
 * schema in the graph has that path.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using XbrlPackageTypes;
using XbrlElementUnit;
using XbrlComplexTypeUnit;
using XbrlRoleTypeUnit;
using XbrlLinkbaseUnit;
using XbrlUtilsUnit;



namespace XbrlSchemaUnit
{
	/// <summary>
	/// Ordered collection of schemas. It can own its schemas, as in a taxonomy-wide list, or only
	/// reference them, as in a schema's list of imported children.
	/// </summary>
	[TUnitName("XbrlSchemaUnit")]
	public class TXbrlSchemaList : IDisposable
	{
		/// <summary>
		/// Stores the underlying TXbrlSchema objects rather than the IXbrlSchema interfaces, so
		/// every read casts back to TXbrlSchema.
		/// </summary>
		internal TObjectList FList;
		/// <summary>
		/// Guard flag that makes a second Dispose call do nothing, so the inner list is freed only
		/// once.
		/// </summary>
		protected internal bool Disposed_;
		internal int GetCount() {
			return FList.Count;
		}
		
		internal TXbrlSchema GetItems(int Index) {
			return (TXbrlSchema)FList[Index];
		}
		
		/// <summary>
		/// With AOwnsObjects true, the VCL TObjectList frees the contained schemas when the list
		/// itself is freed. Passing false makes this a list of references only, which is how
		/// TXbrlSchema keeps its imported children.
		/// </summary>
		public TXbrlSchemaList([System.Runtime.InteropServices.DefaultParameterValue(true)] /*System.Boolean*/ bool AOwnsObjects) {
			FList = new TObjectList(AOwnsObjects );
		}
		
		public virtual void Dispose() {
			if( ! Disposed_ ) {
				FList.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Asks every schema to drop its taxonomy and linkbase references. With an empty list the
		/// stop value is -1, so the do-while is skipped.
		/// </summary>
		public void RemoveReferences() {
			/*System.Int32*/int i;
			{
				/*System.Int32*/int stop167 = FList.Count-1;
				/*System.Int32*/int step167 = 1;
				i = 0;
				if( i <= stop167 ) do {
					((TXbrlSchema)FList[i]).RemoveReferences();
					i += step167;
				} while( i != stop167+1 );
			}
		}
		
		/// <summary>
		/// A null schema is silently ignored. A non-null one is traced to the debugger output and
		/// stored through GetInstance, so its concrete object goes into FList.
		/// </summary>
		public void Add(/*const*/IXbrlSchema Schema) {
			if( Schema != null ) {
				Windows.OutputDebugString(SysUtils.Format("TXbrlSchemaList.Add: FileName:%s", new System.Object[]{Schema.GetFilename()}));
				FList.Add(Schema.GetInstance());
			}
		}
		
		/// <summary>
		/// Linear search using TXbrlUtils.EqualFilenames against each schema's full filename.
		/// Returns the first match, or null when the list is empty or nothing matches.
		/// </summary>
		public IXbrlSchema Find(/*const*/ string aFileName) {
			/*System.Int32*/int i;
			IXbrlSchema result = null;
			{
				/*System.Int32*/int stop168 = FList.Count-1;
				/*System.Int32*/int step168 = 1;
				i = 0;
				if( i <= stop168 ) do {
					if( TXbrlUtils.EqualFilenames(aFileName, ((TXbrlSchema)FList[i]).FFileName) ) {
						result = (TXbrlSchema)FList[i];
						break;
					}
					i += step168;
				} while( i != stop168+1 );
			}
			return result;
		}
		
		/// <summary>
		/// Visits the schemas in index order. Each schema reports itself to the callbacks before
		/// its member lists, filtered by IterateOver.
		/// </summary>
		public void IterateAll(TXbrlIterateCallbacks IterateCallbacks, /*const*/TXbrlIterateOverSet IterateOver) {
			/*System.Int32*/int i;
			{
				/*System.Int32*/int stop169 = FList.Count-1;
				/*System.Int32*/int step169 = 1;
				i = 0;
				if( i <= stop169 ) do {
					((TXbrlSchema)FList[i]).IterateAll(IterateCallbacks, IterateOver);
					i += step169;
				} while( i != stop169+1 );
			}
		}
		
		/// <summary>
		/// Asks each schema's element list in turn and stops at the first non-null hit, so an
		/// earlier schema wins when two define the same reference name. Example: with three schemas
		/// where only index 1 matches, the loop runs for i=0 and i=1, then exits with result set.
		/// </summary>
		public IXbrlElement FindElementByRefName(/*const*/ string aRefName) {
			/*System.Int32*/int i;
			IXbrlElement result = null;
			{
				/*System.Int32*/int stop170 = Count-1;
				/*System.Int32*/int step170 = 1;
				i = 0;
				if( i <= stop170 ) do {
					// The result is overwritten on each pass. This is harmless because the loop
					// condition exits as soon as it is non-null.
					result = this[i].FElementList.FindByRefName(aRefName);
					i += step170;
				} while( !(result != null || i == stop170+1) );
			}
			return result;
		}
		
		/// <summary>
		/// Same first-hit search as FindElementByRefName, but against each schema's complex type
		/// list. An empty list returns null.
		/// </summary>
		public IXbrlComplexType FindTypeByRefName(/*const*/ string aRefName) {
			/*System.Int32*/int i;
			IXbrlComplexType result = null;
			{
				/*System.Int32*/int stop171 = Count-1;
				/*System.Int32*/int step171 = 1;
				i = 0;
				if( i <= stop171 ) do {
					result = this[i].FComplexTypeList.Find(aRefName);
					i += step171;
				} while( !(result != null || i == stop171+1) );
			}
			return result;
		}
		
		/// <summary>
		/// Resolves schemas one by one in list order. Each schema's own flag makes repeated calls
		/// cheap.
		/// </summary>
		public void ResolveReferences() {
			/*System.Int32*/int i;
			{
				/*System.Int32*/int stop172 = FList.Count-1;
				/*System.Int32*/int step172 = 1;
				i = 0;
				if( i <= stop172 ) do {
					((TXbrlSchema)FList[i]).ResolveReferences();
					i += step172;
				} while( i != stop172+1 );
			}
		}
		
		/// <summary>
		/// True only when every schema has FReferencesResolved set. The early break leaves i below
		/// stop+1, which makes the result false. An empty list gives stop=-1, so i stays 0, equals
		/// stop+1, and the result is true.
		/// </summary>
		public /*System.Boolean*/bool AllReferencesResolved() {
			/*System.Int32*/int i;
			/*System.Boolean*/bool result = false;
			{
				/*System.Int32*/int stop173 = FList.Count-1;
				/*System.Int32*/int step173 = 1;
				i = 0;
				if( i <= stop173 ) do {
					if( !((TXbrlSchema)FList[i]).FReferencesResolved ) break;
					i += step173;
				} while( i != stop173+1 );
				if( i == stop173+1 )
					result = true;
			}
			return result;
		}
		
		[System.ComponentModel.Browsable(false)]
		public System.Int32 Count { get {return GetCount();} }
		
		
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[System.ComponentModel.Browsable(false)]
		public TXbrlSchema this[System.Int32 Index] { get {return GetItems(Index);} }
		
		/// <summary>
		/// This and the members below route the standard VCL object services through TObjectHelper.
		/// </summary>
		public void Free() { TObjectHelper.Free(this); }
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
		
		public delegate TXbrlSchemaList TXbrlSchemaListClass(__na21253d601aa31a4612b438b _this);
		[TMethod(4)]
		public static System.String ClassName(TXbrlSchemaList.TXbrlSchemaListClass Self) { return TObjectHelper.ClassName(Self); }
		
		[TMethod(4)]
		public static System.Boolean ClassNameIs(TXbrlSchemaList.TXbrlSchemaListClass Self, /*const*/ string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
		
		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TXbrlSchemaList.TXbrlSchemaListClass Self) { return TObjectHelper.ClassParent(Self); }
		
		[TMethod(4)]
		public static Type ClassInfo(TXbrlSchemaList.TXbrlSchemaListClass Self) { return TObjectHelper.ClassInfo(Self); }
		
		[TMethod(4)]
		public static System.Boolean InheritsFrom(TXbrlSchemaList.TXbrlSchemaListClass Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
		
		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TXbrlSchemaList.TXbrlSchemaListClass Self, /*const*/ string AName) { return TObjectHelper.MethodAddress(Self, AName); }
		
		[TMethod(4)]
		public static System.String MethodName(TXbrlSchemaList.TXbrlSchemaListClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
		
		public Object FieldAddress(/*const*/ string AName) { return TObjectHelper.FieldAddress(this, AName); }
		
		public void Dispatch(ref Object Message) { TObjectHelper.Dispatch(this, ref Message); }
		
		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used.
		/// </summary>
		static TXbrlSchemaList() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlSchemaUnit.Units.XbrlSchemaUnit).TypeHandle); }
	}
	
	[TUnitName("XbrlSchemaUnit")]
	public partial class TXbrlSchema : TXbrlBaseObject, IXbrlSchema, IDisposable
	{
		/// <summary>
		/// Back-reference used to import other schemas. RemoveReferences clears it, after which
		/// imports and on-demand lookups through it can no longer run.
		/// </summary>
		internal IXbrlTaxonomy FTaxonomy;
		/// <summary>
		/// Created non-owning, so imported schemas are not freed when this schema is disposed.
		/// </summary>
		internal TXbrlSchemaList FChildSchemas;
		internal string FFileName;
		/// <summary>
		/// Short-path form of FFileName. TFindRoleType and TFindElement use it as the key of their
		/// visited sets.
		/// </summary>
		internal string FRefFileName;
		internal string FTargetNamespace;
		internal string FTargetURI;
		internal TXbrlRoleTypeList FRoleTypeList;
		internal TXbrlLinkbaseList FLinkbaseList;
		internal TXbrlElementList FElementList;
		internal TXbrlComplexTypeList FComplexTypeList;
		/// <summary>
		/// Set once ResolveReferences has run, so later calls skip the work.
		/// TXbrlSchemaList.AllReferencesResolved reads it.
		/// </summary>
		internal bool FReferencesResolved;
		protected internal bool Disposed_;
		internal string GetFilename() {
			return FFileName;
		}
		
		string IXbrlSchema.GetFilename() {
			return GetFilename();
		}
		
		internal string GetRefFileName() {
			return FRefFileName;
		}
		
		string IXbrlSchema.GetRefFileName() {
			return GetRefFileName();
		}
		
		internal IXbrlTaxonomy GetTaxonomy() {
			return FTaxonomy;
		}
		
		IXbrlTaxonomy IXbrlSchema.GetTaxonomy() {
			return GetTaxonomy();
		}
		
		/// <summary>
		/// Uses a fresh finder for each call, so the set of visited schemas starts empty every
		/// time. The try/finally frees the finder even if the search raises.
		/// </summary>
		internal IXbrlRoleType FindRoleType(/*const*/ string FullPath, /*const*/ string ID) {
			TFindRoleType FR = new TFindRoleType();
			try {
				return FR.Find(this, FullPath, ID);
			} finally {
				FR.Free();
			}
		}
		
		IXbrlRoleType IXbrlSchema.FindRoleType(string FullPath, string ID) {
			return FindRoleType(FullPath, ID);
		}
		
		internal IXbrlElement FindElement(/*const*/ string FullPath, /*const*/ string ID) {
			TFindElement FE = new TFindElement();
			try {
				return FE.Find(this, FullPath, ID);
			} finally {
				FE.Free();
			}
		}
		
		IXbrlElement IXbrlSchema.FindElement(string FullPath, string ID) {
			return FindElement(FullPath, ID);
		}
		
		/// <summary>
		/// Delegates to TFindLabel, freed in finally like the other finders. The return value and
		/// Caption come straight from its Find.
		/// </summary>
		internal bool FindLabel(/*const*/ string FullPath, /*const*/ string Id, /*const*/ string Language, /*out*/ /*WideString*/out string Caption) {
			TFindLabel FL = new TFindLabel();
			try {
				return FL.Find(this, FullPath, Id, Language, out Caption);
			} finally {
				FL.Free();
			}
		}
		
		bool IXbrlSchema.FindLabel(string FullPath, string Id, string Language, out string Caption) {
			return FindLabel(FullPath, Id, Language, out Caption);
		}
		
		/// <summary>
		/// Delegates to the linkbase list, which holds every linkbase imported by linkbaseRef in
		/// this schema only.
		/// </summary>
		internal IXbrlLinkbaseContent FindLinkbaseContent(/*const*/ string Role) {
			return FLinkbaseList.FindLinkbaseContent(Role);
		}
		
		IXbrlLinkbaseContent IXbrlSchema.FindLinkbaseContent(string Role) {
			return FindLinkbaseContent(Role);
		}
		
		/// <summary>
		/// Searches only this schema's own role types by ID, with no descent into imports. The
		/// finder classes call it once they reach the right schema.
		/// </summary>
		internal IXbrlRoleType FindRoleType(/*const*/ string ID) {
			return FRoleTypeList.Find(ID);
		}
		
		/// <summary>
		/// Searches only this schema's own elements by ID. The finder classes call it after
		/// matching the file path.
		/// </summary>
		internal IXbrlElement FindElement(/*const*/ string ID) {
			return FElementList.Find(ID);
		}
		
		internal void AddRoleType(/*const*/IXMLNode Node) {
			FRoleTypeList.Add(new TXbrlRoleType(Node));
		}
		
		/// <summary>
		/// Elements are built with FTargetNamespace, so Load must set the namespace before the
		/// children are walked.
		/// </summary>
		internal void AddElement(/*const*/IXMLNode Node) {
			FElementList.Add(new TXbrlElement( FTargetNamespace, Node ));
		}
		
		/// <summary>
		/// Complex types are loaded with the current target namespace as well. The true flag is
		/// passed straight to TXbrlComplexType.Load.
		/// </summary>
		internal void AddComplexType(/*const*/IXMLNode Node) {
			var complexType = new TXbrlComplexType();
			complexType.Load(Node, true, FTargetNamespace);
			FComplexTypeList.Add(complexType);
		}
		
		/// <summary>
		/// The href attribute is validated against BasePath, and an empty result skips the node. An
		/// href already present in the linkbase list is not loaded a second time.
		/// </summary>
		internal void ImportLinkbase(/*const*/ string BasePath, /*const*/IXMLNode Node) {
			TXbrlLinkbase Linkbase;
			/*const*/ string href = TXbrlUtils.ValidateFilename(TXbrlUtils.GetAttributeStr(Node, "href"), BasePath);
			if( href != "" )
				if( ! FLinkbaseList.Find(href) ) {
					// The linkbase is added to the list before Load runs, so the list already
					// holds it if loading raises.
					Linkbase = new TXbrlLinkbase(Node, href);
					FLinkbaseList.Add(Linkbase);
					Linkbase.Load();
				}
		}
		
		/// <summary>
		/// Walks the direct children of Parent and descends only into annotation and appinfo nodes,
		/// because linkbaseRef and roleType entries sit inside them. Children with any other local
		/// name are ignored. Example: schema &gt; annotation &gt; appinfo &gt; linkbaseRef reaches
		/// ImportLinkbase after two recursive calls with the same BasePath.
		/// </summary>
		internal void IterateLinkBaseAndImportFiles(/*const*/IXMLNode Parent, /*const*/ string BasePath) {
			/*System.Int32*/int i;
			{
				/*System.Int32*/int stop174 = Parent.GetChildNodes().GetCount()-1;
				/*System.Int32*/int step174 = 1;
				i = 0;
				if( i <= stop174 ) do {
					/*const*/IXMLNode Child = Parent.GetChildNodes().Get(i);
					if( Child.GetLocalName() == "annotation" )
						IterateLinkBaseAndImportFiles(Child, BasePath);
					else
						if( Child.GetLocalName() == "appinfo" )
							IterateLinkBaseAndImportFiles(Child, BasePath);
						else
							if( Child.GetLocalName() == "import" )
								FChildSchemas.Add(FTaxonomy.ImportSchema(BasePath, Child));
							else
								if( Child.GetLocalName() == "linkbaseRef" )
									ImportLinkbase(BasePath, Child);
								else
									if( Child.GetLocalName() == "roleType" )
										AddRoleType(Child);
									else
										if( Child.GetLocalName() == "element" )
											AddElement(Child);
										else
											if( Child.GetLocalName() == "complexType" )
												AddComplexType(Child);
					i += step174;
				} while( i != stop174+1 );
			}
		}
		
		/// <summary>
		/// The schema is always passed to HandleSchema first. Each member list is visited only when
		/// its flag is in IterateOver, and child schemas are not visited from here.
		/// </summary>
		internal void IterateAll(TXbrlIterateCallbacks IterateCallbacks, /*const*/TXbrlIterateOverSet IterateOver) {
			IterateCallbacks.HandleSchema(this);
			if( (IterateOver & TXbrlIterateOverSet.ioRoleType) != 0 )
				FRoleTypeList.IterateAll(IterateCallbacks);
			if( (IterateOver & TXbrlIterateOverSet.ioLinkBase) != 0 )
				FLinkbaseList.IterateAll(IterateCallbacks);
			if( (IterateOver & TXbrlIterateOverSet.ioElement) != 0 )
				FElementList.IterateAll(IterateCallbacks);
			if( (IterateOver & TXbrlIterateOverSet.ioComplexType) != 0 )
				FComplexTypeList.IterateAll(IterateCallbacks);
		}
		
		/// <summary>
		/// Runs at most once per schema. Linkbase references are resolved before element
		/// references, both with this schema as context.
		/// </summary>
		internal void ResolveReferences() {
			if( ! FReferencesResolved ) {
				Windows.OutputDebugString(SysUtils.Format("TXbrlSchema.ResolveReferences: FileName:%s", new System.Object[]{FFileName}));
				FLinkbaseList.ResolveReferences(this);
				FElementList.ResolveReferences(this);
				FReferencesResolved = true;
			}
		}
		
		/// <summary>
		/// Clears the taxonomy back-reference and has the linkbases drop theirs. Element and role
		/// lists are left as they are.
		/// </summary>
		internal void RemoveReferences() {
			FTaxonomy = null;
			FLinkbaseList.RemoveReferences();
		}
		
		/// <summary>
		/// Only builds empty containers and the short filename. Nothing is read from disk until
		/// Load is called.
		/// </summary>
		public TXbrlSchema(/*const*/IXbrlTaxonomy aTaxonomy, string aFileName) {
			FTaxonomy = aTaxonomy;
			FChildSchemas = new TXbrlSchemaList(false );
			FFileName = aFileName;
			FRefFileName = SysUtils.ExtractShortPathName(FFileName);
			FRoleTypeList = new TXbrlRoleTypeList();
			FLinkbaseList = new TXbrlLinkbaseList();
			FElementList = new TXbrlElementList();
			FComplexTypeList = new TXbrlComplexTypeList();
		}
		
		/// <summary>
		/// Frees the owned member lists once. FChildSchemas is freed too, but being non-owning it
		/// leaves the imported schemas alive.
		/// </summary>
		public virtual void Dispose() {
			if( ! Disposed_ ) {
				FComplexTypeList.Free();
				FChildSchemas.Free();
				FElementList.Free();
				FLinkbaseList.Free();
				FRoleTypeList.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Order matters here. The document is parsed first, then the target namespace and URI are
		/// read from it, and only then are the children walked, because AddElement and
		/// AddComplexType need FTargetNamespace. BasePath is the schema's folder, so relative hrefs
		/// and imports resolve next to the file.
		/// </summary>
		public void Load() {
			Windows.OutputDebugString(SysUtils.Format("TXbrlSchema.Load: FileName:%s", new System.Object[]{FFileName}));
			/*const*/IXMLDocument root = XmlDoc.LoadXMLDocument(FFileName);
			FTargetNamespace = GetTargetNamespace(root, out FTargetURI);
			IterateLinkBaseAndImportFiles(root.GetDocumentElement(), SysUtils.ExtractFilePath(FFileName));
		}
		
		[System.ComponentModel.Browsable(false)]
		public TXbrlLinkbaseList LinkbaseList { get {return FLinkbaseList;} }
		
		[System.ComponentModel.Browsable(false)]
		public string TargetNamespace { get {return FTargetNamespace;} }
		
		[System.ComponentModel.Browsable(false)]
		public string TargetURI { get {return FTargetURI;} }
		
		static TXbrlSchema() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlSchemaUnit.Units.XbrlSchemaUnit).TypeHandle); }
		
		/// <summary>
		/// Returns the concrete object behind the interface. TXbrlSchemaList.Add and the finders
		/// cast the result to TXbrlSchema.
		/// </summary>
		protected internal new Object GetInstance() {
			return base.GetInstance();
		}
		
		Object IXbrlSchema.GetInstance() {
			return GetInstance();
		}
	}
	
	
	/// <summary>
	/// One-shot depth-first search for a role type through a schema's import graph. Create a new
	/// instance per lookup, because FSearchedSchemas keeps entries between calls.
	/// </summary>
	internal class TFindRoleType : IDisposable
	{
		/// <summary>
		/// Short filenames of the schemas already entered in this search. It stops cyclic or
		/// diamond-shaped imports from being searched twice or recursing forever.
		/// </summary>
		internal TStringList FSearchedSchemas;
		protected internal bool Disposed_;
		/// <summary>
		/// Walks Schemas depth-first and marks each one visited before examining it. A schema whose
		/// full filename matches FullPath is searched for ID and sets SchemaFound, even when the ID
		/// is missing. Any other schema is searched through its own children. The loop stops at the
		/// first non-null result; otherwise it goes on to the next sibling.
		/// </summary>
		internal IXbrlRoleType FindRoleTypeInChildSchemas(TXbrlSchemaList Schemas, /*const*/ string FullPath, /*const*/ string ID, /*var*/ref /*System.Boolean*/bool SchemaFound) {
			TXbrlSchema XS;
			/*System.Int32*/int i;
			IXbrlRoleType result = null;
			{
				/*System.Int32*/int stop175 = Schemas.Count-1;
				/*System.Int32*/int step175 = 1;
				i = 0;
				if( i <= stop175 ) do {
					/*const*/IXbrlSchema Schema = Schemas[i];
					XS = (TXbrlSchema)Schema.GetInstance();
					if( FSearchedSchemas.IndexOf(XS.FRefFileName) == -1 ) {
						FSearchedSchemas.Add(XS.FRefFileName);
						if( TXbrlUtils.EqualFilenames(FullPath, Schema.GetFilename()) ) {
							result = XS.FindRoleType(ID);
							SchemaFound = true;
						} else
							result = FindRoleTypeInChildSchemas(XS.FChildSchemas, FullPath, ID, ref SchemaFound);
						if( result != null ) break;
					}
					i += step175;
				} while( i != stop175+1 );
			}
			return result;
		}
		
		public TFindRoleType() {
			FSearchedSchemas = new TStringList();
		}
		
		public virtual void Dispose() {
			if( ! Disposed_ ) {
				FSearchedSchemas.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// The starting schema counts as the target when only the file name parts match, ignoring
		/// folders and case. Otherwise the import graph is searched. Only when no schema in the
		/// graph has FullPath is that file imported through the taxonomy, added as a child, and
		/// searched. If the schema was found but lacks ID, the result stays null without importing.
		/// </summary>
		public IXbrlRoleType Find(TXbrlSchema Schema, /*const*/ string FullPath, /*const*/ string ID) {
			IXbrlRoleType result;
			/*System.Boolean*/bool SchemaFound;
			if( SysUtils.AnsiSameText(SysUtils.ExtractFileName(FullPath), SysUtils.ExtractFileName(Schema.FFileName)) )
				result = Schema.FindRoleType(ID);
			else {
				SchemaFound = false;
				result = FindRoleTypeInChildSchemas(Schema.FChildSchemas, FullPath, ID, ref SchemaFound);
				if( result == null && ! SchemaFound ) {
					/*const*/IXbrlSchema ChildSchema = Schema.FTaxonomy.ImportSchema(FullPath);
					if( ChildSchema != null ) {
						// Recording the new import as a child lets later lookups find it through
						// the graph instead of importing it again.
						Schema.FChildSchemas.Add(ChildSchema);
						result = ((TXbrlSchema)ChildSchema.GetInstance()).FindRoleType(ID);
					}
				}
			}
			return result;
		}
		
		public void Free() { TObjectHelper.Free(this); }
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
		
		public delegate TFindRoleType TFindRoleTypeClass(__na21253d601aa31a4612b438b _this);
		[TMethod(4)]
		public static System.String ClassName(TFindRoleType.TFindRoleTypeClass Self) { return TObjectHelper.ClassName(Self); }
		
		[TMethod(4)]
		public static System.Boolean ClassNameIs(TFindRoleType.TFindRoleTypeClass Self, /*const*/ string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
		
		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TFindRoleType.TFindRoleTypeClass Self) { return TObjectHelper.ClassParent(Self); }
		
		[TMethod(4)]
		public static Type ClassInfo(TFindRoleType.TFindRoleTypeClass Self) { return TObjectHelper.ClassInfo(Self); }
		
		[TMethod(4)]
		public static System.Boolean InheritsFrom(TFindRoleType.TFindRoleTypeClass Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
		
		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TFindRoleType.TFindRoleTypeClass Self, /*const*/ string AName) { return TObjectHelper.MethodAddress(Self, AName); }
		
		[TMethod(4)]
		public static System.String MethodName(TFindRoleType.TFindRoleTypeClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
		
		public Object FieldAddress(/*const*/ string AName) { return TObjectHelper.FieldAddress(this, AName); }
		
		public void Dispatch(ref Object Message) { TObjectHelper.Dispatch(this, ref Message); }
		
		static TFindRoleType() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlSchemaUnit.Units.XbrlSchemaUnit).TypeHandle); }
	}
	
	/// <summary>
	/// Same search as TFindRoleType, but it returns an element. Use a new instance for each lookup
	/// so the visited set starts empty.
	/// </summary>
	internal class TFindElement : IDisposable
	{
		internal TStringList FSearchedSchemas;
		protected internal bool Disposed_;
		/// <summary>
		/// Depth-first over Schemas with the shared visited set. A schema whose full path matches
		/// FullPath is searched by ID and sets SchemaFound, and the walk ends at the first element
		/// found. Example: A imports B and C, C imports B, and B is the target; B is visited under
		/// A and skipped under C.
		/// </summary>
		internal IXbrlElement FindElementInChildSchemas(TXbrlSchemaList Schemas, /*const*/ string FullPath, /*const*/ string ID, /*var*/ref /*System.Boolean*/bool SchemaFound) {
			TXbrlSchema XS;
			/*System.Int32*/int i;
			IXbrlElement result = null;
			{
				/*System.Int32*/int stop176 = Schemas.Count-1;
				/*System.Int32*/int step176 = 1;
				i = 0;
				if( i <= stop176 ) do {
					/*const*/IXbrlSchema Schema = Schemas[i];
					XS = (TXbrlSchema)Schema.GetInstance();
					if( FSearchedSchemas.IndexOf(XS.FRefFileName) == -1 ) {
						FSearchedSchemas.Add(XS.FRefFileName);
						if( TXbrlUtils.EqualFilenames(FullPath, Schema.GetFilename()) ) {
							result = XS.FindElement(ID);
							SchemaFound = true;
						} else
							result = FindElementInChildSchemas(XS.FChildSchemas, FullPath, ID, ref SchemaFound);
						if( result != null ) break;
					}
					i += step176;
				} while( i != stop176+1 );
			}
			return result;
		}
		
		public TFindElement() {
			FSearchedSchemas = new TStringList();
		}
		
		public virtual void Dispose() {
			if( ! Disposed_ ) {
				FSearchedSchemas.Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Matches the starting schema by file name alone, ignoring folders and case. Otherwise it
		/// searches the imports, and imports FullPath on demand only when no schema in the graph
		/// matched that path.
		/// </summary>
		public IXbrlElement Find(TXbrlSchema Schema, /*const*/ string FullPath, /*const*/ string ID) {
			IXbrlElement result;
			/*System.Boolean*/bool SchemaFound;
			if( SysUtils.AnsiSameText(SysUtils.ExtractFileName(Schema.FFileName), SysUtils.ExtractFileName(FullPath)) )
				result = Schema.FindElement(ID);
			else {
				SchemaFound = false;
				result = FindElementInChildSchemas(Schema.FChildSchemas, FullPath, ID, ref SchemaFound);
				if( result == null && ! SchemaFound ) {
					/*const*/IXbrlSchema ChildSchema = Schema.FTaxonomy.ImportSchema(FullPath);
					if( ChildSchema != null ) {
						// Added to the non-owning child list so later lookups reach this schema
						// without importing it again.
						Schema.FChildSchemas.Add(ChildSchema);
						result = ((TXbrlSchema)ChildSchema.GetInstance()).FindElement(ID);
					}
				}
			}
			return result;
		}
		
		public void Free() { TObjectHelper.Free(this); }
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
		
		public delegate TFindElement TFindElementClass(__na21253d601aa31a4612b438b _this);
		[TMethod(4)]
		public static System.String ClassName(TFindElement.TFindElementClass Self) { return TObjectHelper.ClassName(Self); }
		
		[TMethod(4)]
		public static System.Boolean ClassNameIs(TFindElement.TFindElementClass Self, /*const*/ string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
		
		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TFindElement.TFindElementClass Self) { return TObjectHelper.ClassParent(Self); }
		
		[TMethod(4)]
		public static Type ClassInfo(TFindElement.TFindElementClass Self) { return TObjectHelper.ClassInfo(Self); }
		
		[TMethod(4)]
		public static System.Boolean InheritsFrom(TFindElement.TFindElementClass Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
		
		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(TFindElement.TFindElementClass Self, /*const*/ string AName) { return TObjectHelper.MethodAddress(Self, AName); }
		
		[TMethod(4)]
		public static System.String MethodName(TFindElement.TFindElementClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
		
		public Object FieldAddress(/*const*/ string AName) { return TObjectHelper.FieldAddress(this, AName); }
		
		public void Dispatch(ref Object Message) { TObjectHelper.Dispatch(this, ref Message); }
		
		static TFindElement() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlSchemaUnit.Units.XbrlSchemaUnit).TypeHandle); }
	}
	
}
