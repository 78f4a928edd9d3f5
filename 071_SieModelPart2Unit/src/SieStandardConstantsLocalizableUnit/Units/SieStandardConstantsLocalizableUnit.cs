/*
 * Defines object type names and lists of recognised spellings as compile-time string constants,
 * with no methods or state, in groups prefixed Swe, Nor, Dan and Eng plus an unprefixed group.
 * Each group covers object types 1, 2 and 6 to 10, and type 1 also has an Alt2 name, while types 3
 * to 5 have no constants. The unprefixed lists are written out as literal text rather than built
 * from the prefixed ones, so editing a prefixed constant leaves them unchanged. Because every
 * member is const, referencing assemblies embed the values when they compile and must be rebuilt
 * to see a change.
 */
namespace SieStandardConstantsLocalizableUnit.Units {
    public sealed class SieStandardConstantsLocalizableUnit {

        // constants
        public const string SweObjectType1Name = "Kostnadsställe";

        /// <summary>
        /// In both the Swe and Nor groups the Alt2 value is the same word, Resultatenhet, and it
        /// differs from the type 1 name of its group.
        /// </summary>
        public const string SweObjectType1NameAlt2 = "Resultatenhet";

        public const string SweObjectType2Name = "Kostnadsbärare";

        public const string SweObjectType6Name = "Projekt";

        public const string SweObjectType7Name = "Anställd";

        public const string SweObjectType8Name = "Kund";

        public const string SweObjectType9Name = "Leverantör";

        public const string SweObjectType10Name = "Faktura";

        // constants
        public const string NorObjectType1Name = "Kostnadssted";

        public const string NorObjectType1NameAlt2 = "Resultatenhet";

        public const string NorObjectType2Name = "Kostnadsbærer";

        public const string NorObjectType6Name = "Prosjekt";

        public const string NorObjectType7Name = "Ansatt";

        public const string NorObjectType8Name = "Kunde";

        public const string NorObjectType9Name = "Leverandør";

        public const string NorObjectType10Name = "Faktura";

        // constants
        public const string DanObjectType1Name = "Cost center";

        /// <summary>
        /// Types 1, 1Alt2 and 2 in this group hold English text spelled center, while types 6 to 10
        /// hold Danish words; the Eng group spells the same terms as centre.
        /// </summary>
        public const string DanObjectType1NameAlt2 = "Profit center";

        public const string DanObjectType2Name = "Cost unit";

        public const string DanObjectType6Name = "Projekt";

        public const string DanObjectType7Name = "Medarbejder";

        public const string DanObjectType8Name = "Kunde";

        public const string DanObjectType9Name = "Leverandør";

        public const string DanObjectType10Name = "Faktura";

        // constants
        public const string EngObjectType1Name = "Cost centre";

        public const string EngObjectType1NameAlt2 = "Profit centre";

        public const string EngObjectType2Name = "Cost unit";

        public const string EngObjectType6Name = "Project";

        public const string EngObjectType7Name = "Employee";

        public const string EngObjectType8Name = "Customer";

        public const string EngObjectType9Name = "Supplier";

        public const string EngObjectType10Name = "Invoice";

        // constants
        public const string ObjectType1Name = "Kostnadsställe";

        /// <summary>
        /// Every value in this unprefixed group equals the Swe value with the same suffix, but as
        /// separate literals, so changing a Swe name does not change these.
        /// </summary>
        public const string ObjectType1NameAlt2 = "Resultatenhet";

        public const string ObjectType2Name = "Kostnadsbärare";

        public const string ObjectType6Name = "Projekt";

        public const string ObjectType7Name = "Anställd";

        public const string ObjectType8Name = "Kund";

        public const string ObjectType9Name = "Leverantör";

        public const string ObjectType10Name = "Faktura";

        // constants
        public const string SweObjectType1NameVariants = "Kostnadsställe,Kostnadsställen,Kostnställe,Kostnställen,Kstnställe,Kstnställen,Kostställe,Kostställen,Kstställe,Kstställen,Kställe,Kställen,Kostnadsst,Kostnst,Kstnst,Kostst,Kstst,Kst,Kostnadsst„lle,Kostnadsst„llen,Kostnst„lle,Kostnst„llen,Kstnst„lle,Kstnst„llen,Kostst„lle,Kostst„llen,Kstst„lle,Kstst„llen,Kst„lle,Kst„llen,KostnadsstŽlle,KostnadsstŽllen,KostnstŽlle,KostnstŽllen,KstnstŽlle,KstnstŽllen,KoststŽlle,KoststŽllen,KststŽlle,KststŽllen,KstŽlle,KstŽllen";

        /// <summary>
        /// Each Variants constant is one string whose entries are separated by commas with no
        /// surrounding spaces, though an entry can itself contain a space, as in Cost center. The
        /// Swe lists give full words, other word forms and shortened forms, and for types 7 to 10
        /// also number forms ending in nummer or nr.
        /// </summary>
        public const string SweObjectType1NameAlt2Variants = "Resultatenhet,Resultatenheter,Resenhet,Resenheter,Renhet,Renheter,Resultatenh,Resenh,Renh";

        /// <summary>
        /// Only object type 1 has a NonStandard list in any group, and its entries are
        /// department-style words rather than forms of the standard name.
        /// </summary>
        public const string SweObjectType1NameNonStandardVariants = "Avdelning,Avdeln,Avdel,Avd";

        /// <summary>
        /// Besides the spellings with ä, the type 1, type 2 and type 7 lists repeat each ä form
        /// with „ and again with Ž at that position, and the type 9 list does the same for ö with ”
        /// and ™.
        /// </summary>
        public const string SweObjectType2NameVariants = "Kostnadsbärare,Kostnbärare,Kstnbärare,Kostbärare,Kstbärare,Kbärare,Kostnadsbär,Kostnbär,Kstnbär,Kostbär,Kstbär,Kbär,Kostnadsb„rare,Kostnb„rare,Kstnb„rare,Kostb„rare,Kstb„rare,Kb„rare,Kostnadsb„r,Kostnb„r,Kstnb„r,Kostb„r,Kstb„r,Kb„r,KostnadsbŽrare,KostnbŽrare,KstnbŽrare,KostbŽrare,KstbŽrare,KbŽrare,KostnadsbŽr,KostnbŽr,KstnbŽr,KostbŽr,KstbŽr,KbŽr";

        public const string SweObjectType6NameVariants = "Projekt,Proj,Prj,Pr";

        public const string SweObjectType7NameVariants = "Anställd,Anställda,Anst,Anställningsnummer,Anstnummer,Anställningsnr,Anstnr,Anst„lld,Anst„llda,Anst„llningsnummer,Anst„llningsnr,AnstŽlld,AnstŽllda,AnstŽllningsnummer,AnstŽllningsnr";

        public const string SweObjectType8NameVariants = "Kund,Kunder,Kundnummer,Kundnr";

        public const string SweObjectType9NameVariants = "Leverantör,Leverantörer,Lev,Leverantörsnummer,Levnummer,Leverantörsnr,Levnr,Leverant”r,Leverant”rer,Leverant”rsnummer,Leverant”rsnr,Leverant™r,Leverant™rer,Leverant™rsnummer,Leverant™rsnr";

        public const string SweObjectType10NameVariants = "Faktura,Fakturor,Fakt,Fakturanummer,Faktnummer,Fakturanr,Faktnr";

        // constants
        public const string NorObjectType1NameVariants = "Kostnadssted";

        public const string NorObjectType1NameAlt2Variants = "Resultatenhet";

        public const string NorObjectType1NameNonStandardVariants = "Avdeling";

        public const string NorObjectType2NameVariants = "Kostnadsbærer,Kostnadsb‘rer,Kostnadsb’rer";

        public const string NorObjectType6NameVariants = "Prosjekt";

        public const string NorObjectType7NameVariants = "Ansatt";

        public const string NorObjectType8NameVariants = "Kunde";

        public const string NorObjectType9NameVariants = "Leverandør,Leverand\u009Br,Leverand\u009Dr";

        public const string NorObjectType10NameVariants = "Faktura";

        // constants
        public const string DanObjectType1NameVariants = "Cost center";

        public const string DanObjectType1NameAlt2Variants = "Profit center";

        public const string DanObjectType1NameNonStandardVariants = "Afdeling";

        public const string DanObjectType2NameVariants = "Cost unit";

        public const string DanObjectType6NameVariants = "Projekt";

        public const string DanObjectType7NameVariants = "Medarbejder,Ansat";

        public const string DanObjectType8NameVariants = "Kunde";

        public const string DanObjectType9NameVariants = "Leverandør";

        public const string DanObjectType10NameVariants = "Faktura";

        // constants
        public const string EngObjectType1NameVariants = "CostCentre,CostCentres,CstCentre,CstCentres,CCentre,CCentres,CostCent,CstCent,CCent,CostC,CstC,CC";

        /// <summary>
        /// Unlike the Eng names, which contain a space (Cost centre), the Eng type 1, Alt2 and type
        /// 2 variants are each written as one word (CostCentre), so the name text itself is not
        /// among them.
        /// </summary>
        public const string EngObjectType1NameAlt2Variants = "ProfitCentre,ProfitCentres,ProfCentre,ProfCentres,PrftCentre,PrftCentres,PrCentre,PrCentres,PCentre,PCentres,ProfitCent,ProfCent,PrftCent,PrCent,PCent,ProfitC,ProfC,PrftC,PC";

        /// <summary>
        /// Besides shortened forms, this list holds other organisational words such as Division,
        /// Section and Ward.
        /// </summary>
        public const string EngObjectType1NameNonStandardVariants = "Department,Departm,Depart,Dep,Detachment,Detachm,Detach,Det,Division,Div,Section,Sect,Sec,Unit,Ward";

        public const string EngObjectType2NameVariants = "CostUnit,CostUnits,CstUnit,CstUnits,CUnit,CUnits,CostU,CstU,CU";

        /// <summary>
        /// The type 6, 8 and 10 lists also carry synonyms such as Plan, Scheme, Client and Bill
        /// next to their abbreviations.
        /// </summary>
        public const string EngObjectType6NameVariants = "Project,Projects,Proj,Prj,Pr,Plan,Scheme,Schemes";

        public const string EngObjectType7NameVariants = "Employee,Employees,Empl,Emp,EmployeeNumber,EmplNumber,EmpNumber,EmployeeNo,EmplNo,EmpNo";

        public const string EngObjectType8NameVariants = "Customer,Customers,Custom,Cust,CustomerNumber,CustomNumber,CustNumber,CustomerNo,CustomNo,CustNo,Client,Clients,Clnt,ClientNumber,ClntNumber,ClientNo,ClntNo";

        public const string EngObjectType9NameVariants = "Supplier,Suppliers,Suppl,Supp,Sup,SupplierNumber,SupplNumber,SuppNumber,SupNumber,SupplierNo,SupplNo,SuppNo,SupNo";

        public const string EngObjectType10NameVariants = "Invoice,Invoices,Inv,InvoiceNumber,InvNumber,InvoiceNo,InvNo,Bill,Bills,BillNumber,BillNo";

        // constants
        public const string ObjectType1NameVariants = "CostCentre,CostCentres,CstCentre,CstCentres,CCentre,CCentres,CostCent,CstCent,CCent,CostC,CstC,CC,Kostnadsställe,Kostnadsställen,Kostnställe,Kostnställen,Kstnställe,Kstnställen,Kostställe,Kostställen,Kstställe,Kstställen,Kställe,Kställen,Kostnadsst,Kostnst,Kstnst,Kostst,Kstst,Kst,Kostnadsst„lle,Kostnadsst„llen,Kostnst„lle,Kostnst„llen,Kstnst„lle,Kstnst„llen,Kostst„lle,Kostst„llen,Kstst„lle,Kstst„llen,Kst„lle,Kst„llen,KostnadsstŽlle,KostnadsstŽllen,KostnstŽlle,KostnstŽllen,KstnstŽlle,KstnstŽllen,KoststŽlle,KoststŽllen,KststŽlle,KststŽllen,KstŽlle,KstŽllen,Kostnadssted,Cost center";

        /// <summary>
        /// Each unprefixed Variants list, the type 1 list above included, is the Eng list, then the
        /// Swe list, then the Nor and Dan lists, joined by commas. Entries shared between languages
        /// therefore repeat: Resultatenhet occurs twice here.
        /// </summary>
        public const string ObjectType1NameAlt2Variants = "ProfitCentre,ProfitCentres,ProfCentre,ProfCentres,PrftCentre,PrftCentres,PrCentre,PrCentres,PCentre,PCentres,ProfitCent,ProfCent,PrftCent,PrCent,PCent,ProfitC,ProfC,PrftC,PC,Resultatenhet,Resultatenheter,Resenhet,Resenheter,Renhet,Renheter,Resultatenh,Resenh,Renh,Resultatenhet,Profit center";

        public const string ObjectType1NameNonStandardVariants = "Department,Departm,Depart,Dep,Detachment,Detachm,Detach,Det,Division,Div,Section,Sect,Sec,Unit,Ward,Avdelning,Avdeln,Avdel,Avd,Avdeling,Afdeling";

        public const string ObjectType2NameVariants = "CostUnit,CostUnits,CstUnit,CstUnits,CUnit,CUnits,CostU,CstU,CU,Kostnadsbärare,Kostnbärare,Kstnbärare,Kostbärare,Kstbärare,Kbärare,Kostnadsbär,Kostnbär,Kstnbär,Kostbär,Kstbär,Kbär,Kostnadsb„rare,Kostnb„rare,Kstnb„rare,Kostb„rare,Kstb„rare,Kb„rare,Kostnadsb„r,Kostnb„r,Kstnb„r,Kostb„r,Kstb„r,Kb„r,KostnadsbŽrare,KostnbŽrare,KstnbŽrare,KostbŽrare,KstbŽrare,KbŽrare,KostnadsbŽr,KostnbŽr,KstnbŽr,KostbŽr,KstbŽr,KbŽr,Kostnadsbærer,Kostnadsb‘rer,Kostnadsb’rer,Cost unit";

        /// <summary>
        /// Proj, Prj and Pr appear twice, from the Eng and Swe lists, and Projekt appears twice,
        /// from the Swe and Dan lists.
        /// </summary>
        public const string ObjectType6NameVariants = "Project,Projects,Proj,Prj,Pr,Plan,Scheme,Schemes,Projekt,Proj,Prj,Pr,Prosjekt,Projekt";

        public const string ObjectType7NameVariants = "Employee,Employees,Empl,Emp,EmployeeNumber,EmplNumber,EmpNumber,EmployeeNo,EmplNo,EmpNo,Anställd,Anställda,Anst,Anställningsnummer,Anstnummer,Anställningsnr,Anstnr,Anst„lld,Anst„llda,Anst„llningsnummer,Anst„llningsnr,AnstŽlld,AnstŽllda,AnstŽllningsnummer,AnstŽllningsnr,Ansatt,Medarbejder,Ansat";

        /// <summary>
        /// Kunde occurs twice, once from the Nor list and once from the Dan list.
        /// </summary>
        public const string ObjectType8NameVariants = "Customer,Customers,Custom,Cust,CustomerNumber,CustomNumber,CustNumber,CustomerNo,CustomNo,CustNo,Client,Clients,Clnt,ClientNumber,ClntNumber,ClientNo,ClntNo,Kund,Kunder,Kundnummer,Kundnr,Kunde,Kunde";

        /// <summary>
        /// Leverandør occurs twice, first from the Nor list and again from the Dan list.
        /// </summary>
        public const string ObjectType9NameVariants = "Supplier,Suppliers,Suppl,Supp,Sup,SupplierNumber,SupplNumber,SuppNumber,SupNumber,SupplierNo,SupplNo,SuppNo,SupNo,Leverantör,Leverantörer,Lev,Leverantörsnummer,Levnummer,Leverantörsnr,Levnr,Leverant”r,Leverant”rer,Leverant”rsnummer,Leverant”rsnr,Leverant™r,Leverant™rer,Leverant™rsnummer,Leverant™rsnr,Leverandør,Leverand\u009Br,Leverand\u009Dr,Leverandør";

        /// <summary>
        /// Faktura appears three times, from the Swe, Nor and Dan lists, so splitting this string
        /// on commas yields duplicate items.
        /// </summary>
        public const string ObjectType10NameVariants = "Invoice,Invoices,Inv,InvoiceNumber,InvNumber,InvoiceNo,InvNo,Bill,Bills,BillNumber,BillNo,Faktura,Fakturor,Fakt,Fakturanummer,Faktnummer,Fakturanr,Faktnr,Faktura,Faktura";
    }
}
