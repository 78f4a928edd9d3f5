using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using FinancialYearsManagerUnit;
using CYVEVIASettingsUnit;
using RenviMex;
using Cyvevia.Utils.Exchange.Interfaces;
using Cyvevia.Utils.Exchange.Net2.FactoryClasses;
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FileImportFormUnit
{
    // Types from unit FileImportFormUnit
    [TUnitName("FileImportFormUnit")]
    public partial class TFileImportManager : TCyveviaImportManager
    {
        /// <summary>
        /// The Remote fields are lazy caches over FModule. Clear resets all of them, so they never
        /// hold data from a previous module or file.
        /// </summary>
        internal IExchangeModuleEnumerationItem FModuleEnumItem;
        protected internal IExchangeAccounts FRemoteAccounts;
        protected internal IExchangeCompany FRemoteCompany;
        protected internal IExchangeFinancialYears FRemoteFinancialYears;
        protected internal IExchangeJournals FRemoteJournals;
        /// <summary>
        /// The journals and balances caches each remember the year they were read for, so asking
        /// for another year reads the file again instead of giving back the wrong year.
        /// </summary>
        protected internal IExchangeFinancialYear FRemoteJournalsYear;
        protected internal IExchangeObjectsCollection FRemoteObjects;
        protected internal IExchangeBalances FRemoteBalances;
        protected internal IExchangeFinancialYear FRemoteBalancesYear;
        protected internal IExchangeFileModule FModule;
        
        internal void SetModule([In] IExchangeFileModule Value)
        {
            // Setting the same module again keeps the cache. Only a real change clears it, and the
            // clear happens before the field changes, so no read can mix data from the old module
            // with the new one.
            if (FModule != Value)
            {
                Clear();
                FModule = Value;
            }
        }
        
        protected internal override void ImportPrepare()
        {
            base.ImportPrepare();
        }
        
        public void Clear()
        {
            FRemoteAccounts = null;
            FRemoteCompany = null;
            FRemoteFinancialYears = null;
            FRemoteJournals = null;
            FRemoteJournalsYear = null;
            FRemoteObjects = null;
            FRemoteBalances = null;
            FRemoteBalancesYear = null;
        }
        
        /// <summary>
        /// The cache is cleared before loading, so even on reload or a failed load, nothing from
        /// the previous file survives.
        /// </summary>
        public void Load([In] string AFileName)
        {
            Clear();
            FModule.Load(AFileName);
        }
        
        public void New()
        {
            Clear();
            FModule.New();
        }
        
        /// <summary>
        /// Save leaves the cache alone, since writing does not change what was read.
        /// </summary>
        public void Save([In] string AFileName)
        {
            FModule.Save(AFileName);
        }
        
        public override IExchangeAccounts GetRemoteAccounts()
        {
            if (null == FRemoteAccounts)
            {
                FRemoteAccounts = FModule.ReadAccounts();
            }
            return FRemoteAccounts;
        }
        
        public override IExchangeBalances GetRemoteBalances(IExchangeFinancialYear FinancialYear)
        {
            // Reference comparison: a different object for the same year still forces a new read.
            if (null == FRemoteBalances || FinancialYear != FRemoteBalancesYear)
            {
                FRemoteBalances = FModule.ReadBalances(FinancialYear);
                FRemoteBalancesYear = FinancialYear;
            }
            return FRemoteBalances;
        }
        
        public IExchangeCompany GetRemoteCompany()
        {
            if (null == FRemoteCompany)
            {
                FRemoteCompany = FModule.ReadCompany();
            }
            return FRemoteCompany;
        }
        
        public override IExchangeFinancialYears GetRemoteFinancialYears()
        {
            if (null == FRemoteFinancialYears)
            {
                FRemoteFinancialYears = FModule.ReadFinancialYears();
                // Sorted once when first read; later calls get back the same sorted instance.
                FRemoteFinancialYears.Sort();
            }
            return FRemoteFinancialYears;
        }
        
        public override IExchangeJournals GetRemoteJournals(IExchangeFinancialYear FinancialYear)
        {
            if (null == FRemoteJournals || FRemoteJournalsYear != FinancialYear)
            {
                FRemoteJournals = FModule.ReadJournals(FinancialYear);
                FRemoteJournalsYear = FinancialYear;
            }
            return FRemoteJournals;
        }
        
        public override IExchangeObjectsCollection GetRemoteObjects()
        {
            if (null == FRemoteObjects)
            {
                // A failure in ReadObjects is caught and dropped, so FRemoteObjects stays null and
                // the next call tries the read again; callers must accept a null result.
                try
                {
                    FRemoteObjects = FModule.ReadObjects();
                }
                catch (System.Exception Ex)
                {
                    object E;
                    // A non-CLS exception arrives wrapped; it is unwrapped so the Delphi runtime
                    // slot gets the real object before it is cleared.
                    if (Ex is System.Runtime.CompilerServices.RuntimeWrappedException)
                        E = ((System.Runtime.CompilerServices.RuntimeWrappedException)Ex).WrappedException;
                    else
                        E = Ex;
                    Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
                    Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
                }
            }
            return FRemoteObjects;
        }
        
        public override TForm GetFormClass()
        {
            return new TFileImportForm(this);
        }
        
        public override bool ShowDlg()
        {
            // Form is freed in finally even when Open or ShowModal throws, and Result is only true
            // when a file opened and the modal result is 1.
            TFileImportForm Form = (TFileImportForm)GetFormClass();
            bool Result;
            try
            {
                Result = false;
                if (Form.Open())
                {
                    Result = Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
                }
            }
            finally
            {
                Form.Free();
            }
            return Result;
        }
        
        [BrowsableAttribute(false)]
        public IExchangeFileModule Module
        {
            get
            {
                return FModule;
            }
            [param: In]
            set
            {
                SetModule(value);
            }
        }
        
        [BrowsableAttribute(false)]
        public IExchangeModuleEnumerationItem ModuleEnumItem
        {
            get
            {
                return FModuleEnumItem;
            }
            set
            {
                FModuleEnumItem = value;
            }
        }
        
        [BrowsableAttribute(false)]
        public IExchangeCompany Company
        {
            get
            {
                return GetRemoteCompany();
            }
        }
        
        static TFileImportManager()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileImportFormUnit.Units.FileImportFormUnit).TypeHandle);
        }
        
        public TFileImportManager(IAccountsManager AAccountsManager, TFinancialYearsManager AFinancialYearsManager) : 
                base(AAccountsManager, AFinancialYearsManager)
        {
            return;
        }
    }
    
    [TUnitName("FileImportFormUnit")]
    public partial class TFileImportForm : TCyveviaImportForm
    {
        
        public TSplitter Splitter;
        public TPanel CompaniesPanel;
        public TOpenDialog OpenDialog;
        public TLabel Label1;
        public TLabel Label3;
        public TEdit CompanyEdit;
        public TEdit OrgNoEdit;
        public TLabel Label10;
        public TEdit FileNameEdit;
        public TSpeedButton OpenButton;
        internal TInterfaceList FEnums;

        public void OpenButtonClick(object Sender)
        {
            Open();
        }

        public void FormCreate(object Sender)
        {
            TMEPSettings.GetInstance().ReadFormPosition("Import\\File Dialog", this, false);
            // FEnums collects only the file-type modules, in the same order their filters are
            // added to OpenDialog.Filter, which Open relies on to map FilterIndex back to a
            // module.
            FEnums = new TInterfaceList();
            IExchangeModuleEnumerator Enumerator = FactoryImplManager.Impl.ExchangeModuleEnumeratorFactory();
            int Count = Enumerator.ModuleCount;
            for (int I = 0; I < Count; I++)
            {
                IExchangeModuleEnumerationItem Item = Enumerator.GetModule(I);
                if (Item.ModuleType == ModuleType.File)
                {
                    FEnums.Add(Enumerator.GetModule(I));
                    // Each entry is followed by "|", so the filter string ends with a separator.
                    OpenDialog.Filter = OpenDialog.Filter + Item.FileExtentions + "|";
                }
            }
            if (FEnums.Count == 1)
            {
                OpenDialog.FilterIndex = 0;
            }
        }

        /// <summary>
        /// FEnums is freed before the position is written; nothing after the free may touch FEnums.
        /// </summary>
        public void FormDestroy(object Sender)
        {
            FEnums.Free();
            TMEPSettings.GetInstance().WriteFormPosition("Import\\File Dialog", this, false);
        }

        protected internal virtual void Clear()
        {
            // Clears the manager cache as well as the fields, so the form shows nothing left over
            // from the previous file.
            Manager.Clear();
            FileNameEdit.Text = "";
            CompanyEdit.Text = "";
            OrgNoEdit.Text = "";
        }
        
        protected internal TFileImportManager GetManager()
        {
            return (TFileImportManager)base.GetManager();
        }
        
        protected internal override void SetManager(TCyveviaImportManager AManager)
        {
            base.SetManager((TFileImportManager)AManager);
        }
        
        /// <summary>
        /// There is no settings dialog for file import; false tells the base form that there is
        /// nothing to change.
        /// </summary>
        protected internal override bool ShowSettingsDlg()
        {
            return false;
        }
        
        public virtual bool Open()
        {
            bool Result = false;
            // Starts the dialog at the last chosen file.
            OpenDialog.FileName = FileNameEdit.Text;
            if (OpenDialog.Execute())
            {
                // The form and year list are cleared only after the user confirms a file, so a
                // cancel keeps the current state.
                Clear();
                FinancialYearsListView.Items.Clear();
                // FilterIndex starts at 1, so subtracting one gives the FEnums position; for
                // example, the second filter gives item 1.
                Manager.ModuleEnumItem = (IExchangeModuleEnumerationItem)FEnums.get_Items(OpenDialog.FilterIndex - 1);
                // Assigning Module clears the cache when the format changes, before Load reads the
                // file.
                Manager.Module = Manager.ModuleEnumItem.GetFileModule();
                // Company is read here, so a file with no company details yields false and leaves
                // the edits empty.
                if (Load(OpenDialog.FileName) && Manager.Company != null)
                {
                    FileNameEdit.Text = OpenDialog.FileName;
                    // The caret is put at the end of the text so the file name part of a long path
                    // stays in view; a null text counts as length 0.
                    string FileName = FileNameEdit.Text;
                    FileNameEdit.SelStart = FileName == null ? 0 : FileName.Length;
                    CompanyEdit.Text = Manager.Company.Name;
                    OrgNoEdit.Text = Manager.Company.OrgNo;
                    Result = PopulateFinancialYears();
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Always reports success; a failing load raises from Manager.Load instead of returning
        /// false.
        /// </summary>
        public virtual bool Load([In] string AFileName)
        {
            bool Result = true;
            Manager.Load(AFileName);
            return Result;
        }
        
        [BrowsableAttribute(false)]
        public TFileImportManager Manager
        {
            get
            {
                return GetManager();
            }
        }
        
        static TFileImportForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileImportFormUnit.Units.FileImportFormUnit).TypeHandle);
        }
        
        public TFileImportForm(TCyveviaImportManager AManager) : 
                base(AManager)
        {
            return;
        }

        [TIdentifier("CreateNew")]
        public TFileImportForm(System.ComponentModel.Component AOwner, [DefaultParameterValueAttribute(0)]int Dummy, [In][DefaultParameterValueAttribute(default(TCustomForm.__n0be0df517a220723ab663310))]TCustomForm.__n0be0df517a220723ab663310 aj) : 
                base(AOwner, Dummy, aj)
        {
            return;
        }
    }
}
#if WIN32_UNIT_REPEAT // repeat of the Win32 unit classes (Windows from 004, CommCtrl from 001, ActiveX from 070)
namespace Borland.Vcl.Units
{
    internal sealed class Windows
    {

        static Windows()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            __initialization();
        }
        
        internal static void __initialization()
        {
        }
    }
    
    internal sealed class CommCtrl
    {

        static CommCtrl()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CommCtrl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            __initialization();
        }
        
        internal static void __initialization()
        {
        }
    }
    
    internal sealed class ActiveX
    {

        static ActiveX()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            __initialization();
        }
        
        internal static void __initialization()
        {
        }
    }
}
#endif
