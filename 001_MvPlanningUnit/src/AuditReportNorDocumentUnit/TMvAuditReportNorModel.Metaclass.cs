/*
 * Runtime class descriptor for TMvAuditReportNorModel. The static constructor keeps one sc
 * instance in bza, and the instance constructor links it to the model type and to the parent
 * descriptor bnh. The overrides return fixed group and form id strings and supply two factory
 * methods: one builds the model from a navigation item, the other from an XML element.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AuditReportNorDocumentUnit
{
    [TUnitName("AuditReportNorDocumentUnit")]
    public partial class TMvAuditReportNorModel : AuditFormMdUnit.TAuditFormMd
        {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class sc : AuditFormMdUnit.TAuditFormMd.gb
        {
            public sc()
            {
            FInstanceTypeHandle = typeof(TMvAuditReportNorModel).TypeHandle;
            FClassParent = AuditFormMdUnit.TAuditFormMd.gb.bnh;
            }

            static sc()
            {
            bza = new TMvAuditReportNorModel.sc();
            // Runs the model type's static initialization as soon as this descriptor is set up,
            // instead of waiting for the model's first use.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAuditReportNorModel).TypeHandle);
            }

            public override string GroupString()
            {
            return "report-data";
            }
            public override string HardCodedFormId()
            {
            return "audit-report-data";
            }
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
            return new TMvAuditReportNorModel(ItemMd);
            }

            /// <summary>
            /// Mode is None when the caller omits it, and all three arguments pass unchanged to the
            /// model constructor.
            /// </summary>
            public override object __n566f5a29dca06cb94da5635f(IXMLNode ModelElement, string FileVersion, [DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.None)][In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Mode)
            {
            return new TMvAuditReportNorModel(ModelElement, FileVersion, Mode);
            }

        }

    }

}
