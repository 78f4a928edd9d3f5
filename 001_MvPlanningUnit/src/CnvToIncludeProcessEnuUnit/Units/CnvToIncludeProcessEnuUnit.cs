/*
 * Builds a fixed, in-memory catalogue of audit processes, where each process holds a list of
 * controls and a list of risks, and each risk names the controls meant to cover it. EnuProcesses
 * appends eight process models to the list it receives, in a set order. After adding each process
 * it calls AddsourceandCtif to create that process's two child lists, and every control and risk
 * that follows goes into whichever pair of lists that call last handed back. Risks reach their
 * controls only through identifier strings stored in CtrlRefs, never through object references.
 * The static constructor forces the type initialisers of the units this class depends on to run,
 * then calls initialization.
 */
using MvModelUnit;
using Borland.Delphi;
using Borland.Vcl;
using MvAuditStepModelsUnit;

namespace CnvToIncludeProcessEnuUnit.Units
{
  ///<summary>
  /// Global class to represent the Delphi unit: CnvToIncludeProcessEnuUnit
  ///</summary>
  public sealed class CnvToIncludeProcessEnuUnit
  {

    /// <summary>
    /// The runtime runs this at most once, before the first static member of the class is touched,
    /// so EnuProcesses never runs before these units have been initialised. Each
    /// RunClassConstructor call runs that type's static constructor now if it has not yet run. If
    /// it has already run, the call returns without doing anything. So the listed order only
    /// decides which initialiser runs first among units that nothing has touched earlier.
    /// </summary>
    static CnvToIncludeProcessEnuUnit()
    {
      // The Delphi System unit is forced first, so its type initialiser has finished before any of
      // the VCL or model units below start theirs.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      // Names this class itself, whose static constructor is the code executing at this moment.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CnvToIncludeProcessEnuUnit).TypeHandle);
      // The VCL Windows unit is listed only for its initialiser; no member of this class calls
      // into it directly.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      // MvModelUnit defines TMd, the model type whose AddModel method is used by every step of
      // EnuProcesses and AddsourceandCtif. Forcing it here makes its static setup complete before
      // the first AddModel call.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
      // MvAuditStepModelsUnit supplies TProcessMd, TCtrlMd, TWcgwMd and the TTypeOfControl values
      // constructed throughout EnuProcesses, so its initialiser is forced alongside the base model
      // unit.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
      // SysUtils is forced after the model units. If something has already initialised it, this
      // call returns at once and costs nothing further.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      // Classes is the last dependency forced before the class's own setup step runs.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

      // Runs only after every dependency listed above has been forced. Anything later placed in
      // initialization() can therefore rely on those units having finished their static setup. Its
      // body has no statements.
      initialization();
    }

    /// <summary>
    /// Gives one process its two child containers: a model named "control-list" and a model named
    /// "wcgw-list", each added to ProcessMd with true as the second AddModel argument. Both results
    /// come back through the ref parameters and overwrite whatever the caller's variables held.
    /// This is how EnuProcesses switches its shared CtrlListMd and WcgwListMd from one process to
    /// the next. A caller that skips this call keeps filling the previous process's lists.
    /// </summary>
    internal static void AddsourceandCtif(MvAuditStepModelsUnit.TProcessMd ProcessMd, ref MvModelUnit.TMd CtrlListMd, ref MvModelUnit.TMd WcgwListMd)
    {
      // Whatever AddModel returns becomes the caller's control list. A null ProcessMd throws
      // NullReferenceException here, before either list is created or either ref variable changes.
      CtrlListMd = ProcessMd.AddModel(new MvModelUnit.TMd("control-list"), true);
      // Assigned only after the control list. If the first AddModel throws, neither ref variable
      // changes, so the caller's variables still point at the previous process's lists.
      WcgwListMd = ProcessMd.AddModel(new MvModelUnit.TMd("wcgw-list"), true);
    }

    /// <summary>
    /// Original delphi name: EnuProcesses
    /// Original name: EnuProcesses
    /// From Delphi code:
    /// 	(*!------------------------------------------------
    /// 	 * enumerates all possible audit processes
    /// 	 * for Mv2because we wnat a new hiearchical model
    /// 	 * to avoid several parsing in order to populate the tree from
    /// 	 * the CTIF meta-model
    /// 	 * @version 1.0
    /// 	 * @param: TMd AuditProcessList the model containing all classes
    /// 	 *-----------------------------------------------*)
    /// 	procedure EnuProcesses(AuditProcessList: TMd);
    /// </summary>
    public static void EnuProcesses(MvModelUnit.TMd AuditProcessList)
    {   
      // Starts as null and stays null until AddsourceandCtif fills it through ref. A control added
      // before that call would dereference null and throw NullReferenceException.
      TMd CtrlListMd = null;
      // Same lifecycle as CtrlListMd. It is reassigned together with it by every AddsourceandCtif
      // call, so both always belong to the same process.
      TMd WcgwListMd = null;
      // Holds the process model most recently appended to AuditProcessList. It is overwritten at
      // the start of each of the eight sections, and its only use is as the parent passed to
      // AddsourceandCtif.
      TProcessMd ProcessMd = null;
      // Always refers to the risk most recently added. Every CtrlRefs.Add that follows applies to
      // it, so moving a reference line above a different TWcgwMd line silently attaches that
      // control to another risk.
      TWcgwMd WcgwMd = null;

      // First of eight processes, each built with the same shape: a name given twice and the
      // string "p1". The explicit cast throws InvalidCastException if AddModel returns a model
      // that is not a TProcessMd. A null AuditProcessList throws NullReferenceException here,
      // before anything is added. Nothing checks whether the list already holds these processes,
      // so what a second call to EnuProcesses produces depends on AddModel.
      ProcessMd = (TProcessMd)AuditProcessList.AddModel(new MvAuditStepModelsUnit.TProcessMd("IT-PROCESS", "IT-PROCESS", "p1"), true);
      
      
      // Must run after ProcessMd is set and before any control or risk is added. Otherwise the IT
      // controls would go to null lists here, and in later sections to the previous process's
      // lists.
      AddsourceandCtif(ProcessMd, ref CtrlListMd, ref WcgwListMd);
      
      //////{ IT PROCESS ///////////////////////////////////////////////////////////////////////////////
      CtrlListMd.AddModel(new TCtrlMd("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}", "Det foretas daglig sikkerhetskopi av endret data", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk foretas en daglig sikkerhetskopiering av endret data"), true);
      // TCtrlMd takes an identifier in braced GUID form, a short label, two flags passed as false,
      // a TTypeOfControl value, a third flag passed as false, and a longer check instruction.
      // Every one of the thirteen IT controls uses PROCEDURAL. The identifier is the key that
      // risks cite in CtrlRefs. This control is cited by four IT risks, starting with the
      // operating-system risk {440375A4…}.
      CtrlListMd.AddModel(new TCtrlMd("{919076F5-52FB-4C14-B198-286591FC8AC0}", "Det foretas ukentlig sikkerhetskopi av samtlige data", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk foretas en ukentlig sikkerhetskopiering av samtlige data"), true);
      // Identifier {C1E29711…} is cited by four IT risks, among them both the "Strømbrudd" and
      // "Nettverksfeil" risks. Changing the string here without changing those references would
      // break every one of those links.
      CtrlListMd.AddModel(new TCtrlMd("{C1E29711-8E58-46F8-B254-5F95E6C61540}", "Det er aktivert automatisk sikkerhetslagring", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at automatisk sikkerhetslagring er aktivert"), true);
      CtrlListMd.AddModel(new TCtrlMd("{29AB1166-F567-4DC5-84CA-E7583F45AFD6}", "Det utføres automatisk lagring før importering av data", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det utføres automatisk lagring, før importering av data"), true);
      CtrlListMd.AddModel(new TCtrlMd("{6786F606-A6DA-466C-B505-46D250809383}", "Det er regelmessig oppgradering av programvaren", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk foretas regelmessig oppgradering av programvaren"), true);
      // The longest label in this section. Labels and instructions are free text handed straight
      // to the constructor; nothing in this method reads them back.
      CtrlListMd.AddModel(new TCtrlMd("{FFBF109D-0FAC-4B52-8701-F0F00A0C011A}", "Mottak av datafiler skjer i form av universale filformat eller samme filformatet som eget program", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at mottatt fil er universelt filformat eller benyttet programs eget filformat"), true);
      CtrlListMd.AddModel(new TCtrlMd("{3293B7F0-ACCF-4FA1-B471-DAF7B902ABB7}", "Det finnes et varslingssystem hvor kun programvare ansvarlig har muligheten til å installere nødvendig programvare", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at varslingssystemet faktisk fungerer og at ikke alle har tilgang til å installere programvarer"), true);
      // {D591FF00…} is cited by two risks: the one about deviations not being followed up, and the
      // one about unauthorised access. Its one control record therefore serves more than one risk
      // in the same process.
      CtrlListMd.AddModel(new TCtrlMd("{D591FF00-2F93-4E16-9408-B2B6AEE55589}", "Det er en bestemt person som har ansvaret for endringshåndtering, feilrapportering og avvikshåndtering", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk er en person som har ansvaret for endringshåndtering, feilrapportering og avvikshåndtering"), true);
      CtrlListMd.AddModel(new TCtrlMd("{949EC1F5-706D-4A4B-87FD-BF436E670207}", "Det eksisterer tilgangskontroll", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk eksisterer en tilgangskontroll"), true);
      CtrlListMd.AddModel(new TCtrlMd("{2423888B-DD71-4257-B98B-3363C72FDC0B}", "Det er noen som er ansvarlig for evaluering og oppdatering av tilgangskontroll", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk er noen som er ansvarlig for evaluering og oppdatering av tilgangskontroll"), true);
      CtrlListMd.AddModel(new TCtrlMd("{2A621B29-A757-4073-8ADC-FD28427DE3CF}", "Når en avviksrapport eller feilrapport ikke blir fulgt opp innen en viss tid vil de bli sendt til en annen person høyere i hierarkiet", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at ubehandlet avviksrapport eller feilrapport faktisk blir sendt til en annen person høyere i hierarkiet"), true);
      CtrlListMd.AddModel(new TCtrlMd("{A64D39CF-66CC-4282-9254-DD6210CE7D02}", "Det er mulig å lagre lokalt", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det er mulig å lagre lokalt"), true);
      // Thirteenth and last IT control. Because risks cite controls only by string, nothing in
      // this method checks that a cited identifier belongs to a control that was actually added. A
      // mistyped GUID in a CtrlRefs line would pass here without any error.
      CtrlListMd.AddModel(new TCtrlMd("{EF050C5A-E34A-46DF-971E-4A848A703628}", "Datamaskiner med bransjestandard maskinvare benyttes", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at brasjestandard programvare er brukt"), true);

      // TWcgwMd takes an identifier, a label, two flags passed as false, and a trailing string
      // that is empty for every IT risk but holds comma-separated codes in later sections. The
      // result is cast back and kept in WcgwMd so the CtrlRefs lines below can reach it. A result
      // that is not a TWcgwMd would throw InvalidCastException.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{440375A4-AC44-4F5B-B8A5-BFEC336EBE16}", "Operativsystemet krasjer", false, false, ""), true);
      // Each Add stores one control identifier against the current risk. This first risk ends with
      // two references, the daily and the weekly backup controls.
      WcgwMd.CtrlRefs.Add("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}");
      WcgwMd.CtrlRefs.Add("{919076F5-52FB-4C14-B198-286591FC8AC0}");
      // Reassigning WcgwMd ends the reference list of the previous risk; from here on, Add calls
      // attach to {76E07B4C…}.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{76E07B4C-12D2-420D-9117-443B4BFF83EF}", "Programmet krasjer", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{C1E29711-8E58-46F8-B254-5F95E6C61540}");
      WcgwMd.CtrlRefs.Add("{29AB1166-F567-4DC5-84CA-E7583F45AFD6}");
      // This risk collects four references: the two backup controls plus the two automatic-save
      // controls. Its CtrlRefs therefore ends as those four strings, in that order.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{2A51FCA2-64C6-44FB-AC03-BE4BE1F8C8D9}", "Egenprodusert fil fremstår uleselig etter lagring(korrekt)", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}");
      WcgwMd.CtrlRefs.Add("{919076F5-52FB-4C14-B198-286591FC8AC0}");
      WcgwMd.CtrlRefs.Add("{C1E29711-8E58-46F8-B254-5F95E6C61540}");
      WcgwMd.CtrlRefs.Add("{29AB1166-F567-4DC5-84CA-E7583F45AFD6}");
      // References two controls, the software-upgrade one {6786F606…} and the file-format one
      // {FFBF109D…}. Neither of them is cited by any other IT risk.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{BAE7E693-DBE6-4477-BC98-D37C40DEB822}", "Mottatt fil fremstår som uleselig", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{6786F606-A6DA-466C-B505-46D250809383}");
      WcgwMd.CtrlRefs.Add("{FFBF109D-0FAC-4B52-8701-F0F00A0C011A}");
      // A single-reference risk. Its only cited control, {3293B7F0…}, covers who may install
      // software.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E04E1352-BA59-4AA9-93EF-40D1E443E7E7}", "Driftsavvik som skyldes oppgradering/installasjon av programvare", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{3293B7F0-ACCF-4FA1-B471-DAF7B902ABB7}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{884F077F-B51C-4419-8420-B77A79AB4F0C}", "Ved driftsavvik, blir ikke avvikene fulgt opp", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{D591FF00-2F93-4E16-9408-B2B6AEE55589}");
      // Carries three references. The third, {D591FF00…}, is shared with the preceding risk, so
      // one control can appear in several CtrlRefs lists within a process.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{761422A7-54D2-48B4-A69D-4654EB00584D}", "Uvedkommende har tilgang til datasystemet og tilhørende registrert data", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{949EC1F5-706D-4A4B-87FD-BF436E670207}");
      WcgwMd.CtrlRefs.Add("{2423888B-DD71-4257-B98B-3363C72FDC0B}");
      WcgwMd.CtrlRefs.Add("{D591FF00-2F93-4E16-9408-B2B6AEE55589}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{18F9DD23-55CA-49D0-8034-CD8C11616425}", "Avviks- og feilrapporteringene blir ikke fulgt opp", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{2A621B29-A757-4073-8ADC-FD28427DE3CF}");
      // Cites the daily backup control and the automatic-save control. {D4B9FE27…} is now
      // referenced by its third risk in this section.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{F5A4E6AF-3C20-452F-96F2-6B72B0BB0AEE}", "Strømbrudd", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}");
      WcgwMd.CtrlRefs.Add("{C1E29711-8E58-46F8-B254-5F95E6C61540}");
      // Cites {C1E29711…} for the fourth time in this section, together with the local-save
      // control {A64D39CF…}, which no other IT risk references.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{5F31BA84-5B84-4948-A21C-902B98A7734C}", "Nettverksfeil", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{C1E29711-8E58-46F8-B254-5F95E6C61540}");
      WcgwMd.CtrlRefs.Add("{A64D39CF-66CC-4282-9254-DD6210CE7D02}");
      // The only risk that cites {EF050C5A…}, the last control added above.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{B41738E2-5CCC-4710-952A-2433F4712C43}", "Mottatt data framstår som uleselig", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{EF050C5A-E34A-46DF-971E-4A848A703628}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0BC37649-DA42-4934-A3A0-259C7530EFF1}", "Lagringsmedium feil", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}");
      WcgwMd.CtrlRefs.Add("{919076F5-52FB-4C14-B198-286591FC8AC0}");
      // Final IT risk. Like the storage-medium risk just before it, it cites exactly the two
      // backup controls. That brings {D4B9FE27…} to five citing risks and {919076F5…} to four.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{F92CFF1F-705D-4CCF-B763-3F0B71FE6A14}", "Fysisk skade på maskinvaren", false, false, ""), true);
      WcgwMd.CtrlRefs.Add("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}");
      WcgwMd.CtrlRefs.Add("{919076F5-52FB-4C14-B198-286591FC8AC0}");

      //////}
      //////{ ACCOUNTING PROCESS ///////////////////////////////////////////////////////////////////////////////

      ProcessMd = (TProcessMd)AuditProcessList.AddModel(new MvAuditStepModelsUnit.TProcessMd("ACCOUNTING", "ACCOUNTING", "p1"), true);
      
      
      // Switches CtrlListMd and WcgwListMd to fresh lists under ACCOUNTING. Every control and risk
      // from here until the next switch belongs to this process.
      AddsourceandCtif(ProcessMd, ref CtrlListMd, ref WcgwListMd);

      // Thirty-one accounting controls follow, and every one uses ANALYTICAL. This
      // budget-follow-up control {D754F83B…} is cited by twelve accounting risks. Other processes
      // that have a control with the same label give it a different identifier, so references
      // never cross process boundaries.
      CtrlListMd.AddModel(new TCtrlMd("{D754F83B-826B-41EC-863D-59D0BD499FB2}", "Detaljert budsjettoppfølging", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt detaljert budjettoppfølging"), true);
      // {8DCF47D5…} is the most cited accounting control, with sixteen risks referencing it.
      CtrlListMd.AddModel(new TCtrlMd("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}", "Sammenligning av periodens tall mot foregående periode", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt sammenligning av periodens tall mot foregående periode"), true);
      CtrlListMd.AddModel(new TCtrlMd("{1B9DFFF0-15FB-4B59-A5A5-7739DA750B64}", "Gjennomgang av avsetning for tap på fordring og nedskriving", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt en gjennomgang av avsetning for tap på fordring og nedskriving"), true);
      CtrlListMd.AddModel(new TCtrlMd("{15B6E145-67FA-4F8B-B697-B2CFC9B81036}", "Sammenligning av periodens avsetning for tap på fordring mot foregående år", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt sammenligning av periodens avsetning for tap på fordring mot foregående år"), true);
      CtrlListMd.AddModel(new TCtrlMd("{025FC851-8E34-4CA7-8CC7-F33BAA27ACB7}", "Gjennomgang av periodens ned- og avskrivning", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt gjennomgang av periodens ned- og avskrivning"), true);
      CtrlListMd.AddModel(new TCtrlMd("{334080D6-2B85-40B0-A352-83BE99C67F84}", "Sammenligning av periodens avsetning mot foregående periode", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt sammenligning av periodens avsetnings mot foregående periode"), true);
      CtrlListMd.AddModel(new TCtrlMd("{E8859541-BB67-4415-B2C3-77909A4AB60A}", "Gjennomgang av bokført verdi av andre langsiktige fordringer/finansielle eiendeler i fremmed valuta mot kurs ved periodens slutt", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt gjennomgang av bokført verdi av andre langsiktige fordringer/finansielle eiendeler i fremmed valuta mot kurs ved periodens slutt"), true);
      CtrlListMd.AddModel(new TCtrlMd("{F868CE22-CBA9-4562-B771-A4CA8D5A94E7}", "Gjennomgang av bokført verdi av andre langsiktig gjeld i fremmed valuta mot kurs ved periodens slutt", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt gjennomgang av bokført verdi av andre langsiktig gjeld i fremmed valuta mot kurs ved periodens slutt"), true);
      CtrlListMd.AddModel(new TCtrlMd("{8CFE1378-9E09-4928-A280-E6D58688CC90}", "Kontroll av arbeidsgiveravgiftsavstemming", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av arbeidsgiveravgiftsavstemming"), true);
      CtrlListMd.AddModel(new TCtrlMd("{9BCCBDD6-B5EA-43E0-84C6-C21F9D702963}", "Kontroll av feriepengeavstemming", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av feriepengeavstemming"), true);
      CtrlListMd.AddModel(new TCtrlMd("{72B4BEB4-2872-4FBD-913D-383AFBDFB611}", "Bankavstemming", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt bankavstemming"), true);
      CtrlListMd.AddModel(new TCtrlMd("{76E74F8C-C3A3-455B-9BF3-8DCF2F097186}", "Gjennomgang av periodens tilgang og avgang av driftsmidler", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt gjennomgang av periodens tilgang og avgang av driftsmidler"), true);
      CtrlListMd.AddModel(new TCtrlMd("{FD60A606-4B75-469B-AC1B-3B96B4837B49}", "Opptelling og avstemming av kassebeholdning mot regnskapet", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt opptelling og avstemming av kassebeholdning mot regnskapet"), true);
      CtrlListMd.AddModel(new TCtrlMd("{66297618-4F10-415C-8124-3CEDD6D52F7E}", "Spesifisere kreditsaldo på en egen liste, og vurdere nødvendighet for å reklassifisere kreditsaldoene", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir spesifisert kreditsaldo på en egen liste, og vurdert nødvendigheten for å klassifisere debetsaldoene"), true);
      // The check-instruction argument may be an empty string. Four accounting controls pass one,
      // starting with this one. The constructor is called the same way, so an empty instruction
      // needs no special handling here.
      CtrlListMd.AddModel(new TCtrlMd("{7ECFF7F0-AD6D-4E7A-806B-79B6A7810EE6}", "Gjennomgang av avsetning for tap på fordring", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, ""), true);
      // The label and the instruction describe different balance types. They are two independent
      // strings, and nothing here keeps them consistent.
      CtrlListMd.AddModel(new TCtrlMd("{1658A119-1025-429D-A333-69541C4A2B04}", "Gjennomgang av bokført verdi av kundefordring i fremmed valuta mot kurs ved periodens slutt", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt gjennomgang av bokført verdi av leverandørgjeld i fremmed valuta mot kurs ved periodens slutt"), true);
      CtrlListMd.AddModel(new TCtrlMd("{D2A7C03E-ED70-42E1-968C-59833599C9EE}", "Avstemming mellom reskontro og hovedbok", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, ""), true);
      CtrlListMd.AddModel(new TCtrlMd("{61AA8F32-2B25-4D78-924C-C658829838EF}", "Spesifisere debetsaldo på en egen liste, og vurdere nødvendigheten for å klassifisere debetsaldoene", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, ""), true);
      CtrlListMd.AddModel(new TCtrlMd("{491BDD4A-37AA-4164-8AA1-5BE7F1DB0F36}", "Gjennomgang av bokført verdi av leverandørgjeld i fremmed valuta mot kurs ved periodens slutt", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, ""), true);
      CtrlListMd.AddModel(new TCtrlMd("{AD844446-4FB6-49A6-AAB7-16051415A4C7}", "Kontroll av merverdiavgiftsavstemming", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av merverdiavgift"), true);
      CtrlListMd.AddModel(new TCtrlMd("{4AC3F82F-272E-431A-9D48-E678F2AE6369}", "Varetelling", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt varetelling"), true);
      CtrlListMd.AddModel(new TCtrlMd("{65D5C992-41CA-480D-AB17-794238A9EC46}", "Avstemming av telleresultat og hovedbok", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt avstemming av telleresultat og hovedbok"), true);
      CtrlListMd.AddModel(new TCtrlMd("{F53BDB48-3C70-4D9D-A7E5-94B4A01E0E8E}", "Gjennomgang av ukuransavsetning", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt gjennomgang av ukuransavsetning"), true);
      CtrlListMd.AddModel(new TCtrlMd("{673D4FD7-7D2B-4157-854A-6F138E1EDF08}", "Avstemming mellom anleggsregister og hovedbok", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt avstemming mellom anleggsregister og hovedbok"), true);
      CtrlListMd.AddModel(new TCtrlMd("{F8B250B8-DCD8-4339-80C0-225D38AD8DEF}", "Gjennomgang av skatteberegningen", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt gjennomgang av skatteberegningen"), true);
      CtrlListMd.AddModel(new TCtrlMd("{88613EC8-7A4C-4CFB-B944-0BC3A2C3249D}", "Gjennomgang av bokført verdi av konsern mellomværende i fremmed valuta mot kurs ved periodens slutt", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt gjennomgang av bokført verdi av konsern mellomværende i fremmed valuta mot kurs ved periodens slutt"), true);
      CtrlListMd.AddModel(new TCtrlMd("{A0C07C97-079F-4258-9419-42A01AB3C5C3}", "Avstemming av bokført verdi mot bekreftelse fra andre konsernselskaper", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt avstemming av bokført verdi mot bekreftelse fra andre konsernselskaper"), true);
      CtrlListMd.AddModel(new TCtrlMd("{27E9BF2B-FD4A-43EA-AE67-359B83281AD4}", "Avstemming av periodens endring i egenkapital med de formelle vedtakene", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt avstemming av periodens endring i egenkapital med de formelle vedtakene"), true);
      CtrlListMd.AddModel(new TCtrlMd("{70911235-003F-48C3-AA1B-5960D2BC50D1}", "Gjennomgang av resultatdisponering beregning", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt gjennomgang av resultatdisponerings beregning"), true);
      CtrlListMd.AddModel(new TCtrlMd("{5EAA2D5F-91E6-451C-A4BF-23DE8E21014F}", "Avstemming av bokførte verdier mot aktuarberegningen", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt avstemming av bokførte verdier mot aktuarberegningen"), true);
      // Thirty-first and last accounting control. It is cited only by the management-estimates
      // risk at the end of the section.
      CtrlListMd.AddModel(new TCtrlMd("{71664C27-A5C5-4735-87B6-5E7602A87ACB}", "Sammenlign benyttet estimat med eksterne/uavhengig estimat", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir sammenlignet"), true);

      // From this section on, the trailing argument is a comma-separated list of codes such as
      // "d4,d5,d9". It is passed through as one string; this method neither splits nor validates
      // it.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{F379CEF8-4343-47AE-85BD-88DE9B232CE9}", "Ikke alle kortsiktige fordringer (utover kundefordringer) eller periodiseringer blir bokført", false, false, "d4,d5,d9"), true);
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0AF3EB41-5A23-4810-A711-EC3AE28C7946}", "Andre kortsiktige fordringer er feil verdsatt", false, false, "d4,d5"), true);
      WcgwMd.CtrlRefs.Add("{1B9DFFF0-15FB-4B59-A5A5-7739DA750B64}");
      WcgwMd.CtrlRefs.Add("{15B6E145-67FA-4F8B-B697-B2CFC9B81036}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{98A85DF3-2083-47CB-B6B5-89F7043EC99A}", "Ikke all kortsiktig gjeld (utover kundefordring) eller periodiseringer blir bokført", false, false, "d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{D083F73F-B654-4672-8420-F6EE3B589F6A}", "Andre langsiktige fordringer/finansielle eiendeler er feil verdsatt", false, false, "d5,d6"), true);
      WcgwMd.CtrlRefs.Add("{025FC851-8E34-4CA7-8CC7-F33BAA27ACB7}");
      WcgwMd.CtrlRefs.Add("{334080D6-2B85-40B0-A352-83BE99C67F84}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{8CB89871-68A8-4C5F-B4F1-6BA8CBED9B56}", "Ikke alle langsiktige fordringer/finansielle eiendeler blir bokført", false, false, "d4,d5,d9"), true);
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd.CtrlRefs.Add("{E8859541-BB67-4415-B2C3-77909A4AB60A}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{15930EA8-68E5-4812-94F4-99B8E9DE1CC7}", "Andre langsiktig gjeld er feil verdsatt", false, false, "d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd.CtrlRefs.Add("{F868CE22-CBA9-4562-B771-A4CA8D5A94E7}");
      // The trailing string holds seven codes here, the longest list in this section. It is shared
      // by several tax and duty risks, for example the holiday-pay one that follows.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{FAEEEEF8-5D12-42B1-8EF3-603EA5B8202D}", "Arbeidsgiveravgift er uriktig beregnet og rapportert", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{8CFE1378-9E09-4928-A280-E6D58688CC90}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0A6F4D90-8B14-4C0F-97F8-4B13977C62ED}", "Skyldig feriepenger er uriktig beregnet/utført", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{9BCCBDD6-B5EA-43E0-84C6-C21F9D702963}");
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{6B150DF5-5B0F-40E4-9000-3DEA16614C02}", "Det er avvik mellom bokførte bankmidler og det reelle forholdet", false, false, "d1,d2,d4,d5,d8"), true);
      WcgwMd.CtrlRefs.Add("{72B4BEB4-2872-4FBD-913D-383AFBDFB611}");
      // Same label as a later accounting risk, but with a different identifier, a different code
      // string ("d1,d2,d3,d4,d5,d6,d9" against "d1,d2,d3,d4,d6,d9") and three references against
      // four. The identifier, not the label, tells the two apart.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E15995FB-7972-4F0C-A896-51F1F9428A73}", "Bokførte verdier er ikke reelle", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{76E74F8C-C3A3-455B-9BF3-8DCF2F097186}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{56D4AD87-3611-49F6-8E4D-8072094EB4EE}", "Bokførte verdier er feil periodisert", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{76E74F8C-C3A3-455B-9BF3-8DCF2F097186}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      // Label reused by a later risk {E4C3860E…}. Both cite {025FC851…}, but this one adds
      // {334080D6…} while the later one adds {8DCF47D5…}.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{13B916D7-90C8-412F-9FD9-3C9ADF9DEF3C}", "Driftsmidler er feil verdsatt", false, false, "d3,d4,d5,d6"), true);
      WcgwMd.CtrlRefs.Add("{025FC851-8E34-4CA7-8CC7-F33BAA27ACB7}");
      WcgwMd.CtrlRefs.Add("{334080D6-2B85-40B0-A352-83BE99C67F84}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{72ADE2EB-B111-4F08-BE9B-914E56F20B0F}", "Det er avvik mellom bokført kassebeholdning og det reelle forholdet", false, false, "d1,d2,d4,d5,d8"), true);
      WcgwMd.CtrlRefs.Add("{FD60A606-4B75-469B-AC1B-3B96B4837B49}");
      // Cites one control, {66297618…}. Its code string "d5,d7,d8,d10" is the same as that of the
      // matching supplier-debt risk further down.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{A3E146F1-BB98-42AD-8022-1693DABEBC9E}", "Presentert kundefordring er for lav, da kreditsaldo blir bokført i samme regnskapslinje", false, false, "d5,d7,d8,d10"), true);
      WcgwMd.CtrlRefs.Add("{66297618-4F10-415C-8124-3CEDD6D52F7E}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{DED9B8C5-669C-4C47-B547-414754B68736}", "Kundefordringen er feil verdsatt (avsetning for tap på fordring er feil vurdert)", false, false, "d5"), true);
      WcgwMd.CtrlRefs.Add("{7ECFF7F0-AD6D-4E7A-806B-79B6A7810EE6}");
      WcgwMd.CtrlRefs.Add("{15B6E145-67FA-4F8B-B697-B2CFC9B81036}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{A32E881E-21BA-4E31-ADFB-A5D5873D0F26}", "Kundefordringen er feil verdsatt", false, false, "d5"), true);
      WcgwMd.CtrlRefs.Add("{1658A119-1025-429D-A333-69541C4A2B04}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{285BDAF1-4614-4CBB-9D81-9A45A7902CC4}", "Ikke alle posteringer i reskontro blir overført til balansen", false, false, "d1,d4,d8,d11"), true);
      WcgwMd.CtrlRefs.Add("{D2A7C03E-ED70-42E1-968C-59833599C9EE}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{1AE82010-0ECF-419E-91D2-A400BFAD89F1}", "Presentert leverandørgjeld er for lav, da debetsaldo blir bokført i samme regnskapslinje", false, false, "d5,d7,d8,d10"), true);
      WcgwMd.CtrlRefs.Add("{61AA8F32-2B25-4D78-924C-C658829838EF}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{17995C67-70A4-4B73-AD5F-D526EF25C66D}", "Leverandørgjeld er feil verdsatt", false, false, "d5"), true);
      WcgwMd.CtrlRefs.Add("{491BDD4A-37AA-4164-8AA1-5BE7F1DB0F36}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{FB7C55B5-8B0C-46C2-8C59-0F1621CB108A}", "Merverdiavgift er uriktig beregnet og rapporter", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{AD844446-4FB6-49A6-AAB7-16051415A4C7}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3F00CAA1-CD66-497C-8067-38C17F7D1585}", "Skyldig bonus er uriktig beregnet/utført", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{2DF6B2D6-30EA-4527-A21C-40AF8262A3DD}", "Det er avvik mellom eksisterende og bokførte varer i periodens slutt", false, false, "d1,d4"), true);
      WcgwMd.CtrlRefs.Add("{4AC3F82F-272E-431A-9D48-E678F2AE6369}");
      WcgwMd.CtrlRefs.Add("{65D5C992-41CA-480D-AB17-794238A9EC46}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{85336829-51E5-449D-A214-8CF3AB15F1EF}", "Varelager er feil verdsatt", false, false, "d5,d8"), true);
      WcgwMd.CtrlRefs.Add("{F53BDB48-3C70-4D9D-A7E5-94B4A01E0E8E}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      // Label matches the earlier risk {E15995FB…}. This entry cites a fourth control,
      // {673D4FD7…}, the fixed-asset register reconciliation.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{1F3D753A-4652-4A94-AFC8-9633657437B1}", "Bokførte verdier er ikke reelle", false, false, "d1,d2,d3,d4,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{76E74F8C-C3A3-455B-9BF3-8DCF2F097186}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      WcgwMd.CtrlRefs.Add("{673D4FD7-7D2B-4157-854A-6F138E1EDF08}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{475F4E47-82E7-40E0-B3AF-3C53A3128F5F}", "Bokførte verdier er feil periodisert", false, false, "d1,d2,d3,d4,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{76E74F8C-C3A3-455B-9BF3-8DCF2F097186}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      WcgwMd.CtrlRefs.Add("{673D4FD7-7D2B-4157-854A-6F138E1EDF08}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E4C3860E-2394-44D0-919E-D9DAA7DFF539}", "Driftsmidler er feil verdsatt", false, false, "d3,d4,d5,d6"), true);
      WcgwMd.CtrlRefs.Add("{025FC851-8E34-4CA7-8CC7-F33BAA27ACB7}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{693B7877-3956-455E-9143-510F8BF239E9}", "Skyldig betalbar skatt er uriktig beregnet/utført", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{F8B250B8-DCD8-4339-80C0-225D38AD8DEF}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{882217F0-71E9-4B5B-B0A1-7152A5A0F591}", "Utsatt skattegjeld/skattefordel er uriktig beregnet/bokført", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{F8B250B8-DCD8-4339-80C0-225D38AD8DEF}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      // Cites four controls, two general ones and the two group-balance controls {88613EC8…} and
      // {A0C07C97…}. The label is passed exactly as written.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E02B9117-5837-4891-8DFE-807FC617BA91}", "Mellomværende med andre konsernselskaper er feil verdsatt(bokført", false, false, "d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      WcgwMd.CtrlRefs.Add("{88613EC8-7A4C-4CFB-B944-0BC3A2C3249D}");
      WcgwMd.CtrlRefs.Add("{A0C07C97-079F-4258-9419-42A01AB3C5C3}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E218F963-BD34-4401-A5A4-28A4AB7F8F91}", "Bokført egenkapital er feil", false, false, "d4,d5"), true);
      WcgwMd.CtrlRefs.Add("{27E9BF2B-FD4A-43EA-AE67-359B83281AD4}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{11A6E732-98E5-412C-8536-03828EAE2A8A}", "Beregnet og bokført resultatdisponering er feil", false, false, "d4,d5"), true);
      WcgwMd.CtrlRefs.Add("{70911235-003F-48C3-AA1B-5960D2BC50D1}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{AA38A5BB-A2B6-43AF-B21A-3223E6E47FF5}", "Bokført pensjonsforpliktelser/pensjonsmidler er feil", false, false, "d1,d2,d4,d5"), true);
      WcgwMd.CtrlRefs.Add("{5EAA2D5F-91E6-451C-A4BF-23DE8E21014F}");
      // Thirty-third and last accounting risk. Its three references are the two widely shared
      // analytical controls plus the estimate-comparison control.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{7B46D664-DB6F-4975-BF1E-27DAAD2A50EA}", "Estimatene som ledelsen benytter er feil", false, false, "d3,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}");
      WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}");
      // Last reference in ACCOUNTING. The next statement starts a new process, after which WcgwMd
      // is no longer touched until a new risk is added.
      WcgwMd.CtrlRefs.Add("{71664C27-A5C5-4735-87B6-5E7602A87ACB}");

      //////}
      //////{ PURCHASE PROCESS ///////////////////////////////////////////////////////////////////////////////

      ProcessMd = (TProcessMd)AuditProcessList.AddModel(new MvAuditStepModelsUnit.TProcessMd("PURCHASE", "PURCHASE", "p1"), true);
      // Gives PURCHASE its own control and risk lists. Without this call, the purchase entries
      // below would be appended to the accounting lists.
      AddsourceandCtif(ProcessMd, ref CtrlListMd, ref WcgwListMd);

      // Twenty-three purchase controls follow. Unlike accounting, this section mixes ANALYTICAL
      // with PROCEDURAL and MIX values.
      CtrlListMd.AddModel(new TCtrlMd("{CFBE07D0-5973-42F9-B440-7BC32B64140D}", "Kontroll av registrert beløp mot ordrebekreftelse/bestillng", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av registrert beløp mot ordrebekreftelse/bestilling"), true);
      CtrlListMd.AddModel(new TCtrlMd("{ED41CEBF-8C3F-4B70-B548-711875B6EF2B}", "Kontroll av pakksedler mot mottatte varer", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av pakksedler mot mottatte varer"), true);
      // One of three PROCEDURAL controls in PURCHASE. It is cited only by the risk about goods
      // receipts being registered without goods arriving.
      CtrlListMd.AddModel(new TCtrlMd("{00884F47-C531-4F07-90FA-4F8A1FC691E6}", "Arbeidsdeling (forskjellige personer som bestiller og mottar varer)", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk blir foretatt arbeidsdeling (forskjellige personer som bestiller og mottar varer"), true);
      CtrlListMd.AddModel(new TCtrlMd("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}", "Detaljerte bruttofortjenesteanalyser", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt detaljerte bruttofortjenesteanalyser"), true);
      // Has the same label as the accounting control {D754F83B…} but its own identifier. Purchase
      // risks therefore cite {5B858425…}, nine of them in all.
      CtrlListMd.AddModel(new TCtrlMd("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}", "Detaljert budsjettoppfølging", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt detaljert budsjettoppfølging"), true);
      CtrlListMd.AddModel(new TCtrlMd("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}", "Varetelling", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt varetelling"), true);
      CtrlListMd.AddModel(new TCtrlMd("{96D44A79-756F-4192-BA93-384324F370C2}", "Kontroll av registerte varemottak mot pakksedler", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av registrerte varemottak mot pakksedler"), true);
      // The only purchase control typed MIX. The risk about received goods not being registered
      // cites it.
      CtrlListMd.AddModel(new TCtrlMd("{68480962-CFEA-44FF-A3B6-CC6E19953A4C}", "Gjennomgang og oppfølging av åpne bestillinger", false, false, MvAuditStepModelsUnit.TTypeOfControl.MIX, false, "Kontroller at det faktisk blir foretatt gjennomgang og oppfølging av åpne bestillinger"), true);
      CtrlListMd.AddModel(new TCtrlMd("{06A61EBD-5E03-457D-9C8F-B7CAA6CC11C0}", "Kontroll av leveranse mot bestilling", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av leveranse mot bestilling"), true);
      CtrlListMd.AddModel(new TCtrlMd("{1759E63E-A559-4F1B-80EE-D5549FA71164}", "Kontroll av faktura mot pakkseddel", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av faktura mot pakkseddel"), true);
      CtrlListMd.AddModel(new TCtrlMd("{0426DAF7-5C6E-4F7F-903F-97AC2DE750DC}", "Kontroll av like fakturaer", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av like fakturaer"), true);
      CtrlListMd.AddModel(new TCtrlMd("{360DA651-3623-4CBF-8230-EF7E0D54D0EC}", "Attestasjon av fakturaene", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt attestasjon av fakturaene"), true);
      CtrlListMd.AddModel(new TCtrlMd("{5F51EA44-9178-43F7-A8D2-D2B632807080}", "Automatisk kontroll av dupliserte fakturanummer", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk blir foretatt automatisk kontroll av dupliserte fakturanummer"), true);
      CtrlListMd.AddModel(new TCtrlMd("{A6758C3A-E680-411F-9630-B889023E3550}", "Gjennomgang av rapporter, ufakturerte pakksedler", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt gjennomgang av rapporter, ufakturerte pakksedler"), true);
      CtrlListMd.AddModel(new TCtrlMd("{4296C6A7-7FE0-4A70-B413-7C6CE74281DD}", "Avstemming mellom reskontro og hovedbok", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt avstemming mellom reskontro og hovedbok"), true);
      CtrlListMd.AddModel(new TCtrlMd("{A2FD3139-94E2-4E7E-AC41-7904295F0529}", "Oppfølging av purringer fra leverandør", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt oppfølging av purringer fra leverandør"), true);
      CtrlListMd.AddModel(new TCtrlMd("{A2EFF440-C196-4092-85EC-7C93A105A58A}", "Attestasjon av korrekt pris og kvantum (kontroll mot pakkseddel og avtale)", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt attestasjon av korrekt pris og kvantum (kontroll mot pakkseddel og avtale"), true);
      CtrlListMd.AddModel(new TCtrlMd("{61873496-9D0A-4D11-A20D-CE8B53E41AE2}", "Kontroll av cut-off", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av cut-off"), true);
      CtrlListMd.AddModel(new TCtrlMd("{5EDB573F-F6C7-4021-9FFA-1043F6E87F0F}", "Avstemming lagerregistrering mot hovedbok", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt avstemming lagerregistrering mot hovedbok"), true);
      CtrlListMd.AddModel(new TCtrlMd("{D46D1FBC-27BF-4607-A3D5-5631C2A64556}", "Kontroll av merverdiavgiftsavstemming", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av merverdiavgiftsavstemming"), true);
      CtrlListMd.AddModel(new TCtrlMd("{D4C45497-817F-44BD-9042-37973A8191E6}", "Automatisk beregning og postering av mva", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk blir foretatt automatisk beregning og postering av mva"), true);
      CtrlListMd.AddModel(new TCtrlMd("{34B9EBE7-1FFC-44EE-9FA6-7AD048B6DFC4}", "Kontroll av beregningsgrunnlag", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av beregningsgrunnlag"), true);
      CtrlListMd.AddModel(new TCtrlMd("{0BD8F893-1DEF-4EB2-9D5E-EE9EFB65FD24}", "Kontroll av mottatte tollfakturaer fra tollkassereren mot grunnlag", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av mottatte tollfakturaer fra tollkassereren mot grunnlag"), true);
      // First purchase risk, with a single reference. Code strings in this section are not kept in
      // ascending order ("d6,d5"). They are stored exactly as given.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{313BD758-C985-4160-9DC0-F1BB9A09FCC7}", "Bestillingen er registrert med uriktig beløp", false, false, "d6,d5"), true);
      WcgwMd.CtrlRefs.Add("{CFBE07D0-5973-42F9-B440-7BC32B64140D}");
      // Collects five references. {333F0987…} begins here and ends up cited by twelve purchase
      // risks, the most in this section.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{5213315C-7F09-44AC-8A2B-C6D27EAA25E0}", "Varemottak er registrert uten at varer er mottatt", false, false, "d1,d3,d2"), true);
      WcgwMd.CtrlRefs.Add("{ED41CEBF-8C3F-4B70-B548-711875B6EF2B}");
      WcgwMd.CtrlRefs.Add("{00884F47-C531-4F07-90FA-4F8A1FC691E6}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}");
      WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{AA648201-0096-407C-B32A-C09B8944007C}", "Varer er mottatt uten at de er registrert", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{96D44A79-756F-4192-BA93-384324F370C2}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}");
      WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}");
      WcgwMd.CtrlRefs.Add("{68480962-CFEA-44FF-A3B6-CC6E19953A4C}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{6C9A0417-2591-4F3F-BD0E-2EDC45DFB59D}", "Det er registrert et annet antall enn det som er mottat", false, false, "d6,d5"), true);
      WcgwMd.CtrlRefs.Add("{06A61EBD-5E03-457D-9C8F-B7CAA6CC11C0}");
      WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}");
      // This risk and the duplicate-invoice risk that follows carry the same seven references in
      // the same order. Editing one list does not change the other.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{136C96E8-5D8E-44E9-BD93-687BC62EC7EC}", "Fakturaer er bokført selv om varer ikke er levert", false, false, "d1,d3,d2"), true);
      WcgwMd.CtrlRefs.Add("{1759E63E-A559-4F1B-80EE-D5549FA71164}");
      WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}");
      WcgwMd.CtrlRefs.Add("{0426DAF7-5C6E-4F7F-903F-97AC2DE750DC}");
      WcgwMd.CtrlRefs.Add("{360DA651-3623-4CBF-8230-EF7E0D54D0EC}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}");
      WcgwMd.CtrlRefs.Add("{5F51EA44-9178-43F7-A8D2-D2B632807080}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{1E2A262C-4A96-48A5-BC72-061B95A6D22A}", "Det er bokført flere fakturaer(dubletter)knyttet til samme varekjøp", false, false, "d1,d3,d2"), true);
      WcgwMd.CtrlRefs.Add("{1759E63E-A559-4F1B-80EE-D5549FA71164}");
      WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}");
      WcgwMd.CtrlRefs.Add("{0426DAF7-5C6E-4F7F-903F-97AC2DE750DC}");
      WcgwMd.CtrlRefs.Add("{360DA651-3623-4CBF-8230-EF7E0D54D0EC}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}");
      WcgwMd.CtrlRefs.Add("{5F51EA44-9178-43F7-A8D2-D2B632807080}");
      // Shares five references with the next risk {9732315F…}. That risk adds one more,
      // {5B858425…}, for six in all.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{02F4E855-6F62-42AD-96AB-4AEA39A219B5}", "Varer er mottatt, men ikke fakturert", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{A6758C3A-E680-411F-9630-B889023E3550}");
      WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd.CtrlRefs.Add("{4296C6A7-7FE0-4A70-B413-7C6CE74281DD}");
      WcgwMd.CtrlRefs.Add("{A2FD3139-94E2-4E7E-AC41-7904295F0529}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{9732315F-BDDF-4CAC-AB1E-EEE867C0B285}", "Alle innkjøpsfakturaer er ikke bokført", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{A6758C3A-E680-411F-9630-B889023E3550}");
      WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}");
      WcgwMd.CtrlRefs.Add("{4296C6A7-7FE0-4A70-B413-7C6CE74281DD}");
      WcgwMd.CtrlRefs.Add("{A2FD3139-94E2-4E7E-AC41-7904295F0529}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{160F8ECF-6EA7-4CA2-AA0C-AF3B2904E714}", "Det benyttes uriktig enhetspris på fakturaen", false, false, "d6,d5"), true);
      WcgwMd.CtrlRefs.Add("{A2EFF440-C196-4092-85EC-7C93A105A58A}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{C0934307-7E1D-4F73-8754-B32CE1ED09DE}", "Det benyttes galt kvantum på fakturaen i forhold til mottatte varer", false, false, "d6,d5"), true);
      WcgwMd.CtrlRefs.Add("{A2EFF440-C196-4092-85EC-7C93A105A58A}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{65DF80D4-7D1F-476D-BA41-9DD9EC112F9F}", "Fakturaen er uriktig summert", false, false, "d5,d6"), true);
      WcgwMd.CtrlRefs.Add("{A2EFF440-C196-4092-85EC-7C93A105A58A}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{DD324669-B79E-4378-84EB-81F9B74839AB}", "Faktura er uriktig bokført med hensyn til beløp, periode og konto", false, false, "d1,d2,d3,d9,d10"), true);
      WcgwMd.CtrlRefs.Add("{61873496-9D0A-4D11-A20D-CE8B53E41AE2}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}");
      // Cites the stock-count control, the warehouse-to-ledger reconciliation and the gross-margin
      // analysis. A risk in STOCK has the same label but cites that section's own identifiers.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{83FF74CF-2138-49DF-B837-8E8D58173ACF}", "Lagerjustering bokføres uriktig med hensyn til beløp, periode og konto", false, false, "d6,d5,d9,d10"), true);
      WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}");
      WcgwMd.CtrlRefs.Add("{5EDB573F-F6C7-4021-9FFA-1043F6E87F0F}");
      WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{295801B6-C883-44BB-AECA-4D101DAE19F6}", "Merverdiavgift er uriktig beregnet og rapportert", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{D46D1FBC-27BF-4607-A3D5-5631C2A64556}");
      WcgwMd.CtrlRefs.Add("{D4C45497-817F-44BD-9042-37973A8191E6}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{C0B91DA1-7F6D-4CD9-A8E5-86F082E8FFE8}", "Særavgifter er urikti beregnet og rapportert", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{34B9EBE7-1FFC-44EE-9FA6-7AD048B6DFC4}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{BF7A47D4-7A97-47D1-964D-2D5045A0A76D}", "Toll er uriktig beregnet, rapportert og bokført", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      // Sixteenth and last purchase risk. It has one reference, the customs-invoice control
      // {0BD8F893…}.
      WcgwMd.CtrlRefs.Add("{0BD8F893-1DEF-4EB2-9D5E-EE9EFB65FD24}");

      //////}
      //////{ SALE PROCESS ///////////////////////////////////////////////////////////////////////////////

      ProcessMd = (TProcessMd)AuditProcessList.AddModel(new MvAuditStepModelsUnit.TProcessMd("SALE", "SALE", "p1"), true);
      
      
      // Starts SALE. Its labels and instructions are in Swedish while the other sections are in
      // Norwegian. This code treats them all as opaque strings.
      AddsourceandCtif(ProcessMd, ref CtrlListMd, ref WcgwListMd);

      // Twenty-seven sale controls follow. Eight use PROCEDURAL and one uses MIX; the rest use
      // ANALYTICAL.
      CtrlListMd.AddModel(new TCtrlMd("{AF6D52AF-AABA-444C-9CF3-8F63C27C0861}", "Kontroll av orderpris mot fastställda priser", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs kontroll av orderpris mot fastställda priser"), true);
      CtrlListMd.AddModel(new TCtrlMd("{4974EC6F-E6E0-46F4-9235-CA26E3DA7EBF}", "Kontroll av orders kvantitet mot beställning från kunder", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs en kontroll av orderkvantitet mot beställning från kunder"), true);
      CtrlListMd.AddModel(new TCtrlMd("{B3E3DA2E-D751-4897-89BC-71124AFC077B}", "Uppföljning av förfrågningar från kunder", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs uppföljning av förfrågningar från kunder"), true);
      CtrlListMd.AddModel(new TCtrlMd("{AE8180E1-0216-4FB2-B4A0-F34A480A6220}", "Automatiska prisangivelser från systemet", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontrollera att automatiska prisangivelser från systemet är korrekta"), true);
      CtrlListMd.AddModel(new TCtrlMd("{9A70547D-BF0C-4533-8FE9-4CF6E3C63763}", "Arbetsfördelning", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontrollera att olika personer mottar order respektive levererar varor)"), true);
      CtrlListMd.AddModel(new TCtrlMd("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}", "Detaljerade bruttovinstanalyser", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det upprättas detaljerade bruttovinstanalyser"), true);
      CtrlListMd.AddModel(new TCtrlMd("{BE20C6F6-8526-400E-A03C-75A2320171E0}", "Uppföljning av uteblivna betalningar från kunder", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs uppföljning av uteblivna betalningar från kunder"), true);
      CtrlListMd.AddModel(new TCtrlMd("{8F0BED5D-0879-4833-9D1D-484319DFF69F}", "Kontroll av order mot packsedlar", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs kontroll av order mot packsedlar"), true);
      // The only MIX control in SALE. Two risks cite it, both about goods and packing slips
      // getting out of step.
      CtrlListMd.AddModel(new TCtrlMd("{0BD9C27A-A688-46D7-AEAE-5196595F7B9B}", "Genomgång och uppföljning av öppna order", false, false, MvAuditStepModelsUnit.TTypeOfControl.MIX, false, "Kontrollera att det genomförs genomgång och uppföljning av öppna order"), true);
      CtrlListMd.AddModel(new TCtrlMd("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}", "Lagerstatus", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att lagerstatus uppdateras löpande"), true);
      CtrlListMd.AddModel(new TCtrlMd("{9DD1EEDC-E532-40C9-BD19-4B16DBD294B1}", "Kontroll av fakturor mot packsedlar", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs kontroll av fakturor mot packsedlar"), true);
      CtrlListMd.AddModel(new TCtrlMd("{E38154AD-7FD0-4F45-BCAF-75F35459C58E}", "Kontroll av nummerserier", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs kontroll av nummerserier"), true);
      CtrlListMd.AddModel(new TCtrlMd("{0E35CEF3-9FCC-4A9C-B2E1-84D92B402F82}", "Automatisk produktion av faktura på grundlag av utställda packsedlar", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontrollera att det genomförs automatisk produktion av fakturor på grundlag av utställda packsedlar"), true);
      CtrlListMd.AddModel(new TCtrlMd("{20C920A3-5DEB-4FA1-8F8E-187D701F0DBE}", "Kontroll av leverans mot order", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontrollera att det genomförs kontroll av leverans mot order"), true);
      CtrlListMd.AddModel(new TCtrlMd("{D61FFC17-5ED0-4F52-A18A-61DB79002AD7}", "Automatisk generering av plocklista baserad på registrerad order", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontrollera att det genomförs automatisk generering av plocklista baserad på registrerad order"), true);
      CtrlListMd.AddModel(new TCtrlMd("{5C25A67F-6A72-4E08-8E09-D882F3DC64DE}", "Kontroll av packsedel mot faktura", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs kontroll av packsedel mot faktura"), true);
      CtrlListMd.AddModel(new TCtrlMd("{21038A1B-2830-4AA4-A699-14B812AF77E6}", "Genomgång av rapporter för ofakturerade leveranser", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs genomgång av rapporter för ofakturerade leveranser"), true);
      CtrlListMd.AddModel(new TCtrlMd("{0662C501-FF89-4687-B16D-31D189202C19}", "Kontroll av pris gentemot företagets riktlinjer", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs kontroll av att pris är i enlighet med företagets riktlinjer"), true);
      CtrlListMd.AddModel(new TCtrlMd("{45DB0763-D0BE-4ACD-A2C8-B384B3487AFB}", "Kontroll av kvantitet mot packsedel", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs kontroll av kvantitet mot packsedel"), true);
      CtrlListMd.AddModel(new TCtrlMd("{767E404E-2C7E-40F5-81A9-6C8B0B4D23E9}", "Automatisk beräkning och överföring av fakturor", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontrollera att det genomförs automatisk beräkning och överföring av fakturor i systemet"), true);
      CtrlListMd.AddModel(new TCtrlMd("{680B08D5-1C2C-478D-8A8B-39A31E362A38}", "Kontroll av fakturajournaler mot huvudbok", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs kontroll av fakturajournaler mot huvudbok"), true);
      CtrlListMd.AddModel(new TCtrlMd("{74A2F20B-C7C7-418C-9FDE-3BA1E29F032F}", "Kontroll av cut-off", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs kontroll av cut-off"), true);
      CtrlListMd.AddModel(new TCtrlMd("{A702C223-D569-4270-9375-5E9D4D7C4365}", "Avstämning mellan reskontra och huvudbok", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs avstämning mellan reskontra och huvudbok"), true);
      CtrlListMd.AddModel(new TCtrlMd("{AF74E057-FE59-493E-B1B7-5363752E376D}", "Automatisk bokföring av fakturor", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontrollera att det genomförs automatisk bokföring av fakturor"), true);
      CtrlListMd.AddModel(new TCtrlMd("{B2C37044-3991-427E-A207-C8BF68F9F83D}", "Kontroll av mervärdeskattsavstämning", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs kontroll av mervärdeskattsavstämning"), true);
      CtrlListMd.AddModel(new TCtrlMd("{DC266FE0-43C4-4748-9D8B-EF9C0D07268D}", "Automatisk beräkning och bokföring av moms", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontrollera att det genomförs automatisk beräkning och bokföring av moms"), true);
      CtrlListMd.AddModel(new TCtrlMd("{1283D10B-48BB-4B56-841D-7AD3AB29011F}", "Kontroll av beräkningsunderlag", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontrollera att det genomförs kontroll av beräkningsunderlag"), true);
      // This risk and the next one carry identical four-item reference lists. The pair differs
      // only in identifier and label.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{25701BB8-CD44-499D-AEDA-3A85491FB6FB}", "Ordern är registrerad med oriktigt pris", false, false, "d5,d6"), true);
      WcgwMd.CtrlRefs.Add("{AF6D52AF-AABA-444C-9CF3-8F63C27C0861}");
      WcgwMd.CtrlRefs.Add("{4974EC6F-E6E0-46F4-9235-CA26E3DA7EBF}");
      WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}");
      WcgwMd.CtrlRefs.Add("{AE8180E1-0216-4FB2-B4A0-F34A480A6220}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3C2FAFDB-807D-48D3-ACD4-567971C046AF}", "Ordern är registrerad med fel kvantitet", false, false, "d5,d6"), true);
      WcgwMd.CtrlRefs.Add("{AF6D52AF-AABA-444C-9CF3-8F63C27C0861}");
      WcgwMd.CtrlRefs.Add("{4974EC6F-E6E0-46F4-9235-CA26E3DA7EBF}");
      WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}");
      WcgwMd.CtrlRefs.Add("{AE8180E1-0216-4FB2-B4A0-F34A480A6220}");
      // Cites four controls. {BE20C6F6…} and {B3E3DA2E…} also appear in several later sale risks.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{63397283-5D61-4D19-8814-90743260A47A}", "Packsedlar är utställda även då varor inte skickats", false, false, "d1,d2,d3"), true);
      WcgwMd.CtrlRefs.Add("{9A70547D-BF0C-4533-8FE9-4CF6E3C63763}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{BE20C6F6-8526-400E-A03C-75A2320171E0}");
      WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3FC40EF4-5828-4527-B6EC-A37F995470A5}", "Levererade varor registreras inte ut från varulagret", false, false, "d1,d2"), true);
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}");
      // The next risk {D2AC46DF…} repeats this five-item reference list in the same order.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{4259E8D1-94B1-449B-8705-8B7FD8D43C1D}", "Varor skickas inte trots att packsedlar upprättats", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{9A70547D-BF0C-4533-8FE9-4CF6E3C63763}");
      WcgwMd.CtrlRefs.Add("{8F0BED5D-0879-4833-9D1D-484319DFF69F}");
      WcgwMd.CtrlRefs.Add("{0BD9C27A-A688-46D7-AEAE-5196595F7B9B}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{D2AC46DF-8077-4FF7-A184-3D92FA808D2E}", "Varor registreras ut från varulagret även om de inte har skickats", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{9A70547D-BF0C-4533-8FE9-4CF6E3C63763}");
      WcgwMd.CtrlRefs.Add("{8F0BED5D-0879-4833-9D1D-484319DFF69F}");
      WcgwMd.CtrlRefs.Add("{0BD9C27A-A688-46D7-AEAE-5196595F7B9B}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}");
      // The only risk in SALE that cites the pick-list generation control {D61FFC17…}.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{C4A5E20F-FB7D-499B-969A-5E44925B09D0}", "Fel kvantitet levereras", false, false, "d6,d5"), true);
      WcgwMd.CtrlRefs.Add("{20C920A3-5DEB-4FA1-8F8E-187D701F0DBE}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{D61FFC17-5ED0-4F52-A18A-61DB79002AD7}");
      WcgwMd.CtrlRefs.Add("{BE20C6F6-8526-400E-A03C-75A2320171E0}");
      WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}");
      // Seven references, repeated exactly by the duplicate-invoice risk that follows. {AEE5B1D6…}
      // appears in both and is cited by fourteen sale risks overall.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E8EE73F3-0337-4E64-B40B-48B207528204}", "Fakturor upprättas även om varor inte levererats", false, false, "d1,d2,d3"), true);
      WcgwMd.CtrlRefs.Add("{9DD1EEDC-E532-40C9-BD19-4B16DBD294B1}");
      WcgwMd.CtrlRefs.Add("{BE20C6F6-8526-400E-A03C-75A2320171E0}");
      WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}");
      WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}");
      WcgwMd.CtrlRefs.Add("{E38154AD-7FD0-4F45-BCAF-75F35459C58E}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{0E35CEF3-9FCC-4A9C-B2E1-84D92B402F82}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{8D85E512-DD45-4B3A-8AFC-99C50F90EA5E}", "Det finns flera fakturor (dubletter) knutna till samma försäljning", false, false, "d1,d2,d3"), true);
      WcgwMd.CtrlRefs.Add("{9DD1EEDC-E532-40C9-BD19-4B16DBD294B1}");
      WcgwMd.CtrlRefs.Add("{BE20C6F6-8526-400E-A03C-75A2320171E0}");
      WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}");
      WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}");
      WcgwMd.CtrlRefs.Add("{E38154AD-7FD0-4F45-BCAF-75F35459C58E}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{0E35CEF3-9FCC-4A9C-B2E1-84D92B402F82}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{F7DCE0FE-05AD-434C-85E2-7C1EAB118B13}", "Varor levereras, men faktureras inte", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{5C25A67F-6A72-4E08-8E09-D882F3DC64DE}");
      WcgwMd.CtrlRefs.Add("{21038A1B-2830-4AA4-A699-14B812AF77E6}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}");
      // Unit-price, quantity and summation risks in SALE all cite the same four controls. Each
      // keeps its own copy of the list.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3FCA8844-4333-4123-9014-4C9B92A74377}", "Det används oriktiga enhetspriser på fakturan", false, false, "d6,d5"), true);
      WcgwMd.CtrlRefs.Add("{0662C501-FF89-4687-B16D-31D189202C19}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{45DB0763-D0BE-4ACD-A2C8-B384B3487AFB}");
      WcgwMd.CtrlRefs.Add("{767E404E-2C7E-40F5-81A9-6C8B0B4D23E9}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{4B5D03E8-0116-44AA-8A71-7E2F01F35138}", "Fel kvantitet anges i fakturan", false, false, "d6,d5"), true);
      WcgwMd.CtrlRefs.Add("{0662C501-FF89-4687-B16D-31D189202C19}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{45DB0763-D0BE-4ACD-A2C8-B384B3487AFB}");
      WcgwMd.CtrlRefs.Add("{767E404E-2C7E-40F5-81A9-6C8B0B4D23E9}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{F75372DD-AD3F-4C02-AE79-463D9EEA7B32}", "Fakturan är felaktigt summerad", false, false, "d6,d5"), true);
      WcgwMd.CtrlRefs.Add("{0662C501-FF89-4687-B16D-31D189202C19}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{45DB0763-D0BE-4ACD-A2C8-B384B3487AFB}");
      WcgwMd.CtrlRefs.Add("{767E404E-2C7E-40F5-81A9-6C8B0B4D23E9}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{49D2C49F-F7A8-468D-BC94-60578D66FB8C}", "Det bokförs försäljningstransaktioner utan att faktura upprättats", false, false, "d1,d3,d2"), true);
      WcgwMd.CtrlRefs.Add("{680B08D5-1C2C-478D-8A8B-39A31E362A38}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{767E404E-2C7E-40F5-81A9-6C8B0B4D23E9}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{56229631-2B6F-4DFA-A399-C38990181B75}", "Fakturor är felaktigt bokförda med hänsyn till belopp och period", false, false, "d6,d5,d9"), true);
      WcgwMd.CtrlRefs.Add("{680B08D5-1C2C-478D-8A8B-39A31E362A38}");
      WcgwMd.CtrlRefs.Add("{74A2F20B-C7C7-418C-9FDE-3BA1E29F032F}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{A702C223-D569-4270-9375-5E9D4D7C4365}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{343798F5-6197-43AF-9818-63448835017E}", "Alla fakturor är inte bokförda", false, false, "d4,d9"), true);
      WcgwMd.CtrlRefs.Add("{E38154AD-7FD0-4F45-BCAF-75F35459C58E}");
      WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}");
      WcgwMd.CtrlRefs.Add("{AF74E057-FE59-493E-B1B7-5363752E376D}");
      // References the VAT reconciliation and the automatic VAT posting control. The code string
      // matches the one used by the VAT risks in ACCOUNTING and PURCHASE.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{10791387-0A47-437C-944C-998A2F02F58C}", "Mervärdeskatt är felaktigt beräknad och rapporterad", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{B2C37044-3991-427E-A207-C8BF68F9F83D}");
      WcgwMd.CtrlRefs.Add("{DC266FE0-43C4-4748-9D8B-EF9C0D07268D}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3F4E69E4-32D8-4544-8194-5E018A90505A}", "Punktskatter är felaktigt beräknade och rapporterade", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{1283D10B-48BB-4B56-841D-7AD3AB29011F}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{1A88E4EC-D295-4AC2-A7C0-5BD2E4A395C9}", "Tull är felaktigt beräknad och rapporterad", false, false, "d1,d2,d3,d4,d5,d6,d9"), true);
      // The two closing sale risks both cite {1283D10B…}, so each ends with a one-item CtrlRefs
      // list.
      WcgwMd.CtrlRefs.Add("{1283D10B-48BB-4B56-841D-7AD3AB29011F}");

      //////}
      //////{ SALARY PROCESS ///////////////////////////////////////////////////////////////////////////////

      ProcessMd = (TProcessMd)AuditProcessList.AddModel(new MvAuditStepModelsUnit.TProcessMd("SALARY", "SALARY", "p1"), true);
      
      
      // Switches to SALARY's own lists. Its risks cite identifiers such as {2269C8AC…}, which
      // exist only in this section.
      AddsourceandCtif(ProcessMd, ref CtrlListMd, ref WcgwListMd);

      // Fourteen salary controls follow. Four use PROCEDURAL and one uses MIX.
      CtrlListMd.AddModel(new TCtrlMd("{22F1EF9E-53CE-49F8-8B67-4FFA8E2EE49B}", "Gjennomgang og kontroll av ansvarlig person ved innleggelse av faste lønnsdata", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt gjennomgang og kontroll av ansvarlig person ved innleggelse av faste lønnsdata"), true);
      CtrlListMd.AddModel(new TCtrlMd("{344B6A58-51F5-4110-886C-2B04943C520F}", "Tilgangskontroller i lønnssystemet", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk blir foretatt tilgangskontroller i lønnssystemet"), true);
      CtrlListMd.AddModel(new TCtrlMd("{1179DB60-7E8E-4963-914F-7B55EAD5BB23}", "Loggføring av alle endringer og oppfølging av loggen", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk blir foretatt loggføring av alle endringer og oppfølging av loggen"), true);
      CtrlListMd.AddModel(new TCtrlMd("{C1797FA4-6DF4-4025-96C4-AD390B03898F}", "Oppfølging av henvendelser fra ansatte", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt oppfølging av henvendelser fra ansatte"), true);
      CtrlListMd.AddModel(new TCtrlMd("{2269C8AC-2E26-405D-8669-FD2F156EED80}", "Detaljert budsjettoppfølging", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt detaljert budsjettoppfølging"), true);
      CtrlListMd.AddModel(new TCtrlMd("{C07FDD52-F8F8-43A1-873C-F6F4332176E1}", "Jevnlig kontroll av innlagte opplysninger", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt jevnlig kontroll av innlagte opplysninger"), true);
      CtrlListMd.AddModel(new TCtrlMd("{58654B59-190B-420D-8825-512CB445BCFA}", "Etterkontroll av registrerte opplysninger", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt etterkontroll av registrerte opplysninger"), true);
      CtrlListMd.AddModel(new TCtrlMd("{54FB3730-3912-4A8F-AEE9-3125FAFB8C3B}", "Stemplingssystem", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk finnes et stemplingssystem"), true);
      CtrlListMd.AddModel(new TCtrlMd("{6DD6DA0A-CDE0-4E10-9726-F2C0755F6FE4}", "Alle timelister/timeregistreringer attesteres", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at alle timelister/timeregistreringer attesteres"), true);
      CtrlListMd.AddModel(new TCtrlMd("{BD349CDE-30BC-42A8-A8A2-FDFB4B4E6D3F}", "Beregningene utføres av systemet", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at beregningene utføres av systemet"), true);
      CtrlListMd.AddModel(new TCtrlMd("{4193642A-734F-4CE2-8BE1-52A0D1CDBDAC}", "Kontroll av banklisten før utbetaling", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt en kontroll av banklisten før utbetaling"), true);
      // The only MIX control in SALARY. Only the risk about payouts not matching registered
      // amounts cites it.
      CtrlListMd.AddModel(new TCtrlMd("{DFFC723A-C723-4F9B-88AE-FA316A3DDB5B}", "Autorisasjonskontroller for overføring", false, false, MvAuditStepModelsUnit.TTypeOfControl.MIX, false, "Kontroller at det faktisk blir foretatt autorisasjonskontroller for overføring"), true);
      CtrlListMd.AddModel(new TCtrlMd("{628AE933-3108-41D2-972A-3E593EDCA3F1}", "Automatisert overføring", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk blir foretatt automatisert overføring"), true);
      CtrlListMd.AddModel(new TCtrlMd("{25A271F6-927A-4E63-BEED-ED8AF06473A9}", "Avstemming av lønnssystem HB", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt avstemming av lønnssystem HB"), true);
      // First salary risk, with three references: the review-on-entry control, the access controls
      // and the change log.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{6ED0E2ED-7CCB-4F78-A7A8-BD77663634C6}", "Faste lønnsdata legges inn feil", false, false, "d5,d6"), true);
      WcgwMd.CtrlRefs.Add("{22F1EF9E-53CE-49F8-8B67-4FFA8E2EE49B}");
      WcgwMd.CtrlRefs.Add("{344B6A58-51F5-4110-886C-2B04943C520F}");
      WcgwMd.CtrlRefs.Add("{1179DB60-7E8E-4963-914F-7B55EAD5BB23}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{8B20E74D-1233-4BF6-9068-FFB9DB0ADE38}", "Alle ansatte blir ikke registrert", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{C1797FA4-6DF4-4025-96C4-AD390B03898F}");
      WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}");
      // Close in wording to the preceding risk, yet it has a different code string ("d3" against
      // "d4") and cites {C07FDD52…} instead of {C1797FA4…}.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{56A0A3F4-DE74-424C-8983-BBDACDB4A3B5}", "Ikke alle ansatte er registrert", false, false, "d3"), true);
      WcgwMd.CtrlRefs.Add("{C07FDD52-F8F8-43A1-873C-F6F4332176E1}");
      WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{52F82FC7-499C-4913-8782-D7D0EB16F626}", "Uriktige variable data registreres", false, false, "d5,d6"), true);
      WcgwMd.CtrlRefs.Add("{344B6A58-51F5-4110-886C-2B04943C520F}");
      WcgwMd.CtrlRefs.Add("{58654B59-190B-420D-8825-512CB445BCFA}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{605B0E6B-4A72-469E-865A-536D35EE66B1}", "Lønnsgrunnlag registreres uten at arbeid er utført", false, false, "d3"), true);
      WcgwMd.CtrlRefs.Add("{54FB3730-3912-4A8F-AEE9-3125FAFB8C3B}");
      WcgwMd.CtrlRefs.Add("{6DD6DA0A-CDE0-4E10-9726-F2C0755F6FE4}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0CEC28DD-FCDF-4EC0-80D8-29744A061BF3}", "Alle data blir ikke registrert", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{C1797FA4-6DF4-4025-96C4-AD390B03898F}");
      // The code string is passed exactly as written, leading space included. This method does no
      // trimming.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{ECDE699A-6049-4DED-8E32-59627A01EC99}", "Lønn, trekk og avgifter beregnes feil", false, false, " d5,d6"), true);
      WcgwMd.CtrlRefs.Add("{BD349CDE-30BC-42A8-A8A2-FDFB4B4E6D3F}");
      WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{8D1C369D-1637-4D7C-810A-14F67787ED58}", "Utbetaling til lønnstakere er ikke i overenstemmelse med registrerte beløp", false, false, "d5,d6"), true);
      WcgwMd.CtrlRefs.Add("{4193642A-734F-4CE2-8BE1-52A0D1CDBDAC}");
      WcgwMd.CtrlRefs.Add("{DFFC723A-C723-4F9B-88AE-FA316A3DDB5B}");
      // This risk and the next share the same three references in the same order: automated
      // transfer, payroll reconciliation and budget follow-up.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{EE13C1B3-2EF2-4E5B-AA42-FDB006DDF45A}", "Lønnsdataene fra lønningssystem blir ikke korrekt bokført", false, false, "d5,d6,d9,d10"), true);
      WcgwMd.CtrlRefs.Add("{628AE933-3108-41D2-972A-3E593EDCA3F1}");
      WcgwMd.CtrlRefs.Add("{25A271F6-927A-4E63-BEED-ED8AF06473A9}");
      WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{03CED83D-12E3-4D15-8FC9-97D6DD59F70D}", "Lønn,trekk og avgifter blir ikke bokført i korrekt periode", false, false, "d5,d6,d9,d10"), true);
      WcgwMd.CtrlRefs.Add("{628AE933-3108-41D2-972A-3E593EDCA3F1}");
      WcgwMd.CtrlRefs.Add("{25A271F6-927A-4E63-BEED-ED8AF06473A9}");
      WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{00C31FE8-E412-42FD-A9C8-64943762C4B3}", "Lønnsdata blir ikke bokført", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{25A271F6-927A-4E63-BEED-ED8AF06473A9}");
      WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{DD28D5FD-627A-489A-AA69-FC81BB07A482}", "Det bokføres lønnskostnader som ikke er reelle", false, false, "d3"), true);
      WcgwMd.CtrlRefs.Add("{25A271F6-927A-4E63-BEED-ED8AF06473A9}");
      // Twelfth and last salary risk. It cites the same two controls as the risk before it.
      WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}");

      //////}
      //////{ STOCK PROCESS ///////////////////////////////////////////////////////////////////////////////

      ProcessMd = (TProcessMd)AuditProcessList.AddModel(new MvAuditStepModelsUnit.TProcessMd("STOCK", "STOCK", "p1"), true);
      
      
      
      // Gives STOCK fresh lists. Some of its labels repeat ones from PURCHASE, but the identifiers
      // differ, so the two sections stay independent.
      AddsourceandCtif(ProcessMd, ref CtrlListMd, ref WcgwListMd);

      // Same label as purchase control {ED41CEBF…}, but identifier {E8D3F76E…}. Stock risks must
      // cite this one.
      CtrlListMd.AddModel(new TCtrlMd("{E8D3F76E-4840-49F6-9396-13C907E92B68}", "Kontroll av pakksedler mot mottatte varer", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av pakksedler mot mottatte varer"), true);
      CtrlListMd.AddModel(new TCtrlMd("{03A3B9DC-4A60-43C7-933F-AD97BCE47B69}", "Arbeidsdeling (forskjellige personer som bestiller og mottar varer)", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk blir foretatt arbeidsdeling (forskjellige personer som bestiller og mottar varer"), true);
      CtrlListMd.AddModel(new TCtrlMd("{744DECB6-B335-4164-A9C4-171BB544F0EA}", "Detaljerte bruttofortjenesteanalyser", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt detaljerte bruttofortjenesteanalyser"), true);
      CtrlListMd.AddModel(new TCtrlMd("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}", "Varetelling", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt varetelling"), true);
      CtrlListMd.AddModel(new TCtrlMd("{009B8387-4C5D-4D7B-BB31-9E5A385872AF}", "Kontroll av registerte varemottak mot pakksedler", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av registrerte varemottak mot pakksedler"), true);
      CtrlListMd.AddModel(new TCtrlMd("{C1110186-A3B3-4412-86C5-32F03EB6F78F}", "Gjennomgang og oppfølging av åpne bestillinger", false, false, MvAuditStepModelsUnit.TTypeOfControl.MIX, false, "Kontroller at det faktisk blir foretatt gjennomgang og oppfølging av åpne bestillinger"), true);
      CtrlListMd.AddModel(new TCtrlMd("{C25FF32B-BDCC-4BE9-966F-E183AAD1C098}", "Kontroll av leveranse mot bestilling", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av leveranse mot bestilling"), true);
      CtrlListMd.AddModel(new TCtrlMd("{DE129E31-F676-48EE-BC1D-24E0AFBCBE8A}", "Avstemming av lagerregistrering mot hovedbok", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt avstemming av lagerregistrering mot hovedbok"), true);
      // The second division-of-duties control in STOCK. It covers order receipt versus delivery
      // and is cited by three stock risks.
      CtrlListMd.AddModel(new TCtrlMd("{48EA9978-22B9-4E94-828E-08A459889063}", "Arbeidsdeling (forskjellige personer som mottar ordre og leverer varer)", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk blir foretatt arbeidsdeling (forskjellige personer som mottar ordre og leverer varer"), true);
      CtrlListMd.AddModel(new TCtrlMd("{89A890DE-01CD-4683-B396-E866DEAA2469}", "Oppfølging av manglende betaling/henvendelser fra kunder", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt oppfølging av manglende betaling/henvendelser fra kunder"), true);
      CtrlListMd.AddModel(new TCtrlMd("{82DBC9D0-2A64-4FEE-B399-BFBB519863B5}", "Oppfølging av henvendelser fra kunder", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt oppfølging av henvendelser fra kunder"), true);
      CtrlListMd.AddModel(new TCtrlMd("{27D5F3AA-45F8-4B6A-A74A-0E0A990C850E}", "Detaljert budsjettoppfølging", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt detaljert budsjettoppfølging"), true);
      CtrlListMd.AddModel(new TCtrlMd("{83D192D5-D5B5-4F32-871B-8847A41631DE}", "Kontroll av ordre mot pakksedler", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll av ordre mot pakksedler"), true);
      CtrlListMd.AddModel(new TCtrlMd("{BF3E50C5-7954-4503-8C77-D0BBAE2AF13C}", "Gjennomgang og oppfølging av åpne ordre", false, false, MvAuditStepModelsUnit.TTypeOfControl.MIX, false, "Kontroller at det faktisk blir foretatt gjennomgang og oppfølging av åpne ordre"), true);
      CtrlListMd.AddModel(new TCtrlMd("{699E24EF-4EF1-4B8A-B020-A765BF9F2157}", "Kontroll av leveranse mot ordre", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk blir foretatt kontroll av leverandre mot ordre"), true);
      CtrlListMd.AddModel(new TCtrlMd("{6823FFDF-599D-4992-B317-803C3B915F03}", "Automatisk generering av plukkliste basert på registrert ordre", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk blir foretatt automatisk generering av plukkliste basert på registrert ordre"), true);
      // First of nine stock risks, with five references. Its reference list matches the purchase
      // risk of the same label, apart from the identifiers.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0CDAD8AA-257F-49A4-B5CD-5008DF199F52}", "Varemottak er registrert uten at varer er mottatt", false, false, "d1,d3,d2"), true);
      WcgwMd.CtrlRefs.Add("{E8D3F76E-4840-49F6-9396-13C907E92B68}");
      WcgwMd.CtrlRefs.Add("{03A3B9DC-4A60-43C7-933F-AD97BCE47B69}");
      WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}");
      WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}");
      WcgwMd.CtrlRefs.Add("{27D5F3AA-45F8-4B6A-A74A-0E0A990C850E}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3868DDD2-ECFF-43C0-AF17-F7B2B4E96C5F}", "Varer er mottatt uten at de er registrert", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{009B8387-4C5D-4D7B-BB31-9E5A385872AF}");
      WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}");
      WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}");
      WcgwMd.CtrlRefs.Add("{C1110186-A3B3-4412-86C5-32F03EB6F78F}");
      WcgwMd.CtrlRefs.Add("{27D5F3AA-45F8-4B6A-A74A-0E0A990C850E}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{D9D499F4-B567-430F-ACC8-03DFEF600BA6}", "Det er registrert et annet antall enn det som er mottat", false, false, "d6,d5"), true);
      WcgwMd.CtrlRefs.Add("{C25FF32B-BDCC-4BE9-966F-E183AAD1C098}");
      WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}");
      WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}");
      WcgwMd.CtrlRefs.Add("{27D5F3AA-45F8-4B6A-A74A-0E0A990C850E}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{1400416B-66EE-4470-A7A0-5EB8C9FE2AD4}", "Lagerjustering bokføres uriktig med hensyn til beløp, periode og konto", false, false, "d6,d5,d9,d10"), true);
      WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}");
      WcgwMd.CtrlRefs.Add("{DE129E31-F676-48EE-BC1D-24E0AFBCBE8A}");
      WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{ECEE9C8A-9831-4801-B07F-1C3CBB7DDD40}", "Pakksedler er utstedt selv om varer ikke er sendt", false, false, "d1,d2,d3"), true);
      WcgwMd.CtrlRefs.Add("{48EA9978-22B9-4E94-828E-08A459889063}");
      WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}");
      WcgwMd.CtrlRefs.Add("{89A890DE-01CD-4683-B396-E866DEAA2469}");
      WcgwMd.CtrlRefs.Add("{82DBC9D0-2A64-4FEE-B399-BFBB519863B5}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{7A0C96D9-B822-47C7-86DB-5C427305A1CD}", "Leverte varer registreres ikke ut av varelager", false, false, "d1,d2"), true);
      WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}");
      WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}");
      // This risk and the next one carry the same five references in the same order.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{C3A53124-3BBC-4C04-A5E6-CA5C404C8B86}", "Varer er sendt til tross for at det ikke er utstedt pakksedler", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{48EA9978-22B9-4E94-828E-08A459889063}");
      WcgwMd.CtrlRefs.Add("{83D192D5-D5B5-4F32-871B-8847A41631DE}");
      WcgwMd.CtrlRefs.Add("{699E24EF-4EF1-4B8A-B020-A765BF9F2157}");
      WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}");
      WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{62E9A847-CEBC-473B-A440-6B3180F61CE7}", "Varer registreres ut av varelageret selv om de ikke er levert", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{48EA9978-22B9-4E94-828E-08A459889063}");
      WcgwMd.CtrlRefs.Add("{83D192D5-D5B5-4F32-871B-8847A41631DE}");
      WcgwMd.CtrlRefs.Add("{699E24EF-4EF1-4B8A-B020-A765BF9F2157}");
      WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}");
      WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}");
      // Final stock risk, with five references. The last two cite the customer follow-up controls
      // {89A890DE…} and {82DBC9D0…}.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{8CC25606-55E7-46FB-9A23-7F6E1F9BA677}", "Uriktig antall varer er levert", false, false, "d6,d5"), true);
      WcgwMd.CtrlRefs.Add("{699E24EF-4EF1-4B8A-B020-A765BF9F2157}");
      WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}");
      WcgwMd.CtrlRefs.Add("{6823FFDF-599D-4992-B317-803C3B915F03}");
      WcgwMd.CtrlRefs.Add("{89A890DE-01CD-4683-B396-E866DEAA2469}");
      // Last reference in STOCK. The PAYMENT section that follows replaces both lists before
      // anything else is added.
      WcgwMd.CtrlRefs.Add("{82DBC9D0-2A64-4FEE-B399-BFBB519863B5}");

      //////}
      //////{ PAYMENT PROCESS ///////////////////////////////////////////////////////////////////////////////

      ProcessMd = (TProcessMd)AuditProcessList.AddModel(new MvAuditStepModelsUnit.TProcessMd("PAYMENT", "PAYMENT", "p1"), true);
      
      
      // Switches to PAYMENT's own lists. Everything up to the OTHER section attaches here.
      AddsourceandCtif(ProcessMd, ref CtrlListMd, ref WcgwListMd);

      // Thirteen payment controls follow. This bank reconciliation control {E3901A7A…} is cited by
      // six payment risks, more than any other control in this section.
      CtrlListMd.AddModel(new TCtrlMd("{E3901A7A-8F40-46C4-9913-DECD22B0829B}", "Bankavstemming", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt bankavstemming"), true);
      CtrlListMd.AddModel(new TCtrlMd("{C8CA2641-37B0-40F9-846F-5F699C66E5F4}", "Oppfølging av utestående krav", false, false, MvAuditStepModelsUnit.TTypeOfControl.MIX, false, "Kontroller at det faktisk blir foretatt oppfølging av utestående krav"), true);
      CtrlListMd.AddModel(new TCtrlMd("{BAF378DB-C7D4-4DA7-9D4B-9B1FC6863EFB}", "Oppfølging av valutagevinster og tap", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt oppfølging av valutagevinster og tap"), true);
      // The only PROCEDURAL control in PAYMENT. The risk about payouts not being posted cites it.
      CtrlListMd.AddModel(new TCtrlMd("{1AC7C9D8-735E-40F6-A8FE-A310932CF64F}", "Automatisk postering av betalingstransaksjoner", false, false, MvAuditStepModelsUnit.TTypeOfControl.PROCEDURAL, false, "Kontroller at det faktisk blir foretatt automatisk postering av betalingstransaksjoner"), true);
      CtrlListMd.AddModel(new TCtrlMd("{E5CEFBA4-C54D-45B4-98A6-830E18265627}", "Kassen blir fysisk telt opp med kontroll mot teoretisk beholdning", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt fysisk telling av kasse mot teoretisk beholding i kassekladd"), true);
      CtrlListMd.AddModel(new TCtrlMd("{8600112F-3073-467F-BEC5-DD88C90125EC}", "Daglig kasseoppgjør med telling", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt daglig kasseoppgjør med telling"), true);
      CtrlListMd.AddModel(new TCtrlMd("{F2B549F0-F6E5-4C1E-BC3B-A1804FB567EE}", "Det føres daglig kassekladd", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at daglig kassekladd faktisk blir ført"), true);
      CtrlListMd.AddModel(new TCtrlMd("{0CB346AC-E337-44CB-8E84-5CBA3008D65C}", "Kontroll av tett nummerserie på kassarapporter", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt kontroll på tett nummerserie på kasserapporter"), true);
      CtrlListMd.AddModel(new TCtrlMd("{A3EFF503-7A13-4985-82F0-D23924A95472}", "Kasseapparat blir overvåket med kamera/Cashguard eller lignende system", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt overvåkning eller lignende system faktisk blir benyttet"), true);
      CtrlListMd.AddModel(new TCtrlMd("{5BAE90C4-851B-4991-BF64-ABC35D850945}", "Tilgangskontroll på kasser", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir foretatt tilgangskontroller"), true);
      // The label and the instruction contain escaped double quotes. They reach the constructor as
      // literal quote characters inside the text.
      CtrlListMd.AddModel(new TCtrlMd("{9B188637-3F70-4929-9DA0-C8CC1C10DD34}", "Dagsoppgjør legges i \"nattsafepose\"", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at det faktisk blir benyttet \"nattsafepose\""), true);
      CtrlListMd.AddModel(new TCtrlMd("{FA5BBC0E-F295-4FEE-9CA2-E6CB7C2A433F}", "Kontanter låses inn", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at kontanter faktisk blir låst inn"), true);
      CtrlListMd.AddModel(new TCtrlMd("{80A7C824-60C4-43B9-9CEC-24C9BE738242}", "Kontanter leveres regelmessig i nattsafe", false, false, MvAuditStepModelsUnit.TTypeOfControl.ANALYTICAL, false, "Kontroller at kontanter faktisk leveres regelmessig til nattsafe"), true);
      // First of twelve payment risks, with a single reference to the bank reconciliation.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{A1024999-D2B8-4051-B44F-8EF89692E4F3}", "Innbetalinger bokføres uten at de er mottatt", false, false, "d1,d2"), true);
      WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{CF67E56B-2D11-4B4A-856F-CFB694CAF4D5}", "Innbetalinger blir ikke bokført", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}");
      WcgwMd.CtrlRefs.Add("{C8CA2641-37B0-40F9-846F-5F699C66E5F4}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E74F2028-84F6-4780-9EE8-92164093A200}", "Innbetalinger i fremmed valuta blir bokført med galt beløp", false, false, "d5"), true);
      WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}");
      WcgwMd.CtrlRefs.Add("{BAF378DB-C7D4-4DA7-9D4B-9B1FC6863EFB}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{19AEC03C-15AE-41A5-B421-C0B1C2D4A020}", "Utbetalinger bokføres uten at de er foretatt", false, false, "d4"), true);
      WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3E7E2742-EFB1-4AD8-88F3-0E38FD196520}", "Utbetalinger blir ikke bokført", false, false, "d1,d2"), true);
      WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}");
      WcgwMd.CtrlRefs.Add("{1AC7C9D8-735E-40F6-A8FE-A310932CF64F}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{923A375B-9445-4093-9E2D-7D9F765D706F}", "Utbetalinger i fremmed valuta blir bokført med galt beløp", false, false, "d5"), true);
      WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}");
      WcgwMd.CtrlRefs.Add("{BAF378DB-C7D4-4DA7-9D4B-9B1FC6863EFB}");
      // Cites the three cash-counting controls. Its code string starts with "d9", and this method
      // keeps that order unchanged.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{60A161B0-0959-468D-BCB6-6BB81353A0FE}", "Avvik i kontantomsetning blir ikke avdekket", false, false, "d9,d3,d4,d6"), true);
      WcgwMd.CtrlRefs.Add("{E5CEFBA4-C54D-45B4-98A6-830E18265627}");
      WcgwMd.CtrlRefs.Add("{8600112F-3073-467F-BEC5-DD88C90125EC}");
      WcgwMd.CtrlRefs.Add("{F2B549F0-F6E5-4C1E-BC3B-A1804FB567EE}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{226A6239-0043-4BD3-AA3D-C0B671BDD65B}", "Feilsalg på kasse blir ikke oppdaget", false, false, "d1,d3,d4,d6"), true);
      WcgwMd.CtrlRefs.Add("{E5CEFBA4-C54D-45B4-98A6-830E18265627}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{C87AE3BB-C9EA-4011-AF87-836B6E889477}", "Kontantomsetning blir ikke bokført", false, false, "d1,d4,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{8600112F-3073-467F-BEC5-DD88C90125EC}");
      WcgwMd.CtrlRefs.Add("{0CB346AC-E337-44CB-8E84-5CBA3008D65C}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3A7694CB-5F60-4D79-B8CE-20DABD842D25}", "Fast kasse stemmer ikke med bokført beløp", false, false, "d1,d4,d6,d9"), true);
      WcgwMd.CtrlRefs.Add("{8600112F-3073-467F-BEC5-DD88C90125EC}");
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{520F6F33-2346-4AAC-8C29-DD93B0F9A7E2}", "Kontantomsetning blir ikke registrert i kasse", false, false, "d1,d4,d6,d9,d2"), true);
      WcgwMd.CtrlRefs.Add("{A3EFF503-7A13-4985-82F0-D23924A95472}");
      // Last payment risk, with four references. They are the access, night-safe bag, lock-up and
      // night-safe delivery controls.
      WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0E35B787-5C18-410B-9536-A1765510A835}", "Kontanter forsvinner", false, false, "d1,d4,d2"), true);
      WcgwMd.CtrlRefs.Add("{5BAE90C4-851B-4991-BF64-ABC35D850945}");
      WcgwMd.CtrlRefs.Add("{9B188637-3F70-4929-9DA0-C8CC1C10DD34}");
      WcgwMd.CtrlRefs.Add("{FA5BBC0E-F295-4FEE-9CA2-E6CB7C2A433F}");
      // Last CtrlRefs entry in the method. After this only the OTHER process is added.
      WcgwMd.CtrlRefs.Add("{80A7C824-60C4-43B9-9CEC-24C9BE738242}");

      //////}
      //////{ OTHER PROCESS ///////////////////////////////////////////////////////////////////////////////,
      ProcessMd = (TProcessMd)AuditProcessList.AddModel(new MvAuditStepModelsUnit.TProcessMd("OTHER", "OTHER", "p1"), true);
      
      
      // OTHER receives a control list and a risk list like every other process, but nothing is
      // added to either. It ends as a process whose two child lists are empty.
      AddsourceandCtif(ProcessMd, ref CtrlListMd, ref WcgwListMd);

    }

    /// <summary>
    /// Called once by the static constructor after all dependencies have been forced. It has no
    /// statements.
    /// </summary>
    public static void initialization()
    {
    }
  };
}
