/*
 * Frame that edits a TXMLAddress of one of several kinds and remembers recent entries between
 * sessions. AddressKindComboBox picks the kind, which selects the tab page. For the CA kind, a
 * second combo lists the factories of the TCyveviaAddressManager singleton, and the chosen factory
 * supplies a sub-frame that is placed in CaScrollBox and driven through IAddressFrame. History
 * lists and the last choices live in the "FieldSettings" section of a registry-backed ini file.
 * Callers run InitFrame first, then ValidateFrame before accepting, then GetData, which saves the
 * kind and CA settings that a later InitFrame without an address reads back.
 */
namespace FieldSettingFrameUnit {
    using Borland.Delphi;
    using System;
    using AddressFrameInterfaceUnit;
    using JalreRix;
    using IxreVo;
    using NorvaTor;
    using NjHistoryComboBoxUnit;
    using NjXMLAddressManagerUnit;
    [Borland.Delphi.TUnitNameAttribute("FieldSettingFrameUnit")]
    public class TFieldSettingFrame : Borland.Vcl.TFrame {
        public Borland.Vcl.TPageControl PageControl;
        public Borland.Vcl.TTabSheet TabSheet;
        public Borland.Vcl.TLabel FormLabel;
        public Borland.Vcl.TLabel PageLabel;
        public Borland.Vcl.TLabel InstanceLabel;
        public Borland.Vcl.TLabel FieldLabel;
        public Borland.Vcl.TLabel RowLabel;
        public Borland.Vcl.TTabSheet DcLongTabSheet;
        public Borland.Vcl.TLabel LongFormLabel;
        public Borland.Vcl.TTabSheet QTabSheet;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TComboBox AddressKindComboBox;
        public Borland.Vcl.TLabel Label2;
        public TNjHistoryComboBox LongNameEdit;
        public TNjHistoryComboBox LongFormEdit;
        public TNjHistoryComboBox QLongNameEdit;
        public TNjHistoryComboBox FormEdit;
        public TNjHistoryComboBox PageEdit;
        public TNjHistoryComboBox InstanceEdit;
        public TNjHistoryComboBox FieldEdit;
        public TNjHistoryComboBox RowEdit;
        public Borland.Vcl.TTabSheet CaTabSheet;
        public Borland.Vcl.TPanel CaPanel;
        public Borland.Vcl.TPanel CaKindPanel;
        public Borland.Vcl.TLabel CaKindLabel;
        public Borland.Vcl.TComboBox CaKindComboBox;
        public Borland.Vcl.TPanel Panel1;
        public Borland.Vcl.TScrollBox CaScrollBox;
        public Borland.Vcl.TCheckBox TreatAsLabelCheckBox;
        /// <summary>
        /// Registry-backed settings store, created in the constructor and freed in Destroy.
        /// </summary>
        internal Borland.Vcl.TRegistryIniFile FSettings;
        /// <summary>
        /// Interface to the sub-frame currently inside CaScrollBox; it is null whenever that box
        /// has been emptied or the factory returned no frame.
        /// </summary>
        internal AddressFrameInterfaceUnit.IAddressFrame FCaAddrFrame;
        public void AddressKindComboboxChange(System.Object Sender) {
            // The item index is cast through a byte to the kind, so the combo items must follow
            // the enum order.
            TXMLAddressKind AddressKind = (TXMLAddressKind) (System.Byte) AddressKindComboBox.ItemIndex;
            // All kinds below akDCLong share the first page, while DC long, Q and CA each get
            // their own. An index of -1 becomes 255 through the byte cast, matches no case, and
            // leaves the page unchanged.
            if (AddressKind >= TXMLAddressKind.akDCLong) {
                switch (AddressKind) {
                    case TXMLAddressKind.akDCLong:
                        PageControl.ActivePageIndex = 1;
                        break;
                    case TXMLAddressKind.akQ:
                        PageControl.ActivePageIndex = 2;
                        break;
                    case TXMLAddressKind.akCA:
                        PageControl.ActivePageIndex = 3;
                        break;
                }
            }
            else {
                PageControl.ActivePageIndex = 0;
            }
            // Any selection other than index 4 drops the CA sub-frame and destroys everything in
            // CaScrollBox, so a provider frame does not outlive a change of kind.
            if (AddressKindComboBox.ItemIndex != 4) {
                FCaAddrFrame = null;
                CaScrollBox.DestroyComponents();
            }
        }
        public void LoadHistory(System.Object Sender, Borland.Vcl.TStrings History) {
            // The key comes from GetRegIdent, so each history combo keeps its own comma-separated
            // list.
            History.CommaText = FSettings.ReadString("FieldSettings", GetRegIdent(Sender), "");
        }
        public void SaveHistory(System.Object Sender, Borland.Vcl.TStrings History) {
            // Keeps at most 10 entries by dropping from the end; for example, a list of 12 entries
            // loses its last two before saving.
            while (History.Count > 10) {
                History.Delete(History.Count - 1);
            }
            FSettings.WriteString("FieldSettings", GetRegIdent(Sender), History.CommaText);
        }
        public void CaKindComboBoxChange(System.Object Sender) {
            // Nothing happens when no item is selected, so a caption that InitFrame cannot match
            // builds no frame.
            if (CaKindComboBox.ItemIndex > -1) {
                FCaAddrFrame = null;
                CaScrollBox.DestroyComponents();
                // InitFrame fills the combo in manager order, so the combo index selects the
                // matching factory.
                TCyveviaAddressFactory CyveviaAddressFactory = TCyveviaAddressManager.GetInstance()[CaKindComboBox.ItemIndex];
                Borland.Vcl.TFrame AddressFrame = CyveviaAddressFactory.GetAddressFrame(CaScrollBox);
                // A factory may return no frame. FCaAddrFrame then stays null, and GetData keeps
                // the existing CA address.
                if (AddressFrame != null) {
                    AddressFrame.Parent = CaScrollBox;
                    object AddressFrameIntf;
                    Borland.Vcl.Units.SysUtils.Supports(AddressFrame, typeof(AddressFrameInterfaceUnit.IAddressFrame).TypeHandle, out AddressFrameIntf);
                    FCaAddrFrame = AddressFrameIntf as AddressFrameInterfaceUnit.IAddressFrame;
                    // The new frame starts with a fresh address from the same factory, which
                    // InitFrame may replace afterwards.
                    FCaAddrFrame.Init(CyveviaAddressFactory.NewAddress(), false);
                }
            }
        }
        /// <summary>
        /// Maps each history combo to its registry key; any other sender yields null.
        /// </summary>
        internal string GetRegIdent(System.Object Sender) {
            string result = null;
            if (Sender == LongFormEdit) {
                result = "LongForm";
            }
            else {
                if (Sender == LongNameEdit) {
                    result = "LongName";
                }
                else {
                    if (Sender == QLongNameEdit) {
                        result = "QLongName";
                    }
                    else {
                        if (Sender == FormEdit) {
                            result = "Form";
                        }
                        else {
                            if (Sender == PageEdit) {
                                result = "Page";
                            }
                            else {
                                if (Sender == InstanceEdit) {
                                    result = "Instance";
                                }
                                else {
                                    if (Sender == FieldEdit) {
                                        result = "Field";
                                    }
                                    else {
                                        if (Sender == RowEdit) {
                                            result = "Row";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        public TFieldSettingFrame(System.ComponentModel.Component AOwner) : 
        base(AOwner) {
            FSettings = new Borland.Vcl.TRegistryIniFile("DocGen");
        }
        public override void Destroy() {
            // The Disposed_ flag makes repeated Destroy calls do nothing. The interface reference
            // is dropped before the settings store is freed.
            if (!Disposed_) {
                FCaAddrFrame = null;
                FSettings.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        public void InitFrame(NjXMLAddressManagerUnit.TXMLAddress aXMLAddress, bool aTreatAsLabel) {
            {
                TCyveviaAddressManager CyveviaAddressManager = TCyveviaAddressManager.GetInstance();
                if (aXMLAddress != null) {
                    // The kind's ordinal becomes the combo index. Form and LongName each fill both
                    // their short and long variants, so switching kind keeps the values visible.
                    AddressKindComboBox.ItemIndex = (int) aXMLAddress.Kind;
                    FormEdit.Text = aXMLAddress.Form;
                    InstanceEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(aXMLAddress.Instance);
                    PageEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(aXMLAddress.Page);
                    FieldEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(aXMLAddress.Field);
                    RowEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(aXMLAddress.Row);
                    LongFormEdit.Text = aXMLAddress.Form;
                    LongNameEdit.Text = aXMLAddress.LongName;
                    QLongNameEdit.Text = aXMLAddress.LongName;
                }
                else {
                    // With no address, the last saved kind is restored (defaulting to index 1),
                    // and form, page and long form come from the first history entry. Instance and
                    // row are preset to -1, and field is left as it is.
                    AddressKindComboBox.ItemIndex = FSettings.ReadInteger("FieldSettings", "AddressKind", 1);
                    {
                        Borland.Vcl.TStringList TempStrList = new Borland.Vcl.TStringList();
                        try {
                            LoadLastHistoryEntry(TempStrList, FormEdit);
                            InstanceEdit.Text = "-1";
                            LoadLastHistoryEntry(TempStrList, PageEdit);
                            RowEdit.Text = "-1";
                            LoadLastHistoryEntry(TempStrList, LongFormEdit);
                        }
                        finally {
                            TempStrList.Free();
                        }
                    }
                }
                // Setting ItemIndex from code does not raise OnChange, so the handler is called
                // here to sync the page and drop any CA frame.
                AddressKindComboboxChange(null);
                CaKindComboBox.Clear();
                // The CA combo is refilled in manager order so its indexes line up with the
                // factories.
                for (int i = 0; i < CyveviaAddressManager.Count; i++) {
                    CaKindComboBox.Items.Add(CyveviaAddressManager[i].Caption);
                }
                // When several factories share the FactoryId, the last match wins. With no match
                // (or only the XML of an address no provider reads), ItemIndex stays -1, no frame
                // is built, and the address is kept as it is.
                if (aXMLAddress != null && aXMLAddress.Kind == TXMLAddressKind.akCA) {
                    for (int i = 0; i < CyveviaAddressManager.Count; i++) {
                        if (aXMLAddress.CaAddress != null && CyveviaAddressManager[i].FactoryId == aXMLAddress.CaAddress.FactoryId)
                            CaKindComboBox.ItemIndex = i;
                    }
                    // Builds the provider frame for the matched kind; the stored CA address then
                    // replaces the fresh one the frame started with.
                    CaKindComboBoxChange(null);
                    if (FCaAddrFrame != null)
                        FCaAddrFrame.Init(aXMLAddress.CaAddress, false);
                }
                else if (AddressKindComboBox.ItemIndex == 4) {
                    // Restores the last CA kind by its caption. A caption that is no longer listed
                    // gives -1, and no frame is built.
                    CaKindComboBox.ItemIndex = CaKindComboBox.Items.IndexOf(FSettings.ReadString("FieldSettings", "CAKind", ""));
                    CaKindComboBoxChange(null);
                    // A failure to rebuild the saved CA XML is swallowed, leaving the frame with
                    // the fresh address from CaKindComboBoxChange.
                    try {
                        if (FCaAddrFrame != null) {
                            ICyveviaAddress CyveviaAddress = CyveviaAddressManager.GetAddress(FSettings.ReadString("FieldSettings", "CAData", ""));
                            FCaAddrFrame.Init(CyveviaAddress, false);
                        }
                    }
                    catch (Exception) {
                    }
                }
                TreatAsLabelCheckBox.Checked = aTreatAsLabel;
            }
        }
        public void InitFrame(NjXMLAddressManagerUnit.TXMLAddress aXMLAddress) {
            InitFrame(aXMLAddress, false);
            // Callers of this overload get no treat-as-label option, so the check box is hidden
            // and stays unchecked.
            TreatAsLabelCheckBox.Visible = false;
        }
        /// <summary>
        /// StrToInt raises on non-numeric text, so ValidateFrame must pass first; it rejects such
        /// text by reading it as 0.
        /// </summary>
        public void GetData(ref NjXMLAddressManagerUnit.TXMLAddress aXMLAddress, ref bool aTreatAsLabel) {
            // A null address is replaced with a new one, which the caller receives through the ref
            // parameter.
            if (aXMLAddress == null)
                aXMLAddress = new NjXMLAddressManagerUnit.TXMLAddress();
            aXMLAddress.Kind = (NjXMLAddressManagerUnit.TXMLAddressKind) (System.Byte) AddressKindComboBox.ItemIndex;
            // Kinds below akDCLong take the form from FormEdit, and DC long takes it from
            // LongFormEdit; Q and CA leave Form unchanged.
            if (aXMLAddress.Kind < TXMLAddressKind.akDCLong) {
                aXMLAddress.Form = FormEdit.Text;
            }
            else if (aXMLAddress.Kind == TXMLAddressKind.akDCLong) {
                aXMLAddress.Form = LongFormEdit.Text;
            }
            if (aXMLAddress.Kind < TXMLAddressKind.akDCLong) {
                aXMLAddress.Instance = Borland.Vcl.Units.SysUtils.StrToInt(InstanceEdit.Text);
                aXMLAddress.Page = Borland.Vcl.Units.SysUtils.StrToInt(PageEdit.Text);
                aXMLAddress.Field = Borland.Vcl.Units.SysUtils.StrToInt(FieldEdit.Text);
                aXMLAddress.Row = Borland.Vcl.Units.SysUtils.StrToInt(RowEdit.Text);
            }
            switch (aXMLAddress.Kind) {
                case TXMLAddressKind.akDCLong:
                    aXMLAddress.LongName = LongNameEdit.Text;
                    break;
                case TXMLAddressKind.akQ:
                    aXMLAddress.LongName = QLongNameEdit.Text;
                    break;
            }
            // For CA, the sub-frame's address is taken when a sub-frame exists, and the existing
            // address is kept otherwise; every other kind clears it.
            if (aXMLAddress.Kind == NjXMLAddressManagerUnit.TXMLAddressKind.akCA)
                aXMLAddress.CaAddress = FCaAddrFrame != null ? FCaAddrFrame.Address : aXMLAddress.CaAddress;
            else aXMLAddress.CaAddress = null;
            // The kind is always saved. The CA kind and data are saved only when a sub-frame
            // exists, and InitFrame reads them back when called without an address.
            FSettings.WriteInteger("FieldSettings", "AddressKind", (int) aXMLAddress.Kind);
            if (aXMLAddress.Kind == NjXMLAddressManagerUnit.TXMLAddressKind.akCA && FCaAddrFrame != null) {
                FSettings.WriteString("FieldSettings", "CAKind", CaKindComboBox.Text);
                FSettings.WriteString("FieldSettings", "CAData", FCaAddrFrame.Address.GetAsXml());
            }
            aTreatAsLabel = TreatAsLabelCheckBox.Checked;
        }
        public void GetData(ref NjXMLAddressManagerUnit.TXMLAddress aXMLAddress) {
            bool aTreatAsLabel = false;
            GetData(ref aXMLAddress, ref aTreatAsLabel);
        }
        public void SetLongNameIfDCLong(string aLongName) {
            // Only the DC long page's name edit is set; on any other page the call does nothing.
            if (PageControl.ActivePage == DcLongTabSheet)
                LongNameEdit.Text = aLongName;
        }
        public bool ValidateFrame() {
            TXMLAddressKind AddressKind;
            bool result = false;
            AddressKind = (NjXMLAddressManagerUnit.TXMLAddressKind) (System.Byte) AddressKindComboBox.ItemIndex;
            string ErrMsg = null;
            // Fields are checked in the order form, page, instance, field, row, and the first
            // failure sets the message.
            if (AddressKind < TXMLAddressKind.akDCLong) {
                if (Borland.Vcl.Units.SysUtils.Trim(FormEdit.Text) == "") {
                    ErrMsg = "Invalid form";
                }
                else {
                    // A number passes if it is positive or exactly -1, and text that is not an
                    // integer reads as 0 and fails. For example, "3" and "-1" pass, while "0",
                    // "-2" and "x" give "Invalid page".
                    if (Borland.Vcl.Units.SysUtils.StrToIntDef(PageEdit.Text, 0) <= 0 && Borland.Vcl.Units.SysUtils.StrToIntDef(PageEdit.Text, 0) != -1) {
                        ErrMsg = "Invalid page";
                    }
                    else {
                        if (Borland.Vcl.Units.SysUtils.StrToIntDef(InstanceEdit.Text, 0) <= 0 && Borland.Vcl.Units.SysUtils.StrToIntDef(InstanceEdit.Text, 0) != -1) {
                            ErrMsg = "Invalid instance";
                        }
                        else {
                            if (Borland.Vcl.Units.SysUtils.StrToIntDef(FieldEdit.Text, 0) <= 0 && Borland.Vcl.Units.SysUtils.StrToIntDef(FieldEdit.Text, 0) != -1) {
                                ErrMsg = "Invalid field";
                            }
                            else {
                                if (Borland.Vcl.Units.SysUtils.StrToIntDef(RowEdit.Text, 0) <= 0 && Borland.Vcl.Units.SysUtils.StrToIntDef(RowEdit.Text, 0) != -1) {
                                    ErrMsg = "Invalid row";
                                }
                                else {
                                    result = true;
                                }
                            }
                        }
                    }
                }
            }
            else {
                if (AddressKind == NjXMLAddressManagerUnit.TXMLAddressKind.akDCLong) {
                    if (Borland.Vcl.Units.SysUtils.Trim(LongFormEdit.Text) == "") {
                        ErrMsg = "Invalid form";
                    }
                    else {
                        if (Borland.Vcl.Units.SysUtils.Trim(LongNameEdit.Text) == "") {
                            ErrMsg = "Invalid longname";
                        }
                        else {
                            result = true;
                        }
                    }
                }
                else {
                    if (AddressKind == NjXMLAddressManagerUnit.TXMLAddressKind.akQ) {
                        if (Borland.Vcl.Units.SysUtils.Trim(QLongNameEdit.Text) == "") {
                            ErrMsg = "Invalid longname";
                        }
                        else {
                            result = true;
                        }
                    }
                    else {
                        // CA addresses are always accepted here; the sub-frame's contents are not
                        // checked.
                        if (AddressKind == NjXMLAddressManagerUnit.TXMLAddressKind.akCA) {
                            result = true;
                        }
                    }
                }
            }
            // Shows the message of the first failed check; a false result tells the caller to keep
            // its dialog open.
            if (!result) {
                Borland.Vcl.Units.Dialogs.ShowMessage(ErrMsg);
            }
            return result;
        }
        /// <summary>
        /// The shared temp list is reloaded for each combo. With no saved history, the combo's text
        /// is left unchanged.
        /// </summary>
        private void LoadLastHistoryEntry(Borland.Vcl.TStringList TempStrList, TNjHistoryComboBox aNjHistoryComboBox) {
            TempStrList.CommaText = FSettings.ReadString("FieldSettings", GetRegIdent(aNjHistoryComboBox), "");
            if (TempStrList.Count > 0)
                aNjHistoryComboBox.Text = TempStrList[0];
        }
    }
}
