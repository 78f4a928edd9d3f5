    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Borland.Vcl;
    using SignatureFrameUnit;
    using ScaleUtilsUnit;
    using MvModelUnit;
    using MvModelViewControlsUnit;
    using MvViewUnit;
    using BaseAppStorageUnit;
    using MvUtilsUnit;
    using MvNavigationTreeUnit;
    using AuditStorageUnit;
    using AuditMessageDlg;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using Math = System.Math; // Borland.Vcl.Units.Math, imported above, has the same name
    using MvAssignmentEntryUnit;
    using AuditFormMdUnit;
    using AuditAppRes.Properties;
    using AuditBasicUnit;
    using AuditAppUnit;
    using AuditAppUnit.Units;

    namespace SignatureFrameUnit
    {
        /// <summary>
        /// A frame showing the three sign-off sections of one model. The instance members drive the
        /// UI, while the static members read and write the sign, position and date child models and
        /// can be used on their own.
        /// </summary>
        [TUnitName("SignatureFrameUnit")]
        public class TSignatureFrame : TFrame
        {
            public TPopupMenu SignPopupMenu;
            /// <summary>
            /// SpeedButtonMouseUp sets its Tag to the Tag of the speed button last released, so the
            /// item carries which button the popup menu belongs to.
            /// </summary>
            public TMenuItem ClearSign;
            /// <summary>
            /// Its Tag is set the same way as ClearSign's, from the released speed button.
            /// </summary>
            public TMenuItem MakeEditable;
            public TGridPanel BaseGridPanel;
            public TPanel CreatedPanel;
            public TPanel ApprovedByLabelPanel;
            public TPanel ARPanel;
            public TPanel CRPanel;
            public TMvLabel CreatedByMvLabel;
            public TLabel CreatedByLabel;
            public TMvLabel CreatedByDateMvLabel;
            public TSpeedButton CreatedBySpeedButton;
            public TLabel ApprovedByLabel;
            public TMvLabel ARDateMvLabel;
            public TMvLabel ARMvLabel;
            public TMvLabel ARSignMvLabel;
            public TSpeedButton ARSpeedButton;
            public TMvLabel CRDateMvLabel;
            public TMvLabel CRMvLabel;
            public TMvLabel CRSignMvLabel;
            public TSpeedButton CRSpeedButton;
        
        
            /// <summary>
            /// The model whose sign children the frame reads and writes. Init sets it, and the
            /// click, key and edit-exit handlers all use it, so Init must run before any of them.
            /// </summary>
            internal TMd FBaseModel;
        
            /// <summary>
            /// The storage unit handed to the signer lookups by the CR and AR button handlers; Init
            /// sets it.
            /// </summary>
            internal TBaseAppStorageUnit FAppStorageUnit;
        
            /// <summary>
            /// The last M/D ratio from ChangeScale. Init resets it to 1, so after Init it reflects
            /// only scaling that happens later.
            /// </summary>
            internal double FScaleRatio;
        
            public TSignatureFrame(System.ComponentModel.Component AOwner) : base(AOwner)
            {
            }
        
            /// <summary>
            /// Signs the approved-by block as the current user with today's date. The position
            /// passed is the no-position resource text, which GetShortVersionOfPosition turns into
            /// an empty position.
            /// </summary>
            public void CreatedBySpeedButtonClick(object Sender)
            {
                TSignatureFrame.UpdateApprovedBy(this.FBaseModel);
            }
        
            /// <summary>
            /// Compares the local sign value with the stored approved-by sign, where a null stored
            /// sign counts as empty, and does nothing when they match. A differing non-empty value
            /// is written with today's date and no position. A differing empty value sets sign and
            /// position to empty and the date to 0.
            /// </summary>
            public void CreatedByStrMvEditExit(object Sender)
            {
                string UserSignPassword = "";
                if (UserSignPassword != (TSignatureFrame.GetApprovedBySigned(this.FBaseModel) ?? ""))
                {
                    if (UserSignPassword != "")
                    {
                        TSignatureFrame.UpdateApprovedBy(this.FBaseModel, UserSignPassword, "", SysUtils.Date());
                    }
                    else
                    {
                        TSignatureFrame.UpdateApprovedBy(this.FBaseModel, "", "", 0);
                    }
                }
            }
        
            /// <summary>
            /// Same comparison as CreatedByStrMvEditExit, applied to the client-responsible block.
            /// A non-empty value is written with the position shown in CRMvLabel and today's date;
            /// an empty one blanks sign, position and date.
            /// </summary>
            public void CRStrMvEditExit(object Sender)
            {
                string UserSignPassword = "";
                if (UserSignPassword != (TSignatureFrame.GetClientRespSigned(this.FBaseModel) ?? ""))
                {
                    if (UserSignPassword != "")
                    {
                        TSignatureFrame.UpdateClientRespSignAndDate(this.FBaseModel, UserSignPassword, this.CRMvLabel.Caption, SysUtils.Date(), true);
                    }
                    else
                    {
                        TSignatureFrame.UpdateClientRespSignAndDate(this.FBaseModel, "", "", 0, false);
                    }
                }
            }
        
            /// <summary>
            /// Same comparison for the audit-responsible block. A non-empty value is written with
            /// the position shown in ARMvLabel and today's date; an empty one blanks the block.
            /// </summary>
            public void ARStrMvEditExit(object Sender)
            {
                string UserSignPassword = "";
                if (UserSignPassword != (TSignatureFrame.GetAuditRespSigned(this.FBaseModel) ?? ""))
                {
                    if (UserSignPassword != "")
                    {
                        TSignatureFrame.UpdateAuditRespSignAndDate(this.FBaseModel, UserSignPassword, this.ARMvLabel.Caption, SysUtils.Date(), true);
                    }
                    else
                    {
                        TSignatureFrame.UpdateAuditRespSignAndDate(this.FBaseModel, "", "", 0, false);
                    }
                }
            }
        
            /// <summary>
            /// Signs the client-responsible block as the logged-in user through the assignment
            /// staff lookup, which may show a dialog instead; see the two-argument
            /// UpdateClientRespSignAndDate.
            /// </summary>
            public void CRSpeedButtonClick(object Sender)
            {
                TSignatureFrame.UpdateClientRespSignAndDate(this.FAppStorageUnit, this.FBaseModel);
            }
        
            /// <summary>
            /// Signs the audit-responsible block as the logged-in user, with the same lookup and
            /// possible dialog as the client button.
            /// </summary>
            public void ARSpeedButtonClick(object Sender)
            {
                TSignatureFrame.UpdateAuditRespSignAndDate(this.FAppStorageUnit, this.FBaseModel);
            }
        
            public void CreatedByStrMvEditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
            {
                if ((Key == 73) && (Shift == TShiftState.ssCtrl))
                {
                    this.CreatedBySpeedButtonClick(Sender);
                }
            }
        
            public void CreatedByDateMvEditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
            {
                if ((Key == 73) && (Shift == TShiftState.ssCtrl))
                {
                    this.CreatedBySpeedButtonClick(Sender);
                }
            }
        
            public void CRStrMvEditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
            {
                if ((Key == 73) && (Shift == TShiftState.ssCtrl))
                {
                    this.CRSpeedButtonClick(Sender);
                }
            }
        
            public void CRDateMvEditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
            {
                if ((Key == 73) && (Shift == TShiftState.ssCtrl))
                {
                    this.CRSpeedButtonClick(Sender);
                }
            }
        
            public void ARStrMvEditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
            {
                if ((Key == 73) && (Shift == TShiftState.ssCtrl))
                {
                    this.ARSpeedButtonClick(Sender);
                }
            }
        
            public void ARDateMvEditKeyDown(object Sender, ref ushort Key, TShiftState Shift)
            {
                if ((Key == 73) && (Shift == TShiftState.ssCtrl))
                {
                    this.ARSpeedButtonClick(Sender);
                }
            }
        
            /// <summary>
            /// Copies the released button's Tag onto both popup menu items. Sender must be a
            /// TSpeedButton; otherwise the as-cast yields null and reading Tag throws.
            /// </summary>
            public void SpeedButtonMouseUp(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
            {
                this.ClearSign.Tag = 0;
                this.ClearSign.Tag = (Sender as TSpeedButton).Tag;
                this.MakeEditable.Tag = 0;
                this.MakeEditable.Tag = (Sender as TSpeedButton).Tag;
            }
        
            /// <summary>
            /// Returns the assignment-list position of the person whose initials match Signer,
            /// compared case-insensitively. When nobody matches or the staff grid is missing, it
            /// returns the no-position resource text.
            /// </summary>
            internal string GetAssignmentstaffSignersFromInitials(TBaseAppStorageUnit AppStorageUnit, string Signer)
            {
                string Result = "";
                TAssignmentPerson AssignmentPerson = default;
                if (TSignatureFrame.AssignmentstaffSignersFromInitials(AppStorageUnit, Signer, out AssignmentPerson))
                {
                    Result = AssignmentPerson.Position;
                }
                else
                {
                    Result = AuditAppRes.Properties.Resources.SignatureFrame_NoPosInAssignment;
                }
                return Result;
            }
        
            /// <summary>
            /// Before the base scaling, each grid column value is multiplied by M/D and rounded to
            /// a whole number with Math.Round, which rounds halves to even. For M=144 and D=96 the
            /// ratio is 1.5: a column of 30 becomes 45, 25 becomes 38 (37.5 rounds to even), and 15
            /// becomes 22 (22.5 rounds to even).
            /// </summary>
            protected internal override void ChangeScale(int M, int D)
            {
                this.FScaleRatio = checked(M / (double)D);
                int I = 0;
                int stop = this.BaseGridPanel.ColumnCollection.Count - 1;
                while (I <= stop)
                {
                    this.BaseGridPanel.ColumnCollection[I].Value = checked((long)Math.Round(this.BaseGridPanel.ColumnCollection[I].Value * this.FScaleRatio));
                    ++I;
                }
                base.ChangeScale(M, D);
                // Button glyphs are rescaled only above 125 percent; at exactly 1.25 they are left
                // as they are.
                if (this.FScaleRatio > 1.25f)
                {
                    TScaleUtils.ScaleImageAutoTransparent(this.CreatedBySpeedButton);
                    TScaleUtils.ScaleImageAutoTransparent(this.ARSpeedButton);
                    TScaleUtils.ScaleImageAutoTransparent(this.CRSpeedButton);
                }
            }
        
            /// <summary>
            /// Disposed_ turns a second call into a no-op, so base.Destroy runs at most once per
            /// frame.
            /// </summary>
            public override void Destroy()
            {
                if (!base.Disposed_)
                {
                    base.Destroy();
                    base.Disposed_ = true;
                }
            }
        
            /// <summary>
            /// Binds the frame to its storage and model and sets panel visibility from which sign
            /// children exist. It creates no missing children, so a model without an approved-by
            /// sign child keeps CreatedPanel hidden.
            /// </summary>
            public void Init(TBaseAppStorageUnit AppStorageUnit, TMd aBaseModel)
            {
                this.FScaleRatio = 1;
                this.FBaseModel = aBaseModel;
                this.FAppStorageUnit = AppStorageUnit;
                if (TSignatureFrame.ExistsApprovedBy(aBaseModel))
                {
                    this.CreatedPanel.Visible = true;
                }
                else
                {
                    this.CreatedPanel.Visible = false;
                }
                this.CreatedByMvLabel.ReconnectToView(null);
                this.CreatedByDateMvLabel.ReconnectToView(null);
                this.ARSignMvLabel.ReconnectToView(null);
                this.ARDateMvLabel.ReconnectToView(null);
                this.CRSignMvLabel.ReconnectToView(null);
                this.CRDateMvLabel.ReconnectToView(null);
                this.CRMvLabel.ReconnectToView(null);
                this.ARMvLabel.ReconnectToView(null);
                bool SetCR = TSignatureFrame.ExistClientResp(aBaseModel);
                bool SetAR = TSignatureFrame.ExistAuditResp(aBaseModel);
                // The shared heading panel shows when either responsible section exists; when
                // neither exists, all three panels stay hidden.
                this.ApprovedByLabelPanel.Visible = SetCR || SetAR;
                this.CRPanel.Visible = SetCR;
                this.ARPanel.Visible = SetAR;
            }
        
            /// <summary>
            /// Builds a person from one row of the assignment staff grid by reading each field from
            /// its named column. Row goes unchanged to the cell getters and is kept as FoundInRow;
            /// a null grid yields a cleared person.
            /// </summary>
            public static TAssignmentPerson GetAssignmentstaffSignerFromGridModel(TGridMd GridModel, int Row)
            {
                TAssignmentPerson Result = default;
                if (GridModel != null)
                {
                    Result.Guid = TMvUtil.GetGridCellStrValue(GridModel, "guid", Row);
                    Result.FirstName = TMvUtil.GetGridCellStrValue(GridModel, "first-name-edit", Row);
                    Result.Surname = TMvUtil.GetGridCellStrValue(GridModel, "surname-edit", Row);
                    Result.Perscode = TMvUtil.GetGridCellStrValue(GridModel, "perscode-edit", Row);
                    Result.Sign = TMvUtil.GetGridCellStrValue(GridModel, "initials-edit", Row);
                    Result.Employeeno = TMvUtil.GetGridCellStrValue(GridModel, "employeno-edit", Row);
                    Result.Position = TMvUtil.GetGridCellStrValue(GridModel, "value-position-strcombo", Row);
                    Result.Tariff = TMvUtil.GetGridCellFloatValue(GridModel, "tariff-floatedit", Row);
                    Result.Password = TMvUtil.GetGridCellStrValue(GridModel, "password", Row);
                    Result.FoundInRow = Row;
                }
                else
                {
                    Result.Clear();
                }
                return Result;
            }
        
            /// <summary>
            /// Searches rows 1 to RowCount inclusive, comparing the guid column by exact,
            /// case-sensitive string equality, and stops at the first match. With no grid or no
            /// match the result is false and the person stays cleared.
            /// </summary>
            public static bool AssignmentstaffSignersFromGuid(TBaseAppStorageUnit AppStorageUnit, string GuidOfSigner, out TAssignmentPerson AssignmentPerson)
            {
                TGridMd AssignmentGridModel = default;
                int I = default;
                bool Result = false;
                AssignmentPerson = default; AssignmentPerson.Clear();
                // The staff grid is always read from the first year's fundamental data; all three
                // lookups use this same path.
                AssignmentGridModel = TMvUtil.GetGridModel(AppStorageUnit, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
                if (AssignmentGridModel != null)
                {
                    int stop = AssignmentGridModel.RowCount();
                    for (I = 1; I <= stop; ++I)
                    {
                        checked
                        {
                            if (GuidOfSigner == TMvUtil.GetGridCellStrValue(AssignmentGridModel, "guid", I))
                            {
                                AssignmentPerson = TSignatureFrame.GetAssignmentstaffSignerFromGridModel(AssignmentGridModel, I);
                                Result = true;
                                break;
                            }
                        }
                    }
                }
                return Result;
            }
        
            /// <summary>
            /// Same search as AssignmentstaffSignersFromGuid but matching the position column
            /// exactly. When two people share a position, only the one in the earlier row is
            /// returned.
            /// </summary>
            public static bool AssignmentstaffSigners(TBaseAppStorageUnit AppStorageUnit, string TypeOfSigner, out TAssignmentPerson AssignmentPerson)
            {
                TGridMd AssignmentGridModel = default;
                int I = default;
                bool Result = false;
                AssignmentPerson = default; AssignmentPerson.Clear();
                AssignmentGridModel = TMvUtil.GetGridModel(AppStorageUnit, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
                if (AssignmentGridModel != null)
                {
                    int stop = AssignmentGridModel.RowCount();
                    for (I = 1; I <= stop; ++I)
                    {
                        checked
                        {
                            if (TypeOfSigner == TMvUtil.GetGridCellStrValue(AssignmentGridModel, "value-position-strcombo", I))
                            {
                                AssignmentPerson = TSignatureFrame.GetAssignmentstaffSignerFromGridModel(AssignmentGridModel, I);
                                Result = true;
                                break;
                            }
                        }
                    }
                }
                return Result;
            }
        
            /// <summary>
            /// Same search, but the initials column is matched with SameText, so 'jd' finds a row
            /// holding 'JD'. The signing methods pass the application's UserName here as the
            /// initials.
            /// </summary>
            public static bool AssignmentstaffSignersFromInitials(TBaseAppStorageUnit AppStorageUnit, string Initials, out TAssignmentPerson AssignmentPerson)
            {
                TGridMd AssignmentGridModel = default;
                int I = default;
                bool Result = false;
                AssignmentPerson = default; AssignmentPerson.Clear();
                AssignmentGridModel = TMvUtil.GetGridModel(AppStorageUnit, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
                if (AssignmentGridModel != null)
                {
                    int stop = AssignmentGridModel.RowCount();
                    for (I = 1; I <= stop; ++I)
                    {
                        checked
                        {
                            if (SysUtils.SameText(Initials, TMvUtil.GetGridCellStrValue(AssignmentGridModel, "initials-edit", I)))
                            {
                                AssignmentPerson = TSignatureFrame.GetAssignmentstaffSignerFromGridModel(AssignmentGridModel, I);
                                Result = true;
                                break;
                            }
                        }
                    }
                }
                return Result;
            }
        
            /// <summary>
            /// Returns the person's position in short form; see GetShortVersionOfPosition for the
            /// rules.
            /// </summary>
            public static string ShortPosition(TAssignmentPerson AssignmentPerson, bool WithParenthesis)
            {
                return TSignatureFrame.GetShortVersionOfPosition(AssignmentPerson.Position, WithParenthesis);
            }
        
            /// <summary>
            /// Finds the user by matching the application's UserName against the initials column.
            /// On a match, the block is signed with that person's position and today's date.
            /// Otherwise a Yes/No dialog appears: Yes enqueues an ExecuteItemMdCommand for the
            /// assignment entry form found in the tree and signs nothing, while No signs anyway
            /// with the no-position resource text as position.
            /// </summary>
            public static void UpdateClientRespSignAndDate(TBaseAppStorageUnit AppStorageUnit, TMd aModel)
            {
                TItemMd AssignmentItemModel = default;
                TAssignmentPerson AssignmentPerson = default;
                if (TSignatureFrame.AssignmentstaffSignersFromInitials(AppStorageUnit, AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, out AssignmentPerson))
                {
                    TSignatureFrame.UpdateClientRespSignAndDate(aModel, AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, AssignmentPerson.Position, SysUtils.Date(), true);
                }
                else
                {
                    if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(AuditAppRes.Properties.Resources.SignatureFrame_FailToFindUsersInAssignmentList, TMsgDlgType.mtConfirmation, new TMsgDlgBtn[2] { TMsgDlgBtn.mbYes, TMsgDlgBtn.mbNo }, 0) == Borland.Vcl.Units.Controls.mrYes)
                    {
                        // AppStorageUnit must be a TAuditStorageUnit here or the cast throws. If
                        // the tree holds no assignment entry form, nothing is enqueued.
                        AssignmentItemModel = TMvFormItemMd.FindMvForm_FromModelClass(((TAuditStorageUnit) AppStorageUnit).GetTreeModel(true), typeof(TMvAssignmentEntryModel).Name);
                        if (AssignmentItemModel != null)
                        {
                            AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand("ExecuteItemMdCommand", AssignmentItemModel.GetAddress().GetAsString());
                        }
                    }
                    else
                    {
                        TSignatureFrame.UpdateClientRespSignAndDate(aModel, AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, AuditAppRes.Properties.Resources.SignatureFrame_NoPosInAssignment, SysUtils.Date(), true);
                    }
                }
            }
        
            /// <summary>
            /// Resolves the form model at /root/years[1]/CategoryId/ followed by the form id after
            /// TransfToSlash, then signs it as the current user. An empty id or an unresolved
            /// address makes the call do nothing.
            /// </summary>
            public static void UpdateClientRespSignAndDate(TBaseAppStorageUnit AppStorageUnit, string CategoryId, string aFormId)
            {
                if (!string.IsNullOrEmpty(CategoryId) && !string.IsNullOrEmpty(aFormId))
                {
                    TMd aModel = null;
                    aModel = TMvUtil.GetModel(AppStorageUnit, "/root/years[1]/" + CategoryId + "/" + TAuditFormMd.TransfToSlash(aFormId));
                    if (aModel != null)
                    {
                        TSignatureFrame.UpdateClientRespSignAndDate(AppStorageUnit, aModel);
                    }
                }
            }
        
            /// <summary>
            /// The core writer for the client-responsible block. If the storage unit rejects Sign
            /// through ValidatePassword, nothing is written. With a null storage unit the check is
            /// skipped, because the null-conditional result is null and null == false is false.
            /// </summary>
            public static void UpdateClientRespSignAndDate(TMd aModel, string Sign, string Position, TDateTime Date, bool ShowWarning = false)
            {
                TMd ChildModel = default;
                TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit) TMvUtil.GetAppStorageUnitFromModel(aModel);
                if (!(AuditStorageUnit?.UserControlHandler.ValidatePassword(Sign) == false))
                {
                    bool isAllowed = true;
                    // Only audit form models with a storage unit get the node permission check;
                    // any other model counts as allowed. A refused user sees the shared-file
                    // message, and existing fields are not overwritten.
                    if (AuditStorageUnit != null && aModel is TAuditFormMd)
                    {
                        List<TItemMd> toStatTextSigns = new List<TItemMd>();
                        toStatTextSigns.Add(((TAuditFormMd) aModel).ItemMd);
                        isAllowed = AuditStorageUnit.UserControlHandler.UserIsAllowedToSetStatusOnNodes(Sign, toStatTextSigns);
                        if (!isAllowed)
                        {
                            AuditStorageUnit.UserControlHandler.ShowNotAllowedToSetStatusOnSharedFile();
                        }
                    }
                    // Each child follows one rule. Missing and allowed, it is created with the new
                    // value. Missing and refused, it is created empty, so the section still
                    // exists. Present and allowed, it is overwritten. Present and refused, it is
                    // left as it was.
                    ChildModel = aModel.GetModelWithAddress("approved-by-client-sign");
                    if (ChildModel == null && isAllowed)
                    {
                        aModel.AddModel(new TStrMd("approved-by-client-sign", Sign), true);
                    }
                    else if (ChildModel == null)
                    {
                        aModel.AddModel(new TStrMd("approved-by-client-sign", ""), true);
                    }
                    else if (isAllowed)
                    {
                        (ChildModel as TStrMd).Value = Sign;
                    }
                    // The position child follows the same rule. An existing child receives the
                    // short form, so 'Manager (MGR)' is stored as '(MGR)'.
                    ChildModel = aModel.GetModelWithAddress("approved-by-client-position");
                    if (ChildModel == null && isAllowed)
                    {
                        aModel.AddModel(new TStrMd("approved-by-client-position", Position), true);
                    }
                    else if (ChildModel == null)
                    {
                        aModel.AddModel(new TStrMd("approved-by-client-position", ""), true);
                    }
                    else if (isAllowed)
                    {
                        (ChildModel as TStrMd).Value = TSignatureFrame.GetShortVersionOfPosition(Position, true);
                    }
                    // The date child follows the same rule, with 0 as its empty value, which the
                    // date getters treat as no date.
                    ChildModel = aModel.GetModelWithAddress("approved-by-client-date");
                    if (ChildModel == null && isAllowed)
                    {
                        aModel.AddModel(new TDateMd("approved-by-client-date", Date), true);
                    }
                    else if (ChildModel == null)
                    {
                        aModel.AddModel(new TDateMd("approved-by-client-date", 0), true);
                    }
                    else if (isAllowed)
                    {
                        (ChildModel as TDateMd).Value = Date;
                    }
                }
            }
        
            /// <summary>
            /// Variant taking the date as text. A string StrToDate cannot parse, including an empty
            /// one, becomes date 0, so the block is written with no date instead of the call
            /// failing.
            /// </summary>
            public static void UpdateClientRespSignAndDate(TMd aModel, string Sign, string Position, string DateStr, bool ShowWarning = false)
            {
                TDateTime aDate = default;
                try
                {
                    aDate = SysUtils.StrToDate(DateStr);
                }
                catch (Exception)
                {
                    aDate = 0;
                }
                TSignatureFrame.UpdateClientRespSignAndDate(aModel, Sign, Position, aDate, ShowWarning);
            }
        
            /// <summary>
            /// The audit-responsible counterpart of the two-argument client method. It uses the
            /// same initials lookup, the same dialog and the same three outcomes, but writes the
            /// audit children.
            /// </summary>
            public static void UpdateAuditRespSignAndDate(TBaseAppStorageUnit AppStorageUnit, TMd aModel)
            {
                TItemMd AssignmentItemModel = default;
                TAssignmentPerson AssignmentPerson = default;
                if (TSignatureFrame.AssignmentstaffSignersFromInitials(AppStorageUnit, AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, out AssignmentPerson))
                {
                    TSignatureFrame.UpdateAuditRespSignAndDate(aModel, AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, AssignmentPerson.Position, SysUtils.Date(), true);
                }
                else
                {
                    if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(AuditAppRes.Properties.Resources.SignatureFrame_FailToFindUsersInAssignmentList, TMsgDlgType.mtConfirmation, new TMsgDlgBtn[2] { TMsgDlgBtn.mbYes, TMsgDlgBtn.mbNo }, 0) == Borland.Vcl.Units.Controls.mrYes)
                    {
                        AssignmentItemModel = TMvFormItemMd.FindMvForm_FromModelClass(((TAuditStorageUnit) AppStorageUnit).GetTreeModel(true), typeof(TMvAssignmentEntryModel).Name);
                        if (AssignmentItemModel != null)
                        {
                            AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand("ExecuteItemMdCommand", AssignmentItemModel.GetAddress().GetAsString());
                        }
                    }
                    else
                    {
                        TSignatureFrame.UpdateAuditRespSignAndDate(aModel, AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, AuditAppRes.Properties.Resources.SignatureFrame_NoPosInAssignment, SysUtils.Date(), true);
                    }
                }
            }
        
            /// <summary>
            /// Resolves the form model from the category and form id as the client variant does,
            /// then signs its audit block as the current user; empty ids or an unresolved model do
            /// nothing.
            /// </summary>
            public static void UpdateAuditRespSignAndDate(TBaseAppStorageUnit AppStorageUnit, string aCategoryId, string aFormId)
            {
                if (!string.IsNullOrEmpty(aCategoryId) && !string.IsNullOrEmpty(aFormId))
                {
                    TMd aModel = null;
                    aModel = TMvUtil.GetModel(AppStorageUnit, "/root/years[1]/" + aCategoryId + "/" + TAuditFormMd.TransfToSlash(aFormId));
                    if (aModel != null)
                    {
                        TSignatureFrame.UpdateAuditRespSignAndDate(AppStorageUnit, aModel);
                    }
                }
            }
        
            /// <summary>
            /// The core writer for the audit-responsible block. The password check, the node
            /// permission check and the per-child create, overwrite or keep rules match
            /// UpdateClientRespSignAndDate.
            /// </summary>
            public static void UpdateAuditRespSignAndDate(TMd aModel, string Sign, string Position, TDateTime Date, bool ShowWarning = false)
            {
                TMd ChildModel = default;
                TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit) TMvUtil.GetAppStorageUnitFromModel(aModel);
                if (!(AuditStorageUnit?.UserControlHandler.ValidatePassword(Sign) == false))
                {
                    bool isAllowed = true;
                    if (AuditStorageUnit != null && aModel is TAuditFormMd)
                    {
                        List<TItemMd> toStatTextSigns = new List<TItemMd>();
                        toStatTextSigns.Add(((TAuditFormMd) aModel).ItemMd);
                        isAllowed = AuditStorageUnit.UserControlHandler.UserIsAllowedToSetStatusOnNodes(Sign, toStatTextSigns);
                        if (!isAllowed)
                        {
                            AuditStorageUnit.UserControlHandler.ShowNotAllowedToSetStatusOnSharedFile();
                        }
                    }
                    // ExistAuditResp tests for this sign child. Creating it even when refused
                    // therefore makes the audit section exist from then on.
                    ChildModel = aModel.GetModelWithAddress("approved-by-audit-sign");
                    if (ChildModel == null && isAllowed)
                    {
                        aModel.AddModel(new TStrMd("approved-by-audit-sign", Sign), true);
                    }
                    else if (ChildModel == null)
                    {
                        aModel.AddModel(new TStrMd("approved-by-audit-sign", ""), true);
                    }
                    else if (isAllowed)
                    {
                        (ChildModel as TStrMd).Value = Sign;
                    }
                    ChildModel = aModel.GetModelWithAddress("approved-by-audit-position");
                    if (ChildModel == null && isAllowed)
                    {
                        aModel.AddModel(new TStrMd("approved-by-audit-position", Position), true);
                    }
                    else if (ChildModel == null)
                    {
                        aModel.AddModel(new TStrMd("approved-by-audit-position", ""), true);
                    }
                    else if (isAllowed)
                    {
                        (ChildModel as TStrMd).Value = TSignatureFrame.GetShortVersionOfPosition(Position, true);
                    }
                    // The date child is created with 0 when refused; 0 is read back as no date.
                    ChildModel = aModel.GetModelWithAddress("approved-by-audit-date");
                    if (ChildModel == null && isAllowed)
                    {
                        aModel.AddModel(new TDateMd("approved-by-audit-date", Date), true);
                    }
                    else if (ChildModel == null)
                    {
                        aModel.AddModel(new TDateMd("approved-by-audit-date", 0), true);
                    }
                    else if (isAllowed)
                    {
                        (ChildModel as TDateMd).Value = Date;
                    }
                }
            }
        
            /// <summary>
            /// Variant taking the date as text; unparsable text becomes date 0 before the core
            /// writer runs.
            /// </summary>
            public static void UpdateAuditRespSignAndDate(TMd aModel, string Sign, string Position, string DateStr, bool ShowWarning = false)
            {
                TDateTime aDate = default;
                try
                {
                    aDate = SysUtils.StrToDate(DateStr);
                }
                catch (Exception)
                {
                    aDate = 0;
                }
                TSignatureFrame.UpdateAuditRespSignAndDate(aModel, Sign, Position, aDate, ShowWarning);
            }
        
            /// <summary>
            /// Signs the approved-by block as the current user with today's date. Unlike the
            /// responsible blocks, there is no assignment lookup, password check or permission
            /// check.
            /// </summary>
            public static void UpdateApprovedBy(TMd aModel)
            {
                TSignatureFrame.UpdateApprovedBy(aModel, AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, AuditAppRes.Properties.Resources.SignatureFrame_NoPosInAssignment, SysUtils.Date());
            }
        
            /// <summary>
            /// Creates or overwrites the three approved-by children with no checks. The position is
            /// always shortened: 'Manager (MGR)' becomes '(MGR)', 'Manager' becomes '(Manager)',
            /// and the no-position resource text becomes empty.
            /// </summary>
            public static void UpdateApprovedBy(TMd aModel, string Sign, string Position, TDateTime Date)
            {
                TMd ChildModel = aModel.GetModelWithAddress("approved-by-sign");
                if (ChildModel == null)
                {
                    aModel.AddModel(new TStrMd("approved-by-sign", Sign), true);
                }
                else
                {
                    (ChildModel as TStrMd).Value = Sign;
                }
                ChildModel = aModel.GetModelWithAddress("approved-by-position");
                if (ChildModel == null)
                {
                    aModel.AddModel(new TStrMd("approved-by-position", TSignatureFrame.GetShortVersionOfPosition(Position, true)), true);
                }
                else
                {
                    (ChildModel as TStrMd).Value = TSignatureFrame.GetShortVersionOfPosition(Position, true);
                }
                ChildModel = aModel.GetModelWithAddress("approved-by-date");
                if (ChildModel == null)
                {
                    aModel.AddModel(new TDateMd("approved-by-date", Date), true);
                }
                else
                {
                    (ChildModel as TDateMd).Value = Date;
                }
            }
        
            /// <summary>
            /// Variant taking the date as text; text StrToDate cannot parse is stored as date 0.
            /// </summary>
            public static void UpdateApprovedBy(TMd aModel, string Sign, string Position, string DateStr)
            {
                TDateTime aDate = default;
                try
                {
                    aDate = SysUtils.StrToDate(DateStr);
                }
                catch (Exception)
                {
                    aDate = 0;
                }
                TSignatureFrame.UpdateApprovedBy(aModel, Sign, Position, aDate);
            }
        
            /// <summary>
            /// True only when the category and form id resolve to a model whose client sign is
            /// non-empty; empty ids or a missing model give false.
            /// </summary>
            public static bool ClientRespSigned(TBaseAppStorageUnit AppStorageUnit, string aCategoryId, string aFormId)
            {
                TMd aModel = null;
                bool Result = false;
                if (!string.IsNullOrEmpty(aCategoryId) && !string.IsNullOrEmpty(aFormId))
                {
                    aModel = TMvUtil.GetModel(AppStorageUnit, "/root/years[1]/" + aCategoryId + "/" + TAuditFormMd.TransfToSlash(aFormId));
                    if (aModel != null)
                    {
                        Result = TSignatureFrame.ClientRespSigned(aModel);
                    }
                }
                return Result;
            }
        
            /// <summary>
            /// A sign child that is present but empty counts as unsigned; ExistClientResp tells
            /// whether the section exists at all.
            /// </summary>
            public static bool ClientRespSigned(TMd aModel)
            {
                return !string.IsNullOrEmpty(TMvUtil.GetStrModelValue(aModel, "approved-by-client-sign"));
            }
        
            /// <summary>
            /// True only when the resolved model has a non-empty audit sign; empty ids or a missing
            /// model give false.
            /// </summary>
            public static bool AuditRespSigned(TBaseAppStorageUnit AppStorageUnit, string aCategoryId, string aFormId)
            {
                TMd aModel = null;
                bool Result = false;
                if (!string.IsNullOrEmpty(aCategoryId) && !string.IsNullOrEmpty(aFormId))
                {
                    aModel = TMvUtil.GetModel(AppStorageUnit, "/root/years[1]/" + aCategoryId + "/" + TAuditFormMd.TransfToSlash(aFormId));
                    if (aModel != null)
                    {
                        Result = TSignatureFrame.AuditRespSigned(aModel);
                    }
                }
                return Result;
            }
        
            /// <summary>
            /// An empty or absent audit sign child counts as unsigned.
            /// </summary>
            public static bool AuditRespSigned(TMd aModel)
            {
                return !string.IsNullOrEmpty(TMvUtil.GetStrModelValue(aModel, "approved-by-audit-sign"));
            }
        
            /// <summary>
            /// True only when the resolved model has a non-empty approved-by sign; empty ids or a
            /// missing model give false.
            /// </summary>
            public static bool ApprovedBySigned(TBaseAppStorageUnit AppStorageUnit, string aCategoryId, string aFormId)
            {
                TMd aModel = null;
                bool Result = false;
                if (!string.IsNullOrEmpty(aCategoryId) && !string.IsNullOrEmpty(aFormId))
                {
                    aModel = TMvUtil.GetModel(AppStorageUnit, "/root/years[1]/" + aCategoryId + "/" + TAuditFormMd.TransfToSlash(aFormId));
                    if (aModel != null)
                    {
                        Result = TSignatureFrame.ApprovedBySigned(aModel);
                    }
                }
                return Result;
            }
        
            /// <summary>
            /// An empty or absent approved-by sign child counts as unsigned.
            /// </summary>
            public static bool ApprovedBySigned(TMd aModel)
            {
                return !string.IsNullOrEmpty(TMvUtil.GetStrModelValue(aModel, "approved-by-sign"));
            }
        
            /// <summary>
            /// Builds the client line from message text 337, a colon, the sign and, when the stored
            /// date is not 0, the date formatted by DateToStr. An unsigned section yields only the
            /// text and colon, and a model without the section yields an empty string.
            /// </summary>
            public static string GetClientRespSignAndDate(TMd aModel)
            {
                string Result = default;
                if (TSignatureFrame.ExistClientResp(aModel))
                {
                    if (!string.IsNullOrEmpty(TMvUtil.GetStrModelValue(aModel, "approved-by-client-sign")))
                    {
                        Result = TAuditBasic.GetMsgText(337) + ": " + TMvUtil.GetStrModelValue(aModel, "approved-by-client-sign");
                        if (TMvUtil.GetDateModelValue(aModel, "approved-by-client-date") != 0)
                        {
                            Result = Result + " " + SysUtils.DateToStr(TMvUtil.GetDateModelValue(aModel, "approved-by-client-date"));
                        }
                    }
                    else
                    {
                        Result = TAuditBasic.GetMsgText(337) + ":";
                    }
                }
                else
                {
                    Result = "";
                }
                return Result;
            }
        
            /// <summary>
            /// Builds the audit line in the same way from message text 336 and the audit sign and
            /// date children.
            /// </summary>
            public static string GetAuditRespSignAndDate(TMd aModel)
            {
                string Result = default;
                if (TSignatureFrame.ExistAuditResp(aModel))
                {
                    if (!string.IsNullOrEmpty(TMvUtil.GetStrModelValue(aModel, "approved-by-audit-sign")))
                    {
                        Result = TAuditBasic.GetMsgText(336) + ": " + TMvUtil.GetStrModelValue(aModel, "approved-by-audit-sign");
                        if (TMvUtil.GetDateModelValue(aModel, "approved-by-audit-date") != 0)
                        {
                            Result = Result + " " + SysUtils.DateToStr(TMvUtil.GetDateModelValue(aModel, "approved-by-audit-date"));
                        }
                    }
                    else
                    {
                        Result = TAuditBasic.GetMsgText(336) + ":";
                    }
                }
                else
                {
                    Result = "";
                }
                return Result;
            }
        
            /// <summary>
            /// Returns the raw sign value with no existence check; the edit-exit handler treats a
            /// null result as empty.
            /// </summary>
            public static string GetClientRespSigned(TMd aModel)
            {
                return TMvUtil.GetStrModelValue(aModel, "approved-by-client-sign");
            }
        
            /// <summary>
            /// Returns the formatted client date, or an empty string when the section is missing or
            /// the date is 0.
            /// </summary>
            public static string GetClientRespDate(TMd aModel)
            {
                if (TSignatureFrame.ExistClientResp(aModel) && (TMvUtil.GetDateModelValue(aModel, "approved-by-client-date") != 0))
                {
                    return SysUtils.DateToStr(TMvUtil.GetDateModelValue(aModel, "approved-by-client-date"));
                }
                else
                {
                    return "";
                }
            }
        
            /// <summary>
            /// Returns the raw audit sign value with no existence check.
            /// </summary>
            public static string GetAuditRespSigned(TMd aModel)
            {
                return TMvUtil.GetStrModelValue(aModel, "approved-by-audit-sign");
            }
        
            /// <summary>
            /// Returns the formatted audit date, or an empty string when the section is missing or
            /// the date is 0.
            /// </summary>
            public static string GetAuditRespDate(TMd aModel)
            {
                if (TSignatureFrame.ExistAuditResp(aModel) && (TMvUtil.GetDateModelValue(aModel, "approved-by-audit-date") != 0))
                {
                    return SysUtils.DateToStr(TMvUtil.GetDateModelValue(aModel, "approved-by-audit-date"));
                }
                else
                {
                    return "";
                }
            }
        
            /// <summary>
            /// Returns the raw approved-by sign value with no existence check.
            /// </summary>
            public static string GetApprovedBySigned(TMd aModel)
            {
                return TMvUtil.GetStrModelValue(aModel, "approved-by-sign");
            }
        
            /// <summary>
            /// Returns the formatted approved-by date, or an empty string when the section is
            /// missing or the date is 0.
            /// </summary>
            public static string GetApprovedByDate(TMd aModel)
            {
                if (TSignatureFrame.ExistsApprovedBy(aModel) && (TMvUtil.GetDateModelValue(aModel, "approved-by-date") != 0))
                {
                    return SysUtils.DateToStr(TMvUtil.GetDateModelValue(aModel, "approved-by-date"));
                }
                else
                {
                    return "";
                }
            }
        
            /// <summary>
            /// A section exists when its sign child exists, whatever its value. A null model gives
            /// false, since the null-conditional yields null and null != null is false.
            /// </summary>
            public static bool ExistClientResp(TMd aModel)
            {
                return aModel?.GetModelWithAddress("approved-by-client-sign") != null;
            }
        
            /// <summary>
            /// Empty ids or an unresolved model address give false.
            /// </summary>
            public static bool ExistClientResp(TBaseAppStorageUnit AppStorageUnit, string aCategoryId, string aFormId)
            {
                TMd aModel = null;
                bool Result = false;
                if (!string.IsNullOrEmpty(aCategoryId) && !string.IsNullOrEmpty(aFormId))
                {
                    aModel = TMvUtil.GetModel(AppStorageUnit, "/root/years[1]/" + aCategoryId + "/" + TAuditFormMd.TransfToSlash(aFormId));
                    if (aModel != null)
                    {
                        Result = TSignatureFrame.ExistClientResp(aModel);
                    }
                }
                return Result;
            }
        
            /// <summary>
            /// The audit section exists when its sign child is present; a null model gives false.
            /// </summary>
            public static bool ExistAuditResp(TMd aModel)
            {
                return aModel?.GetModelWithAddress("approved-by-audit-sign") != null;
            }
        
            /// <summary>
            /// Empty ids or an unresolved model address give false.
            /// </summary>
            public static bool ExistAuditResp(TBaseAppStorageUnit AppStorageUnit, string aCategoryId, string aFormId)
            {
                TMd aModel = null;
                bool Result = false;
                if (!string.IsNullOrEmpty(aCategoryId) && !string.IsNullOrEmpty(aFormId))
                {
                    aModel = TMvUtil.GetModel(AppStorageUnit, "/root/years[1]/" + aCategoryId + "/" + TAuditFormMd.TransfToSlash(aFormId));
                    if (aModel != null)
                    {
                        Result = TSignatureFrame.ExistAuditResp(aModel);
                    }
                }
                return Result;
            }
        
            /// <summary>
            /// The approved-by section exists when its sign child is present; a null model gives
            /// false.
            /// </summary>
            public static bool ExistsApprovedBy(TMd aModel)
            {
                return aModel?.GetModelWithAddress("approved-by-sign") != null;
            }
        
            /// <summary>
            /// True when the model has at least one of the three sign sections.
            /// </summary>
            public static bool ExistAnySignModel(TMd aModel)
            {
                return TSignatureFrame.ExistClientResp(aModel) || TSignatureFrame.ExistAuditResp(aModel) || TSignatureFrame.ExistsApprovedBy(aModel);
            }
        
            /// <summary>
            /// Returns the text inside the first parentheses of Position. Pos is one-based, so for
            /// 'Manager (MGR)' it returns 9. Substring(9) leaves 'MGR)', the closing parenthesis is
            /// at 4, and Substring(0, 3) gives 'MGR', which WithParenthesis turns into '(MGR)'. The
            /// no-position resource text maps to empty, and an empty result never gets parentheses.
            /// </summary>
            public static string GetShortVersionOfPosition(string Position, bool WithParenthesis)
            {
                string Result = default;
                int ind = 0;
                if (Position == AuditAppRes.Properties.Resources.SignatureFrame_NoPosInAssignment)
                {
                    Result = "";
                }
                else
                {
                    Result = Position;
                    ind = Borland.Delphi.Units.System.Pos("(", Position);
                    if (ind > 0)
                    {
                        Position = Position.Substring(ind);
                        ind = Borland.Delphi.Units.System.Pos(")", Position);
                        // Without a closing parenthesis, Result keeps the full original position
                        // because only Position was shortened, so 'Manager (MGR' comes back as
                        // '(Manager (MGR)' with parentheses.
                        if (ind > 0)
                        {
                            Result = Position.Substring(0, checked(ind - 1));
                        }
                    }
                    if (WithParenthesis && !string.IsNullOrEmpty(Result))
                    {
                        Result = "(" + Result + ")";
                    }
                }
                return Result;
            }
        
            /// <summary>
            /// Starts the recursive clear at the tree item with this fixed GUID. If no item is
            /// found, ClearSignAndDateOnItem receives null and does nothing.
            /// </summary>
            public static void ClearSignAndDateOnAllForms(TBaseAppStorageUnit AppStorageUnit)
            {
                TItemMd AllFormsItem = TItemMd.FindItemMdFromGuid("{97C5E447-87DA-43FD-9163-A714DE5FC905}", AppStorageUnit);
                TSignatureFrame.ClearSignAndDateOnItem(AppStorageUnit, AllFormsItem);
            }
        
            /// <summary>
            /// Clearing for a new financial year is the same as clearing all forms.
            /// </summary>
            public static void ClearSignAndDateNewFinacialYear(TBaseAppStorageUnit AppStorageUnit)
            {
                TSignatureFrame.ClearSignAndDateOnAllForms(AppStorageUnit);
            }
        
            /// <summary>
            /// Clears a section only when its sign child exists, so no form gains an approved-by,
            /// audit or client section it did not have. The responsible sections still go through
            /// the same password and permission checks as signing, so a refused clear leaves their
            /// values in place.
            /// </summary>
            private static void ClearSignAndDate(TMd aMd)
            {
                if (aMd != null)
                {
                    if (TSignatureFrame.ExistsApprovedBy(aMd))
                    {
                        TSignatureFrame.UpdateApprovedBy(aMd, "", "", 0);
                    }
                    if (TSignatureFrame.ExistAuditResp(aMd))
                    {
                        TSignatureFrame.UpdateAuditRespSignAndDate(aMd, "", "", 0, false);
                    }
                    if (TSignatureFrame.ExistClientResp(aMd))
                    {
                        TSignatureFrame.UpdateClientRespSignAndDate(aMd, "", "", 0, false);
                    }
                }
            }
        
            /// <summary>
            /// Depth-first walk. The model at the item's MvAddress is cleared when it is an audit
            /// form, then child items 0 to ModelCount-1 are visited the same way. Every child must
            /// be a TItemMd and AppStorageUnit a TAuditStorageUnit, or a cast throws.
            /// </summary>
            private static void ClearSignAndDateOnItem(TBaseAppStorageUnit AppStorageUnit, TItemMd Child)
            {
                if (Child != null)
                {
                    int i = default;
                    TMd FoundMd = ((TAuditStorageUnit) AppStorageUnit).ModelManager.GetModelWithAddress(Child.GetMvAddress());
                    if (FoundMd != null && FoundMd is TAuditFormMd)
                    {
                        TSignatureFrame.ClearSignAndDate(FoundMd as TAuditFormMd);
                    }
                    int Count1 = 0;
                    // With no children, ModelCount()-1 is -1 and the loop body never runs, which
                    // ends the recursion.
                    int aCount = checked(Child.ModelCount() - 1);
                    for (i = Count1; i <= aCount; ++i)
                    {
                        TSignatureFrame.ClearSignAndDateOnItem(AppStorageUnit, (TItemMd) Child.GetModel(i));
                    }
                }
            }
        }
    }
