/*
 * Keeps every schema of a taxonomy in one list. Load creates the main schema, lists it, loads it,
 * then repeats reference passes until the list reports all references resolved. ImportSchema adds
 * a schema by location and reuses any schema already listed under that file name. Element, type
 * and linkbase-content lookups go to the schema list. The language list and linkbase-kind set are
 * each gathered once, by iterating all linkbases with a callback class, and then cached.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using XbrlLabelUnit;
using XbrlLinkbaseUnit;
using XbrlPackageTypes;
using XbrlSchemaUnit;
using XbrlUtilsUnit;


namespace XbrlTaxonomyUnit
{
	[TUnitName("XbrlTaxonomyUnit")]
	public class TXbrlTaxonomy : TXbrlBaseObject, IXbrlTaxonomy, IDisposable
	{
		internal IXbrlSchema FMainSchema;
		
		internal TXbrlSchemaList FSchemaList;
		
		internal TStringList FLanguages;
		
		internal TXbrlLinkbaseKindSet FLinkbaseKinds;
		
		internal bool FLinkbaseKindsResolved;
		
		protected internal bool Disposed_;

		internal IXbrlSchema ImportSchema([In] string BasePath, [In] IXMLNode Node)
		{
			TXbrlSchema NewSchema = null;
			IXbrlSchema result = null;
			// The schemaLocation attribute is checked against BasePath; an empty result returns
			// null and adds nothing.
			string FNFilename = TXbrlUtils.ValidateFilename(TXbrlUtils.GetAttributeStr(Node, "schemaLocation"), BasePath);
			if (!string.IsNullOrEmpty(FNFilename))
			{
				result = FSchemaList.Find(FNFilename);
				if (result == null)
				{
					NewSchema = new TXbrlSchema(this, FNFilename);
					// The schema is listed before it loads, so a lookup made during loading finds
					// it instead of creating a second copy.
					FSchemaList.Add(NewSchema);
					NewSchema.Load();
					result = NewSchema;
				}
			}
			return result;
		}
		
		IXbrlSchema IXbrlTaxonomy.ImportSchema(string BasePath, IXMLNode Node)
		{
			return this.ImportSchema(BasePath, Node);
		}

		internal IXbrlSchema ImportSchema([In] string FullPath)
		{
			TXbrlSchema NewSchema = null;
			IXbrlSchema result;
			if (string.IsNullOrEmpty(FullPath))
			{
				result = null;
			}
			else
			{
				// Same reuse-or-load rule as the node-based overload, with the path used as given.
				result = FSchemaList.Find(FullPath);
				if (result == null)
				{
					NewSchema = new TXbrlSchema(this, FullPath);
					FSchemaList.Add(NewSchema);
					NewSchema.Load();
					result = NewSchema;
				}
			}
			return result;
		}
		
		IXbrlSchema IXbrlTaxonomy.ImportSchema(string FullPath)
		{
			return this.ImportSchema(FullPath);
		}
		
		internal IXbrlLinkbaseContent FindLinkbaseContent([In] string SchemaFileName, [In] string Role)
		{
			int I = 0;
			IXbrlLinkbaseContent result = null;
			// The named schema is tried first. If it is unknown or lacks the role, every listed
			// schema is tried in order, the named one included again, and the first hit is
			// returned.
			IXbrlSchema Schema = FSchemaList.Find(SchemaFileName);
			if (Schema != null)
			{
				result = Schema.FindLinkbaseContent(Role);
			}
			else
			{
				result = null;
			}
			for (I = 0; (result == null) && (I < FSchemaList.Count); I++)
			{
				Schema = FSchemaList[I];
				result = Schema.FindLinkbaseContent(Role);
			}
			return result;
		}
		
		IXbrlLinkbaseContent IXbrlTaxonomy.FindLinkbaseContent(string SchemaFileName, string Role)
		{
			return this.FindLinkbaseContent(SchemaFileName, Role);
		}
		
		internal void ResolveReferences()
		{
			// Passes repeat until the list reports everything resolved, with no limit on their
			// number.
			while (!FSchemaList.AllReferencesResolved())
			{
				FSchemaList.ResolveReferences();
			}
		}
		
		internal TStringList GetLanguages()
		{
			TXbrlTaxonomy.TGetlanguagesCallbacks I = null;
			// Built on first use and cached, so schemas added later are not reflected. The list
			// belongs to the taxonomy and is freed in Dispose.
			if (FLanguages == null)
			{
				FLanguages = new TStringList();
				I = new TXbrlTaxonomy.TGetlanguagesCallbacks();
				try
				{
					FSchemaList.IterateAll(I, TXbrlIterateOverSet.ioLinkBase);
					// Assign copies the entries, so the callback object and its list can be freed
					// right after.
					FLanguages.Assign(I.FLanguages);
				}
				finally
				{
					I.Free();
				}
			}
			return FLanguages;
		}
		
		internal TXbrlLinkbaseKindSet GetLinkbaseKinds()
		{
			TXbrlTaxonomy.TGetLinkbaseKindsCallbacks I = null;
			// A separate flag marks the cache, because an empty set is a valid result.
			if (!FLinkbaseKindsResolved)
			{
				I = new TXbrlTaxonomy.TGetLinkbaseKindsCallbacks();
				try
				{
					FSchemaList.IterateAll(I, TXbrlIterateOverSet.ioLinkBase);
					FLinkbaseKinds = I.FLinkbaseKinds;
				}
				finally
				{
					I.Free();
				}
				FLinkbaseKindsResolved = true;
			}
			return FLinkbaseKinds;
		}
		
		internal string GetSchemaRef()
		{
			// Returns only the file-name part of the main schema's path, so Load must have run.
			return SysUtils.ExtractFileName(FMainSchema.GetFilename());
		}
		
		public TXbrlTaxonomy()
		: base()
		{
			FSchemaList = new TXbrlSchemaList(true);
		}
		
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FMainSchema = null;
				// References are removed before the list is freed.
				FSchemaList.RemoveReferences();
				FSchemaList.Free();
				FLanguages.Free();
				Disposed_ = true;
			}
		}
		
		public void Load(string Filename)
		{
			// The main schema is listed before it loads, and references are resolved only after
			// loading ends.
			FMainSchema = new TXbrlSchema(this, Filename);
			FSchemaList.Add(FMainSchema);
			FMainSchema.Load();
			ResolveReferences();
		}
		
		public void IterateAll(TXbrlIterateCallbacks IterateCallbacks, [In] TXbrlIterateOverSet IterateOver)
		{
			FSchemaList.IterateAll(IterateCallbacks, IterateOver);
		}
		
		public IXbrlElement FindElement([In] string aRefName)
		{
			return FSchemaList.FindElementByRefName(aRefName);
		}
		
		public IXbrlComplexType FindType([In] string aRefName)
		{
			return FSchemaList.FindTypeByRefName(aRefName);
		}
		
		[Browsable(false)]
		public string SchemaRef
		{
			get
			{
				return this.GetSchemaRef();
			}
		}
		
		[Browsable(false)]
		public TXbrlSchemaList SchemaList
		{
			get
			{
				return FSchemaList;
			}
		}
		
		[Browsable(false)]
		public TStringList Languages
		{
			get
			{
				return this.GetLanguages();
			}
		}
		
		[Browsable(false)]
		public TXbrlLinkbaseKindSet LinkbaseKinds
		{
			get
			{
				return this.GetLinkbaseKinds();
			}
		}
				
		static TXbrlTaxonomy()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.XbrlTaxonomyUnit).TypeHandle);
		}
		
		protected internal new object GetInstance()
		{
			return base.GetInstance();
		}
		
		object IXbrlTaxonomy.GetInstance()
		{
			return this.GetInstance();
		}
		
		internal class TGetlanguagesCallbacks : TXbrlIterateCallbacks, IDisposable
		{
			internal TStringList FLanguages;
			
			protected internal bool Disposed_;
			
			public TGetlanguagesCallbacks()
			: base()
			{
				FLanguages = new TStringList();
				// Sorted with dupIgnore, so each language appears once; labels in "en", "de", "en"
				// give "de", "en".
				FLanguages.Sorted = true;
				FLanguages.Duplicates = TDuplicates.dupIgnore;
			}
			
			public virtual void Dispose()
			{
				if (!Disposed_)
				{
					FLanguages.Free();
					Disposed_ = true;
				}
			}
			
			public override void HandleLinkbaseItem([In] IXbrlLinkbaseItem LinkbaseItem)
			{
				// Only label items add their language; other linkbase items are ignored.
				if (LinkbaseItem.GetInstance() is TXbrlLabel)
				{
					FLanguages.Add(((TXbrlLabel)(LinkbaseItem.GetInstance())).Lang);
				}
			}
			
			static TGetlanguagesCallbacks()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Units.XbrlTaxonomyUnit).TypeHandle);
			}
		}
		
		internal class TGetLinkbaseKindsCallbacks : TXbrlIterateCallbacks
		{
			internal TXbrlLinkbaseKindSet FLinkbaseKinds;
			
			public unsafe override void HandleLinkbase([In] IXbrlLinkBase LinkBase)
			{
				fixed (TXbrlLinkbaseKindSet* set = &FLinkbaseKinds)
				{
					// Each kind sets the bit of its ordinal in the set's first byte; ordinal 3 ORs
					// in 8, and ordinals of 8 or more are skipped.
					TXbrlLinkbaseKind aMember = ((TXbrlLinkbase)(LinkBase.GetInstance())).Kind;
					if ((byte)aMember < 8)
					{
						*((byte*)set) = (byte)(*((byte*)set) | (1 << (byte)aMember));
					}
				}
			}

			static TGetLinkbaseKindsCallbacks()
			{
				RuntimeHelpers.RunClassConstructor(typeof(Units.XbrlTaxonomyUnit).TypeHandle);
			}
			
			public TGetLinkbaseKindsCallbacks()
			: base()
			{
			}
		}
	}
}
