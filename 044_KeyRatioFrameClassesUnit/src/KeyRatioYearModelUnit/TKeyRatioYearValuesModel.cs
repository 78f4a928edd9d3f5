/*
 * An indexed list model whose constructors only pass an id, a caption or an XML source on to the
 * base class, and whose static constructor runs unit initialization.
 */
using Borland.Delphi;
using MvModelUnit;
using Borland.Vcl;

namespace KeyRatioYearModelUnit
{
    [global::Borland.Delphi.TUnitNameAttribute("KeyRatioYearModelUnit")]
    public partial class TKeyRatioYearValuesModel : global::MvModelUnit.TIndLstMd
    {
        /// <summary>
        /// Makes sure the unit's class constructor has run before this type is first used.
        /// </summary>
        static TKeyRatioYearValuesModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioYearModelUnit.Units.KeyRatioYearModelUnit).TypeHandle);
        }

        public TKeyRatioYearValuesModel(string Id)
            : base(Id)
        {
        }

        public TKeyRatioYearValuesModel(string Id, string Caption)
            : base(Id, Caption)
        {
        }

        [global::Borland.Delphi.TIdentifierAttribute("CreateXml")]
        public TKeyRatioYearValuesModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [global::System.Runtime.InteropServices.OptionalAttribute, global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Mode)
            : base(ModelElement, FileVersion, Mode)
        {
        }

        /// <summary>
        /// Parameterless constructor that relies on the base class's default construction.
        /// </summary>
        public TKeyRatioYearValuesModel()
        {
        }
    }
}
