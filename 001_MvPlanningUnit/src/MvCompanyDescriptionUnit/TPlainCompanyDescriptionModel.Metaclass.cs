/*
 * Metaclass for TPlainCompanyDescriptionModel, derived from the company-description metaclass
 * rather than directly from TAuditFormMd.gb. Its instance constructor records the plain model's
 * type handle and points FClassParent at bpj, the parent metaclass's shared instance. Its static
 * constructor stores its own shared instance in bpr. The two factories override the parent's, so a
 * call through a MetaTMvCompanyDescriptionModel reference holding this instance builds the plain
 * variant instead.
 */
using System;
using ReTypes;
using MvNavigationTreeUnit;
using BaseAppStorageUnit;
using AuditAppRes.Properties;
using AuditFormMdUnit;
using MvModelUnit;

namespace MvCompanyDescriptionUnit
{
    [Borland.Delphi.TUnitName("MvCompanyDescriptionUnit")]
    public partial class TPlainCompanyDescriptionModel : TMvCompanyDescriptionModel
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTPlainCompanyDescriptionModel : TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel
        {
            public MetaTPlainCompanyDescriptionModel()
            {
                this.FInstanceTypeHandle = typeof(TPlainCompanyDescriptionModel).TypeHandle;
                // Unlike the sibling metaclasses, the parent link here is the company-description
                // singleton, not gb.bnh, so the chain runs plain model to company-description to
                // gb.bnh.
                this.FClassParent = TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.bpj;
            }

            static MetaTPlainCompanyDescriptionModel()
            {
bpr = new TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPlainCompanyDescriptionModel).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(TMvFormItemMd ItemMd)
            {
                // Returns a TPlainCompanyDescriptionModel, which is also a
                // TMvCompanyDescriptionModel, so callers expecting the parent type can use it.
                return new TPlainCompanyDescriptionModel(ItemMd);
            }

            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.mdUsePassedFileVersion)] TMd.__n61fe8b8c67aa6043a72eb7fa FileVersionMode)
            {
                return new TPlainCompanyDescriptionModel(ModelElement, FileVersion, FileVersionMode);
            }
        }
    }
}
