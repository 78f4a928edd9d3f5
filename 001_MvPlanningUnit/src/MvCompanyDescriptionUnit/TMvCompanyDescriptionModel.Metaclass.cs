/*
 * Metaclass for TMvCompanyDescriptionModel, derived from TAuditFormMd.gb and linked to gb.bnh
 * through FClassParent. The static constructor places the shared instance in bpj before forcing
 * the model's static constructor. MetaTPlainCompanyDescriptionModel later reads bpj as its own
 * FClassParent. GroupString gives "company-description", and the overriding factories build the
 * model from a navigation item or from an XML element.
 */
using System;
using MvModelUnit;
using MvNavigationTreeUnit;
using AuditFormMdUnit;
using BaseAppStorageUnit;
using ReTypes;
using System.Windows.Forms;
using AuditAppRes.Properties;
using DataModelTypes;
using AuditAppUnit;

namespace MvCompanyDescriptionUnit
{
    [Borland.Delphi.TUnitName("MvCompanyDescriptionUnit")]
    public partial class TMvCompanyDescriptionModel : TAuditFormMd
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTMvCompanyDescriptionModel : TAuditFormMd.gb
        {
            public MetaTMvCompanyDescriptionModel()
            {
                this.FInstanceTypeHandle = typeof(TMvCompanyDescriptionModel).TypeHandle;
                this.FClassParent = TAuditFormMd.gb.bnh;
            }

            static MetaTMvCompanyDescriptionModel()
            {
// A metaclass that read bpj before this assignment would record null as its parent.
bpj = new TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvCompanyDescriptionModel).TypeHandle);
            }

            public override string GroupString()
            {
                // The key is hyphenated; any code matching group strings must use this exact
                // spelling.
                return "company-description";
            }

            public override object __n44d8890f883820620ec58307(TMvFormItemMd ItemMd)
            {
                return new TMvCompanyDescriptionModel(ItemMd);
            }

            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.mdUsePassedFileVersion)] TMd.__n61fe8b8c67aa6043a72eb7fa FileVersionMode)
            {
                // FileVersionMode is forwarded as received, so its recorded default of
                // mdUsePassedFileVersion reaches the constructor unchanged.
                return new TMvCompanyDescriptionModel(ModelElement, FileVersion, FileVersionMode);
            }
        }
    }
}
