/*
 * Holds the text constants a SIE file reader matches its input against. These are display names
 * for object types in four language prefixes, comma-separated lists of accepted spellings for
 * those names and for cash and receivables accounts, and record keywords in a main and an
 * alternative spelling, plus the characters, formats, lengths and limits used to split and check
 * records. Every member is a compile-time constant, so callers receive the literal value baked
 * into their own code and reading a member never runs the class constructor. The unprefixed lists,
 * such as ObjectType1NameVariants and CashAccountName, are literal copies of the prefixed lists,
 * not built from them, so an edit to one language's list has to be repeated by hand.
 */
namespace SieReaderConstantsLocalizableUnit.Units
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using SieReaderConstantsNotLocalizableUnit.Units;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    
    public sealed class SieReaderConstantsLocalizableUnit
    {
        
        /// <summary>
        /// Runs the class constructors of this type, the Delphi System unit and the non-localizable
        /// constants class in that order, then calls nm(). Since all members are const, code that
        /// only reads them does not trigger this constructor.
        /// </summary>
        static SieReaderConstantsLocalizableUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SieReaderConstantsLocalizableUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::SieReaderConstantsNotLocalizableUnit.Units.SieReaderConstantsNotLocalizableUnit).TypeHandle);
            nm();
        }
        
        /// <summary>
        /// Each language prefix (Swe, Nor, Dan, Eng) has names for object types 1, 2, 6, 7, 8, 9
        /// and 10, plus an Alt2 name for type 1. No names exist for types 3 to 5.
        /// </summary>
        public const String SweObjectType1Name = "Kostnadsställe";
        
        public const String SweObjectType1NameAlt2 = "Resultatenhet";
        
        public const String SweObjectType2Name = "Kostnadsbärare";
        
        public const String SweObjectType6Name = "Projekt";
        
        public const String SweObjectType7Name = "Anställd";
        
        public const String SweObjectType8Name = "Kund";
        
        public const String SweObjectType9Name = "Leverantör";
        
        public const String SweObjectType10Name = "Faktura";
        
        public const String NorObjectType1Name = "Kostnadssted";
        
        public const String NorObjectType1NameAlt2 = "Resultatenhet";
        
        public const String NorObjectType2Name = "Kostnadsbærer";
        
        public const String NorObjectType6Name = "Prosjekt";
        
        public const String NorObjectType7Name = "Ansatt";
        
        public const String NorObjectType8Name = "Kunde";
        
        public const String NorObjectType9Name = "Leverandør";
        
        public const String NorObjectType10Name = "Faktura";
        
        public const String DanObjectType1Name = "Cost center";
        
        public const String DanObjectType1NameAlt2 = "Profit center";
        
        public const String DanObjectType2Name = "Cost unit";
        
        public const String DanObjectType6Name = "Projekt";
        
        public const String DanObjectType7Name = "Medarbejder";
        
        public const String DanObjectType8Name = "Kunde";
        
        public const String DanObjectType9Name = "Leverandør";
        
        public const String DanObjectType10Name = "Faktura";
        
        public const String EngObjectType1Name = "Cost centre";
        
        public const String EngObjectType1NameAlt2 = "Profit centre";
        
        public const String EngObjectType2Name = "Cost unit";
        
        public const String EngObjectType6Name = "Project";
        
        public const String EngObjectType7Name = "Employee";
        
        public const String EngObjectType8Name = "Customer";
        
        public const String EngObjectType9Name = "Supplier";
        
        public const String EngObjectType10Name = "Invoice";
        
        /// <summary>
        /// The unprefixed names carry the same values as the Swedish ones: ObjectType7Name and
        /// SweObjectType7Name are both "Anställd". Changing the default language therefore means
        /// changing all eight of these literals.
        /// </summary>
        public const String ObjectType1Name = "Kostnadsställe";
        
        public const String ObjectType1NameAlt2 = "Resultatenhet";
        
        public const String ObjectType2Name = "Kostnadsbärare";
        
        public const String ObjectType6Name = "Projekt";
        
        public const String ObjectType7Name = "Anställd";
        
        public const String ObjectType8Name = "Kund";
        
        public const String ObjectType9Name = "Leverantör";
        
        public const String ObjectType10Name = "Faktura";
        
        /// <summary>
        /// Variant lists are comma-separated with no space after each comma. A lookup has to split
        /// on ',' and compare whole entries, because a plain substring search gives false hits:
        /// "Kst" also occurs inside "Kstnst" and "Kstställe". The list also holds forms where the ä
        /// is written with another character, such as "Kostnadsst„lle" beside "Kostnadsställe".
        /// </summary>
        public const String SweObjectType1NameVariants = "Kostnadsställe,Kostnadsställen,Kostnställe,Kostnställen,Kstnställe,Kstnställen,Kostställe,Kostställen,Kstställe,Kstställen,Kställe,Kställen,Kostnadsst,Kostnst,Kstnst,Kostst,Kstst,Kst,Kostnadsst„lle,Kostnadsst„llen,Kostnst„lle,Kostnst„llen,Kstnst„lle,Kstnst„llen,Kostst„lle,Kostst„llen,Kstst„lle,Kstst„llen,Kst„lle,Kst„llen,KostnadsstŽlle,KostnadsstŽllen,KostnstŽlle,KostnstŽllen,KstnstŽlle,KstnstŽllen,KoststŽlle,KoststŽllen,KststŽlle,KststŽllen,KstŽlle,KstŽllen";
        
        public const String SweObjectType1NameAlt2Variants = "Resultatenhet,Resultatenheter,Resenhet,Resenheter,Renhet,Renheter,Resultatenh,Resenh,Renh";
        
        /// <summary>
        /// Other accepted terms for type 1 are kept apart from both the standard list and the Alt2
        /// list, so a caller can treat a match here differently.
        /// </summary>
        public const String SweObjectType1NameNonStandardVariants = "Avdelning,Avdeln,Avdel,Avd";
        
        public const String SweObjectType2NameVariants = "Kostnadsbärare,Kostnbärare,Kstnbärare,Kostbärare,Kstbärare,Kbärare,Kostnadsbär,Kostnbär,Kstnbär,Kostbär,Kstbär,Kbär,Kostnadsb„rare,Kostnb„rare,Kstnb„rare,Kostb„rare,Kstb„rare,Kb„rare,Kostnadsb„r,Kostnb„r,Kstnb„r,Kostb„r,Kstb„r,Kb„r,KostnadsbŽrare,KostnbŽrare,KstnbŽrare,KostbŽrare,KstbŽrare,KbŽrare,KostnadsbŽr,KostnbŽr,KstnbŽr,KostbŽr,KstbŽr,KbŽr";
        
        public const String SweObjectType6NameVariants = "Projekt,Proj,Prj,Pr";
        
        public const String SweObjectType7NameVariants = "Anställd,Anställda,Anst,Anställningsnummer,Anstnummer,Anställningsnr,Anstnr,Anst„lld,Anst„llda,Anst„llningsnummer,Anst„llningsnr,AnstŽlld,AnstŽllda,AnstŽllningsnummer,AnstŽllningsnr";
        
        public const String SweObjectType8NameVariants = "Kund,Kunder,Kundnummer,Kundnr";
        
        public const String SweObjectType9NameVariants = "Leverantör,Leverantörer,Lev,Leverantörsnummer,Levnummer,Leverantörsnr,Levnr,Leverant”r,Leverant”rer,Leverant”rsnummer,Leverant”rsnr,Leverant™r,Leverant™rer,Leverant™rsnummer,Leverant™rsnr";
        
        public const String SweObjectType10NameVariants = "Faktura,Fakturor,Fakt,Fakturanummer,Faktnummer,Fakturanr,Faktnr";
        
        /// <summary>
        /// The Norwegian and Danish lists are mostly the display name alone. Where they hold more,
        /// they use the same comma format, as NorObjectType2NameVariants does with three entries.
        /// </summary>
        public const String NorObjectType1NameVariants = "Kostnadssted";
        
        public const String NorObjectType1NameAlt2Variants = "Resultatenhet";
        
        public const String NorObjectType1NameNonStandardVariants = "Avdeling";
        
        public const String NorObjectType2NameVariants = "Kostnadsbærer,Kostnadsb‘rer,Kostnadsb’rer";
        
        public const String NorObjectType6NameVariants = "Prosjekt";
        
        public const String NorObjectType7NameVariants = "Ansatt";
        
        public const String NorObjectType8NameVariants = "Kunde";
        
        /// <summary>
        /// The two escaped entries differ from "Leverandør" only in the character before the final
        /// r. The escapes keep them readable in the source.
        /// </summary>
        public const String NorObjectType9NameVariants = "Leverandør,Leverand\u009Br,Leverand\u009Dr";
        
        public const String NorObjectType10NameVariants = "Faktura";
        
        public const String DanObjectType1NameVariants = "Cost center";
        
        public const String DanObjectType1NameAlt2Variants = "Profit center";
        
        public const String DanObjectType1NameNonStandardVariants = "Afdeling";
        
        public const String DanObjectType2NameVariants = "Cost unit";
        
        public const String DanObjectType6NameVariants = "Projekt";
        
        /// <summary>
        /// Holds two entries, "Medarbejder" and "Ansat".
        /// </summary>
        public const String DanObjectType7NameVariants = "Medarbejder,Ansat";
        
        public const String DanObjectType8NameVariants = "Kunde";
        
        public const String DanObjectType9NameVariants = "Leverandør";
        
        public const String DanObjectType10NameVariants = "Faktura";
        
        /// <summary>
        /// English variants are written without spaces ("CostCentre"), while the display names have
        /// one ("Cost centre"). A name read with a space therefore matches no entry here unless the
        /// spaces are removed first.
        /// </summary>
        public const String EngObjectType1NameVariants = "CostCentre,CostCentres,CstCentre,CstCentres,CCentre,CCentres,CostCent,CstCent,CCent,CostC,CstC,CC";
        
        public const String EngObjectType1NameAlt2Variants = "ProfitCentre,ProfitCentres,ProfCentre,ProfCentres,PrftCentre,PrftCentres,PrCentre,PrCentres,PCentre,PCentres,ProfitCent,ProfCent,PrftCent,PrCent,PCent,ProfitC,ProfC,PrftC,PC";
        
        public const String EngObjectType1NameNonStandardVariants = "Department,Departm,Depart,Dep,Detachment,Detachm,Detach,Det,Division,Div,Section,Sect,Sec,Unit,Ward";
        
        public const String EngObjectType2NameVariants = "CostUnit,CostUnits,CstUnit,CstUnits,CUnit,CUnits,CostU,CstU,CU";
        
        public const String EngObjectType6NameVariants = "Project,Projects,Proj,Prj,Pr,Plan,Scheme,Schemes";
        
        public const String EngObjectType7NameVariants = "Employee,Employees,Empl,Emp,EmployeeNumber,EmplNumber,EmpNumber,EmployeeNo,EmplNo,EmpNo";
        
        public const String EngObjectType8NameVariants = "Customer,Customers,Custom,Cust,CustomerNumber,CustomNumber,CustNumber,CustomerNo,CustomNo,CustNo,Client,Clients,Clnt,ClientNumber,ClntNumber,ClientNo,ClntNo";
        
        public const String EngObjectType9NameVariants = "Supplier,Suppliers,Suppl,Supp,Sup,SupplierNumber,SupplNumber,SuppNumber,SupNumber,SupplierNo,SupplNo,SuppNo,SupNo";
        
        public const String EngObjectType10NameVariants = "Invoice,Invoices,Inv,InvoiceNumber,InvNumber,InvoiceNo,InvNo,Bill,Bills,BillNumber,BillNo";
        
        /// <summary>
        /// Each combined list is the English list, then the Swedish list, then the Norwegian and
        /// Danish entries. This leaves repeats: ObjectType1NameAlt2Variants holds "Resultatenhet"
        /// twice, ObjectType6NameVariants repeats Proj, Prj, Pr and Projekt, and
        /// ObjectType8NameVariants repeats Kunde. Code reading these lists must not assume the
        /// entries are unique.
        /// </summary>
        public const String ObjectType1NameVariants = "CostCentre,CostCentres,CstCentre,CstCentres,CCentre,CCentres,CostCent,CstCent,CCent,CostC,CstC,CC,Kostnadsställe,Kostnadsställen,Kostnställe,Kostnställen,Kstnställe,Kstnställen,Kostställe,Kostställen,Kstställe,Kstställen,Kställe,Kställen,Kostnadsst,Kostnst,Kstnst,Kostst,Kstst,Kst,Kostnadsst„lle,Kostnadsst„llen,Kostnst„lle,Kostnst„llen,Kstnst„lle,Kstnst„llen,Kostst„lle,Kostst„llen,Kstst„lle,Kstst„llen,Kst„lle,Kst„llen,KostnadsstŽlle,KostnadsstŽllen,KostnstŽlle,KostnstŽllen,KstnstŽlle,KstnstŽllen,KoststŽlle,KoststŽllen,KststŽlle,KststŽllen,KstŽlle,KstŽllen,Kostnadssted,Cost center";
        
        public const String ObjectType1NameAlt2Variants = "ProfitCentre,ProfitCentres,ProfCentre,ProfCentres,PrftCentre,PrftCentres,PrCentre,PrCentres,PCentre,PCentres,ProfitCent,ProfCent,PrftCent,PrCent,PCent,ProfitC,ProfC,PrftC,PC,Resultatenhet,Resultatenheter,Resenhet,Resenheter,Renhet,Renheter,Resultatenh,Resenh,Renh,Resultatenhet,Profit center";
        
        /// <summary>
        /// Made of the English and Swedish non-standard lists, followed by "Avdeling" from the
        /// Norwegian list and "Afdeling" from the Danish list.
        /// </summary>
        public const String ObjectType1NameNonStandardVariants = "Department,Departm,Depart,Dep,Detachment,Detachm,Detach,Det,Division,Div,Section,Sect,Sec,Unit,Ward,Avdelning,Avdeln,Avdel,Avd,Avdeling,Afdeling";
        
        public const String ObjectType2NameVariants = "CostUnit,CostUnits,CstUnit,CstUnits,CUnit,CUnits,CostU,CstU,CU,Kostnadsbärare,Kostnbärare,Kstnbärare,Kostbärare,Kstbärare,Kbärare,Kostnadsbär,Kostnbär,Kstnbär,Kostbär,Kstbär,Kbär,Kostnadsb„rare,Kostnb„rare,Kstnb„rare,Kostb„rare,Kstb„rare,Kb„rare,Kostnadsb„r,Kostnb„r,Kstnb„r,Kostb„r,Kstb„r,Kb„r,KostnadsbŽrare,KostnbŽrare,KstnbŽrare,KostbŽrare,KstbŽrare,KbŽrare,KostnadsbŽr,KostnbŽr,KstnbŽr,KostbŽr,KstbŽr,KbŽr,Kostnadsbærer,Kostnadsb‘rer,Kostnadsb’rer,Cost unit";
        
        public const String ObjectType6NameVariants = "Project,Projects,Proj,Prj,Pr,Plan,Scheme,Schemes,Projekt,Proj,Prj,Pr,Prosjekt,Projekt";
        
        public const String ObjectType7NameVariants = "Employee,Employees,Empl,Emp,EmployeeNumber,EmplNumber,EmpNumber,EmployeeNo,EmplNo,EmpNo,Anställd,Anställda,Anst,Anställningsnummer,Anstnummer,Anställningsnr,Anstnr,Anst„lld,Anst„llda,Anst„llningsnummer,Anst„llningsnr,AnstŽlld,AnstŽllda,AnstŽllningsnummer,AnstŽllningsnr,Ansatt,Medarbejder,Ansat";
        
        public const String ObjectType8NameVariants = "Customer,Customers,Custom,Cust,CustomerNumber,CustomNumber,CustNumber,CustomerNo,CustomNo,CustNo,Client,Clients,Clnt,ClientNumber,ClntNumber,ClientNo,ClntNo,Kund,Kunder,Kundnummer,Kundnr,Kunde,Kunde";
        
        public const String ObjectType9NameVariants = "Supplier,Suppliers,Suppl,Supp,Sup,SupplierNumber,SupplNumber,SuppNumber,SupNumber,SupplierNo,SupplNo,SuppNo,SupNo,Leverantör,Leverantörer,Lev,Leverantörsnummer,Levnummer,Leverantörsnr,Levnr,Leverant”r,Leverant”rer,Leverant”rsnummer,Leverant”rsnr,Leverant™r,Leverant™rer,Leverant™rsnummer,Leverant™rsnr,Leverandør,Leverand\u009Br,Leverand\u009Dr,Leverandør";
        
        public const String ObjectType10NameVariants = "Invoice,Invoices,Inv,InvoiceNumber,InvNumber,InvoiceNo,InvNo,Bill,Bills,BillNumber,BillNo,Faktura,Fakturor,Fakt,Fakturanummer,Faktnummer,Fakturanr,Faktnr,Faktura,Faktura";
        
        /// <summary>
        /// The five characters are written as escapes, so the source file's own encoding cannot
        /// change which code points the set holds.
        /// </summary>
        public const String CharactersIndicatingWrongCodePage = "\u00C5\u00C4\u00D6\u00C6\u00D8";
        
        public const String CharactersIndicatingCorrectCodePage = "";
        
        /// <summary>
        /// "Konvertera" is a prefix of "KonverteraInte", and "Convert" is contained in
        /// "DoNotConvert". A prefix or substring test for a put-on symbol therefore also matches
        /// the shut-off symbols, so whole words have to be compared.
        /// </summary>
        public const String SweCodePageConversionShuttOffSymbol = "KonverteraInte";
        
        public const String SweCodePageConversionPutOnSymbol = "Konvertera";
        
        public const String EngCodePageConversionShuttOffSymbol = "DoNotConvert";
        
        public const String EngCodePageConversionPutOnSymbol = "Convert";
        
        /// <summary>
        /// The combined switch lists put the Swedish word before the English one, joined by a
        /// comma.
        /// </summary>
        public const String CodePageConversionShuttOffSymbol = "KonverteraInte,DoNotConvert";
        
        public const String CodePageConversionPutOnSymbol = "Konvertera,Convert";
        
        /// <summary>
        /// Same comma format as the object-type lists. CashAccountName and
        /// AccountsReceivableAccountName below are the Swedish list followed by the English one.
        /// </summary>
        public const String EngCashAccountName = "Cash,CashAccount,AccountsCash,AccountCash,ReadyMoney";
        
        public const String EngAccountsReceivableAccountName = "AccountsReceivablesTrade,AccountReceivablesTrade,AccReceivablesTrade,AccountsReceivableTrade,AccountReceivableTrade,AccReceivableTrade,AccountsReceivTrade,AccountReceivTrade,AccReceivTrade,AccountsRecTrade,AccountRecTrade,AccRecTrade,ReceivablesTrade,ReceivableTrade,ReceivTrade,RecTrade,AccountsReceivables,AccountReceivables,AccReceivables,AccountsReceivable,AccountReceivable,AccReceivable,AccountsReceiv,AccountReceiv,AccReceiv,AccountsRec,AccountRec,AccRec,Receivables,Receivable,Receiv,Rec,AccountsTradeDebtors,AccountsTradeDebt,AccountsTradeDeb,AccountTradeDebtors,AccountTradeDebt,AccountTradeDeb,TradeDebtors,TradeDebt,TradeDeb";
        
        public const String SweCashAccountName = "Kassa";
        
        public const String SweAccountsReceivableAccountName = "Kundfordringar,Kundf";
        
        public const String CashAccountName = "Kassa,Cash,CashAccount,AccountsCash,AccountCash,ReadyMoney";
        
        public const String AccountsReceivableAccountName = "Kundfordringar,Kundf,AccountsReceivablesTrade,AccountReceivablesTrade,AccReceivablesTrade,AccountsReceivableTrade,AccountReceivableTrade,AccReceivableTrade,AccountsReceivTrade,AccountReceivTrade,AccReceivTrade,AccountsRecTrade,AccountRecTrade,AccRecTrade,ReceivablesTrade,ReceivableTrade,ReceivTrade,RecTrade,AccountsReceivables,AccountReceivables,AccReceivables,AccountsReceivable,AccountReceivable,AccReceivable,AccountsReceiv,AccountReceiv,AccReceiv,AccountsRec,AccountRec,AccRec,Receivables,Receivable,Receiv,Rec,AccountsTradeDebtors,AccountsTradeDebt,AccountsTradeDeb,AccountTradeDebtors,AccountTradeDebt,AccountTradeDeb,TradeDebtors,TradeDebt,TradeDeb";
        
        /// <summary>
        /// The prefix "Kundfo" matches "Kundfordringar" but not the short form "Kundf" from the
        /// same list, because that form is only five characters long.
        /// </summary>
        public const String BeginningOfAccountsReceivableAccountName = "Kundfo";
        
        /// <summary>
        /// The four account-type codes are single Char values, so they compare against one
        /// character, not a one-letter string.
        /// </summary>
        public const Char AccountTypeAsset = 'T';
        
        public const Char AccountTypeLiability = 'S';
        
        public const Char AccountTypeRevenue = 'I';
        
        public const Char AccountTypeCost = 'K';
        
        public const String WriteOutFormBFL = "BFL";
        
        public const String WriteOutFormARL = "ÅRL";
        
        public const String WriteOutFormARLVariant2 = "\u008FRL";
        
        public const String WriteOutFormARLVariant3 = "†RL";
        
        /// <summary>
        /// "BAS2" is a prefix of "BAS2000", so a prefix check with ChartOfAccountsTypeBAS20XXStart
        /// also matches that exact type.
        /// </summary>
        public const String ChartOfAccountsTypeBAS95 = "BAS95";
        
        public const String ChartOfAccountsTypeBAS96 = "BAS96";
        
        public const String ChartOfAccountsTypeEUBAS97 = "EUBAS97";
        
        public const String ChartOfAccountsTypeBAS2000 = "BAS2000";
        
        public const String ChartOfAccountsTypeBAS20XXStart = "BAS2";
        
        /// <summary>
        /// Keywords are stored without the leading '#' (SymbolPrecedingKeyWords). For example, a
        /// record starting "#KONTO" matches RtKwKonto once the '#' is stripped. From FLAGGA to
        /// BTRANS, they follow the order of the record ids 1 to 36 in the non-localizable class, so
        /// RtKwKonto pairs with RtIdKonto "16".
        /// </summary>
        public const String RtKwFlagga = "FLAGGA";
        
        public const String RtKwProgram = "PROGRAM";
        
        public const String RtKwFormat = "FORMAT";
        
        public const String RtKwGen = "GEN";
        
        public const String RtKwSieTyp = "SIETYP";
        
        public const String RtKwProsa = "PROSA";
        
        public const String RtKwFNr = "FNR";
        
        public const String RtKwOrgNr = "ORGNR";
        
        public const String RtKwBKod = "BKOD";
        
        public const String RtKwAdress = "ADRESS";
        
        public const String RtKwFNamn = "FNAMN";
        
        public const String RtKwRAr = "RAR";
        
        public const String RtKwTaxAr = "TAXAR";
        
        public const String RtKwOmfattn = "OMFATTN";
        
        public const String RtKwKPTyp = "KPTYP";
        
        public const String RtKwKonto = "KONTO";
        
        public const String RtKwKTyp = "KTYP";
        
        public const String RtKwEnhet = "ENHET";
        
        public const String RtKwSRU = "SRU";
        
        public const String RtKwDim = "DIM";
        
        public const String RtKwUnderdim = "UNDERDIM";
        
        public const String RtKwObjekt = "OBJEKT";
        
        public const String RtKwIB = "IB";
        
        public const String RtKwUB = "UB";
        
        public const String RtKwOIB = "OIB";
        
        public const String RtKwOUB = "OUB";
        
        public const String RtKwRes = "RES";
        
        public const String RtKwPSaldo = "PSALDO";
        
        public const String RtKwPBudget = "PBUDGET";
        
        public const String RtKwVer = "VER";
        
        public const String RtKwTrans = "TRANS";
        
        public const String RtKwKSumma = "KSUMMA";
        
        public const String RtKwFTyp = "FTYP";
        
        public const String RtKwValuta = "VALUTA";
        
        public const String RtKwRTrans = "RTRANS";
        
        public const String RtKwBTrans = "BTRANS";
        
        /// <summary>
        /// Only some keywords have a second spelling, such as FLAGGA with FLAG and KONTO with
        /// ACCOUNT. FORMAT, GEN, DIM and others have none.
        /// </summary>
        public const String RtKwFlagga2 = "FLAG";
        
        public const String RtKwSieTyp2 = "SIETYPE";
        
        public const String RtKwProsa2 = "COMMENT";
        
        public const String RtKwFNr2 = "CLIENTID";
        
        public const String RtKwOrgNr2 = "ORGID";
        
        public const String RtKwBKod2 = "CTYPE";
        
        public const String RtKwAdress2 = "ADDRESS";
        
        public const String RtKwFNamn2 = "CNAME";
        
        public const String RtKwRAr2 = "FINANCEYR";
        
        public const String RtKwTaxAr2 = "FISCALYR";
        
        public const String RtKwKonto2 = "ACCOUNT";
        
        public const String RtKwSRU2 = "XREF";
        
        public const String RtKwIB2 = "OPENBAL";
        
        public const String RtKwUB2 = "CLOSEBAL";
        
        public const String RtKwVer2 = "VOUCHER";
        
        public const String RtKwKSumma2 = "CRC";
        
        /// <summary>
        /// The date pattern has eight letters, year then month then day. The period patterns have
        /// six and the year pattern four. The stored period format is identical to the one read
        /// from files.
        /// </summary>
        public const String SieDateFormat = "yyyymmdd";
        
        public const String SieDateFormat2 = "";
        
        public const String SiePeriodFormat = "yyyymm";
        
        public const String StoredPeriodFormat = "yyyymm";
        
        public const String SieYearFormat = "yyyy";
        
        /// <summary>
        /// The C# literal "\\\"" is two characters: a backslash followed by a double quote.
        /// </summary>
        public const String SieSymbolForDoubleQuote = "\\\"";
        
        /// <summary>
        /// ',' is both SieDecimalSymbol2 and SieThousandSeparator1, so a text such as "1,50" does
        /// not show by itself which role the comma plays. The third thousands separator is the
        /// no-break space U+00A0.
        /// </summary>
        public const Char SieDecimalSymbol = '.';
        
        public const Char SieDecimalSymbol2 = ',';
        
        public const Char SieThousandSeparator1 = ',';
        
        public const Char SieThousandSeparator2 = ' ';
        
        public const Char SieThousandSeparator3 = '\u00A0';
        
        /// <summary>
        /// Amounts allow up to two decimals and quantities up to four.
        /// </summary>
        public const Byte MaxDecimalsInAmounts = 2;
        
        public const Byte MaxDecimalsInQuantities = 4;
        
        public const Char SymbolPrecedingKeyWords = '#';
        
        /// <summary>
        /// Journal-entry blocks and object lists both open with '{' and close with '}', so the
        /// brace alone does not show which kind of block begins.
        /// </summary>
        public const Char JournalEntryBeginningDelimiter = '{';
        
        public const Char JournalEntryEndDelimiter = '}';
        
        public const Char ObjectListBeginningDelimiter = '{';
        
        public const Char ObjectListEndDelimiter = '}';
        
        /// <summary>
        /// The import flags are the characters '0' and '1', not the numbers 0 and 1.
        /// </summary>
        public const Char FileNotReadImportFlag = '0';
        
        public const Char FileReadImportFlag = '1';
        
        public const String SieSymbolForCodePage437 = "PC8";
        
        /// <summary>
        /// Both extensions include the leading dot, so they compare directly against an extension
        /// taken with its dot.
        /// </summary>
        public const String NormalSieType123And4EExtension = ".SE";
        
        public const String NormalSieType4IExtension = ".SI";
        
        public const Byte MaxLengthForFinancialYear = 18;
        
        public const String StandardReportingCurrency = "SEK";
        
        /// <summary>
        /// The company-type list is comma-separated. Membership must be checked per entry:
        /// searching the raw string for "S" also hits "SF", "SB", "SE", "SCE" and "TSF", and
        /// searching for "E" hits "EK" and "SE".
        /// </summary>
        public const String ValidCompanyTypes = "AB,E,HB,KB,EK,KHF,BRF,BF,SF,I,S,FL,BAB,MB,SB,BFL,FAB,OFB,SE,SCE,TSF,X";
        
        /// <summary>
        /// Account numbers run from 3 to 9 characters. Special account numbers get a separate limit
        /// of 18.
        /// </summary>
        public const Byte MinAccountNumberLength = 3;
        
        public const Byte MaxAccountNumberLength = 9;
        
        public const Byte MaxAccountNumberLengthForSpecialAccountNumbersIfRestrictedToNumericalValues = 18;
        
        /// <summary>
        /// This keyword has no numbered record id to pair with, unlike the keywords from FLAGGA to
        /// BTRANS.
        /// </summary>
        public const String RtKwScbNyck = "SCBNYCK";
        
        public const String ProgramNameForSieTypeBug1 = "Akelius \u008Frsavslutning";
        
        public const String ProgramNameForSieTypeBug2 = "Akelius Årsavslutning";
        
        public const String ProgramNameForSieTypeBug3 = "Akelius Bokslut";
        
        /// <summary>
        /// Each record beginning is '#', then RtKwProgram, a tab, and the matching program name
        /// from above in double quotes. These lines must change together with the names above them.
        /// </summary>
        public const String ProgramRecordBeginningForSieTypeBug1 = "#PROGRAM\t\"Akelius \u008Frsavslutning\"";
        
        public const String ProgramRecordBeginningForSieTypeBug2 = "#PROGRAM\t\"Akelius Årsavslutning\"";
        
        public const String ProgramRecordBeginningForSieTypeBug3 = "#PROGRAM\t\"Akelius Bokslut\"";
        /// <summary>
        /// Has an empty body, so calling it from the class constructor adds no work.
        /// </summary>
        public static void nm()
        {
        }
    }
}
