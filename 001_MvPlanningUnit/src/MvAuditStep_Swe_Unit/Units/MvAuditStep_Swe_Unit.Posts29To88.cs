/*
 * Adds audit checklist content for nine account posts, numbered 29 through 88, to a shared build
 * context. Each method creates one post record and adds it with AddPost. It then creates a run of
 * steps with Swedish titles and instructions and adds each one with AddStep under that post's
 * number. The steps cover accrued liabilities, sales and other income, purchases, external and
 * personnel costs, depreciation, financial items and year-end appropriations. Every method reuses
 * the context's PostMd and Step members as scratch slots, and the methods never call one another.
 */
using TStepBuildContext = MvAuditStep_Swe_Unit.Units.ay;
using MvAuditStepModelsUnit;

namespace MvAuditStep_Swe_Unit.Units {
      public sealed partial class MvAuditStep_Swe_Unit {
    
        /// <summary>
        /// Builds post 29, whose nineteen steps cover accrued expenses and payroll-related
        /// liabilities. These include reconciliation to specification and ledger, comparison with
        /// last year, payment follow-up and cut-off testing. They also cover the company's
        /// calculations of accrued wages, holiday pay liability, social charges and special payroll
        /// tax. Because context is passed by ref, the PostMd and Step assignments below write into
        /// the caller's context rather than into a copy.
        /// </summary>
        internal static void AddAccruedExpenseSteps([System.Runtime.InteropServices.In] ref TStepBuildContext context)
        {
                      // The first argument is the post number. The same literal, "29", is repeated
                      // in every AddStep call of this method, so renumbering the post means
                      // changing all of them together.
                      context.PostMd = new TPostMd("29", "", "p1");
            // The post is added before any of its steps. context.PostList is passed alongside the
            // context itself, so the post goes to whichever list the context holds at this moment.
            AddPost(ref context, context.PostList, context.PostMd);
      
            // Each TStepMd takes a brace-wrapped GUID literal first, then the title, the
            // instruction text, an activation flag, a comma-separated code string, further short
            // codes and three flags that are false throughout this file. Every GUID here is
            // distinct, including steps that share a title, such as the three named
            // Periodiseringskontroll under posts 29, 30 and 40.
            context.Step = new TStepMd("{0977393A-F0EB-43D8-93F9-40EE6DBD1893}", "", "Stäm av mot specifikation", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.", TActiveStages.Enabled, "d1", "t2", "o", false, false, false);
            // context.Step is both stored on the context and passed explicitly. The next
            // assignment replaces that member, so after this call the context no longer refers to
            // this step object.
            AddStep(ref context, "29", context.Step, "w2");
      
            // Compares the post with the prior year. Apart from its GUID and texts, it passes
            // exactly the same arguments as the step above.
            context.Step = new TStepMd("{D410D93E-665B-43D7-9C17-383AFBBF4196}", "", "Rimlighetsbedöm mot tidigare år", "Rimlighetsbedöm posten genom jämförelse mot föregående år.", TActiveStages.Enabled, "d1", "t2", "o", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            // This step and the next pass two codes, "d1,d2", as one string, while the two above
            // pass only "d1". The value is a single comma-separated string, not separate
            // arguments.
            context.Step = new TStepMd("{83397B2F-76E8-4B73-896E-80B34D70F670}", "", "Betalningsuppföljning", "Kontrollera större skuldposter mot betalning på nya året.", TActiveStages.Enabled, "d1,d2", "t2", "o", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            context.Step = new TStepMd("{56A09920-5A21-47EC-BCB4-0FFBC6834841}", "", "Kontrollera mot underlag", "Kontrollera större periodiserade poster mot beräkningsunderlag, avtal, kontrakt etc.", TActiveStages.Enabled, "d1,d2", "t2", "o", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            // In this file every step whose instruction starts with the "(Löp)" prefix is added
            // with "w1", and every other step with "w2". This is the first such step under post
            // 29.
            context.Step = new TStepMd("{E7C724A4-6252-454F-8CA4-C14815EF81EE}", "", "Bokslutsrutin", "(Löp) Tag del av och bedöm företagets rutiner för att fånga upp periodiseringsposter. Kontrollera att företagets interimskonton har en lämplig uppdelning.", TActiveStages.Enabled, "d4", "t2", "e", false, false, false);
            AddStep(ref context, "29", context.Step, "w1");
      
            // This is the first Disabled step in the file. Every Disabled step here passes "m" as
            // its code, while every Enabled step passes "o" or "e". A new entry that broke that
            // pairing would be the only one that does.
            context.Step = new TStepMd("{1F96414B-D1F2-4CF3-B764-C4B725BAA5E1}", "", "Specifikation över delposter", "Införskaffa eller upprätta en detaljerad specifikation. Följ upp och kommentera större avvikelser.", TActiveStages.Disabled, "d4", "t2", "m", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            // This step is both Disabled and "(Löp)", so it takes "m" and "w1". Its text asks
            // whether social charges are posted automatically, and whether accrued and retroactive
            // wages are computed by the payroll system or by hand.
            context.Step = new TStepMd("{795F61ED-63DA-4F4E-8FAE-736EEBE679C6}", "", "Löneskulder", "(Löp) Finns rutiner i redovisningen för automatkontering av sociala avgifter, FORA, semesterskuld etc. Hanterar lönesystemet beräkning av upplupna och/eller retroaktiva löner och semesterlöneskuld eller sker beräkning manuellt?", TActiveStages.Disabled, "d4", "t2", "m", false, false, false);
            AddStep(ref context, "29", context.Step, "w1");
      
            context.Step = new TStepMd("{03082E0B-0A67-4FD6-9A78-E95F0EE5AEA8}", "", "Bonus och provisioner", "(Löp) Vilka system/rutiner finns för beräkning av bonus och provisioner? Är beräkningsnycklar eller motsvarande uppdaterade?", TActiveStages.Disabled, "d4", "t2", "m", false, false, false);
            AddStep(ref context, "29", context.Step, "w1");
      
            // The title ends in a question that the instruction repeats, and the instruction then
            // lists cost types inline with hyphens. The text stays on one line, unlike the
            // CRLF-bulleted instructions under posts 40 and 50.
            context.Step = new TStepMd("{94E24744-3FDE-49E8-9111-56B5DB5D0E39}", "", "Analysera resultaträkningen. Saknas någon post?", "Saknas någon post? Jämför mot föregående år och gör analytisk granskning av specificerad resultaträkning: - hyror - räntor - el, vatten, telefon etc - royalty, bonus, provisioner till kunder, personal m fl.", TActiveStages.Enabled, "d4", "t2", "o", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            // Checks that accrued items are not also booked as supplier liabilities, or already
            // paid at the balance date. From here to the end of post 29, every step passes the
            // code string "d5".
            context.Step = new TStepMd("{0126FAED-FBD6-45AF-B27F-B6F3C2C8C5D7}", "", "Dubbelredovisning?", "Kontrollera att redovisade poster inte även redovisas som leverantörsskuld eller att de är betalda per balansdagen.", TActiveStages.Enabled, "d5", "t2", "e", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            context.Step = new TStepMd("{F58B28FC-CA3C-4A48-AF4E-98FB1EC7C9F9}", "", "Periodiseringsrutin", "(Löp) Finns automatiska rutiner i företagets bokföring som hanterar periodisering på rätt period?", TActiveStages.Disabled, "d5", "t2", "m", false, false, false);
            AddStep(ref context, "29", context.Step, "w1");
      
            // The instruction points to the cut-off test under supplier liabilities. That
            // cross-reference exists only in the text; no code links the two steps.
            context.Step = new TStepMd("{1F08BAC4-47EC-4CF0-8AB3-4BF2CED75478}", "", "Periodiseringskontroll", "Välj ett urval och utför periodiseringskontroll kring årsskiftet. (Följ upp mot eventuell periodiseringskontroll utförd under Leverantörsskulder.)", TActiveStages.Enabled, "d5", "t2", "o", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            // Four consecutive steps check the company's own calculations of accrued wages,
            // holiday pay liability, accrued social charges and special payroll tax. They differ
            // only in GUID and text.
            context.Step = new TStepMd("{2897F98C-EA27-494A-BE6C-097D6EE801B6}", "", "Finns upplupna löner?", "Kontrollera företagets beräkning av upplupna löner.", TActiveStages.Enabled, "d5", "t2", "o", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            context.Step = new TStepMd("{05D6D99E-FA38-4542-9256-C3D2B643EF3D}", "", "Beräkning av semesterlöneskuld", "Kontrollera företagets beräkning av semesterlöneskuld.", TActiveStages.Enabled, "d5", "t2", "o", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            context.Step = new TStepMd("{6C7CC1D5-4DF3-4265-AAA5-741D9DC46307}", "", "Upplupna sociala avgifter", "Kontrollera företagets beräkning av upplupna sociala avgifter.", TActiveStages.Enabled, "d5", "t2", "o", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            context.Step = new TStepMd("{28208CBB-8A3E-45EC-A94F-FC07E1670A36}", "", "Särskild löneskatt", "Kontrollera företagets beräkning av särskild löneskatt.", TActiveStages.Enabled, "d5", "t2", "o", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            // The last three steps of post 29 cover property tax, valuation of foreign-currency
            // liabilities and unspecified reserves. All three are Disabled with "m" and are added
            // with "w2".
            context.Step = new TStepMd("{24530967-73C2-4E0F-8281-F6748590DBAD}", "", "Fastighetsskatt", "Kontrollera företagets beräkning av fastighetsskatt.", TActiveStages.Disabled, "d5", "t2", "m", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            context.Step = new TStepMd("{BBCBDF23-F407-4E53-A098-CDB6C984CAE8}", "", "Värdering av skulder i utländsk valuta", "Kontrollera värderingen av interima skulder i utländsk valuta. (RR 8)", TActiveStages.Disabled, "d5", "t2", "m", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
      
            context.Step = new TStepMd("{6764BE3B-3B27-4CBC-885E-7F65CE8DAC35}", "", "Ospecificerad reserv?", "Är eventuell ospecificerad reserv för skulder till leverantörer godtagbar enligt BFN U96:5 och omprövas den vid varje bokslutstillfälle?", TActiveStages.Disabled, "d5", "t2", "m", false, false, false);
            AddStep(ref context, "29", context.Step, "w2");
                  }
      
        /// <summary>
        /// Builds post 30, sales revenue, with seventeen steps. They cover gross-margin and budget
        /// comparisons, cut-off review, sampling of sales postings and delivery notes, numbering
        /// gaps, discounts and returns, revenue timing, and five cash-trade checks.
        /// </summary>
        internal static void AddNetSalesSteps([System.Runtime.InteropServices.In] ref TStepBuildContext context)
        {
                      context.PostMd = new TPostMd("30", "", "p1");
            AddPost(ref context, context.PostList, context.PostMd);
      
            // Steps under post 30 share the code string "d3,d4,d6" up to the cash-trade block,
            // which switches to "d4" alone.
            context.Step = new TStepMd("{B0377D7C-84EE-441A-80C7-3DA55F4772CE}", "", "Bruttovinst/täckningsbidrag", "Analysera bruttovinst/täckningsbidrag genom jämförelse mot föregående år, budget eller prognos. Analysen bör om möjligt utföras på avdelnings-/produktnivå eller motsvarande.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            context.Step = new TStepMd("{F9F91585-C3D9-4905-9EA3-B82B92D3D788}", "", "Schablonförsäljning", "Jämför redovisade intäkter mot schablonberäknad försäljning t ex försäljningsstatistik, råvaruförbrukning etc.", TActiveStages.Disabled, "d3,d4,d6", "t2", "m", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            // Asks for explanations of accounts that changed materially. The next step makes the
            // same comparison against budget instead of the prior period.
            context.Step = new TStepMd("{A380D52D-60DD-430B-95CC-96EDC3B8FAF1}", "", "Jämför intäkter och varuinköpskostnader mot föregående period", "Inhämta eller skapa en jämförande analys av försäljning och andra intäkter för denna och föregående period(er). Se också på tillhörande kostnader. Inhämta förklaring för konton som förändrats väsentligt.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            context.Step = new TStepMd("{BF851F5D-583E-4D34-B628-93982181C838}", "", "Jämför intäkter och varuinköpskostnader mot budget", "Jämför intäkter och varuinköpskostnader mot budget. Inhämta förklaringar till större avvikelser.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            context.Step = new TStepMd("{53F27550-072B-447F-9B10-5D3B84E6CB74}", "", "Periodiseringskontroll", "Granska att korrekt avklipp har gjorts för intäkterna kring årsskiftet. (Följ upp mot eventuell periodiseringskontroll utförd under Kundfordringar.)", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            context.Step = new TStepMd("{FF6F0184-67D5-40E5-A512-1038067CCC8E}", "", "Granska ovanliga svängningar i försäljningsaktiviteten", "Granska försäljningsaktiviteten per månad/kvartal och leta efter ovanliga svängningar. Jämför eventuellt aktiviteten mot föregående period.", TActiveStages.Disabled, "d3,d4,d6", "t2", "m", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            // Like the step that follows, this one traces a sample from source document through to
            // the general ledger. As a "(Löp)" step it is added with "w1".
            context.Step = new TStepMd("{8FE858D5-DC0B-40D0-A17E-AF723FD31B29}", "", "Stickprovsgranska bokföring av försäljningstransaktioner", "(Löp) Välj ut ett antal av årets försäljningstransaktioner. Kontrollera att de bokförts korrekt genom att jämföra fakturainformation mot följesedlar och följ fakturan tills den bokförs i huvudboken.", TActiveStages.Enabled, "d3,d4,d6", "t2", "e", false, false, false);
            AddStep(ref context, "30", context.Step, "w1");
      
            context.Step = new TStepMd("{B82E1BBD-9269-470F-B0A4-8D74E6819ECD}", "", "Stickprovsgranskning av följesedlar", "(Löp) Välj ut ett antal av årets följesedlar. Kontrollera korrekt bokföring genom att jämföra information från följesedel till fakturor och följ fakturainformationen genom bokföringssystemet tills bokföring sker i huvudbok.", TActiveStages.Enabled, "d3,d4,d6", "t2", "e", false, false, false);
            AddStep(ref context, "30", context.Step, "w1");
      
            context.Step = new TStepMd("{AD5239F5-0CF1-4798-9796-25A1FEFB3203}", "", "Stickprovsgranska summering av försäljningsjournaler", "(Löp) Granska att summering av försäljningsjournaler är korrekt för ett antal månader under året. Följ totalerna och jämför mot bokföring i huvudbok.", TActiveStages.Disabled, "d3,d4,d6", "t2", "m", false, false, false);
            AddStep(ref context, "30", context.Step, "w1");
      
            // This step is Enabled with "o" yet added with "w1". In this file the "w1" choice
            // follows the "(Löp)" prefix, not the activation flag or the code.
            context.Step = new TStepMd("{5067C531-CF97-4C47-9F29-39AF14EC3F1A}", "", "Granskning av nummerserier", "(Löp) Kontrollera att det inte finns glapp i nummerserierna på fakturor, kreditnotor, order och följesedlar under en utvald period.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "30", context.Step, "w1");
      
            // Compares discounts, price reductions and returns with the prior period. It is
            // Enabled with "e" and, lacking the "(Löp)" prefix, is added with "w2".
            context.Step = new TStepMd("{07E316C1-CAD6-41C1-B250-B3D94AEAAFAE}", "", "Jämför rabatter mot föregående år", "Jämför rabatter, prisavdrag och returer med föregående period.", TActiveStages.Enabled, "d3,d4,d6", "t2", "e", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            context.Step = new TStepMd("{223F7F4C-DF25-40F3-8C95-BD0D617E9869}", "", "Periodisering av försäljningsintäkter", "Undersök om det föreligger förskottsfakturering, dvs att varan faktureras men blir kvar på lagret. Bedöm väsentliga transaktioner och tidpunkt för intäktsföring av försäljningen.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            // Starts five cash-trade steps, each titled "Kontanthandel –" with an en dash. All
            // five are Disabled with "m" and use "d4" in place of "d3,d4,d6".
            context.Step = new TStepMd("{7FFD0C2A-E6DC-4838-B307-C396BED62989}", "", "Kontanthandel – uppskattad omsättning", "Jämför bokförd omsättning med en uppskattad omsättning baserad på försäljningsstatistik eller gjorda inköp.", TActiveStages.Disabled, "d4", "t2", "m", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            context.Step = new TStepMd("{A081ECE8-D0E7-4D3B-8DF8-1229D7DD34D0}", "", "Kontanthandel – analytisk kontroll av omsättning", "Sätt bokförd omsättning i relation till faktorer såsom personalens arbetade timmar, öppettider, bokförda inköp, råvaruförbrukning mm.", TActiveStages.Disabled, "d4", "t2", "m", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            context.Step = new TStepMd("{9FB88CA1-700E-442C-97BE-C0ED665E77FA}", "", "Kontanthandel – kontroll mot försäljningsstatistik", "Ta fram underlag med försäljningsstatistik från t ex kassasystemet och andra system för försäljningsstatistik. Jämför mot bokförda inköp samt omsättning. Beakta även branschpraxis för särredovisning av t ex öl, vin och sprit.", TActiveStages.Disabled, "d4", "t2", "m", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            context.Step = new TStepMd("{C453C8CC-4299-49DF-9F97-876D538FDC1B}", "", "Kontanthandel – nyckeltalsanalys", "Jämför bruttovinsten mellan åren, med branschnyckeltal samt mot budgetutfall. Jämför om möjligt även enstaka produkter mot kontroll mot inköpsfakturor. Se även på andra intressanta nyckeltal och sök svar på ovanliga variationer.", TActiveStages.Disabled, "d4", "t2", "m", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
      
            context.Step = new TStepMd("{ECC0BAEA-C409-482A-9EA7-B95B4FF7292B}", "", "Kontanthandel – rimlighetsbedömning", "Bedöm rimligheten i omsättningen med beaktande av antal kassaapparater, antal anställda och arbetade timmar, öppettider och eventuellt av antal kunder.", TActiveStages.Disabled, "d4", "t2", "m", false, false, false);
            AddStep(ref context, "30", context.Step, "w2");
                  }
      
        /// <summary>
        /// Builds post 39 with a single step comparing other income across periods. It follows the
        /// same post-then-step order as the larger methods.
        /// </summary>
        internal static void AddOtherIncomeSteps([System.Runtime.InteropServices.In] ref TStepBuildContext context)
        {
                      context.PostMd = new TPostMd("39", "", "p1");
            AddPost(ref context, context.PostList, context.PostMd);
      
            context.Step = new TStepMd("{5E560E5B-1544-4515-8608-3A14D0426CF3}", "", "Jämför övriga intäkter mot föregående period", "Inhämta eller skapa en jämförande analys av övriga intäkter för denna och föregående period(er). Inhämta förklaring för konton som förändrats väsentligt.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "39", context.Step, "w2");
                  }
      
        /// <summary>
        /// Builds post 40 for purchase costs. It has a cut-off review plus two "(Löp)" sample
        /// checks, one of purchase postings and one of payments, and both of those are added with
        /// "w1".
        /// </summary>
        internal static void AddGoodsCostSteps([System.Runtime.InteropServices.In] ref TStepBuildContext context)
        {
                      context.PostMd = new TPostMd("40", "", "p1");
            AddPost(ref context, context.PostList, context.PostMd);
      
            // Cut-off review for purchase costs. Like the post 29 step of the same title, it
            // refers in its text to the supplier-liability cut-off test.
            context.Step = new TStepMd("{DA408ACC-FCC2-4273-A398-527B107AAC14}", "", "Periodiseringskontroll", "Granska att korrekt avklipp har gjorts för varuinköpskostnaderna kring årsskiftet. (Följ upp mot eventuell periodiseringskontroll utförd under Leverantörsskulder.)", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "40", context.Step, "w2");
      
            context.Step = new TStepMd("{531C2326-3CAC-491B-BEAF-26E84F526288}", "", "Stickprovsgranska bokföring av inköpstransaktioner", "(Löp) Välj ut ett antal inköpstransaktioner under året. Kontrollera att de bokförs korrekt genom att följa information från ankomsthandlingar och inköpsfakturor tills de bokförs i huvudboken.", TActiveStages.Enabled, "d3,d4,d6", "t2", "e", false, false, false);
            AddStep(ref context, "40", context.Step, "w1");
      
            // The instruction literal holds CRLF line breaks and asterisk bullets. The same title
            // and text appear again under post 50 with a different GUID, so the two remain
            // separate steps.
            context.Step = new TStepMd("{EB3DA76F-0B09-436B-AC97-AAAEA352DE9E}", "", "Stickprovsgranskning av utbetalningar", "(Löp) Välj ut ett antal utbetalningar under året. Kontrollera att de:\r\n* bokförts korrekt\r\n* betalats till rätt leverantör, med rätt belopp och för rätt faktura\r\n* attesterats av behörig person.", TActiveStages.Enabled, "d3,d4,d6", "t2", "e", false, false, false);
            AddStep(ref context, "40", context.Step, "w1");
                  }
      
        /// <summary>
        /// Builds post 50 for other external costs. Its steps cover restructuring items, board and
        /// consultant fees, a cost-account review, payment sampling, the bad-debt provision and
        /// recovered bad debts.
        /// </summary>
        internal static void AddOtherExternalCostSteps([System.Runtime.InteropServices.In] ref TStepBuildContext context)
        {
                      context.PostMd = new TPostMd("50", "", "p1");
            AddPost(ref context, context.PostList, context.PostMd);
      
            // Disabled with "m". The instruction points the reader to provisions, but only through
            // its text.
            context.Step = new TStepMd("{D84041EA-4F59-4946-8AD0-1E4E24D59889}", "", "Poster av engångskaraktär - Omstruktureringskostnader", "Har varje åtgärd i omstruktureringsarbetet specificerats och värderats (t ex uppsägning av hyreslokaler och resultat av förhandlingar med fackföreningar?) (Se även Avsättningar.)", TActiveStages.Disabled, "d3,d4,d6", "t2", "m", false, false, false);
            AddStep(ref context, "50", context.Step, "w2");
      
            context.Step = new TStepMd("{A9A7AC27-7EEF-4B2A-9B0C-7ACE5BF715A4}", "", "Granska styrelsearvoden", "Inhämta eller upprätta analyser av konton för styrelsearvoden. Kontrollera underliggande dokumentation för väsentliga poster.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "50", context.Step, "w2");
      
            // Follows the same pattern as the board-fee step above but passes "e" instead of "o".
            // Both steps are added with "w2".
            context.Step = new TStepMd("{5D7D5595-61A9-4322-92B5-839C3A7EC61C}", "", "Granska konsultarvoden", "Inhämta eller upprätta analyser av konton för konsultarvoden. Kontrollera underliggande dokumentation för väsentliga poster.", TActiveStages.Enabled, "d3,d4,d6", "t2", "e", false, false, false);
            AddStep(ref context, "50", context.Step, "w2");
      
            context.Step = new TStepMd("{B3520E9B-FB96-4E0A-9814-55F398E0B6CC}", "", "Analytisk genomgång av kostnadskonton", "Granska kostnadskonton i huvudboken. Undersök eventuella ovanliga poster.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "50", context.Step, "w2");
      
            // Repeats the text of the post 40 payment check with its own GUID and post number
            // "50". Editing one copy does not change the other.
            context.Step = new TStepMd("{A17CC10E-F740-44B7-8CFA-059855A596E8}", "", "Stickprovsgranskning av utbetalningar", "(Löp) Välj ut ett antal utbetalningar under året. Kontrollera att de:\r\n* bokförts korrekt\r\n* betalats till rätt leverantör, med rätt belopp och för rätt faktura\r\n* attesterats av behörig person.", TActiveStages.Enabled, "d3,d4,d6", "t2", "e", false, false, false);
            AddStep(ref context, "50", context.Step, "w1");
      
            context.Step = new TStepMd("{AAB1A83F-8862-49D9-AC24-3D67132FD8BB}", "", "Jämför avsättning kundförluster mot föregående period", "Jämför årets kostnadsförda avsättning för kundförluster och tillhörande åldersfördelning mot föregående period.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "50", context.Step, "w2");
      
            context.Step = new TStepMd("{80B1745A-E4B1-4E44-B45C-AF825A59EE17}", "", "Återvunna kundförluster", "Kontrollera att inbetalningar av tidigare kostnadsförda kundförluster blir korrekt bokförda och att momsen hanteras korrekt.", TActiveStages.Disabled, "d3,d4,d6", "t2", "m", false, false, false);
            AddStep(ref context, "50", context.Step, "w2");
                  }
      
        /// <summary>
        /// Builds post 70 for personnel costs. Its steps cover completeness and reasonableness of
        /// wages, sample payroll testing, review of personnel cost accounts and testing of travel
        /// expense claims.
        /// </summary>
        internal static void AddPersonnelCostSteps([System.Runtime.InteropServices.In] ref TStepBuildContext context)
        {
                      context.PostMd = new TPostMd("70", "", "p1");
            AddPost(ref context, context.PostList, context.PostMd);
      
            // Every post 70 step is Enabled with "d3,d4,d6". The first two use "o" and the
            // remaining three use "e".
            context.Step = new TStepMd("{8A0AD914-6E4E-498C-8F20-AE95CD92EEF0}", "", "Löner - Samtliga lönekostnader?", "Verkar redovisade lönekostnader rimliga med hänsyn till verksamheten, antalet anställda etc? Är alla premier, provisioner, pensioner och andra lönebikostnader redovisade? Läs avtal och överenskommelser.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "70", context.Step, "w2");
      
            context.Step = new TStepMd("{0DB3D9FA-3B59-4D0C-8201-1A841F38F2DB}", "", "Rimlighetsbedömning av lönekostnader", "Genomför en rimlighetskontroll av lönekostnaderna genom att analysera total lön per månad. Inhämta förklaring till väsentliga avvikelser. Bedöm lönekostnaden i förhållande till antal anställda.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "70", context.Step, "w2");
      
            // This is one of two "(Löp)" steps under post 70, the other being the travel expense
            // test, and both are added with "w1".
            context.Step = new TStepMd("{DA2FDD22-6471-41A6-A6CA-514837BEEF62}", "", "Stickprovsgranskning löner", "(Löp) Granska att korrekta preliminärskatteavdrag sker, att de bokförs korrekt samt att rätt nettolön bokförs och utbetalas. Välj ut några löner för en period och ta även hänsyn till eventuella tillägg.", TActiveStages.Enabled, "d3,d4,d6", "t2", "e", false, false, false);
            AddStep(ref context, "70", context.Step, "w1");
      
            context.Step = new TStepMd("{175C5549-2DB0-48CF-947C-58D45F43CBF5}", "", "Analytisk genomgång av personalkostnadskonton", "Granska personalkostnadskontona i huvudboken. Undersök eventuella ovanliga poster.", TActiveStages.Enabled, "d3,d4,d6", "t2", "e", false, false, false);
            AddStep(ref context, "70", context.Step, "w2");
      
            context.Step = new TStepMd("{D8EF9702-D558-4977-BDE5-4B48CE4C8760}", "", "Test av reseräkningar", "(Löp) Testa ett antal reseräkningar med hänsyn till korrekt dokumentation av tidsangivelse för resan, syfte, antal km, traktamenten, utläggskvitton, attest och bokföring.", TActiveStages.Enabled, "d3,d4,d6", "t2", "e", false, false, false);
            AddStep(ref context, "70", context.Step, "w1");
                  }
      
        /// <summary>
        /// Builds post 78 with one step: analyse or recompute depreciation, then reconcile it to
        /// the general ledger.
        /// </summary>
        internal static void AddDepreciationSteps([System.Runtime.InteropServices.In] ref TStepBuildContext context)
        {
                      context.PostMd = new TPostMd("78", "", "p1");
            AddPost(ref context, context.PostList, context.PostMd);
      
            // The code string "d3,d4,d6" is shared by every step from post 30 onward, except post
            // 30's five cash-trade steps.
            context.Step = new TStepMd("{0887833D-004C-4BAD-8566-C7AEB57EB3C3}", "", "Analytisk kontroll av avskrivningar", "Analysera eller kontrollberäkna angivna avskrivningar. Avstäm mot huvudbok.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "78", context.Step, "w2");
                  }
      
        /// <summary>
        /// Builds post 80 for financial items. Its steps cover interest against bank balances and
        /// loans, the reasonableness of financial income and expense, investment income, loan
        /// reconciliation and unusual amounts.
        /// </summary>
        internal static void AddFinancialItemSteps([System.Runtime.InteropServices.In] ref TStepBuildContext context)
        {
                      context.PostMd = new TPostMd("80", "", "p1");
            AddPost(ref context, context.PostList, context.PostMd);
      
            // Compares interest income and expense with bank balances and loan debts. The later
            // interest-expense step narrows this to average rate against average outstanding
            // amount.
            context.Step = new TStepMd("{9CE16294-00EF-4407-B474-FF32503C7D82}", "", "Ränteintäkter/räntekostnader", "Analysera ränteintäkter/-kostnader i förhållande till banktillgodohavande/låneskulder.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "80", context.Step, "w2");
      
            context.Step = new TStepMd("{A69BEA0D-372C-4E2B-AF81-D5BE81360A6B}", "", "Rimlighetsbedömning av finansiella poster", "Genomför en rimlighetsbedömning av finansiella intäkter och kostnader. Jämför genomsnittlig ränte- eller utdelningsprocent med genomsnittligt investeringsbelopp", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "80", context.Step, "w2");
      
            // This step and the unusual-amounts check are the two Disabled steps among post 80's
            // six, and both pass "m".
            context.Step = new TStepMd("{BF05472B-7CD7-45BD-AC27-0CC8F3494A8A}", "", "Granska intäkter från investeringar", "Kontrollera att intäkter från investeringar är bokförda.", TActiveStages.Disabled, "d3,d4,d6", "t2", "m", false, false, false);
            AddStep(ref context, "80", context.Step, "w2");
      
            context.Step = new TStepMd("{F75D0A30-4A67-4BB3-ACC3-20FC30E9BB1B}", "", "Granskning av räntekostnader", "Granska räntekostnader genom att jämföra genomsnittlig räntesats med genomsnittligt utestående belopp.", TActiveStages.Enabled, "d3,d4,d6", "t2", "e", false, false, false);
            AddStep(ref context, "80", context.Step, "w2");
      
            context.Step = new TStepMd("{D9B58BBE-677C-475B-9AA2-E50B17C3CDA0}", "", "Avstäm mot huvudbok och engagemangsspec", "Avstäm lån med tillhörande ränta mot huvudboken. Kontrollera mot engagemangsspec.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            AddStep(ref context, "80", context.Step, "w2");
      
            context.Step = new TStepMd("{3E866207-B49E-4A10-8D62-C673D0348705}", "", "Ovanliga belopp/poster", "Granska konton för relaterade intäkts-/kostnadskonton i huvudboken. Undersök om det finns några ovanliga belopp.", TActiveStages.Disabled, "d3,d4,d6", "t2", "m", false, false, false);
            AddStep(ref context, "80", context.Step, "w2");
                  }
      
        /// <summary>
        /// Builds post 88 with one step that reviews the year's transfers to and from untaxed
        /// reserves and reconciles them to the ledger.
        /// </summary>
        internal static void AddAppropriationSteps([System.Runtime.InteropServices.In] ref TStepBuildContext context)
        {
                      context.PostMd = new TPostMd("88", "", "p1");
            AddPost(ref context, context.PostList, context.PostMd);
      
            context.Step = new TStepMd("{57F0DF86-AC6B-4087-B5B4-1C3B0EF6F9F2}", "", "Granska årets förändring av bokslutsdipositioner", "Granska årets avsättningar till/återföringar från bokslutsdipositioner. Jämför mot obeskattade reserver. Avstäm mot huvudbok.", TActiveStages.Enabled, "d3,d4,d6", "t2", "o", false, false, false);
            // The literal "88" matches the TPostMd above. In the same way, every AddStep literal
            // in this file matches the post number of its method.
            AddStep(ref context, "88", context.Step, "w2");
                  }
            }
}
