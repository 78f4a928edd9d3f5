/*
 * Registers the package's components with the IDE and attaches the column dialog to column list
 * properties. Register puts each listed class on the single palette page named by PalettePage,
 * using five RegisterComponents calls: model manager, view, conversion manager, the model-view
 * editing controls, and the endless control. It then registers TMvEndlessColumnsProperty for
 * TMvEndlessColumns properties of TMvEndless.
 */
using Borland.Delphi;
using Borland.Vcl.Design.Units;
using Borland.Vcl.Units;
using MvColumnsPropertyFormUnit;
using MvConversionUnit;
using MvEndlessControlUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvViewUnit;

namespace MvRegisterUnit.Units
{
    public sealed class MvRegisterUnit
    {
        /// <summary>
        /// Palette page shared by every registration below; renaming it moves all of these
        /// components to a different tab.
        /// </summary>
        private const string PalettePage = "NjMvControls";

        /// <summary>
        /// Entry point the IDE calls when the design package loads. It only registers classes and
        /// creates no components.
        /// </summary>
        public static void Register()
        {
            Classes.RegisterComponents(PalettePage, new __na21253d601aa31a4612b438b[]
            {
                TModelManager.__n00ca5fbdb601a7949bc39aac.__nb235c1e93c71e7796b98d39c
            });

            Classes.RegisterComponents(PalettePage, new __na21253d601aa31a4612b438b[]
            {
                TView.__ne087e4aff4d141f9edc8379d.__nb235c1e93c71e7796b98d39c
            });

            Classes.RegisterComponents(PalettePage, new __na21253d601aa31a4612b438b[]
            {
                TConversionManager.__n46ced42f043ed36aba92642b.__nb235c1e93c71e7796b98d39c
            });

            // The data-bound controls are passed as one array, so they share one registration
            // call, and their order here is the order handed to the palette.
            Classes.RegisterComponents(PalettePage, new __na21253d601aa31a4612b438b[]
            {
                TMvLinkLabel.__nae2b72371bb7be06ece3f1c6.__nb235c1e93c71e7796b98d39c,
                TMvLabel.__n7ad1c1491e7f178f2c579d37.__nb235c1e93c71e7796b98d39c,
                TNumericMvLabel.__n2a27b65ef4188836f8f55e1d.__nb235c1e93c71e7796b98d39c,
                TStrMvEdit.__nfdc449a65ce5177ea0eecb4e.__nb235c1e93c71e7796b98d39c,
                TIntMvEdit.__ne6b4290c63a739f2472df75d.__nb235c1e93c71e7796b98d39c,
                TFloatMvEdit.__n45ba444e12a18ae3ca5a0c19.__nb235c1e93c71e7796b98d39c,
                TDateMvEdit.__na2ee01cc3914c06d04b813ca.__nb235c1e93c71e7796b98d39c,
                TStrMvComboBox.__nf656e1713dbe883ff42d6ad7.__nb235c1e93c71e7796b98d39c,
                TBooleanMvComboBox.__n253ac32bb8b4434156e030ee.__nb235c1e93c71e7796b98d39c,
                TMvCheckBox.__n8563480abbe1ab58479a683e.__nb235c1e93c71e7796b98d39c,
                TMvMemo.__nb6bccce086b8938df9e9abd3.__nb235c1e93c71e7796b98d39c,
                TMvButton.__nda9fbe298258e5d09bc1d7a6.__nb235c1e93c71e7796b98d39c,
                TMvStrPicker.__n02e2d6de32e739d7fe3b5974.__nb235c1e93c71e7796b98d39c,
                TSpinMvEdit.__n680d4b2be91d4c7a427b701b.__nb235c1e93c71e7796b98d39c
            });

            Classes.RegisterComponents(PalettePage, new __na21253d601aa31a4612b438b[]
            {
                TMvEndless.__n21a81cb6c0036dce79a8a5f6.__nb235c1e93c71e7796b98d39c
            });

            // The empty property name applies the editor to every TMvEndlessColumns property on
            // TMvEndless and its descendants. The shared MetaClass.Instance lets the IDE construct
            // TMvEndlessColumnsProperty editors.
            DesignIntf.RegisterPropertyEditor(
                typeof(TMvEndlessColumns),
                TMvEndless.__n21a81cb6c0036dce79a8a5f6.__nb235c1e93c71e7796b98d39c,
                "",
                TMvEndlessColumnsProperty.MetaClass.Instance);
        }
    }
}
