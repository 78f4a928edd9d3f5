/*
 * Defines the metaclass for TGenericCheckListModel, a TAuditFormMd subclass. The _Class chains to
 * TAuditFormMd's metaclass and overrides its class-level members. GroupString and HardCodedFormId
 * both yield an empty string, Create builds the model from a TMvFormItemMd, and CreateFromXml
 * builds it from an XML node and a file version.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace GenericCheckListDocumentUnit
{
    [Borland.Delphi.TUnitName("GenericCheckListDocumentUnit")]
    public partial class TGenericCheckListModel : AuditFormMdUnit.TAuditFormMd
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : AuditFormMdUnit.TAuditFormMd._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TGenericCheckListModel).TypeHandle;
                FClassParent = AuditFormMdUnit.TAuditFormMd._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TGenericCheckListModel.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGenericCheckListModel).TypeHandle);
            }

            public override string GroupString()
            {
                // Returns "" instead of deferring to TAuditFormMd's metaclass.
                return "";
            }

            public override string HardCodedFormId()
            {
                // Likewise returns no fixed form id, whereas the company-description models return
                // non-empty ids.
                return "";
            }

            public override object Create(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                return new TGenericCheckListModel(ItemMd);
            }

            public override object CreateFromXml(Borland.Vcl.IXMLNode ModelElement, System.String FileVersion, [DefaultParameterValue(default(MvModelUnit.TMd.TOptionalMdCopy))] MvModelUnit.TMd.TOptionalMdCopy a)
            {
                // ModelElement, FileVersion and a go unchanged to the model's XML constructor.
                return new TGenericCheckListModel(ModelElement, FileVersion, a);
            }
        }
    }
}
