/*
 * Imports company details from an XML export stream into the company data of the active storage
 * unit. ReadData is the entry point: it takes the active storage unit from the application and, if
 * there is one, passes the stream to BasExportRead. BasExportRead parses the stream from the start
 * and copies text elements from a generell-info child of the root into the matching company
 * fields. Phone and fax go whole into the number field, and prefix, area code and extension are
 * cleared.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using AuditStorageUnit;
using StorageTypes;
using StorageXmlIndexUnit;
using BasicXmlUnit;
using AuditAppUnit;

namespace TransferAnnualAccountUnit
{
    [TUnitName("TransferAnnualAccountUnit")]
    public class TBasExportReadEntry : StorageTypes.TStorageReadEntry
    {
        /// <summary>
        /// Element names looked up under the generell-info node.
        /// </summary>
        public const string cClientNo = "ClientNo";
        public const string cCompanyName = "CompanyName";
        public const string cCompanyAddress = "CompanyAddress";
        public const string cCompanyAddress2 = "CompanyZipAndCity";
        public const string cCompanyZip = "CompanyZip";
        public const string cCompanyCity = "CompanyCity";
        public const string cCompanyOrgNo = "CompanyOrgNo";
        public const string cCompanyEmail = "CompanyEMail";
        public const string cCompanyDomicile = "CompanyDomicile";
        public const string cCompanyPhone = "CompanyPhone";
        public const string cCompanyFax = "CompanyFax";
        public const string cCompanyWeb = "CompanyWeb";

        public TBasExportReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData)
        {
        }

        internal void BasExportRead(TAuditStorageUnit AuditStorageUnit, TStream Stream)
        {
            IXMLNode I;
            IXMLDocument Document;
            // Rewinds first, so parsing starts at the beginning wherever the stream is positioned.
            Stream.Seek(0, TSeekOrigin.soBeginning);
            Document = new TXMLDocument(null);
            Document.SetOptions(default(TXMLDocOptions));
            // Whitespace is preserved while parsing.
            Document.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
            Document.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
            // Only direct children of the root element are searched. If there is no generell-info
            // node, no company field is changed.
            I = Document.GetDocumentElement().GetChildNodes().FindNode("generell-info");
            if (I != null)
            {
                CompDataUnit.TCompData.SetCompanyIdNo(AuditStorageUnit, TXml.GetTextElement(I, cCompanyOrgNo));
                CompDataUnit.TCompData.SetFirmName(AuditStorageUnit, TXml.GetTextElement(I, cCompanyName));
                CompDataUnit.TCompData.SetClientNo(AuditStorageUnit, TXml.GetTextElement(I, cClientNo));
                CompDataUnit.TCompData.SetFirmAddress_Street(AuditStorageUnit, TXml.GetTextElement(I, cCompanyAddress));
                CompDataUnit.TCompData.SetFirmAddress_ZipCode(AuditStorageUnit, TXml.GetTextElement(I, cCompanyZip));
                CompDataUnit.TCompData.SetFirmAddress_Town(AuditStorageUnit, TXml.GetTextElement(I, cCompanyCity));
                CompDataUnit.TCompData.SetEmailAddr(AuditStorageUnit, TXml.GetTextElement(I, cCompanyEmail));
                CompDataUnit.TCompData.SetWebAddr(AuditStorageUnit, TXml.GetTextElement(I, cCompanyWeb));

                // Prefix, area code and extension are set to empty strings, so any earlier values
                // there are replaced.
                CompDataUnit.TCompData.SetFirmTelephone_Prefix(AuditStorageUnit, "");
                CompDataUnit.TCompData.SetFirmTelephone_AC(AuditStorageUnit, "");
                CompDataUnit.TCompData.SetFirmTelephone_Number(AuditStorageUnit, TXml.GetTextElement(I, cCompanyPhone));
                CompDataUnit.TCompData.SetFirmTelephone_Ext(AuditStorageUnit, "");

                CompDataUnit.TCompData.SetFirmFax_Prefix(AuditStorageUnit, "");
                CompDataUnit.TCompData.SetFirmFax_AC(AuditStorageUnit, "");
                CompDataUnit.TCompData.SetFirmFax_Number(AuditStorageUnit, TXml.GetTextElement(I, cCompanyFax));
                CompDataUnit.TCompData.SetFirmFax_Ext(AuditStorageUnit, "");
            }
        }

        public override void ReadData(ref TStream aStream, int aIndex, System.Object aInfo)
        {
            TAuditStorageUnit AuditStorageUnit;
            // The target is the application's active storage unit; when none is active, the stream
            // is left unread.
            AuditStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
            if (AuditStorageUnit != null)
                BasExportRead(AuditStorageUnit, aStream);
        }
    }
}
