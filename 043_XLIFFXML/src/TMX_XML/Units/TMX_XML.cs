/*
 * Binds XML documents whose root element is "tmx" to the TXMLTmxType data binding. The binding can
 * be taken from an existing document, from a file or from a new empty document. All three paths
 * call GetDocBinding with the same root name, class and TargetNamespace, so they return the same
 * kind of interface.
 */
namespace TMX_XML.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	
	
	public sealed class TMX_XML
	{
		/// <summary>
		/// Passed as the namespace argument to every GetDocBinding call in this class.
		/// </summary>
		public const string TargetNamespace = "";
		
		#region External file references
		static TMX_XML()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMX_XML).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LocalizationUtilsUnit.Units.LocalizationUtilsUnit).TypeHandle);
			TMX_XML.@_InitExe();
		}
		
		/// <summary>
		/// Does not load or activate Doc; it only asks the caller's document for its "tmx" binding.
		/// </summary>
		public static IXMLTmxType GetTmx(Borland.Vcl.IXMLDocument Doc)
		{
			return ((IXMLTmxType)(Doc.GetDocBinding("tmx", typeof(TXMLTmxType), TargetNamespace)));
		}
		
		public static IXMLTmxType LoadTmx([System.Runtime.InteropServices.In()] string FileName)
		{
			IXMLTmxType Result;
			Borland.Vcl.IXMLDocument LDoc;
			// The document is created with a null owner, so no component owns it; the caller keeps
			// the only reference through the returned binding.
			LDoc = new Borland.Vcl.TXMLDocument(null);
			// This replaces every parse option with poPreserveWhiteSpace alone, and it is set
			// before LoadFromFile so that it applies while the file is parsed. Any exception from
			// LoadFromFile is not caught and reaches the caller.
			LDoc.SetParseOptions(Borland.Vcl.TParseOptions.@poPreserveWhiteSpace);
			LDoc.LoadFromFile(FileName);
			Result = ((IXMLTmxType)(LDoc.GetDocBinding("tmx", typeof(TXMLTmxType), TargetNamespace)));
			return Result;
		}
		
		public static IXMLTmxType NewTmx()
		{
			// Creates an XML version 1.0 document and binds its root as "tmx". Unlike LoadXliff in
			// XLIFF_XML, it sets no parse options.
			return ((IXMLTmxType)(Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0").GetDocBinding("tmx", typeof(TXMLTmxType), TargetNamespace)));
		}
		
		public static void @_InitExe()
		{
		}
		#endregion
		#region _PInvoke
		private sealed class _PInvoke
		{
			internal IXMLTmxType IXMLTmxType;
			internal IXMLHeaderType IXMLHeaderType;
			internal IXMLBodyType IXMLBodyType;
			internal IXMLTuType IXMLTuType;
			internal IXMLTuvType IXMLTuvType;
			internal TXMLTmxType TXMLTmxType;
			internal TXMLHeaderType TXMLHeaderType;
			internal TXMLBodyType TXMLBodyType;
			internal TXMLTuType TXMLTuType;
			internal TXMLTuvType TXMLTuvType;
		}
		#endregion
	}
}
