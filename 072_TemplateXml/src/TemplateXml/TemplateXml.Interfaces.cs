/*
 * Typed interfaces for an XML template-group document, one per element kind, each implemented by a
 * partial node class below. A group exposes its metadata and a languages collection. Each language
 * holds a templates collection, and each template carries its own attributes and a user-changes
 * record. Collections index children by position and can append or insert new ones. Every
 * interface has a fixed GUID so it can be identified as a COM-style interface.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace TemplateXml
{
	[Guid("C1826D57-5D8E-4C0C-BC78-1B093376C9C1")]
	public interface IXMLGroupTemplateType : IXMLNode
	{
		/// <summary>
		/// Hidden from property-grid designers, as are the other members marked this way.
		/// </summary>
		[Browsable(false)]
		IXMLMetadataType Metadata { get; }

		[Browsable(false)]
		IXMLLanguagesType Languages { get; }
	}

	[Guid("08EFEA58-C59C-4D49-B97C-57E0E4E17DF7")]
	public interface IXMLLanguageType : IXMLNode
	{
		[Browsable(false)]
		string Lang { get; set; }

		[Browsable(false)]
		string Text { get; set; }

		[Browsable(false)]
		IXMLTemplatesType Templates { get; }

		/// <summary>
		/// Name-based lookup within this language's templates; the result when nothing matches is
		/// up to the implementing class.
		/// </summary>
		IXMLTemplateType FindTemplate(string Name);
	}

	[Guid("A89872E9-7357-4BB3-B11F-4ED6A19B61E0")]
	public interface IXMLLanguagesType : IXMLNodeCollection, IXMLNode
	{
		/// <summary>
		/// Publishes the indexer as Language instead of the default Item for other .NET languages.
		/// </summary>
		[IndexerName("Language")]
		[Browsable(false)]
		IXMLLanguageType this[int Index] { get; }

		IXMLLanguageType Add();

		IXMLLanguageType Insert(int Index);
	}

	[Guid("7B7539E6-253B-4195-AA7B-122354895131")]
	public interface IXMLMetadataType : IXMLNode
	{
		[Browsable(false)]
		TTemplateState State { get; set; }

		[Browsable(false)]
		string BasedOnName { get; set; }

		[Browsable(false)]
		string Name { get; set; }

		[Browsable(false)]
		string FileVersion { get; set; }

		[Browsable(false)]
		string Description { get; set; }

		[Browsable(false)]
		string LongDescription { get; set; }

		[Browsable(false)]
		string TemplateType { get; set; }

		[Browsable(false)]
		string AppVersion { get; set; }

		[Browsable(false)]
		string LawOfTemplate { get; set; }

		/// <summary>
		/// Uses the Delphi runtime date/time type rather than System.DateTime.
		/// </summary>
		[Browsable(false)]
		TDateTime CreationDate { get; set; }

		[Browsable(false)]
		string FileName { get; set; }
	}

	[Guid("37408EAC-FB95-4FC1-A0B4-724609443513")]
	public interface IXMLTemplateType : IXMLNode
	{
		[Browsable(false)]
		string Name { get; set; }

		[Browsable(false)]
		string Filename { get; set; }

		[Browsable(false)]
		string Guid { get; set; }

		[Browsable(false)]
		string Category { get; set; }

		[Browsable(false)]
		bool PureWP { get; set; }

		[Browsable(false)]
		string Title { get; set; }

		[Browsable(false)]
		string ChangedByAppVersion { get; set; }

		[Browsable(false)]
		IXMLUserChangesType UserChanges { get; }
	}

	[Guid("7137E271-EC8C-4896-92CD-C5D8FF5CC0F5")]
	public interface IXMLTemplatesType : IXMLNodeCollection, IXMLNode
	{
		[IndexerName("Template")]
		[Browsable(false)]
		IXMLTemplateType this[int Index] { get; }

		IXMLTemplateType Add();

		IXMLTemplateType Insert(int Index);
	}

	[Guid("0A9D4F38-3C88-4561-9AD3-F524A9EE7090")]
	public interface IXMLUserChangesType : IXMLNode
	{
		/// <summary>
		/// Date and time are stored as two separate TDateTime values.
		/// </summary>
		[Browsable(false)]
		TDateTime Date { get; set; }

		[Browsable(false)]
		TDateTime Time { get; set; }
	}

	/// <summary>
	/// Values run 0 and 1, unlike the TTemplateStates flags (1 and 2), so the numeric values of the
	/// two enums differ.
	/// </summary>
	public enum TTemplateState : byte
	{
		tsSystem,
		tsUser
	}

	public partial class TXMLGrouptemplateType : TXMLNode, IXMLGroupTemplateType
	{
	}

	public partial class TXMLMetadataType : TXMLNode, IXMLMetadataType
	{
	}

	public partial class TXMLLanguagesType : TXMLNodeCollection, IXMLLanguagesType
	{
	}

	public partial class TXMLLanguageType : TXMLNode, IXMLLanguageType
	{
	}

	public partial class TXMLTemplatesType : TXMLNodeCollection, IXMLTemplatesType
	{
	}

	public partial class TXMLTemplateType : TXMLNode, IXMLTemplateType
	{
	}

	public partial class TXMLUserChangesType : TXMLNode, IXMLUserChangesType
	{
	}
}
