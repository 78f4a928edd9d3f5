/*
 * Holds the metadata attached to a word-processor document and moves it to and from a stream.
 * Write builds an XML document with a version attribute and one child element per field. Read
 * parses that XML, and if anything in the parse or the element reads throws, it rewinds the stream
 * and reads the older binary layout through ReadBeforeXml. Fixed-capacity text fields are kept as
 * length-prefixed byte buffers that the constructor allocates; private helpers copy, truncate and
 * convert these buffers to and from .NET strings. The properties hand out and take copies rather
 * than the stored buffers, and Dispose frees the LastUpdate date object.
 */
using AuditBasicUnit;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using Math = System.Math; // Borland.Vcl.Units brings a Math unit class too; these calls are System.Math's Min/Max
using System.ComponentModel;
using System.Text;
using BasicXmlUnit;
using CYVEVIADateUnit;
using CyveviaSystemUtils;
using ReSimpleTypesUnit;
using VersionUnit;
namespace AuditWpUtilsUnit
{
	/// <summary>
	/// Specifies that the attribut is to be serialezed
	/// </summary>
	public partial class TReWordProcessorAttribute : WordProcessorAttributes.IWordProcessorAttribute, IDisposable
	{
		/// <summary>
		/// Written as the root's version attribute; Read loads the XML elements only when this
		/// attribute is greater than 1.
		/// </summary>
		internal const byte cFileVersion = 3;
		internal int FReWpFlags;
		/// <summary>
		/// Length-prefixed buffers: byte 0 holds the length and the bytes after it hold the text.
		/// The constructor gives each one 256 bytes, so it holds up to 255 characters.
		/// </summary>
		internal ShortString FMallName;
		internal ShortString FMallFileName;
		internal TBuildVersion FMallVersion;
		internal bool FReadWriteReData;
		/// <summary>
		/// Only 7 bytes (a length byte plus up to 6 characters), so every copy into it is capped at
		/// 6.
		/// </summary>
		internal TReUser FUser;
		/// <summary>
		/// Created in the constructor and freed by Dispose.
		/// </summary>
		internal TCyveviaDate FLastUpdate;
		internal TTemplateType FTemplateType;
		internal ShortString FMallDocIdGuid;
		internal bool FMakePureWp;
		internal ShortString FMallDocCategory;
		internal ShortString FMallDocTreeTag;
		internal string FLangText;
		internal string FLang;
		internal string FFileNameInTemplate;
		internal ShortString FTemplateCaption;
		internal string FChangedByApp;
		internal string FChangesOnDate;
		internal string FChangesOnTime;
		internal string FCategory;
		internal TReWpType FReWpType;
		internal string FReWpGuid;
		internal string FReference;
		[Browsable(false)]
		public int ReWpFlags
		{
			get
			{
				return FReWpFlags;
			}
			set
			{
				FReWpFlags = value;
			}
		}
		[Browsable(false)]
		public ShortString MallName
		{
			get
			{
				// The getter returns a fresh 256-byte copy, so a caller editing the result cannot
				// change the stored name. The other ShortString getters follow the same pattern.
				ShortString result = new ShortString();
				result.Data = new byte[256];
				AssignShortString(ref result.Data, FMallName.Data);
				return result;
			}
			set
			{
				// The setter clones the incoming bytes, then copies them into the existing field
				// buffer, truncated to that buffer's 255-character capacity.
				value.Data = (byte[])value.Data.Clone();
				AssignShortString(ref FMallName.Data, value.Data);
			}
		}
		[Browsable(false)]
		public ShortString MallFileName
		{
			get
			{
				ShortString result = new ShortString();
				result.Data = new byte[256];
				AssignShortString(ref result.Data, FMallFileName.Data);
				return result;
			}
			set
			{
				value.Data = (byte[])value.Data.Clone();
				AssignShortString(ref FMallFileName.Data, value.Data);
			}
		}
		[Browsable(false)]
		public TBuildVersion MallVersion
		{
			get
			{
				return FMallVersion;
			}
			set
			{
				FMallVersion = value;
			}
		}
		[Browsable(false)]
		public bool ReadWriteReData
		{
			get
			{
				return FReadWriteReData;
			}
			set
			{
				FReadWriteReData = value;
			}
		}
		[Browsable(false)]
		public TReUser User
		{
			get
			{
				// The result has the same 7-byte shape as the field, and the copy is capped at 6
				// characters.
				TReUser result = new TReUser();
				result.Data = new byte[7];
				AssignShortString(ref result.Data, FUser.Data, 6);
				return result;
			}
			set
			{
				// Any user text longer than 6 characters is cut to its first 6 on assignment.
				value.Data = (byte[])value.Data.Clone();
				AssignShortString(ref FUser.Data, value.Data, 6);
			}
		}
		[Browsable(false)]
		public TCyveviaDate LastUpdate
		{
			get
			{
				return FLastUpdate;
			}
			set
			{
				FLastUpdate = value;
			}
		}
		[Browsable(false)]
		public TTemplateType TemplateType
		{
			get
			{
				return FTemplateType;
			}
			set
			{
				FTemplateType = value;
			}
		}
		[Browsable(false)]
		public ShortString MallDocIdGuid
		{
			get
			{
				ShortString result = new ShortString();
				result.Data = new byte[256];
				AssignShortString(ref result.Data, FMallDocIdGuid.Data);
				return result;
			}
			set
			{
				value.Data = (byte[])value.Data.Clone();
				AssignShortString(ref FMallDocIdGuid.Data, value.Data);
			}
		}
		[Browsable(false)]
		public bool MakePureWp
		{
			get
			{
				return FMakePureWp;
			}
			set
			{
				FMakePureWp = value;
			}
		}
		[Browsable(false)]
		public ShortString MallDocCategory
		{
			get
			{
				ShortString result = new ShortString();
				result.Data = new byte[256];
				AssignShortString(ref result.Data, FMallDocCategory.Data);
				return result;
			}
			set
			{
				value.Data = (byte[])value.Data.Clone();
				AssignShortString(ref FMallDocCategory.Data, value.Data);
			}
		}
		[Browsable(false)]
		public ShortString MallDocTreeTag
		{
			get
			{
				ShortString result = new ShortString();
				result.Data = new byte[256];
				AssignShortString(ref result.Data, FMallDocTreeTag.Data);
				return result;
			}
			set
			{
				value.Data = (byte[])value.Data.Clone();
				AssignShortString(ref FMallDocTreeTag.Data, value.Data);
			}
		}
		[Browsable(false)]
		public string LangText
		{
			get
			{
				return FLangText;
			}
			set
			{
				FLangText = value;
			}
		}
		[Browsable(false)]
		public string Lang
		{
			get
			{
				return FLang;
			}
			set
			{
				FLang = value;
			}
		}
		[Browsable(false)]
		public string FileNameInTemplate
		{
			get
			{
				return FFileNameInTemplate;
			}
			set
			{
				FFileNameInTemplate = value;
			}
		}
		[Browsable(false)]
		public ShortString TemplateCaption
		{
			get
			{
				ShortString result = new ShortString();
				result.Data = new byte[256];
				AssignShortString(ref result.Data, FTemplateCaption.Data);
				return result;
			}
			set
			{
				value.Data = (byte[])value.Data.Clone();
				AssignShortString(ref FTemplateCaption.Data, value.Data);
			}
		}
		[Browsable(false)]
		public string ChangedByApp
		{
			get
			{
				return FChangedByApp;
			}
			set
			{
				FChangedByApp = value;
			}
		}
		[Browsable(false)]
		public string ChangesOnDate
		{
			get
			{
				return FChangesOnDate;
			}
			set
			{
				FChangesOnDate = value;
			}
		}
		[Browsable(false)]
		public string ChangesOnTime
		{
			get
			{
				return FChangesOnTime;
			}
			set
			{
				FChangesOnTime = value;
			}
		}
		[Browsable(false)]
		public string Category
		{
			get
			{
				return FCategory;
			}
			set
			{
				FCategory = value;
			}
		}
		[Browsable(false)]
		public TReWpType ReWpType
		{
			get
			{
				return FReWpType;
			}
			set
			{
				FReWpType = value;
			}
		}
		[Browsable(false)]
		public string ReWpGuid
		{
			get
			{
				return FReWpGuid;
			}
			set
			{
				FReWpGuid = value;
			}
		}
		[Browsable(false)]
		public string Reference
		{
			get
			{
				return FReference;
			}
			set
			{
				FReference = value;
			}
		}
		internal virtual TStream Write()
		{
			// The document is built in memory with whitespace preserved, so text values keep
			// leading and trailing spaces when Read parses them back.
			IXMLDocument document = new TXMLDocument(null);
			document.SetOptions(0);
			document.SetActive(true);
			document.SetParseOptions(document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
			((IDOMParseOptions)(object)document.GetDOMDocument()).preserveWhiteSpace = true;
			document.SetEncoding("ISO-8859-1");
			document.SetDocumentElement(document.CreateElement(@"wp-attr", ""));
			// Read uses this attribute to decide whether to load the elements that follow.
			document.GetDocumentElement().SetAttribute(@"version", SysUtils.IntToStr(cFileVersion));
			// Elements are written in a fixed order under the root and read back by name.
			TXml.AddIntElement(document.GetDocumentElement(), @"flags", FReWpFlags);
			TXml.AddTextElement(document.GetDocumentElement(), @"mall-name", ShortStringToString(FMallName.Data));
			TXml.AddTextElement(document.GetDocumentElement(), @"mall-file-name", ShortStringToString(FMallFileName.Data));
			TXml.AddTextElement(document.GetDocumentElement(), @"mall-version", FMallVersion.ToString());
			TXml.AddBoolElement(document.GetDocumentElement(), @"read-write-re-data", FReadWriteReData);
			TXml.AddTextElement(document.GetDocumentElement(), @"user", ShortStringToString(FUser.Data));
			TXml.AddDateElement(document.GetDocumentElement(), @"last-update", FLastUpdate.DelphiDateFactor);
			// Enums are stored as their signed-byte integer value; Read casts the integer back to
			// the enum.
			TXml.AddIntElement(document.GetDocumentElement(), @"template-type", (sbyte)FTemplateType);
			TXml.AddTextElement(document.GetDocumentElement(), @"mall-doc-id-guid", ShortStringToString(FMallDocIdGuid.Data));
			TXml.AddBoolElement(document.GetDocumentElement(), @"make-pure-wp", FMakePureWp);
			TXml.AddTextElement(document.GetDocumentElement(), @"mall-doc-category", ShortStringToString(FMallDocCategory.Data));
			TXml.AddTextElement(document.GetDocumentElement(), @"mall-doc-tree-tag", ShortStringToString(FMallDocTreeTag.Data));
			TXml.AddTextElement(document.GetDocumentElement(), @"lang-text", FLangText);
			TXml.AddTextElement(document.GetDocumentElement(), @"lang", FLang);
			TXml.AddTextElement(document.GetDocumentElement(), @"file-name-in-template", FFileNameInTemplate);
			TXml.AddTextElement(document.GetDocumentElement(), @"template-caption", ShortStringToString(FTemplateCaption.Data));
			TXml.AddTextElement(document.GetDocumentElement(), @"changed-by-app", FChangedByApp);
			TXml.AddTextElement(document.GetDocumentElement(), @"changes-on-date", FChangesOnDate);
			TXml.AddTextElement(document.GetDocumentElement(), @"changes-on-time", FChangesOnTime);
			TXml.AddTextElement(document.GetDocumentElement(), @"category", FCategory);
			TXml.AddIntElement(document.GetDocumentElement(), @"wp-type", (sbyte)FReWpType);
			TXml.AddTextElement(document.GetDocumentElement(), @"wp-guid", FReWpGuid);
			TXml.AddTextElement(document.GetDocumentElement(), @"reference", FReference);
			// A new memory stream is returned to the caller, who owns it from then on.
			TStream result = new TMemoryStream();
			document.SaveToStream(result);
			return result;
		}
		internal virtual void Read(TStream Stream)
		{
			int version = 0;
			IXMLNode root = null;
			try
			{
				IXMLDocument document = new TXMLDocument(null);
				document.SetOptions(0);
				document.SetActive(true);
				document.SetParseOptions(document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
				((IDOMParseOptions)(object)document.GetDOMDocument()).preserveWhiteSpace = true;
				// A stream that does not hold well-formed XML makes this load throw, which sends
				// control to the binary reader in the catch block.
				document.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
				root = document.GetDocumentElement();
				// If the version attribute is not a valid integer, StrToInt raises, and the catch
				// block takes over as well.
				version = SysUtils.StrToInt(Convert.ToString(root.GetAttribute(@"version")));
				// When the XML version is 1 or less, no field is assigned, so every field keeps
				// its constructor or earlier value.
				if (version > 1)
				{
					FReWpFlags = TXml.GetIntElement(root, @"flags");
					AssignShortString(ref FMallName.Data, StringToShortString(TXml.GetTextElement(root, @"mall-name")));
					AssignShortString(ref FMallFileName.Data, StringToShortString(TXml.GetTextElement(root, @"mall-file-name")));
					// The version text is parsed into the existing FMallVersion value rather than
					// replacing it.
					FMallVersion.ParseVersion(TXml.GetTextElement(root, @"mall-version"));
					FReadWriteReData = TXml.GetBoolElement(root, @"read-write-re-data");
					AssignShortString(ref FUser.Data, StringToShortString(TXml.GetTextElement(root, @"user")), 6);
					FLastUpdate.DelphiDateFactor = TXml.GetDateElement(root, @"last-update");
					FTemplateType = (TTemplateType)TXml.GetIntElement(root, @"template-type");
					AssignShortString(ref FMallDocIdGuid.Data, StringToShortString(TXml.GetTextElement(root, @"mall-doc-id-guid")));
					FMakePureWp = TXml.GetBoolElement(root, @"make-pure-wp");
					AssignShortString(ref FMallDocCategory.Data, StringToShortString(TXml.GetTextElement(root, @"mall-doc-category")));
					AssignShortString(ref FMallDocTreeTag.Data, StringToShortString(TXml.GetTextElement(root, @"mall-doc-tree-tag")));
					FLangText = TXml.GetTextElement(root, @"lang-text");
					FLang = TXml.GetTextElement(root, @"lang");
					FFileNameInTemplate = TXml.GetTextElement(root, @"file-name-in-template");
					AssignShortString(ref FTemplateCaption.Data, StringToShortString(TXml.GetTextElement(root, @"template-caption")));
					FChangedByApp = TXml.GetTextElement(root, @"changed-by-app");
					FChangesOnDate = TXml.GetTextElement(root, @"changes-on-date");
					FChangesOnTime = TXml.GetTextElement(root, @"changes-on-time");
					FCategory = TXml.GetTextElement(root, @"category");
					FReWpType = (TReWpType)TXml.GetIntElement(root, @"wp-type");
					FReWpGuid = TXml.GetTextElement(root, @"wp-guid");
					FReference = TXml.GetTextElement(root, @"reference");
				}
			}
			catch (Exception)
			{
				// The failed XML attempt may have moved the stream position. The binary layout is
				// read from byte 0, so the stream is rewound first.
				Stream.Seek(0L, TSeekOrigin.soBeginning);
				ReadBeforeXml(Stream);
			}
		}
		internal void ReadBeforeXml(TStream Stream)
		{
			// The binary format begins with its version number stored as a string. Only the check
			// at the end uses it.
			int version = SysUtils.StrToInt(TStreamHelper.ReadString(Stream));
			// Reads 4 raw bytes straight into the flags integer.
			Stream.ReadBuffer(ref FReWpFlags, 4);
			AssignShortString(ref FMallName.Data, StringToShortString(TStreamHelper.ReadString(Stream)));
			AssignShortString(ref FMallFileName.Data, StringToShortString(TStreamHelper.ReadString(Stream)));
			// The version sits in a fixed 7-byte record: a length byte, then up to 6 characters
			// and padding.
			FMallVersion.ParseVersion(ShortStringToString(ReadFixedShortString(Stream, 7).Data));
			Stream.ReadBuffer(ref FReadWriteReData, 1);
			// The user is another 7-byte fixed record, and the copy into FUser is capped at 6
			// characters.
			AssignShortString(ref FUser.Data, ReadFixedShortString(Stream, 7).Data, 6);
			// The date object reads its own binary representation from the current position.
			FLastUpdate.Read(Stream);
			byte templateType = 0;
			// The template type takes a single byte.
			Stream.ReadBuffer(ref templateType, 1);
			FTemplateType = (TTemplateType)templateType;
			// The binary layout stores a further string here that no current field keeps; it is
			// read only to stay aligned with the fields that follow.
			TStreamHelper.ReadString(Stream);
			AssignShortString(ref FMallDocIdGuid.Data, StringToShortString(TStreamHelper.ReadString(Stream)));
			Stream.ReadBuffer(ref FMakePureWp, 1);
			AssignShortString(ref FMallDocCategory.Data, StringToShortString(TStreamHelper.ReadString(Stream)));
			AssignShortString(ref FMallDocTreeTag.Data, StringToShortString(TStreamHelper.ReadString(Stream)));
			FLangText = TStreamHelper.ReadString(Stream);
			FLang = TStreamHelper.ReadString(Stream);
			FFileNameInTemplate = TStreamHelper.ReadString(Stream);
			AssignShortString(ref FTemplateCaption.Data, StringToShortString(TStreamHelper.ReadString(Stream)));
			FChangedByApp = TStreamHelper.ReadString(Stream);
			FChangesOnDate = TStreamHelper.ReadString(Stream);
			FChangesOnTime = TStreamHelper.ReadString(Stream);
			FCategory = TStreamHelper.ReadString(Stream);
			// Binary version 2 and later append the document type, GUID and reference. The type is
			// stored in 4 bytes, and the cast keeps only its low byte, so a stored 1 becomes enum
			// value 1.
			if (version > 1)
			{
				int wpType = 0;
				Stream.ReadBuffer(ref wpType, 4);
				FReWpType = (TReWpType)(byte)wpType;
				FReWpGuid = TStreamHelper.ReadString(Stream);
				FReference = TStreamHelper.ReadString(Stream);
			}
			else if (string.IsNullOrEmpty(FReWpGuid))
			{
				FReWpGuid = TAuditBasic.CreateGUID(false);
				FReference = "";
			}
		}
		internal string GetId()
		{
			// Returns the same constant string for every instance, so it identifies the attribute
			// kind, not a particular object.
			return "{FBDEAE1D-93B7-4C18-A04F-E534869127F7}";
		}
		internal object GetInstance()
		{
			// Returns this object itself, not a copy.
			return this;
		}
		#region IWordProcessorAttribute Members
		/// <summary>
		/// The explicit interface members forward to the internal methods, so code holding only the
		/// interface can identify, serialize and load this attribute.
		/// </summary>
		string WordProcessorAttributes.IWordProcessorAttribute.GetId()
		{
			return GetId();
		}
		object WordProcessorAttributes.IWordProcessorAttribute.GetInstance()
		{
			return GetInstance();
		}
		TStream WordProcessorAttributes.IWordProcessorAttribute.Write()
		{
			return Write();
		}
		void WordProcessorAttributes.IWordProcessorAttribute.Read(TStream Stream)
		{
			Read(Stream);
		}
		#endregion
		public TReWordProcessorAttribute()
		{
			// Buffer sizes here set the capacity that AssignShortString enforces later: 255
			// characters for the 256-byte fields and 6 for User.
			FMallName.Data = new byte[256];
			FMallFileName.Data = new byte[256];
			FUser.Data = new byte[7];
			FMallDocIdGuid.Data = new byte[256];
			FMallDocCategory.Data = new byte[256];
			FMallDocTreeTag.Data = new byte[256];
			FTemplateCaption.Data = new byte[256];
			// New attributes default to reading and writing the extra data and to a normal,
			// untyped document.
			FReadWriteReData = true;
			FMallDocIdGuid.Data[0] = 0;
			FMakePureWp = false;
			FLastUpdate = new TCyveviaDate();
			// LastUpdate starts at the current date until Read replaces it.
			FLastUpdate.CurrentDate();
			FTemplateType = TTemplateType.ttNoType;
			FLangText = "";
			FLang = "";
			FFileNameInTemplate = "";
			FTemplateCaption.Data[0] = 0;
			FChangedByApp = "";
			FChangesOnDate = "";
			FChangesOnTime = "";
			FMallDocCategory.Data[0] = 0;
			FMallDocTreeTag.Data[0] = 0;
			FReWpType = TReWpType.wtNormal;
			FReWpGuid = "";
		}
		/// <summary>
		/// Guards Dispose, so calling it more than once frees FLastUpdate only once.
		/// </summary>
		protected internal bool Disposed_;
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FLastUpdate.Free();
				Disposed_ = true;
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Reads a fixed-size record that holds a length byte, the text bytes, then padding up to
		/// SizeOfType. The stream always advances by SizeOfType bytes when length is less than
		/// SizeOfType.
		/// </summary>
		private static ShortString ReadFixedShortString(TStream Stream, byte SizeOfType)
		{
			ShortString result = new ShortString();
			result.Data = new byte[256];
			byte length = 0;
			Stream.ReadBuffer(ref length, 1);
			byte[] buffer = new byte[length];
			Stream.ReadBuffer(buffer, length);
			AssignShortString(ref result.Data, BytesToShortString(buffer));
			// Example with SizeOfType 7 and length 4: 1 length byte + 4 text bytes + 2 padding
			// bytes = 7 bytes read.
			int padding = SizeOfType - length - 1;
			buffer = new byte[Math.Max(padding, 0)];
			Stream.ReadBuffer(buffer, padding);
			return result;
		}
		private static void AssignShortString(ref byte[] Dest, byte[] Source)
		{
			// The limit is the destination capacity minus its length byte, so a 256-byte buffer
			// accepts up to 255 characters.
			AssignShortString(ref Dest, Source, Dest.Length - 1);
		}
		private static void AssignShortString(ref byte[] Dest, byte[] Source, int MaxLength)
		{
			// The copied length is the smallest of the stored length, the bytes actually present
			// and MaxLength. Example: Source[0] = 10 in a 256-byte array with MaxLength 6 gives 6.
			int length = Math.Min(Math.Min(Source[0], Source.Length - 1), MaxLength);
			// The length byte is written first; bytes in Dest beyond the new length are left as
			// they were and ignored.
			Dest[0] = (byte)length;
			Array.Copy(Source, 1, Dest, 1, length);
		}
		private static byte[] BytesToShortString(byte[] Bytes)
		{
			byte[] result = new byte[256];
			// Input longer than 255 bytes is truncated. For example, 300 bytes gives a length byte
			// of 255 and copies only the first 255.
			int length = Math.Min(Bytes.Length, 255);
			result[0] = (byte)length;
			Array.Copy(Bytes, 0, result, 1, length);
			return result;
		}
		private static byte[] StringToShortString(string Value)
		{
			// A null string is treated as empty, which produces a buffer whose length byte is 0.
			return BytesToShortString(Encoding.Default.GetBytes(Value ?? ""));
		}
		private static string ShortStringToString(byte[] Data)
		{
			// Decodes only the bytes after the length prefix, bounded by both the stored length
			// and the array size, using Encoding.Default as StringToShortString does.
			return Encoding.Default.GetString(Data, 1, Math.Min(Data[0], Data.Length - 1));
		}
	}
}
