/*
 * Dialog for choosing one registered account-id address. A combo lists the registered entries. An
 * entry either carries a fixed address or has a factory that builds an editing frame inside
 * FactoryPanel. ShowDlg fills the combo, preselects the entry matching the given address through
 * ToForm, runs the dialog, and on OK returns the result of FromForm. AddressComboBoxChange
 * rebuilds the frame and resizes the form whenever the selection changes. FormCloseQuery keeps OK
 * from closing while FromForm gives null.
 */
namespace EditAccountIdsAddressDlgUnit {
  using Borland.Delphi;
  using Borland.Vcl;
  using global::IxreVo;
  using AppRegisterFieldUnit;
  using global::AddressFrameInterfaceUnit;
  using global::HelpSystemUnit;

  [TUnitName("EditAccountIdsAddressDlgUnit")]
  public partial class TEditAccountIdsAddressForm : TForm {
    public TPanel FactoryPanel, Panel2, TopPanel;
    public TComboBox AddressComboBox;
    public TLabel Label1;
    public TButton OkButton, CancelButton, HelpButton;
    internal bool FUseHelp;
    /// <summary>
    /// The address the dialog was opened with. A newly built frame is initialised with it only if
    /// that frame's factory accepts it.
    /// </summary>
    internal ICyveviaAddress FAccountIdsAddress;
    internal TFrame FFrame;
    internal IAddressFrame FAddressFrame;

    public TEditAccountIdsAddressForm(System.ComponentModel.Component AOwner) : base(AOwner) {
    }

    /// <summary>
    /// Tears down any existing frame, then builds a frame for the selected entry if that entry has
    /// a factory.
    /// </summary>
    public void AddressComboBoxChange(object Sender) {
      int AccountIdsAddressIndex;
      AccountIdsAddressIndex = AddressComboBox.ItemIndex;
      if (FFrame != null || AccountIdsAddressIndex == -1) {
        FAddressFrame = null;
        FactoryPanel.DestroyComponents();
      }
      if ((AccountIdsAddressIndex >= 0) && TTaAppRegisterField.get_AccountIdItems(AccountIdsAddressIndex).Factory != null) {
        FFrame = TTaAppRegisterField.get_AccountIdItems(AccountIdsAddressIndex).Factory.GetAddressFrame(FactoryPanel);
        FFrame.Parent = FactoryPanel;
        FAddressFrame = (IAddressFrame)FFrame;
        if ((FAccountIdsAddress != null) && TTaAppRegisterField.get_AccountIdItems(AccountIdsAddressIndex).Factory.HandlesAddress(FAccountIdsAddress)) {
          FAddressFrame.Init(FAccountIdsAddress, false);
        } else {
          FAddressFrame.Init(null, false);
        }
        // The form's height changes by the difference between the panel and the frame, so the
        // panel ends up exactly as tall as the frame. For example, a 100-pixel panel and a
        // 60-pixel frame shrink the form by 40. Client alignment is set only after this
        // measurement.
        Height -= FactoryPanel.ClientHeight - FFrame.Height;
        FFrame.Align = TAlign.alClient;
      } else {
        // With no frame, the panel is collapsed to 16 pixels of client height.
        Height -= FactoryPanel.ClientHeight - 16;
      }
    }

    public void FormCreate(object Sender) {
      FAddressFrame = null;
      FUseHelp = false;
    }

    public void FormDestroy(object Sender) {
      if (FFrame != null) {
        FactoryPanel.RemoveComponent(FFrame);
        FAddressFrame = null;
      }
    }

    public void FormShow(object Sender) {
      // When only one option exists, it is selected automatically, and the change handler is
      // called by hand because setting ItemIndex from code does not fire OnChange.
      if (AddressComboBox.ItemIndex == -1 && AddressComboBox.Items.Count == 1) {
        AddressComboBox.ItemIndex = 0;
        AddressComboBoxChange(null);
      }
      // With help off, the Help button is hidden and the other two buttons each shift one slot
      // toward where it was.
      if (!FUseHelp) {
        HelpButton.Visible = false;
        OkButton.Left = CancelButton.Left;
        CancelButton.Left = HelpButton.Left;
      }
    }

    public void HelpButtonClick(object Sender) {
      THelpSystem.ShowHelp("EditAccountIdsAddressForm");
    }

    public void FormCloseQuery(object Sender, ref bool CanClose) {
      // OK cannot close the dialog until FromForm yields an address. Cancel always closes.
      if (ModalResult == TModalResult.mrOk && FromForm() == null) {
        CanClose = false;
      } else {
        CanClose = true;
      }
    }

    /// <summary>
    /// Combo positions are later used directly as indices into the registered items. Entries with
    /// neither an address nor a factory add no combo line.
    /// </summary>
    internal void InsertRegisteredOptions() {
      for (int i = 0; i <= TTaAppRegisterField.AccountIdCount - 1; i++) {
        if (TTaAppRegisterField.get_AccountIdItems(i).Address != null) {
          AddressComboBox.Items.Add(TTaAppRegisterField.get_AccountIdItems(i).Address.Caption);
        } else if (TTaAppRegisterField.get_AccountIdItems(i).Factory != null) {
          AddressComboBox.Items.Add(TTaAppRegisterField.get_AccountIdItems(i).Factory.Caption);
        }
      }
    }

    /// <summary>
    /// Selects the first registered entry whose fixed address equals the given one, or whose
    /// factory handles it. A null or unmatched address clears the selection and removes any frame.
    /// </summary>
    internal void ActivateCorrectAddress(ICyveviaAddress AccountIdsAddress) {
      if (AccountIdsAddress != null) {
        for (int i = 0; i <= TTaAppRegisterField.AccountIdCount - 1; i++) {
          if (TTaAppRegisterField.get_AccountIdItems(i).Address != null) {
            if (TTaAppRegisterField.get_AccountIdItems(i).Address.Equal(AccountIdsAddress)) {
              AddressComboBox.ItemIndex = i;
              return;
            }
          } else if (TTaAppRegisterField.get_AccountIdItems(i).Factory != null && TTaAppRegisterField.get_AccountIdItems(i).Factory.HandlesAddress(AccountIdsAddress)) {
            AddressComboBox.ItemIndex = i;
            AddressComboBoxChange(AddressComboBox);
            // The frame is initialised again with the address passed in here, which can differ
            // from FAccountIdsAddress.
            FAddressFrame.Init(AccountIdsAddress, false);
            return;
          }
        }
      }
      AddressComboBox.ItemIndex = -1;
      AddressComboBoxChange(AddressComboBox);
    }

    public void ToForm(ICyveviaAddress AccountIdsAddress) {
      FAccountIdsAddress = AccountIdsAddress;
      ActivateCorrectAddress(FAccountIdsAddress);
    }

    /// <summary>
    /// The frame's address wins when a frame exists. Otherwise the selected entry's fixed address
    /// is used. With nothing selected the result is null.
    /// </summary>
    public ICyveviaAddress FromForm() {
      ICyveviaAddress Result;
      if (FAddressFrame != null) {
        Result = FAddressFrame.Address;
      } else if (AddressComboBox.ItemIndex >= 0) {
        Result = TTaAppRegisterField.get_AccountIdItems(AddressComboBox.ItemIndex).Address;
      } else {
        Result = null;
      }
      return Result;
    }

    [TMethod(4u)]
    public static bool ShowDlg(TEditAccountIdsAddressForm.Meta Self, ref ICyveviaAddress AccountIdsAddress) {
      TEditAccountIdsAddressForm EditAccountIdsAddressForm;
      bool Result = false;
      EditAccountIdsAddressForm = new TEditAccountIdsAddressForm(null);
      try {
        // The options must be inserted before ToForm, because ToForm selects by combo index. The
        // ref argument is replaced only when OK is pressed.
        EditAccountIdsAddressForm.InsertRegisteredOptions();
        EditAccountIdsAddressForm.ToForm(AccountIdsAddress);
        if (EditAccountIdsAddressForm.ShowModal() == (int)TModalResult.mrOk) {
          AccountIdsAddress = EditAccountIdsAddressForm.FromForm();
          Result = true;
        }
      } finally {
        EditAccountIdsAddressForm.Free();
      }
      return Result;
    }
  }
}
