/*
 * Builds fixed audit-step definitions for three balance-sheet posts, "19", "20" and "21", with one
 * internal static method for each. Each method follows the same sequence. It stores a new TPostMd
 * in a.PostMd and passes it with a.PostList to cue. It then repeats one pattern: build a TStepMd
 * from literals into a.Step and hand it to cud along with the post id string and a "w1" or "w2"
 * code. The VclObject passed by ref is the only state the methods share, and they overwrite
 * a.PostMd and a.Step as they go. Nothing here reads input or branches, so the result depends only
 * on the literals.
 */
using VclObject = MvAuditStep_Swe_Unit.Units.ay;
using System.Runtime.InteropServices;

using MvAuditStepModelsUnit;


namespace MvAuditStep_Swe_Unit.Units
{
    /// <summary>
    /// Procedurer som automatiskt skapar och populerar granskningsschemat med revisionssteg. 
    /// Revisionsstegen knyts till poster i aktuellt granskningsschema.
    /// </summary>
    public sealed partial class MvAuditStep_Swe_Unit
    {
        #region procedure cut(var a: VclObject);
        /// <summary>
        /// Automatisk skapa revisionssteg som gäller för posten Kontanter
        /// </summary>
        /// <param name="a">MvAuditStepUnit</param>
        internal static void cut([In] ref VclObject a)
        {
            // The post id "19" is the first TPostMd argument and is repeated as a separate literal
            // in every cud call in this method. cud gets the id as its own argument, so if you
            // change the id, change it here and in all 42 cud calls below.
            a.PostMd = new TPostMd("19", "", "p1"); //PPS 19=Kontanter
            // cue runs before any step is built, so the post record is handed over before its
            // steps are. a.PostList and a.PostMd are evaluated before the call, so cue receives
            // their current values as separate arguments alongside ref a.
            cue(ref a, a.PostList, a.PostMd);

            // The TStepMd arguments are, in order: a fixed GUID literal, so the step gets the same
            // identifier on every run; an empty string; the title; the description; the stage; a
            // list of d-codes; "t2"; one of "o", "e" or "m"; and three flags. Every step in this
            // file uses "t2" and three false flags. Only the GUID, the texts, the stage, the
            // d-code list and the letter vary.
            a.Step = new TStepMd("{098E34EB-6096-4703-8FE7-29E48D86B600}", "",
                "Stäm av mot specifikation",
                "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",
                TActiveStages.Planning, "d1", "t2", "o", false, false, false);
            // The last cud argument is "w1" or "w2". In this file, every step whose description
            // starts with "(Löp)" or "(IK)" is passed "w1", and every other step is passed "w2".
            // Keep to that split when you add a step.
            cud(ref a, "19", a.Step, "w2");

            // Each assignment creates a new TStepMd instead of editing the previous one. Whatever
            // cud kept from the earlier call is therefore not changed by reassigning a.Step.
            a.Step = new TStepMd("{B3A7DC2A-2379-428E-B126-5227D728C88D}", "",
                "Rimlighetsbedöm mot föregående år",
                "Rimlighetsbedöm posten genom jämförelse med föregående år. Följ upp och kommentera större avvikelser.",
                TActiveStages.Planning, "d1", "t2", "o", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            // The first "(Löp)" step, so it goes to cud with "w1". It uses "e" with Planning. In
            // this file, Planning steps carry "o" or "e", and Complete steps always carry "m".
            a.Step = new TStepMd("{9BA96BBD-7549-4DD4-B0B5-7D8F2D9BA7D4}", "",
                "Kontantkassor",
                "(Löp) Bedöm lämplig granskning av kontantkassor per balansdagen. Om kassan är väsentlig, kontrollera att den inventeras i anslutning till bokslutsdagen.",
                TActiveStages.Planning, "d1", "t2", "e", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            // The first step with two d-codes. Several codes are written as one string, joined by
            // a comma with no space. "d1,d4" and "d4,d7" in the capital post use the same format.
            a.Step = new TStepMd("{300FFFA7-F0F8-4C14-B084-CD18EE085D6C}", "",
                "Kontrollera mot kontobesked",
                "Kontrollera saldon mot externa konto- och engagemangsbesked.",
                TActiveStages.Planning, "d1,d2", "t2", "o", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{899FEA31-1195-4F74-A344-392B4AE56E2D}", "",
                "Kontrollera företagets avstämning",
                "Bedöm/kontrollera företagets avstämning. Följ upp större eller ovanliga poster kring bokslutsdagen mot underlag.",
                TActiveStages.Planning, "d1,d2", "t2", "o", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{C50C7A6E-811C-49F8-8393-37CCB160C965}", "",
                "Kassainventeringsintyg",
                "Inhämta kopia av kassainventeringsintyg och stäm av mot huvudbok.",
                TActiveStages.Planning, "d1,d2", "t2", "o", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            // A Planning step with "e" that still gets "w2". The w1/w2 choice follows the
            // description prefix, not the stage or the letter.
            a.Step = new TStepMd("{8A7D08D4-F714-4E61-90FA-A22B676DA721}", "",
                "Granska kontantkassor",
                "Utför granskning av kassor enligt slutsats från bedömningen av intern kontroll. Kontrollera att företagets kassor, checkar, inkomstkvitton och liknande förvaras säkert.",
                TActiveStages.Planning, "d1,d2", "t2", "e", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            // From here, most cash steps use the single code "d4". Each list is its own literal,
            // so editing this one changes no other step.
            a.Step = new TStepMd("{5437946C-5B95-4F76-9153-108A2F8C116D}", "",
                "Avstämningar",
                "(Löp) Kontrollera att kassa- och bankkonton stäms av mot huvudbok regelbundet. Har kassan varit negativ under någon period?",
                TActiveStages.Planning, "d4", "t2", "e", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{F2144DA1-3CE3-4F77-9935-6625D30AB875}", "",
                "Engagemangsbesked",
                "(Löp) Kontrollera att företaget beställer engagemangsbesked per balansdagen.",
                TActiveStages.Planning, "d4", "t2", "o", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{9AA7B9E8-A35D-49B2-ADF9-184B85F7EE9B}", "",
                "Ränteintäkter",
                "Kontrollera att företagets ränteintäkter är rimliga.",
                TActiveStages.Planning, "d4", "t2", "e", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{E3EE9CE8-050F-4E47-A61C-828C595422A5}", "",
                "Kassakvitton",
                "Kontrollera att redovisning av samtliga kassakvitton skett per bokslutsdagen.",
                TActiveStages.Planning, "d4", "t2", "e", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            // The first Complete-stage step in cut, paired with "m" like every Complete step in
            // this file. Its description is a question, but it is passed in the same argument
            // position as the instructions above.
            a.Step = new TStepMd("{310CE919-8899-479F-B683-EBDD7608F9A9}", "",
                "Kontantförsäljning",
                "(Löp) Används kassaregister eller förnumrerade inkomstkvitton (eller liknande) vid kontantförsäljning?",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{27682FD2-FAE5-4665-8843-491399A9FE0C}", "",
                "Periodiseringstest",
                "Kontrollera transaktioner på bankkonton dagarna närmast före och efter bokslutsdagen. Har redovisning skett i rätt period?",
                TActiveStages.Complete, "d5", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{9B0430FA-8DFB-4FA5-9886-6B57A4394F8F}", "",
                "Värdering av utländsk valuta",
                "Kontrollera värderingen av likvida medel i utländsk valuta. (RR 8)",
                TActiveStages.Complete, "d5", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            // A Planning step placed among Complete ones. The stage is set separately for each
            // step, so the blocks are not grouped by stage. cud receives the steps in exactly the
            // order they are written.
            a.Step = new TStepMd("{703BD172-3A16-423A-9A30-8305EEBAB6C0}", "",
                "Har upplupen ränta beaktats?",
                "Granska att all upplupen ränta (uppgift från bank vid brutet räkenskapsår) har beaktas i bokslutet.",
                TActiveStages.Planning, "d5", "t2", "o", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            // A "(Löp)" step with the Complete stage and "m". The prefix alone decides that it is
            // passed "w1".
            a.Step = new TStepMd("{7E9C253D-A75F-4467-9001-4F699B928D59}", "",
                "Utbetalningar",
                "(Löp) Hur godkänns utbetalningar? Vilka behörighetskontroller finns för elektronisk överföring av utbetalningar?",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{B92AB6EF-C065-4415-86B5-444C12F9301A}", "",
                "Fullmakter",
                "(Löp) Är hanteringen av fullmakter, lösenord etc tillfyllest? Om möjligt, bör undertecknande göras av två i förening. Återkallas fullmakter när någon slutar?",
                TActiveStages.Planning, "d4", "t2", "e", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{EAB08855-4D1E-4EFD-951D-2C5813A2451C}", "",
                "Kassahantering",
                "Finns (det behov av) fixkassa eller kassabok?",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{556E71F4-0AF6-4494-AF18-A185B6946137}", "",
                "Likviditetssituation",
                "Analysera och diskutera företagets likviditetssituation. Erhålls en tillfredsställande avkastning på gjorda placeringar med hänsyn till risk och tillgänglighet?",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{016CAAFB-4819-426D-82B0-B121DEF349F1}", "",
                "Likviditetshantering",
                "Följer företaget regelbundet upp och bevakar att räntor och avgifter stämmer med avtal eller liknande?",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            // This step and the next repeat a title word with a suffix after a hyphen. They are
            // still two separate definitions, each with its own GUID literal.
            a.Step = new TStepMd("{AC5B56AD-291E-4804-84C1-774B392BED9F}", "",
                "Utbetalningar - fullmakter",
                "Kontrollera att fullmakter för bankkonton är uppdaterade. Utbetalningsuppdrag bör tecknas av två personer i förening.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{7F45DDB8-72C2-498D-B773-A489E28E7C93}", "",
                "Utbetalningar - godkännande",
                "Kontrollera att gjorda utbetalningar avser godkända (attesterade) underlag. Kontrollera att attest görs av företagets kassaverifikationer.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{00DD9AB4-1C19-4E02-9BCA-82DACFAA789F}", "",
                "Ansvars- och arbetsfördelning",
                "Kontrollera att det finns en lämplig ansvars- och arbetsfördelning mellan den som sköter bokföringen och den som lämnar betalningsuppdrag till banken. Om det är samma person görs det då någon uppföljning av företagsledningen i efterhand?",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{B6EFCB47-B3ED-434C-877A-A45A132D6A80}", "",
                "Verifiering av intern kontroll",
                "Finns det förutsättningar för att reducera substansgranskningen genom verifiering av intern kontroll?",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{4C57AF74-9388-4FC9-A7CB-5A5E0776BAD5}", "",
                "Försäkringsskydd",
                "Kontrollera företagets försäkringsskydd med avseende på förmögenhetsbrott, rån, inbrott.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            // Start of the "(IK)" run. The prefix appears in both the title and the description,
            // and each of these steps is passed "w1". The first five use "d1,d2" and the rest use
            // "d4".
            a.Step = new TStepMd("{F8AF4294-EFB2-4DB2-B6C5-278D5D9A6310}", "",
                "(IK) Avstämningsrutin",
                "(IK) Kontrollera att kassa- och bankkonton stäms av mot huvudbok regelbundet, att differenser utreds och att avstämningar dokumenteras. Görs genomgång av annan än den som ansvarar för kassan?",
                TActiveStages.Complete, "d1,d2", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{E4212F63-65BC-4996-865B-0850FDD2D6BD}", "",
                "(IK) Bankfullmakter",
                "(IK) Kontrollera att företagets bankfullmakter är aktuella. Täckning av bankkonton bör ske av två personer i förening.",
                TActiveStages.Complete, "d1,d2", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{330B0F33-7A1A-4C04-B67A-F87B47795F41}", "",
                "(IK) Ansvars- och arbetsfördelning",
                "(IK) Kontrollera att ansvars- och arbetsfördelning är ändamålsenlig mellan kassa, kundreskontra och leverantörsreskontra.",
                TActiveStages.Complete, "d1,d2", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{0A2FC122-B884-45B4-AC3D-5D1CFF62C907}", "",
                "(IK) Engagemangsbesked",
                "(IK) Erhålls (skickas) löpande engagemangsbesked från (förfrågan till) banker och andra kreditinstitut?",
                TActiveStages.Complete, "d1,d2", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{57795276-722C-405B-8E2C-F02F7162FA89}", "",
                "(IK) Fysiskt skydd",
                "(IK) Kontrollera att företagets kassor samt checkar etc förvaras på ett betryggande sätt.",
                TActiveStages.Complete, "d1,d2", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            // The "(IK)" steps from here on switch to "d4". Their other arguments stay Complete,
            // "t2" and "m".
            a.Step = new TStepMd("{77585C92-0AE8-49DA-881E-EBFBBDC5FFEF}", "",
                "(IK) Postöppning",
                "(IK) Vid postöppningen bör två personer närvara. Kontrollera att avstämning av värdepostbok mot redovisningen görs regelbundet.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{6175D933-BE43-4BB3-AF3F-73576C5E5CAD}", "",
                "(IK) Felaktiga inbetalningar",
                "(IK) Kontrollera att oidentifierade inbetalningar följs upp regelbundet och åtgärdas.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{008965DB-F24A-45ED-B70F-B5BA4487A42A}", "",
                "(IK) Kontrollinventera",
                "(IK) Kontrollinventera företagets kontantkassor.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{47FAC1B1-05F6-482F-86C5-D5AC3D022B8F}", "",
                "(IK) Kontantförsäljning",
                "(IK) Kontrollera att kontantförsäljning sker med lämpligt kassasystem eller att förnumrerade inkomstkvitton används. Hur kontrolleras att alla nollställningar av kassan blir redovisade? Hur kontrolleras att alla inkomstkvitton redovisas eller makuleras?",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            // The asterisks, hyphens and runs of spaces are part of the string itself. The literal
            // holds no newline characters, so all of its structure lies in those characters.
            a.Step = new TStepMd("{FB3479BB-B841-4349-942F-AD46DFCABD46}", "",
                "(IK) Kontantförsäljning - intäktsredovisning",
                "(IK)  *  Om kassaregister finns - se även separata granskningsåtgärder. *  Gör analytisk granskning såsom:    - rimlig bruttovinst gentemot f år och/eller budget?    - rimlig relation mellan fsg kontokort resp kontant?    - rimliga inköpskostnader kontra intäkterna?    - rimliga lönekostnader kontra intäkterna?    - rimliga kassasaldon? Vid väsentliga brister: Överväg anmärkning i revisionsberättelsen. Vid brottsmisstanke: Beakta ABL 9 kap 42-44§§ och RevU4.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            // Only the texts differ from the neighbouring "(IK)" blocks. The act and standard
            // references are plain text inside the description and are not parsed here.
            a.Step = new TStepMd("{96492453-0EA6-489B-A62C-81DF167D06C4}", "",
                "(IK) Kassaregister - systemdokumentation & behandlingshistorik",
                "(IK) Vid kassaregister: -  Har företaget en beskrivning av hur kassaregistret fungerar = systemdokumentation? -  Finns behandlingshistorik (BFL 5 kap 11§) för kassaregistret så man kan följa hur de enskilda bokföringsposterna hanteras? Gjorda programmeringar och inställningar skall finnas dokumenterat samt när/hur dessa ändrats. (BFNAR 2004:1)",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            a.Step = new TStepMd("{14F2494B-8222-4DF7-BF2F-B6D24CF83EA1}", "",
                "(IK) Kassaregister - fullständighet",
                "(IK) Vid kassaregister: -  Har enbart behöriga personer tillgång (nyckel) till kassaregister? -  Görs tömning (nollställning) och jämförelse av kassan mot kassaregistrets uppgifter av annan person än kassören/kassörskan? -  Ger kassaregistret uppgift om antal tömningar och sker kontroll av att alla tömningar redovisas? -  Hur bevakas att alla inkomstkvitton redovisas eller makuleras? -  Har kassaregistertömningar redovisats i obruten nummerföljd och med rätt belopp?",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w1");

            // The cash-trade steps drop the "(IK)" prefix and so return to "w2". Their titles
            // contain an en dash and Swedish letters, so the source file must be saved in an
            // encoding that keeps those characters.
            a.Step = new TStepMd("{0AE6E599-94C4-4F4F-8406-4C4228996109}", "",
                "Kontanthandel – summering av dagskontrollremsa",
                "Utför stickprovsmässig kontroll av att posterna på en dagskontrollremsa överensstämmer med tömningskvittot från kassaregistret.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{BF78D9B6-8CFA-497B-B2B4-C2DBC6E1400F}", "",
                "Kontanthandel – jämför månadsutslag med bokföring",
                "Jämför ett utslag från kassaregistret för den senaste månaden med bokföringen.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{DB82D043-B90D-472C-B1C2-9747846224E6}", "",
                "Kontanthandel – avstämning av tömningskvitton med omsättning",
                "Jämför erhållna tömningskvitton mot bokförd omsättning för en period.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            a.Step = new TStepMd("{399548D3-B53D-47BA-82C0-DC04F0347304}", "",
                "Kontanthandel – rimlighetsbedömning",
                "Bedöm om bokförd omsättning är rimlig genom att dela upp den på dagsbasis.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "19", a.Step, "w2");

            // The last step for post "19". It uses the same Complete, "d4", "t2" and "m" arguments
            // as the cash-trade steps before it.
            a.Step = new TStepMd("{1DA5C0F1-935D-4861-B532-BAC94743B336}", "",
                "Kontanthandel – manipulation av kassaregister",
                "Undersök om det finns indikationer på att manipulation har skett. Alla kassaregister går att påverka.",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            // After cut returns, a.Step still refers to this TStepMd and a.PostMd to the post "19"
            // record, until the next method overwrites them.
            cud(ref a, "19", a.Step, "w2");

        } // cut
        #endregion

        #region procedure cuu(var a: VclObject);
        /// <summary>
        /// Automatisk skapa revisionssteg som gäller för posten Kapital
        /// </summary>
        /// <param name="a">MvAuditStepUnit</param>
        internal static void cuu([In] ref VclObject a)
        {
            // Same sequence as cut, with id "20": set a.PostMd, call cue, then pass 9 steps to cud
            // with "20". The id literal here and in each cud call must stay equal.
            a.PostMd = new TPostMd("20", "", "p1"); //PPS 20=Kapital
            // cue is called once per method, so each post is handed over exactly once before its
            // steps.
            cue(ref a, a.PostList, a.PostMd);

            // Same title and description as the first cash step, but with its own GUID literal.
            // The two are separate step definitions that happen to share text.
            a.Step = new TStepMd("{C1EF9649-2A17-41F1-9F09-C56EB0EB84C7}", "",
                "Stäm av mot specifikation",
                "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",
                TActiveStages.Planning, "d1", "t2", "o", false, false, false);
            cud(ref a, "20", a.Step, "w2");

            // The only step in this file with the code pair "d1,d4". It is a Planning step with
            // "o" and, having no prefix, is passed "w2".
            a.Step = new TStepMd("{7497C85F-36D6-434A-9DF2-AC3F9D396C8D}", "",
                "Årets förändring",
                "Analysera och stäm av förändringar i förhållande till föregående år mot vinstdisposition eller behandling av förlust enligt årsstämmans/bolagsstämmans (ordinarie/extra) beslut.",
                TActiveStages.Planning, "d1,d4", "t2", "o", false, false, false);
            cud(ref a, "20", a.Step, "w2");

            // The hyphen-led parts of this description are inline list markers inside one string,
            // not separate arguments.
            a.Step = new TStepMd("{7F973A2A-74D9-45B1-9971-930729A55AB9}", "",
                "Har aktiekapitalet ändrats?",
                "Kontrollera att ökning eller nedsättning av aktiekapitalet: - grundar sig på årsstämmobeslut/bolagsstämmobeslut - är formellt korrekt enligt ABL och bolagsordning - har registrerats (granska registreringsbevis) - har inbetalts (gäller nybildning, nyemission).",
                TActiveStages.Planning, "d4", "t2", "e", false, false, false);
            cud(ref a, "20", a.Step, "w2");

            a.Step = new TStepMd("{1BA19669-3563-4EC2-BE95-B60D6938AB8D}", "",
                "Aktieformalia",
                "Kontrollera uppgifter om aktiekapital: - belopp stämmer med registreringsbevis - uppgift om antal (och kvotvärde) - uppgift om olika aktieslag.",
                TActiveStages.Planning, "d4", "t2", "o", false, false, false);
            cud(ref a, "20", a.Step, "w2");

            a.Step = new TStepMd("{AA8D818A-C1E8-4A67-B27F-1661B8A86120}", "",
                "Aktiebok",
                "Kontrollera att aktieboken är uppdaterad.",
                TActiveStages.Planning, "d4", "t2", "e", false, false, false);
            cud(ref a, "20", a.Step, "w2");

            // The backslash escapes put literal double-quote characters into the description text.
            // Removing the backslashes would end the string early and fail to compile.
            a.Step = new TStepMd("{08FD0C7F-A041-446B-BE1A-B76FDA5CB490}", "",
                "Styrelse och firmatecknare.",
                "Kontrollera att \"rätt\" aktuell styrelse och firmatecknare är registrerade hos Bolagsverket.",
                TActiveStages.Planning, "d4", "t2", "o", false, false, false);
            cud(ref a, "20", a.Step, "w2");

            // The only use of "d4,d7" in this file, on a Complete step with "m".
            a.Step = new TStepMd("{20F0023E-3D08-4DFF-ABCD-4247F222B3C7}", "",
                "Villkorat aktieägartillskott",
                "Kontrollera om villkorat aktieägartillskott finns. (Detta skall redovisas som upplysning i not till eget kapital.)",
                TActiveStages.Complete, "d4,d7", "t2", "m", false, false, false);
            cud(ref a, "20", a.Step, "w2");

            // The legal and recommendation references are part of the description string.
            a.Step = new TStepMd("{A55EB868-45AE-4412-B745-138874B1BDF4}", "",
                "Kontrollbalansräkning?",
                "Föreligger skyldighet att upprätta kontrollbalansräkning? (ABL 25 kap 13-14 §§, FAR SRS redovisningsrekommendation RedR 2 - Kontrollbalansräkning)",
                TActiveStages.Complete, "d4", "t2", "m", false, false, false);
            cud(ref a, "20", a.Step, "w2");

            // A Complete step with the single code "d1" that still carries "m". That shows "m"
            // follows the stage, not the d-code.
            a.Step = new TStepMd("{9572F29A-320B-4179-B3D4-173793549F33}", "",
                "Överkursfond",
                "Kontrollera att överkursfond redovisas under fritt eget kapital. (Överkursfond före 1/1 2006 skall ha ombokats till reservfond under bundet eget kapital.) ",
                TActiveStages.Complete, "d1", "t2", "m", false, false, false);
            // The last step for post "20". None of the capital steps has a "(Löp)" or "(IK)"
            // prefix, so all nine go to cud with "w2".
            cud(ref a, "20", a.Step, "w2");

        } // cuu
        #endregion

        #region procedure cuv(var a: VclObject);
        /// <summary>
        /// Automatisk skapa revisionssteg som gäller för posten Obeskattade reserver
        /// </summary>
        /// <param name="a">MvAuditStepUnit</param>
        internal static void cuv([In] ref VclObject a)
        {
            // Same sequence again, with id "21" and 8 steps. As before, the literal passed to cud
            // must match the first TPostMd argument.
            a.PostMd = new TPostMd("21", "", "p1"); //PPS 21=Obekattadreserver
            // As in the other two methods, cue receives a.PostList and the freshly created
            // a.PostMd before any step for post "21" exists.
            cue(ref a, a.PostList, a.PostMd);

            // The third step in this file with this exact title and description, again under its
            // own GUID literal.
            a.Step = new TStepMd("{9B4BA5EF-F29D-490B-AAE5-ADE6473DE75F}", "",
                "Stäm av mot specifikation",
                "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",
                TActiveStages.Planning, "d1", "t2", "o", false, false, false);
            cud(ref a, "21", a.Step, "w2");

            a.Step = new TStepMd("{35E678E2-F540-4772-8B15-C902F9B04FB7}", "",
                "Rimlighetsbedöm mot tidigare år",
                "Analysera postens förändring. Är förändringen rimlig?",
                TActiveStages.Planning, "d1", "t2", "o", false, false, false);
            cud(ref a, "21", a.Step, "w2");

            // Planning with "e" and the single code "d4", handed to cud with "w2" like every step
            // in this method.
            a.Step = new TStepMd("{296AC520-289A-45D2-A902-E313A0327DD5}", "",
                "Stäm av mot resultaträkningen",
                "Stämmer redovisade belopp i resultaträkningen med förändringen av obeskattade reserver i balansräkningen?",
                TActiveStages.Planning, "d4", "t2", "e", false, false, false);
            cud(ref a, "21", a.Step, "w2");

            // This step and the three after it use the single code "d5". The code is set per step,
            // so reordering these blocks changes only the order in which cud receives them.
            a.Step = new TStepMd("{3EDF0468-E483-49B0-A9AA-99BFCCBCF056}", "",
                "Avsättning till periodiseringsfond",
                "Avsättning: Kontrollera att företagets beräkning av årets periodiseringsfond är korrekt. (IL 30 kap)",
                TActiveStages.Planning, "d5", "t2", "o", false, false, false);
            cud(ref a, "21", a.Step, "w2");

            a.Step = new TStepMd("{D20D9B44-0FFC-4215-A1CE-643EF0A78B89}", "",
                "Återföring av periodiseringsfond",
                "Återföring: Kontrollera att korrekt återföring av tidigare års periodiseringsfond(er) gjorts.",
                TActiveStages.Planning, "d5", "t2", "o", false, false, false);
            cud(ref a, "21", a.Step, "w2");

            // The only Complete-stage step in cuv, and so the only one here with "m". The others
            // are Planning with "o" or "e".
            a.Step = new TStepMd("{B9A50B70-B6CD-4600-AF77-23684340CD1F}", "",
                "Ersättningsfond",
                "Kontrollera att avsättningen inte står i konflikt med gällande skatteregler. (IL 31 kap) Intäktsförs medel som används till investeringar etc under året (dvs minskar reserven)?",
                TActiveStages.Complete, "d5", "t2", "m", false, false, false);
            cud(ref a, "21", a.Step, "w2");

            // A Planning step with "o" and "d5", matching the two fund steps above it except for
            // the texts and GUID.
            a.Step = new TStepMd("{16195262-A2DB-4D45-9E2E-64D4F1A321D5}", "",
                "Överavskrivningar",
                "Kontrollera företagets beräkning av ackumulerade avskrivningar över plan. Kontrollera att dessa specificerats på samma sätt som motsvarande tillgångar.",
                TActiveStages.Planning, "d5", "t2", "o", false, false, false);
            cud(ref a, "21", a.Step, "w2");

            a.Step = new TStepMd("{B1EF775C-3193-48A1-9274-5032578AA0F9}", "",
                "Obeskattade reserver i deklarationen",
                "Kontrollera att alla förändringar av obeskattade reserver redovisas i deklarationen och är i överensstämmelse med gällande skatteregler.",
                TActiveStages.Planning, "d4", "t2", "e", false, false, false);
            // The final call in the file. Afterwards, a.PostMd and a.Step hold the post "21"
            // record and this step. All eight steps in cuv use "w2" because none has a prefix.
            cud(ref a, "21", a.Step, "w2");
        } // cuv
        #endregion
    }
}
