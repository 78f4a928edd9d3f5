/*
 * Base for the planning models. It puts each form in the "planning" group unless a subclass
 * overrides GroupString, and its two constructors forward a navigation tree item, or an XML
 * element with version and load options, to TAuditFormMd.
 */
using MvModelUnit;
using MvNavigationTreeUnit;

namespace MvPlanningUnit
{
#pragma warning disable 109
    public partial class TMvPlanningModel : AuditFormMdUnit.TAuditFormMd
    {
        public override string GroupString()
        {
            return "planning";
        }

        public TMvPlanningModel(
            MvNavigationTreeUnit.TMvFormItemMd ItemMd
        ) : base(
            ItemMd
        )
        {

        } // }}

        public TMvPlanningModel(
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
