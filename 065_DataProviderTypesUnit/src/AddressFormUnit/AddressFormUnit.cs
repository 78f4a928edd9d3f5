/*
 * Runs a modal dialog in which the user picks an address kind from the registered address
 * factories and edits the provider id and, optionally, an address id. Show builds the form, hides
 * the address id row when it is not wanted, fills the kind combo box, and then SetAddress selects
 * the matching item and runs the combo box change handler. On OK, the address is read from the
 * current address frame, the edited ids are written back through the ref parameters, and the form
 * is freed in every case.
 */
namespace AddressFormUnit {
	using System.ComponentModel;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Delphi;
	using System.Runtime.InteropServices;
	
	/* Units */
	namespace Units {
		public sealed partial class AddressFormUnit {
		}
	}
	
	/* Types */
	[TUnitNameAttribute("AddressFormUnit")]
	public partial class TChangeAddressForm : TForm {
		public TComboBox AddressKindComboBox;
		public TLabel Label1;
		public TScrollBox AddressScrollBox;
		public TButton OkButton;
		public TButton CancelButton;
		public TButton HelpButton;
		public TEdit AddressIdEdit;
		public TEdit ProviderIdEdit;
		public TLabel Label2;
		public TLabel AddressIdLabel;
		internal IxreVo.ICyveviaAddress FAddress;
		internal AddressFrameInterfaceUnit.IAddressFrame FAddressFrame;
		internal bool FIsLoopAddress;
		
		public void SetAddress(IxreVo.ICyveviaAddress Address) {
			NorvaTor.TCyveviaAddressManager CyveviaAddressManager;
			CyveviaAddressManager = NorvaTor.TCyveviaAddressManager.GetInstance();
			FAddress = Address;
			if (FAddress != null) {
				// Item 0 is the none entry, so factory index k maps to item k + 1; for example,
				// factory index 2 selects item 3.
				AddressKindComboBox.ItemIndex = CyveviaAddressManager.GetFactoryIndex(Address) + 1;
			} else {
				AddressKindComboBox.ItemIndex = 0;
			}
			AddressKindComboBoxChange(null);
		}
		
		/// <summary>
		/// Item 0 stands for no address; the registered factories' captions follow in their order,
		/// as SetAddress and the change handler count them.
		/// </summary>
		internal void InsertRegisteredOptions() {
			NorvaTor.TCyveviaAddressManager CyveviaAddressManager;
			CyveviaAddressManager = NorvaTor.TCyveviaAddressManager.GetInstance();
			AddressKindComboBox.Items.Add("(None)");
			for (int i = 0; i <= CyveviaAddressManager.Count - 1; i++) {
				AddressKindComboBox.Items.Add(CyveviaAddressManager[i].Caption);
			}
		}
		
		public IxreVo.ICyveviaAddress GetAddress() {
			IxreVo.ICyveviaAddress Result;
			// Without a frame there is no address to read, so null is returned and Show then
			// clears the address id.
			if (FAddressFrame != null) Result = 
				FAddressFrame.Address; else Result = null;
			return Result;
		}
		
		/// <summary>
		/// Returns true only when the dialog closes with OK; on any other result Address and
		/// AddressId are left as they were passed in.
		/// </summary>
		public static bool Show(bool UseAddressId, ref string AddressId, bool IsLoopAddress, ref IxreVo.ICyveviaAddress Address) {
			TChangeAddressForm Form;
			bool Result;
			Result = false;
			Form = new TChangeAddressForm(null);
			try {
				if (!UseAddressId) {
					Form.AddressIdLabel.Visible = false;
					Form.AddressIdEdit.Visible = false;
					// The scroll box grows by the gap between its top and the hidden label's top
					// and then moves up to that label, taking over the hidden row; with label top
					// 8, box top 40 and height 200 it ends at top 8 with height 232.
					Form.AddressScrollBox.Height = Form.AddressScrollBox.Height + (Form.AddressScrollBox.Top - Form.AddressIdLabel.Top);
					Form.AddressScrollBox.Top = Form.AddressIdLabel.Top;
				}
				if (Address != null) Form.ProviderIdEdit.Text = Address.ProviderId;
				Form.AddressIdEdit.Text = AddressId;
				Form.FIsLoopAddress = IsLoopAddress;
				// Options are inserted first because SetAddress sets ItemIndex against them.
				Form.InsertRegisteredOptions();
				Form.SetAddress(Address);
				if (Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk) {
					Result = true;
					Address = Form.GetAddress();
					if (Address != null) {
						Address.ProviderId = Form.ProviderIdEdit.Text;
						AddressId = Form.AddressIdEdit.Text;
					} else {
						AddressId = "";
					}
				}
			} finally {
				Form.Free();
			}
			return Result;
		}
		
		static TChangeAddressForm() {
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AddressFormUnit.Units.AddressFormUnit).TypeHandle);
		}
		
		public TChangeAddressForm(global::System.ComponentModel.Component AOwner) : base(AOwner) {
		}
		
		[TIdentifierAttribute("CreateNew")]
		public TChangeAddressForm(global::System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 CreateOptions) : base(AOwner, Dummy, CreateOptions) {
		}
	}
}
