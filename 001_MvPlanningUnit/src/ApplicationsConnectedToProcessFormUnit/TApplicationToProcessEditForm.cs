/*
 * Lets the user pick, in a modal check list, which applications are connected to one process, and
 * writes the picks back into the shared applications grid. ShowDialog builds and frees its own
 * form. It adds one box per grid row, named from column 0 and checked when the process id is in
 * that row's column 2 connections string. On OK it rewrites each row's column 2 from its box.
 * FormCreate enlarges list rows on screens above 96 dpi.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MvCompanyDescriptionUnit;
using MvModelUnit;
using CYVEVIAMessagesUnit;
using BaseAppStorageUnit;
using MvUtilsUnit;

namespace ApplicationsConnectedToProcessFormUnit
{
	
	[TUnitNameAttribute("ApplicationsConnectedToProcessFormUnit")]
	public partial class TApplicationToProcessEditForm : TForm
	{
		
		public TCheckListBox ApplicationCheckListBox;
		
		public TLabel ApplicationToProcessLabel;
		
		public TButton OkButton;
		
		public TButton CancelButton;
		
		public TButton HelpButton;
		
		public void FormCreate(System.Object Sender) {
			// Scales the row height by screen dpi and rounds it, so a height of 16 at 144 dpi
			// becomes 16 / 96 * 144 = 24; at 96 dpi or below the designed height stays.
			if (Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96) {
				this.ApplicationCheckListBox.ItemHeight = (System.Int32)Convert.ChangeType(System.Math.Round(this.ApplicationCheckListBox.ItemHeight / 96d * Borland.Vcl.Units.Forms.Screen.PixelsPerInch), typeof(System.Int32));
			}
		}
		
		[TMethodAttribute(MethodKind.Class)]
		public static System.Boolean ShowDialog(TMetaClass Self, TBaseAppStorageUnit AppStorageUnit, [In]System.String ProcessId) {
			System.Boolean Result = false;
			TApplicationToProcessEditForm Dialog;
			TGridMd AppGrid;
			System.Int32 I = 0;
			System.String AppName;
			System.Boolean WantEffective;
			System.Int32 N1;
			System.Int32 N2;
			TStrMd S = null;
			System.String ConnectionsStr;
			System.Boolean AnsBool;
			System.Int32 N3;
			System.Int32 N4;
			Result = false;
			// Created with no owner, so the Free in the finally block releases it whether the
			// dialog ends by OK, Cancel or an exception.
			Dialog = new TApplicationToProcessEditForm(null);
			try {
				AppGrid = TInformationSystemCompanyDescriptionModel.GetApplicationGrid(TInformationSystemCompanyDescriptionModel.TApplicationGridMap.agmApplications, AppStorageUnit);
				if (AppGrid != null) {
					N2 = 0;
					N1 = AppGrid.RowCount() - 1;
					I = N2;
					if (N1 >= I) {
						N1 += 1;
						do {
							AppName = ((TStrMd)AppGrid.GetModel(0).GetModel(I)).Value;
							WantEffective = TMvUtil.ExistInList(ProcessId, ((TStrMd)AppGrid.GetModel(2).GetModel(I)).Value);
							Dialog.ApplicationCheckListBox.Items.Add(AppName);
							Dialog.ApplicationCheckListBox.set_Checked(I, WantEffective);
							I++;
						} while (I != N1);
					}
					// Any result other than OK leaves the grid untouched and returns false.
					if (Dialog.ShowModal() == Borland.Vcl.Units.Controls.mrOk) {
						N4 = 0;
						N3 = AppGrid.RowCount() - 1;
						I = N4;
						if (N3 >= I) {
							N3 += 1;
							do {
								AnsBool = Dialog.ApplicationCheckListBox.get_Checked(I);
								S = (TStrMd)AppGrid.GetModel(2).GetModel(I);
								ConnectionsStr = S.Value;
								// Every row's connections string is reassigned from its box state
								// and the process id, not only rows whose box changed.
								S.Value = TMvUtil.SetStrInList(AnsBool, ProcessId, ConnectionsStr);
								I++;
							} while (I != N3);
						}
						Result = true;
					}
				}
				else {
					// With no applications grid the dialog is never shown and the method returns
					// false.
					TMEPMessages.ErrMsg(TErrMsgKind.emkError, 1427, "Ingen applikation finns inlagd på sidan IT-sytem", "", "");
				}
			}
			finally {
				Dialog.Free();
			}
			return Result;
		}
		
		static TApplicationToProcessEditForm() {
			RuntimeHelpers.RunClassConstructor(typeof(ApplicationsConnectedToProcessFormUnit.Units.ApplicationsConnectedToProcessFormUnit).TypeHandle);
		}
		
		public TApplicationToProcessEditForm(System.ComponentModel.Component AOwner) : 
				base(AOwner)
		{
		}
		
		[TIdentifierAttribute("CreateNew")]
		public TApplicationToProcessEditForm(System.ComponentModel.Component AOwner, [DefaultParameterValueAttribute(0)] System.Int32 Dummy, [In, DefaultParameterValueAttribute(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 BorderIcons) : 
				base(AOwner, Dummy, BorderIcons)
		{
		}
	}
}
