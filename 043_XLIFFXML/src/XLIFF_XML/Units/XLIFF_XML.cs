/*
 * Binds XML documents whose root element is "xliff" to TXMLXliffType and reads a child element's
 * text with a fallback. Loaded and new documents are both activated and told to keep whitespace,
 * at the VCL level and on the underlying DOM, before any content goes in. GetString turns any
 * lookup failure into an empty string, so callers never see an exception from it.
 */
namespace XLIFF_XML.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	public sealed class XLIFF_XML
	{
		public const string TargetNamespace = "";
		
		#region External file references
		static XLIFF_XML()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XLIFF_XML).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationUtilsUnit.Units.LocalizationUtilsUnit).TypeHandle);
			XLIFF_XML.@_InitExe();
		}
		
		/// <summary>
		/// Only asks the caller's document for its "xliff" binding. It does not change that
		/// document's options or active state.
		/// </summary>
		public static IXMLXliffType GetXliff(Borland.Vcl.IXMLDocument Doc)
		{
			return ((IXMLXliffType)(Doc.GetDocBinding("xliff", typeof(TXMLXliffType), TargetNamespace)));
		}
		
		public static IXMLXliffType LoadXliff([System.Runtime.InteropServices.In()] string FileName)
		{
			IXMLXliffType Result;
			Borland.Vcl.IXMLDocument LDoc;
			LDoc = new Borland.Vcl.TXMLDocument(null);
			// The document is activated first so that GetDOMDocument below has a DOM to return.
			LDoc.SetActive(true);
			// OR-ing the flag keeps any parse options that are already set and adds whitespace
			// preservation to them.
			LDoc.SetParseOptions(LDoc.GetParseOptions() | Borland.Vcl.TParseOptions.@poPreserveWhiteSpace);
			((Borland.Vcl.IDOMParseOptions)(LDoc.GetDOMDocument())).@preserveWhiteSpace = true;
			// Loads only after both whitespace settings are in place, so they apply during
			// parsing. Load failures are not caught here.
			LDoc.LoadFromFile(FileName);
			Result = ((IXMLXliffType)(LDoc.GetDocBinding("xliff", typeof(TXMLXliffType), TargetNamespace)));
			return Result;
		}
		
		/// <summary>
		/// Follows the same activate-then-preserve-whitespace steps as LoadXliff on a new XML
		/// version 1.0 document, so documents built here and documents read from disk treat
		/// whitespace alike.
		/// </summary>
		public static IXMLXliffType NewXliff()
		{
			IXMLXliffType Result;
			Borland.Vcl.IXMLDocument LDoc;
			LDoc = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
			LDoc.SetActive(true);
			LDoc.SetParseOptions(LDoc.GetParseOptions() | Borland.Vcl.TParseOptions.@poPreserveWhiteSpace);
			((Borland.Vcl.IDOMParseOptions)(LDoc.GetDOMDocument())).@preserveWhiteSpace = true;
			Result = ((IXMLXliffType)(LDoc.GetDocBinding("xliff", typeof(TXMLXliffType), TargetNamespace)));
			return Result;
		}
		
		/// <summary>
		/// Returns the text of the child element named ElementName. Whatever the lookup or GetText
		/// throws, for example when the element is absent, the result is "" instead.
		/// </summary>
		internal static string GetString(Borland.Vcl.IXMLNodeList ChildNodes, string ElementName)
		{
			string Result;
			try
			{
				Result = ChildNodes.GetNode(ElementName).GetText();
			}
			catch (System.Exception E)
			{
				object TempObject0;
				// A thrown object that does not derive from Exception arrives wrapped in
				// RuntimeWrappedException. It is unwrapped so that the runtime's current-exception
				// slot holds the object that was actually thrown.
				TempObject0 = (E is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)(E)).WrappedException : E);
				Borland.Delphi.Units.System.__CurrentException = TempObject0;
				Result = "";
				// The slot is cleared before leaving the handler, so later code does not see this
				// exception as the current one.
				Borland.Delphi.Units.System.@__CurrentException = null;
			}
			return Result;
		}
		
		public static void @_InitExe()
		{
		}
		#endregion
		#region _PInvoke
		/// <summary>
		/// This private nested type holds one field per XLIFF binding interface and class, and only
		/// this class can reach them.
		/// </summary>
		private sealed class _PInvoke
		{
			internal IXMLXliffType IXMLXliffType;
			internal IXMLFileType IXMLFileType;
			internal IXMLHeaderType IXMLHeaderType;
			internal IXMLPropGroupType IXMLPropGroupType;
			internal IXMLPropType IXMLPropType;
			internal IXMLBodyType IXMLBodyType;
			internal IXMLTransUnitType IXMLTransUnitType;
			internal TXMLXliffType TXMLXliffType;
			internal TXMLFileType TXMLFileType;
			internal TXMLHeaderType TXMLHeaderType;
			internal TXMLPropgroupType TXMLPropgroupType;
			internal TXMLPropType TXMLPropType;
			internal TXMLBodyType TXMLBodyType;
			internal TXMLTransunitType TXMLTransunitType;
		}
		#endregion
	}
}
