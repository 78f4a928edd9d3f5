/*
 * Builds the audit-step catalogue for two balance-sheet posts, keyed "17" and "18", as model
 * objects on the shared data argument. Each method first creates a TPostMd for its key and passes
 * it with data.PostList to cue. It then repeatedly replaces data.Step with a new TStepMd and
 * passes that step to cud, along with the same key literal and a "w1" or "w2" code. data.Step is
 * scratch state that every step shares in turn, so each assignment has to come directly before its
 * cud call. The step titles and instructions are Swedish text stored exactly as written.
 */
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Graphics;
using Borland.Vcl.Types;
using Borland.Delphi.Windows;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl.Messages;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ComCtrls;



using MvAuditStepModelsUnit;

using System.Runtime.InteropServices;
namespace MvAuditStep_Swe_Unit.Units
{
  public sealed partial class MvAuditStep_Swe_Unit
  {
    /// <summary>
    /// Registers post "17" and its 13 steps, whose texts cover accrued income: reconciling it to
    /// the specification and the ledger, comparing it with the prior year, following it up in the
    /// new year, checking existence and cut-off, and valuing interim receivables in foreign
    /// currency. Because data is passed by ref, PostMd and Step still hold the post and its last
    /// step when the method returns.
    /// </summary>
    internal static void cur([In] ref ay data)
    {
      // The key "17" built into this post is repeated by hand in every cud call below. Changing it
      // here without changing those calls would leave the steps carrying a key that no longer
      // matches this post.
      data.PostMd = new MvAuditStepModelsUnit.TPostMd("17","","p1");
      // cue receives the list and the new post before any step is created. Whatever it does with
      // the post is therefore done before cud sees the first step with this key.
      cue(ref data,data.PostList, data.PostMd);

      // Arguments as used throughout: a braced GUID unique to this step, an empty string, a short
      // title, the full instruction text, a TActiveStages value, a comma-separated d-code list
      // (here just d1), the code "t2" that every step shares, a one-letter code, and three false
      // flags that no step sets to true.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{DEDB58E2-9962-4EF8-A27C-F781BB576483}","","Stäm av mot specifikation","Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",MvAuditStepModelsUnit.TActiveStages._1,"d1","t2","o",false,false,false);
      // The next construction overwrites data.Step, so cud must be called with this step first.
      // Swapping the order would hand cud the previous step a second time.
      cud(ref data,"17",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{529AC2EB-7AD9-484F-87C6-A92280628504}","","Rimlighetsbedöm mot tidigare år","Rimlighetsbedöm posten genom jämförelse mot föregående år. Följ upp och kommentera större avvikelser.",MvAuditStepModelsUnit.TActiveStages._1,"d1","t2","o",false,false,false);
      cud(ref data,"17",data.Step,"w2");

      // A d-code list can hold several entries, as "d1,d2" does here. The string is passed as one
      // literal and is not split in this code.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{794470FF-7F26-4A78-8FE3-B60130D30172}","","Följ upp mot redovisning på nya året","Kontrollera att upplupna intäkterna verkligen faktureras och att betalning för förfallna fakturor har erhållits på nya året.",MvAuditStepModelsUnit.TActiveStages._1,"d1,d2","t2","o",false,false,false);
      cud(ref data,"17",data.Step,"w2");

      // In both methods the stage value and the one-letter code go together: every
      // TActiveStages._1 step carries "o" or "e" (this one carries "e"), and every _0 step carries
      // "m".
      data.Step = new MvAuditStepModelsUnit.TStepMd("{8D498BA8-FAAA-4F7D-880B-65EF7271FCF2}","","Existerar de upplupna intäkterna?","Kommer de verkligen att betalas? Kontrollera att de upplupna intäkterna inte är betalda per balansdagen.",MvAuditStepModelsUnit.TActiveStages._1,"d1,d2","t2","e",false,false,false);
      cud(ref data,"17",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{A4BF46EB-8C52-469A-A498-EEED2D79F247}","","Kontrollera mot beräkningsunderlag","Kontrollera periodiserade poster mot beräkningsunderlag, avtal, kontrakt etc.",MvAuditStepModelsUnit.TActiveStages._1,"d1,d2","t2","o",false,false,false);
      cud(ref data,"17",data.Step,"w2");

      // Steps whose description starts with "(Löp)", like this one, or with "(IK)" are passed to
      // cud with "w1". Every other step in both methods gets "w2", so keep the prefix and the code
      // in step when editing either one.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{ECFCAE0F-261C-411C-AB4E-FEB95BE07DF3}","","Bokslutsrutin","(Löp) Tag del av och bedöm företagets rutiner för att fånga upp periodiseringsposter. Finns lämplig kontoplan, komplicerade poster, kunnig personal?",MvAuditStepModelsUnit.TActiveStages._0,"d4","t2","m",false,false,false);
      cud(ref data,"17",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{3800B8A6-40BA-4D54-A274-2B23B9685F63}","","Specifikation över delposter","Införskaffa eller upprätta en detaljerad specifikation över de delposter som ingår i balansposten. Kontrollera att inga poster har utelämnats.",MvAuditStepModelsUnit.TActiveStages._1,"d4","t2","e",false,false,false);
      cud(ref data,"17",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{0831B48E-3583-413D-B70F-652ECF85AB25}","","Analysera resultaträkningen. Saknas någon post?","Saknas någon post? Jämför mot föregående år och gör analytisk granskning av specificerad resultaträkning: - hyror - räntor - royalty, bonus, provisioner - försäkringspremier - leasingavgifter - bidrag och andra subventioner.",MvAuditStepModelsUnit.TActiveStages._1,"d4","t2","o",false,false,false);
      cud(ref data,"17",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{6D0562E3-277A-43A8-852D-C92ACE9A55F7}","","Dubbelredovisning?","Kontrollera att posterna inte även ingår bland kundfordringar.",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"17",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{16B29013-CEF2-411F-A96C-E85EEA20E29C}","","Rutin för periodisering","(Löp) Finns det rutiner i företagets reskontror/bokföring som hanterar periodisering på rätt period?",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"17",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{899D33E6-14C8-45B8-9308-11EB071A7E87}","","Osäkra poster?","Finns det poster vars värde är osäkra? Diskutera med företaget.",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"17",data.Step,"w2");

      // Post 18 also has a step with this title, but with a different GUID and description. Titles
      // are not unique across posts; the GUIDs are what tell the steps apart.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{BDB42E94-7653-4E05-828E-E3D5DC506BA0}","","Värdering av fordringar i utländsk valuta","Kontrollera värderingen av interima fordringar i utländsk valuta. (RR 8)",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"17",data.Step,"w2");

      // Post 18 has a step with this title too, but there it is stage _0 with code "m", while here
      // it is _1 with "o". The pairing belongs to the step, not to the title.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{D3E4C7C8-7871-493C-BA6B-38CC7DED4EFB}","","Periodiseringskontroll","Utför periodiseringskontroll kring årsskiftet. Vilken beloppsgräns för periodisering har företaget?",MvAuditStepModelsUnit.TActiveStages._1,"d5","t2","o",false,false,false);
      cud(ref data,"17",data.Step,"w2");
    }

    /// <summary>
    /// Registers post "18" and its 34 steps on shares and securities. They cover reconciling to
    /// custody statements, inventory, confirmation from counterparties, gains and losses, valuation
    /// at the lower of cost and fair value, dividends and issues, foreign currency, financial
    /// instruments, management and internal-control checks, and credit monitoring. It follows the
    /// same post-then-steps sequence as cur, with its own key.
    /// </summary>
    internal static void cus([In] ref ay data)
    {
      // Uses the same "p1" code as post 17; only the key differs. This key must equal the "18"
      // passed to every cud call in this method.
      data.PostMd = new MvAuditStepModelsUnit.TPostMd("18","","p1");
      cue(ref data,data.PostList, data.PostMd);

      // The first two steps reuse the texts of post 17's opening steps (the second with a reworded
      // title) but have their own GUIDs. Every step shown has a distinct GUID, so a step copied
      // between posts should be given a fresh one to keep that true.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{6522B62B-D48B-432C-8A19-3F4BFFF6DB2B}","","Stäm av mot specifikation","Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",MvAuditStepModelsUnit.TActiveStages._1,"d1","t2","o",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{5B63875B-5B03-4733-9DFB-B8DCCD788A81}","","Rimlighetsbedöm mot föregående år","Rimlighetsbedöm posten genom jämförelse mot föregående år. Följ upp och kommentera större avvikelser.",MvAuditStepModelsUnit.TActiveStages._1,"d1","t2","o",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{867A6136-0CEA-43DE-9705-E07B56E93BC9}","","Stäm av mot depåförteckning","Kontrollera saldon mot depåförteckningar och engagemangsbesked.",MvAuditStepModelsUnit.TActiveStages._1,"d1,d2","t2","o",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      // This is the first "(Löp)" step of this post, so it gets "w1". Because it is stage _0, it
      // also gets the code "m".
      data.Step = new MvAuditStepModelsUnit.TStepMd("{F3CA9D2A-33FC-4DE7-A684-F57D5E13609F}","","Aktieinventering","(Löp) Inventera aktier och värdepapper i eget förvar.",MvAuditStepModelsUnit.TActiveStages._0,"d1,d2","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{A9D2E601-62C5-491F-B59C-247132F9383A}","","Begär bekräftelse från motpart","Begär bekräftelse från motpart för reverser och andra värdehandlingar.",MvAuditStepModelsUnit.TActiveStages._0,"d1,d2","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{0B46B770-86CC-4871-9604-06A746228545}","","Finns försäljningar på det nya året?","Stäm av aktie- och värdepappersinnehav mot försäljningar på det nya året.",MvAuditStepModelsUnit.TActiveStages._1,"d1,d2","t2","e",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      // "(Löp)" steps are not tied to one stage. This step and the next are TActiveStages._1 with
      // "e", yet both still take "w1", because the w-code follows only the description prefix.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{0FE20CEE-0E71-4094-B93A-AD29012C6127}","","Årets förändring","(Löp) Granska större förändringar i företagets innehav (årets inköp och försäljningar). Kontrollera att reavinst/-förlust är korrekt beräknade.",MvAuditStepModelsUnit.TActiveStages._1,"d4","t2","e",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{62651A7D-D5D8-4031-B188-93DE753B388C}","","Kontrollera reavinst/-förlust","(Löp) Kontrollera att eventuella reavinster/-förluster beräknats korrekt och redovisats enligt FAR SRS RedR 5 - Redovisning av aktier och andelar. Har skattemässig behandling beaktats?",MvAuditStepModelsUnit.TActiveStages._1,"d4","t2","e",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{2F432160-9C14-4FAB-9B37-F04E0C8450AC}","","Beslutade investeringar","Finns samtliga beslutade investeringar i aktier, fordringar etc med i bokslutet? Läs styrelseprotokoll etc.",MvAuditStepModelsUnit.TActiveStages._0,"d4","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{C3323C95-2338-4AD7-8736-85E138C83603}","","Bedöm osäkra fordringar","Finns förfallna eller tvistiga fordringar? Bedöm säkerhet/förlustrisk.",MvAuditStepModelsUnit.TActiveStages._1,"d5","t2","e",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      // Long descriptions like this one, including their references to accounting rules, are kept
      // in one literal. The text is data, and nothing in this code parses it.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{3CAE1EF7-80E4-4B07-B7C7-8BC8DE457137}","","Bedöm/kontrollera värdering. Nedskrivningsbehov?","Bedöm värdering. Följ upp att värdering skett enligt lästa värdets princip, se FAR SRS RedR 5 - Redovisning av aktier och andelar.Värdering skall ske till det lägsta av anskaffningsvärdet (köpeskilling, courtage mm) och verkligt värde (börsvärdet) på balansdagen. Med börsvärde avses i första hand betalkursen. Enligt FAR SRS RedR 5 - Redovisning av aktier och andelar bör en aktieportfölj ses som en enhet (=portföljvärdering).",MvAuditStepModelsUnit.TActiveStages._1,"d5","t2","o",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{ECFCA6B4-CC63-42EE-AAA5-6DEAAED45D7D}","","Utdelningar, emissioner, konverteringar mm","Kontrollera att - utdelningar, räntor och vinster lyfts och periodiserats korrekt - eventuella fond- och nyemissioner har utnyttjats - eventuella konverteringsmöjligheter har utnyttjats på lämpligt sätt.",MvAuditStepModelsUnit.TActiveStages._1,"d5","t2","e",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      // From this step to the end of the method, all 22 steps use TActiveStages._0 with the code
      // "m".
      data.Step = new MvAuditStepModelsUnit.TStepMd("{80B9CB68-1754-4935-B2A5-96DBAE0BC349}","","Periodiseringskontroll","Granska värdepapperstransaktioner på nya året med avseende på rätt redovisningsperiod.",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{E84FE66E-C316-444A-87D5-07C18D35A46D}","","Värdering av fordringar i utländsk valuta","Kontrollera värderingen av värdepapper i utländsk valuta. (RR 8)",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{32C4E93B-8384-4672-A4EC-33FCDD4182FC}","","Utländsk kupongskatt","Bevakar företaget att utländsk kupongskatt avräknas enligt gällande dubbelbeskattningsavtal?",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{F4982909-2146-4DC0-B895-0F2B6C0E33E5}","","Redovisning av finansiella instrument","Förekommer bankcertifikat, statsskuldsväxlar, företagscertifikat, optioner, terminer eller liknande? Kontrollera att dessa redovisas enligt FAR SRSs och Redovisningsrådets rekommendationer.",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{BBF2E675-1B6D-4407-A48F-04EE416E5FBC}","","Värdering av finansiella instrument","Derivatinstrument och andra finansiella instrument får tas upp till sitt verkliga värde (marknadsvärde). (ÅRL 4 kap 14a, c-e §§) Undantagen till värdering till verkligt värde anges i ÅRL 4 kap 14b§. Krav på tilläggsupplysningar anges i ÅRL 5 kap 4a-c §§.",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      // The d-codes are not in order here. After the d5 steps, this one goes back to "d4", and the
      // "(IK)" block below starts again at "d1,d2", so this listing is the only order the steps
      // are given in.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{EBDEF105-3D54-432A-B79B-EA73515F4B7B}","","Värdepappersförvaltning","Kontrollera att köp och försäljningar av värdepapper (och eventuella pantsättningar) godkänts av behörig person och sker enligt företagsledningens instruktioner.",MvAuditStepModelsUnit.TActiveStages._0,"d4","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{A6232550-981B-4C98-A980-4B4E866C3AA5}","","Löpande avstämningar?","Kontrollera att löpande avstämning görs av eget innehav och förvaltarregistrerade värdepapper.",MvAuditStepModelsUnit.TActiveStages._0,"d4","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{160807F0-BFCB-40C4-B6F8-42F6AEFCF692}","","Ändamålsenligt värdepapperssystem?","Kontrollera att företagets system för värdepappersförvaltning är ändamålsenligt. Sker regelbunden avstämning mot fysisk inventering?",MvAuditStepModelsUnit.TActiveStages._0,"d4","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{3CA26D45-FA42-4E7E-BB45-F784631158DC}","","Behov av riskpolicy?","Kontrollera att företagets placeringar håller sig inom fastställda nivåer för risk och omfattning.",MvAuditStepModelsUnit.TActiveStages._0,"d4","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{CDCFD839-03C0-4D81-B729-39A6683C2259}","","Tillräcklig ledningsinformation?","Kontrollera att företagsledningen får regelbunden rapportering om förändringar i innehavet och värdeutvecklingen.",MvAuditStepModelsUnit.TActiveStages._0,"d4","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{6C883894-22D4-4D65-B519-89CB056A3ABD}","","Förvaring av värdepapper","Kontrollera att värdepapper förvaras på ett tillfredsställande sätt, med avseende på fysiskt skydd samt vilka personer som har möjlighet till åtkomst.",MvAuditStepModelsUnit.TActiveStages._0,"d4","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      // This is the last step before the "(IK)" block. It has no prefix, so it still takes "w2"
      // even though its text is about internal control.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{E9471ACC-18E8-4324-A36E-6D1F6E4EAB97}","","Verifiering av intern kontroll","Finns det förutsättningar för att reducera substansgranskningen genom verifiering av intern kontroll?",MvAuditStepModelsUnit.TActiveStages._0,"d4","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w2");

      // Starts the ten "(IK)" steps, each of which passes "w1". Their d-codes run "d1,d2" for four
      // steps, then "d4" for two, then "d5" for four.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{BE59CF5B-4C62-4685-926F-2C4CE63D9713}","","(IK) Värdepappersförvaltning","(IK) Verifiera företagets rutiner för värdepappersförvaltning.",MvAuditStepModelsUnit.TActiveStages._0,"d1,d2","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{857378B5-FE93-4CBC-AB87-62933CB9C090}","","(IK) Ansvars- och arbetsfördelning","(IK) Verifiera företagets ansvars- och arbetsfördelning genom genomgång av avräkningsnotor mot attestinstruktion.",MvAuditStepModelsUnit.TActiveStages._0,"d1,d2","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{687DF49A-942D-40A3-B90C-444FB52E907A}","","(IK) Avstämningsrutin","(IK) Kontrollera att företaget utför regelbundna avstämningar av värdepappersinnehavet. Avstämningarna bör kontrolleras av annan person än den som ansvarar för redovisningen.",MvAuditStepModelsUnit.TActiveStages._0,"d1,d2","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{157973B9-C6E2-4A55-801B-F678DECDECE1}","","(IK) Värdepappersförvaring","(IK) Verifiera företagets rutiner för värdepappersförvaring genom närvaro vid kontrollinventering.",MvAuditStepModelsUnit.TActiveStages._0,"d1,d2","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{04644503-D055-4985-8FFE-EF8BC6191853}","","(IK) Redovisning av värdepapper","(IK) Kontrollera att: - samtliga affärer bokförs - redovisningen är uppdaterad - avstämning görs mot fysiskt innehav - reavinster/-förluster beaktas.",MvAuditStepModelsUnit.TActiveStages._0,"d4","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{F89AC4A9-5092-411B-B3D0-5BCA3584ACDF}","","(IK) Bevakning av rättigheter","(IK) Kontrollera att företaget bevakar - utdelningar på aktier och andelar - att ränteintäkter erhålls - att emissioner, teckningsrätter mm utnyttjas.",MvAuditStepModelsUnit.TActiveStages._0,"d4","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{43FC933F-B9C1-4637-9D3C-994C2338FC53}","","(IK) Placeringspolicy","(IK) Verifiera att företagets placeringar håller sig inom fastställda nivåer för risk och omfattning. Välj lämplig portfölj/innehav och följ upp förändringen i innehav och värde under en viss period.",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{D52B39EC-3054-42BA-90AE-91E14F9FCF92}","","(IK) Ledningsinformation","(IK) Tag del av rapporteringen till företagsledningen. Bedöm ändamålsenligheten och kontrollera överensstämmelse med aktuellt innehav.",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      data.Step = new MvAuditStepModelsUnit.TStepMd("{0CCE9A9A-C10B-4560-8EBA-50728067BE2E}","","(IK) Kreditgivning - policy","(IK) Kontrollera att företagsledningens policy för kreditbevakning följs.",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w1");

      // This is the final step of post 18. After the method returns, data.Step still refers to
      // this step and data.PostMd to the post-18 model.
      data.Step = new MvAuditStepModelsUnit.TStepMd("{4CB5DCFA-F66B-4A8F-9B19-E977990FD547}","","(IK) Kreditbevakning - rutiner","(IK) Kontrollera att företagets rutiner för kreditbevakning är ändamålsenliga.",MvAuditStepModelsUnit.TActiveStages._0,"d5","t2","m",false,false,false);
      cud(ref data,"18",data.Step,"w1");
    }
  }
}
