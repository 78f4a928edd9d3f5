/*
 * Modal form that takes its title and modal result from the view manager in CYVEVIAViewManager and
 * sizes itself to the view when shown. The two handler methods set Caption and ModalResult. The
 * form exposes the manager through IMEPViewManagerForm.
 */
using Borland.Vcl;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Delphi;
using System.Windows.Forms.VisualStyles;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using DataModelTypes;


namespace DelfViewModalFormUnit
{
	[TUnitNameAttribute("DelfViewModalFormUnit")]
	public class TDelfViewModalForm : TForm, IMEPViewManagerForm
	{
		public ValsaRen.TMEPViewManager CYVEVIAViewManager;
		/// <summary>
		/// In the VCL, setting a non-zero ModalResult on a modally shown form closes it, so this
		/// ends the modal loop with the given result.
		/// </summary>
		public void CYVEVIAViewManagerCloseModal([In] ValsaRen.TMEPViewManager Sender, [In] TModalResult aModalResult)
		{
			base.ModalResult = aModalResult;
		}
		public void CYVEVIAViewManagerUpdateTitle([In] ValsaRen.TMEPViewManager Sender, [In] string aTitle)
		{
			base.Caption = aTitle;
		}
		internal object GetViewManager()
		{
			return this.CYVEVIAViewManager;
		}
		object DataModelTypes.IMEPViewManagerForm.GetViewManager()
		{
			return this.GetViewManager();
		}
		/// <summary>
		/// base.DoShow runs first, so OnShow handlers see the form before the view adjusts its
		/// size.
		/// </summary>
		protected internal override void DoShow()
		{
			base.DoShow();
			// Only views whose instance is a TDelfView get resized; other views keep the form's
			// design size. CYVEVIAViewManager must be assigned before the form is shown.
			if (this.CYVEVIAViewManager.View != null && this.CYVEVIAViewManager.View.GetInstance() is DelfViewUnit.TDelfView)
			{
				((DelfViewUnit.TDelfView)this.CYVEVIAViewManager.View.GetInstance()).AdjustModalFormSize(this, 0, 0, 0, 0);
			}
		}
		static TDelfViewModalForm()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DelfViewModalFormUnit.Units.DelfViewModalFormUnit).TypeHandle);
		}
		public TDelfViewModalForm(Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// CreateNew variant of the constructor; Dummy and AMetaClass go straight to the base.
		/// </summary>
		[TIdentifierAttribute("CreateNew")]
		public TDelfViewModalForm([In] Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310)0)] TCustomForm.__n0be0df517a220723ab663310 AMetaClass) : base(AOwner, Dummy, AMetaClass)
		{
		}
	}
}
