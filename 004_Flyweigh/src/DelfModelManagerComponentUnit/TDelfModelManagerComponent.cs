/*
 * A model manager component makes its manager a TDelfModelManager and opens pages on the view
 * manager from a page id. ShowModel splits an id at its first dash into a name and a page index,
 * and uses that page's data to choose modal or modeless display. It then shows a model inserted
 * for the given instance. DeleteForm forwards to the current model manager.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DelfModelManagerComponentUnit
{
    [global::Borland.Delphi.TUnitNameAttribute("DelfModelManagerComponentUnit")] 
    public partial class TDelfModelManagerComponent : global::RalvoTo.TMEPModelManagerComponent
    {
        /// <summary>
        /// The base always initialises first. Only TDelfModelManagerSettings are also passed on to
        /// DefaultSettings, and only when DefaultSettings is assigned.
        /// </summary>
        protected internal override void InitModelManager(object Settings) 
        {
            base.InitModelManager(Settings);
            if (Settings is global::QuaroDor.TDelfModelManagerSettings && FDefaultSettings != null)
            {
                FDefaultSettings.UpdateSettings((global::QuaroDor.TDelfModelManagerSettings)(Settings));
            }
        }
        /// <summary>
        /// Both constructors set FModelManagerClass to TDelfModelManager for the base to use.
        /// </summary>
        public TDelfModelManagerComponent(global::System.ComponentModel.Component AOwner) : base(AOwner) 
        {
            FModelManagerClass = typeof(global::DelfModelManagerUnit.TDelfModelManager);
        }
        public TDelfModelManagerComponent() 
        {
            FModelManagerClass = typeof(global::DelfModelManagerUnit.TDelfModelManager);
        }
        /// <summary>
        /// Casts what the base returns for the argument true; a manager of any other type throws
        /// InvalidCastException.
        /// </summary>
        public global::DelfModelManagerUnit.TDelfModelManager GetCurrentModelManager() 
        {
            return (global::DelfModelManagerUnit.TDelfModelManager)(base.GetCurrentModelManager(true));
        }
        public void ShowModel(global::System.String /* [REF] */ aPageId, int aInstance) 
        {
            // Fresh options for each call, seeded from DefaultViewOptions when one is assigned.
            global::DelfViewOptionsUnit.TDelfViewOptions ViewOptions = new global::DelfViewOptionsUnit.TDelfViewOptions();
            if (DefaultViewOptions != null)
            {
                DefaultViewOptions.UpdateOptions(ViewOptions);
            }
            // Pos returns the 1-based position of the first dash, or 0 when there is none. With no
            // dash, the whole id is used and PageIndex keeps the value from the options.
            global::System.Int32 Index = global::Borland.Delphi.Units.System.Pos("-", aPageId);
            string Id = String.Empty;
            if (Index > 0)
            {
                Id = global::Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(aPageId, 1, (Index - 1));
                ViewOptions.PageIndex = global::Borland.Vcl.Units.SysUtils.StrToInt(global::Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(aPageId, (Index + 1), aPageId?.Length ?? 0));
            }
            else
            {
                Id = aPageId;
            }
            // The lookup key is rebuilt as Id, a dash and PageIndex, so it always carries an index
            // even when aPageId had none.
            ViewOptions.ModalView = global::DelfPackageDataUnit.TDelfPackageData.GetInstance().GetPageData((Id + "-" + global::Borland.Vcl.Units.SysUtils.IntToStr(ViewOptions.PageIndex))).Modal;
            if (ViewOptions.ModalView)
            {
                ((global::ValsaRen.TMEPViewManager)base.ViewManager).ShowViewModal(GetCurrentModelManager().InsertModel(Id, aInstance), ViewOptions);
            }
            else
            {
                base.ViewManager.ShowView(GetCurrentModelManager().InsertModel(Id, aInstance), ViewOptions);
            }
        }
        public void DeleteForm(global::System.String /* [REF] */ FormId, int Instance) 
        {
            GetCurrentModelManager().DeleteForm(FormId, Instance);
        }
        [global::System.ComponentModel.Browsable(true)] 
        public global::DelfModelManagerSettingsComponentUnit.TDelfModelManagerSettingsComponent DefaultSettings
        {
            get
            {
                return FDefaultSettings;
            }
            set
            {
                FDefaultSettings = value;
            }
        }
        [global::System.ComponentModel.Browsable(true)] 
        public global::CyleDex.TDelfViewOptionsComponent DefaultViewOptions
        {
            get
            {
                return FDefaultViewOptions;
            }
            set
            {
                FDefaultViewOptions = value;
            }
        }
    }
}
