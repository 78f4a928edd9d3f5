/*
 * Metaclass for TMvWorkPaperModel, derived from TAuditFormMd.gb. The instance constructor records
 * the type handle and sets FClassParent from gb.bnh. The static constructor keeps the shared
 * instance in bpb before forcing the model's static constructor. GroupString returns the fixed key
 * "workpaper", and both factories override gb's, so they build a TMvWorkPaperModel from a
 * navigation item or from an XML element plus file version.
 */
using System;
using System.Windows.Forms;
using MvModelUnit;
using AuditFormMdUnit;
using MvNavigationTreeUnit;
using BaseAppStorageUnit;
using ReTypes;
using DataModelTypes;
using AuditAppUnit;

namespace MvWorkPaperUnit
{
    [Borland.Delphi.TUnitName("MvWorkPaperUnit")]
    public partial class TMvWorkPaperModel : TAuditFormMd
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTMvWorkPaperModel : TAuditFormMd.gb
        {
            public MetaTMvWorkPaperModel()
            {
                this.FInstanceTypeHandle = typeof(TMvWorkPaperModel).TypeHandle;
                this.FClassParent = TAuditFormMd.gb.bnh;
            }

            static MetaTMvWorkPaperModel()
            {
bpb = new TMvWorkPaperModel.MetaTMvWorkPaperModel();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvWorkPaperModel).TypeHandle);
            }

            public override string GroupString()
            {
                // A literal, identical on every call; code matching it must use this exact
                // lowercase spelling.
                return "workpaper";
            }

            public override object __n44d8890f883820620ec58307(TMvFormItemMd ItemMd)
            {
                return new TMvWorkPaperModel(ItemMd);
            }

            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.mdUsePassedFileVersion)] TMd.__n61fe8b8c67aa6043a72eb7fa FileVersionMode)
            {
                // FileVersionMode is forwarded untouched, including its recorded default of
                // mdUsePassedFileVersion.
                return new TMvWorkPaperModel(ModelElement, FileVersion, FileVersionMode);
            }
        }
    }
}
