using System.Data.Common;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace BureauNotesFormUnit
{
  /// <remarks>Implements the GUI for editing notes for a BureauCheckList item</remarks>
  [Borland.Delphi.TUnitName("BureauNotesFormUnit")]
  public partial class TBureauNotesForm : Borland.Vcl.TForm
  {
        // _document_summary: 'Implements the GUI for editing notes for a BureauCheckList item'
        
        /// <summary>Bottom panel</summary>
        public Borland.Vcl.TPanel BottomPanel;
        public Borland.Vcl.TBevel BottomPanelSeparatorBevel;
        /// <summary>Used to fill space between bottom panel and the edge of the form. Also
        /// to allow the form to be resized when this is not shown.</summary>
        public Borland.Vcl.TStatusBar ResizeSymbolStatusBar;
        public Borland.Vcl.TPanel ResizeSymbolPanel;
        /// <summary>Used to "paint" resize symbol to the right of it due to limitations of the
        /// StatusPanel in Delphi 6</summary>
        /// <remarks>We want transparent color so that we get space below the symbol</remarks>
        public Borland.Vcl.TPanel ResizeSymbolPanel2;
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        /// <summary>Frame used to show comments about a selected operation</summary>
        internal BureauNotesFrameUnit.TBureauNotesFrame FBureauNotesFrame;
        /// <summary>Initialize some GUI variable on loading</summary>
        /// <param name="Sender">unused</param>
        public void FormShow(object Sender)
        {
            //Put the fill panels where they should be
            ResizeSymbolStatusBar.Left = this.BottomPanel.Width - this.ResizeSymbolStatusBar.Width;
            // The status bar sits flush in the bottom right corner of the bottom panel, so it
            // follows the panel size read at show time rather than design-time coordinates.
            ResizeSymbolStatusBar.Top = this.BottomPanel.Height - this.ResizeSymbolStatusBar.Height;
            ResizeSymbolPanel.Left = this.BottomPanel.Width - this.ResizeSymbolPanel.Width;
            // Lifted 12 pixels above the bottom edge, while ResizeSymbolPanel2 is moved 12 pixels
            // left of the right edge; with a 100 by 40 panel and 20 by 20 fill panels this gives
            // Left 80, Top 8 and Left 68, Top 20.
            ResizeSymbolPanel.Top = this.BottomPanel.Height - this.ResizeSymbolPanel.Height - 12;
            ResizeSymbolPanel2.Left = this.BottomPanel.Width - this.ResizeSymbolPanel2.Width - 12;
            ResizeSymbolPanel2.Top = this.BottomPanel.Height - this.ResizeSymbolPanel2.Height;
        }

        /// <summary>Creates the form</summary>
        /// <param name="Operation">Operation or check item that is commented</param>
        public TBureauNotesForm(BureauCheckListFrameUnit.TOperationBase Operation, bool IsOperation)
          : base(null)
        {
            // The frame is created with no owner, so Destroy frees it explicitly.
            FBureauNotesFrame = new BureauNotesFrameUnit.TBureauNotesFrame(null);
            // Init runs before the frame is parented and aligned, so the memo text is already
            // loaded from the operation when the form first lays out.
            FBureauNotesFrame.Init(Operation);
            FBureauNotesFrame.Parent = this;
            FBureauNotesFrame.Align = TAlign.alClient;
            // Focus starts in the memo so the operator can type the note at once.
            this.ActiveControl = FBureauNotesFrame.NotesMemo;
            //When initially resized by operator there is a minimum size
            this.Constraints.MinWidth = this.Width;
            this.Constraints.MinHeight = this.Height;
            // The caption names the step or the check item depending on IsOperation.
            this.Caption = "Kommentera " + Borland.Vcl.Units.StrUtils.IfThen(IsOperation, "moment", "kontrollpunkt");
        }

        /// <summary>Preserves lifetime of the form. Cleans up</summary>
        public override void Destroy()
        {
            // Guarded so a second Destroy neither frees the frame twice nor repeats the base
            // teardown.
            if (!Disposed_)
            {
                FBureauNotesFrame.Free();
                base.Destroy();
                Disposed_ = true;
            };
        }

        /// <summary>Opens the form as a dialog box storing the comment in the operation in case of success.</summary>
        /// <param name="Self">Mangled name of method see respective units interface part for intended class</param>
        /// <returns>Indicates success</returns>
        [Borland.Delphi.TMethod(4)]
        public static bool ShowDlg(df Self, BureauCheckListFrameUnit.TOperationBase Operation, bool IsOperation)
        {
          // False both on Cancel and when the frame refuses to save, so callers treat any false as
          // "comment unchanged".
          bool Result = false;
          var Form = new TBureauNotesForm(Operation, IsOperation);
          try {
            if (Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
            {
              // The comment is copied to the operation only after SaveValues accepts it; on Cancel
              // or a failed save the operation keeps its old comment.
              Result = Form.FBureauNotesFrame.SaveValues();
              if (Result)
                Operation.Comment = Form.FBureauNotesFrame.Comment;
            }
          }
          finally {
            // Freed in finally so the form and its frame are released even if ShowModal or
            // SaveValues throws.
            Form.Free();
          }
          return Result;
        }
        static TBureauNotesForm()
        {
          //ZInitialization
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.BureauNotesFormUnit).TypeHandle);
        }

        /// <summary>Initializes an instance of the class</summary>
        /// <remarks>This constructor should not be used. Instead use method Create.</remarks>
        [TIdentifier("CreateNew")]
        public TBureauNotesForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Options) : base(AOwner, Dummy, Options)
        {
        }
  }
}
