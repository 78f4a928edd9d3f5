/*
 * Registers audit-step templates for four balance-sheet posts. The step texts are Swedish audit
 * instructions for machinery and equipment, shares in subsidiaries, shares in associated
 * companies, and other securities. Each method first builds one TPostMd from a post code and hands
 * it to cue along with data.PostList. It then repeatedly builds a TStepMd, stores it in data.Step
 * and passes it to cud together with the same post code literal and a "w1" or "w2" argument. All
 * state travels in the one ay value passed by reference, so the caller sees data.PostMd and
 * data.Step as the last post and step built.
 */
namespace MvAuditStep_Swe_Unit.Units
{
    using MvAuditStepModelsUnit;
    using System.Runtime.InteropServices;

    public sealed partial class MvAuditStep_Swe_Unit
    {
        /// <summary>
        /// Builds post "12" and its 24 steps, covering reconciliation, counts, capitalisation,
        /// depreciation, impairment, revaluation, grants, insurance and the fixed-asset register.
        /// The [In] attribute only affects marshalling; with ref, data is still passed by
        /// reference, so the writes to data.PostMd and data.Step below land in the caller's
        /// variable.
        /// </summary>
        internal static void AddMachineryAndEquipmentSteps([In] ref ay data)
        {
            // The post code "12" is repeated as a literal in every cud call of this method rather
            // than read back from data.PostMd. Changing it here therefore means changing all 24
            // calls as well, or the steps will be handed to cud under a different code than the
            // post given to cue.
            data.PostMd = new MvAuditStepModelsUnit.TPostMd("12", "", "p1");
            // data.PostMd must be assigned before this line because it is read here as a separate
            // argument. data.PostList is read the same way, at call time, next to the by-ref data.
            cue(ref data, data.PostList, data.PostMd);
            // Argument layout shared by every step in these methods: a braced GUID unique to the
            // step, an empty string, a short title, the full instruction, a TActiveStages value,
            // one or more comma-separated "d" codes, "t2", a one-letter code, then three false
            // flags. In every step shown, alwSelectedPost is paired with "o" or "e" and alwAll
            // with "m".
            data.Step = new MvAuditStepModelsUnit.TStepMd("{27C4FE86-669A-4BF3-A679-9D60645A13AE}", "", "Stäm av mot specifikation", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d1", "t2", "o", false, false, false);
            // data.Step is reassigned before each cud call and read as an argument here. After the
            // method returns, it holds only the last step of post "12", not this one.
            cud(ref data, "12", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{C9A13EE6-B921-488F-B4E8-8E1853532D5B}", "", "Rimlighetsbedöm mot tidigare år", "Rimlighetsbedöm posten genom jämförelse mot föregående år.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d1", "t2", "o", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            // Across all four methods, each step whose instruction begins with "(Löp)" is passed
            // to cud with "w1", and every other step with "w2". This one also lists two codes,
            // "d1,d2", as a single comma-separated string rather than two arguments.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{55CA4A30-6614-44A3-A2AA-B42A253726AC}", "", "Inventering", "(Löp) Inventera vid behov lämpligt stickprov av maskiner och inventarier mm.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d1,d2", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w1");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{217A8349-EA87-463D-936F-AF77678BE4DA}", "", "Redovisning av reavinst/-förlust", "(Löp) Kontrollera att eventuella realisationsvinster, -förluster och utrangeringar redovisats korrekt. Har rätt belopp tagits bort ur redovisningen?", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d1,d2", "t2", "o", false, false, false);
            cud(ref data, "12", data.Step, "w1");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{D53B84CB-9830-4E51-85D4-D8D91A0FA095}", "", "Aktiveringsprinciper", "(Löp) Dokumentera företagets aktiveringsprinciper. Vilken beloppsmässig gräns tillämpas vid aktivering?", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d4", "t2", "e", false, false, false);
            cud(ref data, "12", data.Step, "w1");
            // The question marks inside the instruction are plain text. Each instruction, however
            // many questions it asks, is one string argument with no line breaks.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{DF68C367-81CD-4B16-A828-F630F0B73929}", "", "Årets förändring", "(Löp) Analysera årets förändring. Finns det inventarier av mindre värde som bör kostnadsföras? Följ upp större nyanskaffningar mot leverantörsfakturor, kontrakt, styrelseprotokoll och liknande.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d4", "t2", "o", false, false, false);
            cud(ref data, "12", data.Step, "w1");
            // This alwAll step has no "(Löp)" prefix, so, like every other unprefixed step here,
            // it goes to cud with "w2" rather than "w1".
            data.Step = new MvAuditStepModelsUnit.TStepMd("{8FCB7D87-DD19-4F9B-9298-6A3B7CF5DA08}", "", "Pågående investeringar. Förskott", "Kontrollera att pågående investeringar och/eller förskott redovisas korrekt.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{E1B7A9F6-F273-48E1-8980-7DFDB708F691}", "", "Analysera specificerad resultaträkning", "(Löp) Analysera konton för underhåll och reparationer samt korttidsinventarier m fl och bedöm om ytterligare aktiveringar bör göras.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d4", "t2", "e", false, false, false);
            cud(ref data, "12", data.Step, "w1");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{2D0348A8-409A-4D4B-98A8-ECF07B8A8DA8}", "", "Redovisas samtliga tillgångar?", "Finns det tillgångar som inte redovisas? Kontrollera mot fordons-/fartygsregistret etc. Är alla fordon/fartyg etc med i bokslutet?", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{2FD948FB-B846-4EA0-8CF0-38C8F4F1E0B1}", "", "Uthyrda anläggningstillgångar", "(Löp) Kontrollera redovisade intäkter av uthyrda anläggningstillgångar mot avtal.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w1");
            // The instruction cites rules by name inside the string. Nothing in this code parses
            // or checks those references; they are passed on as text like the rest.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{634388B9-B31A-4E30-AC3E-D0967F83A3CB}", "", "Leasade maskiner och/eller inventarier?", "Finns leasade tillgångar som enligt RR 6:99 ska redovisas som anläggningstillgångar i koncernredovisningen? Har leasade tillgångar redovisats enligt BFNAR 2000:4?", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{C05A261A-1A3A-483D-BF2A-F8B5682189A1}", "", "Periodisering intäkter", "Är intäkterna bokförda på rätt år?", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            // This is the first "d5" step of post "12". The d codes are not kept in sorted order:
            // the insurance step further down returns to "d4", so list position and d code vary
            // independently.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{44A13FAA-EFB1-4988-98A4-9533B0AB851F}", "", "Anskaffningsvärde", "Kontrollera att anläggningstillgångarnas anskaffningsvärde tagits upp till inköpspris inklusive frakt, installationskostnad mm. (BFNAR 2001:3, ÅRL 4 kap 3§) För egentillverkade anläggningstillgångar: direkta tillverkningskostnader och skälig andel av indirekta tillverkningskostnader.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d5", "t2", "e", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{9AE10ED4-69F6-4D1D-B193-89A91D80CC4A}", "", "Planenliga avskrivningar", "Kontrollera företagets beräkning av avskrivningar. (BFNAR 2001:3, ÅRL 4 kap 4§) Har avskrivningar gjorts enligt lämpliga planer med hänsyn till tillgångarnas ekonomiska livslängd? Beakta att eventuella avskrivningar mot fonder har behandlats korrekt.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d5", "t2", "o", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{EAB4F5DE-FEA6-4DF6-BFEE-34E0CC95C939}", "", "Nedskrivning?", "Har erforderlig nedskrivning gjorts vid bestående värdenedgång? (BFNAR 2001:3, ÅRL 4 kap 5§)", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d5", "t2", "e", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            // Bullet markers ("*") are written inline within the instruction string. Any layout of
            // them as a list depends on whatever displays the text, not on this code.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{14E79C34-CC14-4F75-A152-0468176342C8}", "", "Kvarstår skäl för nedskrivning? Återföring?", "Kontrollera att skäl för nedskriven anläggningstillgång fortfarande kvarstår. (BFNAR 2001:3, ÅRL 4 kap 5§) Har återföring av nedskrivning gjorts på ett korrekt sätt: *  har anskaffningsvärdet ökat? *  har ackumulerade avskrivningar justerats?", MvAuditStepModelsUnit.TActiveStages.alwAll, "d5", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            // This is the longest instruction in the method and mixes "*" and "-" markers in one
            // string. It still uses alwSelectedPost with "e", matching the pairing rule for
            // alwSelectedPost.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{FB8F633D-E25B-43D7-A279-593D599375B5}", "", "Uppskrivning av anläggningstillgångar?", "Kontrollera att uppskrivningar av maskiner och inventarier och uppskrivningsfonder redovisas på ett korrekt sätt. (BFNAR 2001:3, ÅRL 4 kap 6-8 §§) *  Finns dokumentation som styrker värdet vid uppskrivning av tillgång? Hur har det verkliga värdet beräknats? Finns en oberoende värdering? Hur godkänns uppskrivningen? *  Har uppskrivningen redovisats som bundet eget kapital (aktiekapital eller uppskrivningsfond), dvs ej påverkat årets resultat? *  Utgör även uppskrivningsbeloppet underlag för avskrivningen? *  Har återföring av uppskrivning gjorts på ett korrekt sätt: -  har tillgångens anskaffningsvärde minskats? -  har ackumulerade avskrivningar minskats? -  har återstående del av uppskrivet belopp minskat uppskrivningsfonden?", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d5", "t2", "e", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{EE2F75A0-1D56-41F9-B865-77900F1B4397}", "", "Statliga bidrag?", "Har statliga bidrag etc minskat anskaffningsvärdet (BFN R5 och RR 28) eller redovisats som en periodiseringspost (RR 28)?", MvAuditStepModelsUnit.TActiveStages.alwAll, "d5", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            // From here to the end of the method every step uses "d4" again, after the "d5" block
            // above, and goes to cud with "w2".
            data.Step = new MvAuditStepModelsUnit.TStepMd("{CFC75482-BEE6-4435-93B5-87DEB0AB74CB}", "", "Försäkringsskydd", "Bedöm företagets försäkringsskydd. Tag del av gällande försäkringsbrev. Gör företaget, själva eller med hjälp av försäkringsmäklare, årlig genomgång att försäkringsskyddet är tillräckligt? Har företaget betalat försäkringspremierna i tid? Finns det motiv för att inte försäkra vissa tillgångar?", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d4", "t2", "o", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{DFE4B22E-0520-42E2-9F8D-8955DF699F7C}", "", "Investeringsrutin", "Kontrollera att inköp av anläggningstillgångar sker enligt gällande attestinstruktion och budgetramar. Kontrollera att: - försäljning, utrangering - uthyrning - pantsättning etc, sker efter företagsledningens godkännande.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{6FFC1E60-E61E-48BC-B954-7F28080E9911}", "", "Rörelsefrämmande tillgångar?", "Kontrollera att det inte finns några rörelsefrämmande tillgångar? Beakta särskilt risken för beskattning i fåmansaktiebolag.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{ACDB214B-C671-4A76-A2B2-27F79230133E}", "", "Investeringskalkyler", "Kontrollera att större investeringar grundas på tillfredsställande kalkylunderlag. Görs uppföljning av investeringens lönsamhet?", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{7AE5FEC5-2311-40DB-93A2-EFCE94329584}", "", "Fysiskt skydd", "Kontrollera att företagets inventarier förvaras på ett betryggande sätt.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "12", data.Step, "w2");
            // The last step of post "12". After this cud call, data.Step keeps referring to this
            // step when control returns to the caller.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{266551DC-4BE5-4F36-B03C-F6E68307BB5A}", "", "Anläggningsregister", "Kontrollera att företaget har en lämplig förteckning/register över anläggningstillgångarna, (jämför BFNAR 2003:1). Inventeras tillgångarna regelbundet? Hur hanteras eventuella differenser? Stäm av totalbelopp mot huvudbok.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d4", "t2", "o", false, false, false);
            cud(ref data, "12", data.Step, "w2");
        }

        /// <summary>
        /// Builds post "13A" and its 8 steps on shares in subsidiaries, using the same
        /// post-then-steps sequence as the method above. Its first step has the same title,
        /// instruction and codes as the first step of the other three methods, and only the GUID
        /// differs between them.
        /// </summary>
        internal static void AddSubsidiarySharesSteps([In] ref ay data)
        {
            // "13A" must match the literal passed to each of the 8 cud calls below, just as "12"
            // does in the method above.
            data.PostMd = new MvAuditStepModelsUnit.TPostMd("13A", "", "p1");
            cue(ref data, data.PostList, data.PostMd);
            // Identical to the opening step of posts "12", "13B" and "13C" except for its GUID.
            // Editing the wording here leaves the other three copies unchanged.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{D6ED9BF5-F231-45DC-A84F-9B9743E098F3}", "", "Stäm av mot specifikation", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d1", "t2", "o", false, false, false);
            cud(ref data, "13A", data.Step, "w2");
            // A "(Löp)" step under alwSelectedPost with "e", so it goes to cud with "w1". The two
            // "(Löp)" steps in this method are the only ones passed "w1".
            data.Step = new MvAuditStepModelsUnit.TStepMd("{772616E1-65F5-4F06-BC1A-053D3E0FBC75}", "", "Analysera årets förändring", "(Löp) Stäm av och kommentera årets förändring av aktier i dotterföretag. Följ upp formalia. Vem är revisor i dotterföretagen och hur sker rapportering av revisionen? (Se koncerndefinition ÅRL 1 kap 4, 6 §§)", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d1", "t2", "e", false, false, false);
            cud(ref data, "13A", data.Step, "w1");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{5832DA16-91E5-4EF0-B37C-D4693FCF96F1}", "", "Aktieinventering", "(Löp) Kontrollinventera aktieinnehavet. Finns fysiska aktiebrev för dotterföretagen och förvaras dessa i så fall på betryggande sätt?", MvAuditStepModelsUnit.TActiveStages.alwAll, "d1,d2", "t2", "m", false, false, false);
            cud(ref data, "13A", data.Step, "w1");
            // The first "d4" step of this post. From here on the method uses only "d4" and then
            // "d5", and every remaining step is alwAll with "m" and "w2" except the book-value
            // step, which is alwSelectedPost with "o".
            data.Step = new MvAuditStepModelsUnit.TStepMd("{FCD9FF8E-6281-47F7-8051-350751E3B96F}", "", "Beslutade investeringar", "Finns samtliga beslutade investeringar i aktier med i bokslutet? Läs styrelseprotokoll etc.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "13A", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{5DDD104A-1E7D-450C-B70B-D2B00AF491A9}", "", "Kontrollera bokfört värde", "Kontrollera bokfört värde på aktier i dotterföretag mot eget kapital i respektive dotterföretag. Bedöm eventuellt nedskrivningsbehov. Nedskrivning av finansiella tillgångar får ske även om värdenedgången ej kan antas vara bestående. (ÅRL 4 kap 5§)", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d5", "t2", "o", false, false, false);
            cud(ref data, "13A", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{239559A6-F385-48D9-B786-B320BBAB6E7B}", "", "Återföring av nedskrivning", "Kontrollera att nedskrivning enligt ÅRL 4 kap 5§ har återförts om det inte längre finns skäl för den.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d5", "t2", "m", false, false, false);
            cud(ref data, "13A", data.Step, "w2");
            // This step has no counterpart in post "13B", which otherwise repeats this method's
            // titles in the same order.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{7ED63C28-6EB8-413A-86AC-5708B71F006E}", "", "Innehav aktier i moderbolag", "Kontrollera att eventuellt innehav i dotterföretaget av andelar i moderföretaget har värderats till noll. (ÅRL 4 kap 14§, FAR nr 12, ABL 19 kap)", MvAuditStepModelsUnit.TActiveStages.alwAll, "d5", "t2", "m", false, false, false);
            cud(ref data, "13A", data.Step, "w2");
            // The same instruction string appears as the last step of post "13B" under a different
            // GUID, so the two stay separate step definitions.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{C096ECC9-3A2D-44A2-A4F4-37726C55FCDE}", "", "Innehav av egna aktier", "Kontrollera att eventuellt innehav av egna aktier har tagits upp som tillgång utan värde. (ÅRL 4 kap 14§, FAR SRS RedR 5 - Redovisning av aktier och andelar, ABL 19 kap)", MvAuditStepModelsUnit.TActiveStages.alwAll, "d5", "t2", "m", false, false, false);
            cud(ref data, "13A", data.Step, "w2");
        }

        /// <summary>
        /// Builds post "13B" and its 7 steps on shares in associated companies. The steps mirror
        /// those of "13A" in title and codes, without the step about holdings of parent-company
        /// shares, and each one has its own GUID.
        /// </summary>
        internal static void AddAssociatedCompanySharesSteps([In] ref ay data)
        {
            // "13B" is repeated in each of the 7 cud calls below and has to stay in step with this
            // constructor argument.
            data.PostMd = new MvAuditStepModelsUnit.TPostMd("13B", "", "p1");
            cue(ref data, data.PostList, data.PostMd);
            data.Step = new MvAuditStepModelsUnit.TStepMd("{CC806B99-469C-4655-B73F-2EB7EE87C240}", "", "Stäm av mot specifikation", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d1", "t2", "o", false, false, false);
            cud(ref data, "13B", data.Step, "w2");
            // The instruction differs from the matching "13A" step only in its wording about
            // associated companies; the stage, codes and "w1" argument are the same.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{EA3EFF02-65CC-4491-8B95-2C7E81AE3581}", "", "Analysera årets förändring", "(Löp) Stäm av och kommentera årets förändring av aktier i intresseföretag och företag som innehas till minst 20%. Följ upp formalia. (Se intresseföretagsdefinition ÅRL 1 kap 5-6 §§)", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d1", "t2", "e", false, false, false);
            cud(ref data, "13B", data.Step, "w1");
            // Combined "d1,d2" codes with alwAll and "m", like the inventory step of post "12",
            // and "w1" because of the "(Löp)" prefix.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{4DE9BF73-2D7A-4620-85CA-8675CC626067}", "", "Aktieinventering", "(Löp) Kontrollinventera aktieinnehavet. Finns fysiska aktiebrev för intresseföretagen och förvaras dessa i så fall på betryggande sätt?", MvAuditStepModelsUnit.TActiveStages.alwAll, "d1,d2", "t2", "m", false, false, false);
            cud(ref data, "13B", data.Step, "w1");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{3F994EC9-EE04-46F9-A5ED-B66F7E47AB9A}", "", "Beslutade investeringar", "Finns samtliga beslutade investeringar i aktier med i bokslutet? Läs styrelseprotokoll etc.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "13B", data.Step, "w2");
            // This is the only alwSelectedPost step in this post apart from the opening
            // reconciliation and the annual-change step. It carries "o" and goes to cud with "w2".
            data.Step = new MvAuditStepModelsUnit.TStepMd("{9842158B-24F5-404E-A330-B4E4ECEF7B9B}", "", "Kontrollera bokfört värde", "Kontrollera bokfört värde på aktier i intresseföretag mot eget kapital i respektive intresseföretag. Bedöm eventuellt nedskrivningsbehov. Nedskrivning av finansiella tillgångar får ske även om värdenedgången ej kan antas vara bestående. (ÅRL 4 kap 5§)", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d5", "t2", "o", false, false, false);
            cud(ref data, "13B", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{D5F34D4E-166C-4D95-83DF-DF025782034B}", "", "Återföring av nedskrivning", "Kontrollera att nedskrivning enligt ÅRL 4 kap 5§ har återförts om det inte längre finns skäl för den.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d5", "t2", "m", false, false, false);
            cud(ref data, "13B", data.Step, "w2");
            // The last step of post "13B". When the method returns, data.Step refers to this step
            // and data.PostMd to the "13B" post.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{D54AAE1E-053D-493C-98A4-845C8675D792}", "", "Innehav av egna aktier", "Kontrollera att eventuellt innehav av egna aktier har tagits upp som tillgång utan värde. (ÅRL 4 kap 14§, FAR SRS RedR 5 - Redovisning av aktier och andelar, ABL 19 kap)", MvAuditStepModelsUnit.TActiveStages.alwAll, "d5", "t2", "m", false, false, false);
            cud(ref data, "13B", data.Step, "w2");
        }

        /// <summary>
        /// Builds post "13C" and its 14 steps on other securities, the largest list after post
        /// "12". It follows the same sequence of one cue call and then one cud call per step.
        /// </summary>
        internal static void AddOtherSecuritiesSteps([In] ref ay data)
        {
            // "13C" must match the literal in each of the 14 cud calls below.
            data.PostMd = new MvAuditStepModelsUnit.TPostMd("13C", "", "p1");
            cue(ref data, data.PostList, data.PostMd);
            data.Step = new MvAuditStepModelsUnit.TStepMd("{3B5F9143-142A-40FA-B710-2F63E9B1AEC5}", "", "Stäm av mot specifikation", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d1", "t2", "o", false, false, false);
            cud(ref data, "13C", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{A9C96A2F-FE05-498A-8D95-C0C43A570ABF}", "", "Rimlighetsbedöm mot tidigare år", "Rimlighetsbedöm posten genom jämförelse mot föregående år. Följ upp och kommentera större avvikelser.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d1", "t2", "o", false, false, false);
            cud(ref data, "13C", data.Step, "w2");
            // The only step in these methods that has "d1,d2" without a "(Löp)" prefix, so it is
            // passed "w2" even though the steps around it with the same codes get "w1".
            data.Step = new MvAuditStepModelsUnit.TStepMd("{7FC8392A-1BF6-48FD-A7A2-04D65E4E08EB}", "", "Stäm av mot depåförteckning", "Kontrollera saldon mot depåförteckningar och engagemangsbesked.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d1,d2", "t2", "o", false, false, false);
            cud(ref data, "13C", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{E5637AC2-0416-4B79-B5E7-E9A463DD9E7A}", "", "Aktieinventering", "(Löp) Inventera aktier och värdepapper i eget förvar.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d1,d2", "t2", "e", false, false, false);
            cud(ref data, "13C", data.Step, "w1");
            // Three consecutive "(Löp)" steps start here, all alwSelectedPost, each paired with
            // "w1".
            data.Step = new MvAuditStepModelsUnit.TStepMd("{36646AA0-3A43-4DCB-8232-C900D4C39A40}", "", "Årets förändring", "(Löp) Följ upp köp och försäljningar och stäm av företagets beräkning av realisationsvinst/-förlust. Finns innehav där värderingen per bokslutsdagen av olika anledningar kan bli besvärlig?", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d4", "t2", "o", false, false, false);
            cud(ref data, "13C", data.Step, "w1");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{3C935CBF-7559-4219-B9AA-5AEA56EE028C}", "", "Redovisning av reavinst/-förlust", "(Löp) Kontrollera att eventuella reavinster/-förluster beräknats korrekt och redovisas enligt FAR SRS RedR 5 - Redovisning av aktier och andelar. Har skattemässig behandling beaktats?", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d4", "t2", "o", false, false, false);
            cud(ref data, "13C", data.Step, "w1");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{A47173A8-21DF-4530-ADD1-4EDCAD678DC3}", "", "Beslutade investeringar", "Finns samtliga beslutade investeringar i aktier, fordringar etc med i bokslutet? Läs styrelseprotokoll etc.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "13C", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{D71575E3-9A3E-4E9A-8045-A19415AFFC0D}", "", "Nedskrivningsbehov?", "Bedöm värdering och eventuellt nedskrivningsbehov. Nedskrivning av finansiella tillgångar får ske även om värdenedgången ej kan antas vara bestående. (ÅRL 4 kap 5§)", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d5", "t2", "o", false, false, false);
            cud(ref data, "13C", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{BE4CA675-3556-4C4B-9513-F99C93DE441E}", "", "Återföring av nedskrivning", "Kontrollera att nedskrivning enligt ÅRL 4 kap 5§ har återförts om det inte längre finns skäl för den.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d5", "t2", "m", false, false, false);
            cud(ref data, "13C", data.Step, "w2");
            // Bullet items ("-") are inline within the string, as in the longer instructions of
            // post "12".
            data.Step = new MvAuditStepModelsUnit.TStepMd("{A9DA4B74-D773-4A65-A596-D5246388109A}", "", "Redovisning av finansiella instrument", "Följs FAR SRSs redovisningsuttalanden beträffande: -  bankcertifikat (RedU1) -  företagscertifikat och statsskuldväxlar (RedU2)?", MvAuditStepModelsUnit.TActiveStages.alwAll, "d5", "t2", "m", false, false, false);
            cud(ref data, "13C", data.Step, "w2");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{0DE4A626-CB01-48B0-BB85-EF1E05039F97}", "", "Värdering av finansiella instrument", "Derivatinstrument och andra finansiella instrument får tas upp till sitt verkliga värde (marknadsvärde). (ÅRL 4 kap 14a, c-e §§) Undantagen till värdering till verkligt värde anges i ÅRL 4 kap 14b§. Krav på tilläggsupplysningar anges i ÅRL 5 kap 4a-c §§.", MvAuditStepModelsUnit.TActiveStages.alwAll, "d5", "t2", "m", false, false, false);
            cud(ref data, "13C", data.Step, "w2");
            // A "(Löp)" step placed among "w2" steps. Its "w1" comes from the prefix, not from its
            // position in the list.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{F30379AC-5742-4407-AFCF-28D832118DFB}", "", "Utdelningar, emissioner, konverteringar mm", "(Löp) Kontrollera att: - utdelningar, räntor och vinster lyfts och periodiserats korrekt - eventuella fond- och nyemissioner har utnyttjats - eventuella konverteringsmöjligheter har utnyttjats på lämpligt sätt.", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d5", "t2", "e", false, false, false);
            cud(ref data, "13C", data.Step, "w1");
            data.Step = new MvAuditStepModelsUnit.TStepMd("{DA221366-57C5-4059-BCA4-92A281BF6A96}", "", "Värdering av tillgångar i utländsk valuta", "Kontrollera värderingen av aktier och andelar i utländsk valuta. (RR 8)", MvAuditStepModelsUnit.TActiveStages.alwSelectedPost, "d5", "t2", "o", false, false, false);
            cud(ref data, "13C", data.Step, "w2");
            // The final step of post "13C" goes back to "d4" after the "d5" block. It leaves
            // data.Step holding this alwAll "m" step for the caller.
            data.Step = new MvAuditStepModelsUnit.TStepMd("{2E57818B-D26E-439E-989F-9944348CBF2D}", "", "Värdepappersförvaltning", "Diskutera med företagsledningen och tag del av företagets placeringspolicy. (Se även åtgärder under Kortfristiga placeringar.)", MvAuditStepModelsUnit.TActiveStages.alwAll, "d4", "t2", "m", false, false, false);
            cud(ref data, "13C", data.Step, "w2");
        }
    }
}
