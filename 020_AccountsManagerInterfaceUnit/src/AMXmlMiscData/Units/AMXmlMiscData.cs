/*
 * Binds XML documents whose root element is misc-data to the TXMLMiscDataType class and hands them
 * out as IXMLMiscDataType. GetMiscData wraps a document the caller already holds, LoadMiscData
 * parses one from a stream, and NewMiscData starts a new one. All three make the same
 * GetDocBinding call, so the element name and the class must be changed together in every one of
 * them.
 */
using System;
using AccountsManagerInterfaceUnit;
using AMMiscellaneousRoutinesUnit.Units;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Forms;
using Borland.Delphi.Windows;
using Borland.Delphi.Data;
using Borland.Vcl.Classes;
using Borland.Vcl.Db;
using Borland.Vcl.Controls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.CheckLst;
using Borland.Vcl.Buttons;
using Borland.Vcl;
using Borland.Vcl.Mask;
using Borland.Vcl.Comctrls;
using Borland.Vcl.Grids;
using Borland.Vcl.XmlDom;
using Borland.Vcl.XmlDoc;
using Borland.Vcl.XmlIntf;
using Borland.Vcl.Variants;

namespace AMXmlMiscData.Units
{
	public sealed class AMXmlMiscData
	{
		public const String TargetNamespace = "";

		static AMXmlMiscData()
		{
			Initialize();
		}

		sealed class UnitTypes
		{
			public TXMLMiscDataType
					TXMLMiscDataType;
		};
		public static IXMLMiscDataType
			GetMiscData(IXMLDocument Doc)
		{
			// The explicit cast throws InvalidCastException if the returned binding does not
			// implement IXMLMiscDataType.
			return (IXMLMiscDataType)(Doc.GetDocBinding("misc-data", typeof(TXMLMiscDataType), ""));
			
		}

		public static IXMLMiscDataType
			LoadMiscData(TStream Stream)
		{
			 Borland.Vcl.IXMLDocument LXmlDoc = new Borland.Vcl.TXMLDocument(null);
             // This is set before LoadFromStream so that whitespace in the stream is kept while
             // parsing.
             LXmlDoc.SetParseOptions(Borland.Vcl.TParseOptions.poPreserveWhiteSpace);

			// The xetUnknown value leaves the parser to work out the stream's encoding itself.
			LXmlDoc.LoadFromStream(Stream, Borland.Vcl.TXMLEncodingType.xetUnknown);
				
			 return (IXMLMiscDataType)(LXmlDoc.GetDocBinding("misc-data", typeof(TXMLMiscDataType), ""));
		}

		public static IXMLMiscDataType
			NewMiscData()
		{
			// The new document holds only its version 1.0 setting until the binding below is made.
			Borland.Vcl.IXMLDocument LDocument = Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0");
			
			return (IXMLMiscDataType)(LDocument.GetDocBinding("misc-data", typeof(TXMLMiscDataType), ""));
			
		}
		public static void Initialize()
		{
		}
	}
};
