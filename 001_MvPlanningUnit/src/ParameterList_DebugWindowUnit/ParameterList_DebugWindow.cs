/*
 * Shows a parameter list string in a memo on a modal form so the user can edit it, through
 * ShowDlg.
 */
using System;
using System.ComponentModel;

using Mp = CyveviaSystemTypes;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Type = System.Type;


namespace ParameterList_DebugWindowUnit
{
    namespace Units
    {
        public partial class ParameterList_DebugWindowUnit
        {
        }
    }
    
    [TUnitName("ParameterList_DebugWindowUnit")]
    public partial class TParameterListForm : TForm
    {
        public TMemo Parameter_Memo;
        public TButton Close_Button;
        public TLabel Label1;
        public TLabel Label2;
        
        /// <summary>
        /// Creates a form with no owner, loads ParameterList into the memo and shows it modally.
        /// Only an mrOk result writes the memo text back and returns true. Any other result leaves
        /// ParameterList unchanged and returns false. The finally block frees the form even if
        /// ShowModal throws.
        /// </summary>
        [TMethod(4u)]
        public static bool ShowDlg(MetaTParameterListForm Self, ref String ParameterList)
        {
            TParameterListForm Form;
            bool Result;

            Result = false;
            Form = new TParameterListForm(null);
            Form.Parameter_Memo.Clear();
            Form.Parameter_Memo.Text = ParameterList;

            try
            {
                if (Form.ShowModal() == Controls.mrOk)
                {
                    // The edited text goes back to the caller through ParameterList.
                    ParameterList = "";
                    ParameterList = Form.Parameter_Memo.Text;
                    Result = true;
                }
            }

            finally
            {
                Form.Free();
            }

            return Result;
        }

        static TParameterListForm()
        {
        }

        public TParameterListForm(Component AOwner)
            : base(AOwner)
        {
        }
    }
}
