/*
 * A modal dialog for ticking which posts a connection string includes. ShowPostConnections builds
 * a TPostConnections from the incoming string, and FormShow copies the entries into the check list
 * box in the same index order. Each tick is then written back through Checked, and on OK or Yes
 * the comma list is returned through the ref parameter. When the audit step version is not zero, a
 * tick is refused if that post's account type differs from the type of any post already ticked.
 * The refusal shows a message and clears the box again.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace PostConnectionsFormUnit
{
    [Borland.Delphi.TUnitNameAttribute("PostConnectionsFormUnit")]
    unsafe public  partial class TPostConnectionsForm : TForm
    {
        public TCheckListBox PostCheckListBox;
        
        public TButton OkButton;
        
        public TButton CancelButton;
        
        public TButton HelpButton;
        
        public TLabel ConnectionLabel;
        
        public TPopupMenu PostCheckListBox_PopupMenu;
        
        public TMenuItem Selectall1;
        
        public TMenuItem Unselectall1;
        
        public TShape Shape1;
        
        public TButton GotoAuditStepsButton;

        /// <summary>
        /// Box row i and connection i describe the same post, because FormShow adds rows in this
        /// collection's order.
        /// </summary>
        internal PostConnectionUnit.IPostConnections FConnections;
        
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        
      public  void PostCheckListBoxClickCheck(System.Object  Sender)

      {
          int aIndex;
          aIndex = PostCheckListBox.ItemIndex;
          // Unticking is always accepted, and so is every change when the version is 0. A new tick
          // must pass the account-type comparison with the posts already ticked.
          if ((MvAuditStepModelsUnit.TAuditStepHandler.GetAuditStepVersion(FAppStorageUnit) == 0) || (! PostCheckListBox.get_Checked(aIndex)) || (IsSamepostAccountType(FConnections[aIndex].Post)))
              FConnections[aIndex].Checked = PostCheckListBox.get_Checked(aIndex);

          else
              PostCheckListBox.set_Checked(aIndex, false);
      }
        
        public  void FormShow(System.Object  Sender)

      {
          int aIndex;
          
          // Scales the 13-pixel row height above 96 DPI. At 144 DPI, 13 / 96 * 144 = 19.5, which
          // Math.Round's default round-to-even turns into 20.
          if (Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96)
              PostCheckListBox.ItemHeight = (int)Math.Round(13 / 96.0 * Borland.Vcl.Units.Forms.Screen.PixelsPerInch);
          // Rows are added in connection order, which keeps the index alignment that the click
          // handler relies on.
          for (aIndex = 0; aIndex <= FConnections.PostConnectionCount - 1; aIndex ++ )
          {
              PostCheckListBox.Items.Add(FConnections[aIndex].PostAndCaption);
              PostCheckListBox.set_Checked(aIndex, FConnections[aIndex].Checked);
          }
      }
        
        public  void HelpButtonClick(System.Object  Sender)

      {
          HelpSystemUnit.THelpSystem.ShowHelp("PostConnection_DLG");
      }
        
        public  void FormKeyDown(System.Object  Sender, ref ushort  Key, TShiftState  Shift)

      {
          // 0x70 is the F1 virtual key; help opens only when no Shift, Ctrl or Alt is held.
          if ((Key == 0x70) && (Shift == 0))
          HelpButtonClick(Sender);
      }
        
        public  void Selectall1Click(System.Object  Sender)

      {
          SetWholeList(true);
      }
        
        public  void Unselectall1Click(System.Object  Sender)

      {
          SetWholeList(false);
      }
        
        public  bool IsSamepostAccountType(string aPost)

      {
          int aIndex;
          bool Result = true;
          // Stops at the first ticked post with a different account type and shows one informative
          // message. With nothing ticked the result is true.
          for (aIndex = 0; aIndex <= FConnections.PostConnectionCount - 1; aIndex ++ )
              if (FConnections[aIndex].Checked)
              {
                  Result = AccountUnit.TAccountManager.GetPostAccountType(AccountUnit.TAccountManager.hp.bov, FAppStorageUnit, FConnections[aIndex].Post) == AccountUnit.TAccountManager.GetPostAccountType(AccountUnit.TAccountManager.hp.bov, FAppStorageUnit, aPost);
                  if (! Result)
                  {
                      CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.errmsgInformative, 6249, "Det går inte att koppla en risk till poster i både balans- och resultaträkningen, då det är olika räkenskapspåståenden.\r\nNotera i stället risken på 2 olika rader.", "", "");
                      break;
                  }
              }
          return Result;
      }

        /// <summary>
        /// Sets the box and the connections directly, without the account-type check applied to
        /// single clicks.
        /// </summary>
        internal   void SetWholeList(bool Checked)

      {
          int aIndex;
          
          
          for (aIndex = 0; aIndex <= FConnections.PostConnectionCount - 1; aIndex ++ )
          {
              PostCheckListBox.set_Checked(aIndex, Checked);
              FConnections[aIndex].Checked = Checked;
          }
      }
        
        /// <summary>
        /// Returns true and replaces Posts only for mrOk or mrYes. Any other result leaves Posts as
        /// it was and returns false. GotoAuditSteps is reset first, so it is true only after mrYes.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static  bool ShowPostConnections(ij Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ref string Posts, ref  bool GotoAuditSteps)

      {
          const int mrOk = 1;
          const int mrYes = 6;
          TPostConnectionsForm PostConnectionsForm;
          int ModalResult;
          bool Result = false;
          GotoAuditSteps = false;
          PostConnectionsForm = new TPostConnectionsForm(null);
          PostConnectionsForm.FAppStorageUnit = AppStorageUnit;
          PostConnectionsForm.FConnections = new PostConnectionUnit.TPostConnections(AppStorageUnit, Posts);
          ModalResult = PostConnectionsForm.ShowModal();
          if ((ModalResult == mrOk) || (ModalResult == mrYes))
          {
              // For example, ticking 10 and 30 makes Posts "10,30".
              Posts = PostConnectionsForm.FConnections.MakeCommaList();
              GotoAuditSteps = ModalResult == mrYes;
              Result = true;
          }
          // The form is freed on every path, whether the dialog was accepted or not.
          PostConnectionsForm.Free();
          return Result;
      }
        
        static TPostConnectionsForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.PostConnectionsFormUnit).TypeHandle);
        }
        
        public TPostConnectionsForm(System.ComponentModel.Component  AOwner)
            :
                base(AOwner)

      {
      }
        
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TPostConnectionsForm(System.ComponentModel.Component  AOwner, int  Dummy = 0, [In] TCustomForm.__n0be0df517a220723ab663310  a = 0)
            :
                base(AOwner, Dummy, a)

      {
      }
    }
}
