/*
 * Shows a Windows Forms message box for a request made with the Borland.Vcl dialog types and
 * returns a numeric code for the button pressed. SetDlgType turns the dialog type into an icon and
 * a fixed caption, each AuMessageDlg overload settles which MessageBoxButtons to show, and
 * LocalShow displays the box and maps its DialogResult to the code. Neither overload uses HelpCtx.
 * The static constructor first runs the class constructors of the listed units, then init.
 */
#pragma warning disable 1591

namespace AuditMessageDlg
{
	namespace Units
	{
		using System.Windows.Forms;
		using System.Runtime.CompilerServices;
		using System.Runtime.InteropServices;
		using Borland.Delphi;
		using Borland.Vcl;

		public sealed class AuditMessageDlg
		{
			#region Static AuditMessageDlg constructor

			static AuditMessageDlg()
			{
				// RunClassConstructor runs a type's static constructor at most once; for a type
				// already initialized, or one whose constructor is already running on this thread,
				// such as this class itself, it returns at once.
				RuntimeHelpers.RunClassConstructor(typeof(AuditMessageDlg).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
				init();
			}
			
			#endregion
			
			/// <summary>
			/// Both output values are reset first, so a dialog type not matched by the switch
			/// yields no icon and an empty caption.
			/// </summary>
			internal static void SetDlgType(TMsgDlgType DlgType, ref MessageBoxIcon Icon, ref string Caption)
			{
				Caption = "";
				Icon = MessageBoxIcon.None;
				switch (DlgType)
				{
					case TMsgDlgType.mtWarning :
						Icon = MessageBoxIcon.Warning;
						Caption = "Varning";
						break;
					
					case TMsgDlgType.mtError :
						Icon = MessageBoxIcon.Error;
						Caption = "Fel";
						break;
					
					case TMsgDlgType.mtInformation :
						Icon = MessageBoxIcon.Information;
						Caption = "Information";
						break;
					
					case TMsgDlgType.mtConfirmation :
						Icon = MessageBoxIcon.Question;
						Caption = "Frågor";
						break;
				}
			}
			
			
			/// <summary>
			/// Returns 1 to 7 by the mapping below; any other result, such as DialogResult.None,
			/// gives 1, the same as OK, so callers cannot tell the two apart.
			/// </summary>
			internal static ushort LocalShow(string Msg, string Caption, MessageBoxButtons LocalButtons, MessageBoxIcon Icon)
			{
				ushort Result = 0;
				switch (System.Windows.Forms.MessageBox.Show(Msg, Caption, LocalButtons, Icon))
				{
					case DialogResult.Yes:
						Result = 6;
						break;
					
					case DialogResult.No:
						Result = 7;
						break;
					
					case DialogResult.Cancel:
						Result = 2;
						break;
					
					case DialogResult.OK:
						Result = 1;
						break;
					
					case DialogResult.Abort:
						Result = 3;
						break;
					
					case DialogResult.Retry:
						Result = 4;
						break;
					
					case DialogResult.Ignore:
						Result = 5;
						break;
					
					default :
						Result = 1;
						break;
				}
				
				return Result;
			}
			
			
			/// <summary>
			/// Passes the given MessageBoxButtons straight through; only the icon and caption come
			/// from DlgType.
			/// </summary>
			public static ushort AuMessageDlg([In] string Msg, TMsgDlgType DlgType, MessageBoxButtons Buttons, int HelpCtx)
			{
				MessageBoxIcon Icon = default(MessageBoxIcon);
				string Caption = null;
				SetDlgType(DlgType, ref Icon, ref Caption);
				
				return LocalShow(Msg, Caption, Buttons, Icon);
			}
			
			
			public static ushort AuMessageDlg([In] string Msg, TMsgDlgType DlgType, TMsgDlgBtn[] Buttons, int HelpCtx)
			{
				// The method reads only this copy; a null array stays null and counts as empty
				// below.
				if (Buttons != null) Buttons = (TMsgDlgBtn[]) Buttons.Clone();
				bool mbYes, mbNo, mbOK, mbCancel, mbAbort, mbRetry, mbIgnore;
				int ButCnt;
				int I;
				
				MessageBoxIcon Icon = default(MessageBoxIcon);
				string Caption = null;
				SetDlgType(DlgType, ref Icon, ref Caption);
				mbYes = false;
				mbNo = false;
				mbOK = false;
				mbCancel = false;
				mbAbort = false;
				mbRetry = false;
				mbIgnore = false;
				
				// ButCnt counts matched entries, not distinct buttons: [mbYes, mbYes] gives 2 with
				// only mbYes set, and entries matching no case are not counted.
				ButCnt = 0;
				// Count is 0 for a null array, so LastIndex becomes -1 and the loop below is
				// skipped.
				int Count = (Buttons != null ? Buttons.Length : 0);
				int LastIndex = Count - 1;
				int FirstIndex = 0;
				if (FirstIndex <= LastIndex) 
				{
					LastIndex++;
					for (I = FirstIndex; I != LastIndex; I++)
					{
						switch (Buttons[I])
						{
							
							case TMsgDlgBtn.mbYes :
								mbYes = true;
								ButCnt++;
								break;
							
							case TMsgDlgBtn.mbNo :
								mbNo = true;
								ButCnt++;
								break;
							
							case TMsgDlgBtn.mbOK :
								mbOK = true;
								ButCnt++;
								break;
							
							case TMsgDlgBtn.mbCancel :
								mbCancel = true;
								ButCnt++;
								break;
							
							case TMsgDlgBtn.mbAbort :
								mbAbort = true;
								ButCnt++;
								break;
							
							case TMsgDlgBtn.mbRetry :
								mbRetry = true;
								ButCnt++;
								break;
							
							case TMsgDlgBtn.mbIgnore :
								mbIgnore = true;
								ButCnt++;
								break;
						}
					}
				}
				
				// OK is kept when no rule below matches, for example [mbAbort, mbRetry] or an
				// empty array.
				MessageBoxButtons LocalButtons = MessageBoxButtons.OK;
				// The operators & and | bind tighter than && and ||, so this reads (two entries,
				// Yes and No) or (one entry, Yes or No): [mbNo] alone still shows both Yes and No.
				if ((ButCnt == 2) & (mbYes) && (mbNo != false) || (ButCnt == 1) && (mbYes) | (mbNo))
					LocalButtons = MessageBoxButtons.YesNo;
				else if ((ButCnt == 2) & (mbYes) && (mbCancel != false) || (ButCnt == 3) & (mbYes) && (mbNo != false) && (mbCancel != false))
					LocalButtons = MessageBoxButtons.YesNoCancel;
				else if ((ButCnt == 2) & (mbOK) && (mbCancel != false))
					LocalButtons = MessageBoxButtons.OKCancel;
				else if ((ButCnt == 2) & (mbYes))
				{
					if (mbCancel) LocalButtons = MessageBoxButtons.YesNoCancel;
				}
				
				return LocalShow(Msg, Caption, LocalButtons, Icon);
			}
			
			#region AuditMessageDlg declarations
			
			#region AuditMessageDlg init
			
			/// <summary>
			/// Called last by the static constructor, after every listed unit is initialized; its
			/// body is empty.
			/// </summary>
			public static void init()
			{
				
			}
			#endregion
			#endregion
		}
	}
	#pragma warning restore 1591
}
#pragma warning restore 1591
