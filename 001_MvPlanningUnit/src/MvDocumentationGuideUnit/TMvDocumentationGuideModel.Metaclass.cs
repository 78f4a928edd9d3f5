/*
 * Metaclass for TMvDocumentationGuideModel, derived from TAuditFormMd.gb, with FClassParent set
 * from gb.bnh and its shared instance kept in bpa. Besides the group key "fundamentaldata", it
 * overrides HardCodedFormId to return the constant "documentation-guide". The factories build the
 * model around a navigation item or from an XML element plus file version.
 */
using System;
using AuditFormMdUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using BaseAppStorageUnit;
using System.Windows.Forms;
using ReTypes;
using DataModelTypes;
using AuditAppUnit;

namespace MvDocumentationGuideUnit
{
    [Borland.Delphi.TUnitName("MvDocumentationGuideUnit")]
    public partial class TMvDocumentationGuideModel : TAuditFormMd
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTMvDocumentationGuideModel : TAuditFormMd.gb
        {
            public MetaTMvDocumentationGuideModel()
            {
                this.FInstanceTypeHandle = typeof(TMvDocumentationGuideModel).TypeHandle;
                this.FClassParent = TAuditFormMd.gb.bnh;
            }

            static MetaTMvDocumentationGuideModel()
            {
bpa = new TMvDocumentationGuideModel.MetaTMvDocumentationGuideModel();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvDocumentationGuideModel).TypeHandle);
            }

            public override string GroupString()
            {
                // Unlike the form id below, this key has no hyphen; any comparison against it must
                // use exactly this spelling.
                return "fundamentaldata";
            }

            public override string HardCodedFormId()
            {
                // A constant, so every call returns equal text regardless of which model or item
                // is involved.
                return "documentation-guide";
            }

            public override object __n44d8890f883820620ec58307(TMvFormItemMd ItemMd)
            {
                return new TMvDocumentationGuideModel(ItemMd);
            }

            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.mdUsePassedFileVersion)] TMd.__n61fe8b8c67aa6043a72eb7fa FileVersionMode)
            {
                // As in the other form-model metaclasses, all three XML arguments are forwarded
                // unchanged.
                return new TMvDocumentationGuideModel(ModelElement, FileVersion, FileVersionMode);
            }
        }
    }
}
