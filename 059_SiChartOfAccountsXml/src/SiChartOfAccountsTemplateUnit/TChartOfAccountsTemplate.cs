/*
 * Builds a new chart-of-accounts XML document in memory and writes it as one entry into an
 * archive. The constructor creates the document and defines its four columns. Callers then set the
 * caption and metadata, add one row per account, and call Save with the archive path and entry
 * name. The document is held in FStructuredinfoType until Dispose drops it.
 */
namespace SiChartOfAccountsTemplateUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using CYVEVIAZipFileUnit;
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl.Units;
	using SiChartOfAccountsXml;
	[TUnitNameAttribute("SiChartOfAccountsTemplateUnit")]
	public class TChartOfAccountsTemplate : IDisposable
	{
		/// <summary>
		/// The XML root that every method writes into. It is set in the constructor and cleared in
		/// Dispose.
		/// </summary>
		internal IXMLStructuredinfoType FStructuredinfoType;
		
		protected internal Boolean Disposed_;
		
		/// <summary>
		/// Widths are in millimetres. The account column is sorted as the key, and the other three
		/// are sortable.
		/// </summary>
		internal void InitColumns(IXMLColumndefType Columndef)
		{
			Columndef.Widthunit = "mm";
			SetColumn(Columndef.Add(), "account", "Konto", "right", 17, "string", "key");
			SetColumn(Columndef.Add(), "account-name", "Kontonamn", "left", 80, "string", "yes");
			SetColumn(Columndef.Add(), "sru1", "SRU-kod 1", "right", 20, "string", "yes");
			SetColumn(Columndef.Add(), "sru2", "SRU-kod 2", "right", 20, "string", "yes");
		}
		
		public TChartOfAccountsTemplate()
		{
			String s;
			IXMLMetadataType md;
			FStructuredinfoType = SiChartOfAccountsXml.Units.SiChartOfAccountsXml.NewChartOfAccountsXml();
			s = FStructuredinfoType.Caption;
			md = FStructuredinfoType.Metadata;
			InitColumns(FStructuredinfoType.Table.Columndef);
		}
		
		/// <summary>
		/// Only releases the reference to the document. Nothing is written or closed here.
		/// </summary>
		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				FStructuredinfoType = null;
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Overwrites the caption and every metadata field given, so calling it twice keeps only
		/// the second set of values.
		/// </summary>
		public void SetMetaData(String aCaption, String aType, Int32 aSruFile, String aGUID, String aBasedOnGUID)
		{
			FStructuredinfoType.Caption = aCaption;
			FStructuredinfoType.Metadata.Type_ = aType;
			FStructuredinfoType.Metadata.Srufile = aSruFile;
			FStructuredinfoType.Metadata.Guid = aGUID;
			FStructuredinfoType.Metadata.BasedOnGuid = aBasedOnGUID;
		}
		
		/// <summary>
		/// Appends one row to the table data. An SRU value of 0 means no code, so that attribute is
		/// left unset rather than written as 0. For example, AddRow("1000", "Name", 1234, 0) sets
		/// Sru1 only.
		/// </summary>
		public void AddRow(String aAccount, String aAccountName, Int32 aSru1, Int32 aSru2)
		{
			IXMLRowType row;
			row = FStructuredinfoType.Table.Tabledata.Add();
			row.Account = aAccount;
			row.Accountname = aAccountName;
			if (aSru1 != 0)
			{
				row.Sru1 = aSru1;
			}
			if (aSru2 != 0)
			{
				row.Sru2 = aSru2;
			}
		}
		
		/// <summary>
		/// Serializes the whole document into a memory stream and zips it into the archive under
		/// XMLFileName. The stream is freed even if zipping fails.
		/// </summary>
		public void Save(String SIAFileName, String XMLFileName)
		{
			IZipFile ZipFile;
			TMemoryStream stream;
			ZipFile = TZipFileFactory.GetZipFile();
			ZipFile.Password = "ZIP_ARCHIVE_PASSWORD";
			ZipFile.Open(SIAFileName, false);
			stream = new TMemoryStream();
			try
			{
				FStructuredinfoType.GetOwnerDocument().SaveToStream(stream);
				ZipFile.Zip(stream, XMLFileName);
			}
			finally
			{
				stream.Free();
			}
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethodAttribute(4u)]
		public static String ClassName(TClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethodAttribute(4u)]
		public static Boolean ClassNameIs(TClass Self, String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethodAttribute(4u)]
		public static Type ClassInfo(TClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethodAttribute(4u)]
		public static Boolean InheritsFrom(TClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TClass Self, String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethodAttribute(4u)]
		public static String MethodName(TClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public Object FieldAddress(String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TChartOfAccountsTemplate()
		{
		    RuntimeHelpers.RunClassConstructor(typeof(Units.SiChartOfAccountsTemplateUnit).TypeHandle);
		}
		/// <summary>
		/// Every column is made visible and not calculated. The flags are written as the strings
		/// "true" and "false" because those properties are strings.
		/// </summary>
		private static void SetColumn(IXMLColumnType Column, String aName, String aCaption, String aAlign, Int32 aWidth, String aDataType, String aSort)
		{
			Column.Name = aName;
			Column.Caption = aCaption;
			Column.Visible = "true";
			Column.Align = aAlign;
			Column.Width = aWidth;
			Column.Datatype = aDataType;
			Column.Calculated = "false";
			Column.Sort = aSort;
		}
	}
}
