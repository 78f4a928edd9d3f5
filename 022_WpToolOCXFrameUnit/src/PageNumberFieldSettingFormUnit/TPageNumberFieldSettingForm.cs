/*
 * A modal dialog in which the user edits a single page-number format string. Execute creates the
 * form, seeds the edit through Init and shows it modally; it copies the edit back only when the
 * dialog closes with mrOk.
 */
namespace PageNumberFieldSettingFormUnit
{
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using System.Runtime.InteropServices;
    
    [Borland.Delphi.TUnitName("PageNumberFieldSettingFormUnit")]
    public class TPageNumberFieldSettingForm : Borland.Vcl.TForm
    {
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TEdit FormatEdit;
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TPanel Panel1;
        public Borland.Vcl.TLabel Label2;
        public Borland.Vcl.TLabel Label3;
        
        internal void Init(string aFormat)
        {
            FormatEdit.Text = aFormat;
        }
        
        internal void GetData(ref string aFormat)
        {
            aFormat = FormatEdit.Text;
        }
        
        /// <summary>
        /// Returns true on OK; on any other modal result aFormat is left as passed in. The form is
        /// created without an owner, so the finally block frees it even if Init or ShowModal
        /// throws.
        /// </summary>
        public static bool Execute(ref string aFormat)
        {
            TPageNumberFieldSettingForm FormObject = new TPageNumberFieldSettingForm(null);
            try
            {
                FormObject.Init(aFormat);
                bool RET = (FormObject.ShowModal() == Borland.Vcl.Units.Controls.mrOk);
                if (RET)
                {
                    FormObject.GetData(ref aFormat);
                }
                return RET;
            }
            finally
            {
                FormObject.Free();
            }
        }
        
        /// <summary>
        /// Forces the unit class constructor to run before this form type is used.
        /// </summary>
        static TPageNumberFieldSettingForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PageNumberFieldSettingFormUnit.Units.PageNumberFieldSettingFormUnit).TypeHandle);
        }

        public TPageNumberFieldSettingForm(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }

        /// <summary>
        /// This constructor is tagged as CreateNew and forwards the owner and both extra arguments
        /// unchanged to the TForm base constructor.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TPageNumberFieldSettingForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateNew) : 
                base(AOwner, Dummy, CreateNew)
        {
        }
    }
}
