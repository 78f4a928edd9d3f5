/*
 * Document model that finds its audit storage unit by looking up the model manager's storage unit
 * id in the application's audit storage unit list; the constructor does this first. Its properties
 * read the user income-statement and balance-sheet visual row managers, and the main account list,
 * from that storage unit. The balance-sheet getter repeats the lookup and overwrites
 * FAppStorageUnit before reading.
 */
using System.ComponentModel;
using Borland.Delphi;

namespace ReRowManagerDocumentUnit
{
    [TUnitNameAttribute("ReRowManagerDocumentUnit")]
    public partial class TReRowManagerModel : CYVEVIAModelUnit.TMEPModel
    {
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        internal int FLastSelectRowManagerComboBoxIndex;
    
        internal AccountVisualRows.TVisualRowManager GetBalanceSheetVisualRowManager() {
          FAppStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(((AuditModelManagerUnit.TAuditModelManager)ModelManager).StorageUnit.Id);
          return ((AuditStorageUnit.TAuditStorageUnit)(object)(FAppStorageUnit)).UserBalanceSheetVisualRowManager;
        }
    
        /// <summary>
        /// Reads from the storage unit cached by the constructor or by the last balance-sheet
        /// lookup.
        /// </summary>
        internal MainAccountListUnit.IMainAccountList GetMainAccountList() => ((AuditStorageUnit.TAuditStorageUnit)(object)(FAppStorageUnit)).MainAccountList;

        internal AccountVisualRows.TVisualRowManager GetIncomeStatementVisualRowManager() => ((AuditStorageUnit.TAuditStorageUnit)(object)(FAppStorageUnit)).UserIncomeStatementVisualRowManager;

        public TReRowManagerModel(DataModelTypes.IMEPModelManager ModelManager) : base(ModelManager) => FAppStorageUnit = AuditAppUnit.Units.AuditAppUnit.AuditApp.AuditStorageUnitList.Find(((AuditModelManagerUnit.TAuditModelManager)base.ModelManager).StorageUnit.Id);
        
        [Browsable(false)]
        public AccountVisualRows.TVisualRowManager IncomeStatementVisualRowManager {
            get => GetIncomeStatementVisualRowManager();
        }
        
        [Browsable(false)]
        public AccountVisualRows.TVisualRowManager BalanceSheetVisualRowManager {
            get => GetBalanceSheetVisualRowManager();
        }
        
        [Browsable(false)]
        public MainAccountListUnit.IMainAccountList MainAccountList {
            get => GetMainAccountList();
        }
        
        /// <summary>
        /// A plain stored index that none of the other members read.
        /// </summary>
        [Browsable(false)]
        public int LastSelectRowManagerComboBoxIndex {
            get => FLastSelectRowManagerComboBoxIndex;
            set => FLastSelectRowManagerComboBoxIndex = value;
        }
    }
}
