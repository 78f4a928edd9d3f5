/*
 * Declares typed views of an XML index tree. A file-level collection holds entries. Each entry
 * carries type, description and name strings, a names list, an info node, and a nested collection
 * of child entries shaped the same way.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;

namespace StorageXmlIndexUnit {
	[TUnitName("StorageXmlIndexUnit")]
	[Guid("78E58BA4-5172-4949-8851-6A8071DE5337")]
	public interface IXMLChildEntriesType: IXMLNodeCollection, IXMLNode {
		/// <summary>
		/// IndexerName sets the name under which this indexer is exposed to languages without
		/// indexer syntax: ChildEntry instead of the default Item. The file and names collections
		/// use Entry and Name.
		/// </summary>
		[Browsable(false), IndexerName("ChildEntry")]
		IXMLEntryType this[int Index] {
			get;
		}
		IXMLEntryType Add ();
		IXMLEntryType Insert ([In] int Index);
	}
	[TUnitName("StorageXmlIndexUnit")]
	[Guid("48D24B35-C0BF-413C-AB25-1F1A177DF7E9")]
	public interface IXMLEntryType: IXMLNode {
		[Browsable(false)]
		string Type_ {
			get;
			set;
		}
		[Browsable(false)]
		string Descr {
			get;
			set;
		}
		[Browsable(false)]
		string Name {
			get;
			set;
		}
		[Browsable(false)]
		IXMLNamesType Names {
			get;
		}
		[Browsable(false)]
		IXMLNode Info {
			get;
		}
		[Browsable(false)]
		IXMLChildEntriesType ChildEntries {
			get;
		}
	}
	[TUnitName("StorageXmlIndexUnit")]
	[Guid("9115320E-1DFC-448A-AB6D-ACD264CB3DC7")]
	public interface IXMLFileType: IXMLNodeCollection, IXMLNode {
		[Browsable(false), IndexerName("Entry")]
		IXMLEntryType this[int Index] {
			get;
		}
		IXMLEntryType Add ();
		IXMLEntryType Insert ([In] int Index);
	}
	[TUnitName("StorageXmlIndexUnit")]
	[Guid("A649CB3B-9B41-417C-8408-83C0BB5E1014")]
	public interface IXMLNamesType: IXMLNodeCollection, IXMLNode {
		[Browsable(false), IndexerName("Name")]
		string this[int Index] {
			get;
		}
		IXMLNode Add ([In] string Name);
		IXMLNode Insert ([In] int Index, [In] string Name);
	}
}
