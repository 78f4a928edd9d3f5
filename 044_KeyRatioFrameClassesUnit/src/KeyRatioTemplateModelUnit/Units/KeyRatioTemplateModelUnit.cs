/*
 * Registers the key-ratio template model with the shared model registry when the unit loads. The
 * static constructor first initializes the System, model-framework, XML-interface and constant
 * units. It then calls Initialize, which gets the registry from TRegisteredModels.GetInstance and
 * passes TKeyRatioTemplateMd.ad.ew to its RegisterModel.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Vcl.Samples;
using Borland.Vcl.Units;

namespace KeyRatioTemplateModelUnit.Units
{
    public sealed partial class KeyRatioTemplateModelUnit
    {

        static KeyRatioTemplateModelUnit()
        {
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioTemplateModelUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
// MvModelUnit has to be initialized before Initialize uses TRegisteredModels.
RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(KeyRatioVarAndConstUnit.Units.KeyRatioVarAndConstUnit).TypeHandle);
Initialize();}
        public static void Initialize()
        {
            MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.__ncfe382fed0df6903244c284a.__nb235c1e93c71e7796b98d39c).RegisterModel(TKeyRatioTemplateMd.ad.ew);
        }
    }
}
