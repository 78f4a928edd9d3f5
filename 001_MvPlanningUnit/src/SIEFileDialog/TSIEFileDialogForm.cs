/*
 * Declares a form holding two buttons, a check box, labels, shapes and a panel set up by the form
 * designer; the class adds nothing beyond its constructors and an empty key handler.
 */
namespace SIEFileDialog
{
	using AuditAppUnit.Units;
	using AuditStorageUnit;
	using BaseAppStorageUnit;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using RePaths.Units;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	
	[TUnitName("SIEFileDialog")]
	public class TSIEFileDialogForm : TForm
	{
		/* IDE-managed Components */
		public TButton JaButton;
		public TButton NejButton;
		public TCheckBox CheckSIEFileCheckBox;
		public TLabel RecentFileLabel;
		public TLabel NewFileLabel;
		public TLabel RecentFileLabel2;
		public TLabel NewFileLabel2;
		public TShape Shape7;
		public TPanel Panel1;
		public TLabel Label1;
		public TShape Shape1;
		/// <summary>
		/// The handler has an empty body, so it ignores the key and shift state.
		/// </summary>
		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
		}
		
		public TSIEFileDialogForm(Component AOwner) : 
			base(AOwner)
		{
		}
		
		/// <summary>
		/// Passes the owner and both extra arguments to the base constructor unchanged.
		/// </summary>
		[TIdentifier("CreateNew")]
		public TSIEFileDialogForm(Component AOwner, [Optional, DefaultParameterValue(0)] int Dummy, [In, Optional, DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a) : 
			base(AOwner, Dummy, a)
		{
		}
		
	}
	

}
