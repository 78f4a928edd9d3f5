/*
 * Hosts the checklist frame in a modal dialog and passes failures back to ShowDlg. ShowDlg checks
 * a functionality flag and a login, then builds the form, whose constructor creates the frame and
 * initialises it with the given settings and callback. While the dialog is modal, any unhandled
 * application exception is recorded and closes the dialog. ShowDlg then reads what was recorded
 * and, for OLE exceptions only, reports the error, reinitialises the server talk and shows the
 * same dialog again.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using BureauCheckListFrameUnit;
using BureauServerTalkUnit;

namespace BureauCheckListFormUnit
{
    public class TBureauCheckListForm : TForm
    {
        public TPanel BottomPanel;
        public TBevel BottomPanelSeparatorBevel;
        public TStatusBar ResizeSymbolStatusBar;
        public Borland.Vcl.TPanel ResizeSymbolPanel;
        public Borland.Vcl.TPanel ResizeSymbolPanel2;
        public TButton CancelButton;
        public TApplicationEvents ApplicationEvents;
        internal TBureauCheckListFrame FBureauCheckListFrame;
        internal string FLatestExceptionMessage;
        internal bool FIsLatestExceptionOfOleType;

        /// <summary>
        /// Pins the resize markers to the bottom-right corner of BottomPanel at show time.
        /// ResizeSymbolPanel sits 12 pixels higher and ResizeSymbolPanel2 sits 12 pixels further
        /// left.
        /// </summary>
        public void FormShow(object Sender)
        {
            ResizeSymbolStatusBar.Left = BottomPanel.Width - ResizeSymbolStatusBar.Width;
            ResizeSymbolStatusBar.Top = BottomPanel.Height - ResizeSymbolStatusBar.Height;
            ResizeSymbolPanel.Left = BottomPanel.Width - ResizeSymbolPanel.Width;
            ResizeSymbolPanel.Top = BottomPanel.Height - ResizeSymbolPanel.Height - 12;
            ResizeSymbolPanel2.Left = BottomPanel.Width - ResizeSymbolPanel2.Width - 12;
            ResizeSymbolPanel2.Top = BottomPanel.Height - ResizeSymbolPanel2.Height;
        }

        /// <summary>
        /// Only the latest exception is kept, because each call overwrites both the message and the
        /// type flag. Setting ModalResult ends the running ShowModal so that ShowDlg can inspect
        /// what was recorded.
        /// </summary>
        public void ApplicationEventsException(object Sender, Exception E)
        {
            FLatestExceptionMessage = E.Message;
            FIsLatestExceptionOfOleType = (E is EOleException);
            ModalResult = (TModalResult)Borland.Vcl.Units.Controls.mrCancel;
        }

        /// <summary>
        /// The frame gets no owner, so Destroy must free it. The callback is set before Init
        /// because Init invokes it to pick the starting operation type. MinWidth takes the form's
        /// designed Width at this point, so the dialog can't be made narrower than that.
        /// </summary>
        public TBureauCheckListForm(TBureauChecklistSettings aBureauChecklistSettings, TOnSelectSelectedOperationType OnSelectSelectedOperationType) : base(null)
        {
            FBureauCheckListFrame = new TBureauCheckListFrame(null);
            FBureauCheckListFrame.Parent = (this);
            FBureauCheckListFrame.Align = (TAlign.alClient);
            FBureauCheckListFrame.set_OnSelectSelectedOperationType(OnSelectSelectedOperationType);
            FBureauCheckListFrame.Init(aBureauChecklistSettings);
            Constraints.MinHeight = (TConstraintSize)276;
            Constraints.MinWidth = (TConstraintSize)Width;
            ClientHeight = 435;
            FLatestExceptionMessage = Borland.Vcl.Units.SysUtils.EmptyStr;
        }

        /// <summary>
        /// The Disposed_ flag makes a second call do nothing, and the frame is freed before the
        /// form's own teardown.
        /// </summary>
        public override void Destroy()
        {
            if (!(Disposed_))
            {
                FBureauCheckListFrame.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        [Browsable(false)]
        public string LatestExceptionMessage => FLatestExceptionMessage;

        [Browsable(false)]
        public bool IsLatestExceptionOfOleType => FIsLatestExceptionOfOleType;

        /// <summary>
        /// If the functionality state is 0, an error is shown and nothing opens. If Login fails,
        /// nothing opens and no message is shown. Non-OLE exceptions close the dialog without any
        /// message.
        /// </summary>
        public static void ShowDlg(TBureauChecklistSettings aBureauChecklistSettings, TOnSelectSelectedOperationType OnSelectSelectedOperationType = null)
        {
            if (((short)tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.GetFunctionalityState("ShowIKryss") == 0))
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 10998, NJServerConnectionStrings.Units.NJServerConnectionStrings.FunctionalityNotAvailableErrorStr, "", "");
            else
                if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.Login())
            {
                TBureauCheckListForm Dlg = new TBureauCheckListForm(aBureauChecklistSettings, OnSelectSelectedOperationType);

                try
                {
                    Dlg.ShowModal();

                    if (!string.IsNullOrEmpty(Dlg.LatestExceptionMessage) && Dlg.IsLatestExceptionOfOleType)
                    {
                        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekError, 10999, SysUtils.Format(NJServerConnectionStrings.Units.NJServerConnectionStrings.ReinitBureauInfoStr, new object[] { NJServerConnectionStrings.Units.NJServerConnectionStrings.NJBureauDBStr, Dlg.LatestExceptionMessage }), "", "");

                        TBureauFacadeHandler.GetInstance(TBureauFacadeHandler.MetaClass.Instance).InitTalk(true);
                        // ModalResult still holds the cancel set by the exception handler, so it
                        // is cleared before the same dialog is shown again. That dialog's frame is
                        // not reinitialised. The retry happens at most once, so a second failure
                        // just closes the dialog.
                        Dlg.ModalResult = (TModalResult)Borland.Vcl.Units.Controls.mrNone;
                        Dlg.ShowModal();
                    }
                }
                finally
                {
                    Dlg.Free();
                }
            }
        }
    }

}
