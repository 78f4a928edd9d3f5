/*
 * Makes the comparative-value model known to the shared model registry when the unit loads. The
 * static constructor first forces the class constructors of the system, control, container, form,
 * model-framework, XML, COM, evaluation, message, year-model, constant and resource-string units.
 * It then calls Initialize, which registers the model. Because of this order, MvModelUnit is
 * initialized before RegisterModel is called on the registry it provides.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Vcl.Samples;
using Borland.Vcl.Units;

namespace KeyRatioComparativeValueModelUnit.Units
{
    public sealed partial class KeyRatioComparativeValueModelUnit
    {

        static KeyRatioComparativeValueModelUnit()
        {
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeValueModelUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
// MvModelUnit must be initialized before Initialize runs, because Initialize takes
// TRegisteredModels from that unit.
RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(PsEval.Units.PsEval).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioYearModelUnit.Units.KeyRatioYearModelUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioVarAndConstUnit.Units.KeyRatioVarAndConstUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioResourceStrings.Units.KeyRatioResourceStrings).TypeHandle);
Initialize();}
        public static void Initialize()
        {
            // Passes a value from TRegisteredModels to GetInstance and hands
            // TKeyRatioComparativeValueModel.be.fw to RegisterModel on the result. Through the
            // class constructor this happens once, but Initialize is public, so each direct call
            // reaches RegisterModel again.
            MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.__ncfe382fed0df6903244c284a.__nb235c1e93c71e7796b98d39c).RegisterModel(TKeyRatioComparativeValueModel.be.fw);
        }
    }
}
