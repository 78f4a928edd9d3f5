/*
 * Builds a fixed catalogue of audit processes, written in Swedish, into a model tree. SweProcesses
 * adds eight process models to the list it is given. For each one, CreateStandardProcess attaches
 * two child lists: one for controls and one for risks, the things that can go wrong. Within each
 * process the controls are added first. Each risk entry then names the controls that cover it by
 * copying their identifier strings into its CtrlRefs. The two list variables are shared by the
 * whole method and are replaced at every process, so each block of entries must follow its own
 * CreateStandardProcess call.
 */
using MvModelUnit;
using MvAuditStepModelsUnit;

namespace CnvToIncludeProcessSweUnit.Units
  {
  /// <summary>
  /// Sealed type with only static members. SweProcesses and CreateStandardProcess keep all working
  /// state in locals and parameters, so no field is shared between calls. Each call to SweProcesses
  /// builds new model objects and hands them to AddModel. Whether a second call on the same list
  /// leaves one or two copies of a process depends on AddModel, not on this class.
  /// </summary>
  public sealed class CnvToIncludeProcessSweUnit
    {
        /// <summary>
        /// Type initializer. It runs before the first use of this type and calls
        /// RunClassConstructor on each listed type in the order written. The units this one relies
        /// on therefore finish their own static setup before Init runs as the last step.
        /// </summary>
        static CnvToIncludeProcessSweUnit()
        {
          // RunClassConstructor runs a type's static constructor only if it has not run yet;
          // otherwise it returns. This first call names this very type, whose initializer is the
          // one already running. The calls after it name the units whose types the code below
          // uses.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CnvToIncludeProcessSweUnit).TypeHandle);
          // The Borland.Delphi and Borland.Vcl units are initialized here even though nothing in
          // this file names them outside this constructor. After these calls their static state is
          // set up no matter which of them the model types would have touched first.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
          // TMd comes from this unit. It is the type of the AuditProcessList parameter and of
          // every plain list node built below, so the unit is initialized before any code here can
          // create one.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
          // TProcessMd is reached through this namespace, as the qualified parameter type of
          // CreateStandardProcess shows. Because the unit is initialized here, building process
          // nodes in SweProcesses never triggers its setup partway through seeding.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
          // SysUtils and Classes are initialized after the two model units, following the order of
          // these calls. If one unit's static setup reads another's, this order decides which of
          // them runs first.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
          #region Run initialization block of this unit
          // Init is called last, so its body can rely on every unit above being set up. The call
          // sits inside the type initializer, so it runs once per application domain.
          Init();  // This units initialization block
          #endregion
        }

    /// <summary>
    /// Gives a process its two standard child lists and returns them to the caller through the ref
    /// parameters. Afterwards the caller's variables point at the new lists. The incoming values of
    /// CtrlListMd and WcgwListMd are never read, only overwritten. Passing in the lists of an
    /// earlier process is therefore fine, and after the call those variables no longer reach the
    /// earlier lists. Each call creates two new TMd objects, so calling it twice for one process
    /// makes AddModel run twice more with fresh objects.
    /// </summary>
    internal static void CreateStandardProcess(MvAuditStepModelsUnit.TProcessMd ProcessMd, 
      ref  MvModelUnit.TMd CtrlListMd, ref  MvModelUnit.TMd WcgwListMd)
    {
      // The control list is added first and the risk list second, both with true as the second
      // argument, as in every AddModel call in this file. The caller gets the value AddModel
      // returns, not the TMd constructed here. Later CtrlListMd.AddModel calls act on that
      // returned object.
      CtrlListMd = ProcessMd.AddModel(new TMd("control-list"), true);
      // The risk list is named "wcgw-list". SweProcesses casts every value that this list's
      // AddModel returns to TWcgwMd, so each entry added to it must come back as that type or the
      // cast throws InvalidCastException.
      WcgwListMd = ProcessMd.AddModel(new TMd("wcgw-list"), true);
    }  // of CreateStandardProcess
  /// <summary>
  /// Seeds AuditProcessList with the process catalogue in a fixed order: IT-PROCESS, ACCOUNTING,
  /// PURCHASE, SALE, SALARY, STOCK, PAYMENT, OTHER. AuditProcessList must not be null, because the
  /// first AddModel call dereferences it. Nothing here checks whether the list already holds these
  /// processes. Every process gets an id and a type string equal to its name, and the abbreviation
  /// "p1".
  /// </summary>
  public static void SweProcesses(MvModelUnit.TMd AuditProcessList)  
{
  // WcgwMd holds the risk entry added most recently. Each CtrlRefs.Add below applies to that
  // entry, so a reference line must stay below its own entry's AddModel call and above the next
  // one. Moving it across another entry silently attaches the id to a different risk.
  TWcgwMd WcgwMd;
  // Starts as null and is first set by CreateStandardProcess. A CtrlListMd.AddModel call placed
  // before the first CreateStandardProcess call would throw NullReferenceException. From then on
  // it points at the control list of the process currently being filled.
  MvModelUnit.TMd CtrlListMd = null;
  // Same life cycle as CtrlListMd, but for risk entries. Both are locals shared by all eight
  // sections, so a block of AddModel calls moved across a CreateStandardProcess call attaches to a
  // different process without any error.
  MvModelUnit.TMd WcgwListMd = null;
  // Creates the IT-PROCESS node. The cast assumes AddModel returns the added object as a
  // TProcessMd. The cast result, not the constructed object, is what CreateStandardProcess
  // receives. The three strings are the id, the type and the abbreviation, in that order.
  TProcessMd ProcessMd = (TProcessMd)AuditProcessList.AddModel(
    new TProcessMd("IT-PROCESS", // fIdStr
      "IT-PROCESS", // fTypeStr
      "p1"), true); // fAbbreviation

  
  #region  IT-PROCESS
  // Gives IT-PROCESS its control list and risk list. Every control and risk added until the
  // ACCOUNTING node is created goes into these two lists.
  CreateStandardProcess(ProcessMd, ref CtrlListMd, ref WcgwListMd);

  // First IT control. The arguments are, in order: the id in braces, the control name, fManual,
  // fDeleted, the control type, fChecked, and an unlabeled last text that reads as the check to
  // perform (here, verifying that daily backup of changed data really happens). As in every entry
  // of this method, fManual, fDeleted and fChecked start as false. Five IT risks list this id:
  // operating-system crash, unreadable own file, power failure, storage-medium fault and physical
  // hardware damage.
  CtrlListMd.AddModel(new TCtrlMd("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}",	// fIdStr
                         "Dagligen utförs säkerhetskopiering av förändrad data",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det faktiskt utförs daglig säkerhetskopiering av förändrad data"), true);	

  // Continuous backup of all data. A risk reaches a control only through its id string, copied
  // exactly into CtrlRefs. Four IT risks copy this one (operating-system crash, unreadable own
  // file, storage fault and hardware damage), so a new id here means editing those four lines too.
  // Nothing in this method checks that a referenced id exists.
  CtrlListMd.AddModel(new TCtrlMd("{919076F5-52FB-4C14-B198-286591FC8AC0}",
                         "Det utförs löpande säkerhetskopiering av all data",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det faktiskt utförs löpande säkerhetskopiering av all data"), true);	
    
  // Automatic backup is enabled. Four IT risks name this id: program crash, unreadable own file,
  // power failure and network error. Together with daily backup, it is one of the controls shared
  // most widely in this section.
  CtrlListMd.AddModel(new TCtrlMd("{C1E29711-8E58-46F8-B254-5F95E6C61540}",
                         "Automatisk säkerhetskopiering är aktiverad",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att automatisk säkerhetskopiering är aktiverad"), true);	
    
  // Automatic save before data is imported. Two risks use it, the program crash and the unreadable
  // own file. In both it is listed right after the backup-enabled control, matching the order of
  // these two control entries.
  CtrlListMd.AddModel(new TCtrlMd("{29AB1166-F567-4DC5-84CA-E7583F45AFD6}",
                         "Automatisk lagring sker före data importeras",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att automatisk lagring utförs före import av data"), true);	
    
  // Regular software upgrades. The control type comes from this argument alone and is not derived
  // from the text; every IT control here is passed tcAutomatic. Its only user is the risk that a
  // received file is unreadable.
  CtrlListMd.AddModel(new TCtrlMd("{6786F606-A6DA-466C-B505-46D250809383}",
                         "Det sker regelmässig uppgradering av programvaran",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det faktiskt görs regelmässig uppgradering av programvaran"), true);	
    
  // Data files are received in universal formats or in the program's own format. The name and the
  // check text are separate literals, so changing one leaves the other as it is. This id is the
  // second reference of the unreadable-received-file risk.
  CtrlListMd.AddModel(new TCtrlMd("{FFBF109D-0FAC-4B52-8701-F0F00A0C011A}",
                         "Mottagande av datafiler sker i form av universella filformat eller samma filformat som det egna programmet",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att emottagen fil är av universellt filformat eller av det använda programmets egna filformat"), true);	
    
  // A warning system lets only the person responsible for software install it. It backs one risk,
  // operational deviations caused by upgrading or installing software, which has no other control.
  CtrlListMd.AddModel(new TCtrlMd("{3293B7F0-ACCF-4FA1-B471-DAF7B902ABB7}",
                         "Det finns ett varningssystem genom vilket endast programvaruansvarig får möjlighet att installera nödvändig programvara",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att varningssystemet faktiskt fungerar och att inte alla har möjlighet att installera programvaror"), true);	
    
  // A designated person owns change handling, fault reporting and deviation handling. It is the
  // one IT control listed by two unrelated risks: deviations not followed up, and unauthorized
  // access, where it comes third after the two access-control entries.
  CtrlListMd.AddModel(new TCtrlMd("{D591FF00-2F93-4E16-9408-B2B6AEE55589}",
                         "Det finns en bestämd person som har ansvaret för ändringshantering, felrapportering och avvikelsehantering",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det faktiskt finns en person som har ansvaret för ändringshantering, felrapportering och avvikelsehantering"), true);	
    
  // Access controls exist. Together with the next entry, it forms the first two references of the
  // unauthorized-access risk. The ids are added there in the same order as these two control
  // entries.
  CtrlListMd.AddModel(new TCtrlMd("{949EC1F5-706D-4A4B-87FD-BF436E670207}",
                         "Det existerar tillgångskontroller",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det faktiskt existerar tillgångskontroller"), true);	
    
  // Someone is responsible for evaluating and updating access controls. Only the
  // unauthorized-access risk refers to it.
  CtrlListMd.AddModel(new TCtrlMd("{2423888B-DD71-4257-B98B-3363C72FDC0B}",
                         "Det finns någon som är ansvarig för utvärdering och uppdatering av tillgångskontroller",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det faktiskt finns någon som är ansvarig för utvärdering och uppdatering av tillgångskontroller"), true);	
    
  // Deviation or fault reports not followed up within a set time are escalated. The matching risk,
  // reports not followed up, lists this id and nothing else.
  CtrlListMd.AddModel(new TCtrlMd("{2A621B29-A757-4073-8ADC-FD28427DE3CF}",
                         "När en avvikelserapport eller felrapport inte följs upp inom en viss tid kommer den att vidarebefordras till en person högre upp i hierarkin",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att obehandlade avvikelserapporter och felrapporter faktiskt vidarebefordras till en person högre upp i hierarkin"), true);	
    
  // Files can be stored locally. Its only user is the network-error risk, which pairs it with the
  // backup-enabled control.
  CtrlListMd.AddModel(new TCtrlMd("{A64D39CF-66CC-4282-9254-DD6210CE7D02}",
                         "Det finns möjlighet att lagra filer lokalt",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det är möjligt att lagra filer lokalt"), true);	
    
  // Computers with industry-standard software are used. This is the last IT control, and its only
  // user is the unreadable-received-data risk. Controls come before risks in every section, but
  // references are plain strings, so the code does not depend on that order.
  CtrlListMd.AddModel(new TCtrlMd("{EF050C5A-E34A-46DF-971E-4A848A703628}",
                         "Datamaskiner med programvara enligt branschstandard används",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att programvara enligt branschstandard används"), true);	

  // First IT risk: the operating system crashes. A risk entry takes the id, the description,
  // fManual, fDeleted and a final tasks string, which is empty for every IT risk. The cast is
  // needed to reach CtrlRefs; an AddModel result that is not a TWcgwMd would throw
  // InvalidCastException here.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{440375A4-AC44-4F5B-B8A5-BFEC336EBE16}",
                                          "Operativsystemet krasjer",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  // Each CtrlRefs.Add stores one control id on the entry WcgwMd currently holds. The trailing
  // comment copies the control name for readers only, so renaming a control leaves these comments
  // stale without any error.
  WcgwMd.CtrlRefs.Add("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}"); //  CtrlName Dagligen utförs säkerhetskopiering av förändrad data
  // Second reference of the crash risk. The operating-system crash, the storage-medium fault and
  // the hardware damage list exactly these two backup ids, in this order.
  WcgwMd.CtrlRefs.Add("{919076F5-52FB-4C14-B198-286591FC8AC0}"); //  CtrlName Det utförs löpande säkerhetskopiering av all data
    
  // The program crashes. Assigning the new entry to WcgwMd ends the previous risk's list: from
  // here each Add goes to this entry, and the operating-system crash keeps the two ids it already
  // has.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{76E07B4C-12D2-420D-9117-443B4BFF83EF}",
                                          "Programmet krasjer",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  // The program-crash risk uses the two automatic controls, backup enabled and save before import,
  // and neither of the scheduled-backup controls.
  WcgwMd.CtrlRefs.Add("{C1E29711-8E58-46F8-B254-5F95E6C61540}"); //  CtrlName Automatisk säkerhetskopiering är aktiverad
  WcgwMd.CtrlRefs.Add("{29AB1166-F567-4DC5-84CA-E7583F45AFD6}"); //  CtrlName Automatisk lagring sker före data importeras
    
  // A self-made file appears unreadable after a correct save. Its references combine the two crash
  // risks above, in their order: two from the operating-system crash, then two from the program
  // crash, four ids in all.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{2A51FCA2-64C6-44FB-AC03-BE4BE1F8C8D9}",
                                          "Egenprodusert fil fremstår uleselig etter lagring(korrekt)",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  // Each id here was already listed by an earlier risk. The same string can be added to any number
  // of entries, each through its own Add call.
  WcgwMd.CtrlRefs.Add("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}"); //  CtrlName Dagligen utförs säkerhetskopiering av förändrad data
  WcgwMd.CtrlRefs.Add("{919076F5-52FB-4C14-B198-286591FC8AC0}"); //  CtrlName Det utförs löpande säkerhetskopiering av all data
  WcgwMd.CtrlRefs.Add("{C1E29711-8E58-46F8-B254-5F95E6C61540}"); //  CtrlName Automatisk säkerhetskopiering är aktiverad
  WcgwMd.CtrlRefs.Add("{29AB1166-F567-4DC5-84CA-E7583F45AFD6}"); //  CtrlName Automatisk lagring sker före data importeras
    
  // A received file appears unreadable. The tasks string is empty, as for every IT risk, so only
  // the references connect this entry to anything else.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{BAE7E693-DBE6-4477-BC98-D37C40DEB822}",
                                          "Mottatt fil fremstår som uleselig",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  // Two references, both to controls that no other IT risk uses: regular upgrades and accepted
  // file formats.
  WcgwMd.CtrlRefs.Add("{6786F606-A6DA-466C-B505-46D250809383}"); //  CtrlName Det sker regelmässig uppgradering av programvaran
  WcgwMd.CtrlRefs.Add("{FFBF109D-0FAC-4B52-8701-F0F00A0C011A}"); //  CtrlName Mottagande av datafiler sker i form av universella filformat eller samma filformat som det egna programmet
    
  // Operational deviations caused by upgrading or installing software. One reference, to the
  // warning-system control.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E04E1352-BA59-4AA9-93EF-40D1E443E7E7}",
                                          "Driftsavvik som skyldes oppgradering/installasjon av programvare",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{3293B7F0-ACCF-4FA1-B471-DAF7B902ABB7}"); //  CtrlName Det finns ett varningssystem genom vilket endast programvaruansvarig får möjlighet att installera nödvändig programvara
    
  // Operational deviations are not followed up. Tied only to the designated-person control.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{884F077F-B51C-4419-8420-B77A79AB4F0C}",
                                          "Ved driftsavvik, blir ikke avvikene fulgt opp",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  // This id appears again under the unauthorized-access risk, so the designated-person control
  // covers two risks.
  WcgwMd.CtrlRefs.Add("{D591FF00-2F93-4E16-9408-B2B6AEE55589}"); //  CtrlName Det finns en bestämd person som har ansvaret för ändringshantering, felrapportering och avvikelsehantering
    
  // Unauthorized people reach the computer system and its stored data. Its three references are
  // the most of any IT risk after the unreadable own file, which has four.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{761422A7-54D2-48B4-A69D-4654EB00584D}",
                                          "Uvedkommende har tilgang til datasystemet og tilhørende registrert data",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  // Both access-control entries come first, in the same order as their control entries.
  WcgwMd.CtrlRefs.Add("{949EC1F5-706D-4A4B-87FD-BF436E670207}"); //  CtrlName Det existerar tillgångskontroller
  WcgwMd.CtrlRefs.Add("{2423888B-DD71-4257-B98B-3363C72FDC0B}"); //  CtrlName Det finns någon som är ansvarig för utvärdering och uppdatering av tillgångskontroller
  // Repeats the id already listed by the deviation risk. Repeating an id across entries is how one
  // control covers several risks in this method.
  WcgwMd.CtrlRefs.Add("{D591FF00-2F93-4E16-9408-B2B6AEE55589}"); //  CtrlName Det finns en bestämd person som har ansvaret för ändringshantering, felrapportering och avvikelsehantering
    
  // Deviation and fault reports are not followed up. The escalation control is its only reference.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{18F9DD23-55CA-49D0-8034-CD8C11616425}",
                                          "Avviks- og feilrapporteringene blir ikke fulgt opp",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{2A621B29-A757-4073-8ADC-FD28427DE3CF}"); //  CtrlName När en avvikelserapport eller felrapport inte följs upp inom en viss tid kommer den att vidarebefordras till en person högre upp i hierarkin
    
  // Power failure. Its two references pair daily backup with the backup-enabled control. Unlike
  // the crash and storage risks, it does not list continuous backup.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{F5A4E6AF-3C20-452F-96F2-6B72B0BB0AEE}",
                                          "Strømbrudd",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}"); //  CtrlName Dagligen utförs säkerhetskopiering av förändrad data
  WcgwMd.CtrlRefs.Add("{C1E29711-8E58-46F8-B254-5F95E6C61540}"); //  CtrlName Automatisk säkerhetskopiering är aktiverad
    
  // Network error. It pairs the backup-enabled control with the local-storage control and is the
  // only risk that uses local storage.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{5F31BA84-5B84-4948-A21C-902B98A7734C}",
                                          "Nettverksfeil",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{C1E29711-8E58-46F8-B254-5F95E6C61540}"); //  CtrlName Automatisk säkerhetskopiering är aktiverad
  WcgwMd.CtrlRefs.Add("{A64D39CF-66CC-4282-9254-DD6210CE7D02}"); //  CtrlName Det finns möjlighet att lagra filer lokalt
    
  // Received data appears unreadable. This entry is separate from the unreadable-received-file
  // risk above: it has its own id and uses a different control, the industry-standard-software
  // one.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{B41738E2-5CCC-4710-952A-2433F4712C43}",
                                          "Mottatt data framstår som uleselig",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{EF050C5A-E34A-46DF-971E-4A848A703628}"); //  CtrlName Datamaskiner med programvara enligt branschstandard används
    
  // Storage-medium fault. Same two backup references, in the same order, as the operating-system
  // crash.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0BC37649-DA42-4934-A3A0-259C7530EFF1}",
                                          "Lagringsmedium feil",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}"); //  CtrlName Dagligen utförs säkerhetskopiering av förändrad data
  WcgwMd.CtrlRefs.Add("{919076F5-52FB-4C14-B198-286591FC8AC0}"); //  CtrlName Det utförs löpande säkerhetskopiering av all data
    
  // Physical damage to hardware, the last IT risk, again with the daily and continuous backup ids.
  // After this entry nothing more goes into the IT lists, because the next CreateStandardProcess
  // call points both list variables elsewhere.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{F92CFF1F-705D-4CCF-B763-3F0B71FE6A14}",
                                          "Fysisk skade på maskinvaren",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          ""), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{D4B9FE27-0D65-4D07-9277-9F7C7A0FA352}"); //  CtrlName Dagligen utförs säkerhetskopiering av förändrad data
  WcgwMd.CtrlRefs.Add("{919076F5-52FB-4C14-B198-286591FC8AC0}"); //  CtrlName Det utförs löpande säkerhetskopiering av all data
    #endregion     // IT-PROCESS
      
  // Creates the second process node, ACCOUNTING. The cast result replaces ProcessMd, so from here
  // the IT-PROCESS node is reachable only through AuditProcessList.
  ProcessMd = (TProcessMd)AuditProcessList.AddModel(
    new TProcessMd("ACCOUNTING", // fIdStr
      "ACCOUNTING", // fTypeStr
      "p1"), true); // fAbbreviation

  #region  ACCOUNTING
  // Replaces both shared list variables with ACCOUNTING's new lists. The IT lists stay as they are
  // and receive nothing further.
  CreateStandardProcess(ProcessMd, ref CtrlListMd, ref WcgwListMd);

  // First ACCOUNTING control, detailed budget follow-up. Every control in this section is passed
  // tcManual. Twelve ACCOUNTING risks list this id, second only to the period comparison that
  // follows, so changing it touches twelve CtrlRefs lines.
  CtrlListMd.AddModel(new TCtrlMd("{D754F83B-826B-41EC-863D-59D0BD499FB2}",
                         "Detaljerad budgetuppföljning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att detaljerad budgetuppföljning genomförs"), true);	
    
  // Comparison of the period's figures with the previous period. Sixteen ACCOUNTING risks
  // reference this id, more than any other control in the section. It usually appears next to the
  // budget follow-up id in those lists.
  CtrlListMd.AddModel(new TCtrlMd("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}",
                         "Jämförelse av periodens siffror gentemot föregående period",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det sker jämförelser av periodens siffror gentemot föregående period"), true);	
    
  // Check of provisions for customer losses and of write-downs. Only the risk of misvalued other
  // short-term receivables lists it, together with the next control.
  CtrlListMd.AddModel(new TCtrlMd("{1B9DFFF0-15FB-4B59-A5A5-7739DA750B64}",
                         "Kontroll av avsättning till kundförluster och nedskrivning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att granskning utförs av avsättningar till kundförluster och nedskrivning"), true);	
    
  // Comparison of the period's customer-loss provisions with the previous year. Two risks list it:
  // misvalued other short-term receivables and misvalued trade receivables.
  CtrlListMd.AddModel(new TCtrlMd("{15B6E145-67FA-4F8B-B697-B2CFC9B81036}",
                         "Jämförelse av periodens avsättningar till kundförluster gentemot föregående år",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att jämförelser av periodens avsättningar till kundförluster gentemot föregående år utförs"), true);	
    
  // Check of the period's write-downs and depreciation. Three risks use it: misvalued other
  // long-term receivables, misvalued intangible assets and misvalued fixed assets.
  CtrlListMd.AddModel(new TCtrlMd("{025FC851-8E34-4CA7-8CC7-F33BAA27ACB7}",
                         "Kontroll av periodens ned- och avskrivning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det sker en granskning av periodens ned- och avskrivningar"), true);	
    
  // Comparison of the period's provisions with the previous period. The long-term-receivables and
  // intangible-assets risks list it, each time right after the write-down check.
  CtrlListMd.AddModel(new TCtrlMd("{334080D6-2B85-40B0-A352-83BE99C67F84}",
                         "Jämförelse av periodens avsättningar gentemot föregående period",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det utförs jämförelser av periodens avsättningar gentemot föregående period"), true);	
    
  // Review of the book value of other long-term receivables or financial fixed assets held in
  // foreign currency, against the closing rate. Only the risk that these assets are not booked
  // lists it, as its third reference.
  CtrlListMd.AddModel(new TCtrlMd("{E8859541-BB67-4415-B2C3-77909A4AB60A}",
                         "Granskning av bokfört värde av andra långfristiga fordringar/finansiella anläggningstillgångar i utländsk valuta gentemot aktuell kurs vid periodens slut",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs en granskning av bokfört värde av andra långfristiga fordringar/finansiella anläggningstillgångar i utländsk valuta gentemot aktuell kurs vid periodens slut"), true);	
    
  // The same review for other long-term liabilities in foreign currency. It is the third reference
  // of the misvalued long-term-liabilities risk.
  CtrlListMd.AddModel(new TCtrlMd("{F868CE22-CBA9-4562-B771-A4CA8D5A94E7}",
                         "Granskning av bokfört värde av övriga långfristiga skulder i utländsk valuta gentemot aktuell kurs vid periodens slut",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs en granskning av bokfört värde av övriga långfristiga skulder i utländsk valuta gentemot aktuell kurs vid periodens slut"), true);	
    
  // Check of the reconciliation of employer contributions. The matching risk lists only this id.
  CtrlListMd.AddModel(new TCtrlMd("{8CFE1378-9E09-4928-A280-E6D58688CC90}",
                         "Kontroll av avstämning av arbetsgivaravgifter",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av arbetsgivaravgifter"), true);	
    
  // Check of the holiday-pay liability. It heads the holiday-pay risk, followed there by the
  // budget and period-comparison ids.
  CtrlListMd.AddModel(new TCtrlMd("{9BCCBDD6-B5EA-43E0-84C6-C21F9D702963}",
                         "Kontroll av semesterlöneskuld",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av semesterlöneskuld"), true);	
    
  // Reconciliation of bank accounts. PAYMENT defines a control with the same name under its own
  // id. References in each section use only the ids defined in that section.
  CtrlListMd.AddModel(new TCtrlMd("{72B4BEB4-2872-4FBD-913D-383AFBDFB611}",
                         "Avstämning av bankkonton",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att avstämning av bankkonton genomförs"), true);	
    
  // Check of tangible fixed assets acquired, sold or scrapped during the period. Four risks list
  // it, each time first: the two unreliable-book-value entries and the two wrongly-accrued
  // entries.
  CtrlListMd.AddModel(new TCtrlMd("{76E74F8C-C3A3-455B-9BF3-8DCF2F097186}",
                         "Kontroll av periodens nyanskaffade och avyttrade/utrangerade materiella anläggningstillgångar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs en granskning av periodens nyanskaffade och avyttrade/utrangerade materiella anläggningstillgångar"), true);	
    
  // Cash counted and reconciled against the general ledger. Only the cash-difference risk lists
  // it.
  CtrlListMd.AddModel(new TCtrlMd("{FD60A606-4B75-469B-AC1B-3B96B4837B49}",
                         "Räkning och avstämning av kassabehållning gentemot huvudbok",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs räkning och avstämning av kassabehållning gentemot huvudbok"), true);	
    
  // Reclassification of credit balances. It is tied to the risk that trade receivables are
  // understated because credit balances sit in the same account.
  CtrlListMd.AddModel(new TCtrlMd("{66297618-4F10-415C-8124-3CEDD6D52F7E}",
                         "Omklassificering av kreditsaldon",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att bedömning görs av behovet av att omklassificera kreditsaldon"), true);	
    
  // Check of the reserve for doubtful receivables. It is the first of three references of the
  // misvalued-trade-receivables risk.
  CtrlListMd.AddModel(new TCtrlMd("{7ECFF7F0-AD6D-4E7A-806B-79B6A7810EE6}",
                         "Kontroll av reserv för osäkra fordringar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att granskning görs av reserven för osäkra fordringar"), true);	
    
  // Foreign-currency trade receivables reviewed against the closing rate. It is the third
  // reference of the trade-receivables risk.
  CtrlListMd.AddModel(new TCtrlMd("{1658A119-1025-429D-A333-69541C4A2B04}",
                         "Granskning av bokfört värde av kundfordringar i utländsk valuta gentemot aktuell kurs vid periodens slut",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det sker en granskning av bokfört värde av kunfordringar i utländsk valuta gentemot aktuell kurs vid periodens slut"), true);	
    
  // Reconciliation between the subledger and the general ledger. PURCHASE and SALE each define a
  // control with this name under different ids. This one is referenced only by the ACCOUNTING risk
  // that subledger items are not carried over.
  CtrlListMd.AddModel(new TCtrlMd("{D2A7C03E-ED70-42E1-968C-59833599C9EE}",
                         "Avstämning mellan reskontra och huvudbok",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att avstämning mellan reskontra och huvudbok görs"), true);	
    
  // Reclassification of debit balances, the payables counterpart of the credit-balance entry. Its
  // one user is the understated-payables risk.
  CtrlListMd.AddModel(new TCtrlMd("{61AA8F32-2B25-4D78-924C-C658829838EF}",
                         "Omklassificering av debetsaldon",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att bedömning görs av behovet av att omklassificera debetsaldon"), true);	
    
  // Foreign-currency accounts payable reviewed against the closing rate. It is the only reference
  // of the misvalued-payables risk.
  CtrlListMd.AddModel(new TCtrlMd("{491BDD4A-37AA-4164-8AA1-5BE7F1DB0F36}",
                         "Kontroll av bokfört värde av leverantörsskulder i utländsk valuta gentemot aktuell kurs vid periodens slut",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det sker en granskning av bokfört värde av leverantörsskulder i utländsk valuta gentemot aktuell kurs vid periodens slut"), true);	
    
  // Check of the VAT reconciliation. PURCHASE has a control with the same name under its own id;
  // this one backs only the ACCOUNTING VAT risk.
  CtrlListMd.AddModel(new TCtrlMd("{AD844446-4FB6-49A6-AAB7-16051415A4C7}",
                         "Kontroll av momsavstämning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att momsavstämning genomförs"), true);	
    
  // Stock count. PURCHASE and STOCK also define a control with this name, each under its own id.
  // Here it is the first of the two references of the stock-quantity-difference risk.
  CtrlListMd.AddModel(new TCtrlMd("{4AC3F82F-272E-431A-9D48-E678F2AE6369}",
                         "Lagerinventering",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att lagerinventering genomförs"), true);	
    
  // Reconciliation of the counted stock value with the general ledger. It is the second reference
  // of that quantity-difference risk.
  CtrlListMd.AddModel(new TCtrlMd("{65D5C992-41CA-480D-AB17-794238A9EC46}",
                         "Avstämning mellan inventerat lagervärde och huvudbok",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att avstämning sker mellan inventerat lagervärde och huvudbok"), true);	
    
  // Method for deductions for obsolete stock. Its check text asks for an assessment rather than a
  // check, but the argument positions and the control type are the same as for the other entries.
  CtrlListMd.AddModel(new TCtrlMd("{F53BDB48-3C70-4D9D-A7E5-94B4A01E0E8E}",
                         "Metod för inkuransavdrag",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Bedöm om metoden för inkuransavdrag är lämplig och tillämpas på avsett sätt"), true);	
    
  // Reconciliation between the fixed-asset register and the general ledger. It is added as the
  // fourth reference of the two later book-value risks, and carrying it is what sets them apart
  // from the earlier pair.
  CtrlListMd.AddModel(new TCtrlMd("{673D4FD7-7D2B-4157-854A-6F138E1EDF08}",
                         "Avstämning mellan anläggningsregister och huvudbok",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att avstämning görs mellan anläggningsregister och huvudbok"), true);	
    
  // Tax calculation. The current-tax and deferred-tax risks both list it first, followed by the
  // period comparison.
  CtrlListMd.AddModel(new TCtrlMd("{F8B250B8-DCD8-4339-80C0-225D38AD8DEF}",
                         "Skatteberäkning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Bedöm om skatteberäkningen utförs på ett tillfredsställande sätt"), true);	
    
  // Intercompany balances in foreign currency reviewed against the closing rate. It is the third
  // of four references of the intercompany risk.
  CtrlListMd.AddModel(new TCtrlMd("{88613EC8-7A4C-4CFB-B944-0BC3A2C3249D}",
                         "Kontroll av bokfört värde av koncernmellanhavanden i utländsk valuta gentemot aktuell kurs vid periodens slut",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll av bokfört värde av koncernmellanhananden i utländsk valuta gentemot aktuell kurs vid periodens slut genomförs"), true);	
    
  // Book value reconciled with confirmations from other group companies. It is the fourth and last
  // reference of the intercompany risk.
  CtrlListMd.AddModel(new TCtrlMd("{A0C07C97-079F-4258-9419-42A01AB3C5C3}",
                         "Avstämning av bokfört värde gentemot bekräftelser från övriga koncernföretag",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att avstämning av bokfört värde gentemot bekräftelser från övriga koncernföretag sker"), true);	
    
  // Reconciliation of the period's change in equity. Its only user is the incorrect-equity risk.
  CtrlListMd.AddModel(new TCtrlMd("{27E9BF2B-FD4A-43EA-AE67-359B83281AD4}",
                         "Avstämning av periodens förändring i eget kapital",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att det görs en avstämning av periodens förändring av eget kapital"), true);	
    
  // Review of the appropriation of profit. Its only risk is the one about year-end appropriations
  // being calculated or booked wrongly.
  CtrlListMd.AddModel(new TCtrlMd("{70911235-003F-48C3-AA1B-5960D2BC50D1}",
                         "Granskning av resultatdisposition",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att resultatdispositionen är korrekt"), true);	
    
  // Book value reconciled with the actuary's calculation. It alone backs the pension-liability
  // risk.
  CtrlListMd.AddModel(new TCtrlMd("{5EAA2D5F-91E6-451C-A4BF-23DE8E21014F}",
                         "Avstämning av bokfört värde gentemot beräkningen från aktuarien",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att bokfört värde stäms av mot aktuariens beräkning"), true);	
    
  // Comparison of the estimates used with external or independent estimates. It is the third
  // reference of the incorrect-estimates risk.
  CtrlListMd.AddModel(new TCtrlMd("{71664C27-A5C5-4735-87B6-5E7602A87ACB}",
                         "Jämför tillämpade uppskattningar med externa/oberoende uppskattningar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att jämförelse sker"), true);	
    
  // Compensating controls. This is the last ACCOUNTING control, yet the section's first risk
  // refers to it. Because references are plain id strings, a risk can list controls in any order.
  CtrlListMd.AddModel(new TCtrlMd("{B36FC2AD-4110-405E-A9D3-F125C08A6C17}",
                         "Kompenserande kontroller",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att kompenserande kontroller utförs av företagsledningen, t ex uppföljning av ekonomiska rapporter"), true);	

  // First ACCOUNTING risk: deficient or incomplete accounting. From here on, risk entries carry a
  // non-empty tasks string made of short tokens joined by commas without spaces; this one has two.
  // The whole string goes to the constructor as one value, and nothing in this method splits or
  // checks it.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{F21341A9-1CC7-44BC-A096-E3B8F5D85C30}",
                                          "Bristfällig, ofullständig redovisning",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  // The only reference is the compensating-controls id, which was defined last among the controls.
  WcgwMd.CtrlRefs.Add("{B36FC2AD-4110-405E-A9D3-F125C08A6C17}"); //  CtrlName Kompenserande kontroller
    
  // Not all short-term receivables other than trade receivables, and not all accruals, are booked.
  // The tasks string has three tokens, and the jump from d5 to d9 shows that tokens need not be
  // consecutive.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{F379CEF8-4343-47AE-85BD-88DE9B232CE9}",
                                          "Samtliga kortfristiga fordringar (utöver kundfordringar) och periodiseringar blir ej bokförda",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4,d5,d9"), true);	// fTasksStr

  // Budget follow-up and period comparison appear together in many ACCOUNTING risks; here they are
  // the whole list.
  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
    
  // Other short-term receivables are misvalued. Two tokens, and the two customer-loss controls as
  // references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0AF3EB41-5A23-4810-A711-EC3AE28C7946}",
                                          "Övriga kortfristiga fordringar är felaktigt värderade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{1B9DFFF0-15FB-4B59-A5A5-7739DA750B64}"); //  CtrlName Kontroll av avsättning till kundförluster och nedskrivning
  WcgwMd.CtrlRefs.Add("{15B6E145-67FA-4F8B-B697-B2CFC9B81036}"); //  CtrlName Jämförelse av periodens avsättningar till kundförluster gentemot föregående år
    
  // Not all short-term liabilities other than payables, and not all accruals, are booked. The
  // receivables counterpart has d4 where this one has d6; the references are the same budget pair.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{98A85DF3-2083-47CB-B6B5-89F7043EC99A}",
                                          "Samtliga kortfristiga skulder (utöver leverantörsskulder) och periodiseringar blir ej bokförda",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
    
  // Other long-term receivables or financial fixed assets are misvalued. References: the
  // write-down check and the provision comparison.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{D083F73F-B654-4672-8420-F6EE3B589F6A}",
                                          "Övriga långfristiga fordringar/finansiella anläggningstillgångar är felaktigt värderade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{025FC851-8E34-4CA7-8CC7-F33BAA27ACB7}"); //  CtrlName Kontroll av periodens ned- och avskrivning
  WcgwMd.CtrlRefs.Add("{334080D6-2B85-40B0-A352-83BE99C67F84}"); //  CtrlName Jämförelse av periodens avsättningar gentemot föregående period
    
  // Long-term receivables or financial fixed assets are not booked. Three references: the budget
  // pair plus the foreign-currency review for these assets.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{8CB89871-68A8-4C5F-B4F1-6BA8CBED9B56}",
                                          "Samtliga långfristiga fordringar/finansiella anläggningstillgångar blir ej bokförda",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4,d5,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
  WcgwMd.CtrlRefs.Add("{E8859541-BB67-4415-B2C3-77909A4AB60A}"); //  CtrlName Granskning av bokfört värde av andra långfristiga fordringar/finansiella anläggningstillgångar i utländsk valuta gentemot aktuell kurs vid periodens slut
    
  // Other long-term liabilities are misvalued. Same three-reference shape as the entry before,
  // ending with the liabilities currency review instead.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{15930EA8-68E5-4812-94F4-99B8E9DE1CC7}",
                                          "Andra långfristiga skulder är felaktigt värderade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
  WcgwMd.CtrlRefs.Add("{F868CE22-CBA9-4562-B771-A4CA8D5A94E7}"); //  CtrlName Granskning av bokfört värde av övriga långfristiga skulder i utländsk valuta gentemot aktuell kurs vid periodens slut
    
  // Employer contributions are calculated and reported wrongly. The tasks string has seven tokens,
  // d1 to d6 plus d9, and the same seven-token string recurs on several tax and payroll risks here
  // and in PURCHASE and SALE.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{FAEEEEF8-5D12-42B1-8EF3-603EA5B8202D}",
                                          "Arbetsgivaravgifter är felaktigt beräknade och redovisade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{8CFE1378-9E09-4928-A280-E6D58688CC90}"); //  CtrlName Kontroll av avstämning av arbetsgivaravgifter
    
  // The holiday-pay liability is calculated wrongly. Seven-token tasks string again, with three
  // references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0A6F4D90-8B14-4C0F-97F8-4B13977C62ED}",
                                          "Semesterlöneskuld är felaktigt beräknad",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{9BCCBDD6-B5EA-43E0-84C6-C21F9D702963}"); //  CtrlName Kontroll av semesterlöneskuld
  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
    
  // The booked bank balance differs from the actual amount. Tokens d1, d2, d4, d5 and d8, with d3
  // skipped.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{6B150DF5-5B0F-40E4-9000-3DEA16614C02}",
                                          "Det finns differenser mellan bokfört värde av banktillgodohavanden och verkligt belopp",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d4,d5,d8"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{72B4BEB4-2872-4FBD-913D-383AFBDFB611}"); //  CtrlName Avstämning av bankkonton
    
  // Book values are not reliable. The same description appears again further down under a
  // different id. The two are distinct models, told apart only by id, tasks string and references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E15995FB-7972-4F0C-A896-51F1F9428A73}",
                                          "Bokförda värden är inte pålitliga",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{76E74F8C-C3A3-455B-9BF3-8DCF2F097186}"); //  CtrlName Kontroll av periodens nyanskaffade och avyttrade/utrangerade materiella anläggningstillgångar
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
    
  // Book values are wrongly accrued. Like the entry before, it has a later twin with the same
  // text; this one's tasks string includes d5, which the twin lacks.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{56D4AD87-3611-49F6-8E4D-8072094EB4EE}",
                                          "Bokförda värden är felaktigt periodiserade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{76E74F8C-C3A3-455B-9BF3-8DCF2F097186}"); //  CtrlName Kontroll av periodens nyanskaffade och avyttrade/utrangerade materiella anläggningstillgångar
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
    
  // Intangible assets are misvalued. Four tokens, d3 to d6, and the write-down and
  // provision-comparison controls.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{13B916D7-90C8-412F-9FD9-3C9ADF9DEF3C}",
                                          "Immateriella anläggningstillgångar är felaktigt värderade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d3,d4,d5,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{025FC851-8E34-4CA7-8CC7-F33BAA27ACB7}"); //  CtrlName Kontroll av periodens ned- och avskrivning
  WcgwMd.CtrlRefs.Add("{334080D6-2B85-40B0-A352-83BE99C67F84}"); //  CtrlName Jämförelse av periodens avsättningar gentemot föregående period
    
  // Booked cash differs from the actual amount. Its tasks string is identical to the bank-balance
  // risk, but its reference is the cash-count control.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{72ADE2EB-B111-4F08-BE9B-914E56F20B0F}",
                                          "Det finns differenser mellan bokfört värde av kassa och verkligt belopp",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d4,d5,d8"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{FD60A606-4B75-469B-AC1B-3B96B4837B49}"); //  CtrlName Räkning och avstämning av kassabehållning gentemot huvudbok
    
  // Trade receivables are understated because credit balances are posted to the same account. The
  // tokens reach two digits with d10, so the part after the d is not always a single digit.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{A3E146F1-BB98-42AD-8022-1693DABEBC9E}",
                                          "Verkligt värde av kundfordringar är för lågt eftersom kreditsaldon bokförs på samma konto",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d7,d8,d10"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{66297618-4F10-415C-8124-3CEDD6D52F7E}"); //  CtrlName Omklassificering av kreditsaldon
    
  // Trade receivables are misvalued. A single token with no comma, the shortest non-empty form of
  // tasks string in this method.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{DED9B8C5-669C-4C47-B547-414754B68736}",
                                          "Kundfordringar är felaktigt värderade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{7ECFF7F0-AD6D-4E7A-806B-79B6A7810EE6}"); //  CtrlName Kontroll av reserv för osäkra fordringar
  WcgwMd.CtrlRefs.Add("{15B6E145-67FA-4F8B-B697-B2CFC9B81036}"); //  CtrlName Jämförelse av periodens avsättningar till kundförluster gentemot föregående år
  WcgwMd.CtrlRefs.Add("{1658A119-1025-429D-A333-69541C4A2B04}"); //  CtrlName Granskning av bokfört värde av kundfordringar i utländsk valuta gentemot aktuell kurs vid periodens slut
    
  // Not all subledger items reach the general ledger. The tokens include d11, the highest used in
  // this method.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{285BDAF1-4614-4CBB-9D81-9A45A7902CC4}",
                                          "Samtliga poster i reskontran blir inte överförda till huvudboken",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d4,d8,d11"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{D2A7C03E-ED70-42E1-968C-59833599C9EE}"); //  CtrlName Avstämning mellan reskontra och huvudbok
    
  // Accounts payable are understated because debit balances sit in the same account. This mirrors
  // the credit-balance risk and has the same tasks string.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{1AE82010-0ECF-419E-91D2-A400BFAD89F1}",
                                          "Verkligt värde av leverantörsskulder är för lågt eftersom debetsaldon bokförs på samma konto",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d7,d8,d10"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{61AA8F32-2B25-4D78-924C-C658829838EF}"); //  CtrlName Omklassificering av debetsaldon
    
  // Accounts payable are misvalued. One token and one reference, the payables currency review.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{17995C67-70A4-4B73-AD5F-D526EF25C66D}",
                                          "Leverantörsskulder är felaktigt värderade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{491BDD4A-37AA-4164-8AA1-5BE7F1DB0F36}"); //  CtrlName Kontroll av bokfört värde av leverantörsskulder i utländsk valuta gentemot aktuell kurs vid periodens slut
    
  // VAT is calculated and reported wrongly. Seven-token string, with the VAT reconciliation as the
  // only reference.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{FB7C55B5-8B0C-46C2-8C59-0F1621CB108A}",
                                          "Moms är felaktigt beräknad och redovisad",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{AD844446-4FB6-49A6-AAB7-16051415A4C7}"); //  CtrlName Kontroll av momsavstämning
    
  // The bonus liability is calculated or booked wrongly. It has no control of its own, only the
  // budget pair.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3F00CAA1-CD66-497C-8067-38C17F7D1585}",
                                          "Skuld för bonus är felaktigt beräknad och bokförd",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
    
  // At period end, the number of goods on hand differs from the number booked. Tokens d1 and d4;
  // references are the stock count and its ledger reconciliation.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{2DF6B2D6-30EA-4527-A21C-40AF8262A3DD}",
                                          "Det finns differenser mellan antal existerande och bokförda varor vid periodens slut",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{4AC3F82F-272E-431A-9D48-E678F2AE6369}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{65D5C992-41CA-480D-AB17-794238A9EC46}"); //  CtrlName Avstämning mellan inventerat lagervärde och huvudbok
    
  // Inventory is misvalued. The obsolescence-method control comes first, then the period
  // comparison.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{85336829-51E5-449D-A214-8CF3AB15F1EF}",
                                          "Varulager är felaktigt värderat",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d8"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{F53BDB48-3C70-4D9D-A7E5-94B4A01E0E8E}"); //  CtrlName Metod för inkuransavdrag
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
    
  // Second entry with the text that book values are not reliable. Compared with the earlier twin,
  // its tasks string drops d5, and it adds the fixed-asset-register reconciliation as a fourth
  // reference.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{1F3D753A-4652-4A94-AFC8-9633657437B1}",
                                          "Bokförda värden är inte pålitliga",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{76E74F8C-C3A3-455B-9BF3-8DCF2F097186}"); //  CtrlName Kontroll av periodens nyanskaffade och avyttrade/utrangerade materiella anläggningstillgångar
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{673D4FD7-7D2B-4157-854A-6F138E1EDF08}"); //  CtrlName Avstämning mellan anläggningsregister och huvudbok
    
  // Second wrongly-accrued entry. It has the same four references in the same order as the entry
  // just before, and the same six-token string.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{475F4E47-82E7-40E0-B3AF-3C53A3128F5F}",
                                          "Bokförda värden är felaktigt periodiserade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{76E74F8C-C3A3-455B-9BF3-8DCF2F097186}"); //  CtrlName Kontroll av periodens nyanskaffade och avyttrade/utrangerade materiella anläggningstillgångar
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{673D4FD7-7D2B-4157-854A-6F138E1EDF08}"); //  CtrlName Avstämning mellan anläggningsregister och huvudbok
    
  // Fixed assets are misvalued. References are the write-down check and the period comparison,
  // where the intangible-assets risk used the provision comparison instead.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E4C3860E-2394-44D0-919E-D9DAA7DFF539}",
                                          "Anläggningstillgångar är felaktigt värderade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d3,d4,d5,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{025FC851-8E34-4CA7-8CC7-F33BAA27ACB7}"); //  CtrlName Kontroll av periodens ned- och avskrivning
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
    
  // The tax liability is calculated or booked wrongly. References are the tax calculation and the
  // period comparison.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{693B7877-3956-455E-9143-510F8BF239E9}",
                                          "Skatteskuld är felaktigt beräknad och bokförd",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{F8B250B8-DCD8-4339-80C0-225D38AD8DEF}"); //  CtrlName Skatteberäkning
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
    
  // Deferred tax is calculated or booked wrongly. Its tasks string and references are identical to
  // the tax-liability risk; only the id and the description differ.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{882217F0-71E9-4B5B-B0A1-7152A5A0F591}",
                                          "Uppskjuten skatt är felaktigt beräknad och bokförd",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{F8B250B8-DCD8-4339-80C0-225D38AD8DEF}"); //  CtrlName Skatteberäkning
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
    
  // Intercompany balances are misvalued. Four references: the budget pair followed by the two
  // intercompany controls.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E02B9117-5837-4891-8DFE-807FC617BA91}",
                                          "Koncernmellanhavanden är felaktigt värderade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
  WcgwMd.CtrlRefs.Add("{88613EC8-7A4C-4CFB-B944-0BC3A2C3249D}"); //  CtrlName Kontroll av bokfört värde av koncernmellanhavanden i utländsk valuta gentemot aktuell kurs vid periodens slut
  WcgwMd.CtrlRefs.Add("{A0C07C97-079F-4258-9419-42A01AB3C5C3}"); //  CtrlName Avstämning av bokfört värde gentemot bekräftelser från övriga koncernföretag
    
  // Booked equity is wrong. Tokens d4 and d5, with one reference.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E218F963-BD34-4401-A5A4-28A4AB7F8F91}",
                                          "Bokfört eget kapital är felaktigt",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{27E9BF2B-FD4A-43EA-AE67-359B83281AD4}"); //  CtrlName Avstämning av periodens förändring i eget kapital
    
  // Year-end appropriations are calculated or booked wrongly. Same tokens as the equity risk.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{11A6E732-98E5-412C-8536-03828EAE2A8A}",
                                          "Beräkning och bokföring av bokslutsdispositioner är felaktig",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{70911235-003F-48C3-AA1B-5960D2BC50D1}"); //  CtrlName Granskning av resultatdisposition
    
  // The book value of the pension liability is wrong. Tied to the actuary reconciliation.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{AA38A5BB-A2B6-43AF-B21A-3223E6E47FF5}",
                                          "Bokfört värde av pensionsskuld är felaktigt",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d4,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{5EAA2D5F-91E6-451C-A4BF-23DE8E21014F}"); //  CtrlName Avstämning av bokfört värde gentemot beräkningen från aktuarien
    
  // The estimates used are wrong; this is the last ACCOUNTING risk. References are the budget pair
  // plus the comparison with external estimates. After it, the ACCOUNTING lists receive nothing
  // more.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{7B46D664-DB6F-4975-BF1E-27DAAD2A50EA}",
                                          "Tillämpade uppskattningar är felaktiga",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d3,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{D754F83B-826B-41EC-863D-59D0BD499FB2}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{8DCF47D5-8376-43D0-8212-A26FCD5AA0AC}"); //  CtrlName Jämförelse av periodens siffror gentemot föregående period
  WcgwMd.CtrlRefs.Add("{71664C27-A5C5-4735-87B6-5E7602A87ACB}"); //  CtrlName Jämför tillämpade uppskattningar med externa/oberoende uppskattningar
    #endregion     // ACCOUNTING
      
  // Creates the third process node, PURCHASE. ProcessMd now refers to this node, and the
  // ACCOUNTING node stays reachable only through AuditProcessList.
  ProcessMd = (TProcessMd)AuditProcessList.AddModel(
    new TProcessMd("PURCHASE", // fIdStr
      "PURCHASE", // fTypeStr
      "p1"), true); // fAbbreviation

  #region  PURCHASE
  // Points both shared list variables at PURCHASE's new lists. Every entry up to the SALE node
  // lands here.
  CreateStandardProcess(ProcessMd, ref CtrlListMd, ref WcgwListMd);

  // Recorded amount checked against the order confirmation or purchase order. PURCHASE mixes
  // control types: most entries are tcManual, with some tcAutomatic and one tcItDependentManual.
  CtrlListMd.AddModel(new TCtrlMd("{CFBE07D0-5973-42F9-B440-7BC32B64140D}",
                         "Kontroll av registrerat belopp mot orderbekräftelse/beställning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll sker av registrerat belopp mot orderbekräftelse/beställning"), true);	
    
  // Packing slips checked against goods received. STOCK has a control with the same name and check
  // text under a different id.
  CtrlListMd.AddModel(new TCtrlMd("{ED41CEBF-8C3F-4B70-B548-711875B6EF2B}",
                         "Kontroll av packsedlar mot mottagna varor",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll görs av packsedlar mot mottagna varor"), true);	
    
  // Division of duties between ordering and receiving goods, passed as tcAutomatic. Only the risk
  // that deliveries are recorded without goods lists it.
  CtrlListMd.AddModel(new TCtrlMd("{00884F47-C531-4F07-90FA-4F8A1FC691E6}",
                         "Arbetsfördelning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att olika personer beställer respektive mottar varor"), true);	
    
  // Detailed gross-margin analysis. Twelve PURCHASE risks reference this id, more than any other
  // purchase control.
  CtrlListMd.AddModel(new TCtrlMd("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}",
                         "Detaljerad bruttovinstanalys",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera om detaljerad bruttovinstanalys utförs"), true);	
    
  // Detailed budget follow-up for PURCHASE, under an id different from the ACCOUNTING, SALARY and
  // STOCK controls of the same name. Nine purchase risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}",
                         "Detaljerad budgetuppföljning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera om detaljerad budgetuppföljning genomförs"), true);	
    
  // Stock count for PURCHASE. Eight purchase risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}",
                         "Lagerinventering",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att lagerinventering genomförs"), true);	
    
  // Deliveries checked against packing slips. It is the first reference of the
  // unrecorded-deliveries risk.
  CtrlListMd.AddModel(new TCtrlMd("{96D44A79-756F-4192-BA93-384324F370C2}",
                         "Kontroll av leveranser mot packsedlar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att leveranser avstäms mot packsedlar"), true);	
    
  // Follow-up of open purchase orders, the first control in this method passed
  // tcItDependentManual. The unrecorded-deliveries risk lists it last.
  CtrlListMd.AddModel(new TCtrlMd("{68480962-CFEA-44FF-A3B6-CC6E19953A4C}",
                         "Uppföljning av öppna beställningar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcItDependentManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att öppna beställningar följs upp"), true);	
    
  // Delivery checked against the order. It is the first reference of the wrong-quantity risk.
  CtrlListMd.AddModel(new TCtrlMd("{06A61EBD-5E03-457D-9C8F-B7CAA6CC11C0}",
                         "Kontroll av leverans mot beställning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll görs av leverans mot beställning"), true);	
    
  // Invoice checked against the packing slip. It heads the reference lists of both the
  // invoice-without-delivery risk and the duplicate-invoice risk.
  CtrlListMd.AddModel(new TCtrlMd("{1759E63E-A559-4F1B-80EE-D5549FA71164}",
                         "Kontroll av faktura mot packsedel",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att jämförelse görs av faktura mot packsedel"), true);	
    
  // Check for identical invoices. It is the third reference in both of those invoice risks.
  CtrlListMd.AddModel(new TCtrlMd("{0426DAF7-5C6E-4F7F-903F-97AC2DE750DC}",
                         "Kontroll av identiska fakturor",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll sker av identiska fakturor"), true);	
    
  // Invoice approval. It is the fourth reference in both invoice risks.
  CtrlListMd.AddModel(new TCtrlMd("{360DA651-3623-4CBF-8230-EF7E0D54D0EC}",
                         "Attest av fakturor",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att fakturor attesteras"), true);	
    
  // Automatic check for duplicate invoice numbers, passed tcAutomatic. It is the seventh and last
  // reference in both invoice risks.
  CtrlListMd.AddModel(new TCtrlMd("{5F51EA44-9178-43F7-A8D2-D2B632807080}",
                         "Automatisk kontroll av duplicerade fakturanummer",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att automatisk kontroll av duplicerade fakturanummer görs"), true);	
    
  // Check of packing slips that have no invoice. It is the first reference of the two risks about
  // goods received but not invoiced and invoices not booked.
  CtrlListMd.AddModel(new TCtrlMd("{A6758C3A-E680-411F-9630-B889023E3550}",
                         "Kontroll av packsedlar där faktura saknas",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll görs av packsedlar utan kopplad faktura"), true);	
    
  // Subledger reconciled with the general ledger for PURCHASE. It has its own id, separate from
  // the same-named ACCOUNTING and SALE controls.
  CtrlListMd.AddModel(new TCtrlMd("{4296C6A7-7FE0-4A70-B413-7C6CE74281DD}",
                         "Avstämning mellan reskontra och huvudbok",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att avstämning görs mellan reskontra och huvudbok"), true);	
    
  // Follow-up of reminders from suppliers. It is the last reference of the two missing-invoice
  // risks.
  CtrlListMd.AddModel(new TCtrlMd("{A2FD3139-94E2-4E7E-AC41-7904295F0529}",
                         "Uppföljning av påminnelser från leverantörer",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att påminnelser från leverantörer följs upp"), true);	
    
  // Check against packing slip and order. It is the first reference of the three invoice-content
  // risks: wrong unit prices, wrong quantity and wrong totals.
  CtrlListMd.AddModel(new TCtrlMd("{A2EFF440-C196-4092-85EC-7C93A105A58A}",
                         "Kontroll mot packsedel och order",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll utförs av pakkseddel mot order"), true);	
    
  // Cut-off check. Only the misbooked-invoices risk uses it.
  CtrlListMd.AddModel(new TCtrlMd("{61873496-9D0A-4D11-A20D-CE8B53E41AE2}",
                         "Kontroll av cut-off",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll görs av cut-off"), true);	
    
  // Recorded stock value reconciled with the general ledger. STOCK has the same name and text
  // under its own id.
  CtrlListMd.AddModel(new TCtrlMd("{5EDB573F-F6C7-4021-9FFA-1043F6E87F0F}",
                         "Avstämning av registrerat lagervärde mot huvudbok",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att registrerat lagervärde avstäms mot huvudboken"), true);	
    
  // VAT reconciliation for PURCHASE. The VAT risk pairs it with the automatic VAT control.
  CtrlListMd.AddModel(new TCtrlMd("{D46D1FBC-27BF-4607-A3D5-5631C2A64556}",
                         "Kontroll av momsavstämning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att avstämning av moms sker"), true);	
    
  // Automatic VAT calculation and posting, passed tcAutomatic. It is the second reference of the
  // VAT risk.
  CtrlListMd.AddModel(new TCtrlMd("{D4C45497-817F-44BD-9042-37973A8191E6}",
                         "Automatisk beräkning och kontering av moms",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att automatisk beräkning och kontering görs av moms"), true);	
    
  // Check of the calculation basis. Here only the excise-duty risk lists it, whereas SALE's
  // control of the same name backs both excise and customs.
  CtrlListMd.AddModel(new TCtrlMd("{34B9EBE7-1FFC-44EE-9FA6-7AD048B6DFC4}",
                         "Kontroll av beräkningsunderlag",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll av beräkningsunderlag utförs"), true);	
    
  // Customs invoices checked against their supporting documents. It is the only reference of the
  // customs-duty risk.
  CtrlListMd.AddModel(new TCtrlMd("{0BD8F893-1DEF-4EB2-9D5E-EE9EFB65FD24}",
                         "Kontroll av mottagna tullfakturor mot underlag",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll sker av mottagna tullfakturor mot underlag"), true);	
    
  // Routine for handling prepayments. Its check text is one long sentence listing several checks,
  // but it is still a single string argument.
  CtrlListMd.AddModel(new TCtrlMd("{B771BAF9-9C47-4113-8FFF-B86BB7860442}",
                         "Rutin för förskottshantering",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att lämpliga kontroller görs av kreditkontroll, bevakning av leverantörens leverans och återbetalningsförmåga, beviljande av behörig person och arbetets/projektets utveckling"), true);	
    
  // Routine for payments. It is the last PURCHASE control, yet the first PURCHASE risk refers to
  // it.
  CtrlListMd.AddModel(new TCtrlMd("{0AB541F4-6791-4D53-B1D4-E446FB3DCBA4}",
                         "Rutin för utbetalningar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska ett urval utbetalningar med avseende på att betalningsdokumenten undertecknats av behörig person och att leverantör och belopp stämmer mot attesterad faktura"), true);	

  // Wrong payments are made. The first two risks point at the last two controls, so the order of
  // the risk list is independent of the control order.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{CEA2A620-749C-4BC5-A915-2B93D3AE6CB1}",
                                          "Felaktiga utbetalningar görs",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{0AB541F4-6791-4D53-B1D4-E446FB3DCBA4}"); //  CtrlName Rutin för utbetalningar
    
  // Prepayments are handled wrongly. One reference, to the prepayment routine.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{D06A0C98-1B39-488E-A2E9-65F5C6753AA0}",
                                          "Felaktig hantering av förskott",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{B771BAF9-9C47-4113-8FFF-B86BB7860442}"); //  CtrlName Rutin för förskottshantering
    
  // Orders are recorded with the wrong amount. The tokens are written d6 before d5, and the string
  // is passed exactly as written, order included.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{313BD758-C985-4160-9DC0-F1BB9A09FCC7}",
                                          "Beställningar registreras med felaktigt belopp",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{CFBE07D0-5973-42F9-B440-7BC32B64140D}"); //  CtrlName Kontroll av registrerat belopp mot orderbekräftelse/beställning
    
  // Deliveries are recorded although no goods were delivered. Five references, starting with the
  // packing-slip check.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{5213315C-7F09-44AC-8A2B-C6D27EAA25E0}",
                                          "Leveranser registreras utan att varor levererats",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d3,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{ED41CEBF-8C3F-4B70-B548-711875B6EF2B}"); //  CtrlName Kontroll av packsedlar mot mottagna varor
  WcgwMd.CtrlRefs.Add("{00884F47-C531-4F07-90FA-4F8A1FC691E6}"); //  CtrlName Arbetsfördelning
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}"); //  CtrlName Lagerinventering
    
  // Deliveries happen without being recorded. A single d4 token, and five references ending with
  // the open-order follow-up.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{AA648201-0096-407C-B32A-C09B8944007C}",
                                          "Leveranser sker utan att bli registrerade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{96D44A79-756F-4192-BA93-384324F370C2}"); //  CtrlName Kontroll av leveranser mot packsedlar
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{68480962-CFEA-44FF-A3B6-CC6E19953A4C}"); //  CtrlName Uppföljning av öppna beställningar
    
  // The recorded quantity differs from what was delivered. Four references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{6C9A0417-2591-4F3F-BD0E-2EDC45DFB59D}",
                                          "Fel kvantitet registreras jämfört med vad som levererats",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{06A61EBD-5E03-457D-9C8F-B7CAA6CC11C0}"); //  CtrlName Kontroll av leverans mot beställning
  WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}"); //  CtrlName Detaljerad budgetuppföljning
    
  // Invoices are booked although the goods were not delivered. Its seven references match those of
  // the duplicate-invoice risk that follows, id for id and in the same order.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{136C96E8-5D8E-44E9-BD93-687BC62EC7EC}",
                                          "Fakturor bokförs även om varor inte levererats",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d3,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{1759E63E-A559-4F1B-80EE-D5549FA71164}"); //  CtrlName Kontroll av faktura mot packsedel
  WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{0426DAF7-5C6E-4F7F-903F-97AC2DE750DC}"); //  CtrlName Kontroll av identiska fakturor
  WcgwMd.CtrlRefs.Add("{360DA651-3623-4CBF-8230-EF7E0D54D0EC}"); //  CtrlName Attest av fakturor
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{5F51EA44-9178-43F7-A8D2-D2B632807080}"); //  CtrlName Automatisk kontroll av duplicerade fakturanummer
    
  // Several invoices (duplicates) are booked for one purchase. This second entry has the same
  // seven references, kept separate so each risk carries its own list.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{1E2A262C-4A96-48A5-BC72-061B95A6D22A}",
                                          "Flera fakturor(dubletter) har bokförts för ett och samma varuinköp",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d3,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{1759E63E-A559-4F1B-80EE-D5549FA71164}"); //  CtrlName Kontroll av faktura mot packsedel
  WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{0426DAF7-5C6E-4F7F-903F-97AC2DE750DC}"); //  CtrlName Kontroll av identiska fakturor
  WcgwMd.CtrlRefs.Add("{360DA651-3623-4CBF-8230-EF7E0D54D0EC}"); //  CtrlName Attest av fakturor
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{5F51EA44-9178-43F7-A8D2-D2B632807080}"); //  CtrlName Automatisk kontroll av duplicerade fakturanummer
    
  // Goods were received but not invoiced. Five references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{02F4E855-6F62-42AD-96AB-4AEA39A219B5}",
                                          "Varor har mottagits men har ej fakturerats",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{A6758C3A-E680-411F-9630-B889023E3550}"); //  CtrlName Kontroll av packsedlar där faktura saknas
  WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{4296C6A7-7FE0-4A70-B413-7C6CE74281DD}"); //  CtrlName Avstämning mellan reskontra och huvudbok
  WcgwMd.CtrlRefs.Add("{A2FD3139-94E2-4E7E-AC41-7904295F0529}"); //  CtrlName Uppföljning av påminnelser från leverantörer
    
  // Not all purchase invoices are booked. Same references as the entry before, plus the budget
  // follow-up, six in all.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{9732315F-BDDF-4CAC-AB1E-EEE867C0B285}",
                                          "Samtliga inköpsfakturor har inte bokförts",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{A6758C3A-E680-411F-9630-B889023E3550}"); //  CtrlName Kontroll av packsedlar där faktura saknas
  WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}"); //  CtrlName Detaljerad budgetuppföljning
  WcgwMd.CtrlRefs.Add("{4296C6A7-7FE0-4A70-B413-7C6CE74281DD}"); //  CtrlName Avstämning mellan reskontra och huvudbok
  WcgwMd.CtrlRefs.Add("{A2FD3139-94E2-4E7E-AC41-7904295F0529}"); //  CtrlName Uppföljning av påminnelser från leverantörer
    
  // The invoice shows wrong unit prices. Three references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{160F8ECF-6EA7-4CA2-AA0C-AF3B2904E714}",
                                          "Felaktiga enhetspriser visas på fakturan",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{A2EFF440-C196-4092-85EC-7C93A105A58A}"); //  CtrlName Kontroll mot packsedel och order
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}"); //  CtrlName Detaljerad budgetuppföljning
    
  // The invoice shows a quantity that differs from the goods received. Two references, without the
  // budget follow-up that the neighbouring invoice risks list.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{C0934307-7E1D-4F73-8754-B32CE1ED09DE}",
                                          "Felaktig kvantitet visas i fakturan i förhållande till antal mottagna varor",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{A2EFF440-C196-4092-85EC-7C93A105A58A}"); //  CtrlName Kontroll mot packsedel och order
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
    
  // The invoice is summed wrongly. Here the tokens are written d5 then d6, the reverse of the two
  // invoice risks before it.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{65DF80D4-7D1F-476D-BA41-9DD9EC112F9F}",
                                          "Fakturan är felaktigt summerad",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{A2EFF440-C196-4092-85EC-7C93A105A58A}"); //  CtrlName Kontroll mot packsedel och order
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}"); //  CtrlName Detaljerad budgetuppföljning
    
  // Invoices are misbooked as to amount, period and account. Five tokens, ending in d10.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{DD324669-B79E-4378-84EB-81F9B74839AB}",
                                          "Fakturor är felaktigt bokförda med hänsyn till belopp, period och konto",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d9,d10"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{61873496-9D0A-4D11-A20D-CE8B53E41AE2}"); //  CtrlName Kontroll av cut-off
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{5B858425-FBB7-42FB-A322-FA45FBADFEA9}"); //  CtrlName Detaljerad budgetuppföljning
    
  // A stock adjustment is misbooked. STOCK has a risk with the same description and tokens under
  // its own id.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{83FF74CF-2138-49DF-B837-8E8D58173ACF}",
                                          "Lagerjustering bokförs felaktigt med hänsyn till belopp, period och konto",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5,d9,d10"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{DDE9FEF6-AA1D-4B1E-889E-7A72ECD0AC20}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{5EDB573F-F6C7-4021-9FFA-1043F6E87F0F}"); //  CtrlName Avstämning av registrerat lagervärde mot huvudbok
  WcgwMd.CtrlRefs.Add("{333F0987-2623-4C1E-A6A1-ECAB6B38CE3F}"); //  CtrlName Detaljerad bruttovinstanalys
    
  // VAT is calculated and reported wrongly. Seven-token string, with both VAT controls.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{295801B6-C883-44BB-AECA-4D101DAE19F6}",
                                          "Moms är felaktigt beräknad och redovisad",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{D46D1FBC-27BF-4607-A3D5-5631C2A64556}"); //  CtrlName Kontroll av momsavstämning
  WcgwMd.CtrlRefs.Add("{D4C45497-817F-44BD-9042-37973A8191E6}"); //  CtrlName Automatisk beräkning och kontering av moms
    
  // Excise duties are calculated and reported wrongly. One reference.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{C0B91DA1-7F6D-4CD9-A8E5-86F082E8FFE8}",
                                          "Punktskatter är felaktigt beräknade och redovisade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{34B9EBE7-1FFC-44EE-9FA6-7AD048B6DFC4}"); //  CtrlName Kontroll av beräkningsunderlag
    
  // Customs duty is calculated and reported wrongly; this is the last PURCHASE risk.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{BF7A47D4-7A97-47D1-964D-2D5045A0A76D}",
                                          "Tull är felaktigt beräknad och redovisad",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{0BD8F893-1DEF-4EB2-9D5E-EE9EFB65FD24}"); //  CtrlName Kontroll av mottagna tullfakturor mot underlag
    #endregion     // PURCHASE
      
  // Creates the fourth process node, SALE, with the same id, type and abbreviation pattern as the
  // others.
  ProcessMd = (TProcessMd)AuditProcessList.AddModel(
    new TProcessMd("SALE", // fIdStr
      "SALE", // fTypeStr
      "p1"), true); // fAbbreviation

  #region  SALE
  // From here the shared list variables refer to SALE's lists; the PURCHASE lists are complete.
  CreateStandardProcess(ProcessMd, ref CtrlListMd, ref WcgwListMd);

  // Order price checked against set prices. This control and the next three form the full
  // reference list of both order-registration risks.
  CtrlListMd.AddModel(new TCtrlMd("{AF6D52AF-AABA-444C-9CF3-8F63C27C0861}",
                         "Kontroll av orderpris mot fastställda priser",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av orderpris mot fastställda priser"), true);	
    
  // Order quantity checked against the customer's order. It is the second reference of both
  // order-registration risks.
  CtrlListMd.AddModel(new TCtrlMd("{4974EC6F-E6E0-46F4-9235-CA26E3DA7EBF}",
                         "Kontroll av orders kvantitet mot beställning från kunder",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs en kontroll av orderkvantitet mot beställning från kunder"), true);	
    
  // Follow-up of customer queries. Six SALE risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{B3E3DA2E-D751-4897-89BC-71124AFC077B}",
                         "Uppföljning av förfrågningar från kunder",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs uppföljning av förfrågningar från kunder"), true);	
    
  // Automatic price entries from the system, passed tcAutomatic. It is the fourth reference of the
  // two order-registration risks.
  CtrlListMd.AddModel(new TCtrlMd("{AE8180E1-0216-4FB2-B4A0-F34A480A6220}",
                         "Automatiska prisangivelser från systemet",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att automatiska prisangivelser från systemet är korrekta"), true);	
    
  // Division of duties between taking orders and delivering goods, passed tcAutomatic. Three SALE
  // risks list it, each time first.
  CtrlListMd.AddModel(new TCtrlMd("{9A70547D-BF0C-4533-8FE9-4CF6E3C63763}",
                         "Arbetsfördelning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att olika personer mottar order respektive levererar varor)"), true);	
    
  // Detailed gross-margin analyses. Fourteen SALE risks reference this id, the most of any control
  // in the section.
  CtrlListMd.AddModel(new TCtrlMd("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}",
                         "Detaljerade bruttovinstanalyser",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det upprättas detaljerade bruttovinstanalyser"), true);	
    
  // Follow-up of customer payments that were not made. Four risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{BE20C6F6-8526-400E-A03C-75A2320171E0}",
                         "Uppföljning av uteblivna betalningar från kunder",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs uppföljning av uteblivna betalningar från kunder"), true);	
    
  // Orders checked against packing slips. The two risks about packing slips and goods leaving
  // stock list it.
  CtrlListMd.AddModel(new TCtrlMd("{8F0BED5D-0879-4833-9D1D-484319DFF69F}",
                         "Kontroll av order mot packsedlar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av order mot packsedlar"), true);	
    
  // Review and follow-up of open orders, passed tcItDependentManual. The same two stock-related
  // risks list it, after the order check.
  CtrlListMd.AddModel(new TCtrlMd("{0BD9C27A-A688-46D7-AEAE-5196595F7B9B}",
                         "Genomgång och uppföljning av öppna order",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcItDependentManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs genomgång och uppföljning av öppna order"), true);	
    
  // Stock status kept up to date. Six risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}",
                         "Lagerstatus",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att lagerstatus uppdateras löpande"), true);	
    
  // Invoices checked against packing slips. It is the first reference of the
  // invoice-without-delivery risk and the duplicate-invoice risk.
  CtrlListMd.AddModel(new TCtrlMd("{9DD1EEDC-E532-40C9-BD19-4B16DBD294B1}",
                         "Kontroll av fakturor mot packsedlar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av fakturor mot packsedlar"), true);	
    
  // Check of number series. Three risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{E38154AD-7FD0-4F45-BCAF-75F35459C58E}",
                         "Kontroll av nummerserier",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av nummerserier"), true);	
    
  // Automatic invoice production from issued packing slips, passed tcAutomatic. It is the last
  // reference in both invoice-creation risks.
  CtrlListMd.AddModel(new TCtrlMd("{0E35CEF3-9FCC-4A9C-B2E1-84D92B402F82}",
                         "Automatisk produktion av faktura på grundlag av utställda packsedlar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs automatisk produktion av fakturor på grundlag av utställda packsedlar"), true);	
    
  // Delivery checked against the order, passed tcAutomatic. It is the first reference of the
  // wrong-quantity-delivered risk.
  CtrlListMd.AddModel(new TCtrlMd("{20C920A3-5DEB-4FA1-8F8E-187D701F0DBE}",
                         "Kontroll av leverans mot order",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av leverans mot order"), true);	
    
  // Automatic pick list generated from the registered order. It appears only in the
  // wrong-quantity-delivered risk.
  CtrlListMd.AddModel(new TCtrlMd("{D61FFC17-5ED0-4F52-A18A-61DB79002AD7}",
                         "Automatisk generering av plocklista baserad på registrerad order",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs automatisk generering av plocklista baserad på registrerad order"), true);	
    
  // Packing slip checked against the invoice. It heads the delivered-but-not-invoiced risk.
  CtrlListMd.AddModel(new TCtrlMd("{5C25A67F-6A72-4E08-8E09-D882F3DC64DE}",
                         "Kontroll av packsedel mot faktura",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av packsedel mot faktura"), true);	
    
  // Review of reports on uninvoiced deliveries. It is the second reference of that risk.
  CtrlListMd.AddModel(new TCtrlMd("{21038A1B-2830-4AA4-A699-14B812AF77E6}",
                         "Genomgång av rapporter för ofakturerade leveranser",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs genomgång av rapporter för ofakturerade leveranser"), true);	
    
  // Price checked against company guidelines. It comes first in the three invoice-content risks.
  CtrlListMd.AddModel(new TCtrlMd("{0662C501-FF89-4687-B16D-31D189202C19}",
                         "Kontroll av pris gentemot företagets riktlinjer",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av att pris är i enlighet med företagets riktlinjer"), true);	
    
  // Quantity checked against the packing slip. It comes third in those three invoice-content
  // risks.
  CtrlListMd.AddModel(new TCtrlMd("{45DB0763-D0BE-4ACD-A2C8-B384B3487AFB}",
                         "Kontroll av kvantitet mot packsedel",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av kvantitet mot packsedel"), true);	
    
  // Automatic calculation and transfer of invoices. Four risks list it, each time as the last id
  // of their list.
  CtrlListMd.AddModel(new TCtrlMd("{767E404E-2C7E-40F5-81A9-6C8B0B4D23E9}",
                         "Automatisk beräkning och överföring av fakturor",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs automatisk beräkning och överföring av fakturor i systemet"), true);	
    
  // Invoice journals checked against the general ledger. Two risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{680B08D5-1C2C-478D-8A8B-39A31E362A38}",
                         "Kontroll av fakturajournaler mot huvudbok",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av fakturajournaler mot huvudbok"), true);	
    
  // Cut-off check for SALE, under an id separate from the PURCHASE cut-off control.
  CtrlListMd.AddModel(new TCtrlMd("{74A2F20B-C7C7-418C-9FDE-3BA1E29F032F}",
                         "Kontroll av cut-off",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av cut-off"), true);	
    
  // Subledger reconciled with the general ledger for SALE. It is the fourth reference of the
  // misbooked-invoice risk.
  CtrlListMd.AddModel(new TCtrlMd("{A702C223-D569-4270-9375-5E9D4D7C4365}",
                         "Avstämning mellan reskontra och huvudbok",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs avstämning mellan reskontra och huvudbok"), true);	
    
  // Automatic booking of invoices, passed tcAutomatic. The unbooked-invoices risk lists it last.
  CtrlListMd.AddModel(new TCtrlMd("{AF74E057-FE59-493E-B1B7-5363752E376D}",
                         "Automatisk bokföring av fakturor",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs automatisk bokföring av fakturor"), true);	
    
  // Check of the VAT reconciliation, named with the longer Swedish term for VAT. It is matched
  // only by its id, never by its name.
  CtrlListMd.AddModel(new TCtrlMd("{B2C37044-3991-427E-A207-C8BF68F9F83D}",
                         "Kontroll av mervärdeskattsavstämning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av mervärdeskattsavstämning"), true);	
    
  // Automatic calculation and booking of VAT. It is the second reference of the VAT risk.
  CtrlListMd.AddModel(new TCtrlMd("{DC266FE0-43C4-4748-9D8B-EF9C0D07268D}",
                         "Automatisk beräkning och bokföring av moms",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs automatisk beräkning och bokföring av moms"), true);	
    
  // Check of the calculation basis. Both the excise risk and the customs risk of SALE refer to
  // this single id.
  CtrlListMd.AddModel(new TCtrlMd("{1283D10B-48BB-4B56-841D-7AD3AB29011F}",
                         "Kontroll av beräkningsunderlag",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av beräkningsunderlag"), true);	
    
  // Invoicing routine. This control and each one after it in this section is used by exactly one
  // SALE risk.
  CtrlListMd.AddModel(new TCtrlMd("{35181D6A-5A76-41F4-AF88-56BB877BA86D}",
                         "Faktureringsrutin",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att alla utleveranser och/eller pågående arbeten/tjänsteuppdrag faktureras så snart som möjligt"), true);	
    
  // Pricing routine, checking that invoices use the correct price. The wrong-price invoicing risk
  // is its only user.
  CtrlListMd.AddModel(new TCtrlMd("{8CC4592D-BC0D-4C5D-94A4-0F683018D016}",
                         "Prissättningsrutin",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att fakturering sker med korrekt pris"), true);	
    
  // Delivery control routine. Its check text lists several items in one string.
  CtrlListMd.AddModel(new TCtrlMd("{138C47DC-DBFB-4B6B-B906-1D5C0102F350}",
                         "Utleveranskontroll",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att företagets rutiner för utleveranser, plockningskontroll, avvikelser mellan order och följesedel etc är ändamålsenliga"), true);	
    
  // Routine for monitoring orders that have not been delivered. The undelivered-order risk is its
  // only user.
  CtrlListMd.AddModel(new TCtrlMd("{C2F10DA1-E19E-412C-A870-03D3518D20D4}",
                         "Rutin för bevakning av ej levererade order",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera företagets rutin för/bevakning av ej levererade order. Följ om möjligt upp aktuella listor/rapporter med ansvarig personal"), true);	
    
  // Credit check following set rules, with larger credits approved by an authorized person. Only
  // the customer-loss risk lists it.
  CtrlListMd.AddModel(new TCtrlMd("{491D7FE4-781B-4083-9A1F-FD6A278C1C64}",
                         "Kreditkontroll",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att kreditkontroll görs enligt fastställda regler (kreditprövning, kreditgränser) och att större krediter godkänns av behörig person"), true);	
    
  // Credit monitoring routine. The check text contains several questions but is still one literal.
  CtrlListMd.AddModel(new TCtrlMd("{214D2BC1-86AB-43F6-820F-04AEF1865AA7}",
                         "Rutin för kreditbevakning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera företagets rutin för kreditbevakning. Hur görs kreditprövning? Sker bevakning av förfallna fordringar? Skickas krav- och räntefakturor regelbundet? Debiteras dröjesmålsräntor enligt företagets policy?"), true);	
    
  // Routine for discounts and credit notes. It is the last SALE control and the one the first SALE
  // risk points to.
  CtrlListMd.AddModel(new TCtrlMd("{8A916010-F6EA-4DF7-96EA-0CC6EC176B6A}",
                         "Rutin för rabatter och krediteringar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera företagets rutin för rabatter och krediteringar. Förekommer onormalt mycket kreditnotor som kan tyda på brister i rutiner eller produktion?"), true);	

  // Too much discount and credit is given. The first seven SALE risks each refer to one of the
  // last seven controls, in reverse order: this risk uses the last control, the next risk the one
  // before it, and so on.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{866A3A13-1A28-43A2-84FF-DB8CB2A05AB6}",
                                          "För mycket rabattering och kreditering lämnas",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{8A916010-F6EA-4DF7-96EA-0CC6EC176B6A}"); //  CtrlName Rutin för rabatter och krediteringar
    
  // Overdue receivables are not paid. It is tied to the credit-monitoring routine.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{5D67C8B6-E4C5-4C55-8A64-4922DEE37C64}",
                                          "Förfallna fordringar betalas inte",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{214D2BC1-86AB-43F6-820F-04AEF1865AA7}"); //  CtrlName Rutin för kreditbevakning
    
  // Customer losses arise. Its reference is the credit check.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{58D03D3C-5115-4B9B-B996-DB8352CA80A0}",
                                          "Uppkomst av kundförluster",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{491D7FE4-781B-4083-9A1F-FD6A278C1C64}"); //  CtrlName Kreditkontroll
    
  // Orders are not delivered. It is tied to the undelivered-order routine.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E6E7675E-0CF2-46C2-8091-79FC61BEC6B2}",
                                          "Order levereras inte",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{C2F10DA1-E19E-412C-A870-03D3518D20D4}"); //  CtrlName Rutin för bevakning av ej levererade order
    
  // Wrong outgoing deliveries. It is tied to the delivery control routine.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{FA8FBE70-0D94-4ACA-AC46-706615D4658D}",
                                          "Felaktiga utleveranser",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{138C47DC-DBFB-4B6B-B906-1D5C0102F350}"); //  CtrlName Utleveranskontroll
    
  // Invoicing uses a wrong price. It is tied to the pricing routine.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{2C8F51F6-A10F-40FA-B720-ABDA0164B499}",
                                          "Fakturering sker med felaktigt pris",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{8CC4592D-BC0D-4C5D-94A4-0F683018D016}"); //  CtrlName Prissättningsrutin
    
  // Invoicing of deliveries or work in progress lags or does not happen. Its reference, the
  // invoicing routine, completes the reversed run of seven.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{AC300E4F-D2E0-45F3-9BFD-AC5F259A3826}",
                                          "Eftersläpande eller utebliven fakturering av utleveranser och/eller pågående arbeten/tjänsteuppdrag",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{35181D6A-5A76-41F4-AF88-56BB877BA86D}"); //  CtrlName Faktureringsrutin
    
  // The order is registered with a wrong price. Its four references are identical, in order, to
  // those of the wrong-quantity order risk that follows.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{25701BB8-CD44-499D-AEDA-3A85491FB6FB}",
                                          "Ordern är registrerad med oriktigt pris",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{AF6D52AF-AABA-444C-9CF3-8F63C27C0861}"); //  CtrlName Kontroll av orderpris mot fastställda priser
  WcgwMd.CtrlRefs.Add("{4974EC6F-E6E0-46F4-9235-CA26E3DA7EBF}"); //  CtrlName Kontroll av orders kvantitet mot beställning från kunder
  WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}"); //  CtrlName Uppföljning av förfrågningar från kunder
  WcgwMd.CtrlRefs.Add("{AE8180E1-0216-4FB2-B4A0-F34A480A6220}"); //  CtrlName Automatiska prisangivelser från systemet
    
  // The order is registered with the wrong quantity. Same tasks string and references as the
  // wrong-price order risk.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3C2FAFDB-807D-48D3-ACD4-567971C046AF}",
                                          "Ordern är registrerad med fel kvantitet",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{AF6D52AF-AABA-444C-9CF3-8F63C27C0861}"); //  CtrlName Kontroll av orderpris mot fastställda priser
  WcgwMd.CtrlRefs.Add("{4974EC6F-E6E0-46F4-9235-CA26E3DA7EBF}"); //  CtrlName Kontroll av orders kvantitet mot beställning från kunder
  WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}"); //  CtrlName Uppföljning av förfrågningar från kunder
  WcgwMd.CtrlRefs.Add("{AE8180E1-0216-4FB2-B4A0-F34A480A6220}"); //  CtrlName Automatiska prisangivelser från systemet
    
  // Packing slips are issued although the goods were not sent. Three tokens, d1 to d3, and four
  // references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{63397283-5D61-4D19-8814-90743260A47A}",
                                          "Packsedlar är utställda även då varor inte skickats",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{9A70547D-BF0C-4533-8FE9-4CF6E3C63763}"); //  CtrlName Arbetsfördelning
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{BE20C6F6-8526-400E-A03C-75A2320171E0}"); //  CtrlName Uppföljning av uteblivna betalningar från kunder
  WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}"); //  CtrlName Uppföljning av förfrågningar från kunder
    
  // Delivered goods are not booked out of stock. Two references: gross-margin analysis and stock
  // status.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3FC40EF4-5828-4527-B6EC-A37F995470A5}",
                                          "Levererade varor registreras inte ut från varulagret",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}"); //  CtrlName Lagerstatus
    
  // Goods are not sent although packing slips exist. Its five references equal those of the next
  // risk, id for id.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{4259E8D1-94B1-449B-8705-8B7FD8D43C1D}",
                                          "Varor skickas inte trots att packsedlar upprättats",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{9A70547D-BF0C-4533-8FE9-4CF6E3C63763}"); //  CtrlName Arbetsfördelning
  WcgwMd.CtrlRefs.Add("{8F0BED5D-0879-4833-9D1D-484319DFF69F}"); //  CtrlName Kontroll av order mot packsedlar
  WcgwMd.CtrlRefs.Add("{0BD9C27A-A688-46D7-AEAE-5196595F7B9B}"); //  CtrlName Genomgång och uppföljning av öppna order
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}"); //  CtrlName Lagerstatus
    
  // Goods are booked out of stock although not sent. Same five references as the previous risk.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{D2AC46DF-8077-4FF7-A184-3D92FA808D2E}",
                                          "Varor registreras ut från varulagret även om de inte har skickats",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{9A70547D-BF0C-4533-8FE9-4CF6E3C63763}"); //  CtrlName Arbetsfördelning
  WcgwMd.CtrlRefs.Add("{8F0BED5D-0879-4833-9D1D-484319DFF69F}"); //  CtrlName Kontroll av order mot packsedlar
  WcgwMd.CtrlRefs.Add("{0BD9C27A-A688-46D7-AEAE-5196595F7B9B}"); //  CtrlName Genomgång och uppföljning av öppna order
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}"); //  CtrlName Lagerstatus
    
  // The wrong quantity is delivered. Five references; this is the only risk that uses the
  // automatic pick list.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{C4A5E20F-FB7D-499B-969A-5E44925B09D0}",
                                          "Fel kvantitet levereras",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{20C920A3-5DEB-4FA1-8F8E-187D701F0DBE}"); //  CtrlName Kontroll av leverans mot order
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{D61FFC17-5ED0-4F52-A18A-61DB79002AD7}"); //  CtrlName Automatisk generering av plocklista baserad på registrerad order
  WcgwMd.CtrlRefs.Add("{BE20C6F6-8526-400E-A03C-75A2320171E0}"); //  CtrlName Uppföljning av uteblivna betalningar från kunder
  WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}"); //  CtrlName Uppföljning av förfrågningar från kunder
    
  // Invoices are raised although the goods were not delivered. Its seven references are shared
  // with the duplicate-invoice risk after it.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E8EE73F3-0337-4E64-B40B-48B207528204}",
                                          "Fakturor upprättas även om varor inte levererats",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{9DD1EEDC-E532-40C9-BD19-4B16DBD294B1}"); //  CtrlName Kontroll av fakturor mot packsedlar
  WcgwMd.CtrlRefs.Add("{BE20C6F6-8526-400E-A03C-75A2320171E0}"); //  CtrlName Uppföljning av uteblivna betalningar från kunder
  WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}"); //  CtrlName Uppföljning av förfrågningar från kunder
  WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}"); //  CtrlName Lagerstatus
  WcgwMd.CtrlRefs.Add("{E38154AD-7FD0-4F45-BCAF-75F35459C58E}"); //  CtrlName Kontroll av nummerserier
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{0E35CEF3-9FCC-4A9C-B2E1-84D92B402F82}"); //  CtrlName Automatisk produktion av faktura på grundlag av utställda packsedlar
    
  // Several invoices (duplicates) are tied to one sale. Same seven references, in the same order,
  // as the entry before.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{8D85E512-DD45-4B3A-8AFC-99C50F90EA5E}",
                                          "Det finns flera fakturor (dubletter) knutna till samma försäljning",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{9DD1EEDC-E532-40C9-BD19-4B16DBD294B1}"); //  CtrlName Kontroll av fakturor mot packsedlar
  WcgwMd.CtrlRefs.Add("{BE20C6F6-8526-400E-A03C-75A2320171E0}"); //  CtrlName Uppföljning av uteblivna betalningar från kunder
  WcgwMd.CtrlRefs.Add("{B3E3DA2E-D751-4897-89BC-71124AFC077B}"); //  CtrlName Uppföljning av förfrågningar från kunder
  WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}"); //  CtrlName Lagerstatus
  WcgwMd.CtrlRefs.Add("{E38154AD-7FD0-4F45-BCAF-75F35459C58E}"); //  CtrlName Kontroll av nummerserier
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{0E35CEF3-9FCC-4A9C-B2E1-84D92B402F82}"); //  CtrlName Automatisk produktion av faktura på grundlag av utställda packsedlar
    
  // Goods are delivered but not invoiced. A single d4 token and four references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{F7DCE0FE-05AD-434C-85E2-7C1EAB118B13}",
                                          "Varor levereras, men faktureras inte",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{5C25A67F-6A72-4E08-8E09-D882F3DC64DE}"); //  CtrlName Kontroll av packsedel mot faktura
  WcgwMd.CtrlRefs.Add("{21038A1B-2830-4AA4-A699-14B812AF77E6}"); //  CtrlName Genomgång av rapporter för ofakturerade leveranser
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{93D4F6FB-02FA-4CEC-B9DB-9B45EB11046B}"); //  CtrlName Lagerstatus
    
  // The invoice uses wrong unit prices. This risk and the next two carry the same four references
  // and the same d6,d5 string.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3FCA8844-4333-4123-9014-4C9B92A74377}",
                                          "Det används oriktiga enhetspriser på fakturan",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{0662C501-FF89-4687-B16D-31D189202C19}"); //  CtrlName Kontroll av pris gentemot företagets riktlinjer
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{45DB0763-D0BE-4ACD-A2C8-B384B3487AFB}"); //  CtrlName Kontroll av kvantitet mot packsedel
  WcgwMd.CtrlRefs.Add("{767E404E-2C7E-40F5-81A9-6C8B0B4D23E9}"); //  CtrlName Automatisk beräkning och överföring av fakturor
    
  // The invoice states the wrong quantity. It has the same references as the wrong-unit-price
  // risk.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{4B5D03E8-0116-44AA-8A71-7E2F01F35138}",
                                          "Fel kvantitet anges i fakturan",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{0662C501-FF89-4687-B16D-31D189202C19}"); //  CtrlName Kontroll av pris gentemot företagets riktlinjer
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{45DB0763-D0BE-4ACD-A2C8-B384B3487AFB}"); //  CtrlName Kontroll av kvantitet mot packsedel
  WcgwMd.CtrlRefs.Add("{767E404E-2C7E-40F5-81A9-6C8B0B4D23E9}"); //  CtrlName Automatisk beräkning och överföring av fakturor
    
  // The invoice is summed wrongly. Its text matches the PURCHASE risk of the same name, but the
  // id, tokens and references are this section's own.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{F75372DD-AD3F-4C02-AE79-463D9EEA7B32}",
                                          "Fakturan är felaktigt summerad",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{0662C501-FF89-4687-B16D-31D189202C19}"); //  CtrlName Kontroll av pris gentemot företagets riktlinjer
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{45DB0763-D0BE-4ACD-A2C8-B384B3487AFB}"); //  CtrlName Kontroll av kvantitet mot packsedel
  WcgwMd.CtrlRefs.Add("{767E404E-2C7E-40F5-81A9-6C8B0B4D23E9}"); //  CtrlName Automatisk beräkning och överföring av fakturor
    
  // Sales are booked without an invoice being issued. The tokens are written d1,d3,d2, out of
  // numeric order, and passed as written.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{49D2C49F-F7A8-468D-BC94-60578D66FB8C}",
                                          "Det bokförs försäljningstransaktioner utan att faktura upprättats",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d3,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{680B08D5-1C2C-478D-8A8B-39A31E362A38}"); //  CtrlName Kontroll av fakturajournaler mot huvudbok
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{767E404E-2C7E-40F5-81A9-6C8B0B4D23E9}"); //  CtrlName Automatisk beräkning och överföring av fakturor
    
  // Invoices are misbooked as to amount and period. Four references, ending with the SALE
  // subledger reconciliation.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{56229631-2B6F-4DFA-A399-C38990181B75}",
                                          "Fakturor är felaktigt bokförda med hänsyn till belopp och period",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{680B08D5-1C2C-478D-8A8B-39A31E362A38}"); //  CtrlName Kontroll av fakturajournaler mot huvudbok
  WcgwMd.CtrlRefs.Add("{74A2F20B-C7C7-418C-9FDE-3BA1E29F032F}"); //  CtrlName Kontroll av cut-off
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{A702C223-D569-4270-9375-5E9D4D7C4365}"); //  CtrlName Avstämning mellan reskontra och huvudbok
    
  // Not all invoices are booked. Tokens d4 and d9, and three references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{343798F5-6197-43AF-9818-63448835017E}",
                                          "Alla fakturor är inte bokförda",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E38154AD-7FD0-4F45-BCAF-75F35459C58E}"); //  CtrlName Kontroll av nummerserier
  WcgwMd.CtrlRefs.Add("{AEE5B1D6-AE1F-4BE8-8A88-2AEC1BC2E0D3}"); //  CtrlName Detaljerade bruttovinstanalyser
  WcgwMd.CtrlRefs.Add("{AF74E057-FE59-493E-B1B7-5363752E376D}"); //  CtrlName Automatisk bokföring av fakturor
    
  // VAT is calculated and reported wrongly. Seven-token string, with the VAT reconciliation and
  // automatic VAT booking.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{10791387-0A47-437C-944C-998A2F02F58C}",
                                          "Mervärdeskatt är felaktigt beräknad och rapporterad",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{B2C37044-3991-427E-A207-C8BF68F9F83D}"); //  CtrlName Kontroll av mervärdeskattsavstämning
  WcgwMd.CtrlRefs.Add("{DC266FE0-43C4-4748-9D8B-EF9C0D07268D}"); //  CtrlName Automatisk beräkning och bokföring av moms
    
  // Excise duties are calculated and reported wrongly. One reference, the calculation-basis check.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3F4E69E4-32D8-4544-8194-5E018A90505A}",
                                          "Punktskatter är felaktigt beräknade och rapporterade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{1283D10B-48BB-4B56-841D-7AD3AB29011F}"); //  CtrlName Kontroll av beräkningsunderlag
    
  // Customs duty is calculated and reported wrongly; this is the last SALE risk. Its only
  // reference is the same calculation-basis id as the excise risk.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{1A88E4EC-D295-4AC2-A7C0-5BD2E4A395C9}",
                                          "Tull är felaktigt beräknad och rapporterad",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3,d4,d5,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{1283D10B-48BB-4B56-841D-7AD3AB29011F}"); //  CtrlName Kontroll av beräkningsunderlag
    #endregion     // SALE
      
  // Creates the fifth process node, SALARY. ProcessMd moves on again, leaving SALE reachable
  // through AuditProcessList only.
  ProcessMd = (TProcessMd)AuditProcessList.AddModel(
    new TProcessMd("SALARY", // fIdStr
      "SALARY", // fTypeStr
      "p1"), true); // fAbbreviation

  #region  SALARY
  // Replaces the shared list variables with SALARY's new lists.
  CreateStandardProcess(ProcessMd, ref CtrlListMd, ref WcgwListMd);

  // Review and check when fixed payroll data is registered. It is the first reference of the
  // fixed-data risk.
  CtrlListMd.AddModel(new TCtrlMd("{22F1EF9E-53CE-49F8-8B67-4FFA8E2EE49B}",
                         "Granskning och kontroll vid registrering av fasta data",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att ansvarig person utför kontroll i samband med registrering av fasta lönedata"), true);	
    
  // Access controls in the payroll system, passed tcAutomatic. Two risks list it: wrong fixed data
  // and wrong variables.
  CtrlListMd.AddModel(new TCtrlMd("{344B6A58-51F5-4110-886C-2B04943C520F}",
                         "Tillgångskontroller i lönesystemet",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att det finns tillgångskontroller knutna till lönesystemet"), true);	
    
  // Logging and follow-up of changes, passed tcAutomatic. It is the third reference of the
  // fixed-data risk.
  CtrlListMd.AddModel(new TCtrlMd("{1179DB60-7E8E-4963-914F-7B55EAD5BB23}",
                         "Loggning och uppföljning av ändringar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att alla ändringar loggas och att loggen genomgås"), true);	
    
  // Follow-up of remarks from employees. Two risks list it, both about data or employees not being
  // registered.
  CtrlListMd.AddModel(new TCtrlMd("{C1797FA4-6DF4-4025-96C4-AD390B03898F}",
                         "Uppföljning av anmärkningar från anställda",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att anmärkningar från anställda följs upp"), true);	
    
  // Detailed budget follow-up for SALARY, under its own id. Seven SALARY risks list it, the most
  // of any payroll control.
  CtrlListMd.AddModel(new TCtrlMd("{2269C8AC-2E26-405D-8669-FD2F156EED80}",
                         "Detaljerad budgetuppföljning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att detaljerad budgetuppföljning görs"), true);	
    
  // Ongoing check of registered data. It is the first reference of one of the two
  // employee-registration risks.
  CtrlListMd.AddModel(new TCtrlMd("{C07FDD52-F8F8-43A1-873C-F6F4332176E1}",
                         "Löpande kontroll av registrerad data",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att löpande kontroll av registrerad data sker"), true);	
    
  // Later check of registered data. It is the second reference of the wrong-variables risk.
  CtrlListMd.AddModel(new TCtrlMd("{58654B59-190B-420D-8825-512CB445BCFA}",
                         "Efterkontroll av registrerad data",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att efterkontroll av registrerad data sker"), true);	
    
  // Time-clock system. Together with the next control, it covers the risk of pay basis being
  // recorded without work done.
  CtrlListMd.AddModel(new TCtrlMd("{54FB3730-3912-4A8F-AEE9-3125FAFB8C3B}",
                         "System med stämpelklocka",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att systemet med stämpelklocka existerar"), true);	
    
  // Approval of registered times. It is the second reference of the same risk.
  CtrlListMd.AddModel(new TCtrlMd("{6DD6DA0A-CDE0-4E10-9726-F2C0755F6FE4}",
                         "Attest av registrerade tider",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att alla registrerade tider attesteras"), true);	
    
  // System-based calculations, passed tcAutomatic. It heads the wrong-calculation risk.
  CtrlListMd.AddModel(new TCtrlMd("{BD349CDE-30BC-42A8-A8A2-FDFB4B4E6D3F}",
                         "Systembaserade beräkningar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att beräkningar utförs av systemet"), true);	
    
  // Check of the bank list for payments before they are made. It is the first reference of the
  // payment-mismatch risk.
  CtrlListMd.AddModel(new TCtrlMd("{4193642A-734F-4CE2-8BE1-52A0D1CDBDAC}",
                         "Kontroll av banklistan för utbetalningar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att banklistan med utbetalningar kontrolleras före utbetalningar görs"), true);	
    
  // Approval of transfers before they are carried out, passed tcItDependentManual. It is the
  // second reference of the payment-mismatch risk.
  CtrlListMd.AddModel(new TCtrlMd("{DFFC723A-C723-4F9B-88AE-FA316A3DDB5B}",
                         "Godkännande av överföringar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcItDependentManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att överföringar godkänns före de utförs"), true);	
    
  // Automatic transfers, passed tcAutomatic. Two booking risks list it first.
  CtrlListMd.AddModel(new TCtrlMd("{628AE933-3108-41D2-972A-3E593EDCA3F1}",
                         "Automatiska överföringar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att automatiska överföringar görs"), true);	
    
  // Payroll system reconciled with the general ledger. Four risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{25A271F6-927A-4E63-BEED-ED8AF06473A9}",
                         "Avstämning av lönesystemet mot huvudboken",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att avstämning görs mellan lönesystemet och huvudboken"), true);	
    
  // Access control for the personnel and payroll registers. It backs the risk that unauthorized
  // people change register data.
  CtrlListMd.AddModel(new TCtrlMd("{F3A348CF-B55B-4E26-AF62-81650FFCD8EB}",
                         "Behörighetskontroll av personal- och löneregistren",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att obehöriga personer inte får åtkomst till personal- och löneregistren"), true);	
    
  // Access control for electronic transfers of salary payments. It is the last SALARY control and
  // the one the first SALARY risk uses.
  CtrlListMd.AddModel(new TCtrlMd("{7FACEC70-049D-4A54-A695-501F0BD71BF1}",
                         "Behörighetskontroll av elektroniska överföringar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att obehörig personal inte kan utföra eller ändra underlag för elektronisk överföring av löneutbetalningar"), true);	

  // Unauthorized people make or change electronic salary transfers. As in SALE, the first risks
  // here use the last controls: this one the last control, the next one the control before it.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{DA0ABF62-0AF6-4BCF-9F0C-91BC8F0C6682}",
                                          "Obehöriga personer utför eller ändrar elektronisk överföring av löneutbetalningar",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{7FACEC70-049D-4A54-A695-501F0BD71BF1}"); //  CtrlName Behörighetskontroll av elektroniska överföringar
    
  // Unauthorized people change data in the personnel or payroll registers. It is tied to the
  // register access control.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{1F52145B-23B8-4F3A-B39D-479C3C33EC82}",
                                          "Obehöriga personer ändrar uppgifter i personal- och/eller löneregistren",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{F3A348CF-B55B-4E26-AF62-81650FFCD8EB}"); //  CtrlName Behörighetskontroll av personal- och löneregistren
    
  // Fixed payroll data is registered wrongly. Three references: the registration check, system
  // access controls and change logging.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{6ED0E2ED-7CCB-4F78-A7A8-BD77663634C6}",
                                          "Fasta lönedata registreras felaktigt",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{22F1EF9E-53CE-49F8-8B67-4FFA8E2EE49B}"); //  CtrlName Granskning och kontroll vid registrering av fasta data
  WcgwMd.CtrlRefs.Add("{344B6A58-51F5-4110-886C-2B04943C520F}"); //  CtrlName Tillgångskontroller i lönesystemet
  WcgwMd.CtrlRefs.Add("{1179DB60-7E8E-4963-914F-7B55EAD5BB23}"); //  CtrlName Loggning och uppföljning av ändringar
    
  // Not all employees get registered. The next entry's text differs by only one verb and uses d3
  // instead of d4. The two are separate models with different references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{8B20E74D-1233-4BF6-9068-FFB9DB0ADE38}",
                                          "Samtliga anställda blir inte registrerade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{C1797FA4-6DF4-4025-96C4-AD390B03898F}"); //  CtrlName Uppföljning av anmärkningar från anställda
  WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}"); //  CtrlName Detaljerad budgetuppföljning
    
  // Not all employees are registered. Its references are the ongoing data check and the budget
  // follow-up.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{56A0A3F4-DE74-424C-8983-BBDACDB4A3B5}",
                                          "Samtliga anställda är inte registrerade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d3"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{C07FDD52-F8F8-43A1-873C-F6F4332176E1}"); //  CtrlName Löpande kontroll av registrerad data
  WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}"); //  CtrlName Detaljerad budgetuppföljning
    
  // Wrong variables are registered. Two references: system access controls and the later data
  // check.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{52F82FC7-499C-4913-8782-D7D0EB16F626}",
                                          "Felaktiga variabler registreras",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{344B6A58-51F5-4110-886C-2B04943C520F}"); //  CtrlName Tillgångskontroller i lönesystemet
  WcgwMd.CtrlRefs.Add("{58654B59-190B-420D-8825-512CB445BCFA}"); //  CtrlName Efterkontroll av registrerad data
    
  // Pay basis is registered without work being done. Covered by the time clock and the approval of
  // times.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{605B0E6B-4A72-469E-865A-536D35EE66B1}",
                                          "Löneunderlag registreras utan att arbete utförts",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d3"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{54FB3730-3912-4A8F-AEE9-3125FAFB8C3B}"); //  CtrlName System med stämpelklocka
  WcgwMd.CtrlRefs.Add("{6DD6DA0A-CDE0-4E10-9726-F2C0755F6FE4}"); //  CtrlName Attest av registrerade tider
    
  // Not all data gets registered. A single token, d4, and the employee-remarks follow-up as its
  // only reference.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0CEC28DD-FCDF-4EC0-80D8-29744A061BF3}",
                                          "All data blir inte registrerad",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{C1797FA4-6DF4-4025-96C4-AD390B03898F}"); //  CtrlName Uppföljning av anmärkningar från anställda
    
  // Pay, withholding tax and contributions are calculated wrongly. This tasks string begins with a
  // space before d5, and it goes to the constructor exactly as written.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{ECDE699A-6049-4DED-8E32-59627A01EC99}",
                                          "Lön, källskatteavdrag och avgifter beräknas felaktigt",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          " d5,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{BD349CDE-30BC-42A8-A8A2-FDFB4B4E6D3F}"); //  CtrlName Systembaserade beräkningar
  WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}"); //  CtrlName Detaljerad budgetuppföljning
    
  // Payments to employees do not match the registered amounts. Covered by the bank-list check and
  // the approval of transfers.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{8D1C369D-1637-4D7C-810A-14F67787ED58}",
                                          "Utbetalningar till löntagare är inte i överensstämmelse med registrerade belopp",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{4193642A-734F-4CE2-8BE1-52A0D1CDBDAC}"); //  CtrlName Kontroll av banklistan för utbetalningar
  WcgwMd.CtrlRefs.Add("{DFFC723A-C723-4F9B-88AE-FA316A3DDB5B}"); //  CtrlName Godkännande av överföringar
    
  // Data from the payroll system is booked incorrectly. Its tokens and three references are the
  // same as those of the wrong-period risk that follows.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{EE13C1B3-2EF2-4E5B-AA42-FDB006DDF45A}",
                                          "Data från lönesystemet blir inte korrekt bokförd",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6,d9,d10"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{628AE933-3108-41D2-972A-3E593EDCA3F1}"); //  CtrlName Automatiska överföringar
  WcgwMd.CtrlRefs.Add("{25A271F6-927A-4E63-BEED-ED8AF06473A9}"); //  CtrlName Avstämning av lönesystemet mot huvudboken
  WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}"); //  CtrlName Detaljerad budgetuppföljning
    
  // Pay, withholding tax and contributions are not booked in the right period. Same tokens and
  // references as the entry before.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{03CED83D-12E3-4D15-8FC9-97D6DD59F70D}",
                                          "Lön, källskatteavdrag och avgifter blir inte bokförda under rätt period",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5,d6,d9,d10"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{628AE933-3108-41D2-972A-3E593EDCA3F1}"); //  CtrlName Automatiska överföringar
  WcgwMd.CtrlRefs.Add("{25A271F6-927A-4E63-BEED-ED8AF06473A9}"); //  CtrlName Avstämning av lönesystemet mot huvudboken
  WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}"); //  CtrlName Detaljerad budgetuppföljning
    
  // Data from the payroll system is not booked. The ledger reconciliation and the budget
  // follow-up, without the automatic-transfer control.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{00C31FE8-E412-42FD-A9C8-64943762C4B3}",
                                          "Data från lönesystemet blir inte bokförd",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{25A271F6-927A-4E63-BEED-ED8AF06473A9}"); //  CtrlName Avstämning av lönesystemet mot huvudboken
  WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}"); //  CtrlName Detaljerad budgetuppföljning
    
  // Booked wage costs are not reliable; this is the last SALARY risk. Same two references as the
  // entry before, with the token d3 instead of d4.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{DD28D5FD-627A-489A-AA69-FC81BB07A482}",
                                          "Bokförda lönekostnader är inte pålitliga",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d3"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{25A271F6-927A-4E63-BEED-ED8AF06473A9}"); //  CtrlName Avstämning av lönesystemet mot huvudboken
  WcgwMd.CtrlRefs.Add("{2269C8AC-2E26-405D-8669-FD2F156EED80}"); //  CtrlName Detaljerad budgetuppföljning
    #endregion     // SALARY
      
  // Creates the sixth process node, STOCK, in the same form as the others.
  ProcessMd = (TProcessMd)AuditProcessList.AddModel(
    new TProcessMd("STOCK", // fIdStr
      "STOCK", // fTypeStr
      "p1"), true); // fAbbreviation

  #region  STOCK
  // Points the list variables at STOCK's new lists; SALARY's lists are now complete.
  CreateStandardProcess(ProcessMd, ref CtrlListMd, ref WcgwListMd);

  // Packing slips checked against goods received. The name and text match a PURCHASE control, but
  // this id belongs to STOCK alone.
  CtrlListMd.AddModel(new TCtrlMd("{E8D3F76E-4840-49F6-9396-13C907E92B68}",
                         "Kontroll av packsedlar mot mottagna varor",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll görs av packsedlar mot mottagna varor"), true);	
    
  // First of two STOCK controls both named division of duties. This one is about ordering versus
  // receiving goods; only the id tells the two apart in references.
  CtrlListMd.AddModel(new TCtrlMd("{03A3B9DC-4A60-43C7-933F-AD97BCE47B69}",
                         "Arbetsfördelning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att olika personer beställer respektive mottar varor"), true);	
    
  // Detailed gross-margin analysis for STOCK. Nine STOCK risks list it, the most of any control in
  // this section.
  CtrlListMd.AddModel(new TCtrlMd("{744DECB6-B335-4164-A9C4-171BB544F0EA}",
                         "Detaljerad bruttovinstanalys",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att detaljerad bruttovinstanalys utförs"), true);	
    
  // Stock count for STOCK. Seven risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}",
                         "Lagerinventering",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att lagerinventering genomförs"), true);	
    
  // Deliveries checked against packing slips. It is the first reference of the unrecorded-receipt
  // risk.
  CtrlListMd.AddModel(new TCtrlMd("{009B8387-4C5D-4D7B-BB31-9E5A385872AF}",
                         "Kontroll av leveranser mot packsedlar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att leveranser avstäms mot packsedlar"), true);	
    
  // Follow-up of open purchase orders, passed tcItDependentManual. It is the fourth reference of
  // the unrecorded-receipt risk.
  CtrlListMd.AddModel(new TCtrlMd("{C1110186-A3B3-4412-86C5-32F03EB6F78F}",
                         "Uppföljning av öppna beställningar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcItDependentManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att öppna beställningar följs upp"), true);	
    
  // Delivery checked against the order. It heads the wrong-received-quantity risk.
  CtrlListMd.AddModel(new TCtrlMd("{C25FF32B-BDCC-4BE9-966F-E183AAD1C098}",
                         "Kontroll av leverans mot beställning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontroll görs av leverans mot beställning"), true);	
    
  // Recorded stock value reconciled with the general ledger. It is the second reference of the
  // stock-adjustment risk.
  CtrlListMd.AddModel(new TCtrlMd("{DE129E31-F676-48EE-BC1D-24E0AFBCBE8A}",
                         "Avstämning av registrerat lagervärde mot huvudbok",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att registrerat lagervärde avstäms mot huvudboken"), true);	
    
  // Second division-of-duties control, about taking orders versus delivering goods. Three
  // outgoing-goods risks list this id rather than the first one.
  CtrlListMd.AddModel(new TCtrlMd("{48EA9978-22B9-4E94-828E-08A459889063}",
                         "Arbetsfördelning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att olika personer mottar order respektive levererar varor"), true);	
    
  // Follow-up of customer payments that were not made. Two risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{89A890DE-01CD-4683-B396-E866DEAA2469}",
                         "Uppföljning av uteblivna betalningar från kunder",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att uteblivna betalningar från kunder följs upp"), true);	
    
  // Follow-up of customer feedback. The same two risks list it, right after the payment follow-up.
  CtrlListMd.AddModel(new TCtrlMd("{82DBC9D0-2A64-4FEE-B399-BFBB519863B5}",
                         "Uppföljning av synpunkter från kunder",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att synpunkter från kunder följs upp"), true);	
    
  // Detailed budget follow-up for STOCK. Three receiving-side risks list it, each time last.
  CtrlListMd.AddModel(new TCtrlMd("{27D5F3AA-45F8-4B6A-A74A-0E0A990C850E}",
                         "Detaljerad budgetuppföljning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att detaljerad budgetuppföljning genomförs"), true);	
    
  // Orders checked against packing slips. Two outgoing risks list it, after the second
  // division-of-duties control.
  CtrlListMd.AddModel(new TCtrlMd("{83D192D5-D5B5-4F32-871B-8847A41631DE}",
                         "Kontroll av order mot packsedlar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att det sker kontroll av order mot packsedlar"), true);	
    
  // Review and follow-up of open orders, passed tcItDependentManual.
  CtrlListMd.AddModel(new TCtrlMd("{BF3E50C5-7954-4503-8C77-D0BBAE2AF13C}",
                         "Genomgång och uppföljning av öppna order",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcItDependentManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs genomgång och uppföljning av öppna order"), true);	
    
  // Delivery checked against the order, passed tcAutomatic. Three outgoing risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{699E24EF-4EF1-4B8A-B020-A765BF9F2157}",
                         "Kontroll av leverans mot order",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det genomförs kontroll av leverans mot order"), true);	
    
  // Automatically generated pick list based on registered orders. It appears only in the
  // wrong-quantity-delivered risk.
  CtrlListMd.AddModel(new TCtrlMd("{6823FFDF-599D-4992-B317-803C3B915F03}",
                         "Automatiskt genererad plocklista",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att en automatiskt genererad plocklista skapas baserad på registrerade order"), true);	
    
  // Routine for stock accounting, covering incoming and outgoing goods, price changes and
  // adjustments. It backs the wrong-stock-accounting risk alone.
  CtrlListMd.AddModel(new TCtrlMd("{9074D96A-2E75-4F63-BA9B-9751B505861E}",
                         "Rutin för lagerredovisning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att lagerredovisningen är tillförlitlig vad gäller ankommande och utgående varor, prisändringar samt justeringar"), true);	
    
  // Instructions for stock counts, with differences followed up. It backs the wrong-stock-count
  // risk alone.
  CtrlListMd.AddModel(new TCtrlMd("{97804031-1899-4274-BEB8-56D1EF7973C7}",
                         "Inventeringsinstruktion",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att inventeringsinstruktionen är ändamålsenlig och att differenser mellan inventering och lagerbokföring följs upp"), true);	
    
  // Costing system or stock valuation routine, the last STOCK control. Its check text asks for one
  // calculation to be reviewed in detail.
  CtrlListMd.AddModel(new TCtrlMd("{5C1DA6D3-EE09-45B8-8C76-C124A9F18A4F}",
                         "Kalkylsystem/lagervärderingsrutin",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska uppbyggnaden av någon kalkyl i detalj. Kontrollera om väsentliga händelser inträffat under året som skall beaktas vid standardprissättning"), true);	

  // Stock is valued wrongly. The first three STOCK risks use the last three controls in reverse
  // order, as the first risks of SALE, SALARY and PAYMENT also do.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{FE170294-B51C-4752-8B1A-7AC33AC1D36F}",
                                          "Felaktig lagervärdering",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{5C1DA6D3-EE09-45B8-8C76-C124A9F18A4F}"); //  CtrlName Kalkylsystem/lagervärderingsrutin
    
  // The stock count is wrong. It is tied to the count instructions.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{7DF1E9A3-84C7-4573-9081-292D3F3BC670}",
                                          "Felaktig lagerinventering",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{97804031-1899-4274-BEB8-56D1EF7973C7}"); //  CtrlName Inventeringsinstruktion
    
  // Stock accounting is wrong. It is tied to the stock-accounting routine.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{780B921D-E65F-4D98-A4B0-3CA73A58923F}",
                                          "Felaktig lagerredovisning",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{9074D96A-2E75-4F63-BA9B-9751B505861E}"); //  CtrlName Rutin för lagerredovisning
    
  // Goods receipt is recorded without goods having arrived. Five references; the budget follow-up
  // is last.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0CDAD8AA-257F-49A4-B5CD-5008DF199F52}",
                                          "Varumottagning registreras utan att varor emottagits",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d3,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E8D3F76E-4840-49F6-9396-13C907E92B68}"); //  CtrlName Kontroll av packsedlar mot mottagna varor
  WcgwMd.CtrlRefs.Add("{03A3B9DC-4A60-43C7-933F-AD97BCE47B69}"); //  CtrlName Arbetsfördelning
  WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{27D5F3AA-45F8-4B6A-A74A-0E0A990C850E}"); //  CtrlName Detaljerad budgetuppföljning
    
  // Goods were received without being recorded. Five references, with the open-purchase-order
  // follow-up fourth.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3868DDD2-ECFF-43C0-AF17-F7B2B4E96C5F}",
                                          "Varor har emottagits utan att de är registrerade",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{009B8387-4C5D-4D7B-BB31-9E5A385872AF}"); //  CtrlName Kontroll av leveranser mot packsedlar
  WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{C1110186-A3B3-4412-86C5-32F03EB6F78F}"); //  CtrlName Uppföljning av öppna beställningar
  WcgwMd.CtrlRefs.Add("{27D5F3AA-45F8-4B6A-A74A-0E0A990C850E}"); //  CtrlName Detaljerad budgetuppföljning
    
  // A quantity different from what was received is recorded. Four references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{D9D499F4-B567-430F-ACC8-03DFEF600BA6}",
                                          "Fel kvantitet varor registreras än vad som emottagits",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{C25FF32B-BDCC-4BE9-966F-E183AAD1C098}"); //  CtrlName Kontroll av leverans mot beställning
  WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{27D5F3AA-45F8-4B6A-A74A-0E0A990C850E}"); //  CtrlName Detaljerad budgetuppföljning
    
  // A stock adjustment is misbooked as to amount, period and account. Same description and tokens
  // as the PURCHASE entry, but this entry's own id and STOCK's ids.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{1400416B-66EE-4470-A7A0-5EB8C9FE2AD4}",
                                          "Lagerjustering bokförs felaktigt med hänsyn till belopp, period och konto",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5,d9,d10"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}"); //  CtrlName Lagerinventering
  WcgwMd.CtrlRefs.Add("{DE129E31-F676-48EE-BC1D-24E0AFBCBE8A}"); //  CtrlName Avstämning av registrerat lagervärde mot huvudbok
  WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}"); //  CtrlName Detaljerad bruttovinstanalys
    
  // Packing slips are issued although the goods were not delivered. Four references, starting with
  // the second division-of-duties control.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{ECEE9C8A-9831-4801-B07F-1C3CBB7DDD40}",
                                          "Packsedlar är utställda även då varor inte levererats",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2,d3"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{48EA9978-22B9-4E94-828E-08A459889063}"); //  CtrlName Arbetsfördelning
  WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{89A890DE-01CD-4683-B396-E866DEAA2469}"); //  CtrlName Uppföljning av uteblivna betalningar från kunder
  WcgwMd.CtrlRefs.Add("{82DBC9D0-2A64-4FEE-B399-BFBB519863B5}"); //  CtrlName Uppföljning av synpunkter från kunder
    
  // Delivered goods are not booked out of stock. Two references: gross-margin analysis and stock
  // count.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{7A0C96D9-B822-47C7-86DB-5C427305A1CD}",
                                          "Levererade varor registreras inte ut från lagret",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}"); //  CtrlName Lagerinventering
    
  // Goods are sent although packing slips are missing. Its five references equal those of the next
  // risk, in the same order.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{C3A53124-3BBC-4C04-A5E6-CA5C404C8B86}",
                                          "Varor skickas trots att packsedlar saknas",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{48EA9978-22B9-4E94-828E-08A459889063}"); //  CtrlName Arbetsfördelning
  WcgwMd.CtrlRefs.Add("{83D192D5-D5B5-4F32-871B-8847A41631DE}"); //  CtrlName Kontroll av order mot packsedlar
  WcgwMd.CtrlRefs.Add("{699E24EF-4EF1-4B8A-B020-A765BF9F2157}"); //  CtrlName Kontroll av leverans mot order
  WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}"); //  CtrlName Lagerinventering
    
  // Goods are booked out of stock without being delivered. Same five references as the entry
  // before.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{62E9A847-CEBC-473B-A440-6B3180F61CE7}",
                                          "Varor registreras ut från lagret utan att de levererats",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{48EA9978-22B9-4E94-828E-08A459889063}"); //  CtrlName Arbetsfördelning
  WcgwMd.CtrlRefs.Add("{83D192D5-D5B5-4F32-871B-8847A41631DE}"); //  CtrlName Kontroll av order mot packsedlar
  WcgwMd.CtrlRefs.Add("{699E24EF-4EF1-4B8A-B020-A765BF9F2157}"); //  CtrlName Kontroll av leverans mot order
  WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{4BE4B438-99F6-405E-B8F6-8A4B2143261C}"); //  CtrlName Lagerinventering
    
  // The wrong quantity of goods is delivered; this is the last STOCK risk. Five references,
  // including the automatic pick list and both customer follow-ups.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{8CC25606-55E7-46FB-9A23-7F6E1F9BA677}",
                                          "Fel kvantitet varor levereras",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d6,d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{699E24EF-4EF1-4B8A-B020-A765BF9F2157}"); //  CtrlName Kontroll av leverans mot order
  WcgwMd.CtrlRefs.Add("{744DECB6-B335-4164-A9C4-171BB544F0EA}"); //  CtrlName Detaljerad bruttovinstanalys
  WcgwMd.CtrlRefs.Add("{6823FFDF-599D-4992-B317-803C3B915F03}"); //  CtrlName Automatiskt genererad plocklista
  WcgwMd.CtrlRefs.Add("{89A890DE-01CD-4683-B396-E866DEAA2469}"); //  CtrlName Uppföljning av uteblivna betalningar från kunder
  WcgwMd.CtrlRefs.Add("{82DBC9D0-2A64-4FEE-B399-BFBB519863B5}"); //  CtrlName Uppföljning av synpunkter från kunder
    #endregion     // STOCK
      
  // Creates the seventh process node, PAYMENT.
  ProcessMd = (TProcessMd)AuditProcessList.AddModel(
    new TProcessMd("PAYMENT", // fIdStr
      "PAYMENT", // fTypeStr
      "p1"), true); // fAbbreviation

  #region  PAYMENT
  // Points the list variables at PAYMENT's new lists.
  CreateStandardProcess(ProcessMd, ref CtrlListMd, ref WcgwListMd);

  // Reconciliation of bank accounts for PAYMENT. Six PAYMENT risks list it, each time first, more
  // than any other control here.
  CtrlListMd.AddModel(new TCtrlMd("{E3901A7A-8F40-46C4-9913-DECD22B0829B}",
                         "Avstämning av bankkonton",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att avstämning av bankkonton genomförs"), true);	
    
  // Follow-up of outstanding receivables, passed tcItDependentManual. It is the second reference
  // of the unbooked-incoming-payments risk.
  CtrlListMd.AddModel(new TCtrlMd("{C8CA2641-37B0-40F9-846F-5F699C66E5F4}",
                         "Uppföljning av utestående fordringar",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcItDependentManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att utestående fordringar följs upp"), true);	
    
  // Follow-up of exchange-rate gains and losses. Both foreign-currency risks list it after the
  // bank reconciliation.
  CtrlListMd.AddModel(new TCtrlMd("{BAF378DB-C7D4-4DA7-9D4B-9B1FC6863EFB}",
                         "Uppföljning av valutakursvinster/-förluster",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att uppföljning görs av valutakursvinster/-förluster"), true);	
    
  // Automatic booking of payment transactions, passed tcAutomatic. It is the second reference of
  // the unbooked-outgoing-payments risk.
  CtrlListMd.AddModel(new TCtrlMd("{1AC7C9D8-735E-40F6-A8FE-A310932CF64F}",
                         "Automatisk bokföring av betalningstransaktioner",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcAutomatic,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att automatisk bokföring av betalningstransaktioner sker"), true);	
    
  // Cash counted and judged against a reasonable balance. Two cash-sale risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{E5CEFBA4-C54D-45B4-98A6-830E18265627}",
                         "Kassan räknas och bedöms mot rimlig behållning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kassan räknas och bedöms mot rimlig behållning"), true);	
    
  // Daily cash reports. Three risks list it.
  CtrlListMd.AddModel(new TCtrlMd("{8600112F-3073-467F-BEC5-DD88C90125EC}",
                         "Dagliga kassarapporter",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att det sker daglig avstämning av kassa och att kassarapport upprättas"), true);	
    
  // Daily booking of the cash balance. It is the third reference of the cash-sale-differences
  // risk.
  CtrlListMd.AddModel(new TCtrlMd("{F2B549F0-F6E5-4C1E-BC3B-A1804FB567EE}",
                         "Daglig bokföring av kassabehållning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att det sker daglig bokföring av kassabehållning"), true);	
    
  // Check of number series on cash reports. It is the second reference of the unbooked-cash-sales
  // risk.
  CtrlListMd.AddModel(new TCtrlMd("{0CB346AC-E337-44CB-8E84-5CBA3008D65C}",
                         "Kontroll av nummerserier på kassarapporter",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att det görs kontroll av nummerserier på kassarapporter"), true);	
    
  // Monitoring of cash registers. It is the only reference of the risk that cash sales are not
  // rung up.
  CtrlListMd.AddModel(new TCtrlMd("{A3EFF503-7A13-4985-82F0-D23924A95472}",
                         "Övervakning av kassaapparater",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kassaapparater övervakas av kamera/Cashguard eller liknande system"), true);	
    
  // Access control for cash registers. It is the first of four references of the missing-cash
  // risk.
  CtrlListMd.AddModel(new TCtrlMd("{5BAE90C4-851B-4991-BF64-ABC35D850945}",
                         "Tillgångskontroll av kassor",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att tillgångskontroller för kassor existerar"), true);	
    
  // Safe keeping of the daily cash balance. It is the second reference of the missing-cash risk.
  CtrlListMd.AddModel(new TCtrlMd("{9B188637-3F70-4929-9DA0-C8CC1C10DD34}",
                         "Säker förvaring av daglig kassabehållning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att daglig kassabehållning förvaras på betryggande sätt"), true);	
    
  // Cash kept locked away. It is the third reference of the missing-cash risk.
  CtrlListMd.AddModel(new TCtrlMd("{FA5BBC0E-F295-4FEE-9CA2-E6CB7C2A433F}",
                         "Inlåsning av kontanta medel",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontanta medel förvaras inlåsta"), true);	
    
  // Cash taken regularly to the bank's safe box. It is the fourth and last reference of the
  // missing-cash risk.
  CtrlListMd.AddModel(new TCtrlMd("{80A7C824-60C4-43B9-9CEC-24C9BE738242}",
                         "Kontanter levereras regelmässigt till bankens safe box",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Granska att kontanter regelmässigt levereras till bankens safe box"), true);	
    
  // Payment routine. Its check text packs several questions and instructions into one literal. It
  // backs the risk of payments made without approval.
  CtrlListMd.AddModel(new TCtrlMd("{E48AC50B-1E4F-4177-889B-C01A74739DA0}",
                         "Utbetalningsrutin",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera företagets utbetalningsrutin. Vilka behörighetskontroller finns för elektronisk överföring av utbetalningar? Kontrollera att gjorda utbetalningar avser godkända (attesterade) underlag. Kontrollera att attest görs av företagets kassaverifikationer"), true);	
    
  // Routine for handling powers of attorney. Its check text is written as questions, but it takes
  // the same argument position as the other check texts.
  CtrlListMd.AddModel(new TCtrlMd("{CDE2AA91-2D55-43DB-AA71-A1369BC5C61D}",
                         "Rutin för hantering av fullmakter",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Är hanteringen av fullmakter, lösenord etc tillfyllest? Om möjligt, bör undertecknande göras av två i förening. Återkallas fullmakter när någon slutar?"), true);	
    
  // Division of responsibility and work between bookkeeping and payment orders to the bank. It
  // backs the risk of errors from poor division of duties.
  CtrlListMd.AddModel(new TCtrlMd("{FAB06837-0EB3-444B-86F2-4A0D1A53E908}",
                         "Ansvars- och arbetsfördelning",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att det finns en lämplig ansvars- och arbetsfördelning mellan den som sköter bokföringen och den som lämnar betalningsuppdrag till banken. Om det är samma person görs det då någon uppföljning av företagsledningen i efterhand?"), true);	
    
  // Check that a second-hand register has had the previous owner's settings removed and been
  // reset. It backs the matching cash-trade risk alone.
  CtrlListMd.AddModel(new TCtrlMd("{404136C6-80BA-4A16-8DB6-032ADC62EE81}",
                         "Kontroll av att inställningar från föregående ägare tagits bort och att registret nollställts",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att inställningar från föregående ägare tagits bort och att registret nollställts"), true);	
    
  // Cash report checked against emptying receipts with an unbroken run of serial numbers. It is
  // the reference of the unreported-emptying risk.
  CtrlListMd.AddModel(new TCtrlMd("{DE44A9CF-A1BA-41B4-BEB7-891C2F650CE9}",
                         "Kontroll av kassarapport mot tömningskvitton",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att kassarapport upprättas med tömningskvitton och att löpnummerserien är obruten"), true);	
    
  // Check against a list that only authorized staff hold register keys. It backs the
  // unauthorized-access cash risk.
  CtrlListMd.AddModel(new TCtrlMd("{E311C333-18DD-42F8-A8A7-B30D8225DC6C}",
                         "Kontroll av att endast behörig personal får tillgång till kassaregistren",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera mot förteckning att endast behörig personal har nycklar till kassaregistren"), true);	
    
  // Routine for handling cash differences. It is the reference of the risk that the cash balance
  // does not match the emptying receipt.
  CtrlListMd.AddModel(new TCtrlMd("{CDC7C5B1-4408-4969-8BF6-958C2834F99B}",
                         "Rutin för hantering av kassadifferenser",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera om rutinen fungerar och efterlevs av personalen"), true);	
    
  // Follow-up of cash differences. It is the first of three references of the risk that register
  // records do not match the accounts.
  CtrlListMd.AddModel(new TCtrlMd("{EB399C19-6CFF-44C4-95D7-0797C8C56C33}",
                         "Uppföljning av kassadifferenser",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att uppföljning sker samt att kassadifferenser inte bokförs löpande"), true);	
    
  // Regular cash counts reconciled with the accounts. It is the second of those three references.
  CtrlListMd.AddModel(new TCtrlMd("{64A00729-DE6C-4F1D-A138-AF11792C0B8E}",
                         "Regelbundna kassainventeringar med avstämning mot bokföringen",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att regelbundna kassainventeringar utförs samt att dessa avstäms mot bokföringen"), true);	
    
  // Cash journal or cash book kept up to date and reconciled with the accounts. It is the third of
  // those three references.
  CtrlListMd.AddModel(new TCtrlMd("{4B237C95-04E0-4446-A53D-A25CD48F5933}",
                         "Kassajournal/kassabok stäms löpande av mot bokföringen",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att kassajournalen/kassaboken är uppdaterad och löpande stäms av mot bokföringen"), true);	
    
  // Check that cash payments concern only the company's business. It backs one cash-trade risk.
  CtrlListMd.AddModel(new TCtrlMd("{6FD8C976-4D9B-46C9-BEA2-C146AF343034}",
                         "Kontroll av att kontanta utbetalningar endast avser företagets verksamhet",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera att kontanta utbetalningar endast avser företagets verksamhet och godkända transaktioner"), true);	
    
  // Identity check that register rolls or journal memory come from the company's own registers. It
  // is the last PAYMENT control, and the first PAYMENT risk uses it.
  CtrlListMd.AddModel(new TCtrlMd("{DBB17585-CF66-4494-A34D-8FC649E0157E}",
                         "Identitetskontroll av kassaregister",	// fCtrlNameStr
                         false,	// fManual 
                         false,	// fDeleted
                         TTypeOfControl.tcManual,	// fTypeOfControl
                         false,	// fChecked
                         "Kontrollera genom identitetskontroll att kontrollremsor/journalminne kommer från företagets kassaregister"), true);	

  // First of several risks whose description starts with a cash-trade prefix. The prefix is part
  // of the description literal, not a separate field.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{BDDEB752-6D20-4EDD-B6DF-B89E9E388604}",
                                          "Kontanthandel - Kontrollremsor/journalminne kommer inte från företagets kassaregister",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{DBB17585-CF66-4494-A34D-8FC649E0157E}"); //  CtrlName Identitetskontroll av kassaregister
    
  // Cash payments do not concern the company's business. Its reference is the second-to-last
  // control, continuing the reversed run.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{68291F67-7B27-4C07-B506-62B157E6903D}",
                                          "Kontanthandel - Kontanta utbetalningar avser inte företagets verksamhet",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{6FD8C976-4D9B-46C9-BEA2-C146AF343034}"); //  CtrlName Kontroll av att kontanta utbetalningar endast avser företagets verksamhet
    
  // Register records do not match the accounts. Three references, the follow-up of differences and
  // two reconciliations.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{8C9E3C00-D571-407D-8F19-2A19440BF7FC}",
                                          "Kontanthandel - Underlag från kassan stämmer inte med redovisningen",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{EB399C19-6CFF-44C4-95D7-0797C8C56C33}"); //  CtrlName Uppföljning av kassadifferenser
  WcgwMd.CtrlRefs.Add("{64A00729-DE6C-4F1D-A138-AF11792C0B8E}"); //  CtrlName Regelbundna kassainventeringar med avstämning mot bokföringen
  WcgwMd.CtrlRefs.Add("{4B237C95-04E0-4446-A53D-A25CD48F5933}"); //  CtrlName Kassajournal/kassabok stäms löpande av mot bokföringen
    
  // The cash balance does not match the emptying receipt. It is tied to the cash-difference
  // routine.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E97E14A1-E1C9-4352-86E0-1ABACD45528E}",
                                          "Kontanthandel - Kassabehållningen stämmer inte med tömningskvitto",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{CDC7C5B1-4408-4969-8BF6-958C2834F99B}"); //  CtrlName Rutin för hantering av kassadifferenser
    
  // Unauthorized people get access to the cash registers. It is tied to the key-holder check.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E4715FC1-4F86-4D70-BDAE-2DDEBC34C933}",
                                          "Kontanthandel - Obehöriga personer får tillgång till kassaregistren",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E311C333-18DD-42F8-A8A7-B30D8225DC6C}"); //  CtrlName Kontroll av att endast behörig personal får tillgång till kassaregistren
    
  // Not every emptying of the till is reported. It is tied to the emptying-receipt check.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{ACE7B15E-9DEA-46E4-855F-2A7A5CF13237}",
                                          "Kontanthandel - Alla tömningar av kassan redovisas inte",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{DE44A9CF-A1BA-41B4-BEB7-891C2F650CE9}"); //  CtrlName Kontroll av kassarapport mot tömningskvitton
    
  // A second-hand register still holds the previous owner's values. It is tied to the reset check.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{4A71A7C9-662E-4551-AA71-71E81AD7B6D1}",
                                          "Kontanthandel - Inköpt begagnat kassaregister har kvar föregående ägares inlagda värden",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{404136C6-80BA-4A16-8DB6-032ADC62EE81}"); //  CtrlName Kontroll av att inställningar från föregående ägare tagits bort och att registret nollställts
    
  // Errors arise from poor division of responsibility and work. It is tied to the matching
  // division control.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{CF9D7CA1-EBCA-4ADC-B35F-7ED6CADAE220}",
                                          "Felaktigheter uppstår beroende på bristande ansvars- och arbetsfördelning",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{FAB06837-0EB3-444B-86F2-4A0D1A53E908}"); //  CtrlName Ansvars- och arbetsfördelning
    
  // Powers of attorney are handled wrongly. It is tied to the powers-of-attorney routine.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{ED5D1452-DE97-4E8C-8F98-713054C45814}",
                                          "Felaktig hantering av fullmakter",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{CDE2AA91-2D55-43DB-AA71-A1369BC5C61D}"); //  CtrlName Rutin för hantering av fullmakter
    
  // Payments are made without approval. Its reference, the payment routine, ends the run that
  // walks back through the controls.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{D1474B8F-B4AA-434A-90F8-9A335789AB79}",
                                          "Utbetalningar sker utan godkännande",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E48AC50B-1E4F-4177-889B-C01A74739DA0}"); //  CtrlName Utbetalningsrutin
    
  // Incoming payments are booked without being received. The bank reconciliation is the only
  // reference.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{A1024999-D2B8-4051-B44F-8EF89692E4F3}",
                                          "Inbetalningar bokförs utan att ha emottagits",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}"); //  CtrlName Avstämning av bankkonton
    
  // Incoming payments are not booked. A single d4 token; two references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{CF67E56B-2D11-4B4A-856F-CFB694CAF4D5}",
                                          "Inbetalningar blir inte bokförda",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}"); //  CtrlName Avstämning av bankkonton
  WcgwMd.CtrlRefs.Add("{C8CA2641-37B0-40F9-846F-5F699C66E5F4}"); //  CtrlName Uppföljning av utestående fordringar
    
  // Incoming foreign-currency payments are booked with a wrong amount. A single d5 token; two
  // references.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{E74F2028-84F6-4780-9EE8-92164093A200}",
                                          "Inbetalningar i utländsk valuta bokförs med felaktigt belopp",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}"); //  CtrlName Avstämning av bankkonton
  WcgwMd.CtrlRefs.Add("{BAF378DB-C7D4-4DA7-9D4B-9B1FC6863EFB}"); //  CtrlName Uppföljning av valutakursvinster/-förluster
    
  // Outgoing payments are booked without being sent. A single token, d4, and the bank
  // reconciliation as the only reference.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{19AEC03C-15AE-41A5-B421-C0B1C2D4A020}",
                                          "Utbetalningar bokförs utan att ha avsänts",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d4"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}"); //  CtrlName Avstämning av bankkonton
    
  // Outgoing payments are not booked. Two references, adding the automatic booking of payment
  // transactions.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3E7E2742-EFB1-4AD8-88F3-0E38FD196520}",
                                          "Utbetalningar blir inte bokförda",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}"); //  CtrlName Avstämning av bankkonton
  WcgwMd.CtrlRefs.Add("{1AC7C9D8-735E-40F6-A8FE-A310932CF64F}"); //  CtrlName Automatisk bokföring av betalningstransaktioner
    
  // Outgoing foreign-currency payments are booked with a wrong amount. Same references as the
  // incoming counterpart.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{923A375B-9445-4093-9E2D-7D9F765D706F}",
                                          "Utbetalningar i utländsk valuta bokförs med felaktigt belopp",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d5"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E3901A7A-8F40-46C4-9913-DECD22B0829B}"); //  CtrlName Avstämning av bankkonton
  WcgwMd.CtrlRefs.Add("{BAF378DB-C7D4-4DA7-9D4B-9B1FC6863EFB}"); //  CtrlName Uppföljning av valutakursvinster/-förluster
    
  // Differences from cash sales go unnoticed. The tokens start with d9 and are not in numeric
  // order; the string is passed unchanged.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{60A161B0-0959-468D-BCB6-6BB81353A0FE}",
                                          "Differenser hänförliga till kontantförsäljning upptäcks inte",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d9,d3,d4,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E5CEFBA4-C54D-45B4-98A6-830E18265627}"); //  CtrlName Kassan räknas och bedöms mot rimlig behållning
  WcgwMd.CtrlRefs.Add("{8600112F-3073-467F-BEC5-DD88C90125EC}"); //  CtrlName Dagliga kassarapporter
  WcgwMd.CtrlRefs.Add("{F2B549F0-F6E5-4C1E-BC3B-A1804FB567EE}"); //  CtrlName Daglig bokföring av kassabehållning
    
  // Errors in the cash register at the time of sale go unnoticed. Only the cash-count control is
  // referenced.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{226A6239-0043-4BD3-AA3D-C0B671BDD65B}",
                                          "Felaktigheter i kassaregistret som uppstår vid försäljning upptäcks inte",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d3,d4,d6"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{E5CEFBA4-C54D-45B4-98A6-830E18265627}"); //  CtrlName Kassan räknas och bedöms mot rimlig behållning
    
  // Cash sales are not booked. Two references: daily cash reports and number-series checks.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{C87AE3BB-C9EA-4011-AF87-836B6E889477}",
                                          "Kontantförsäljning bokförs inte",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d4,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{8600112F-3073-467F-BEC5-DD88C90125EC}"); //  CtrlName Dagliga kassarapporter
  WcgwMd.CtrlRefs.Add("{0CB346AC-E337-44CB-8E84-5CBA3008D65C}"); //  CtrlName Kontroll av nummerserier på kassarapporter
    
  // The petty cash does not match the booked amount. Only the daily cash reports are referenced.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{3A7694CB-5F60-4D79-B8CE-20DABD842D25}",
                                          "Fixkassan överensstämmer inte med bokfört belopp",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d4,d6,d9"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{8600112F-3073-467F-BEC5-DD88C90125EC}"); //  CtrlName Dagliga kassarapporter
    
  // Cash sales are not rung up in the till. Five tokens, ending with d2 after d9.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{520F6F33-2346-4AAC-8C29-DD93B0F9A7E2}",
                                          "Kontantförsäljning registreras inte i kassan",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d4,d6,d9,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{A3EFF503-7A13-4985-82F0-D23924A95472}"); //  CtrlName Övervakning av kassaapparater
    
  // Cash has gone missing; this is the last PAYMENT risk. Its four references follow the order of
  // the four cash-keeping controls. After it, PAYMENT's lists are complete.
  WcgwMd = (TWcgwMd)WcgwListMd.AddModel(new TWcgwMd("{0E35B787-5C18-410B-9536-A1765510A835}",
                                          "Kontanter har försvunnit",	// fDescriptionStr
                                          false,	// fManual 
                                          false,	// fDeleted
                                          // Kontrollref
                                          "d1,d4,d2"), true);	// fTasksStr

  WcgwMd.CtrlRefs.Add("{5BAE90C4-851B-4991-BF64-ABC35D850945}"); //  CtrlName Tillgångskontroll av kassor
  WcgwMd.CtrlRefs.Add("{9B188637-3F70-4929-9DA0-C8CC1C10DD34}"); //  CtrlName Säker förvaring av daglig kassabehållning
  WcgwMd.CtrlRefs.Add("{FA5BBC0E-F295-4FEE-9CA2-E6CB7C2A433F}"); //  CtrlName Inlåsning av kontanta medel
  WcgwMd.CtrlRefs.Add("{80A7C824-60C4-43B9-9CEC-24C9BE738242}"); //  CtrlName Kontanter levereras regelmässigt till bankens safe box
    #endregion     // PAYMENT
      
  // Creates the eighth and final process node, OTHER.
  ProcessMd = (TProcessMd)AuditProcessList.AddModel(
    new TProcessMd("OTHER", // fIdStr
      "OTHER", // fTypeStr
      "p1"), true); // fAbbreviation

  #region  OTHER
  // OTHER gets the standard pair of lists but no entries, so both its control list and its risk
  // list stay empty when this method returns. Code reading these lists must handle a process with
  // no controls and no risks.
  CreateStandardProcess(ProcessMd, ref CtrlListMd, ref WcgwListMd);
    #endregion // OTHER
  } // of SweProcesses  
        /// <summary>
        /// Empty initialization block, called once from the type initializer. Because it does
        /// nothing, the catalogue is built only when a caller invokes SweProcesses, not when the
        /// type is loaded.
        /// </summary>
        public static void Init()
        {
        }
      } // of class CnvToIncludeProcessSweUnit
} // of namespace CnvToIncludeProcessSweUnit.Units
