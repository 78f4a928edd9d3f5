/*
 * Tracks which of three audit views the current model supports and lets the user step between them
 * as tabs. UpdateTabSet inspects the model from ViewManager and sets one flag per view plus
 * TabsActive. SelectTab derives the current tab index from those flags, moves one step forward or
 * back, and can execute the target tab's command. The three commands are looked up by name from
 * the application in the constructor.
 */
using System;
using System.Windows.Input;
using WeltaTix.Classes;
using DevExpress.Utils;
using AuditMvModelUnit;
using MvPlanningUnit;
using MvWorkPaperUnit;

namespace WeltaTix.ViewModel
{
    public class ViewManagerViewModel : ViewModelBase
    {
        private bool isEvalOfMaterialityAndRiskViewActive;
        private bool isAuditStepViewActive;
        private bool isWorkPaperViewActive;

        private DataModelTypes.IViewManager viewManager = null;
        private String viewCaption = "";
        private Boolean tabsActive = false;
        private int selectedTabIndex = -1;
        private int tabCount = 3;
        ICommand evalOfMaterialityAndRiskViewCommand = null;
        ICommand auditStepViewCommand = null;
        ICommand workPaperViewCommand = null;

        public ViewManagerViewModel()
        {
            // The three commands fetched by name here are exposed unchanged by the command
            // properties and returned by TabIndexToCommand.
            this.evalOfMaterialityAndRiskViewCommand = (Commands.BaseCommand)App.auditApp.FindCommand("EvalOfMaterialityAndRiskViewCommand");
            this.auditStepViewCommand = (Commands.BaseCommand)App.auditApp.FindCommand("AuditStepViewCommand");
            this.workPaperViewCommand = (Commands.BaseCommand)App.auditApp.FindCommand("WorkPaperViewCommand");
            // ViewManager is still null at this point, so this call clears every flag and leaves
            // TabsActive false.
            UpdateTabSet();
        }

        public void UpdateTabSet()
        {            
            // A model counts only when a view manager is set and returns a non-null model;
            // otherwise all three flags become false.
            Boolean hasModel = ((this.ViewManager != null) && (ViewManager.GetModel() != null));
            this.IsEvalOfMaterialityAndRiskViewActive =
                hasModel &&
                                    (ViewManager.GetModel() is TAuditMvModel) &&
                                    (((TAuditMvModel)ViewManager.GetModel()).GetAuditFormMd() is TMvEvalOfMaterialityAndRiskPlanningModel);
            this.IsAuditStepViewActive = hasModel &&
                                    (ViewManager.GetModel() is MvAuditStepUnit.TMvAuditStepModel);
            this.IsWorkPaperViewActive = hasModel &&
                                    (ViewManager.GetModel() is TAuditMvModel) &&
                                    (((TAuditMvModel)ViewManager.GetModel()).GetAuditFormMd() is TMvWorkPaperModel);
            // Tabs are active when at least one of the three views applies to the model.
            TabsActive = IsEvalOfMaterialityAndRiskViewActive || IsAuditStepViewActive || IsWorkPaperViewActive;
        }

        /// <summary>
        /// Like the other settable properties here, this raises a change notification only when the
        /// value actually changes.
        /// </summary>
        public String ViewCaption
        {
            get { return viewCaption; }
            set
            {
                if (viewCaption != value)
                {
                    viewCaption = value;
                    NotifyChanged("ViewCaption");
                }
            }
        }

        public Boolean TabsActive
        {
            get { return tabsActive; }
            set
            {
                if (tabsActive != value)
                {
                    tabsActive = value;
                    NotifyChanged("TabsActive");
                }
            }
        }

        /// <summary>
        /// Maps the flags to an index in fixed order: materiality and risk evaluation is 0, audit
        /// step 1, work paper 2, and none -1. If several flags are set, the earliest one wins.
        /// </summary>
        private int SelectedTabIndex()
        {
            if (IsEvalOfMaterialityAndRiskViewActive)
                return 0;
            else if (IsAuditStepViewActive)
                return 1;
            else if (IsWorkPaperViewActive)
                return 2;
            else
                return -1;
        }

        /// <summary>
        /// Three tabs while tabs are active, none otherwise; SelectTab uses this as the exclusive
        /// upper bound.
        /// </summary>
        private int TabCount()
        {
            if (TabsActive)
                return 3;
            else
                return 0;
        }

        /// <summary>
        /// This mapping matches the index order of SelectedTabIndex, and any other index gives
        /// null.
        /// </summary>
        private ICommand TabIndexToCommand(int index)
        {
            switch (index)
            {
                case 0: return evalOfMaterialityAndRiskViewCommand;
                case 1: return auditStepViewCommand;
                case 2: return workPaperViewCommand;
                default: return null;
            }
        }

        /// <summary>
        /// Returns whether a neighbouring tab exists in the requested direction. With aExecute
        /// false it only tests; with true it also runs that tab's command. Example: with audit step
        /// active the index is 1, and aNext false gives 0, which is valid, so the evaluation
        /// command runs. With work paper active the index is 2, and aNext true gives 3, which is
        /// not below 3, so false is returned and nothing runs.
        /// </summary>
        public Boolean SelectTab(Boolean aNext, Boolean aExecute)
        {
            if (TabsActive)
            {
                int newTabIndex = 0;
                if (aNext)
                    newTabIndex = SelectedTabIndex() + 1;
                else
                    newTabIndex = SelectedTabIndex() - 1;
                Boolean lValidTabIndex = ((newTabIndex >= 0) && (newTabIndex < TabCount()));
                if (lValidTabIndex && aExecute)
                  TabIndexToCommand(newTabIndex).Execute( null );
                return lValidTabIndex;
            }
            else
                return false;
        }

        /// <summary>
        /// Setting the view manager does not refresh the flags; UpdateTabSet must be called
        /// afterwards for the new model to take effect.
        /// </summary>
        public DataModelTypes.IViewManager ViewManager
        {
            get { return viewManager; }
            set 
            {
              viewManager = value;
            }
        }

        public ICommand EvalOfMaterialityAndRiskViewCommand
        {
          get
          {
            return evalOfMaterialityAndRiskViewCommand;
          }
        }
        
        public ICommand AuditStepViewCommand
        {
          get
          {
            return auditStepViewCommand;
          }
        }
        
        public ICommand WorkPaperViewCommand
        {
          get
          {
            return workPaperViewCommand;
          }
        }

        public Boolean IsEvalOfMaterialityAndRiskViewActive
        {
            get { return isEvalOfMaterialityAndRiskViewActive; }
            set
            {
                if (isEvalOfMaterialityAndRiskViewActive != value)
                {
                    isEvalOfMaterialityAndRiskViewActive = value;
                    NotifyChanged("IsEvalOfMaterialityAndRiskViewActive");
                }
            }
        }
        
        public Boolean IsAuditStepViewActive
        {
            get { return isAuditStepViewActive; }
            set
            {
                if (isAuditStepViewActive != value)
                {
                    isAuditStepViewActive = value;
                    NotifyChanged("IsAuditStepViewActive");
                }
            }
        }
        
        public Boolean IsWorkPaperViewActive
        {
            get { return isWorkPaperViewActive; }
            set
            {
                if (isWorkPaperViewActive != value)
                {
                    isWorkPaperViewActive = value;
                    NotifyChanged("IsWorkPaperViewActive");
                }
            }
        }
    }
}
