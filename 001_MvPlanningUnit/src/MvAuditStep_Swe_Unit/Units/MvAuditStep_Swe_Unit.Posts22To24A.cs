/*
 * Registers audit-step content for four balance-sheet posts, "22", "23A", "23B" and "24A", on a
 * shared TAccData value, which is a local alias for the type named ay. Each method first stores
 * the post's TPostMd on that value and passes it to CreatePosts. It then builds its steps one at a
 * time in the single a.Step slot and hands each one to CreateStep along with the post id string.
 * Because a.Step is reused, each step is passed on before the next assignment replaces it, and
 * once a method returns, a.Step holds only that post's last step. The methods share nothing but
 * the TAccData passed to them, so they can be called in any order.
 */
using TAccData = MvAuditStep_Swe_Unit.Units.ay;
using MvAuditStepModelsUnit;

namespace MvAuditStep_Swe_Unit.Units
{
public sealed partial class MvAuditStep_Swe_Unit
{
    /// <summary>
    /// Builds post "22" with 24 steps. The [System.Runtime.InteropServices.In] attribute is a
    /// marshaling hint and, unlike the C# in modifier, does not make a ref parameter read-only.
    /// That is why this method can assign a.PostMd and a.Step, and those writes reach the caller's
    /// value and the ref calls below. CreatePosts runs before any CreateStep call, here and in
    /// every other post in this file, so keep that order when adding steps that name the post by
    /// id.
    /// </summary>
    internal static void CreatewAccId22([System.Runtime.InteropServices.In] ref  TAccData a)
    {
        // The id "22" must match the literal passed to every CreateStep call in this method.
        // Nothing derives one from the other, so renaming the post means editing all of them. The
        // empty second argument and "p1" are the same for all four posts in this file.
        a.PostMd = new MvAuditStepModelsUnit.TPostMd("22", "", "p1");
        // The TPostMd just stored on a is handed over both through a.PostMd and as an explicit
        // argument, together with a.PostList.
        CreatePosts(ref a, a.PostList, a.PostMd);
        // Each step gets its own brace-wrapped GUID string. This opening reconciliation title
        // appears in all four posts with a different GUID each time, so a copied step needs a new
        // one. In every post the first two steps use DirectSource, "d1", "t2" and "o".
        a.Step = new MvAuditStepModelsUnit.TStepMd("{F694B300-44DB-4EFC-9A0B-72958EAB3A8A}", "", "Stäm av mot specifikation", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1", "t2", "o", false, false, false);
        // CreateStep takes the post id, the step just stored in a.Step, and a last argument. In
        // this file that argument is "w1" only for steps whose description starts with "(Löp)" or
        // "(IK)", and "w2" for all others.
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{39768BCA-87D7-4CEC-9FA0-9DAE942261C9}", "", "Rimlighetsbedöm mot tidigare år", "Analysera postens förändring. Är förändringen rimlig?",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1", "t2", "o", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        // The first TActiveStages.None step of this post. In every step of this file, None pairs
        // with the letter "m", while DirectSource pairs with "o" or "e". The third argument can
        // hold several values as one comma-separated string with no spaces, here "d1,d2".
        a.Step = new MvAuditStepModelsUnit.TStepMd("{2717906C-6CD0-4DF9-A124-60189B998245}", "", "Förekommer fribrevshavare?", "Har personal som inte längre är anställd övergått till att redovisas som fribrevshavare eller helt avförts från pensionsskulden (om de avlidit eller friköpts till pensionsförsäkring)?",
            MvAuditStepModelsUnit.TActiveStages.None, "d1,d2", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{60CF87AC-2B90-41D4-942F-B7A48B7CDEA6}", "", "Styrelsebeslut till avsättning för omstrukturering?", "Finns styrelsebeslut eller motsvarande som motiverar avsättningen? Är kriterierna för omstrukturering uppfyllda? Har beräkningen och redovisningen av avsättningen för omstrukturering gjorts enligt rätt rekommendation, dvs RR 1:00 p 43-45 om det är fråga om förvärvad verksamhet, annars RR16? (Se även BFN U90:8)",
            MvAuditStepModelsUnit.TActiveStages.None, "d1,d2", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        // The first DirectSource step here to take "e" instead of "o", with the single-value list
        // "d4". The stage fixes only whether the letter is "m" or not; the choice between "o" and
        // "e" varies.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{F78A5A8E-F39A-4E38-A798-3CE6367CF368}", "", "Saknas något åtagande?", "Omfattar pensionsskulderna samtliga anställda och personer som slutat (fribrevshavare eller pensionärer)?",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d4", "t2", "e", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        // The description starts with "(Löp)", so the CreateStep call that follows passes "w1"
        // instead of "w2". Every "(Löp)" step in this file keeps that pairing, so match it when
        // adding one.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{940EF8DE-BC11-4CF7-8DEC-EDFB7B55F8D9}", "", "Rutiner för avsättningar?", "(Löp) Finns rutiner och fastställda principer för att identifiera och bokföra avsättningar till garantireserver, bonus och liknande framtida kostnader som grundar sig på lämnade åtaganden för sålda produkter?",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d4", "t2", "e", false, false, false);
        CreateStep(ref a, "22", a.Step, "w1");
        // First of two steps in this post titled "Garantiförpliktelser". This one uses "d4"; the
        // later one uses "d5" and has a different description and GUID.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{C15CD98D-B899-4C6B-95FE-9D9524ED85EE}", "", "Garantiförpliktelser", "Har alla garantiförpliktelser medtagits?",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        // DirectSource combined with "d5" shows that the stage and the list argument vary
        // independently of each other, unlike the stage and the letter.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{7669B84E-E100-4912-9BD4-CE0F80460108}", "", "Tvistiga skulder", "Har alla tvistiga skulder medtagits? Om företaget är indraget i tvist, hur bedöms om dessa kan resultera i en förpliktelse, antingen i form av skuld eller avsättning?",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d5", "t2", "e", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{36428E62-9A42-4249-B485-3BA559FDC3E6}", "", "Avsättning för skatter", "Pågår skatteprocesser? (Är skatten känd till belopp eller tidpunkt ska den i stället redovisas i posten Skatteskulder.)",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{D6F51C9C-24E0-4B42-8CCF-28A7DF13C700}", "", "Uppskjuten skatt?", "Kontrollera att uppskjuten skatt beräknats på alla temporära skillnader, dvs skillnader mellan redovisat värde och skattemässigt värde (undantag: obeskattade reserver och oväsentliga poster). (BFNAR 2001:1, RR 9) (Ej 10/24-bolag.)",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d4", "t2", "e", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{C854DD56-0345-430C-BFDD-614C01F31B6D}", "", "Övriga avsättningar", "Har alla övriga avsättningar medtagits? Rimliga belopp? Läs protokoll, avtal, korrespondens etc.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d4", "t2", "e", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{9341C02D-CEBC-49DE-AF16-12302AB691F1}", "", "Sker redovisningen enligt FAR SRS RedR 4?", "Kontrollera att pensionsskulden redovisas enligt FAR SRS redovisningsrekommendation RedR 4 - Redovisning av pensionsskuld och pensionskostnad. Observera speciellt redovisning av förändringen av pensionsåtaganden inom linjen.",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{B6AD4167-F2CD-4FED-A34A-7ED361423B11}", "", "Redovisning av PRI-pensioner", "Kontrollera utestående pensionsskuld (avräkningssaldo) mot årsbesked från PRI.",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{F3435D96-00A3-4C73-9ABB-C3CD64BCEF30}", "", "Stickprovskontroll av PRI", "Kontrollera stickprovsvis PRIs underlag för beräkning av pensionsskuld (personer, ålder, aktuella löneuppgifter samt personalförändringar).",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{75DF9C60-9962-4CFD-947C-9EE263C85B25}", "", "Redovisning av FPG", "Kontrollera att eventuella åtaganden gentemot FPG medtagits med korrekt belopp under rubriken Ansvarsförbindelser.",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{083585CA-8151-47A4-86C4-349DA3BBB35E}", "", "Redovisning av övriga pensioner", "Kontrollera att försäkringsteknisk beräkning av samtliga övriga pensionsutfästelser finns, samt att dessa upptagits som skuld eller ansvarsförbindelse.",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{F8EFA98A-90BF-4149-B97B-B97AD1FF3698}", "", "Garantireserv skatteregler", "Kontrollera att reservering för garantikostnader följer gällande skatteregler.", 
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        // This title repeats an earlier step of post 22, so within a post a title need not be
        // unique. The GUID strings and descriptions are what differ between the two.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{E711406A-651E-495A-BCE3-6AC77B22CAA7}", "", "Garantiförpliktelser", "Kontrollera att garantiförpliktelser har redovisats till rimliga belopp.",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{AC9473BF-689E-4929-8579-B4824E05B2BE}", "", "Bonus och tantiem", "Kontrollera att bonus- och tantiemavsättningar har redovisats till rimliga belopp.",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{F2EA41C8-1648-4B8D-9D6A-D06EEDB99530}", "", "Avsättning för avgångsvederlag", "Kontrollera mot underskrivna avtal.",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{7EC61FA0-DD58-4D5B-9927-A096B5F40142}", "", "Omstruktureringsreserv", "Kontrollera att reserv för omstrukturering har redovisats till rimliga belopp. Har reservering gjorts endast om det finns ett legalt eller informellt åtagande? Har varje åtgärd i omstruktureringsarbetet specificerats och värderats (t ex uppsägning av hyreslokal och personal)? (RR 1:00 p43-45 om det är fråga om förvärvad verksamhet, annars RR16 (se även BFN U90:8))",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        // This step and the two after it go back to "d4" after a run of "d5" steps. The list value
        // is set per step and does not follow the step's position.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{68CC6E26-DF1A-4331-A615-ED1A21B207A9}", "", "Pensionsförpliktelser", "Kontrollera att nya pensionsförpliktelser är godkända av företagsledningen.",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w2");
        // The " -  " separators are part of one description string; no list structure is built
        // from them here. The "(Löp)" prefix again leads to "w1" below.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{0695755D-9D25-4156-96EC-DCCC9356B303}", "", "Beslut av företagsledningen?", "(Löp) Genomförs bl a följande endast efter godkännande från företagsledningen: -  förändringar av garantibestämmelser -  nya anställningsavtal inkl villkor för avgångsvederlag -  omstruktureringar -  bonussystem?",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "22", a.Step, "w1");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{C0DF5D2D-DA8E-455D-B54E-F740CDC7EFFB}", "", "Avsättningar enligt företagsledningens beslut?", "Motsvarar avsättningarna de beslut som tagits av företagsledningen, ex.vis vad gäller omstruktureringar, bonussystem och avgångsvederlag?",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        // After this last call a.Step still refers to this step until another method assigns a new
        // one.
        CreateStep(ref a, "22", a.Step, "w2");
    }

/// <summary>
/// Builds post "23A", the smallest post in this file: six steps, none of them passed "w1" because
/// no description carries a "(Löp)" or "(IK)" prefix.
/// </summary>
internal static void CreatewAccId23A([System.Runtime.InteropServices.In] ref  TAccData a)
    {
        // The post id "23A" here has to match the literal given to each CreateStep call in this
        // method.
        a.PostMd = new MvAuditStepModelsUnit.TPostMd("23A", "", "p1");
        CreatePosts(ref a, a.PostList, a.PostMd);
        // Same title and description as the opening step of post 22, but with its own GUID string,
        // so the two are kept as separate steps.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{F9BB1D29-6C18-4C91-B227-9705A3492660}", "", "Stäm av mot specifikation", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1", "t2", "o", false, false, false);
        CreateStep(ref a, "23A", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{1B08F32B-87D6-409F-9BD2-A8CE05DE5DE4}", "", "Rimlighetsbedöm mot tidigare år", "Analysera postens förändring. Är förändringen rimlig?",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1", "t2", "o", false, false, false);
        CreateStep(ref a, "23A", a.Step, "w2");
        // The list argument can carry three values, "d1,d2,d4". It is passed as a single string
        // and is not split in this code.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{047BBA93-56AA-4CE0-B7A6-94FC919FDF81}", "", "Stäm av mot engagemangsbesked", "Kontrollera saldon och beviljad kredit mot externa engagemangsbesked (alternativt årsbesked eller kontoutdrag).",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1,d2,d4", "t2", "o", false, false, false);
        CreateStep(ref a, "23A", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{E737A390-36E8-4A08-9E16-47D6E811217E}", "", "Genomgång av avtal", "Kontrollera att alla i protokoll, avtal, korrespondens etc berörda skulder till kreditinstitut är redovisade i bokslutet.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d4", "t2", "e", false, false, false);
        CreateStep(ref a, "23A", a.Step, "w2");
        // A None step, so the letter is "m". The same currency-valuation title appears in posts
        // 23B and 24A, with different stage settings in 24A.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{38C496AB-8ACF-4304-9FF3-87A59019BCE0}", "", "Värdering av skulder i utländsk valuta", "Kontrollera värderingen av skuld i utländsk valuta. (RR 8)",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "23A", a.Step, "w2");
        // DirectSource with "d5" and "o": the letter stays "o" even though the list has moved past
        // "d1".
        a.Step = new MvAuditStepModelsUnit.TStepMd("{077270AF-BAF4-4D78-922F-4B12E037FF9F}", "", "Beaktas upplupen ränta?", "Granska att all upplupen ränta har beaktas i bokslutet. (Rimlighetsbedöm mot företagets räntekostnader)",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d5", "t2", "o", false, false, false);
        CreateStep(ref a, "23A", a.Step, "w2");
    }

    /// <summary>
    /// Builds post "23B" with 12 steps. Its first two titles end with a period, unlike the same
    /// titles in the other posts, so an exact string comparison across posts treats them as
    /// different.
    /// </summary>
    internal static void CreatewAccId23B([System.Runtime.InteropServices.In] ref  TAccData a)
    {
        // The id "23B" is repeated by hand in every CreateStep call below and must stay in step
        // with this value.
        a.PostMd = new MvAuditStepModelsUnit.TPostMd("23B", "", "p1");
        CreatePosts(ref a, a.PostList, a.PostMd);
        a.Step = new MvAuditStepModelsUnit.TStepMd("{436E0863-854C-4C3F-8E48-6520D25D6BA7}", "", "Stäm av mot specifikation.", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1", "t2", "o", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{0677A297-9BDE-466F-9A57-E4AB84DDCFDE}", "", "Rimlighetsbedöm mot tidigare år.", "Analysera postens förändring. Är förändringen rimlig?",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1", "t2", "o", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w2");
        // Reconciliation against commitment statements, as in post 23A, but with "d1,d2" and a
        // different description and GUID, so same-titled steps are not interchangeable.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{1ADB7476-8634-4A17-87BD-8FF340C987FE}", "", "Stäm av mot engagemangsbesked", "Stäm av saldon mot konto- och engagemangsbesked. (Saldon som ej kunnat stämmas av mot engagemangsuppgift stäms av mot låneavtal.)",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1,d2", "t2", "o", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w2");
        // None with "m" and "d1,d2". The description has no prefix, so "w2" is passed.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{F4F20121-DFA0-4EC3-9C4F-25EFA599DCCC}", "", "Amorteringar på nya året?", "Gör uppföljning mot återbetalning/amortering på det nya året.",
            MvAuditStepModelsUnit.TActiveStages.None, "d1,d2", "t2", "m", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w2");
        // The only "(Löp)" step in post 23B, and so the only one here passed "w1". It is
        // DirectSource with "e", which shows that "w1" follows the description prefix, not the
        // stage or letter.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{EF4D4C67-A21A-4858-A788-E10EC47D1FE3}", "", "Årets förändring", "(Löp) Inhämta underlag på nya lån. Kontrollera att företaget betalar räntor och amorteringar enligt gällande planer.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d4", "t2", "e", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w1");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{75F642DC-CCE9-471A-8362-6F95A4286243}", "", "Specifikation av delposter", "Införskaffa eller upprätta om lämpligt en specifikation över de delposter som ingår i balansposten.",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{B8DC48D8-FBD0-428D-9AC0-9BFC773FD038}", "", "Genomgång av avtal", "Kontrollera att alla i protokoll, avtal, korrespondens etc berörda långfristiga skulder är redovisade i bokslutet.",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{75330238-29C9-45D8-9350-A0470811B59C}", "", "Värdering av skulder i utländsk valuta", "Kontrollera värderingen av skulder i utländsk valuta. (RR 8)",
            MvAuditStepModelsUnit.TActiveStages.None, "d5", "t2", "m", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w2");
        // DirectSource with "e" and "d5". The stage and letter pairing holds here as in the rest
        // of the file.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{84BF0B82-282B-4F7E-83BC-3F823B0B3838}", "", "Förekommer tvistiga skulder?", "Har tvistiga skulder redovisats till rimliga belopp?",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d5", "t2", "e", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w2");
        // Same title as the accrual step in post 24A, with a different description and GUID.
        // Titles are reused across posts only as labels.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{EE1F827A-DA4D-4A1C-8434-37C376FBFC25}", "", "Periodiseringskontroll", "Kontrollera att räntekostnader har periodiserats korrekt.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d5", "t2", "o", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w2");
        // The last two steps of this post go back to "d4", None and "m".
        a.Step = new MvAuditStepModelsUnit.TStepMd("{1408018B-66EC-4EE5-847B-291410D5B5D0}", "", "Finansiering", "Hur sköts företagets finansiering. Diskutera med företagsledningen. (Finns det protokollförda beslut över nya lån/lösen av gamla lån?)",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{CA4E5E12-2AE3-4575-9E95-3CDC11DD0BBA}", "", "Lånevillkor", "Granska att företaget uppfyller samtliga lånevillkor. Granska om företaget har brutit mot lånevillkor som kan göra att långivarna har rätt att kräva omedelbar betalning av lånen.",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "23B", a.Step, "w2");
    }

    /// <summary>
    /// Builds post "24A" with 22 steps, including the most "w1" steps of any post: three "(Löp)"
    /// steps and four "(IK)" steps.
    /// </summary>
    internal static void CreatewAccId24A([System.Runtime.InteropServices.In] ref  TAccData a)
    {
        // The id "24A" passed to TPostMd must equal the literal used in each CreateStep call of
        // this method.
        a.PostMd = new MvAuditStepModelsUnit.TPostMd("24A", "", "p1");
        CreatePosts(ref a, a.PostList, a.PostMd);
        // The description differs from the same-titled opening step of the other posts by also
        // naming reskontra. Identical titles across posts therefore do not imply identical
        // descriptions.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{33EC123B-D47C-43AD-8D60-ABB520F911D3}", "", "Stäm av mot specifikation", "Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok, reskontra och belopp i årsredovisningen.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1", "t2", "o", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{1CF73D80-3BBE-4FF0-B993-03A150A1A257}", "", "Rimlighetsbedöm mot tidigare år", "Rimlighetsbedöm posten genom jämförelse mot föregående år. Följ upp och kommentera större avvikelser.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1", "t2", "o", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        // The third DirectSource "o" step in a row at the start of this post, now with the list
        // widened to "d1,d2".
        a.Step = new MvAuditStepModelsUnit.TStepMd("{64875F96-0782-42DE-9820-E56BA6D8D2D2}", "", "Översiktlig genomgång av reskontra/specifikation", "Granska översiktligt leverantörsreskontra/specifikationen. Följ upp avvikande poster, t ex debetsaldon, gamla obetalda fakturor, okända/avvikande leverantörsnamn.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1,d2", "t2", "o", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        // The first "w1" step of this post, matching its "(Löp)" prefix. It is None with "m",
        // while the next "(Löp)" step is DirectSource with "e", yet both get "w1".
        a.Step = new MvAuditStepModelsUnit.TStepMd("{22C20754-1A46-4A14-AF2D-C8EEA35CAE39}", "", "Saldoförfrågan", "(Löp) Utför saldoförfrågan. Sammanställ och utred eventuella differenser.",
            MvAuditStepModelsUnit.TActiveStages.None, "d1,d2", "t2", "m", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w1");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{7F21AF6B-D1B6-4389-BBC3-47D8584DF7A7}", "", "Granska leverantörsfakturor", "(Löp) Granska ett urval fakturor med avseende på att dessa är utställda på företaget och har samband med företagets verksamhet och motsvaras av levererade varor eller tjänster.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1,d2", "t2", "e", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w1");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{310B90D8-0D89-45F8-8EA8-A2DC833950F0}", "", "Betalningsuppföljning", "Gör uppföljning mot betalningar efter balansdagen för större saldon om dessa inte har verifierats genom saldoförfrågan.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d1,d2", "t2", "e", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        // A "(Löp)" step with DirectSource and "o", so "w1" follows the prefix across all three
        // stage and letter combinations seen here.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{49BBCBD8-2142-4B6F-B336-EAD987C6E6E0}", "", "Avstämningar", "(Löp) Kontrollera att företagets leverantörsreskontra stäms av mot huvudbok regelbundet. Finns det några avstämningsproblem?",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d4", "t2", "o", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w1");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{203D5CEF-E1FB-4F4A-84A6-12651009DBA7}", "", "Kreditnotor på nya året", "Följ upp om några kreditnotor har erhållits på det nya året och att dessa i så fall beaktats i bokslutet.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d4", "t2", "o", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{417F6C91-9B45-442D-8B5B-FE4C009AC4C8}", "", "Avgränsning mot varulager", "Kontrollera att avgränsningen mellan leverantörsskulder och varulager är korrekt.",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        // DirectSource with "d5" and "o". The two steps after it also use "d5".
        a.Step = new MvAuditStepModelsUnit.TStepMd("{1B0F6A7C-4EA8-4C98-B273-F6DDAC0FE77B}", "", "Periodiseringskontroll", "Utför periodiseringskontroll för leverantörsfakturor (kreditnotor) närmast före och efter bokslutsdagen.",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d5", "t2", "o", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{3C5779B9-A38A-4C4C-8117-1023178B9C64}", "", "Åldersanalys", "Tag del av eller upprätta en åldersanalys. Finns det gamla oreglerade skulder?",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d5", "t2", "o", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        // The same currency-valuation title in posts 23A and 23B is None with "m". Here it is
        // DirectSource with "e", so same-titled steps can differ in stage as well as in text.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{4AB38DF7-0905-42BA-B990-18CEB3786C97}", "", "Värdering av skulder i utländsk valuta", "Kontrollera värderingen av skulder i utländsk valuta. (RR 8)",
            MvAuditStepModelsUnit.TActiveStages.DirectSource, "d5", "t2", "e", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        // The four "(IK)" steps from here on all use None, "d1,d2", "m" and "w1". The prefix
        // appears in both the title and the description.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{094925D5-1F48-4555-AB75-831073F8CDB2}", "", "(IK) Ändringar fasta data", "(IK) Hur kontrolleras att alla ändringar i fasta leverantörsdata är godkända respektive att de har registrerats rätt?",
            MvAuditStepModelsUnit.TActiveStages.None, "d1,d2", "t2", "m", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w1");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{691EF63C-90A3-4DC5-BC44-106D29752EDC}", "", "(IK) Avstämningsrutin", "(IK) Välj ett urval leverantörsfakturor och kontrollera: - bokföringslagens krav - attest/godkännande av utbetalningar - rätt summa, rätt konto och rätt belopp - rörelsefrämmande/skatteregler - att prestation har erhållits.",
            MvAuditStepModelsUnit.TActiveStages.None, "d1,d2", "t2", "m", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w1");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{298845E4-963E-4056-A04A-17F5EA7E2AA7}", "", "(IK) Attestinstruktion", "(IK) Välj ett stickprov och kontrollera att beställningar och inköp görs av behörig personal enligt gällande attestinstruktion.",
            MvAuditStepModelsUnit.TActiveStages.None, "d1,d2", "t2", "m", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w1");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{2C9E703A-BCCD-40AD-82D2-DD0103F3D60D}", "", "(IK) Leveranskontroll", "(IK) Välj ett urval och kontrollera att mottagna varor kontrolleras mot följesedel (antal och kvalitet). Upprättas ankomstsedel/mottagningsrapport?",
            MvAuditStepModelsUnit.TActiveStages.None, "d1,d2", "t2", "m", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w1");
        // The last "(IK)" step. The steps after it have no prefix and return to "d4" and "w2".
        a.Step = new MvAuditStepModelsUnit.TStepMd("{C5717D28-745E-4C29-AB7D-24A2262A39A1}", "", "(IK) Fakturakontroll", "(IK) Välj ett urval fakturor och kontrollera att ankomst/preliminärregistrering sker utan dröjsmål.",
            MvAuditStepModelsUnit.TActiveStages.None, "d1,d2", "t2", "m", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w1");
        // The " - " separators keep the discussion points inside a single description string; no
        // separate items are created here.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{E5B0DCBB-2159-4A2F-9668-0A1B06C998FD}", "", "Inköpsfunktion", "Diskutera företagets inköpsfunktion med ekonomichef, företagsledningen eller annan lämplig person: - är företaget beroende av enstaka leverantörer - inköp i lämpliga kvantiteter (Jämför varulager) - bästa pris och villkor - offerter från flera leverantörer - beställning av behörig personal (attestinstruktion) - behövs inköpen för verksamheten?",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        a.Step = new MvAuditStepModelsUnit.TStepMd("{A3ECB8DA-4B25-4970-9BF8-FF72C1B9F7C3}", "", "Inköpsrutin - beskrivning", "Upprätta en översiktlig beskrivning av företagets inköpsrutin och bedöm ändamålsenligheten. Har de fått det de beställt och ingenting annat? Har de fått det de betalar för? Beskriv: - kontroll av mottagna varor - fakturakontroll - ankomstregistrering och kontering - attestering av utbetalningar - utbetalning med rätt belopp i rätt tid - reklamationer och krediteringar.",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        // None with "m" and "d4", passed "w2" like the other unprefixed steps at the end of this
        // post.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{C57911AF-32A1-4D4D-950E-5A24D5FF1802}", "", "Utbetalningar", "Granska ett urval utbetalningar med avseende på att betalningsdokumenten undertecknats av behörig person och att leverantör och belopp stämmer mot attesterad faktura.",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        // The \" escapes put literal double quotes around one word, and those quotes become part
        // of the stored description text.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{789E1886-2B8F-495B-A86D-0EBD5A45A971}", "", "Rörelsefrämmande inköp", "Granska ett urval (kontoanalys \"intressanta\" konton). Finns det några rörelsefrämmande inköp?",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        CreateStep(ref a, "24A", a.Step, "w2");
        // This description repeats that of the "(IK) Avstämningsrutin" step without the prefix.
        // This one uses "d4" and "w2", so the two remain separate steps with separate GUIDs.
        a.Step = new MvAuditStepModelsUnit.TStepMd("{1E2FB07D-6E9F-432E-8455-6A8542A2295D}", "", "Verifikationsgranskning", "Välj ett urval leverantörsfakturor och kontrollera: - bokföringslagens krav - attest/godkännande av utbetalningar - rätt summa, rätt konto och rätt belopp - rörelsefrämmande/skatteregler - att prestation har erhållits.",
            MvAuditStepModelsUnit.TActiveStages.None, "d4", "t2", "m", false, false, false);
        // The final call in the file. Afterwards a.PostMd still holds post "24A" and a.Step holds
        // this step.
        CreateStep(ref a, "24A", a.Step, "w2");
    }
    }
}
