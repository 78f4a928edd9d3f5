/*
 * A frame that shows a closing-audit checklist inside a host implementing the audit view
 * interface. InitGui must run first: it stores the storage unit and the form's model, binds the
 * view to that model, and builds a top panel frame and a checklist frame inside their panels.
 * GetHelpId reads both stored fields to pick a help topic. It asks the country-specific layer
 * first, then falls back to a fixed topic per checklist model subclass.
 */
namespace MvClosingAuditCheckListViewUnit {
    using System.ComponentModel;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using System.Drawing;
    
    [Borland.Delphi.TUnitNameAttribute("MvClosingAuditCheckListViewUnit")]
    public partial class TClosingAuditCheckListFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui {
        
        public Borland.Vcl.TScrollBox BottomScrollBox;
        
        public Borland.Vcl.TPanel CheckListPanel;
        
        public Borland.Vcl.TPopupMenu Checklist_PopupMenu;
        
        public Borland.Vcl.TMenuItem Restoreallquestions1;
        
        public MvViewUnit.TView ClosingAuditCheckListView;
        
        public Borland.Vcl.TPanel MainTopPanel;
        
        /// <summary>
        /// Set by InitGui. InitGui and GetHelpId cast it to TAuditStorageUnit, so any other storage
        /// type fails with an invalid cast.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        
        /// <summary>
        /// The form's model, downcast from the AuditFormMd given to InitGui. GetHelpId tests its
        /// runtime subclass to choose a topic.
        /// </summary>
        internal MvClosingAuditCheckListUnit.TMvClosingAuditCheckListModel FFormData;
        
        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
        
        internal CheckListFrameUnit.TCheckListFrame CheckListFrame;
        
        static TClosingAuditCheckListFrame() {
            RuntimeHelpers.RunClassConstructor(typeof(global::MvClosingAuditCheckListViewUnit.Units.MvClosingAuditCheckListViewUnit).TypeHandle);
        }
        
        public TClosingAuditCheckListFrame(global::System.ComponentModel.Component AOwner) : base(AOwner) {
        }
        
        /// <summary>
        /// The order matters here. The view needs its ModelManager and BaseAddress before the top
        /// panel's Init and the checklist frame's Init read models through it. ParentGui is not
        /// used.
        /// </summary>
        public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd) {
            FAppStorageUnit = AppStorageUnit;
            // The C# cast throws if the form model passed in is not a closing-audit checklist
            // model.
            FFormData = ((MvClosingAuditCheckListUnit.TMvClosingAuditCheckListModel)(AuditFormMd));
            this.ClosingAuditCheckListView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).ModelManager;
            this.ClosingAuditCheckListView.BaseAddress = this.FFormData.GetAddress().GetAsString();
            this.TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
            this.CheckListFrame = new CheckListFrameUnit.TCheckListFrame(this.CheckListPanel);
            this.CheckListFrame.Align = TAlign.alClient;
            // The top panel frame's Init returns the height it needs, and the outer MainTopPanel
            // takes that height so the frame fits.
            this.MainTopPanel.Height = this.TopPanel_Frame.Init(FAppStorageUnit, this.ClosingAuditCheckListView.GetModel(""), true);
            this.MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            this.TopPanel_Frame.Align = TAlign.alClient;
            this.BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            // The flags combine, so the checklist shows Yes, No and N/A columns.
            this.CheckListFrame.Init(FAppStorageUnit, this.ClosingAuditCheckListView, CheckListFrameUnit.TCeckListColumnSet.clcYes 
                        | (CheckListFrameUnit.TCeckListColumnSet.clcNo 
                        | CheckListFrameUnit.TCeckListColumnSet.clcNa), "");
        }
        
        /// <summary>
        /// The frame has nothing of its own to release.
        /// </summary>
        public void DoneGui() {
        }
        
        public string GetHelpId() {
            string HelpId;
            string Id = default(string);
            // A country-specific help id wins when GetFormHelpId returns true. The lookup gets the
            // form model and this frame's class name.
            if (((AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).CountrySpecific.GetFormHelpId(this.FFormData, Borland.Vcl.TControl.ClassName(Borland.Delphi.Units.System.Cast<TClosingAuditCheckListFrame.xe>(this)), 0, out Id)) {
                HelpId = Id;
            }
            else {
                // The subclass tests run in order and the first match wins. If one model class
                // derived from another, the earlier test would take it.
                if ((this.FFormData is MvClosingAuditCheckListUnit.TMvBookkeepingCACheckListModel)) {
                    HelpId = "BookkeepingCACheckList_MONITOR";
                }
                else {
                    if ((this.FFormData is MvClosingAuditCheckListUnit.TMvMoneyCACheckListModel)) {
                        HelpId = "MoneyLaunderingCACheckList_MONITOR";
                    }
                    else {
                        if ((this.FFormData is MvClosingAuditCheckListUnit.TMvUsingCACheckListModel)) {
                            HelpId = "UsingOthersWorkCACheckList_MONITOR";
                        }
                        else {
                            if ((this.FFormData is MvClosingAuditCheckListUnit.TMvEventCACheckListModel)) {
                                HelpId = "EventAfterBalanceSheetDayWorkCACheckList_MONITOR";
                            }
                            else {
                                if ((this.FFormData is MvClosingAuditCheckListUnit.TMvEvaluationCACheckListModel)) {
                                    // An evaluation model whose Id is "communication" shares its
                                    // help topic with the communication model tested below.
                                    if ((this.FFormData.Id == "communication")) {
                                        HelpId = "CommunicationCACheckList_MONITOR";
                                    }
                                    else {
                                        HelpId = "EvaluationOfIrregularityCACheckList_MONITOR";
                                    }
                                }
                                else {
                                    if ((this.FFormData is MvClosingAuditCheckListUnit.TMvCommunicationCACheckListModel)) {
                                        HelpId = "CommunicationCACheckList_MONITOR";
                                    }
                                    else {
                                        if ((this.FFormData is MvClosingAuditCheckListUnit.TMvRelatedCACheckListModel)) {
                                            HelpId = "RelatedPartyCACheckList_MONITOR";
                                        }
                                        else {
                                            if ((this.FFormData is MvClosingAuditCheckListUnit.TMvServiceCACheckListModel)) {
                                                HelpId = "ServiceOrganisationCACheckList_MONITOR";
                                            }
                                            else {
                                                if ((this.FFormData is MvClosingAuditCheckListUnit.TMvGoingCACheckListModel)) {
                                                    HelpId = "GoingOnConcernCACheckList_MONITOR";
                                                }
                                                else {
                                                    if ((this.FFormData is MvClosingAuditCheckListUnit.TMvStatementCACheckListModel)) {
                                                        HelpId = "StatementFromBoardCACheckList_MONITOR";
                                                    }
                                                    else {
                                                        // A model that matches none of the tests gives a
                                                        // null help id.
                                                        HelpId = null;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return HelpId;
        }
    }
}
namespace MvClosingAuditCheckListViewUnit.Units {
    using System.ComponentModel;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using System.Drawing;
    
    [CompilerGlobalScopeAttribute()]
    public sealed partial class MvClosingAuditCheckListViewUnit {
    }
}
