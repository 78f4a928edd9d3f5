/*
 * Drives an audit routine-description frame with two tabs: a process page of stacked panels bound
 * to the form model, and an action-database page with two tree views of Wcgw entries, their
 * controls and test-of-control text. InitGui is the entry point; it stores the storage and form
 * model and then Init resolves the process model, loads post sums, records designer row heights,
 * builds a private virtual model of three grids and sets visibility, while DoneGui detaches the
 * grids and frees what InitGui and UpdateLists created. Each process-page panel owns one
 * BottomGridPanel row that SetProcessMode restores from FGridRowSize or collapses to 0, and
 * SetBottomGridPanelHeight resizes the scroll area to the row total. ReconnectEndless refills the
 * virtual grids from FProcessMd, and UpdateActionDatabase with UpdateActionDatabaseSelectedList
 * rebuilds the trees after edits. When the form model reports IsItProcess, many panels, the tab
 * set and several editors are turned off and some captions are replaced.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Windows;
using Borland.Vcl;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Linq;
using AccountUnit;
using AuditAppUnit;
using AuditAppUnit.Units;
using AuditBasicUnit;
using AuditFormMdUnit;
using AuditMvViewUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using BasicFunctionsUnit;
using ColorStyleUnit;
using CompDataUnit;
using ControlUtilsUnit;
using DrawVectorImageUnit;
using CYVEVIAMessagesUnit;
using MvAuditStepModelsUnit;
using MvCompanyDescriptionUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvRoutineDescriptionUnit;
using MvUtilsUnit;
using MvViewUnit;
using MvWorkPaperUnit;
using ReTypes;
using RiskFrameUnit;
using ScaleUtilsUnit;
using TopPanelFrameUnit;

namespace MvRoutineDescriptionViewUnit
{
    public partial class TMvRoutineDescriptionFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
    {
        /// <summary>
        /// Bound in InitGui to the storage's model manager; its base address is first the form's
        /// own address and is then replaced in Init by the routine description model's address, so
        /// bound controls resolve against the latter.
        /// </summary>
        public MvViewUnit.TView DescriptionModelView;
        public Borland.Vcl.TImageList ImageList;
        public Borland.Vcl.TLabel Label16;
        public Borland.Vcl.TPanel MainTopPanel;
        public Borland.Vcl.TPageControl PageControl;
        public Borland.Vcl.TTabSheet ProcessPageTabSheet;
        public Borland.Vcl.TScrollBox BottomScrollBox;
        public Borland.Vcl.TGridPanel BottomGridPanel;
        public Borland.Vcl.TPanel DescriptionPanel;
        public Borland.Vcl.TShape Shape1;
        public Borland.Vcl.TLabel Label1;
        public MvModelViewControlsUnit.TMvMemo DescriptionTextMvMemo;
        public Borland.Vcl.TPanel ApplicationPanel;
        public MvModelViewControlsUnit.TMvLabel ApplicationMvLabel;
        /// <summary>
        /// Shows the application grid of FApplicationManager through the separate FApplicationView,
        /// not through DescriptionModelView or the virtual view.
        /// </summary>
        public MvEndlessControlUnit.TMvEndless ApplicationMvEndless;
        public MvModelViewControlsUnit.TMvCheckBox EffectiveMvCheckBox;
        public Borland.Vcl.TButton GetApplicationConnectedToProcessButton;
        public Borland.Vcl.TPanel PostConnectionsPanel;
        public Borland.Vcl.TShape Shape3;
        public Borland.Vcl.TLabel PostConnectionsLabel;
        public MvModelViewControlsUnit.TFloatMvEdit ProcessValueFloatMvEdit;
        public MvModelViewControlsUnit.TStrMvEdit PostTextStrMvEdit;
        public Borland.Vcl.TPanel PrevSpecialRiskPanel;
        public Borland.Vcl.TShape Shape14;
        public Borland.Vcl.TLabel SpecialRiskLabel;
        public Borland.Vcl.TRichEdit SpecialRiskRichEdit;
        public Borland.Vcl.TPanel WcgwFromActionListPanel;
        public MvModelViewControlsUnit.TMvCheckBox HoldWcgwFromActionlistMvCheckBox;
        public Borland.Vcl.TPanel WcgwPanel;
        public MvModelViewControlsUnit.TMvLabel WCGWMvLabel;
        public MvModelViewControlsUnit.TMvLabel ClaimsMvLabel;
        public Borland.Vcl.TLabel WcgwLabel;
        /// <summary>
        /// WCGWMvEndless, PostSumMvEndless and InternalControlNoSpecialRiskMvEndless are fed from
        /// the frame's private virtual model; ReconnectControls attaches or detaches these three
        /// together.
        /// </summary>
        public MvEndlessControlUnit.TMvEndless WCGWMvEndless;
        public MvModelViewControlsUnit.TMvCheckBox HasControlMvCheckBox;
        public MvModelViewControlsUnit.TMvMemo WcgwMvMemo;
        public Borland.Vcl.TPanel InternalControlWithSrFromActionListPanel;
        public MvModelViewControlsUnit.TMvCheckBox HoldControlsWithSpecialRiskFromActionlistMvCheckBox;
        public Borland.Vcl.TPanel InternalControlForSrPanel;
        public Borland.Vcl.TLabel InternalControlsWithSpecialRiskLabel;
        public MvModelViewControlsUnit.TMvMemo InternalControlsWithSpecialRiskMvMemo;
        public Borland.Vcl.TPanel ShowDetailsPanel;
        public MvModelViewControlsUnit.TMvCheckBox ShowDetailsMvCheckBox;
        public Borland.Vcl.TPanel InternalControlForNormalRiskPanel;
        public MvModelViewControlsUnit.TMvLabel InternalControlNoSpecialRiskColMvLabel;
        public MvModelViewControlsUnit.TMvLabel TypeOfControlNoSpecialRiskMvLabel;
        public MvEndlessControlUnit.TMvEndless InternalControlNoSpecialRiskMvEndless;
        public Borland.Vcl.TPanel WalkThroughPanel;
        public Borland.Vcl.TShape Shape15;
        public Borland.Vcl.TLabel Label29;
        public MvModelViewControlsUnit.TMvMemo WalkThroughMvMemo;
        public Borland.Vcl.TPanel TestOfControlsPanel;
        public Borland.Vcl.TShape Shape6;
        public Borland.Vcl.TLabel TestplanICLabel;
        public MvModelViewControlsUnit.TMvMemo TestplanICMvMemo;
        public Borland.Vcl.TButton GetTestplanICButton;
        public Borland.Vcl.TPanel ConclusionOfMadeTestsPanel;
        public Borland.Vcl.TShape Shape4;
        public Borland.Vcl.TLabel ConclusionOfTestsLabel;
        public MvModelViewControlsUnit.TMvLinkLabel GetPrevYears_Conclusion_MvLinkLabel;
        public MvModelViewControlsUnit.TMvMemo ConclusionOfMadeTestsMvMemo;
        public Borland.Vcl.TPanel ConnectObservationPanel;
        public MvModelViewControlsUnit.TMvLinkLabel GetPrevYears_Observ_MvLinkLabel;
        public Borland.Vcl.TLabel Label3;
        public Borland.Vcl.TShape Shape2;
        public MvModelViewControlsUnit.TMvMemo ObservationsTextMvMemo;
        public Borland.Vcl.TPanel AddToPanel;
        public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
        public MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
        public Borland.Vcl.TTabSheet ActionDatabaseTabSheet;
        public Borland.Vcl.TScrollBox ActionDatabaseScrollBox;
        public Borland.Vcl.TPanel ActionDatabasePanel;
        public Borland.Vcl.TLabel Label7;
        public Borland.Vcl.TLabel Label2;
        /// <summary>
        /// Editable tree of every Wcgw of the process at level 0 (Data is TWcgwMd), its controls at
        /// level 1 (Data is TCtrlMd) and a level-2 node for a non-blank test of control, which
        /// carries no Data.
        /// </summary>
        public Borland.Vcl.TTreeView WCGWTreeView;
        public Borland.Vcl.TButton NewControlButton;
        public Borland.Vcl.TButton NewWCGWButton;
        /// <summary>
        /// Read-only summary tree rebuilt by UpdateActionDatabaseSelectedList with only the entries
        /// that are switched on.
        /// </summary>
        public Borland.Vcl.TTreeView CompanysWcgwTreeView;
        public Borland.Vcl.TButton ChangeButton;
        public Borland.Vcl.TButton ShowCtrlListButton;
        public Borland.Vcl.TButton DeleteWcgwButton;
        public Borland.Vcl.TTabSet TabSet;
        /// <summary>
        /// Generated list of special-risk controls; ReconnectEndless rewrites it only when called
        /// with UpdateSpecialRisks, which UpdateButtonClick does after confirmation.
        /// </summary>
        public MvModelViewControlsUnit.TMvMemo CtrlsWithSpecialRiskMvMemo;
        public Borland.Vcl.TButton UpdateButton;
        public Borland.Vcl.TShape WcgwShape;
        public Borland.Vcl.TShape InternalControlShape;
        public MvEndlessControlUnit.TMvEndless FillInApplicationMvEndless;
        public MvModelViewControlsUnit.TStrMvEdit ApplicationStrMvEdit;
        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox2;
        public MvModelViewControlsUnit.TFloatMvEdit ProcessValueIBFloatMvEdit;
        public MvEndlessControlUnit.TMvEndless PostSumMvEndless;
        public MvEndlessControlUnit.TMvEndless PostSumMvEndlessGML;
        public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;

        /// <summary>
        /// Standard Win32 vertical-scroll message and its scroll-to-top code; Init sends them to
        /// BottomScrollBox so the page opens at its top.
        /// </summary>
        private const uint WM_VSCROLL = 0x0115;
        private const byte SB_TOP = 6;
        /// <summary>
        /// Standard Win32 tree-view message that sets the item height; ChangeScale sends it to both
        /// tree views with a scaled height.
        /// </summary>
        private const uint TVM_SETITEMHEIGHT = 0x111B;

        /// <summary>
        /// The handlers use fields that InitGui sets, such as FFormData and FProcessMd, so InitGui
        /// must run before them; DoneGui undoes it.
        /// </summary>
        public TMvRoutineDescriptionFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        public void GetPrevYears_Observ_MvLinkLabelClick(Object Sender)
        {
            // Appends the observations text stored under the same address in the years[1] routine
            // description, see GetLastYearMemoText; nothing changes when that text is empty or
            // missing.
            GetLastYearMemoText(this.ObservationsTextMvMemo, "observations-last-year");
        }

        public void GetPrevYears_Conclusion_MvLinkLabelClick(Object Sender)
        {
            // Same as the observations link, for the conclusion-of-tests text.
            GetLastYearMemoText(this.ConclusionOfMadeTestsMvMemo, "conclusion-of-tests-last-year");
        }

        public void SpecialRiskRichEditDblClick(Object Sender)
        {
            // Opens a modal editor on the special-risk rich edit; nothing is read back here
            // afterwards.
            MvRichEditFormUnit.TMvRichEditForm.CreateModal(MvRichEditFormUnit.TMvRichEditForm.MetaTMvRichEditForm.Instance, this.SpecialRiskRichEdit);
        }

        /// <summary>
        /// Paints column 1 of the application grid in the disabled colour for forms that are not
        /// processes; it only sets the brush and returns true for every cell.
        /// </summary>
        public bool ApplicationMvEndlessSpecialDrawCellEvent(Object Sender, int ACol, int ARow, TRect ARect, TGridDrawState AState)
        {
            bool Result = true;
            if (ACol == 1 && !this.FFormData.IsItProcess())
            {
                (Sender as MvEndlessControlUnit.TMvEndless).Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
            }
            return Result;
        }

        public void DeleteWcgwButtonClick(System.Object Sender)
        {
            // Only a selected node carrying a model can be deleted; level-2 test nodes have no
            // Data and are ignored.
            if (this.WCGWTreeView.Selected != null && this.WCGWTreeView.Selected.Data != null)
            {
                var WcgvMd = this.WCGWTreeView.Selected.Data as MvAuditStepModelsUnit.TWcgwMd;
                // The type check runs first, so for a selected control node WcgvMd is null and no
                // question is asked; both the type and a Yes answer are needed.
                if (WcgvMd != null && CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1419, "Är du säker på att du vill ta bort vald \"vad kan gå fel\"?", TAskMsgBtn.DefaultYesNo) == TAskMsgResult.Yes)
                {
                    // DeleteWcgw removes the model and its node; the next two calls pass whatever
                    // node the tree now selects, so UpdateActionDatabase rebuilds and reselects
                    // that node's models, then the summary tree is rebuilt.
                    this.DeleteWcgw(this.WCGWTreeView.Selected, WcgvMd);
                    this.UpdateActionDatabase(this.WCGWTreeView.Selected);
                    this.UpdateActionDatabaseSelectedList();
                }
            }
        }

        public void ShowCtrlListButtonClick(System.Object Sender)
        {
            // The list dialog may edit any control of the process, so both trees are rebuilt
            // afterwards whether or not anything changed.
            ActionControlListFormUnit.TActionControlListForm.ShowDialog(ActionControlListFormUnit.TActionControlListForm.MetaTActionControlListForm.Instance, this.FAppStorageUnit, this.FProcessMd);
            this.UpdateActionDatabase(this.WCGWTreeView.Selected);
            this.UpdateActionDatabaseSelectedList();
        }

        public void ChangeButtonClick(System.Object Sender)
        {
            // Dispatch by node kind: a Wcgw node edits the Wcgw, a control node edits the control,
            // and a level-2 test node without Data edits its parent control.
            if (this.WCGWTreeView.Selected != null)
            {
                if (this.WCGWTreeView.Selected.Data != null)
                {
                    if (this.WCGWTreeView.Selected.Data is MvAuditStepModelsUnit.TWcgwMd)
                    {
                        this.ChangeWcgw(this.WCGWTreeView.Selected, this.WCGWTreeView.Selected.Data as MvAuditStepModelsUnit.TWcgwMd);
                    }
                    else if (this.WCGWTreeView.Selected.Data is MvAuditStepModelsUnit.TCtrlMd)
                    {
                        this.ChangeCtrl(this.WCGWTreeView.Selected, this.WCGWTreeView.Selected.Data as MvAuditStepModelsUnit.TCtrlMd);
                    }
                }
                else if (this.WCGWTreeView.Selected.Parent != null && this.WCGWTreeView.Selected.Parent.Data is MvAuditStepModelsUnit.TCtrlMd)
                {
                    this.ChangeCtrl(this.WCGWTreeView.Selected, this.WCGWTreeView.Selected.Parent.Data as MvAuditStepModelsUnit.TCtrlMd);
                }
                // Rebuilds even after a cancelled dialog; the current selection is passed so the
                // same models stay selected and new captions appear.
                this.UpdateActionDatabase(this.WCGWTreeView.Selected);
                this.UpdateActionDatabaseSelectedList();
            }
        }

        public void DeleteButtonClick(System.Object Sender)
        {
            // Dispatches by node kind like ChangeButtonClick, without confirmation; afterwards
            // only the summary tree is refreshed.
            if (this.WCGWTreeView.Selected != null && this.WCGWTreeView.Selected.Data != null)
            {
                if (this.WCGWTreeView.Selected.Data is MvAuditStepModelsUnit.TWcgwMd)
                {
                    this.DeleteWcgw(this.WCGWTreeView.Selected, this.WCGWTreeView.Selected.Data as MvAuditStepModelsUnit.TWcgwMd);
                }
                else if (this.WCGWTreeView.Selected.Data is MvAuditStepModelsUnit.TCtrlMd)
                {
                    this.DeleteCtrl(this.WCGWTreeView.Selected, this.WCGWTreeView.Selected.Data as MvAuditStepModelsUnit.TCtrlMd);
                }
                this.UpdateActionDatabaseSelectedList();
            }
        }

        public void HoldControlsWithSpecialRiskFromActionlistMvCheckBoxClick(System.Object Sender)
        {
            // Re-derives the enabled and visible state of the special-risk controls from the two
            // hold check boxes.
            this.HandleHoldControlsWithSpecialRisk();
        }

        public void HoldWcgwFromActionlistMvCheckBoxClick(System.Object Sender)
        {
            // Visibility changes only while the Wcgw panel shows; checked shows the grid filled
            // from the action list, unchecked shows the free-text memo with its label and shape.
            if (this.WcgwPanel.Visible)
            {
                this.WCGWMvEndless.Visible = this.HoldWcgwFromActionlistMvCheckBox.Checked;
                this.WcgwLabel.Visible = !this.HoldWcgwFromActionlistMvCheckBox.Checked;
                this.WcgwShape.Visible = this.WcgwLabel.Visible;
                this.WcgwMvMemo.Visible = !this.HoldWcgwFromActionlistMvCheckBox.Checked;
            }
            // Holding special-risk controls from the action list depends on holding Wcgw from it,
            // so unchecking this box clears the other before HandleHoldControlsWithSpecialRisk
            // recomputes visibility.
            if (!this.HoldWcgwFromActionlistMvCheckBox.Checked)
            {
                this.HoldControlsWithSpecialRiskFromActionlistMvCheckBox.Value = false;
            }
            this.HandleHoldControlsWithSpecialRisk();
        }

        /// <summary>
        /// Variant of the click handler that also hides the grid, label and memo for process forms
        /// whatever the check box says; WcgwShape is left unchanged here.
        /// </summary>
        public void HoldWcgwFromActionList()
        {
            this.WCGWMvEndless.Visible = this.HoldWcgwFromActionlistMvCheckBox.Checked && !this.FFormData.IsItProcess();
            this.WcgwLabel.Visible = !this.HoldWcgwFromActionlistMvCheckBox.Checked && !this.FFormData.IsItProcess();
            this.WcgwMvMemo.Visible = !this.HoldWcgwFromActionlistMvCheckBox.Checked && !this.FFormData.IsItProcess();
            if (!this.HoldWcgwFromActionlistMvCheckBox.Checked)
            {
                this.HoldControlsWithSpecialRiskFromActionlistMvCheckBox.Value = false;
            }
            this.HandleHoldControlsWithSpecialRisk();
        }

        public void SpecialRiskMemoDblClick(object Sender)
        {
            // The cast throws if the sender is not a TMemo; the dialog opens read-only when the
            // memo is read-only or disabled, and the text is written back only when the dialog
            // returns true.
            var SpecialRiskMemoL = (Borland.Vcl.TMemo)Sender;
            var Text = SpecialRiskMemoL.Text;
            if (MvMemoEditFormUnit.TMvMemoEditForm.CreateModal(MvMemoEditFormUnit.TMvMemoEditForm.MetaTMvMemoEditForm.Instance, SpecialRiskMemoL.ReadOnly || !SpecialRiskMemoL.Enabled, ref Text))
            {
                SpecialRiskMemoL.Text = Text;
            }
        }

        public void WCGWTreeViewMouseDown(System.Object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            // Toggles happen only for a click on a node's icon in an editable tree; clicks
            // elsewhere fall through to normal selection.
            if (!this.WCGWTreeView.ReadOnly && (this.WCGWTreeView.GetHitTestInfoAt(X, Y) & THitTests.htOnIcon) != 0)
            {
                var Node = this.WCGWTreeView.GetNodeAt(X, Y);
                if (Node != null)
                {
                    // A node without Data is the level-2 test-of-control node, so its parent's
                    // control has its TestIsOn flag toggled.
                    if (Node.Data == null)
                    {
                        if (Node.Parent.Data != null && Node.Parent.Data is MvAuditStepModelsUnit.TCtrlMd)
                        {
                            //Control is on or off
                            var Md = Node.Parent.Data as MvAuditStepModelsUnit.TCtrlMd;
                            Md.TestIsOn = !Md.TestIsOn;
                            // Image index 1 is the check mark and 0 the circle, as ChangeScale
                            // fills FScaledImageList, so the icon mirrors the flag.
                            this.SetImageOnNode(Node, Md.TestIsOn ? 1 : 0);
                            this.WCGWTreeView.Invalidate();
                            this.UpdateActionDatabaseSelectedList();
                        }
                    }
                    else if (Node.Data is MvAuditStepModelsUnit.TWcgwMd)
                    {
                        var Md = Node.Data as MvAuditStepModelsUnit.TWcgwMd;
                        // Wcgw node: toggling IsOn decides whether the Wcgw and its controls reach
                        // the summary tree and the virtual grids.
                        Md.IsOn = !Md.IsOn;
                        this.SetImageOnNode(Node, Md.IsOn ? 1 : 0);
                        this.WCGWTreeView.Invalidate();
                        this.UpdateActionDatabaseSelectedList();
                    }
                    else if (Node.Data is MvAuditStepModelsUnit.TCtrlMd)
                    {
                        //Control is on or off
                        var Md = Node.Data as MvAuditStepModelsUnit.TCtrlMd;
                        Md.IsOn = !Md.IsOn;
                        this.SetImageOnNode(Node, Md.IsOn ? 1 : 0);
                        // The same control can sit under several Wcgw nodes, so every node holding
                        // it is refreshed, not only the clicked one.
                        this.UpdateVisualFor(Md);
                        this.WCGWTreeView.Invalidate();
                        this.UpdateActionDatabaseSelectedList();
                    }
                }
            }
        }

        public void GetTestplanICButtonClick(System.Object Sender)
        {
            string txt = null;
            // The dialog receives the process and the current hold and show-details choices; the
            // memo is overwritten with txt only when the dialog returns true.
            if (SelectProcessControlsFormUnit.TSelectProcessControlsForm.ShowDialog(SelectProcessControlsFormUnit.TSelectProcessControlsForm.MetaTSelectProcessControlsForm.Instance, this.FProcessMd, this.HoldControlsWithSpecialRiskFromActionlistMvCheckBox.Checked, this.ShowDetailsMvCheckBox.Checked, true, ref txt))
            {
                this.TestplanICMvMemo.Value = txt;
            }
        }

        public void WCGWTreeViewEditing(System.Object Sender, TTreeNode Node, ref bool AllowEdit)
        {
            // Node captions are built from model text plus claim text, so in-place editing is
            // always refused; edits go through ChangeButtonClick.
            AllowEdit = false;
        }

        public void WCGWTreeViewChange(System.Object Sender, TTreeNode Node)
        {
        }

        public void NewControlButtonClick(System.Object Sender)
        {
            // A fresh control with a new GUID; ownership passes to the process's control list only
            // on confirm, otherwise it is freed here.
            var CtrlMd = new MvAuditStepModelsUnit.TCtrlMd(TAuditBasic.CreateGUID(false), "", true, false, MvAuditStepModelsUnit.TTypeOfControl.tocNormalControl, false, "");
            if (ActionControlFormUnit.TActionControlForm.ShowDialog(ActionControlFormUnit.TActionControlForm.MetaTActionControlForm.Instance, this.FAppStorageUnit, this.FProcessMd, CtrlMd))
            {
                MvUtilsUnit.TMvUtil.AddModel(this.FAppStorageUnit, this.FProcessMd.GetCtrlListMd(), CtrlMd);
            }
            else
            {
                CtrlMd.Free();
            }
        }

        public void NewWCGWButtonClick(System.Object Sender)
        {
            // Same ownership pattern for a new Wcgw, which the dialog also receives the process's
            // PostTypeRef for.
            var WcgwMd = new MvAuditStepModelsUnit.TWcgwMd(TAuditBasic.CreateGUID(false), "", true, false, "");
            if (ActionWcgwFormUnit.TActionWcgwForm.ShowDialog(ActionWcgwFormUnit.TActionWcgwForm.MetaTActionWcgwForm.Instance, this.FAppStorageUnit, this.FProcessMd, WcgwMd, this.FProcessMd.PostTypeRef))
            {
                MvUtilsUnit.TMvUtil.AddModel(this.FAppStorageUnit, this.FProcessMd.GetWcgwListMd(), WcgwMd);
                // After a rebuild with no node to restore, the last node of the tree is selected
                // and scrolled into view, then the summary tree follows.
                this.UpdateActionDatabase(null);
                this.WCGWTreeView.Selected = this.WCGWTreeView.Items[this.WCGWTreeView.Items.Count - 1];
                this.WCGWTreeView.Selected.MakeVisible();
                this.UpdateActionDatabaseSelectedList();
            }
            else
            {
                WcgwMd.Free();
            }
        }

        public void TabSetChange(System.Object Sender, int NewTab, ref bool AllowChange)
        {
            // Tab 0 is always allowed; tab 1, the action database, is refused for process forms.
            // Example: NewTab 1 on a process form gives AllowChange false and nothing switches.
            AllowChange = NewTab == 0 || !this.FFormData.IsItProcess();
            if (AllowChange)
            {
                switch (NewTab)
                {
                    case 0:
                        this.PageControl.ActivePage = this.ProcessPageTabSheet;
                        // Returning to the process page refills the virtual grids including Wcgw
                        // rows, since entries may have been toggled on the action-database page.
                        this.ReconnectEndless(true);
                        break;
                    case 1:
                        this.PageControl.ActivePage = this.ActionDatabaseTabSheet;
                        // Entering the action database rebuilds both trees from the current
                        // process model with no node to reselect.
                        this.UpdateActionDatabase(null);
                        break;
                }
            }
        }

        public void ShowDetailsMvCheckBoxClick(System.Object Sender)
        {
            // IsShowDetail reads the model's "show-details" value; re-running UpdateVisibleParts
            // applies it to the detail panels.
            this.UpdateVisibleParts();
        }

        public void GetApplicationConnectedToProcessButtonClick(System.Object Sender)
        {
            // The manager refreshes its application connections; the grid is only repainted
            // because it already shows the manager's model.
            this.FApplicationManager.UpdateApplicationConnections();
            this.ApplicationMvEndless.Invalidate();
        }

        public void UpdateButtonClick(System.Object Sender)
        {
            // After confirmation the generated special-risk list is emptied and rebuilt by
            // ReconnectEndless with UpdateSpecialRisks, leaving Wcgw rows in place; manual edits
            // to the list are lost.
            if (TMEPMessages.AskMsg(1487, "Är du säker på att du vill uppdatera fältet? Gjorda ändringar kommer att försvinna.", TAskMsgBtn.DefaultYesNo) == TAskMsgResult.Yes)
            {
                this.CtrlsWithSpecialRiskMvMemo.Value = "";
                this.ReconnectEndless(false, true);
            }
        }

        /// <summary>
        /// Panel k lives in BottomGridPanel row k (0 to 14); each Is...PanelOn result restores the
        /// row to FGridRowSize[k] or collapses it to 0, then the panel height and scroll range
        /// follow the new total. Example: show-details off collapses rows 9, 11 and 12.
        /// </summary>
        internal void UpdateVisibleParts()
        {
            SetProcessMode(this, this.DescriptionPanel, 0, IsDescriptionPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.ApplicationPanel, 1, IsApplicationPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.PostConnectionsPanel, 2, IsPostConnectionsPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.PrevSpecialRiskPanel, 3, IsPrevSpecialRiskPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.WcgwFromActionListPanel, 4, IsWcgwFromActionListPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.WcgwPanel, 5, IsWcgwPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.InternalControlWithSrFromActionListPanel, 6, IsInternalControlWithSrFromActionListPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.InternalControlForSrPanel, 7, IsInternalControlForSrPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.ShowDetailsPanel, 8, IsShowDetailsPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.InternalControlForNormalRiskPanel, 9, IsInternalControlForNormalRiskPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.WalkThroughPanel, 10, IsWalkThroughPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.TestOfControlsPanel, 11, IsTestOfControlsPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.ConclusionOfMadeTestsPanel, 12, IsConclusionOfMadeTestsPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.ConnectObservationPanel, 13, IsConnectObservationPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetProcessMode(this, this.AddToPanel, 14, IsAddToPanelOn(this, this.FAppStorageUnit, this.FFormData));
            SetBottomGridPanelHeight(this);
        }

        internal void UpdateSpecialRisk()
        {
            // Collects inherent special risks for the posts connected to the process and renders
            // them into the rich edit with font size FFontSizeSpecialRisk.
            var RiskFormList = RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(this.FAppStorageUnit, TRiskTypes.rtInherentSpecRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, this.FAppStorageUnit), this.FFormData.GetPostsConnectedToProcess(), false, "");
            RiskFormList.FillControl(this.FAppStorageUnit, this.SpecialRiskRichEdit, this.FFontSizeSpecialRisk, false, false, true, true, false);

            // Sizing applies only while the panel shows; heights scale with FScaleRatio, e.g. at
            // 1.5 the placeholder case gives Math.Round(37.5) = 38 and Math.Round(100.5) = 100,
            // since Math.Round rounds halves to even.
            if (this.PrevSpecialRiskPanel.Visible)
            {
                if (this.SpecialRiskRichEdit.Text == "")
                {
                    this.SpecialRiskRichEdit.Text = "Ingen betydande risk finns";
                    this.SpecialRiskRichEdit.Height = checked((int)Math.Round(this.FScaleRatio * 25.0d));
                    this.PrevSpecialRiskPanel.Height = checked((int)Math.Round(this.FScaleRatio * 67.0d));
                }
                else
                {
                    this.SpecialRiskRichEdit.Height = checked((int)Math.Round(this.FScaleRatio * 95.0d));
                    this.PrevSpecialRiskPanel.Height = checked((int)Math.Round(this.FScaleRatio * 137.0d));
                }
                // The new panel height is stored as row 3's remembered size, so later
                // UpdateVisibleParts calls restore it instead of the designer height.
                this.FGridRowSize[3] = this.PrevSpecialRiskPanel.Height;
                this.BottomGridPanel.RowCollection[3].Value = this.FGridRowSize[3];
                this.SpecialRiskRichEdit.Enabled = this.SpecialRiskRichEdit.Text.Trim() != "";
            }

            // Panel visibility may have just changed, so the dependent special-risk controls are
            // recomputed.
            this.HandleHoldControlsWithSpecialRisk();
        }

        internal void UpdateLists()
        {
            // Detaching the three grids first keeps them from holding a view that is freed below.
            this.ReconnectControls(null);
            if (this.FVirtualView != null)
            {
                // FreeAndNil works on an object reference, so the field goes through a local and
                // is read back as null.
                object OldView = this.FVirtualView;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldView);
                this.FVirtualView = OldView as MvViewUnit.TView;
            }
            if (this.FVirtualMM != null)
            {
                object OldMM = this.FVirtualMM;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldMM);
                this.FVirtualMM = OldMM as MvModelUnit.TModelManager;
            }

            // A private model manager and view with base "/tmp" and root "tmp" hold rows derived
            // from the process model, apart from the storage's own model manager.
            this.FVirtualMM = new MvModelUnit.TModelManager(null);
            this.FVirtualView = new MvViewUnit.TView(null);
            this.FVirtualView.ModelManager = this.FVirtualMM;
            this.FVirtualView.BaseAddress = "/tmp";
            this.FVirtualMM.Model = new MvModelUnit.TMd("tmp");
            MvModelUnit.TMd mdL;
            MvModelUnit.TColMd md2M;

            //Sum Grid
            mdL = this.FVirtualMM.Model.AddModel(new MvModelUnit.TGridMd("sald-grid"), true);
            // Column order is the index order ReconnectEndless writes with GetModel(0..3);
            // inserting or reordering columns here shifts those writes.
            md2M = new MvModelUnit.TColMd("post-text", new MvModelUnit.TStrMd("post-text", ""));
            this.FVirtualMM.AddModel(mdL, md2M);
            md2M = new MvModelUnit.TColMd("value", new MvModelUnit.TFloatMd("value", ""));
            this.FVirtualMM.AddModel(mdL, md2M);
            md2M = new MvModelUnit.TColMd("valueib", new MvModelUnit.TFloatMd("valueib", ""));
            this.FVirtualMM.AddModel(mdL, md2M);

            //Wcgw Grid
            mdL = this.FVirtualMM.Model.AddModel(new MvModelUnit.TGridMd("wcgw-grid"), true);
            // Per Wcgw row: guid, text, claim text and the control flag.
            md2M = new MvModelUnit.TColMd("guid", new MvModelUnit.TStrMd("guid", ""));
            this.FVirtualMM.AddModel(mdL, md2M);
            md2M = new MvModelUnit.TColMd("wcgw", new MvModelUnit.TStrMd("wcgw", ""));
            this.FVirtualMM.AddModel(mdL, md2M);
            md2M = new MvModelUnit.TColMd("claim", new MvModelUnit.TStrMd("claim", ""));
            this.FVirtualMM.AddModel(mdL, md2M);
            md2M = new MvModelUnit.TColMd("control", new MvModelUnit.TBoolMd("control", false, true));
            this.FVirtualMM.AddModel(mdL, md2M);

            //Control list
            mdL = this.FVirtualMM.Model.AddModel(new MvModelUnit.TGridMd("no-special-risk-control-grid"), true);
            md2M = new MvModelUnit.TColMd("guid", new MvModelUnit.TStrMd("guid", ""));
            this.FVirtualMM.AddModel(mdL, md2M);
            md2M = new MvModelUnit.TColMd("control", new MvModelUnit.TStrMd("control", ""));
            this.FVirtualMM.AddModel(mdL, md2M);
            // Type-of-control cells hold no stored value: their getter and setter events read and
            // write the TCtrlMd that ReconnectEndless places in VirtualData, through
            // GetTypeOfControl and SetTypeOfControl.
            md2M = new MvModelUnit.TColMd("type-of-control", new MvModelUnit.TStrMd("type-of-control", ""));
            ((md2M.DefaultValue as MvModelUnit.TStrMd)).OnVirtualGetData += this.GetTypeOfControl;
            ((md2M.DefaultValue as MvModelUnit.TStrMd)).OnVirtualSetData += this.SetTypeOfControl;
            this.FVirtualMM.AddModel(mdL, md2M);

            // Fills all three grids and attaches them to the new view.
            this.ReconnectEndless(true);
        }

        /// <summary>
        /// Rebuilds the editable Wcgw tree from FProcessMd while keeping scroll position and
        /// selection. LastNode is read only to find its Wcgw, control and test models before the
        /// nodes are cleared; afterwards the node with matching models is selected.
        /// </summary>
        internal void UpdateActionDatabase(Borland.Vcl.TTreeNode LastNode)
        {
            Borland.Vcl.TTreeNode ParentNode = null;
            Borland.Vcl.TTreeNode ChildNode = null;
            Borland.Vcl.TTreeNode ResultNode = null;
            MvAuditStepModelsUnit.TWcgwMd WcgwMD = null;
            MvAuditStepModelsUnit.TCtrlMd CtrlMD = null;
            MvAuditStepModelsUnit.TCtrlMd LastCtrlMD = null;

            int TopItemIndex;
            // The top item is remembered by absolute index, since every node is recreated; if the
            // tree shrinks below that index the position is not restored.
            if (this.WCGWTreeView.TopItem != null)
            {
                TopItemIndex = this.WCGWTreeView.TopItem.AbsoluteIndex;
            }
            else
            {
                TopItemIndex = 0;
            }

            ResultNode = null;
            // Example: a level-2 test node under control C under Wcgw W sets WcgwMD = W, CtrlMD =
            // C and LastCtrlMD = C, so the rebuilt test node of C under W is reselected even if C
            // also sits under another Wcgw.
            if (LastNode != null)
            {
                switch (LastNode.Level)
                {
                    case 0:
                        {
                            WcgwMD = LastNode.Data as MvAuditStepModelsUnit.TWcgwMd;
                            break;
                        }
                    case 1:
                        {
                            WcgwMD = LastNode.Parent.Data as MvAuditStepModelsUnit.TWcgwMd;
                            CtrlMD = LastNode.Data as MvAuditStepModelsUnit.TCtrlMd;
                            break;
                        }
                    case 2:
                        {
                            WcgwMD = LastNode.Parent.Parent.Data as MvAuditStepModelsUnit.TWcgwMd;
                            CtrlMD = LastNode.Parent.Data as MvAuditStepModelsUnit.TCtrlMd;
                            LastCtrlMD = CtrlMD;

                            break;
                        }
                }
            }

            // BeginUpdate and EndUpdate suspend repainting during the clear and rebuild; EndUpdate
            // sits in finally so a failure cannot leave the tree frozen.
            this.WCGWTreeView.Items.BeginUpdate();
            try
            {
                this.WCGWTreeView.Items.Clear();
                if (this.FProcessMd != null)
                {
                    int WCGWcounter;
                    MvAuditStepModelsUnit.TWcgwMd loopvarMdL;

                    int loopvar = 0;
                    int loopto = this.FProcessMd.WcgwCount - 1;
                    for (WCGWcounter = loopvar; WCGWcounter <= loopto; WCGWcounter++)
                    {
                        loopvarMdL = this.FProcessMd.get_Wcgws(WCGWcounter);
                        // The caption joins the Wcgw text with the claim text for its account
                        // claim references, as GetWcgwText does.
                        var PostTypeStr = MvAuditStepModelsUnit.TAuditStepHandler.GetPostTypeListText(this.FAppStorageUnit, this.FProcessMd.PostTypeRef, loopvarMdL.AccountClaimRefs);

                        //Create Wcgw Nodes
                        ParentNode = this.WCGWTreeView.Items.AddChildObject(null, loopvarMdL.Text + " " + PostTypeStr, loopvarMdL);
                        this.SetImageOnNode(ParentNode, loopvarMdL.IsOn ? 1 : 0);
                        if (Object.Equals(WcgwMD, loopvarMdL))
                        {
                            ResultNode = ParentNode;
                        }

                        //Create Ctrl Nodes
                        int CTRLCounter;
                        int loopvar2 = 0;
                        int loopto2 = loopvarMdL.CtrlRefs.Count - 1;
                        for (CTRLCounter = loopvar2; CTRLCounter <= loopto2; CTRLCounter++)
                        {
                            // Control references that FindCtrlRef cannot resolve give no node.
                            var CtrlMd = this.FProcessMd.FindCtrlRef(loopvarMdL.CtrlRefs[CTRLCounter]);
                            if (CtrlMd != null)
                            {
                                var NewChildNode = this.WCGWTreeView.Items.AddChildObject(ParentNode, CtrlMd.Text, CtrlMd);
                                this.SetImageOnNode(NewChildNode, CtrlMd.IsOn ? 1 : 0);
                                if (Object.Equals(WcgwMD, loopvarMdL) && Object.Equals(CtrlMD, CtrlMd))
                                {
                                    ResultNode = NewChildNode;
                                }

                                //Has control
                                if (CtrlMd.TestOfControl.Trim() != "")
                                {
                                    // The test node is added with text only, so it has no Data;
                                    // the handlers recognise it by that.
                                    ChildNode = this.WCGWTreeView.Items.AddChild(NewChildNode, CtrlMd.TestOfControl);
                                    this.SetImageOnNode(ChildNode, CtrlMd.TestIsOn ? 1 : 0);
                                    if (Object.Equals(WcgwMD, loopvarMdL) && Object.Equals(CtrlMD, CtrlMd) && Object.Equals(LastCtrlMD, CtrlMd))
                                    {
                                        ResultNode = ChildNode;
                                    }
                                }
                            }
                        }
                    }
                }
                // Everything is expanded, so the flat Items order is the top-to-bottom node order
                // used by the index-based top-item restore.
                this.WCGWTreeView.FullExpand();
            }
            finally
            {
                if (TopItemIndex < this.WCGWTreeView.Items.Count)
                {
                    this.WCGWTreeView.TopItem = this.WCGWTreeView.Items[TopItemIndex];
                }
                // Without a match the first node is scrolled into view instead.
                if (ResultNode != null)
                {
                    ResultNode.Selected =true;
                    ResultNode.MakeVisible();
                }
                else if (this.WCGWTreeView.Items.Count > 0)
                {
                    this.WCGWTreeView.Items[0].MakeVisible();
                }
                this.WCGWTreeView.Items.EndUpdate();
            }
            // The summary tree is rebuilt as the last step of every call.
            this.UpdateActionDatabaseSelectedList();
        }

        /// <summary>
        /// Rebuilds the read-only summary tree: a Wcgw appears only when IsOn, its controls only
        /// when resolvable and IsOn, and a test node only when TestIsOn. Example: W on with C1 on
        /// (test on) and C2 off gives W, then C1, then C1's test text.
        /// </summary>
        internal void UpdateActionDatabaseSelectedList()
        {
            this.CompanysWcgwTreeView.Items.BeginUpdate();
            try
            {
                this.CompanysWcgwTreeView.Items.Clear();
                if (this.FProcessMd != null)
                {
                    int WCGWcounter;
                    MvAuditStepModelsUnit.TWcgwMd loopvarMdL;

                    int loopvar = 0;
                    int loopto = this.FProcessMd.WcgwCount - 1;
                    for (WCGWcounter = loopvar; WCGWcounter <= loopto; WCGWcounter++)
                    {
                        loopvarMdL = this.FProcessMd.get_Wcgws(WCGWcounter);
                        if (loopvarMdL.IsOn)
                        {
                            //----------------------------------------
                            //Create Wcgw Nodes
                            //----------------------------------------
                            var PostTypeStr = MvAuditStepModelsUnit.TAuditStepHandler.GetPostTypeListText(this.FAppStorageUnit, this.FProcessMd.PostTypeRef, loopvarMdL.AccountClaimRefs);
                            // Summary nodes carry no Data; this tree only displays.
                            var Node = this.CompanysWcgwTreeView.Items.AddChild(null, loopvarMdL.Text + " " + PostTypeStr);

                            //----------------------------------------
                            //Create Ctrl Nodes
                            //----------------------------------------
                            int CTRLCounter;
                            int loopvar2 = 0;
                            int loopto2 = loopvarMdL.CtrlRefs.Count - 1;
                            for (CTRLCounter = loopvar2; CTRLCounter <= loopto2; CTRLCounter++)
                            {
                                var CtrlMd = this.FProcessMd.FindCtrlRef(loopvarMdL.CtrlRefs[CTRLCounter]);
                                // A control reference that is not found gives a null here and is
                                // skipped, as in UpdateActionDatabase.
                                if (CtrlMd != null && CtrlMd.IsOn)
                                {
                                    var Node2 = this.CompanysWcgwTreeView.Items.AddChild(Node, CtrlMd.Text);

                                    //Has control
                                    if (CtrlMd.TestIsOn)
                                    {
                                        var Node3 = this.CompanysWcgwTreeView.Items.AddChild(Node2, CtrlMd.TestOfControl);
                                    }
                                }
                            }
                        }
                    }
                }
                this.CompanysWcgwTreeView.FullExpand();
            }
            finally
            {
                this.CompanysWcgwTreeView.Items.EndUpdate();
            }
        }

        /// <summary>
        /// Opens the Wcgw dialog on the model; on confirm it rewrites caption and icon of the
        /// tree's selected node, which the only caller passes as N.
        /// </summary>
        internal void ChangeWcgw(Borland.Vcl.TTreeNode N, MvAuditStepModelsUnit.TWcgwMd WcgwMd)
        {
            if (N != null && WcgwMd != null)
            {
                if (ActionWcgwFormUnit.TActionWcgwForm.ShowDialog(ActionWcgwFormUnit.TActionWcgwForm.MetaTActionWcgwForm.Instance, this.FAppStorageUnit, this.FProcessMd, WcgwMd, this.FProcessMd.PostTypeRef))
                {
                    this.WCGWTreeView.Selected.Text = this.GetWcgwText(WcgwMd);
                    this.SetImageOnNode(this.WCGWTreeView.Selected, WcgwMd.IsOn ? 1 : 0);
                    this.WCGWTreeView.Invalidate();
                }
            }
        }

        /// <summary>
        /// The control dialog edits the model in place; only a repaint follows, and the caller
        /// rebuilds the tree for new captions.
        /// </summary>
        internal void ChangeCtrl(Borland.Vcl.TTreeNode N, MvAuditStepModelsUnit.TCtrlMd CtrlMd)
        {
            if (N != null && CtrlMd != null)
            {
                if (ActionControlFormUnit.TActionControlForm.ShowDialog(ActionControlFormUnit.TActionControlForm.MetaTActionControlForm.Instance, this.FAppStorageUnit, this.FProcessMd, CtrlMd))
                {
                    this.WCGWTreeView.Invalidate();
                }
            }
        }

        /// <summary>
        /// Removes the Wcgw from the process's Wcgw list before deleting its node and that node's
        /// children; control models are not touched here.
        /// </summary>
        internal void DeleteWcgw(Borland.Vcl.TTreeNode N, MvAuditStepModelsUnit.TWcgwMd WcgwMd)
        {
            if (N != null && WcgwMd != null)
            {
                this.FProcessMd.GetWcgwListMd().RemoveModel(WcgwMd);
                N.Delete();
            }
        }

        internal void DeleteCtrl(Borland.Vcl.TTreeNode N, MvAuditStepModelsUnit.TCtrlMd CtrlMd)
        { }

        /// <summary>
        /// Walks up to the root, which in WCGWTreeView is the Wcgw node; the hard cast throws if
        /// the root's Data is another type, and null Data yields null.
        /// </summary>
        internal MvAuditStepModelsUnit.TWcgwMd GetWcgwFromNode(Borland.Vcl.TTreeNode N)
        {
            MvAuditStepModelsUnit.TWcgwMd Result = null;
            if (N != null)
            {
                while (N.Parent != null)
                {
                    N = N.Parent;
                }
                Result = (MvAuditStepModelsUnit.TWcgwMd)N.Data;
            }
            return Result;
        }

        /// <summary>
        /// Returns the parent's model for level-2 test nodes, which have no Data of their own, and
        /// the node's own model otherwise; only one step up is taken.
        /// </summary>
        internal MvModelUnit.TMd GetWcgwOrCtrlFromNode(Borland.Vcl.TTreeNode N)
        {
            MvModelUnit.TMd Result = null;
            if (N != null)
            {
                if (N.Level > 1)
                {
                    N = N.Parent;
                }
                Result = (MvModelUnit.TMd)N.Data;
            }
            return Result;
        }

        /// <summary>
        /// Refills the three virtual grids from FProcessMd and reattaches the grid controls. The
        /// sum grid and control grid are always rebuilt, Wcgw rows only when UpdateWcgw, and the
        /// special-risk memo only when UpdateSpecialRisks.
        /// </summary>
        internal void ReconnectEndless(bool UpdateWcgw, bool UpdateSpecialRisks = false)
        {
            int Counter;
            MvAuditStepModelsUnit.TPostMd PostMdL = null;
            MvAuditStepModelsUnit.TWcgwMd WcgwMD = null;
            MvAuditStepModelsUnit.TCtrlMd CtrlMD = null;
            MvModelUnit.TGridMd GridMdL;
            Borland.Vcl.TStringList RefList = null;
            string PostStr;
            PostConnectionUnit.IPostConnections PostConnections;
            AccountUnit.IAccountList AccountList;
            AccountUnit.IPostAccountList PostAccountList;
            MvModelUnit.TMd Md = null;
            double SumUBasDouble;
            double SumIBasDouble;

            // Without a process model no grid is touched, but the controls are still reattached
            // below.
            if (this.FProcessMd != null)
            {
                //------------- SumGrid 
                GridMdL = ((MvModelUnit.TGridMd)(this.FVirtualMM.Model.FindModel("sald-grid", false)));
                GridMdL.DeleteAllRows();
                int Row = 0;
                // Each connection carries a post and a checked flag; only checked posts can
                // produce rows.
                PostConnections = new PostConnectionUnit.TPostConnections(this.FAppStorageUnit, this.FFormData.GetPostsConnectedToProcess());
                int loopvar = 0;
                int loopto = PostConnections.PostConnectionCount - 1;
                for (Counter = loopvar; Counter <= loopto; Counter++)
                {
                    PostStr = PostConnections[Counter].Post;

                    if (PostConnections[Counter].Checked)
                    {
                        // The storage's local language picks the row rule; under "NOR", a zero sum
                        // or the posts "70" and "25B" are summed from the post's accounts instead
                        // of taken from FPostGridList.
                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
                        {
                            if (this.FindSumOfPost(BasicFunctionsUnit.TBasicFunction.ConvertPostToCU(PostStr, false)) == 0.0f || BasicFunctionsUnit.TBasicFunction.ConvertPostToCU(PostStr, false) == "70" || BasicFunctionsUnit.TBasicFunction.ConvertPostToCU(PostStr, false) == "25B")
                            {
                                //No input or 70, look for sub posts
                                PostAccountList = ((AuditStorageUnit.TAuditStorageUnit)this.FAppStorageUnit).PostAccountList;
                                // The post must be found in the level-1 audit post list; a post
                                // not found there gives no row.
                                var AuditPostListMdL = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(this.FAppStorageUnit, 1);
                                int PostCounter;
                                int loopvar2 = 0;
                                int loopto2 = AuditPostListMdL.ModelCount() - 1;
                                for (PostCounter = loopvar2; PostCounter <= loopto2; PostCounter++)
                                {
                                    PostMdL = AuditPostListMdL.GetModel(PostCounter) as MvAuditStepModelsUnit.TPostMd;
                                    if (PostMdL.Id == BasicFunctionsUnit.TBasicFunction.ConvertPostToCU(PostStr, false))
                                    {
                                        // In this branch the sums come from the account list
                                        // directly, not from the account grid model assigned here.
                                        Md = AccountRowModelCollectUnit.TAccountRowModelCollect.CreateAccountGridModel(AccountRowModelCollectUnit.TAccountRowModelCollect.MetaTAccountRowModelCollect.Instance, this.FAppStorageUnit, GetConnectedPostAccountTypes(this, PostMdL.Id), PostMdL.Id);
                                        SumUBasDouble = 0;
                                        SumIBasDouble = 0;
                                        AccountList = PostAccountList.GetAccountList(PostMdL.Id);
                                        if (AccountList != null)
                                        {
                                            int AccountCounter;
                                            int loopvar3 = 0;
                                            int loopto3 = AccountList.GetAccountCount() - 1;
                                            for (AccountCounter = loopvar3; AccountCounter <= loopto3; AccountCounter++)
                                            {
                                                // Example: accounts with GetUB(1) of 1200.4 and
                                                // -200.2 and GetIB(1) of 0 sum to 1000.2, rounded to
                                                // 1000, and 0; the row is added because one sum is
                                                // nonzero.
                                                SumUBasDouble = SumUBasDouble + AccountList.GetAccount(AccountCounter).GetUB(1);
                                                SumIBasDouble = SumIBasDouble + AccountList.GetAccount(AccountCounter).GetIB(1);
                                            }
                                            SumUBasDouble = Math.Round(SumUBasDouble);
                                            SumIBasDouble = Math.Round(SumIBasDouble);

                                            // Both sums zero after rounding means no row.
                                            if (SumUBasDouble != 0.0f || SumIBasDouble != 0.0f)
                                            {
                                                // Row tracks the next free index and grows only with
                                                // AddRow, so cell indices stay in step with the
                                                // grid.
                                                GridMdL.AddRow();
                                                (((GridMdL.GetModel(0) as TColMd)[Row] as MvModelUnit.TStrMd)).Value = this.FindTmpPostStr(BasicFunctionsUnit.TBasicFunction.ConvertPostToCU(PostStr, false));
                                                (((GridMdL.GetModel(1) as TColMd)[Row] as MvModelUnit.TFloatMd)).Value = SumUBasDouble;

                                                (((GridMdL.GetModel(2) as TColMd)[Row] as MvModelUnit.TFloatMd)).Value = SumIBasDouble;
                                                Row = Row + 1;

                                            }
                                        }
                                    }

                                }
                            }
                            else if (this.FindSumOfPost(BasicFunctionsUnit.TBasicFunction.ConvertPostToCU(PostStr, false)) != 0.0f || Math.Round(((MvModelUnit.TFloatMd)Md.GetModelWithAddress("periodstartsum-floatedit")).Value) == 0)
                            {
                                // Reached only with a nonzero FPostGridList sum for a post other
                                // than "70" and "25B"; column 1 takes that sum and column 2 the
                                // rounded "periodstartsum-floatedit" of a fresh account grid model
                                // for the post.
                                GridMdL.AddRow();
                                (((GridMdL.GetModel(0) as TColMd)[Row] as MvModelUnit.TStrMd)).Value = this.FindTmpPostStr(BasicFunctionsUnit.TBasicFunction.ConvertPostToCU(PostStr, false));
                                (((GridMdL.GetModel(1) as TColMd)[Row] as MvModelUnit.TFloatMd)).Value = this.FindSumOfPost(BasicFunctionsUnit.TBasicFunction.ConvertPostToCU(PostStr, false));
                                Md = AccountRowModelCollectUnit.TAccountRowModelCollect.CreateAccountGridModel(AccountRowModelCollectUnit.TAccountRowModelCollect.MetaTAccountRowModelCollect.Instance, this.FAppStorageUnit, GetConnectedPostAccountTypes(this, PostStr), PostStr);
                                (((GridMdL.GetModel(2) as TColMd)[Row] as MvModelUnit.TFloatMd)).Value = Math.Round(((MvModelUnit.TFloatMd)Md.GetModelWithAddress("periodstartsum-floatedit")).Value);
                                Row = Row + 1;

                            }
                        }
                        else if (this.FindSumOfPost(PostStr) != 0.0f)
                        {
                            // Other languages: a post with a zero sum in FPostGridList gives no
                            // row; otherwise the same three values as the branch above.
                            GridMdL.AddRow();
                            (((GridMdL.GetModel(0) as TColMd)[Row] as MvModelUnit.TStrMd)).Value = this.FindTmpPostStr(PostStr);
                            (((GridMdL.GetModel(1) as TColMd)[Row] as MvModelUnit.TFloatMd)).Value = this.FindSumOfPost(PostStr);
                            Md = AccountRowModelCollectUnit.TAccountRowModelCollect.CreateAccountGridModel(AccountRowModelCollectUnit.TAccountRowModelCollect.MetaTAccountRowModelCollect.Instance, this.FAppStorageUnit, GetConnectedPostAccountTypes(this, PostStr), PostStr);
                            (((GridMdL.GetModel(2) as TColMd)[Row] as MvModelUnit.TFloatMd)).Value = Math.Round(((MvModelUnit.TFloatMd)Md.GetModelWithAddress("periodstartsum-floatedit")).Value);
                            Row = Row + 1;
                        }
                    }
                }
                // RefList gathers control references of Wcgw entries that are on, without
                // duplicates, in first-seen order; it is freed in finally.
                RefList = new Borland.Vcl.TStringList();
                try
                {
                    //------------- Wcgw Grid 
                    GridMdL = ((MvModelUnit.TGridMd)(this.FVirtualMM.Model.FindModel("wcgw-grid", false)));
                    // With UpdateWcgw false the Wcgw rows stay, but RefList is still filled, so
                    // both control lists below are recomputed.
                    if (UpdateWcgw)
                    {
                        GridMdL.DeleteAllRows();
                    }

                    Row = 0;
                    int WCGWcounter;
                    int loopvar4 = 0;
                    int loopto4 = this.FProcessMd.WcgwCount - 1;
                    for (WCGWcounter = loopvar4; WCGWcounter <= loopto4; WCGWcounter++)
                    {
                        WcgwMD = this.FProcessMd.get_Wcgws(WCGWcounter);
                        if (WcgwMD.IsOn)
                        {
                            if (UpdateWcgw)
                            {
                                // Column 3 shows whether the process reports controls for this
                                // Wcgw in the company, via HasWcgwControlsInCompany.
                                GridMdL.AddRow();
                                (((GridMdL.GetModel(0) as TColMd)[Row] as MvModelUnit.TStrMd)).Value = WcgwMD.Guid;
                                (((GridMdL.GetModel(1) as TColMd)[Row] as MvModelUnit.TStrMd)).Value = WcgwMD.Text;
                                (((GridMdL.GetModel(2) as TColMd)[Row] as MvModelUnit.TStrMd)).Value = MvAuditStepModelsUnit.TAuditStepHandler.GetPostTypeListText(this.FAppStorageUnit, this.FProcessMd.PostTypeRef, WcgwMD.AccountClaimRefs);
                                (((GridMdL.GetModel(3) as TColMd)[Row] as MvModelUnit.TBoolMd)).Value = this.FProcessMd.HasWcgwControlsInCompany(WcgwMD);
                            }
                            if (WcgwMD.IsOn)
                            {
                                int ControlCounter;
                                int loopvar5 = 0;
                                int loopto5 = WcgwMD.CtrlRefs.Count - 1;
                                for (ControlCounter = loopvar5; ControlCounter <= loopto5; ControlCounter++)
                                {
                                    // IndexOf gives -1 for a reference not yet listed, so a
                                    // control shared by two Wcgw entries is kept once.
                                    if (RefList.IndexOf(WcgwMD.CtrlRefs[ControlCounter]) == -1)
                                    {
                                        RefList.Add(WcgwMD.CtrlRefs[ControlCounter]);
                                    }
                                }
                            }
                            Row = Row + 1;
                        }
                    }

                    // Example: references A and B, A on with SpecialRisk and B on without, give
                    // one memo line with A's text, a comma and A's type, ending in CR LF, while B
                    // goes to the control grid.
                    if (UpdateSpecialRisks)
                    {
                        CtrlsWithSpecialRiskMvMemo.Value = "";
                        int CTRLCounter;
                        int loopvar6 = 0;
                        int loopto6 = RefList.Count - 1;
                        for (CTRLCounter = loopvar6; CTRLCounter <= loopto6; CTRLCounter++)
                        {
                            CtrlMD = this.FProcessMd.FindCtrlRef(RefList[CTRLCounter]);
                            // Unresolved, switched-off and non-special-risk controls add nothing
                            // to the memo.
                            if (CtrlMD != null && CtrlMD.IsOn && CtrlMD.SpecialRisk)
                            {
                                CtrlsWithSpecialRiskMvMemo.Value = CtrlsWithSpecialRiskMvMemo.Value + CtrlMD.Text;
                                CtrlsWithSpecialRiskMvMemo.Value = CtrlsWithSpecialRiskMvMemo.Value + ", " + MvAuditStepModelsUnit.TCtrlMd.TypeOfControlStr(MvAuditStepModelsUnit.TCtrlMd.MetaTCtrlMd.Instance, CtrlMD.TypeOfControl, false);
                                CtrlsWithSpecialRiskMvMemo.Value = CtrlsWithSpecialRiskMvMemo.Value + "\r\n";
                            }
                        }
                    }

                    //------------- Control Grid 
                    GridMdL = ((MvModelUnit.TGridMd)(this.FVirtualMM.Model.FindModel("no-special-risk-control-grid", false)));
                    // The control grid takes the rest of the same RefList: controls that are on
                    // and not special risk.
                    GridMdL.DeleteAllRows();
                    Row = 0;
                    int CTRLCounter2;
                    int loopvar7 = 0;
                    int loopto7 = RefList.Count - 1;
                    for (CTRLCounter2 = loopvar7; CTRLCounter2 <= loopto7; CTRLCounter2++)
                    {
                        CtrlMD = this.FProcessMd.FindCtrlRef(RefList[CTRLCounter2]);
                        if (CtrlMD != null && CtrlMD.IsOn && !CtrlMD.SpecialRisk)
                        {
                            // Column 2 gets the control in VirtualData instead of a value, so its
                            // text comes from GetTypeOfControl and edits go to SetTypeOfControl.
                            GridMdL.AddRow();
                            (((GridMdL.GetModel(0) as TColMd)[Row] as MvModelUnit.TStrMd)).Value = CtrlMD.Id;
                            (((GridMdL.GetModel(1) as TColMd)[Row] as MvModelUnit.TStrMd)).Value = CtrlMD.Text;
                            ((((GridMdL.GetModel(2) as TColMd)[Row] as MvModelUnit.TStrMd))).VirtualData = CtrlMD;
                            Row = Row + 1;
                        }
                    }

                }
                finally
                {
                    RefList.Free();
                }
            }

            // Reattaching after the rebuild lets the grid controls show the new rows.
            this.ReconnectControls(this.FVirtualView);
        }

        /// <summary>
        /// Passing null detaches all three grids, as UpdateLists and DoneGui do before freeing the
        /// view.
        /// </summary>
        internal void ReconnectControls(MvViewUnit.TView View)
        {
            this.PostSumMvEndless.ReconnectToView(View);
            this.WCGWMvEndless.ReconnectToView(View);
            this.InternalControlNoSpecialRiskMvEndless.ReconnectToView(View);
        }

        /// <summary>
        /// Same caption format as the tree nodes: Wcgw text, a space, then the claim text.
        /// </summary>
        internal string GetWcgwText(MvAuditStepModelsUnit.TWcgwMd WcgwMd)
        {
            var Result = WcgwMd.Text;
            string PostTypeStr = MvAuditStepModelsUnit.TAuditStepHandler.GetPostTypeListText(this.FAppStorageUnit, this.FProcessMd.PostTypeRef, WcgwMd.AccountClaimRefs);
            return Result + " " + PostTypeStr;
        }

        /// <summary>
        /// Reads IsOn from the Wcgw in VirtualData, which must hold a TWcgwMd; false when the cell
        /// or its VirtualData is null.
        /// </summary>
        internal bool GetWcgwChecked(MvModelUnit.TBoolMd Md)
        {
            if (Md != null && Md.VirtualData != null)
            {
                return ((Md.VirtualData as MvAuditStepModelsUnit.TWcgwMd).IsOn);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// After setting IsOn the grids are rebuilt with UpdateWcgw false, so Wcgw rows stay but
        /// the control lists follow the change.
        /// </summary>
        internal void SetWcgwChecked(MvModelUnit.TBoolMd Md, bool Value)
        {
            if (Md != null && Md.VirtualData != null)
            {
                (Md.VirtualData as MvAuditStepModelsUnit.TWcgwMd).IsOn = Value;
                this.ReconnectEndless(false);
            }
        }

        /// <summary>
        /// Same pattern for a TCtrlMd in VirtualData; the setter below writes IsOn without any
        /// rebuild.
        /// </summary>
        internal bool GetControlChecked(MvModelUnit.TBoolMd Md)
        {
            if (Md != null && Md.VirtualData != null)
            {
                return ((Md.VirtualData as MvAuditStepModelsUnit.TCtrlMd).IsOn);
            }
            else
            {
                return false;
            }
        }

        internal void SetControlChecked(MvModelUnit.TBoolMd Md, bool Value)
        {
            if (Md != null && Md.VirtualData != null)
            {
                (Md.VirtualData as MvAuditStepModelsUnit.TCtrlMd).IsOn = Value;
            }
        }

        /// <summary>
        /// Converts the control's TypeOfControl to text for the type column; cells without
        /// VirtualData read as empty.
        /// </summary>
        internal string GetTypeOfControl(MvModelUnit.TStrMd Md)
        {
            if (Md != null && Md.VirtualData != null)
            {
                return MvAuditStepModelsUnit.TCtrlMd.TypeOfControlStr(MvAuditStepModelsUnit.TCtrlMd.MetaTCtrlMd.Instance, (Md.VirtualData as MvAuditStepModelsUnit.TCtrlMd).TypeOfControl, false);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Parses the edited text back into TypeOfControl with StrToTypeOfControl; cells without
        /// VirtualData ignore the edit.
        /// </summary>
        internal void SetTypeOfControl(MvModelUnit.TStrMd Md, string Value)
        {
            if (Md != null && Md.VirtualData != null)
            {
                (Md.VirtualData as MvAuditStepModelsUnit.TCtrlMd).TypeOfControl = MvAuditStepModelsUnit.TCtrlMd.StrToTypeOfControl(MvAuditStepModelsUnit.TCtrlMd.MetaTCtrlMd.Instance, Value, false);
            }
        }

        /// <summary>
        /// Both indices are set so the icon does not change when the node is selected.
        /// </summary>
        internal void SetImageOnNode(Borland.Vcl.TTreeNode Node, int ImageIndex)
        {
            Node.SelectedIndex = ImageIndex;
            Node.ImageIndex = ImageIndex;
        }

        /// <summary>
        /// Refreshes caption and icon of every node whose Data is this control.
        /// </summary>
        internal void UpdateVisualFor(MvAuditStepModelsUnit.TCtrlMd CtrlMd)
        {
            int Counter;
            int loopvar = 0;
            int loopto = this.WCGWTreeView.Items.Count - 1;
            for (Counter = loopvar; Counter <= loopto; Counter++)
            {
                if (Object.Equals(this.WCGWTreeView.Items[Counter].Data, CtrlMd))
                {
                    this.WCGWTreeView.Items[Counter].Text = CtrlMd.Text;
                    this.SetImageOnNode(this.WCGWTreeView.Items[Counter], CtrlMd.IsOn ? 1 : 0);
                }
            }
        }

        /// <summary>
        /// Removes every node holding this control; the loop runs from the last item down because
        /// deleting a node removes it and its children, which shifts only the indices after it.
        /// </summary>
        internal void DeleteVisualFor(MvAuditStepModelsUnit.TCtrlMd CtrlMd)
        {
            int Counter;
            int loopvar = this.WCGWTreeView.Items.Count - 1;
            Counter = loopvar;

            if (loopvar >= 0)
            {
                do
                {
                    if (Object.Equals(this.WCGWTreeView.Items[Counter].Data, CtrlMd))
                        this.WCGWTreeView.Items[Counter].Delete();

                    Counter = Counter - 1;
                } while (Counter != -1);
            }
        }

        /// <summary>
        /// Returns the text before the first space, or empty when there is none. Example: "3010
        /// Sales" gives Pos 5 and Substring(0, 4) = "3010"; Pos is 1-based, hence Index - 1.
        /// </summary>
        internal string FilterPost(string PostTextStr)
        {
            int Index;
            string Result = "";
            Index = Borland.Delphi.Units.System.Pos(" ", PostTextStr);
            if (Index > 0)
                Result = PostTextStr.Substring(0, (Index - 1));
            return Result;
        }

        /// <summary>
        /// Linear case-insensitive search of FPostGridList, filled in Init; the first match's Sum
        /// is returned and 0 when none matches, so a missing post and a zero sum look alike.
        /// </summary>
        internal double FindSumOfPost(string PostStr)
        {
            double Result = 0;
            int PostCounter;
            int loopvar = 0;
            int loopto = this.FPostGridList.Count - 1;
            for (PostCounter = loopvar; PostCounter <= loopto; PostCounter++)
            {
                if (Borland.Vcl.Units.SysUtils.AnsiSameText((this.FPostGridList[PostCounter] as MvRoutineDescriptionUnit.TPostSum).Post, PostStr))
                {
                    Result = (this.FPostGridList[PostCounter] as MvRoutineDescriptionUnit.TPostSum).Sum;
                    break;
                }
            }
            return Result;
        }
        /// <summary>
        /// Display text for the sum grid: the post, a space and the post name from the account
        /// connections.
        /// </summary>
        internal string FindTmpPostStr(string Post)
        {
            return Post + " " + CompDataUnit.TAccountConnections.GetPostNameFromPost(this.FAppStorageUnit, Post);
        }

        /// <summary>
        /// The special-risk hold box is enabled only while the Wcgw hold box is checked; inside the
        /// special-risk panel either the generated list, with UpdateButton for non-process forms,
        /// or the free-text memo shows.
        /// </summary>
        internal void HandleHoldControlsWithSpecialRisk()
        {
            if (this.InternalControlWithSrFromActionListPanel.Visible)
            {
                this.HoldControlsWithSpecialRiskFromActionlistMvCheckBox.Enabled = this.HoldWcgwFromActionlistMvCheckBox.Checked;
            }
            if (this.InternalControlForSrPanel.Visible)
            {
                this.CtrlsWithSpecialRiskMvMemo.Enabled = this.HoldControlsWithSpecialRiskFromActionlistMvCheckBox.Checked;
                this.CtrlsWithSpecialRiskMvMemo.Visible = this.HoldControlsWithSpecialRiskFromActionlistMvCheckBox.Checked;
                this.UpdateButton.Visible = !this.FFormData.IsItProcess() && this.HoldControlsWithSpecialRiskFromActionlistMvCheckBox.Checked;
                this.InternalControlsWithSpecialRiskMvMemo.Visible = !this.HoldControlsWithSpecialRiskFromActionlistMvCheckBox.Checked;
                this.InternalControlsWithSpecialRiskMvMemo.Enabled = this.InternalControlsWithSpecialRiskMvMemo.Visible && !this.HoldControlsWithSpecialRiskFromActionlistMvCheckBox.Checked;
                this.InternalControlsWithSpecialRiskLabel.Visible = !this.FFormData.IsItProcess();
                this.InternalControlShape.Visible = this.InternalControlsWithSpecialRiskLabel.Visible;
            }
        }

        internal void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
        {
            // Loads the routine description with this form's Id under "/root/years[1]/"; a missing
            // model leaves the memo unchanged.
            var LastYearsMd = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.MetaTMvRoutineDescriptionModel.Instance, this.FAppStorageUnit, "/root/years[1]/", this.FFormData.Id);

            if (LastYearsMd != null)
            {
                var MdL = LastYearsMd.GetModelWithAddress(aAddress);
                string Text;
                if (MdL != null)
                {
                    Text = ((MvModelUnit.TStrMd)MdL).Value;
                }
                else
                {
                    Text = "";
                }

                // Empty text is ignored; otherwise the memo gets focus and the text is combined
                // with its current content by AddTextToMemoText.
                if (Text != "")
                {
                    aMemo.SetFocus();
                    aMemo.Text = TAuditBasic.AddTextToMemoText(aMemo.Text, Text);
                }
            }
        }

        /// <summary>
        /// Remembered full height of each BottomGridPanel row, captured in InitVisual, scaled in
        /// ChangeScale and written back by SetProcessMode; UpdateVisibleParts uses indices 0 to 14.
        /// </summary>
        internal int[] FGridRowSize = new int[16];

        /// <summary>
        /// Builds everything that depends on the form model. The process model and post sums must
        /// exist before UpdateLists fills the grids, InitVisual must record row heights before
        /// UpdateVisibleParts collapses rows, and UpdateSpecialRisk reads visibility set by
        /// UpdateVisibleParts.
        /// </summary>
        internal void Init()
        {
            this.FProcessName = this.FFormData.Id;
            // Looks up the process model by the form's Id; ReconnectEndless and the tree rebuilds
            // skip their content when it is null.
            this.FProcessMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditProcessModel(this.FAppStorageUnit, this.FProcessName, 1);
            // FindSumOfPost reads these sums when the sum grid is built.
            this.FFormData.FillListWithAllPostSums(this.FAppStorageUnit, this.FPostGridList);

            //---------------------------------------------------------------
            //Init gui
            //---------------------------------------------------------------
            this.DescriptionModelView.BaseAddress = this.FFormData.GetRoutineDescriptionModel().GetAddress().GetAsString();

            //Init application grid
            this.FApplicationView = new MvViewUnit.TView(null);
            // The application view gets its model manager from the application manager, created
            // with the process name and the process flag.
            this.FApplicationView.BaseAddress = "";
            this.FApplicationView.ModelManager = null;
            this.FApplicationManager = new MvRoutineDescriptionUnit.TApplicationManager(this.FAppStorageUnit, this.FProcessName, this.FFormData.IsItProcess());
            this.FApplicationView.ModelManager = this.FApplicationManager.ModelManager;

            // Original captions are saved before the process branch below replaces them, so the
            // else branch can restore them.
            this.FSaveValueBefore_IT_Label3Caption = this.Label3.Caption;
            this.FSaveValueBefore_IT_ConclusionOfTestsLabelCaption = this.ConclusionOfTestsLabel.Caption;
            this.FSaveValueBefore_IT_TestplanICLabelCaption = this.TestplanICLabel.Caption;
            this.FSaveValueBefore_IT_Label29Caption = this.Label29.Caption;
            this.FSaveValueBefore_IT_ShowDetailsMvCheckBoxCaption = this.ShowDetailsMvCheckBox.Caption;

            // Colours, grid widths and the remembered row heights are set before any row is
            // collapsed.
            this.InitVisual();

            // Grid, label and check box are bound to the manager's grid address only when a grid
            // exists; label and check box use its "application" and "effective" columns.
            if (this.FApplicationManager.Grid != null)
            {
                this.ApplicationMvEndless.Address = this.FApplicationManager.Grid.GetAddress().GetAsString();
                this.ApplicationMvLabel.Address = this.ApplicationMvEndless.Address + "/application";
                this.EffectiveMvCheckBox.Address = this.ApplicationMvEndless.Address + "/effective";
            }
            this.EffectiveMvCheckBox.Caption = "";
            this.ApplicationMvEndless.ReconnectToView(this.FApplicationView);
            this.GetApplicationConnectedToProcessButton.Enabled = !this.FFormData.IsItProcess();

            // The observations memo, label and shape show only when the form has a workpaper
            // connection.
            if (this.FFormData.HasWorkpaperConnection)
            {
                this.ObservationsTextMvMemo.Visible = true;
                this.Label3.Visible = true;
                this.Shape2.Visible = true;
            }
            else
            {
                this.ObservationsTextMvMemo.Visible = false;
                this.Label3.Visible = false;
                this.Shape2.Visible = false;
            }

            // Creates the virtual model and fills its grids from the process model.
            this.UpdateLists();
            this.PageControl.ActivePage = this.ProcessPageTabSheet;
            this.TabSet.TabIndex = 0;

            // Visibility first, then special risks, since UpdateSpecialRisk checks
            // PrevSpecialRiskPanel.Visible and resizes its row.
            this.UpdateVisibleParts();
            this.UpdateSpecialRisk();

            // The effective check box is editable only for process forms, while post sums, post
            // text and value editors are editable only for other forms.
            this.EffectiveMvCheckBox.Enabled = this.FFormData.IsItProcess();
            this.PostSumMvEndless.Enabled = !this.FFormData.IsItProcess();
            this.PostTextStrMvEdit.Enabled = !this.FFormData.IsItProcess();
            this.ProcessValueFloatMvEdit.Enabled = !this.FFormData.IsItProcess();
            this.HoldWcgwFromActionlistMvCheckBox.Visible = !this.FFormData.IsItProcess();
            this.HoldControlsWithSpecialRiskFromActionlistMvCheckBox.Visible = !this.FFormData.IsItProcess();
            this.ShowDetailsMvCheckBox.Visible = !this.FFormData.IsItProcess();
            this.GetTestplanICButton.Visible = !this.FFormData.IsItProcess();
            // The test-plan shape takes a fixed width when the button beside it shows, otherwise
            // the width of Shape4.
            this.Shape6.Width = ((this.GetTestplanICButton.Visible) ? 537 : this.Shape4.Width);
            // Called with a null sender to sync the Wcgw and special-risk panels with the loaded
            // check box values.
            this.HoldWcgwFromActionlistMvCheckBoxClick(null);

            this.TabSet.Visible = !this.FFormData.IsItProcess();
            // Process forms get fixed captions; others get the captions saved above, so re-running
            // Init on the same frame restores them.
            if (this.FFormData.IsItProcess())
            {
                this.ShowDetailsMvCheckBox.Caption = "Test av allmänna IT-kontroller ska utföras";
                this.Label29.Caption = "Dokumentation av vår test av allmänna IT-kontroller";
                this.TestplanICLabel.Caption = "Test av allmänna IT-kontroller";
                this.ConclusionOfTestsLabel.Caption = "Slutsats från test av allmänna IT-kontroller";
                this.Label3.Caption = "Slutsats av vår granskning av allmänna IT-kontroller";
            }
            else
            {
                this.Label3.Caption = this.FSaveValueBefore_IT_Label3Caption;
                this.ConclusionOfTestsLabel.Caption = this.FSaveValueBefore_IT_ConclusionOfTestsLabelCaption;
                this.TestplanICLabel.Caption = this.FSaveValueBefore_IT_TestplanICLabelCaption;
                this.Label29.Caption = this.FSaveValueBefore_IT_Label29Caption;
                this.ShowDetailsMvCheckBox.Caption = this.FSaveValueBefore_IT_ShowDetailsMvCheckBoxCaption;
            }
            // Scrolls the process page to its top after the resizing above.
            Borland.Vcl.Units.Windows.SendMessage(this.BottomScrollBox.Handle, WM_VSCROLL, Borland.Vcl.THandleHelper.op_Implicit(SB_TOP), IntPtr.Zero);

            this.ApplicationMvEndless.Invalidate();

            // Hides the two test panels for process forms and lays the rows out again; their
            // Is...PanelOn functions also return false for such forms.
            if (this.FFormData.IsItProcess())
            {
                this.TestOfControlsPanel.Visible = false;
                this.ConclusionOfMadeTestsPanel.Visible = false;
                this.UpdateVisibleParts();
            }
        }

        /// <summary>
        /// Reads the designer heights of all BottomGridPanel rows into FGridRowSize, then applies
        /// the colour style and aligns grids and memos.
        /// </summary>
        internal void InitVisual()
        {
            int Counter;
            int loopvar = 0;
            int loopto = this.BottomGridPanel.RowCollection.Count - 1;
            for (Counter = loopvar; Counter <= loopto; Counter++)
            {
                this.FGridRowSize[Counter] = checked((int)Math.Round(this.BottomGridPanel.RowCollection[Counter].Value));
            }

            this.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
            this.BottomScrollBox.Color = this.Color;
            this.BottomGridPanel.Color = this.Color;
            this.ActionDatabasePanel.Color = this.Color;
            this.MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
            this.SpecialRiskRichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
            this.DescriptionTextMvMemo.Color = ColorStyleUnit.TColorStyle.GetMemoColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
            this.ActionDatabasePanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
            this.ActionDatabaseScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);

            SetEndlessColor(this.ApplicationMvEndless);
            SetEndlessColor(this.FillInApplicationMvEndless);
            SetEndlessColor(this.PostSumMvEndless);
            SetEndlessColor(this.WCGWMvEndless);
            SetEndlessColor(this.InternalControlNoSpecialRiskMvEndless);

            // The grids are sized against the special-risk rich edit's width; ChangeScale repeats
            // this after rescaling.
            ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.MetaTCtrlUtils.Instance, this.ApplicationMvEndless, this.SpecialRiskRichEdit.Width, 0);
            ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.MetaTCtrlUtils.Instance, this.PostSumMvEndless, this.SpecialRiskRichEdit.Width, 0);
            ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.MetaTCtrlUtils.Instance, this.WCGWMvEndless, this.SpecialRiskRichEdit.Width, 0);
            ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.MetaTCtrlUtils.Instance, this.InternalControlNoSpecialRiskMvEndless, this.SpecialRiskRichEdit.Width, 0);

            // Fixed row heights that ChangeScale does not adjust.
            this.WCGWMvEndless.DefaultRowHeight = 17;
            this.InternalControlNoSpecialRiskMvEndless.DefaultRowHeight = 17;
            this.PostSumMvEndless.DefaultRowHeight = 18;

            this.PageControl.ActivePage = this.ProcessPageTabSheet;

            // Places the Wcgw and special-risk labels and shapes at 8 pixels and gives each
            // free-text memo the position of the grid or list it alternates with and the
            // walk-through memo's width.
            this.WcgwLabel.Left = 8;                
            this.WcgwShape.Left = this.WcgwLabel.Left;
            this.WcgwMvMemo.Left = this.WCGWMvEndless.Left;
            this.WcgwMvMemo.Width = this.WalkThroughMvMemo.Width;

            this.InternalControlsWithSpecialRiskLabel.Left = 8;
            this.InternalControlShape.Left = this.InternalControlsWithSpecialRiskLabel.Left;
            this.InternalControlsWithSpecialRiskMvMemo.Left = this.CtrlsWithSpecialRiskMvMemo.Left;
            this.InternalControlsWithSpecialRiskMvMemo.Width = this.WalkThroughMvMemo.Width;
            this.CompanysWcgwTreeView.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);

            // Hints are switched on for these four controls only when the local language is "NOR".
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
            {
                this.WcgwMvMemo.ShowHint = true;
                this.WCGWMvEndless.ShowHint = true;
                this.ConclusionOfMadeTestsMvMemo.ShowHint = true;
                this.ObservationsTextMvMemo.ShowHint = true;
            }
        }

        internal void InitVisualForLimited()
        {
            // Reads "amount-of-doc" from fundamental data; the cast assumes the model at that
            // address is a TStrMd.
            var AmountOfChecklist = ((MvModelUnit.TStrMd)MvUtilsUnit.TMvUtil.GetModel(this.FAppStorageUnit, "/root/years[1]/fundamentaldata/documentation-guide/amount-of-doc")).Value;
            // The first set of values collapses the risk, Wcgw, control and test rows and resizes
            // the grid panel; the second set hides the tab set, and "fullmin" and "fullacc" belong
            // to both.
            if (AmountOfChecklist == "fulllim" || AmountOfChecklist == "fullmin" || AmountOfChecklist == "fullacc")
            {
                this.FillInApplicationMvEndless.Left = 16;
                SetProcessMode(this, this.PrevSpecialRiskPanel, 3, false);
                SetProcessMode(this, this.WcgwPanel, 5, false);
                SetProcessMode(this, this.TestOfControlsPanel, 11, false);
                SetProcessMode(this, this.ConclusionOfMadeTestsPanel, 12, false);
                SetProcessMode(this, this.WalkThroughPanel, 10, false);
                SetProcessMode(this, this.InternalControlForNormalRiskPanel, 9, false);
                SetProcessMode(this, this.InternalControlForSrPanel, 7, false);
                SetProcessMode(this, this.WcgwFromActionListPanel, 4, false);
                SetProcessMode(this, this.ShowDetailsPanel, 8, false);
                SetProcessMode(this, this.WcgwFromActionListPanel, 4, false);
                SetProcessMode(this, this.InternalControlForSrPanel, 7, false);
                SetBottomGridPanelHeight(this);
            }
            if (AmountOfChecklist == "fullfull" || AmountOfChecklist == "fullacc" || AmountOfChecklist == "fullmin" || AmountOfChecklist == "fulladd")
            {
                this.TabSet.Visible = false;
            }
        }

        /// <summary>
        /// Receives the scale as M/D; example M = 144 and D = 96 give FScaleRatio 1.5, which
        /// UpdateSpecialRisk also uses later.
        /// </summary>
        protected internal override void ChangeScale(int M, int D)
        {
            this.FScaleRatio = M / (double)D;
            int Counter;
            // The rich edit's content is saved to a stream before the base rescale and loaded back
            // after it, the load call also freeing the stream.
            var MemStream = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.MetaTScaleUtils.Instance, this.SpecialRiskRichEdit);
            base.ChangeScale(M, D);
            int loopvar = 0;
            int loopto = this.BottomGridPanel.RowCollection.Count - 1;
            for (Counter = loopvar; Counter <= loopto; Counter++)
            {
                // Remembered heights round up: 67 × 1.5 = 100.5 gives Ceiling 101. The live rows
                // below use Math.Round, so the same row becomes 100, since halves round to even.
                this.FGridRowSize[Counter] = checked((int)Math.Round(Math.Ceiling(this.FGridRowSize[Counter] * this.FScaleRatio)));
            }

            int SubCounter;
            int loopvar2 = 0;
            int loopto2 = this.BottomGridPanel.RowCollection.Count - 1;
            for (SubCounter = loopvar2; SubCounter <= loopto2; SubCounter++)
            {
                this.BottomGridPanel.RowCollection[SubCounter].Value = checked((int)Math.Round(this.BottomGridPanel.RowCollection[SubCounter].Value * this.FScaleRatio));
            }
            int FSingleLineHeight;
            // Example: 18 × 1.5 = 27 pixels per tree item.
            FSingleLineHeight = checked((int)Math.Round(18.0d * this.FScaleRatio));
            this.CompanysWcgwTreeView.Perform(TVM_SETITEMHEIGHT, Borland.Vcl.THandleHelper.op_Implicit(FSingleLineHeight), IntPtr.Zero);
            this.WCGWTreeView.Perform(TVM_SETITEMHEIGHT, Borland.Vcl.THandleHelper.op_Implicit(FSingleLineHeight), IntPtr.Zero);
            // The image list is rebuilt at the new size with index 0 a green circle and index 1 a
            // green check mark, matching the 0/1 indices of SetImageOnNode; at 1.5 each image is
            // 21 pixels.
            this.FScaledImageList.Free();

            var S = checked((int)Math.Round(14 * this.FScaleRatio));
            this.FScaledImageList = new Borland.Vcl.TImageList(null);
            this.FScaledImageList.Width = S;
            this.FScaledImageList.Height = S;

            var LBmp = DrawVectorImageUnit.TVectorImage.Draw(DrawVectorImageUnit.TVectorImage.MetaTVectorImage.Instance, DrawVectorImageUnit.TImageType.GreenCircle, S);
            this.FScaledImageList.Add(LBmp, null);
            LBmp.Free();
            LBmp = DrawVectorImageUnit.TVectorImage.Draw(DrawVectorImageUnit.TVectorImage.MetaTVectorImage.Instance, DrawVectorImageUnit.TImageType.GreenCheckMark, S);
            this.FScaledImageList.Add(LBmp, null);
            LBmp.Free();

            // Only WCGWTreeView is given the scaled list here.
            this.WCGWTreeView.Images = this.FScaledImageList;

            ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.MetaTScaleUtils.Instance, this.SpecialRiskRichEdit, MemStream);
            // Widths are recomputed from the rescaled rich edit.
            ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.MetaTCtrlUtils.Instance, this.ApplicationMvEndless, this.SpecialRiskRichEdit.Width, 0);
            ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.MetaTCtrlUtils.Instance, this.PostSumMvEndless, this.SpecialRiskRichEdit.Width, 0);
            ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.MetaTCtrlUtils.Instance, this.WCGWMvEndless, this.SpecialRiskRichEdit.Width, 0);
            ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.MetaTCtrlUtils.Instance, this.InternalControlNoSpecialRiskMvEndless, this.SpecialRiskRichEdit.Width, 0);
        }

        /// <summary>
        /// Factor from the last ChangeScale; InitGui sets it to 1.0, and it scales the special-risk
        /// panel heights.
        /// </summary>
        internal double FScaleRatio;
        /// <summary>
        /// Font size passed to the special-risk rendering; 8 from InitGui.
        /// </summary>
        internal int FFontSizeSpecialRisk;
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        /// <summary>
        /// The form model as cast in InitGui; most handlers call IsItProcess on it.
        /// </summary>
        internal MvRoutineDescriptionUnit.TMvRoutineDescription_Model FFormData;
        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
        internal string FProcessName;
        /// <summary>
        /// Process model resolved in Init; every Wcgw and control shown comes from it.
        /// </summary>
        internal MvAuditStepModelsUnit.TProcessMd FProcessMd;
        /// <summary>
        /// Post sums filled by FillListWithAllPostSums; FindSumOfPost casts the items to TPostSum.
        /// </summary>
        internal Borland.Vcl.TObjectList FPostGridList;

        internal MvViewUnit.TView FApplicationView;
        /// <summary>
        /// Supplies the model manager shown through FApplicationView and refreshes application
        /// connections on request.
        /// </summary>
        internal MvRoutineDescriptionUnit.IApplicationProcessList FApplicationManager;
        /// <summary>
        /// Private model manager and view, rebuilt by UpdateLists and freed in DoneGui.
        /// </summary>
        internal MvModelUnit.TModelManager FVirtualMM;
        internal MvViewUnit.TView FVirtualView;
        /// <summary>
        /// Captions saved by Init before process forms replace them.
        /// </summary>
        internal string FSaveValueBefore_IT_Label3Caption;            
        internal string FSaveValueBefore_IT_ConclusionOfTestsLabelCaption;
        internal string FSaveValueBefore_IT_TestplanICLabelCaption;
        internal string FSaveValueBefore_IT_Label29Caption;
        internal string FSaveValueBefore_IT_ShowDetailsMvCheckBoxCaption;
        /// <summary>
        /// Image list for WCGWTreeView: a copy of ImageList from InitGui until ChangeScale
        /// recreates it.
        /// </summary>
        internal Borland.Vcl.TImageList FScaledImageList;            

        /// <summary>
        /// Entry point: stores storage and form model, hosts the top panel, creates the post list
        /// and image list, then runs Init. The storage must be a TAuditStorageUnit and the form
        /// model a TMvRoutineDescription_Model, or the casts fail here.
        /// </summary>
        public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            this.FScaleRatio = 1.0d;
            this.FFontSizeSpecialRisk = 8;

            this.FAppStorageUnit = AppStorageUnit;
            this.FFormData = (MvRoutineDescriptionUnit.TMvRoutineDescription_Model)AuditFormMd;

            this.DescriptionModelView.ModelManager = (AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager;
            this.DescriptionModelView.BaseAddress = this.FFormData.GetAddress().GetAsString();

            //----------------------------------------------------------
            this.TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
            this.TopPanel_Frame.Parent = this.MainTopPanel;
            // The top panel's Init returns its height, which sizes MainTopPanel before the frame
            // is aligned to fill it.
            this.MainTopPanel.Height = this.TopPanel_Frame.Init(this.FAppStorageUnit, this.FFormData, true);
            this.TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;

            //----------------------------------------------------------
            this.FPostGridList = new Borland.Vcl.TObjectList();

            //----------------------------------------------------------
            this.FScaledImageList = new Borland.Vcl.TImageList(null);
            // Copy of the designer images, used until ChangeScale builds a scaled list.
            this.FScaledImageList.Assign(this.ImageList);

            this.Init();
            this.SelectFirst();
            // Check box captions and the visibility of the third box come from TCompData.
            TCompData.SetCbCaption(this.Print_to_PM_Conclusion_MvCheckBox, this.AddToLetterMvCheckBox, this.AddToModifiedMvCheckBox);
            this.AddToModifiedMvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();
        }

        /// <summary>
        /// Detaches the grids from their views before freeing the views, model managers and lists
        /// created in InitGui and UpdateLists.
        /// </summary>
        public void DoneGui()
        {
            this.ApplicationMvEndless.ReconnectToView(null);
            if (this.FApplicationView != null)
            {
                this.FApplicationView.ModelManager = null;
                this.FApplicationView.Free();
            }
            this.ReconnectControls(null);
            this.FVirtualMM.Free();
            this.FVirtualView.Free();
            this.FPostGridList.Free();
            this.FScaledImageList.Free();
        }

        public string GetHelpId()
        {
            string St;
            // A country-specific help id wins; otherwise Format is applied to "RoutineDescription"
            // with the form Id.
            if ((this.FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).CountrySpecific.GetFormHelpId(this.FFormData, this.GetType().Name, 0, out St))
                return St;
            else
                return Borland.Vcl.Units.SysUtils.Format("RoutineDescription", new object[] { this.FFormData.Id });
        }

        /// <summary>
        /// True when at least one inherent special risk exists for the posts connected to the form;
        /// both special-risk panels depend on it.
        /// </summary>
        public static bool SpecialRisksExist(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            var RiskFormList_ = RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(AppStorageUnit, TRiskTypes.rtInherentSpecRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, AppStorageUnit), RoutineFormMd.GetPostsConnectedToProcess(), false, "");
            return (RiskFormList_.FormRiskCount > 0);
        }

        /// <summary>
        /// Hard cast: the form model must contain a "show-details" TBoolMd.
        /// </summary>
        public static bool IsShowDetail(TMvRoutineDescriptionFrame Self, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return ((MvModelUnit.TBoolMd)RoutineFormMd.FindModel("show-details", false)).Value;
        }

        /// <summary>
        /// The description, application, walk-through, observation and add-to panels show for every
        /// form.
        /// </summary>
        public static bool IsDescriptionPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return true;
        }

        public static bool IsApplicationPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return true;
        }

        /// <summary>
        /// The post, previous special-risk, Wcgw and show-details panels are hidden for process
        /// forms.
        /// </summary>
        public static bool IsPostConnectionsPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return !RoutineFormMd.IsItProcess();
        }

        public static bool IsPrevSpecialRiskPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return !RoutineFormMd.IsItProcess();
        }

        public static bool IsWcgwFromActionListPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return !RoutineFormMd.IsItProcess();
        }

        public static bool IsWcgwPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return !RoutineFormMd.IsItProcess();
        }

        /// <summary>
        /// The special-risk panels also need at least one special risk, which is recomputed on each
        /// call.
        /// </summary>
        public static bool IsInternalControlWithSrFromActionListPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return !RoutineFormMd.IsItProcess() && SpecialRisksExist(Self, AppStorageUnit, RoutineFormMd);
        }

        public static bool IsInternalControlForSrPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return !RoutineFormMd.IsItProcess() && SpecialRisksExist(Self, AppStorageUnit, RoutineFormMd);
        }

        public static bool IsShowDetailsPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return !RoutineFormMd.IsItProcess();
        }

        /// <summary>
        /// The detail panels for normal-risk controls, test of controls and conclusion need a
        /// non-process form with "show-details" set.
        /// </summary>
        public static bool IsInternalControlForNormalRiskPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return !RoutineFormMd.IsItProcess() && IsShowDetail(Self, RoutineFormMd);
        }

        public static bool IsWalkThroughPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return true;
        }

        public static bool IsTestOfControlsPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            if (RoutineFormMd.IsItProcess())
                return false;
            else
                return IsShowDetail(Self, RoutineFormMd);
        }

        public static bool IsConclusionOfMadeTestsPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            if (RoutineFormMd.IsItProcess())
                return false;
            else
                return IsShowDetail(Self, RoutineFormMd);
        }

        public static bool IsConnectObservationPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return true;
        }

        public static bool IsAddToPanelOn(TMvRoutineDescriptionFrame Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel RoutineFormMd)
        {
            return true;
        }

        /// <summary>
        /// Sums the BottomGridPanel row values into the panel height and scroll range. Example:
        /// rows of 67, 0 and 137 with the rest 0 give 204.
        /// </summary>
        private static void SetBottomGridPanelHeight(TMvRoutineDescriptionFrame Self)
        {
            int TotalHeight = 0;
            int Counter;
            int loopvar = 0;
            int loopto = Self.BottomGridPanel.RowCollection.Count - 1;
            for (Counter = loopvar; Counter <= loopto; Counter++)
            {
                TotalHeight += checked((int)Math.Round(Self.BottomGridPanel.RowCollection[Counter].Value));
            }
            Self.BottomGridPanel.Height = TotalHeight;
            Self.BottomScrollBox.VertScrollBar.Range = TotalHeight;
        }

        /// <summary>
        /// Shows or hides a panel and sets its grid row to the remembered height or 0, so a hidden
        /// panel takes no space; GridIndex must be the panel's own row.
        /// </summary>
        private static void SetProcessMode(TMvRoutineDescriptionFrame Self, Borland.Vcl.TPanel P, int GridIndex, bool IsOn)
        {
            P.Visible = IsOn;
            if (IsOn)
                Self.BottomGridPanel.RowCollection[GridIndex].Value = Self.FGridRowSize[GridIndex];
            else
                Self.BottomGridPanel.RowCollection[GridIndex].Value = 0;
        }

        /// <summary>
        /// Applies the colour style to one endless grid.
        /// </summary>
        private static void SetEndlessColor(MvEndlessControlUnit.TMvEndless MvEndless)
        {
            MvEndless.Color = ColorStyleUnit.TColorStyle.GetMainEndlessColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
            MvEndless.ColorActiveCell = ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
            MvEndless.ColorActiveRow = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
            MvEndless.ColorEvenRow = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
            MvEndless.ColorOddRow = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
            MvEndless.FixedColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
        }

        /// <summary>
        /// Maps the post's account type to the set value: balance and income each give their own
        /// set value, any other type the default; GetPostAccountType may be called twice.
        /// </summary>
        private static ReTypes.TPostAccountTypeSet GetConnectedPostAccountTypes(TMvRoutineDescriptionFrame Self, string PostId)
        {
            ReTypes.TPostAccountTypeSet Result = default(ReTypes.TPostAccountTypeSet);
            if (MvWorkPaperUnit.TMvWorkPaperModel.GetPostAccountType(MvWorkPaperUnit.TMvWorkPaperModel.MetaTMvWorkPaperModel.Instance, Self.FAppStorageUnit, PostId) == ReTypes.TPostAccountType.pacBalance)
                Result = ReTypes.TPostAccountTypeSet.pacBalance;
            else if (MvWorkPaperUnit.TMvWorkPaperModel.GetPostAccountType(MvWorkPaperUnit.TMvWorkPaperModel.MetaTMvWorkPaperModel.Instance, Self.FAppStorageUnit, PostId) == ReTypes.TPostAccountType.pacIncome)
                Result = ReTypes.TPostAccountTypeSet.pacIncome;
            return Result;
        }
    }
}
