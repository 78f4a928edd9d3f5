/*
 * Shows a modal dialog for editing a folder path, with a folder browser button, F1 help and a
 * resize grip that only changes the width. Execute builds the form, seeds the edit box, the
 * create-directory flag and an optional approval callback, runs ShowModal and copies the text back
 * only on mrOk. OKButtonClick checks the text before the dialog may close: it corrects the path,
 * optionally creates the folder and consults the callback. Whenever a step fails it resets
 * ModalResult to mrNone.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SimpleObjects;
using StructuredInfoUnit;
using HelpSystemUnit;
using ShowPathUnit;
using CYVEVIAMessagesUnit;
using CyveviaSystemUtils;

namespace EditPathDlgUnit
{
    [TUnitNameAttribute("EditPathDlgUnit")]
    public class TChangePathForm : TForm
    {
        private const ushort VK_F1 = 112;

        public TEdit PathEdit;
        public TButton OKButton;
        public TButton CancelButton;
        public TSpeedButton OpenFolderDlgSpeedButton;
        public TButton HelpButton;
        public TStatusBar ResizeSymbolStatusBar;
        public TPanel ResizeSymbolPanel;
        public TPanel ResizeSymbolPanel2;
        /// <summary>
        /// When set, a path that CorrectPath rejects is created with ForceDirectories instead of
        /// being reported as invalid.
        /// </summary>
        internal bool FCreateDirIfNotExists;
        internal TApprovePathFunction FApprovePathFunction;
        /// <summary>
        /// Form height captured in FormShow; it stays 0 until the form has been shown.
        /// </summary>
        internal int FMinAndMaxHeight;

        public void OKButtonClick(Object Sender)
        {
            {
                // var
                string Path;
                bool Created;

                // A trailing delimiter is added before correction, so C:\Temp reaches CorrectPath
                // as C:\Temp\.
                Path = SysUtils.IncludeTrailingPathDelimiter(PathEdit.Text);

                // Comparing with the empty string only tests for empty text. CorrectPath may
                // rewrite Path through its ref parameter, and that corrected form is written back
                // to the edit box.
                if (((System.String.Compare(PathEdit.Text, "", true) != 0) && CyveviaSystemUtils.TFileUtils.CorrectPath(ref Path)))
                {
                    PathEdit.Text = Path;

                    if (((get_ApprovePathFunction() != null) && (!get_ApprovePathFunction().Invoke(Path))))
                    {
                        PathEdit.SetFocus();
                        // Resetting ModalResult to mrNone keeps the modal loop from ending, so the
                        // user stays in the dialog with focus on the path.
                        ModalResult = TModalResult.mrNone;
                    }
                }
                else
                    if ((CreateDirIfNotExists && (System.String.Compare(PathEdit.Text, "", true) != 0)))
                    {
                        // Path is rebuilt from the edit text because the failed CorrectPath call
                        // received it by ref and may have changed it.
                        Path = SysUtils.IncludeTrailingPathDelimiter(PathEdit.Text);
                        try
                        {
                            // Any exception from ForceDirectories counts as a failed creation, so
                            // it ends in the error message instead of escaping the click handler.
                            Created = FileCtrl.ForceDirectories(Path);
                        }
                        catch (System.Exception)
                        {
                            Created = false;
                        }

                        if ((!Created))
                        {
                            TMEPMessages.ErrMsg(TErrMsgKind.thrmkError, 2110, SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.EditPathDlgUnit), "EditPathDlgUnit:cPathCouldNotBeCreated"), new System.Object[] {Path}), "", "");
                            PathEdit.SetFocus();
                            ModalResult = TModalResult.mrNone;
                        }
                        else
                        {
                            TMEPMessages.ErrMsg(TErrMsgKind.thrmkInformation, 2102, SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.EditPathDlgUnit), "EditPathDlgUnit:cPathWasSuccessfullyCreated"), new System.Object[] {Path}), "", "");
                            PathEdit.Text = Path;

                            // A folder that was just created still goes through the approval
                            // callback. If the callback rejects it, the folder stays on disk and
                            // the dialog stays open.
                            if (((get_ApprovePathFunction() != null) && (!get_ApprovePathFunction().Invoke(Path))))
                            {
                                PathEdit.SetFocus();
                                ModalResult = TModalResult.mrNone;
                            }
                        }
                    }
                    else
                    {
                        // Reached for empty text, or for a path that CorrectPath rejects while
                        // directory creation is off.
                        TMEPMessages.ErrMsg(TErrMsgKind.thrmkError, 2100, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Units.EditPathDlgUnit), "EditPathDlgUnit:cInvalidPathSelected"), "", "");
                        PathEdit.SetFocus();
                        ModalResult = TModalResult.mrNone;
                    }
            }
        }

        public void HelpButtonClick(Object Sender)
        {
            THelpSystem.ShowHelp("EditPath");
        }

        public void FormShow(Object Sender)
        {
            // FormConstrainedResize uses the stored height as both minimum and maximum, so only
            // the width can change afterwards.
            FMinAndMaxHeight = Height;

            // The status bar and both panels are pinned to the bottom-right corner. With a
            // ClientWidth of 400 and a 20-wide panel, Left is 380. ResizeSymbolPanel sits 12
            // pixels above the bottom edge and ResizeSymbolPanel2 sits 12 pixels left of the right
            // edge.
            ResizeSymbolStatusBar.Left = (ClientWidth - ResizeSymbolStatusBar.Width);
            ResizeSymbolStatusBar.Top = (ClientHeight - ResizeSymbolStatusBar.Height);
            ResizeSymbolPanel.Left = (ClientWidth - ResizeSymbolPanel.Width);
            ResizeSymbolPanel.Top = ((ClientHeight - ResizeSymbolPanel.Height) - 12);
            ResizeSymbolPanel2.Left = ((ClientWidth - ResizeSymbolPanel2.Width) - 12);
            ResizeSymbolPanel2.Top = (ClientHeight - ResizeSymbolPanel2.Height);
        }

        public void FormKeyDown(Object Sender, ref ushort Key, TShiftState Shift)
        {
            // An empty TShiftState means F1 was pressed with no Shift, Ctrl or Alt held; F1 with
            // any modifier shows no help.
            if (((Key == VK_F1) && (Shift == new TShiftState())))
            {
                HelpButtonClick(Sender);
            }
        }

        public void OpenFolderDlgSpeedButtonClick(Object Sender)
        {
            {
                // var
                string Directory;

                // Environment variables in the typed text are expanded before it is handed to the
                // folder browser. A chosen folder is stored without its trailing delimiter, which
                // OKButtonClick adds back.
                Directory = PathEdit.Text;
                TFileUtils.ExpandEnvironmentVariable(ref Directory);

                if (TShowPath.ShowPathDlgBox(ref Directory, ""))
                {
                    PathEdit.Text = SysUtils.ExcludeTrailingPathDelimiter(Directory);
                }
            }
        }

        public void FormConstrainedResize(Object Sender, ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight)
        {
            // Both height limits take the value FormShow stored, so vertical resizing is blocked;
            // before the first show that value is 0.
            MinWidth = 259;
            MinHeight = FMinAndMaxHeight;
            MaxWidth = 1200;
            MaxHeight = FMinAndMaxHeight;
        }

        public TChangePathForm(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }

        /// <summary>
        /// Path is replaced only when the dialog closes with mrOk, after OKButtonClick has accepted
        /// and possibly rewritten the text. On any other result Path keeps its input and false is
        /// returned. The form is freed in the finally block even if ShowModal throws.
        /// </summary>
        public static bool Execute(ref string Path, System.ComponentModel.Component Owner, bool CreateDirIfNotExists, [DefaultParameterValue(null)] TApprovePathFunction ApprovePathFunction)
        {
            {
                // var
                TChangePathForm EditPathForm;

                EditPathForm = new TChangePathForm(Owner);
                try
                {
                    EditPathForm.PathEdit.Text = Path;
                    EditPathForm.CreateDirIfNotExists = CreateDirIfNotExists;

                    EditPathForm.set_ApprovePathFunction(ApprovePathFunction);

                    bool result = false;

                    if ((EditPathForm.ShowModal() == (int)TModalResult.mrOk))
                    {
                        Path = EditPathForm.PathEdit.Text;
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    return result;
                }
                finally
                {
                    EditPathForm.Free();
                }
            }
        }

        static TChangePathForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Units.EditPathDlgUnit).TypeHandle);
        }

        /// <summary>
        /// Constructor exposed under the identifier CreateNew; Dummy and Reserved are passed
        /// straight to the base constructor.
        /// </summary>
        [TIdentifierAttribute("CreateNew")]
        public TChangePathForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] [In] TCustomForm.__n0be0df517a220723ab663310 Reserved)
            : base(AOwner, Dummy, Reserved)
        {
        }

        [System.ComponentModel.Browsable(false)]
        public bool CreateDirIfNotExists
        {
            get
            {
                return FCreateDirIfNotExists;
            }

            set
            {
                FCreateDirIfNotExists = value;
            }
        }

        /// <summary>
        /// Synchronized locks on the form instance, so reads and writes of the callback from
        /// different threads do not interleave.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TApprovePathFunction get_ApprovePathFunction()
        {
            return FApprovePathFunction;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_ApprovePathFunction(TApprovePathFunction Value)
        {
            FApprovePathFunction = Value;
        }

        /// <summary>
        /// Adding a handler replaces any earlier one instead of chaining it. Removing a handler
        /// clears the callback only if the removed delegate equals the stored one.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TApprovePathFunction ApprovePathFunction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_ApprovePathFunction(value);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FApprovePathFunction == value)
                {
                    set_ApprovePathFunction(null);
                }
            }
        }
    }
}
