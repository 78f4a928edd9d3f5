/*
 * Audit form model for report data, with group "report-data" and form id "audit-report-data". Its
 * two constructors forward either a navigation tree item or a saved XML model element, with its
 * file version and load options, unchanged to TAuditFormMd.
 */
using System.Windows.Forms;
using MvModelUnit;
using AuditModels;
using MvNavigationTreeUnit;
using Borland.Vcl.Controls;

namespace AuditReportDanDocumentUnit
{
#pragma warning disable 109
    public class TMvAuditReportDanModel : AuditFormMdUnit.TAuditFormMd
    {
        public override string GroupString()
        {
            return "report-data";
        }

        public override string HardCodedFormId()
        {
            return "audit-report-data";
        }

        public TMvAuditReportDanModel(
            MvNavigationTreeUnit.TMvFormItemMd ItemMd
        ) : base(
            ItemMd
        )
        {

        } // }}

        /// <summary>
        /// When LoadOptions is left out, it arrives as the default value of its type.
        /// </summary>
        public TMvAuditReportDanModel(
            Borland.Vcl.IXMLNode ModelElement,
            string FileVersion,
            MvModelUnit.TMd.TLoadOptions LoadOptions = default(MvModelUnit.TMd.TLoadOptions)
        ) : base(
            ModelElement,
            FileVersion,
            LoadOptions
        )
        {

        } // }}
    }
}
