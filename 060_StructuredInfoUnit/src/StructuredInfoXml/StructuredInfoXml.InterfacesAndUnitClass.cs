/*
 * Declares the XML binding interfaces for a document whose root element is structured-info: a root
 * with caption, metadata and table; a table with column definitions and table data; column
 * definitions and rows as indexed collections with Add and Insert; and a column carrying name,
 * caption, visibility, alignment, width, data type, calculation, expression, format and sort. The
 * unit class's static constructor forces the XML, Classes, Variants and StructuredInfoMisc units
 * first. Its four static entry points each obtain an IXMLDocument (given, loaded from a file,
 * loaded from a stream or newly created) and bind its structured-info element through
 * TXMLStructuredinfoType.ac.ce.
 */
#pragma warning disable 1591

namespace StructuredInfoXml
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using StructuredInfoMisc;

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoXml")]
	[Guid("2D358EA3-C769-40BF-8F6A-E1783DED6F0E")]
	public interface IXMLStructuredinfoType : IXMLNode
	{
		[Browsable(false)]
		string Caption { get; set; }
		[Browsable(false)]
		Borland.Vcl.IXMLNode Metadata { get;}
		[Browsable(false)]
		IXMLTableType Table { get;}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoXml")]
	[Guid("9202E606-59B7-4439-8140-3AA6EECD2A04")]
	public interface IXMLTableType : IXMLNode
	{
		[Browsable(false)]
		IXMLColumndefType Columndef { get;}
		[Browsable(false)]
		IXMLTabledataType Tabledata { get;}
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoXml")]
	[Guid("5870D181-6842-48A2-A4C4-AEADF44E8548")]
	public interface IXMLColumndefType : IXMLNodeCollection
	{
		/// <summary>
		/// Widthunit sits on the column collection, while each column only carries an int Width.
		/// </summary>
		[Browsable(false)]
		StructuredInfoMisc.TWidthUnit Widthunit { get; set; }
		/// <summary>
		/// IndexerName makes the indexer appear as Column to languages that use named indexed
		/// properties; C# callers still index the collection directly.
		/// </summary>
		[IndexerName("Column")]
		[Browsable(false)]
		IXMLColumnType this[int Index] { get;}
		IXMLColumnType Add();
		/// <summary>
		/// Insert takes the position as a parameter, while Add takes none.
		/// </summary>
		IXMLColumnType Insert([In]int Index);
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoXml")]
	[Guid("AFCCF93E-433C-43B7-8341-679857394798")]
	public interface IXMLColumnType : IXMLNode
	{
		[Browsable(false)]
		string Name { get; set; }
		[Browsable(false)]
		string Caption { get; set; }
		[Browsable(false)]
		bool Visible { get; set; }
		[Browsable(false)]
		Borland.Vcl.TAlignment Align { get; set; }
		[Browsable(false)]
		int Width { get; set; }
		[Browsable(false)]
		StructuredInfoMisc.TCyveviaDataType Datatype { get; set; }
		[Browsable(false)]
		bool Calculated { get; set; }
		[Browsable(false)]
		string Expression { get; set; }
		[Browsable(false)]
		string Format { get; set; }
		[Browsable(false)]
		StructuredInfoMisc.TSortType Sort { get; set; }
	}

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoXml")]
	[Guid("AC69FB4C-45FD-44BD-930A-324AE0601798")]
	public interface IXMLTabledataType : IXMLNodeCollection
	{
		/// <summary>
		/// Exposed as Row; rows are read by index and created with Add or Insert.
		/// </summary>
		[IndexerName("Row")]
		[Browsable(false)]
		IXMLRowType this[int Index] { get;}
		IXMLRowType Add();
		IXMLRowType Insert([In]int Index);
	}
}

namespace StructuredInfoXml.Units
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using StructuredInfoMisc;
	public sealed class StructuredInfoXml
	{
		/// <summary>
		/// Passed as the namespace argument to every GetDocBinding call below.
		/// </summary>
		public const string TargetNamespace = "";

		public static void Initialize()
		{
		}

		static StructuredInfoXml()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoMisc.Units.StructuredInfoMisc).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			Initialize();
		}

		public static IXMLStructuredinfoType GetStructuredInfoXml(Borland.Vcl.IXMLDocument Doc)
		{
			object result;
			// Binds the given document; the interface cast throws InvalidCastException if the
			// binding object does not implement IXMLStructuredinfoType.
			result = ((IXMLStructuredinfoType)(Doc.GetDocBinding("structured-info", TXMLStructuredinfoType.ac.ce, TargetNamespace)));
			return ((IXMLStructuredinfoType)(result));
		}

		public static IXMLStructuredinfoType LoadStructuredInfoXml([In]string FileName)
		{
			object result;
			// LoadXMLDocument reads the file and the result is bound in the same expression, so no
			// separate document variable is kept here.
			result = ((IXMLStructuredinfoType)(Borland.Vcl.Units.XmlDoc.LoadXMLDocument(FileName).GetDocBinding("structured-info", TXMLStructuredinfoType.ac.ce, TargetNamespace)));
			return ((IXMLStructuredinfoType)(result));
		}

		public static IXMLStructuredinfoType LoadStreamStructuredInfoXml([In]Borland.Vcl.TStream Stream)
		{
			Borland.Vcl.IXMLDocument Doc = default(Borland.Vcl.IXMLDocument);
			object result;
			// Created with no owner component; Doc is the only reference this method holds to it.
			Doc = new Borland.Vcl.TXMLDocument(null);
			// xetUnknown passes no encoding choice to the load.
			Doc.LoadFromStream(Stream, Borland.Vcl.TXMLEncodingType.xetUnknown);
			result = ((IXMLStructuredinfoType)(Doc.GetDocBinding("structured-info", TXMLStructuredinfoType.ac.ce, TargetNamespace)));
			return ((IXMLStructuredinfoType)(result));
		}

		public static IXMLStructuredinfoType NewStructuredInfoXml()
		{
			object result;
			// Starts a new document with XML version 1.0 and binds its structured-info root.
			result = ((IXMLStructuredinfoType)(Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0").GetDocBinding("structured-info", TXMLStructuredinfoType.ac.ce, TargetNamespace)));
			return ((IXMLStructuredinfoType)(result));
		}

		#region __records__
		private class Records
		{
			/// <summary>
			/// One private field per interface and binding class of this unit, each named after its
			/// type.
			/// </summary>
			private IXMLStructuredinfoType IXMLStructuredinfoType;
			private IXMLTableType IXMLTableType;
			private IXMLColumndefType IXMLColumndefType;
			private IXMLColumnType IXMLColumnType;
			private IXMLTabledataType IXMLTabledataType;
			private IXMLRowType IXMLRowType;
			private TXMLStructuredinfoType TXMLStructuredinfoType;
			private TXMLTableType TXMLTableType;
			private TXMLColumndefType TXMLColumndefType;
			private TXMLColumnType TXMLColumnType;
			private TXMLTabledataType TXMLTabledataType;
			private TXMLRowType TXMLRowType;
		}
		#endregion
	}
}
