/*
 * Builds the audit step lists for four balance-sheet posts, one method per post code (24B, 25, 27
 * and 28), with every step written as fixed Swedish text. Each method follows the same order on
 * the shared ref argument. It stores a new TPostMd in a.PostMd and passes it with a.PostList to
 * cue. It then repeatedly overwrites a.Step with a new TStepMd and hands it to cud, together with
 * the post code and a w1 or w2 tag. The methods do not call each other, so the caller decides the
 * order in which posts are added.
 */
using System.Runtime.InteropServices;
using MvAuditStepModelsUnit;
namespace MvAuditStep_Swe_Unit.Units
{
	public sealed partial class MvAuditStep_Swe_Unit
	{
		/// <summary>
		/// Adds post 24B, whose ten steps check advances received from customers: reconciliation,
		/// comparison with earlier years, agreements, work in progress, cut-off, and booking as a
		/// liability rather than revenue. Two steps are created Inactive, and every step is passed
		/// to cud with w2.
		/// </summary>
		static internal void cva([In]ref ay a)
		{
			// cue receives the post before any step is added. Every cud call below repeats the
			// literal "24B", so changing the post code means changing all eleven literals in this
			// method together.
			a.PostMd = new TPostMd("24B","", "p1");
			cue(ref a,a.PostList,a.PostMd);
			// A step takes a GUID string, an empty second argument, a Swedish title and
			// instruction, a stage, three short codes and three false flags. In this file every
			// Inactive step carries "m" as its third code, and every Active step carries "o" or
			// "e"; keep the two paired when editing a step.
			a.Step = new TStepMd("{9EE161A4-070F-416D-B20F-19E6846E6941}","","Stäm av mot specifikation","Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",TActiveStages.Active,
				"d1","t2","o",false,false,false);
			// a.Step is overwritten before each cud call, so after the method returns it holds
			// only the last step created.
			cud(ref a,"24B",a.Step,"w2");
			a.Step = new TStepMd("{BFD852EF-4F59-47E7-BFE2-0B89A219873C}","","Rimlighetsbedöm mot tidigare år","Analysera postens förändring. Är förändringen rimlig?",TActiveStages.Active,
				"d1","t2","o",false,false,false);
			cud(ref a,"24B",a.Step,"w2");
			a.Step = new TStepMd("{A9DCD65D-0604-4F78-BA9B-FF6823676CA7}","","Stäm av mot underlag","Stäm av förskott mot underlag. Har reglering skett på det nya året i samband med slutfakturering?",TActiveStages.Active,
				"d1,d2","t2","o",false,false,false);
			cud(ref a,"24B",a.Step,"w2");
			// A balance inquiry for larger advances, done on judgement; this is the first step of
			// the post created Inactive, with code "m".
			a.Step = new TStepMd("{ADD6642B-481D-47A5-9805-B8A8A70416F5}","","Behov av saldoförfrågan?","Utför efter bedömning saldoförfrågan för större erhållna förskott.",TActiveStages.Inactive,
				"d1,d2","t2","m",false,false,false);
			cud(ref a,"24B",a.Step,"w2");
			a.Step = new TStepMd("{CE9BCDBA-A514-4039-AA06-CBE6CF96EAA4}","","Genomgång av avtal","Stämmer förskotten med avtal, lyftplaner etc? Har det vid genomgången av avtal, korrespondens etc, framkommit uppgörelser om förskottsskulder som inte är redovisade?",TActiveStages.Inactive,
				"d4","t2","m",false,false,false);
			cud(ref a,"24B",a.Step,"w2");
			a.Step = new TStepMd("{940E5CE4-C3DD-4803-8B33-8B33AC1A67DC}","","Pågående arbeten","Avser redovisade förskott leveranser/arbeten som ännu ej påbörjats eller som tas upp som lager/pågående arbete? Jämför förskott från kunder mot pågående arbeten. Saknas något förskott?",TActiveStages.Active,
				"d4","t2","e",false,false,false);
			cud(ref a,"24B",a.Step,"w2");
			a.Step = new TStepMd("{092799C9-9BFA-4AE1-AEED-5B2C0A930EB1}","","Korrekt skuldreservering?","Har företaget fungerande rutiner så att förskottsbetalningar direkt redovisas som skuld, inte som intäkt?",TActiveStages.Active,
				"d4","t2","e",false,false,false);
			cud(ref a,"24B",a.Step,"w2");
			a.Step = new TStepMd("{B9768319-5037-4CDD-BE71-4C661B836DFF}","","Nedlagda kostnader = tillgång?","Har företaget rutiner för att kontrollera att nedlagda kostnader som svarar mot förskottsfakturerade tjänster, arbeten eller leveranser samtidigt redovisas som tillgång?",TActiveStages.Active,
				"d4","t2","e",false,false,false);
			cud(ref a,"24B",a.Step,"w2");
			a.Step = new TStepMd("{039C4D3E-85CA-4CAF-8147-B29184B323E9}","","Periodiseringskontroll","Kontrollera att försäljningar på gamla året avser slutförda arbeten. Kontrollera att redovisade förskott avser ej påbörjade eller ej färdigställda arbeten.",TActiveStages.Active,
				"d5","t2","o",false,false,false);
			cud(ref a,"24B",a.Step,"w2");
			a.Step = new TStepMd("{CA0E07A1-CAD9-41A2-9B86-17DF7E7FCB4C}","","Redovisning av erhållna förskott","Kontrollera företagets redovisning av erhållna förskott. Redovisas förskottsbetalningar som skuld, inte som intäkt? Sker avräkning i samband med slutfakturering? Görs regelbundna avstämningar?",TActiveStages.Active,
				"d4","t2","e",false,false,false);
			cud(ref a,"24B",a.Step,"w2");
		}

		/// <summary>
		/// Adds post 25, whose fourteen tax steps cover last year's computation, preliminary and
		/// top-up payments, this year's return, appropriations and loss carry-forwards, capital
		/// gains, property and payroll tax, and currency reserves. Five steps start Inactive, and
		/// two are tagged w1.
		/// </summary>
		static internal void cvb([In]ref ay a)
		{
			a.PostMd = new TPostMd("25","", "p1");
			cue(ref a,a.PostList,a.PostMd);
			a.Step = new TStepMd("{5354A4CA-FFCA-416B-B045-3308835BB1C5}","","Stäm av mot specifikation","Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",TActiveStages.Active,
				"d1","t2","o",false,false,false);
			cud(ref a,"25",a.Step,"w2");
			// In this file, descriptions that begin with "(Löp)" are the only ones passed to cud
			// with "w1". This step and the account-analysis step follow that rule, and every other
			// step uses "w2".
			a.Step = new TStepMd("{639733CA-7E48-47C1-8946-7B34E761666D}","","Stäm av föregående års skatteberäkning + Analysera skatters konto ","(Löp) Stäm av föregående års skatteberäkning mot deklaration, slutskattsedel och skattekontoutdrag. Analysera förändringen på skatters konto.",TActiveStages.Active,
				"d1,d2","t2","o",false,false,false);
			cud(ref a,"25",a.Step,"w1");
			a.Step = new TStepMd("{E1E5F6C0-32B3-4DEE-BFB1-CAC8AFD6EBAA}","","Skatteinbetalningar","Kontrollera att redovisade preliminär- och fyllnadsinbetalningar har inbetalts till skattekontot/Skatteverket och i rätt tid.",TActiveStages.Active,
				"d1,d2","t2","e",false,false,false);
			cud(ref a,"25",a.Step,"w2");
			// The escaped quotes put literal quotation marks around one word inside the
			// instruction text.
			a.Step = new TStepMd("{2F3193D7-7288-4C5B-A9D2-A4AA6B91E0BE}","","Utför kontoanalyser","(Löp) Utför kontoanalyser på \"intressanta\" konton med hänsyn till ej avdragsgilla kostnader och ej skattepliktiga intäkter.",TActiveStages.Active,
				"d4","t2","o",false,false,false);
			cud(ref a,"25",a.Step,"w1");
			a.Step = new TStepMd("{AC552161-3D38-4723-A38E-2EE83CEBE0B6}","","Skatteberäkning","Kontrollera årets skatteberäkning. Begär kopia av och granska årets deklaration.",TActiveStages.Active,
				"d5","t2","o",false,false,false);
			cud(ref a,"25",a.Step,"w2");
			// An Active step with code "e"; its instruction checks that every permitted
			// appropriation and loss deduction is used to lower the company's tax.
			a.Step = new TStepMd("{79E0D191-7256-4113-8688-E469F85953AD}","","Bokslutsdispositioner och underskottsavdrag","Följ upp att samtliga tillåtna bokslutsdispositioner och underskottsavdrag utnyttjas i syfte att minimera företagets skatt.",TActiveStages.Active,
				"d5","t2","e",false,false,false);
			cud(ref a,"25",a.Step,"w2");
			a.Step = new TStepMd("{5882F2EB-4673-4A26-A3C5-4036AE6F093F}","","Behandling av reavinst/förlust","Kontrollera att skattemässig beräkning/behandling av reavinster/förluster är korrekt.",TActiveStages.Inactive,
				"d5","t2","m",false,false,false);
			cud(ref a,"25",a.Step,"w2");
			a.Step = new TStepMd("{DC61052C-B867-4DFE-BE97-00A00E02AE21}","","Öppna yrkanden i deklarationen","Har företaget gjort öppna yrkanden i deklarationen? (Överväg om dessa skall redovisas som avsättningar.)",TActiveStages.Inactive,
				"d5","t2","m",false,false,false);
			cud(ref a,"25",a.Step,"w2");
			a.Step = new TStepMd("{80CCB227-185E-4FA7-B615-A7E8F041DF87}","","Fastighetsskatt?","Kontrollera att fastighetsskatt beräknats korrekt och att den redovisas bland rörelsens kostnader.",TActiveStages.Inactive,
				"d5","t2","m",false,false,false);
			cud(ref a,"25",a.Step,"w2");
			a.Step = new TStepMd("{DAF2B3F9-DF05-4A41-80E1-3ECA9043A4A2}","","Löneskatt?","Kontrollera att löneskatt beräknats korrekt och att den redovisas bland rörelsens kostnader.",TActiveStages.Active,
				"d5","t2","o",false,false,false);
			cud(ref a,"25",a.Step,"w2");
			a.Step = new TStepMd("{5B68B6F8-AB00-4496-9376-44A6F6719BF1}","","Behov av valutakursreserv?","Kontrollera att skattetillägg för eventuell valutakursreserv har beaktats.",TActiveStages.Inactive,
				"d5","t2","m",false,false,false);
			cud(ref a,"25",a.Step,"w2");
			a.Step = new TStepMd("{3A1689CD-B9E0-47C4-A45D-1DDE83A155CD}","","Resultatplanering","Diskutera med företaget om några skatteproblem kan förutses. Vilka vinstdispositioner kan vara lämpliga?",TActiveStages.Inactive,
				"d4","t2","m",false,false,false);
			cud(ref a,"25",a.Step,"w2");
			a.Step = new TStepMd("{CAEBCF4C-C39C-476B-A8A0-3EE739003E90}","","Fyllnadsinbetalning?","Har företaget uppgift om belopp att fyllnadsinbetala och bevakar företaget att inbetalning sker i rätt tid?",TActiveStages.Active,
				"d4","t2","e",false,false,false);
			cud(ref a,"25",a.Step,"w2");
			a.Step = new TStepMd("{CCEFF2C5-382A-45ED-8459-64DFE0640821}","","Skatter och avgifter","Kontrollera att företagets skatter har betalts i rätt tid med rätt belopp.",TActiveStages.Active,
				"d4","t2","o",false,false,false);
			cud(ref a,"25",a.Step,"w2");
		}

		/// <summary>
		/// Adds post 27, whose eleven intercompany steps cover group reconciliation and written
		/// confirmation, direct and indirect holdings under the group definition, intercompany
		/// receivables, accruals and charges, loss risk, foreign-currency valuation, and cut-off
		/// around year end. Only its last step is tagged w1.
		/// </summary>
		static internal void cvc([In]ref ay a)
		{
			a.PostMd = new TPostMd("27","", "p1");
			cue(ref a,a.PostList,a.PostMd);
			// The opening reconciliation step has the same title and instruction as in the other
			// posts, but each copy carries its own GUID.
			a.Step = new TStepMd("{414A7925-B21D-43F2-86CB-7C300D21F867}","","Stäm av mot specifikation","Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",TActiveStages.Active,
				"d1","t2","o",false,false,false);
			cud(ref a,"27",a.Step,"w2");
			a.Step = new TStepMd("{FE9C8FBE-9BD1-4A04-BE6C-455DAA13853A}","","Rimlighetsbedöm mot tidigare år","Rimlighetsbedöm posten genom jämförelse mot föregående år.",TActiveStages.Active,
				"d1","t2","o",false,false,false);
			cud(ref a,"27",a.Step,"w2");
			a.Step = new TStepMd("{9A7FEC7F-7DD6-4C09-93FA-8A01B1FFDE1A}","","Koncernavstämning","Tag del av koncernavstämning. Följ upp att samtliga saldon är avstämda och bekräftade (skriftligt). Finns det några outredda differenser i bokslutet?",TActiveStages.Active,
				"d1,d2","t2","o",false,false,false);
			cud(ref a,"27",a.Step,"w2");
			// The instruction cites the group definition in chapter 1, section 4 of the Swedish
			// Annual Accounts Act, so any change to the text should keep both direct and indirect
			// holdings in scope.
			a.Step = new TStepMd("{37F9D5C3-95BF-48E3-AA0B-095837B41467}","","Direkta och indirekta innehav","Kontrollera att alla dotter- och intresseföretag medtagits enligt koncerndefinition ÅRL 1 kap 4§. Observera att både direkta och indirekta innehav omfattas.",TActiveStages.Active,
				"d4","t2","e",false,false,false);
			cud(ref a,"27",a.Step,"w2");
			a.Step = new TStepMd("{1F7BA6DA-8D28-4419-BFA2-B6D78F2E7667}","","Koncernposter kundfordringar/leverantörsskulder","Har kundfordringar och leverantörsskulder på koncernföretag beaktats?",TActiveStages.Active,
				"d4","t2","o",false,false,false);
			cud(ref a,"27",a.Step,"w2");
			a.Step = new TStepMd("{94587C1F-DB3C-4C37-B4BA-426880648C6F}","","Koncernposter interima poster?","Finns koncerninterna poster bland interima fordringar eller skulder? Ingår dessa i koncernavstämningen? Finns det risk för resultatfel för företaget eller koncernen?",TActiveStages.Active,
				"d4","t2","o",false,false,false);
			cud(ref a,"27",a.Step,"w2");
			a.Step = new TStepMd("{6BE2C473-CEB0-45C5-A2E3-C4C94D004C46}","","Förekommer koncerndebiteringar?","Har samtliga koncerntransaktioner beaktats (tjänstedebiteringar, koncernräntor etc)?",TActiveStages.Active,
				"d4","t2","e",false,false,false);
			cud(ref a,"27",a.Step,"w2");
			// A loss-risk assessment, created Inactive with code "m"; it asks for the financial
			// statements of the group and associated companies concerned.
			a.Step = new TStepMd("{A66113F5-78BD-409D-AC4B-3BF01765B740}","","Föreligger förlustrisk?","Bedöm om eventuell förlustrisk föreligger. Tag del av bokslut för aktuella koncernföretag och intresseföretag.",TActiveStages.Inactive,
				"d5","t2","m",false,false,false);
			cud(ref a,"27",a.Step,"w2");
			a.Step = new TStepMd("{7700CB16-3766-4FCC-A211-9236A0308F79}","","Värdering av mellanhavanden i utländsk valuta","Kontrollera värderingen av koncernmellanhavanden i utländsk valuta. (RR 8)",TActiveStages.Active,
				"d5","t2","e",false,false,false);
			cud(ref a,"27",a.Step,"w2");
			a.Step = new TStepMd("{075767F0-284E-4F2C-88D2-3FF2B7F2F434}","","Periodiseringskontroll","Granska transaktioner på koncernkonton kring årsskiftet. Finns det några ovanliga poster? Är avgränsning i lager för leveranser från/till koncernföretag korrekt (så att varan koncernmässigt är med som lager endast en gång)?",TActiveStages.Inactive,
				"d5","t2","m",false,false,false);
			cud(ref a,"27",a.Step,"w2");
			// A "(Löp)" step, so it is passed with "w1". It comes after the d5 steps, so step
			// order in this method does not follow the d codes.
			a.Step = new TStepMd("{5A9B4403-A3BC-4727-893B-30BA75863D3A}","","Policy för avstämningar och tvister?","(Löp) Kontrollera koncernens policy för avstämning av mellanhavandena mellan bolagen. Skriftlig avstämning? Hur hanteras tvister?",TActiveStages.Inactive,
				"d4","t2","m",false,false,false);
			cud(ref a,"27",a.Step,"w1");
		}

		/// <summary>
		/// Adds post 28, whose seventeen steps cover other short-term liabilities: reconciliation,
		/// payment follow-up after the balance date, a breakdown into sub-items, agreements and
		/// disputes, VAT and advertising tax, foreign-currency debts, and routines and accuracy for
		/// withheld tax, social charges and VAT. It is the longest list in the file, with four
		/// steps tagged w1.
		/// </summary>
		static internal void cvd([In]ref ay a)
		{
			a.PostMd = new TPostMd("28","", "p1");
			cue(ref a,a.PostList,a.PostMd);
			a.Step = new TStepMd("{48BED26B-2D14-41E0-9F79-2D926AFEB221}","","Stäm av mot specifikation","Inhämta specifikation av balansposten. Kontrollsummera och stäm av mot huvudbok och belopp i årsredovisningen.",TActiveStages.Active,
				"d1","t2","o",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			a.Step = new TStepMd("{B7B2BB64-1A8C-4261-86A4-B7DE3F050FFC}","","Rimlighetsbedöm mot tidigare år","Rimlighetsbedöm posten genom jämförelse mot föregående år. Följ upp och kommentera större avvikelser. Saknas någon post?",TActiveStages.Active,
				"d1","t2","o",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			// Larger recorded amounts are checked against payments made after the balance date; an
			// Active step with code "e".
			a.Step = new TStepMd("{32C75552-9643-474E-AD73-313978A302EB}","","Betalningsuppföljning","Kontrollera större redovisade belopp mot utbetalningar efter bokslutsdagen.",TActiveStages.Active,
				"d1,d2","t2","e",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			a.Step = new TStepMd("{5A4B13C1-1C8F-468B-8E0E-0F0DE6DD3ECB}","","Kontrollera mot underlag","Kontrollera större poster mot underlag.",TActiveStages.Active,
				"d1,d2","t2","o",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			a.Step = new TStepMd("{A8E33673-8B09-45AE-8817-32FD81E90E52}","","Behov av saldobekräftelse?","Begär efter bedömning saldobekräftelse för udda/större poster.",TActiveStages.Inactive,
				"d1,d2","t2","m",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			// The dash-separated items in this instruction are part of one string, so cud receives
			// them as a single text and not as separate steps.
			a.Step = new TStepMd("{60BB9BD4-E591-4B3E-B0BB-163C691ECA85}","","Specifikation över delposter","Införskaffa eller upprätta en specifikation över de delposter som ingår i balansposten, t ex: - skulder till personal - kortfristiga låneskulder - kortfristig del av långfristig skuld - personalens källskatt samt - mervärdesskatt.",TActiveStages.Active,
				"d4","t2","e",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			a.Step = new TStepMd("{84F0CB83-D4F0-4E48-87CB-541F445A8A09}","","Genomgång av avtal","Kontrollera att alla i protokoll, avtal, korrespondens etc berörda kortfristiga skulder är redovisade i bokslutet.",TActiveStages.Inactive,
				"d4","t2","m",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			// Three consecutive "(Löp)" steps start here, and each is passed with "w1". The
			// neighbouring steps without that prefix stay on "w2".
			a.Step = new TStepMd("{C8316060-84AA-4C9E-915F-37430D95A999}","","Tvister?","(Löp) Har det vid genomgång av styrelseprotokoll, avtal etc framkommit några tvister som kan innebära skuldförpliktelser? (Jämför posten Avsättningar.)",TActiveStages.Inactive,
				"d4","t2","m",false,false,false);
			cud(ref a,"28",a.Step,"w1");
			a.Step = new TStepMd("{7C62EA5E-14E2-497F-8F09-779BD8D1093F}","","Underlag för mervärdesskatt","(Löp) Är hela eller del av verksamheten skattepliktig? Om skattefri del finns, bedöm företagets metod för fördelning av den ingående mervärdesskatten.",TActiveStages.Inactive,
				"d4","t2","m",false,false,false);
			cud(ref a,"28",a.Step,"w1");
			a.Step = new TStepMd("{D696E95F-3F4B-4E11-A382-B4A0D4710284}","","Reklamskatt?","(Löp) Bedriver företaget reklamskattepliktig verksamhet? Kontrollera att rutiner för redovisningen är tillfredsställande och att betalning sker i rätt tid med rätt belopp.",TActiveStages.Inactive,
				"d4","t2","m",false,false,false);
			cud(ref a,"28",a.Step,"w1");
			// An Inactive valuation step for foreign-currency debts, matching the Active currency
			// step of post 27 but with code "m" instead of "e".
			a.Step = new TStepMd("{DA107A31-4241-4D76-9617-65796BFCA984}","","Värdering i utländsk valuta","Kontrollera värderingen av skulder i utländsk valuta. (RR 8)",TActiveStages.Inactive,
				"d5","t2","m",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			a.Step = new TStepMd("{E07C0F04-41E1-4384-9F36-611520C56D5D}","","Mervärdeskatt på kundförluster","(Löp) Kontrollera att mervärdesskatt på nedskrivning/återvinning av kundfordringar hanteras korrekt.",TActiveStages.Inactive,
				"d5","t2","m",false,false,false);
			cud(ref a,"28",a.Step,"w1");
			// The three "Skatter och avgifter" steps cover routines, reasonableness and
			// computation in turn. Only the routines step is Inactive, and all three share the d4
			// and t2 codes.
			a.Step = new TStepMd("{51414369-B513-45BB-917F-100A827C6D9D}","","Skatter och avgifter - rutiner","Har företagets personal tillräcklig kunskap för en korrekt hantering av skatter och avgifter? Tag del av och bedöm företagets rutiner för beräkning och avstämning.",TActiveStages.Inactive,
				"d4","t2","m",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			a.Step = new TStepMd("{6A301AB8-2BEE-4239-BEE3-18D3BE30B931}","","Skatter och avgifter - rimlighet","Jämför summa avdragen källskatt och redovisade sociala avgifter med bokförd bruttolön. Jämför inbetalda belopp med uppbokad skuld för föregående månad. Betalas rätt belopp i rätt tid?",TActiveStages.Active,
				"d4","t2","o",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			a.Step = new TStepMd("{E9518027-B218-49D4-923A-024715227A66}","","Skatter och avgifter - beräkning","Välj ett urval och kontrollera att redovisat skatteavdrag överensstämmer med skattsedlar, jämkningsbesked etc. Kontrollera beräkningen av sociala avgifter och förmåner.",TActiveStages.Active,
				"d4","t2","o",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			// The two VAT steps mirror the tax-and-charges pattern: an Inactive routines check
			// with "m", followed by an Active timing-and-amount check with "o".
			a.Step = new TStepMd("{40608DBF-3FD8-4A75-A7D6-31847A2E693C}","","Mervärdesskatt - rutiner","Har företagets personal tillräcklig kunskap för en korrekt hantering av moms, ev EU-moms, ev Kvartalsredovisning? Tag del av och bedöm företagets rutiner.",TActiveStages.Inactive,
				"d4","t2","m",false,false,false);
			cud(ref a,"28",a.Step,"w2");
			// The final step of the last post. Nothing runs after this cud call, so a.PostMd and
			// a.Step still hold post 28 and this step when the method returns.
			a.Step = new TStepMd("{FD63DC7A-AF7C-4E40-A3FC-36F3DBE82CE5}","","Mervärdesskatt - rätt tid och rätt belopp?","Stäm av mervärdesskatteskulden under vald/a period/er mot nästkommande mervärdesskatteredovisning och att beloppet är betalt i rätt tid.",TActiveStages.Active,
				"d4","t2","o",false,false,false);
			cud(ref a,"28",a.Step,"w2");
		}
	}
}
