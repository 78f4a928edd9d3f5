/*
 * Metaclass for TMvCheckListModel, derived from TAuditFormMd.gb. Its static constructor stores the
 * shared instance in bpk and then forces TMvCheckListModel's static constructor. Its instance
 * constructor records the type handle and sets FClassParent from gb.bnh. GroupString yields the
 * fixed key "check-lists". Both factories override gb's, so a call through a gb-typed reference to
 * this instance builds a TMvCheckListModel, either around a navigation item or from an XML
 * element.
 */
using System;
using System.Windows.Forms;
using AuditFormMdUnit;
using ReTypes;
using MvNavigationTreeUnit;
using BaseAppStorageUnit;
using AuditAppRes.Properties;
using DataModelTypes;
using AuditAppUnit;
using MvModelUnit;

namespace MvCheckListUnit
{
    [Borland.Delphi.TUnitName("MvCheckListUnit")]
    public partial class TMvCheckListModel : TAuditFormMd
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTMvCheckListModel : TAuditFormMd.gb
        {
            public MetaTMvCheckListModel()
            {
                this.FInstanceTypeHandle = typeof(TMvCheckListModel).TypeHandle;
                this.FClassParent = TAuditFormMd.gb.bnh;
            }

            static MetaTMvCheckListModel()
            {
bpk = new TMvCheckListModel.MetaTMvCheckListModel();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvCheckListModel).TypeHandle);
            }

            public override string GroupString()
            {
                // A literal, so the value never varies with any state of the metaclass or of a
                // model.
                return "check-lists";
            }

            public override object __n44d8890f883820620ec58307(TMvFormItemMd ItemMd)
            {
                return new TMvCheckListModel(ItemMd);
            }

            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.mdUsePassedFileVersion)] TMd.__n61fe8b8c67aa6043a72eb7fa FileVersionMode)
            {
                return new TMvCheckListModel(ModelElement, FileVersion, FileVersionMode);
            }
        }
    }
}
