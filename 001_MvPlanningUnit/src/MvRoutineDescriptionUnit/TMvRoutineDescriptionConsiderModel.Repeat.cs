/*
 * Routine-description model for the consider form, with form id "consider". Its two constructors
 * forward a navigation tree item, or an XML model element with file version and optional load
 * options, unchanged to TMvRoutineDescriptionModel.
 */
using MvModelUnit;
using MvNavigationTreeUnit;


namespace MvRoutineDescriptionUnit
{
#pragma warning disable 109
    public partial class TMvRoutineDescriptionConsiderModel : TMvRoutineDescriptionModel
    {

        public override string HardCodedFormId()
        {
            return "consider";
        }

        public TMvRoutineDescriptionConsiderModel(
            MvNavigationTreeUnit.TMvFormItemMd ItemMd
        ) : base(
            ItemMd
        )
        {

        } // }}

        public TMvRoutineDescriptionConsiderModel(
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
