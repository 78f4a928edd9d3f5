/*
 * Lists the controls of one process in a draw grid and lets the user add, change and delete them.
 * Row 0 is a header and grid row N shows control N-1, so every handler indexes FProcessMd with Row
 * - 1. New and Change open the single-control dialog, which edits the models in place, and Delete
 * removes a control by its id. Column 2 shows how many WCGWs of the process refer to each control.
 * ShowDialog must set FProcessMd before the form is shown, because FormShow and the paint handler
 * read it.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using MvAuditStepModelsUnit;
using MvModelUnit;
using AuditBasicUnit;
using BaseAppStorageUnit;
using ActionControlFormUnit;
using HelpSystemUnit;
using ScaleUtilsUnit;

namespace ActionControlListFormUnit
{
	[global::Borland.Delphi.TUnitName("ActionControlListFormUnit")]
	public partial class TActionControlListForm : TForm
	{
		public TButton ChangeButton;

		public TButton DeleteButton;

		public TButton CloseButton;

		public TButton NewButton;

		public TDrawGrid DrawGrid;

		public TImageList ImageList;

		public TButton HelpButton;

		public TShape Shape1;

		internal TBaseAppStorageUnit FAppStorageUnit;

		/// <summary>
		/// The process whose control list is shown. It is assigned by ShowDialog before ShowModal,
		/// and every edit goes straight into this model.
		/// </summary>
		internal TProcessMd FProcessMd;

		public void NewButtonClick(System.Object Sender)
		{
			// The new control gets a fresh id and joins the process only if the dialog returns OK.
			// On cancel it is freed here because nothing else holds it.
			TCtrlMd CtrlMd = new TCtrlMd(TAuditBasic.CreateGUID(false), "", true, false, TTypeOfControl.tocBlank, false, "");
			if (TActionControlForm.ShowDialog(TActionControlForm.ModuleClass.Instance, FAppStorageUnit, FProcessMd, CtrlMd))
			{
				FProcessMd.GetCtrlListMd().AddModel(CtrlMd, true);
				// The row count is the control count plus one for the header. For example, 3
				// controls give 4 rows.
				DrawGrid.RowCount = FProcessMd.CtrlCount + 1;
				DrawGrid.Invalidate();
			}
			else
			{
				CtrlMd.Free();
			}
		}

		public void ChangeButtonClick(System.Object Sender)
		{
			TCtrlMd CtrlMd;
			// Row 0 is the header. When the process has no controls the grid still shows one blank
			// row, so the count check stops Row 1 from indexing an empty list.
			if (DrawGrid.Row > 0 && FProcessMd.CtrlCount > 0)
			{
				CtrlMd = FProcessMd[DrawGrid.Row - 1];
				if (TActionControlForm.ShowDialog(TActionControlForm.ModuleClass.Instance, FAppStorageUnit, FProcessMd, CtrlMd))
				{
					DrawGrid.Invalidate();
				}
			}
		}

		public void DeleteButtonClick(System.Object Sender)
		{
			if (DrawGrid.Row > 0 && FProcessMd.CtrlCount > 0)
			{
				FProcessMd.DeleteControl(FProcessMd[DrawGrid.Row - 1].Id);
				// The grid never drops below 2 rows, so one blank data row stays under the header.
				// For example, deleting the only control leaves RowCount at 2, and row 1 then
				// paints empty because ARow is greater than CtrlCount.
				if (DrawGrid.RowCount > 2)
				{
					DrawGrid.RowCount = DrawGrid.RowCount - 1;
				}
				DrawGrid.Invalidate();
			}
		}

		public void DrawGridDrawCell(System.Object Sender, int ACol, int ARow, TRect Rect, 
			TGridDrawState State)
		{
			TCanvas Canvas = ((TDrawGrid) Sender).Canvas;
			bool LIsOn;
			string LText = "";
			TCtrlMd LCtrlMd;
			// The header cells get their captions from message ids: column 0 uses 1346, column 1
			// uses 1347 and column 2 uses 1348.
			if (ARow == 0)
			{
				Canvas.FillRect(Rect);
				switch (ACol)
				{
					case 0:
						 {
							LText = TAuditBasic.GetMsgText(1346);
							break;
						}
					case 1:
						 {
							LText = TAuditBasic.GetMsgText(1347);
							break;
						}
					case 2:
						 {
							LText = TAuditBasic.GetMsgText(1348);
							break;
						}
				} // switch
				Canvas.TextOut(Rect.Left + 4, Rect.Top + 2, LText);
				return ;
			}
			// Rows past the last control, such as the placeholder row when the list is empty,
			// paint as empty text with the off image.
			if (ARow <= FProcessMd.CtrlCount)
			{
				LCtrlMd = FProcessMd[ARow - 1];
				switch (ACol)
				{
					case 1:
						 {
							LText = LCtrlMd.Text;
							break;
						}
					case 2:
						 {
							LText = Borland.Vcl.Units.SysUtils.IntToStr(GetNoOfWcgws(this, LCtrlMd));
							break;
						}
				} // switch
				LIsOn = LCtrlMd.IsOn;
			}
			else
			{
				LText = "";
				LIsOn = false;
			}
			// Column 0 shows image index 1 for a control that is on and index 0 for one that is
			// off. The other columns show text.
			if (ACol != 0)
			{
				Canvas.TextOut(Rect.Left + 4, Rect.Top + 2, LText);
			}
			else
			{
				// Above 96 DPI, the images are drawn from a copy of the image list scaled by
				// PixelsPerInch / 96. For example, 144 DPI gives a factor of 1.5.
				if (Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96)
				{
					var tmpImageList = TScaleUtils.ScaleImageList(TScaleUtils.he.bok, ImageList, System.Convert.ToDouble(Borland.Vcl.Units.Forms.Screen.PixelsPerInch) / 96, 1, TColor.clWindow);
						tmpImageList.Draw(Canvas, Rect.Left + 4, Rect.Top + 2, (LIsOn?1:0), true);
				}
				else
				{
					ImageList.Draw(Canvas, Rect.Left + 4, Rect.Top + 2, (LIsOn?1:0), true);
				}
			}
		}

		/// <summary>
		/// Sets at least 2 rows so a blank data row exists even when the process has no controls.
		/// The column widths are set for 96 DPI and scaled afterwards.
		/// </summary>
		public void FormShow(System.Object Sender)
		{
			if (FProcessMd.CtrlCount > 0)
			{
				DrawGrid.RowCount = FProcessMd.CtrlCount + 1;
			}
			else
			{
				DrawGrid.RowCount = 2;
			}
			DrawGrid.ColCount = 3;
			DrawGrid.set_ColWidths(0, 20);
			DrawGrid.set_ColWidths(1, 500);
			DrawGrid.set_ColWidths(2, 60);
			if (Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96)
			{
				DrawGrid.Canvas.Font = DrawGrid.Font;
				// The row height follows the grid font's text height plus 4 pixels of padding.
				DrawGrid.DefaultRowHeight = DrawGrid.Canvas.TextHeight("Ay") + 4;
				// Each width is scaled by PixelsPerInch / 96 and rounded. For example, at 120 DPI
				// column 1 grows from 500 to 625.
				DrawGrid.set_ColWidths(0, System.Convert.ToInt32(Math.Round(DrawGrid.get_ColWidths(0) / System.Convert.ToDouble(96) * Borland.Vcl.Units.Forms.Screen.PixelsPerInch)));
				DrawGrid.set_ColWidths(1, System.Convert.ToInt32(Math.Round(DrawGrid.get_ColWidths(1) / System.Convert.ToDouble(96) * Borland.Vcl.Units.Forms.Screen.PixelsPerInch)));
				DrawGrid.set_ColWidths(2, System.Convert.ToInt32(Math.Round(DrawGrid.get_ColWidths(2) / System.Convert.ToDouble(96) * Borland.Vcl.Units.Forms.Screen.PixelsPerInch)));
			}
		}

		public void HelpButtonClick(System.Object Sender)
		{
			THelpSystem.ShowHelp("ActionControlList_DLG");
		}

		public void FormKeyDown(System.Object Sender, ref ushort Key, TShiftState Shift)
		{
			if (Key == 112 && Shift == default(TShiftState))
			{
				HelpButtonClick(Sender);
			}
		}

		/// <summary>
		/// Returns nothing because every change has already been applied to ProcessMd while the
		/// dialog was open.
		/// </summary>
		[global::Borland.Delphi.TMethod(4)]
		public static void ShowDialog(ModuleClass Self, TBaseAppStorageUnit AppStorageUnit, TProcessMd ProcessMd)
		{
			TActionControlListForm ActionControlListForm = new TActionControlListForm(null);
			try
			{
				ActionControlListForm.FAppStorageUnit = AppStorageUnit;
				ActionControlListForm.FProcessMd = ProcessMd;
				ActionControlListForm.ShowModal();
			}
			finally
			{
				ActionControlListForm.Free();
			}
		}

		public TActionControlListForm(System.ComponentModel.Component AOwner):base(AOwner)
		{
		}

		[global::Borland.Delphi.TIdentifier("CreateNew")]
		public TActionControlListForm(System.ComponentModel.Component AOwner, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a):base(AOwner, Dummy, a)
		{
		}

		/// <summary>
		/// Counts the WCGWs of the process whose CtrlRefs list contains this control's id. When the
		/// process has no WCGWs the loop is skipped and the count is 0.
		/// </summary>
		private static int GetNoOfWcgws([global::System.Runtime.InteropServices.In] TActionControlListForm Self, TCtrlMd CtrlMd)
		{
			int result = 0;
			int J;
			int LTom;
			int LStart;
			LTom = Self.FProcessMd.WcgwCount - 1;
			LStart = 0;
			J = LStart;

			if (J <= LTom)
			{
				do
				{
					if (Self.FProcessMd.get_Wcgws(J).CtrlRefs.IndexOf(CtrlMd.Id) >= 0)
					{
						result++;
					}
					J++;
				}
				while (J != LTom + 1);
			}

			return result;
		}
	}
}
