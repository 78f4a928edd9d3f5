/*
 * Fills an audit-planning model with two fixed checklists of Swedish audit procedures: one for the
 * balance post coded "14B" (work in progress) and one for "14C" (advances, förskott). cun and cuo
 * follow the same pattern. Each first stores a TPostMd in model.PostMd and passes it, with
 * model.PostList, to cue. It then builds its steps one at a time in the single shared model.Step
 * field and hands each one straight to cud with the post code and a "w1" or "w2" value. Because
 * model.Step is one reused slot, every cud call has to happen before the next step overwrites it.
 */
namespace MvAuditStep_Swe_Unit.Units
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Cyvevia.Utils.Exchange.Net2;
    using MvAuditStepModelsUnit;

    public sealed partial class MvAuditStep_Swe_Unit
    {
        /// <summary>
        /// Builds the "14B" checklist of 23 steps and passes each one to cud in source order. model
        /// is a ref parameter, so every assignment to PostMd and Step lands on the caller's
        /// variable, not a copy, and stays there after the method returns.
        /// </summary>
        internal static void cun([In] ref ay model)
        {
            // The post code "14B" given here is repeated as a literal in all 23 cud calls below.
            // Changing it means changing every one of them, or the calls will carry a code that no
            // longer matches this post.
            model.PostMd = new TPostMd("14B", "", "p1");
            // cue receives model.PostMd as it is when the call is made, so the assignment above
            // has to come first; swapping the two lines would pass whatever post the model held
            // before.
            cue(ref model, model.PostList, model.PostMd);

            // Every TStepMd here takes, in order: a braced GUID string that differs for each step,
            // an empty string, a short title, the instruction text, a stage, a code list ("d1",
            // "d1,d2", "d4" or "d5"), "t2", a one-letter code, and three false flags. Only the
            // GUID, texts, stage, code list and letter vary between steps.
            model.Step = 
                new TStepMd(
                    "{5EBC4831-E3F1-4F43-8D51-E17CE4D3D0C0}"
                    , ""
                    , "Stäm av mot specifikation"
                    , "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen."
                    , TActiveStages.Interim
                    , "d1", "t2", "o", false, false, false);
            // cud has to follow each assignment directly because the next step replaces
            // model.Step. If all the calls were gathered at the end, cud would receive the last
            // step (Rapportering till företagsledning) 23 times.
            cud(ref model, "14B", model.Step, "w2"); //Pågående projekt/uppdrag

            // The title repeats one in the 14C checklist but the description text differs, and so
            // does the GUID. Edits to one checklist's wording are not carried over to the other.
            model.Step = 
                new TStepMd(
                    "{73D7AA0C-3085-4FD3-A4F1-48AF5223D367}"
                    , ""
                    , "Rimlighetsbedöm mot tidigare år"
                    , "Rimlighetsbedöm posten genom jämförelse mot föregående år. Följ upp och kommentera större avvikelser."
                    , TActiveStages.Interim
                    , "d1", "t2", "o", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

            // "d1,d2" packs two codes into one string, separated by a comma with no space. The
            // steps before this one carry "d1" alone.
            model.Step = 
                new TStepMd(
                    "{BD720366-5F50-448E-AF2F-CD36928393C7}"
                    , ""
                    , "Genomgång av avtal"
                    , "Kontrollera pågående arbeten mot ingångna avtal, offerter etc."
                    , TActiveStages.Interim
                    , "d1,d2", "t2", "o", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

            // Last of the opening steps; the four so far are all Interim, code "o", and registered
            // with "w2".
            model.Step = 
                new TStepMd(
                    "{641FFBAD-53E0-4A6C-BD0A-B557056390F9}"
                    , ""
                    , "Avstämning projektredovisning mot huvudboken"
                    , "Stäms projektredovisningen löpande av mot huvudboken? Utreds differenser utan dröjsmål? Omfattning och anledning till justeringar? Godkänns/attesteras justeringstransaktioner (bokföringsorder)?"
                    , TActiveStages.Interim
                    , "d1,d2", "t2", "o", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

            /////////////// Översiktsanalys

            model.Step = 
                new TStepMd(
                    "{C973D895-51B5-4954-9C34-654CBB331A7A}"
                    , ""
                    , "Projektredovisning"
                    , "(Löp) Gå igenom företagets projekt. Vilka kommer att sträcka sig över bokslutsdagen? Vilka arbeten är på löpande räkning respektive fast pris?"
                    , TActiveStages.Interim
                    , "d4", "t2", "o", false, false, false);
            // First step passed with "w1". In both methods every step whose description begins
            // "(Löp)" goes with "w1", and every "w1" step has that prefix; all other steps use
            // "w2".
            cud(ref model, "14B", model.Step, "w1");

            // "e" appears here for the first time. Throughout both methods, Interim steps carry
            // "o" or "e", while Final steps carry "m".
            model.Step = 
                new TStepMd(
                    "{A83127C1-A27D-4B66-A827-47A504DC9105}"
                    , ""
                    , "Kostnaderna på rätt projekt?"
                    , "Blir alla kostnader registrerade på uppdrag/objekt och på rätt uppdrag/objekt? -  debiterbar tid och tidsrelaterade kostnader -  utlägg och uttag ur förråd och lager."
                    , TActiveStages.Interim
                    , "d4", "t2", "e", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

            model.Step = 
                new TStepMd(
                    "{ECFCC37C-AA97-44F0-B61E-8CFD9E0FC90D}"
                    , ""
                    , "Avgränsning"
                    , "Har företaget kontrollrutiner för att säkerställa en riktig avgränsning mellan råmateriallager/-förråd och pågående arbete?"
                    , TActiveStages.Interim
                    , "d4", "t2", "e", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

            model.Step = 
                new TStepMd(
                    "{B55754DE-E890-479F-929C-C07C36347757}"
                    , ""
                    , "Analysera täckningsbidragsnivån"
                    , "(Löp) Tag reda på företagets normala täckningsbidrag (TB). Följ upp avslutade projekt med avvikande TB och dokumentera orsak till avvikande TB."
                    , TActiveStages.Interim
                    , "d4", "t2", "e", false, false, false);
            cud(ref model, "14B", model.Step, "w1");

            // The escaped quotes (\") put literal quotation marks around gamla in both the title
            // and the description.
            model.Step = 
                new TStepMd(
                    "{40F575EC-E1C3-4077-9926-71AE7669CFC3}"
                    , ""
                    , "Finns \"gamla\" ej avslutade projekt?"
                    , "(Löp) Diskutera med företaget hur lång löptid ett projekt har. Gå igenom \"gamla\" ej avslutade projekt. Kommentera orsak till varför projekten inte har avslutats."
                    , TActiveStages.Interim
                    , "d4", "t2", "e", false, false, false);
            cud(ref model, "14B", model.Step, "w1");

            /////////////// Årsbokslutssteg

            model.Step = 
                new TStepMd(
                    "{0738B578-DD38-4DA5-B1C3-B96984833431}"
                    , ""
                    , "Värderingsprincip"
                    , "Kontrollera och dokumentera värderingsprincip. Vilka direkta och indirekta kostnader ingår? Hur bedöms färdigställandegrad? Etc."
                    , TActiveStages.Interim
                    , "d5", "t2", "e", false, false, false);
            // Start of the year-end block. Each step under this heading uses the code "d5" until
            // the switch back to "d4" further down.
            cud(ref model, "14B", model.Step, "w2");

            model.Step = 
                new TStepMd(
                    "{A6B86B2C-B64E-4710-B4D9-8CE3DD6EC30E}"
                    , ""
                    , "Lägsta värdets princip"
                    , "Kontrollera att pågående arbeten är värderat enligt lägsta värdets princip, dvs det lägsta av nedlagda kostnader och verkligt värde. (ÅRL, BFNAR 2000:3 eller RR2)"
                    , TActiveStages.Interim
                    , "d5", "t2", "o", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

        
            model.Step = 
                new TStepMd(
                    "{1B5830B1-4AFC-4E08-81CD-E13D1ADFBF1C}"
                    , ""
                    , "Resultatavräkning"
                    , "Har pågående arbete/tjänsteuppdrag på fast räkning resultatavräknats: -  successivt (se BFNAR 2003:3, RR10, RR11) -  vid avtalets slut?"
                    , TActiveStages.Interim
                    , "d5", "t2", "o", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

            model.Step = 
                new TStepMd(
                    "{8F152BEE-4D16-4252-8E1F-1DC451A42EFE}"
                    , ""
                    , "Värde överstigande anskaffningsvärde"
                    , "Pågående arbeten för annans räkning får, om det finns särskilda skäl, värderas över anskaffningsvärdet, ÅRL 4 kap 10§ (not krävs). Kontrollera att gällande normer följs. (Kontraktssumma, färdigställandegrad.)"
                    , TActiveStages.Interim
                    , "d5", "t2", "e", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

            model.Step = 
                new TStepMd(
                    "{4B01053D-C407-4895-AD44-F321E9D6F571}"
                    , ""
                    , "Förekommer fastprisjobb?"
                    , "Hur avräknas arbete till fast pris? Följs gällande rekommendationer?"
                    , TActiveStages.Interim
                    , "d5", "t2", "e", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

            // First Final step in this method, and as with every Final step in both methods it
            // carries "m". Steps on either side of it are Interim, so stages are interleaved
            // rather than grouped.
            model.Step = 
                new TStepMd(
                    "{DF31B851-F97B-49B0-96DC-116755503002}"
                    , ""
                    , "Reserv för förlustrisker"
                    , "Införskaffa företagets beräkning av reserv för förlustrisker i pågående arbete. Stäm av beräkning mot underlag. Finns ytterligare tillkommande kostnader? Jämför nedlagda kostnader med kontraktssumman. Bedöm om förlustriskreserven är rimlig."
                    , TActiveStages.Final
                    , "d5", "t2", "m", false, false, false);
            // Same post code and "w2" as the Interim steps around it; the stage affects only the
            // TStepMd, not the cud arguments.
            cud(ref model, "14B", model.Step, "w2");

            model.Step = 
                new TStepMd(
                    "{8B7FDAB8-EFDB-440F-8B36-25EE482B7394}"
                    , ""
                    , "Omkostnadspålägg"
                    , "Införskaffa företagets beräkning av omkostnadspålägg samt kontrollera att beräkningen är rimlig."
                    , TActiveStages.Interim
                    , "d5", "t2", "e", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

            model.Step = 
                new TStepMd(
                    "{BC726857-62E6-4784-A49A-1E91B651949E}"
                    , ""
                    , "Periodiseringskontroll"
                    , "Utför periodiseringskontroll avseende upparbetat material, upparbetad lön och övriga upparbetade direkta kostnader. Kontrollera mot leveransdokument eller liknade, att erhållna fakturor är bokförda på rätt period."
                    , TActiveStages.Interim
                    , "d5", "t2", "o", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

            model.Step = 
                new TStepMd(
                    "{FA1147CE-A944-4BFD-9FC9-3F129E131BC1}"
                    , ""
                    , "Jämför mot förskott från kunder"
                    , "Kontrollera erhållna förskott från kunder mot redovisade pågående arbeten."
                    , TActiveStages.Interim
                    , "d5", "t2", "e", false, false, false);
            cud(ref model, "14B", model.Step, "w2"); 

            model.Step = 
                new TStepMd(
                    "{20A8CC95-6A0E-42BC-AAC0-E2C3FCAB47A2}"
                    , ""
                    , "Leveransböter eller viten"
                    , "Kontrollera om företaget har fått eller kommer att få leveransböter eller viten vid förseningar."
                    , TActiveStages.Final
                    , "d5", "t2", "m", false, false, false);
            cud(ref model, "14B", model.Step, "w2");
         
            // From here to the end of the method the steps use "d4" again, although they sit under
            // the year-end heading. The heading comments therefore do not tell which code a step
            // carries; read the argument itself.
            model.Step = 
                new TStepMd(
                    "{13046550-0C5B-4DB8-BC4E-F080238CDFF7}"
                    , ""
                    , "Redovisning av pågående arbeten"
                    , "Gör en översiktlig beskrivning av företagets redovisning av pågående arbeten. Löpande räkning, fast pris, ändamålsenliga system etc."
                    , TActiveStages.Final
                    , "d4", "t2", "m", false, false, false);
            cud(ref model, "14B", model.Step, "w2");
    
            // Like the steps after it, this one is Final with "m" and "w2", so the last four 14B
            // steps share every argument apart from GUID and text.
            model.Step = 
                new TStepMd(
                    "{1C0F1157-17C7-4667-B131-A96F5DAA34A4}"
                    , ""
                    , "Fakturering"
                    , "Hur bevakas att alla pågående arbeten/tjänsteuppdrag faktureras så snart som möjligt?"
                    , TActiveStages.Final
                    , "d4", "t2", "m", false, false, false);
            cud(ref model, "14B", model.Step, "w2");

            model.Step = 
                new TStepMd(
                    "{D73DAEEE-D394-4823-B1CB-EF7208F48681}"
                    , ""
                    , "Internredovisning som medger uppföljning?"
                    , "Har företaget internredovisning (nedlagd tid, materialuttag, kostnad per order/objekt etc) som medger uppföljning av kalkyler/budgetar på rimlig nivå?"
                    , TActiveStages.Final
                    , "d4", "t2", "m", false, false, false);
            cud(ref model, "14B", model.Step, "w2");
        
            model.Step = 
                new TStepMd(
                    "{6DCF8DF8-2E40-4B0E-ABF0-8343FFE7CDD3}"
                    , ""
                    , "Rapportering till företagsledning"
                    , "Är företagets interna rapportering till företagsledning, styrelse etc uppbyggd så att tillräcklig information erhålls om olika order/objekts lönsamhet, kalkyl- eller budgetavvikelse etc?"
                    , TActiveStages.Final
                    , "d4", "t2", "m", false, false, false);
            // After this last call, model.Step still holds this step and model.PostMd the 14B
            // post. Nothing resets them; cuo overwrites both at its start.
            cud(ref model, "14B", model.Step, "w2");


                   
        }

        /// <summary>
        /// Builds the "14C" checklist of 9 steps about advances, following the same post-then-steps
        /// sequence as cun and writing into the same model fields.
        /// </summary>
        internal static void cuo([In] ref ay model)
        {
            // All nine cud calls below repeat "14C" as a literal. Like 14B, it uses "p1" and an
            // empty second argument.
            model.PostMd = new TPostMd("14C", "", "p1");
            // As in cun, cue must come after the PostMd assignment so that it receives the 14C
            // post rather than the 14B one left over from an earlier cun call.
            cue(ref model, model.PostList, model.PostMd);

            // The title and description match the first 14B step word for word, but the GUID is
            // new. No GUID string is repeated across the two methods.
            model.Step = 
                new TStepMd(
                    "{528DB131-23D9-4883-BFD0-BFB4B7BF6A3A}"
                    , ""
                    , "Stäm av mot specifikation"
                    , "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen."
                    , TActiveStages.Interim
                    , "d1", "t2", "o", false, false, false);
            cud(ref model, "14C", model.Step, "w2");

            model.Step = 
                new TStepMd(
                    "{B00B25EE-A556-48A9-9124-CFF66693E76E}"
                    , ""
                    , "Rimlighetsbedöm mot tidigare år"
                    , "Rimlighetsbedöm posten genom jämförelse mot föregående år. Är förändringen rimlig?"
                    , TActiveStages.Interim
                    , "d1", "t2", "o", false, false, false);
            cud(ref model, "14C", model.Step, "w2");

            // "d1,d2" again, the same comma-joined form used in cun. This step asks for
            // confirmation from the counterparty when amounts are large.
            model.Step = 
                new TStepMd(
                    "{2722244F-605E-467A-B48C-C752D878D2E9}"
                    , ""
                    , "Kontrollera mot underlag"
                    , "Kontrollera förskott mot underlag i form av avtal, korrespondens eller annan handling. Överväg bekräftelse från motpart vid stora belopp."
                    , TActiveStages.Interim
                    , "d1,d2", "t2", "o", false, false, false);
            cud(ref model, "14C", model.Step, "w2");

            // An Interim step with "e" and "w1", matching the "(Löp)" prefix of its description.
            model.Step = 
                new TStepMd(
                    "{F7433F3C-5259-4696-8608-CEEBDAB5E2AC}"
                    , ""
                    , "Analysera specificerade omkostnader"
                    , "(Löp) Analysera reparations- och underhållskonton med avseende på eventuella förskott."
                    , TActiveStages.Interim
                    , "d4", "t2", "e", false, false, false);
            cud(ref model, "14C", model.Step, "w1");

            // The only step in either method that is Final and also passed with "w1", because its
            // description starts with "(Löp)". The stage and the w-value vary independently.
            model.Step = 
                new TStepMd(
                    "{509E950D-2401-4110-9FBE-157E8106BC42}"
                    , ""
                    , "Tag del av protokoll"
                    , "(Löp) Har det vid genomgång av styrelseprotokoll, avtal etc framkommit uppgörelser som avser förskott?"
                    , TActiveStages.Final
                    , "d4", "t2", "m", false, false, false);
            cud(ref model, "14C", model.Step, "w1");

            // First "d5" step in this method; like the year-end steps in cun, it follows the "d4"
            // steps.
            model.Step = 
                new TStepMd(
                    "{358A22E5-D2FE-4F6A-BE54-0FC9C765F96E}"
                    , ""
                    , "Osäkra fordringar"
                    , "Hur utvecklas det arbete/projekt som förskottet avser? Finns tvistigheter eller leveransproblem?"
                    , TActiveStages.Interim
                    , "d5", "t2", "e", false, false, false);
            cud(ref model, "14C", model.Step, "w2");

            model.Step = 
                new TStepMd(
                    "{41F54404-E3A7-461A-B88D-7A9D8F53F047}"
                    , ""
                    , "Reglering av förskott"
                    , "Har förskottet reglerats på det nya året (genom godkänd leverans eller återbetalning)? Bedöm om det finns någon del av förskottet som bör redovisas som kostnad under innevarande räkenskapsår."
                    , TActiveStages.Interim
                    , "d5", "t2", "o", false, false, false);
            cud(ref model, "14C", model.Step, "w2");

            // The bullet points inside this description are written inline with " - " separators,
            // because each instruction is a single string.
            model.Step = 
                new TStepMd(
                    "{A9D03404-9569-4929-9C31-66B658E43E4D}"
                    , ""
                    , "Hantering av förskott"
                    , "Tag del av och bedöm företagets rutiner för förskott: - kreditkontroll - bevakning av leverantörens leverans och återbetalningsförmåga - beviljande av behörig person - arbetets/projektets utveckling. Omrubriceras förskotten när leverans/återbetalning har skett?"
                    , TActiveStages.Final
                    , "d4", "t2", "m", false, false, false);
            cud(ref model, "14C", model.Step, "w2");

            // Another Final "m" step with code "d4" after a "d5" step, mirroring how cun closes
            // with d4 Final steps.
            model.Step = 
                new TStepMd(
                    "{7BBFF9EC-5ED8-4053-AD5D-5687737ECB00}"
                    , ""
                    , "Läs styrelseprotokoll"
                    , "Finns det styrelseprotokoll, avtal eller korrespondensuppgörelser som indikerar förskott?"
                    , TActiveStages.Final
                    , "d4", "t2", "m", false, false, false);
            // Last call. When cuo returns, model.Step still holds this step and model.PostMd the
            // 14C post.
            cud(ref model, "14C", model.Step, "w2");

        }

    }

}
