/*
 * Registers two audit checklist posts, accounts receivable under the id "15" and other receivables
 * under "16", together with all the Swedish-language audit steps that belong to each. Both methods
 * take the shared `ay` value by reference and use three of its members: they build a `TPostMd`
 * into `a.PostMd`, hand it to `cue` together with `a.PostList`, and then repeatedly build a
 * `TStepMd` into `a.Step` and hand it to `cud` along with the post id and a "w1" or "w2" code.
 * Steps reach `cud` in source order, one at a time. No step refers to its post object directly;
 * the post id string is the only link.
 */
namespace MvAuditStep_Swe_Unit.Units
{
    using System.Windows.Forms;

    using MvAuditStepModelsUnit;

    public sealed partial class MvAuditStep_Swe_Unit
    {
        /// <summary>
        /// Adds post "15" and its 48 steps (receivable checks, questions and "(IK)"
        /// internal-control tests). Every step goes through the same two-line pattern: assign a new
        /// `TStepMd` to `a.Step`, then pass it to `cud`. Because `a` is passed by `ref`, `cue` and
        /// `cud` can change what the caller holds, and those changes are visible here between
        /// calls.
        /// </summary>
        internal static void AddAccountsReceivableSteps(ref ay a)
        {
            // Used both for the `TPostMd` and for every `cud` call below. A step's post is known
            // only through this string, so changing it here moves all of the method's steps, but
            // the post id and the step ids must stay matched.
            const string postId = "15";

            // The post is built and passed to `cue` before any step is added. Every `cud` call
            // after this names the post only by `postId`, not by the object.
            a.PostMd = new TPostMd(postId, "", "p1");
            cue(ref a, a.PostList, a.PostMd);

            // Argument layout used by every step in both methods: a braced GUID string, an empty
            // string, a short title, the full instruction text, an active stage, a comma-separated
            // code list, "t2", a single-letter code, and three `false` flags. Titles repeat across
            // the two methods (this one reappears for post "16"), so the GUID string, not the
            // title, is what differs between them.
            a.Step = new TStepMd("{ED15FBE7-8DAA-4CAE-92D9-DAF8FFA9758B}", "", "Stäm av mot specifikation", "Inhämta specifikation  av balansposten. Kontrollsummera och stäm av mot huvudbok, reskontra och belopp i årsredovisningen.", TActiveStages.asFinal, "d1", "t2", "o", false, false, false);
            // The value passed here is the step built on the line above; the next line replaces
            // `a.Step`, so each `cud` call sees only its own step.
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{7265F656-9869-48CA-B498-F5F1D6D58A38}", "", "Rimlighetsbedöm mot tidigare år", "Rimlighetsbedöm kundfordran genom jämförelse med föregående år. Följ upp och kommentera större avvikelser.", TActiveStages.asFinal, "d1", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // The instruction gives the average credit-time formula: average receivables times
            // 360, divided by annual turnover including VAT. For example, average receivables of
            // 500 000 and turnover of 6 000 000 give 500 000 × 360 / 6 000 000 = 30 days.
            a.Step = new TStepMd("{22C8982B-CD23-481E-B2E2-F3D4985A467D}", "", "Genomsnittlig kredittid", "Följ upp/beräkna genomsnittlig kredittid. (Genomsnittliga kundfordringar x 360 / årsomsättning inkl moms)", TActiveStages.asFinal, "d1", "t2", "e", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // The code list may hold more than one entry separated by a comma, as "d1,d2" does
            // here. The earlier steps carried the single code "d1".
            a.Step = new TStepMd("{DEF153B8-7E87-483F-81E1-EC240F75DE09}", "", "Översiktlig genomgång av kundreskontra/specifikation", "Granska översiktligt företagets kundreskontra/specifikation genom att ögna igenom denna. Följ upp avvikande poster, såsom gamla fakturor, okända/avvikande kundnamn, kreditsaldon och nollsaldon.", TActiveStages.asFinal, "d1,d2", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // The first step with the stage `TActiveStages.asNone`. Across both methods, every
            // `asNone` step carries "m" as its single-letter code, and every `asFinal` step
            // carries "o" or "e".
            a.Step = new TStepMd("{39FD6C68-D4A0-47C1-B324-E259283FFB4B}", "", "Saldoförfrågan", "(Löp) Utför saldoförfrågan för kundfordringar. Sammanställ och utred eventuella differenser.", TActiveStages.asNone, "d1,d2", "t2", "m", false, false, false);
            // Every step in this document whose instruction begins with "(Löp)" or "(IK)" is
            // passed to `cud` with "w1". The remaining steps mostly use "w2", but "w1" is not
            // limited to those prefixes (see the step built two lines before the `cud` call that
            // follows the "Periodiseringskontroll" step).
            cud(ref a, postId, a.Step, "w1");
            a.Step = new TStepMd("{DD0B155E-713B-4853-B29B-24DF887D79B1}", "", "Betalningsuppföljning", "Gör uppföljning mot betalningar efter balansdagen för större saldon om dessa inte har verifierats genom saldoförfrågan.", TActiveStages.asFinal, "d1,d2", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{835AD1DB-438C-4724-A934-3BF556B1B534}", "", "Stäm av mot underlag", "Stäm av större belopp mot underlag. Dokumentera större (förfallna) fordringsposter genom att notera/kopiera faktura eller annat underlag.", TActiveStages.asFinal, "d1,d2", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{F1EE0463-4A40-4A96-89C5-51ED3177F267}", "", "Fiktiva kunder?", "(Löp) Hur förhindras eller upptäcks ev försäljning till fiktiva kunder?", TActiveStages.asNone, "d1,d2", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            a.Step = new TStepMd("{BC563FA2-8604-49A8-91C8-3337D58F59D4}", "", "Obehöriga krediteringar?", "(Löp) Hur upptäcks/förhindras obehöriga krediteringar av kundfordringar? Attesteras krediteringar av någon annan?", TActiveStages.asNone, "d1,d2", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            // A "(Löp)" step that still uses `asFinal` and "o". A "(Löp)" prefix does not force
            // `asNone`; the stage comes only from this argument.
            a.Step = new TStepMd("{11C79CCF-5D69-468F-9296-78C160B0C9EA}", "", "Avstämningar", "(Löp) Kontrollera att företagets kundreskontra stäms av mot huvudbok regelbundet. Finns det några avstämningsproblem?", TActiveStages.asFinal, "d4", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            // A step without a prefix, built with `asNone` and "m", yet added with "w2". This
            // shows that the stage and the "w" code are chosen independently.
            a.Step = new TStepMd("{4A98905C-E50A-4F64-AF52-1B1AEF196287}", "", "Finns ej redovisade kundfordringar?", "Finns det kundfordringar utanför reskontran, t ex manuell fakturering vid sidan om? Finns inbetalningar som ej identifierats?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{56320C1B-839A-417E-8282-58442AF0F55E}", "", "Redovisas samtliga intäkter?", "Granska översiktligt fullständigheten i företagets intäktsredovisning genom rimlighetsbedömning. (Jämför mot granskning utförd under löpande år.)", TActiveStages.asFinal, "d4", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // Asks whether cash-register readouts or income receipts are recorded in an unbroken
            // number sequence and with the right amounts.
            a.Step = new TStepMd("{1861DDCA-09E8-47BA-89EF-1724159C92EC}", "", "Kontant försäljning", "Är kassaregistertömningar eller inkomstkvitton redovisade i obruten nummerföljd och med rätt belopp?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // The first step carrying the code list "d5". The code lists in this method are not
            // grouped in order: "d4" steps appear again after the "d5" run ends.
            a.Step = new TStepMd("{30AFEE5A-9B29-4E44-9E55-B836D0DB0E49}", "", "Åldersanalys/osäkra fordringar", "Gå igenom och upprätta en aktuell åldersanalys. Tag om möjligt hjälp av företaget. Diskutera utvecklingen av kundförluster och bedöm företagets reserveringsbehov för osäkra fordringar. Finns delbetalningar som tyder på betalningssvårigheter? Är gjord reservering tillräcklig?", TActiveStages.asFinal, "d5", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{BE07966A-2766-4412-932A-C034ECC4889A}", "", "Finns det tvistiga fordringar?", "Finns det tvistiga fordringar som inte framgår av huvudbok eller reskontra? Tag del av korrespondens (reklamationer) från kunder.", TActiveStages.asNone, "d5", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // This is another "(Löp)" step that stays at `asFinal`. It uses "e" rather than "o"
            // and goes to `cud` with "w1", in line with the prefix rule noted above.
            a.Step = new TStepMd("{3B396244-3BB8-4234-B279-E67EF4AF2EC6}", "", "Konstaterade kundförluster?", "(Löp) Bokförs kundförluster, och återhämtas den utgående momsen, först när de kan anses vara konstaterade?", TActiveStages.asFinal, "d5", "t2", "e", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            // The accruals cut-off check has no "(Löp)" or "(IK)" prefix but is still added with
            // "w1". Any grouping by "w" code has to follow this argument, not the text of the
            // title.
            a.Step = new TStepMd("{895C4406-DB1B-4109-A976-2F65C88B8C7A}", "", "Periodiseringskontroll", "Utför periodiseringskontroll för kundfakturor resp kreditfakturor närmast före och efter bokslutsdagen. Följ upp mot periodiseringskontroll under interima fordringar och skulder.", TActiveStages.asFinal, "d5", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            a.Step = new TStepMd("{3087ABC3-0675-415A-968D-8E4DD6216146}", "", "Avgränsning mot varulager", "Kontrollera att avgränsningen mellan kundfordringar och varulager på balansdagen är korrekt.", TActiveStages.asFinal, "d5", "t2", "e", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // Foreign-currency valuation of customer receivables is `asFinal` with "e" here. The
            // matching step for post "16" is built as `asNone` with "m`, so similar titles do not
            // imply the same settings.
            a.Step = new TStepMd("{DFC736D2-273A-4EE2-9B5B-93565115E146}", "", "Värdering av tillgångar i utländsk valuta", "Kontrollera värderingen av kundfordringar i utländsk valuta. (RR 8)", TActiveStages.asFinal, "d5", "t2", "e", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{5464A15C-2E44-4BD4-B028-6A97D4DCA602}", "", "Kreditnotor efter bokslutsdagen", "Kontrollera att större kreditnotor utställda efter bokslutsdagen har beaktats i bokslutet.", TActiveStages.asFinal, "d5", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // From this step through the last one in the method, every step uses `asNone` and "m".
            // Only the code list and the "w" code vary.
            a.Step = new TStepMd("{C719DC00-A885-4AEF-B183-DCC0DB9D3C57}", "", "Kravrutiner", "Finns kravrutiner? Skickas påminnelser? Debiteras dröjsmålsräntor? Stoppas vidare leveranser när kunden inte betalat tidigare fakturor i tid?", TActiveStages.asNone, "d5", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // Back to the code list "d4" after the "d5" block. Source order, not the code list,
            // decides the order in which `cud` receives steps.
            a.Step = new TStepMd("{9F42B10D-26FC-4188-81DD-F25B91ECA5A5}", "", "Faktureras alla utleveranser?", "Säkerställs att alla utleveranser blir fakturerade?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{EC56BDC1-4DCC-4A64-948C-4B19FC5F27A5}", "", "Rabatter, bonus, kredittid", "Kontrollera att rabattsatser, bonus och kredittid följer företagsledningens intentioner. Görs kreditbedömning innan kunderna godkänns?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // Two consecutive steps cover the sales routine. This one asks for a description of
            // the routine; the next asks for an assessment of it.
            a.Step = new TStepMd("{AD27FDF0-262C-40CB-90B6-17B39BE44A13}", "", "Försäljningsrutin - beskrivning", "Upprätta en översiktlig beskrivning av företagets försäljningsrutin. Bedöm ändamålsenligheten med hänsyn till företagets storlek och behov.", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{0B0AF357-406B-4A16-AADD-B3BA977D62A1}", "", "Försäljningsrutin - bedömning", "Bedöm/kontrollera försäljningsrutinen utifrån företagets synvinkel. - Har vi fakturerat allt det vi levererat? - Har vi fakturerat till rätt pris? - Har vi fått betalt för det vi levererat?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{31189317-E197-4D43-9E38-55E17CAE96F2}", "", "Kontantförsäljning - rutin", "Finns rutin som säkerställer att all kontantförsäljning blir redovisad?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{FDB5426A-C624-48B1-8519-EE1C1186FF4E}", "", "Lämplig ansvars- och arbetsfördelning?", "Kontrollera (intervju) att företaget har en lämplig ansvars- och arbetsfördelning mellan: - ordermottagning och kreditkontroll - leverans och fakturering - kundreskontra och kassafunktion - samt bokföringen.", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{E929A0E2-7165-43C5-A47E-C6114BFF3675}", "", "Utleveranskontroll?", "Kontrollera (intervju) att företagets rutiner för utleveranser, plockningskontroll, avvikelser mellan order och följesedel etc är ändamålsenliga.", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{9FD84661-A83D-49AA-BFA8-58890DE8E395}", "", "Ej levererade order?", "Kontrollera (intervju) företagets rutin för/bevakning av ej levererade order. Följ om möjligt upp aktuella listor/rapporter med ansvarig personal.", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{BF2034B6-65D5-4F31-AAC9-3E3D8D287C3B}", "", "Kreditkontroll?", "Kontrollera att kreditkontroll görs enligt fastställda regler (kreditprövning, kreditgränser). Godkänns större krediter av behörig person?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{00C41AD3-511C-4A7C-A484-B5DCD8A15532}", "", "Faktureringsrutin", "Kontrollera att fakturering görs i rätt tid (snarast möjligt), med rätt pris (bonus, rabatter), och rätt belopp (korrekt beräknad).", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // The title "Kravrutin" is reused later as "(IK) Kravrutin", and a similar title,
            // "Kravrutiner", appeared earlier. Each has its own GUID string and instruction text.
            a.Step = new TStepMd("{CC508B2D-A0B8-4EC3-8B74-1B6E4A545486}", "", "Kravrutin", "Kontrollera (intervju) företagets rutin för kreditbevakning. Hur görs kreditprövning? Sker bevakning av förfallna fordringar? Skickas krav- och räntefakturor regelbundet? Debiteras dröjsmålsräntor enligt företagets policy?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{4E95FA65-71BA-499E-AAF5-45EE83225697}", "", "Rabatter och krediteringar", "Kontrollera företagets rutin för rabatter och krediteringar. Förekommer onormalt mycket kreditnotor som kan tyda på brister i rutiner eller produktion?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{32F28F49-97FB-422E-AEE4-529B04F3CAF9}", "", "Kreditnotor", "Kontrollera ett urval kreditnotor med avseende på rimlighet och attest.", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // Asks whether substantive testing can be reduced by verifying internal control. It is
            // the last step before the "(IK)" block, and it is still added with "w2".
            a.Step = new TStepMd("{55603A6F-6CBE-48A5-B386-C75CB1D8FBA1}", "", "Verifiering av intern kontroll", "Finns det förutsättningar för att reducera substansgranskningen genom verifiering av intern kontroll?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // Starts the "(IK)" block of internal-control tests. All of these steps use `asNone`,
            // "m" and "w1". Their code lists move from "d1,d2" to "d4" and then to "d5".
            a.Step = new TStepMd("{2B037173-E1E6-4DA0-B4D9-060DB59E4015}", "", "(IK) Avstämningsrutin", "(IK) Kontrollera att avstämning av kundreskontran mot HB sker regelbundet. Avstämningen bör utföras/kontrolleras av annan person än den som sköter reskontran.", TActiveStages.asNone, "d1,d2", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            a.Step = new TStepMd("{458A8AFC-7EF7-4959-B8DB-9859D6E0BCE0}", "", "(IK) Godkända faktureringsunderlag", "(IK) Kontrollera att samtliga fakturor grundas på utleveransdokument eller annat godkänt dokument?", TActiveStages.asNone, "d1,d2", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            a.Step = new TStepMd("{94AD5182-DB99-418F-9D5E-C0937B3CC272}", "", "(IK) Godkända bokföringsunderlag", "(IK) Kontrollera att huvudbokföringen grundas på godkända underlag. Beakta särskilt justeringar och krediteringar. Hur integrerade är företagets olika redovisningssystem för order, lager och fakturering?", TActiveStages.asNone, "d1,d2", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            // Asks whether separate sales or production statistics exist and whether they are
            // reconciled against bookkeeping, purchasing, shipments and stock.
            a.Step = new TStepMd("{FE5A0FF1-FDA6-456C-B252-7C512C5E3F59}", "", "(IK) Försäljnings- och inköpsstatistik", "(IK) Finns separat försäljnings-/produktionsstatistik? Stämmer denna mot bokföringen? Görs avstämning mot inköp/tillverkning, utleverans och lager? Analyseras och åtgärdas väsentliga differenser?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            a.Step = new TStepMd("{39A7C076-54D5-4342-8E66-36FCBEC8712A}", "", "(IK) Reskontrahantering", "(IK) Verifiera fullständigheten i rutiner för inbetalningar och kundreskontra. Följs oidentifierade inbetalningar upp snabbt?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            a.Step = new TStepMd("{5A43BE7E-278E-4BEA-804E-5055C3268A7A}", "", "(IK) Levererade order", "(IK) Välj ett stickprov och kontrollera att samtliga levererade order har blivit fakturerade. Upprättas leveranssedlar? Bevakas nummerserier? Går det att makulera levererade order?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            a.Step = new TStepMd("{6260AA1C-D482-475A-9304-8607FE754053}", "", "(IK) Prissättning", "(IK) Välj ett stickprov och kontrollera att rätt pris har fakturerats. Beaktas rabatter och bonus?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            // The instruction text contains inline " - " separators for sub-points. It is still
            // one plain string and is passed unchanged to `TStepMd`.
            a.Step = new TStepMd("{5CA22F1A-D74F-4146-BD82-8099D02C0294}", "", "(IK) Ansvars- och arbetsfördelning", "(IK) Verifiera ansvars- och arbetsfördelningen mellan olika avdelningar. T ex: - reskontra och kassahantering - regelbunden genomgång av reskontran av annan än den som sköter reskontran - levererans och fakturering/bokföring.", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            a.Step = new TStepMd("{14562632-3DB5-4E4E-A5C9-4290AD943697}", "", "(IK) Reserveringsbehov", "(IK) Välj ett stickprov och kontrollera att företagets kravrutiner följs. Hur sker krav? Hur hanteras differenser i inbetalningar? Hur debiteras dröjsmålsränta (lämnas ärendet till inkasso)?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            a.Step = new TStepMd("{A8574FFC-E2C1-47FC-BE2B-81B39C26A667}", "", "(IK) Order- och faktureringsrutin", "(IK) Kontrollerar företaget att: - leveranssedlar upprättas - samtliga leveranssedlar/order faktureras - rätt pris inkl rabatter och bonus faktureras - förekomst av ev brott i fakturanummerserier? - bokföring sker korrekt i kundreskontran.", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            // The "(IK)" steps switch to the code list "d5" here and keep it through the end of
            // the method.
            a.Step = new TStepMd("{65690F6E-7407-4F08-B2AB-B3ED2DD697AC}", "", "(IK) Periodiseringsrutin", "(IK) Finns rutin för periodisering så att samtliga utleveranser hänförs till rätt period? Hur hanteras krediteringar på det nya året?", TActiveStages.asNone, "d5", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            a.Step = new TStepMd("{013F0D6E-874E-41E8-8428-B8ACB1DEF742}", "", "(IK) Kreditprövning", "(IK) Välj ett stickprov och kontrollera företagets rutin för kreditprövning. Hur bedöms kundernas kreditvärdighet?", TActiveStages.asNone, "d5", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            // The last step of post "15". When `cud` is called for it, `a.Step` holds this step;
            // nothing in this method assigns `a.Step` afterwards.
            a.Step = new TStepMd("{06B567FB-938C-4BBB-B92E-8BBBF49AF70E}", "", "(IK) Kravrutin", "(IK) Välj ett stickprov och kontrollera betalningstider. Finns det rapporter från reskontran över åldersanalyser och överskridna kreditlimitar mm?", TActiveStages.asNone, "d5", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
        }

        /// <summary>
        /// Adds post "16" and its 16 steps using the same pattern as the accounts-receivable
        /// method. It is shorter and has no "(IK)" block; only two steps, both marked "(Löp)", are
        /// added with "w1".
        /// </summary>
        internal static void AddOtherReceivablesSteps(ref ay a)
        {
            // A different post id from the accounts-receivable method. Reusing "15" here would
            // send these steps to that post's id.
            const string postId = "16";

            // The post gets the same empty second argument and "p1" as post "15". Only the id
            // distinguishes the two posts in this code.
            a.PostMd = new TPostMd(postId, "", "p1");
            cue(ref a, a.PostList, a.PostMd);

            // The title matches the first step of post "15", but the GUID string differs and the
            // instruction omits the sub-ledger from the reconciliation: it reconciles only against
            // the general ledger and the annual report.
            a.Step = new TStepMd("{338B0033-AE73-4464-AA0B-86D56F461DDC}", "", "Stäm av mot specifikation", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.", TActiveStages.asFinal, "d1", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{8141C619-2B64-4284-BDD6-CD1DE126CEE9}", "", "Rimlighetsbedöm mot tidigare år", "Rimlighetsbedöm posten genom jämförelse mot föregående år. Följ upp och kommentera större avvikelser.", TActiveStages.asFinal, "d1", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // Lists the supporting evidence to check larger sub-items against: invoices,
            // contracts, agreements, balance confirmations, promissory notes, and payments
            // received after the balance-sheet date.
            a.Step = new TStepMd("{95AFD765-071A-4234-9AE4-542ED04687C1}", "", "Kontrollera mot underlag", "Kontrollera och dokumentera större delposter mot underlag (fakturor kontrakt, avtal, saldobekräftelser, reverser, inbetalning efter bokslutsdagen).", TActiveStages.asFinal, "d1,d2", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{9C1112D3-E2E0-480A-BA2E-96B877BABF30}", "", "Betalningsuppföljning", "Utför betalningsuppföljning av fordringar på det nya året.", TActiveStages.asFinal, "d1,d2", "t2", "e", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // One of only two "w1" steps in this method; both start with "(Löp)". This one is
            // `asNone` with "m".
            a.Step = new TStepMd("{3F9C48A5-C67B-4CF2-9A3D-E03F228A02F9}", "", "Behov av saldoförfrågan?", "(Löp) Utför efter bedömning saldoförfrågan för större reversfordringar.", TActiveStages.asNone, "d1,d2", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            // A "(Löp)" step that stays at `asFinal` with "e" and is added with "w1". As in post
            // "15", the prefix does not decide the stage.
            a.Step = new TStepMd("{77B06984-A5FF-4A50-A2A4-6CC4A88FB3B3}", "", "Räntor och amorteringar", "(Löp) Kontrollera att räntebetalningar och amorteringsplaner för lånefordringar följs.", TActiveStages.asFinal, "d1,d2", "t2", "e", false, false, false);
            cud(ref a, postId, a.Step, "w1");
            // From here to the end of the method, every step goes to `cud` with "w2". The stages
            // alternate between `asNone` and `asFinal` according to each line's own argument.
            a.Step = new TStepMd("{76CBB700-4DE4-4767-836B-AD7505F060DD}", "", "Specifikation över delposter", "Införskaffa eller upprätta en detaljerad specifikation över de delposter som ingår i balansposten.", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // Lists the receivable kinds to confirm are not left out: staff receivables,
            // short-term loans, the short-term part of long-term receivables, the tax account, VAT
            // receivables and deposits.
            a.Step = new TStepMd("{9E852071-55D7-4231-83B4-56BC2C941DEA}", "", "Saknas någon post?", "Kontrollera att inga poster har utelämnats: - fordran hos personal - kortfristiga lånefordringar - kortfristig del av långfristig fordran - fordran skattekonto - fordran för mervärdesskatt samt - depositioner.", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{2AFBEACE-3F0C-467B-B2C1-5A2B22DB6B00}", "", "Verifikationer på nya året", "Granska verifikationer på nya året med avseende på utelämnade fordringar, samt ev reserveringsbehov.", TActiveStages.asFinal, "d4", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // The first step of this method with the code list "d5". It keeps the pairing seen
            // throughout: `asFinal` with "o".
            a.Step = new TStepMd("{38D8A534-66C1-4DF4-B8AA-085ED59C6CAD}", "", "Osäkra fordringar?", "Finns förfallna eller tvistiga fordringar? Bedöm säkerhet/förlustrisk och eventuellt reserveringsbehov. Värderar företaget varje fordran individuellt? Finns säkerhet för större fordringar?", TActiveStages.asFinal, "d5", "t2", "o", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // Built as `asNone` with "m", unlike the `asFinal`/"e" currency-valuation step of post
            // "16"'s sibling post "15". Each step's settings are set per line.
            a.Step = new TStepMd("{4AA6AAFB-4CFC-4F18-B13D-BEB83A183620}", "", "Värdering av fordringar i utländsk valuta", "Kontrollera värderingen av fordringar i utländsk valuta. (RR 8)", TActiveStages.asNone, "d5", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{7243278D-391E-482A-ADEE-B87800556075}", "", "Upplupna räntor", "Kontrollera att alla upplupna ränteintäkter har beaktats.", TActiveStages.asFinal, "d5", "t2", "e", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // Shares the title "Avstämningar" with a step of post "15", but that step is an
            // `asFinal` "(Löp)" step added with "w1", while this one is `asNone` and added with
            // "w2".
            a.Step = new TStepMd("{B1E6C02C-D402-449C-BBA4-E135E22B31C2}", "", "Avstämningar", "Kontrollera att företagets personalfordringar och övriga fordringar stäms av mot huvudboken regelbundet. Finns det några avstämningsproblem?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // Checks that receivables are not written off and booked as expenses without approval.
            a.Step = new TStepMd("{11FE2FFA-D720-4BED-9C52-CDD2F6D9656F}", "", "Konteringskontroll", "Kontrollera att fordringar inte avskrivs utan godkännande och bokförs som kostnader.", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            a.Step = new TStepMd("{BFAEF74C-62F4-4EBF-A1D3-6DF47A26FBEE}", "", "Avtalshantering", "Kontrollera att fordringar enligt avtal och uppgörelser blir bokförda. Sker hänvisning på verifikation till avtal och var de förvaras?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
            // The last step of post "16". Like the earlier steps, it depends on `postId` still
            // being "16" when `cud` runs on the next line.
            a.Step = new TStepMd("{F8BA542E-3D34-4E6A-86CB-B5C5162433B8}", "", "Förekommer utlåning och förskott?", "Kontrollera att lån, förskott, etc bara beviljas av behöriga personer. Bedöm säkerheter och företagets kreditbevakning. Debiteras räntor? Godkänns nedskrivningar av annan person?", TActiveStages.asNone, "d4", "t2", "m", false, false, false);
            cud(ref a, postId, a.Step, "w2");
        }
    }
}
