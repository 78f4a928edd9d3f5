/*
 * Shows and edits the audit-report modification settings: three groups of three conclusion check
 * boxes and two read-only check lists, one of modifications and one of highlighted information.
 * Init must run first; it stores the storage unit that every handler writes through. It shows the
 * second and third groups only for the NOR language, then loads the check states and fills both
 * lists. Clicking a list entry shows that item's caption, edited text and comma-separated Aria
 * entries. Clicking a check box stores its state and unchecks the other two boxes in its group.
 */
namespace ModifyedAuditReporFrameUnit
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    using WinForms = System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;

    public class TModifyedAuditReportPanel_Frame : Borland.Vcl.TFrame
    {
        public Borland.Vcl.TPanel ModifyedText_Panel;
        public Borland.Vcl.TPanel CenterToggel_Panel;
        public Borland.Vcl.TPanel HighlightText_Panel;
        public Borland.Vcl.TCheckListBox ModifyedText_CheckListBox;
        public Borland.Vcl.TCheckListBox HighlightText_CheckListBox;
        public Borland.Vcl.TMemo ModifyedText_Memo;
        public Borland.Vcl.TMemo HighlightText_Memo;
        public Borland.Vcl.TLabel HighlightText_Label;
        public Borland.Vcl.TLabel ModifyedText_Label;
        public Borland.Vcl.TLabel Information_Label1;
        public Borland.Vcl.TCheckBox ConclusionWithReservation_CheckBox;
        public Borland.Vcl.TCheckBox OffensiveConclusion_CheckBox;
        public Borland.Vcl.TCheckBox LackOfConclusion_CheckBox;
        public Borland.Vcl.TListBox ModifyedText_ListBox;
        public Borland.Vcl.TListBox HighlightText_ListBox;
        public Borland.Vcl.TPanel CenterToggel_Bottom_Panel;
        public Borland.Vcl.TLabel Information_Label3;
        public Borland.Vcl.TCheckBox ConclusionWithReservation3_CheckBox;
        public Borland.Vcl.TCheckBox OffensiveConclusion3_CheckBox;
        public Borland.Vcl.TCheckBox LackOfConclusion3_CheckBox;
        public Borland.Vcl.TCheckBox LackOfConclusion2_CheckBox;
        public Borland.Vcl.TCheckBox OffensiveConclusion2_CheckBox;
        public Borland.Vcl.TCheckBox ConclusionWithReservation2_CheckBox;
        public Borland.Vcl.TLabel Information_Label2;
        internal MvViewUnit.TView FView;
        internal MvModelUnit.TMd FFormModel;
        internal System.ComponentModel.Component FOwner;
        /// <summary>
        /// Null until Init runs; every getter and setter call on the handler passes this value.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        /// <summary>
        /// The same object as FAppStorageUnit, cast to the audit storage type in Init.
        /// </summary>
        internal AuditStorageUnit.TAuditStorageUnit FAuditStorageUnit;
        /// <summary>
        /// The last M/D ratio from ChangeScale, used to resize the rows of both check lists.
        /// </summary>
        internal double FScaleRatio;

        /// <summary>
        /// Shows the clicked modification entry: its caption in the label, its edited text in the
        /// memo, and its Aria string as one list row per comma-separated entry.
        /// </summary>
        public void ModifyedText_CheckListBoxClick(object Sender)
        {
            int I;
            Borland.Vcl.TStringList AriaList = null;

            // ItemIndex is -1 when no entry is selected, and then the label, memo and list keep
            // what they showed before.
            if ((ModifyedText_CheckListBox.ItemIndex) != (-1))
            {
                try
                {
                    AriaList = new Borland.Vcl.TStringList();
                    // The attached object is the TModitem added by FillModifyedText_CheckListBox,
                    // so the cast holds for every entry that method added.
                    ModifyedText_Label.Caption = "Modifikationer: " + ((ModifyedAuditReportHandlerUnit.TModitem)ModifyedText_CheckListBox.Items.get_Objects(ModifyedText_CheckListBox.ItemIndex)).Caption;
                    ModifyedText_Memo.Text = ((ModifyedAuditReportHandlerUnit.TModitem)ModifyedText_CheckListBox.Items.get_Objects(ModifyedText_CheckListBox.ItemIndex)).TextEdit;
                    // CommaText splits the Aria string; for example "A,B" gives two entries, and
                    // an empty string gives none, which leaves the list box empty.
                    AriaList.CommaText = ((ModifyedAuditReportHandlerUnit.TModitem)ModifyedText_CheckListBox.Items.get_Objects(ModifyedText_CheckListBox.ItemIndex)).Aria;
                    // Cleared first, so rows from the entry clicked before do not remain.
                    ModifyedText_ListBox.Clear();
                    {
                        int _stop_2 = (AriaList.Count) - (1);
                        for (I = 0; I <= _stop_2; I++)
                        {
                            ModifyedText_ListBox.Items.Add(AriaList.get_Strings(I));
                        }
                    }
                }
                finally
                {
                    // The temporary list is freed even when one of the display steps throws.
                    AriaList.Free();
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the modification handler, but uses the highlight check list,
        /// label, memo and list box.
        /// </summary>
        public void HighlightText_CheckListBoxClick(object Sender)
        {
            int I;
            Borland.Vcl.TStringList AriaList = null;

            if ((HighlightText_CheckListBox.ItemIndex) != (-1))
            {
                try
                {
                    AriaList = new Borland.Vcl.TStringList();
                    HighlightText_Label.Caption = "Fremhævelse og oplysninger: " + ((ModifyedAuditReportHandlerUnit.TModitem)HighlightText_CheckListBox.Items.get_Objects(HighlightText_CheckListBox.ItemIndex)).Caption;
                    HighlightText_Memo.Text = ((ModifyedAuditReportHandlerUnit.TModitem)HighlightText_CheckListBox.Items.get_Objects(HighlightText_CheckListBox.ItemIndex)).TextEdit;
                    AriaList.CommaText = ((ModifyedAuditReportHandlerUnit.TModitem)HighlightText_CheckListBox.Items.get_Objects(HighlightText_CheckListBox.ItemIndex)).Aria;
                    HighlightText_ListBox.Clear();
                    {
                        int _stop_2 = (AriaList.Count) - (1);
                        for (I = 0; I <= _stop_2; I++)
                        {
                            HighlightText_ListBox.Items.Add(AriaList.get_Strings(I));
                        }
                    }
                }
                finally
                {
                    AriaList.Free();
                }
            }
        }

        /// <summary>
        /// Stores the new state first. When the box is checked, it then clears the other two boxes
        /// of the first group, so at most one of the three shows as checked.
        /// </summary>
        public void ConclusionWithReservation_CheckBoxClick(object Sender)
        {
            // Sender is cast with as, so the event must come from a TCheckBox; any other sender
            // gives null, and reading Checked then throws.
            ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetConclusionWithReservation(FAppStorageUnit, (Sender as Borland.Vcl.TCheckBox).Checked);
            if ((Sender as Borland.Vcl.TCheckBox).Checked ==true)
            {
                LackOfConclusion_CheckBox.Checked = false;
                OffensiveConclusion_CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// First-group handler with the same pattern: store the state, then clear the two sibling
        /// boxes when checked.
        /// </summary>
        public void OffensiveConclusion_CheckBoxClick(object Sender)
        {
            ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetOffensiveConclusion(FAppStorageUnit, (Sender as Borland.Vcl.TCheckBox).Checked);
            if ((Sender as Borland.Vcl.TCheckBox).Checked)
            {
                LackOfConclusion_CheckBox.Checked = false;
                ConclusionWithReservation_CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// First-group handler; when checked it clears the reservation and offensive boxes of the
        /// same group.
        /// </summary>
        public void LackOfConclusion_CheckBoxClick(object Sender)
        {
            ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetLackOfConclusion(FAppStorageUnit, (Sender as Borland.Vcl.TCheckBox).Checked);
            if ((Sender as Borland.Vcl.TCheckBox).Checked)
            {
                ConclusionWithReservation_CheckBox.Checked = false;
                OffensiveConclusion_CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Second-group handler for the NOR layout. It clears only second-group siblings, so each
        /// group's exclusivity is independent of the other groups.
        /// </summary>
        public void ConclusionWithReservation2_CheckBoxClick(object Sender)
        {
            ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetConclusionWithReservation2(FAppStorageUnit, (Sender as Borland.Vcl.TCheckBox).Checked);
            if ((Sender as Borland.Vcl.TCheckBox).Checked)
            {
                LackOfConclusion2_CheckBox.Checked = false;
                OffensiveConclusion2_CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Third-group handler; it mirrors the second group but uses the 3-suffixed boxes and
        /// setter.
        /// </summary>
        public void ConclusionWithReservation3_CheckBoxClick(object Sender)
        {
            ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetConclusionWithReservation3(FAppStorageUnit, (Sender as Borland.Vcl.TCheckBox).Checked);
            if ((Sender as Borland.Vcl.TCheckBox).Checked)
            {
                LackOfConclusion3_CheckBox.Checked = false;
                OffensiveConclusion3_CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Second-group handler; when checked it clears the second group's lack and reservation
        /// boxes.
        /// </summary>
        public void OffensiveConclusion2_CheckBoxClick(object Sender)
        {
            ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetOffensiveConclusion2(FAppStorageUnit, (Sender as Borland.Vcl.TCheckBox).Checked);
            if ((Sender as Borland.Vcl.TCheckBox).Checked)
            {
                LackOfConclusion2_CheckBox.Checked = false;
                ConclusionWithReservation2_CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Third-group handler; when checked it clears the third group's lack and reservation
        /// boxes.
        /// </summary>
        public void OffensiveConclusion3_CheckBoxClick(object Sender)
        {
            ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetOffensiveConclusion3(FAppStorageUnit, (Sender as Borland.Vcl.TCheckBox).Checked);
            if ((Sender as Borland.Vcl.TCheckBox).Checked)
            {
                LackOfConclusion3_CheckBox.Checked = false;
                ConclusionWithReservation3_CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Second-group handler; when checked it clears the second group's reservation and
        /// offensive boxes.
        /// </summary>
        public void LackOfConclusion2_CheckBoxClick(object Sender)
        {
            ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetLackOfConclusion2(FAppStorageUnit, (Sender as Borland.Vcl.TCheckBox).Checked);
            if ((Sender as Borland.Vcl.TCheckBox).Checked)
            {
                ConclusionWithReservation2_CheckBox.Checked = false;
                OffensiveConclusion2_CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Third-group handler; when checked it clears the third group's reservation and offensive
        /// boxes.
        /// </summary>
        public void LackOfConclusion3_CheckBoxClick(object Sender)
        {
            ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetLackOfConclusion3(FAppStorageUnit, (Sender as Borland.Vcl.TCheckBox).Checked);
            if ((Sender as Borland.Vcl.TCheckBox).Checked)
            {
                ConclusionWithReservation3_CheckBox.Checked = false;
                OffensiveConclusion3_CheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Rebuilds the modification list from storage. Each entry shows "Category: Caption" and
        /// keeps its TModitem as the attached object for the click handler. It is checked when the
        /// item's Selected flag is set and disabled, so the user can read the check state but not
        /// toggle it.
        /// </summary>
        internal void FillModifyedText_CheckListBox()
        {
            int I;
            Borland.Vcl.TObjectList LocalList;

            // Cleared even when no base model exists, so a missing model leaves the list empty
            // rather than stale.
            ModifyedText_CheckListBox.Clear();
            if ((ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetBaseModel(FAppStorageUnit)) !=null)
            {
                // The true flag asks for the items this frame shows as modifications;
                // FillHighlightText_CheckListBox passes false.
                LocalList = ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetSelectedAsObjectListByType(FAppStorageUnit, true);
                if ((LocalList.Count) > (0))
                {
                    {
                        int _stop_2 = (LocalList.Count) - (1);
                        for (I = 0; I <= _stop_2; I++)
                        {
                            ModifyedText_CheckListBox.Items.AddObject((((ModifyedAuditReportHandlerUnit.TModitem)LocalList.get_Items(I)).Category + ": ") + ((ModifyedAuditReportHandlerUnit.TModitem)LocalList.get_Items(I)).Caption, LocalList.get_Items(I));
                            ModifyedText_CheckListBox.set_Checked(I, ((ModifyedAuditReportHandlerUnit.TModitem)LocalList.get_Items(I)).Selected);
                            ModifyedText_CheckListBox.set_ItemEnabled(I, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as the modification fill, but asks for the false list and fills the
        /// highlight check list.
        /// </summary>
        internal void FillHighlightText_CheckListBox()
        {
            int I;
            Borland.Vcl.TObjectList LocalList;

            HighlightText_CheckListBox.Clear();
            if ((ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetBaseModel(FAppStorageUnit)) !=null)
            {
                LocalList = ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetSelectedAsObjectListByType(FAppStorageUnit, false);
                if ((LocalList.Count) > (0))
                {
                    {
                        int _stop_2 = (LocalList.Count) - (1);
                        for (I = 0; I <= _stop_2; I++)
                        {
                            HighlightText_CheckListBox.Items.AddObject((((ModifyedAuditReportHandlerUnit.TModitem)LocalList.get_Items(I)).Category + ": ") + ((ModifyedAuditReportHandlerUnit.TModitem)LocalList.get_Items(I)).Caption, LocalList.get_Items(I));
                            HighlightText_CheckListBox.set_Checked(I, ((ModifyedAuditReportHandlerUnit.TModitem)LocalList.get_Items(I)).Selected);
                            HighlightText_CheckListBox.set_ItemEnabled(I, false);
                        }
                    }
                }
            }
        }

        internal void EstabichModels()
        {
        }

        /// <summary>
        /// Records M/D and scales the item height of both check lists, rounding up. For example,
        /// M=144 and D=96 give 1.5, so an item height of 17 becomes 25.5 and is rounded up to 26.
        /// </summary>
        protected internal override void ChangeScale(int M, int D)
        {
            FScaleRatio = Convert.ToDouble(M) / Convert.ToDouble(D);
            base.ChangeScale(M, D);
            ModifyedText_CheckListBox.ItemHeight = Convert.ToInt32(System.Math.Round(Convert.ToDouble(Borland.Vcl.Units.Math.Ceil(ModifyedText_CheckListBox.ItemHeight * FScaleRatio))));
            HighlightText_CheckListBox.ItemHeight = Convert.ToInt32(System.Math.Round(Convert.ToDouble(Borland.Vcl.Units.Math.Ceil(HighlightText_CheckListBox.ItemHeight * FScaleRatio))));
        }

        /// <summary>
        /// Must be called before the frame is used, because it sets the storage that the handlers
        /// write through and loads the current state. The whole frame is disabled when either base
        /// model is missing.
        /// </summary>
        public bool Init(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvModelUnit.TMd HostModel, System.ComponentModel.Component aOwner, MvViewUnit.TView View)
        {
            bool result = default(bool);
            FAppStorageUnit = AppStorageUnit;
            // The cast throws if the storage unit is not an audit storage unit.
            FAuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit;
            FFormModel = MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.GetFollowUpCheckListModel(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm, FAuditStorageUnit, "/root/years[1]/", MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
            FView = View;
            this.Align = TAlign.alClient;
            this.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor();
            ModifyedText_Panel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor();
            CenterToggel_Panel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor();
            HighlightText_Panel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor();
            ModifyedText_Memo.Color = ColorStyleUnit.TColorStyle.GetDisabledColor();
            HighlightText_Memo.Color = ColorStyleUnit.TColorStyle.GetDisabledColor();
            ModifyedText_Memo.Text = "";
            HighlightText_Memo.Text = "";
            Information_Label1.Left = 8;
            ModifyedText_Label.Caption = "Modifikationer";
            HighlightText_Label.Caption = "Fremhævelse og oplysninger";
            // AnsiSameText ignores case, so "nor" also selects the three-group layout.
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR") ==true)
            {
                // The NOR layout grows the centre panel to 99 and shows the bottom panel that
                // holds the second and third groups.
                CenterToggel_Panel.Height = 99;
                CenterToggel_Bottom_Panel.Visible = true;
                CenterToggel_Bottom_Panel.Enabled = true;
                this.Height = this.Height + 99;
            }
            else
            {
                // Other languages keep only the first group visible; the hidden bottom panel is
                // also disabled so its boxes take no input.
                CenterToggel_Panel.Height = 33;
                CenterToggel_Bottom_Panel.Visible = false;
                CenterToggel_Bottom_Panel.Enabled = false;
            }
            // Nothing is read from storage unless both base models exist.
            if (((ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetBaseModel(FAppStorageUnit)) !=null) && ((ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetListBaseModel(FAppStorageUnit)) !=null))
            {
                ConclusionWithReservation_CheckBox.Checked = ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetConclusionWithReservation(FAppStorageUnit);
                OffensiveConclusion_CheckBox.Checked = ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetOffensiveConclusion(FAppStorageUnit);
                LackOfConclusion_CheckBox.Checked = ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetLackOfConclusion(FAppStorageUnit);
                // Second- and third-group states are loaded only for NOR, which is also the only
                // case where their panel is visible.
                if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR") ==true)
                {
                    ConclusionWithReservation2_CheckBox.Checked = ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetConclusionWithReservation2(FAppStorageUnit);
                    OffensiveConclusion2_CheckBox.Checked = ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetOffensiveConclusion2(FAppStorageUnit);
                    LackOfConclusion2_CheckBox.Checked = ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetLackOfConclusion2(FAppStorageUnit);
                    ConclusionWithReservation3_CheckBox.Checked = ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetConclusionWithReservation3(FAppStorageUnit);
                    OffensiveConclusion3_CheckBox.Checked = ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetOffensiveConclusion3(FAppStorageUnit);
                    LackOfConclusion3_CheckBox.Checked = ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetLackOfConclusion3(FAppStorageUnit);
                }
                // Both lists reflect storage as it is when Init runs; the check-box handlers do
                // not refill them.
                FillModifyedText_CheckListBox();
                FillHighlightText_CheckListBox();
                FOwner = aOwner;
                this.Height = 63;
                // The centre panel is enabled only when at least one list has entries.
                if (((ModifyedText_CheckListBox.Count) > (0)) || ((HighlightText_CheckListBox.Count) > (0)))
                    CenterToggel_Panel.Enabled = true;
                else
                    CenterToggel_Panel.Enabled = false;
            }
            else
                this.Enabled = false;
            return result;
        }

        /// <summary>
        /// Only passes the owner to the base frame; all setup happens in Init.
        /// </summary>
        public TModifyedAuditReportPanel_Frame(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
