/*
 * Declares metaclasses for four company-description models, each a TMvCompanyDescriptionModel
 * subclass: TInregularityAndErrorsCompanyDescriptionModel, TItEnvironmentCompanyDescriptionModel,
 * TSummaryCompanyDescriptionModel and TBookkeepingPrinciplesCompanyDescriptionModel. Every _Class
 * chains to TMvCompanyDescriptionModel's metaclass and overrides three members. HardCodedFormId
 * returns a fixed id string, Create builds the model from a TMvFormItemMd, and CreateFromXml
 * builds it from an XML node and a file version. A caller holding the base metaclass therefore
 * gets both the id and the concrete model from whichever Instance it was given.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace MvCompanyDescriptionUnit
{
    [Borland.Delphi.TUnitName("MvCompanyDescriptionUnit")]
    public partial class TInregularityAndErrorsCompanyDescriptionModel : TMvCompanyDescriptionModel
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : TMvCompanyDescriptionModel._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TInregularityAndErrorsCompanyDescriptionModel).TypeHandle;
                // Parent link to the base model's metaclass, so the chain runs on to
                // TMvCompanyDescriptionModel.
                FClassParent = TMvCompanyDescriptionModel._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TInregularityAndErrorsCompanyDescriptionModel.@_Class();
                // Instance is assigned first and the model type's static constructor runs after
                // it; RunClassConstructor skips that constructor if it has already run.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInregularityAndErrorsCompanyDescriptionModel).TypeHandle);
            }

            public override string HardCodedFormId()
            {
                // Fixed id for this model; each sibling metaclass in this file returns its own
                // distinct string, such as "it-environment" or "summary".
                return "inregularity-and-errors";
            }

            public override object Create(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                // Worked case: with a TMvCompanyDescriptionModel._Class variable pointing at this
                // Instance, Create(itemMd) runs this override and returns a
                // TInregularityAndErrorsCompanyDescriptionModel typed as object.
                return new TInregularityAndErrorsCompanyDescriptionModel(ItemMd);
            }

            public override object CreateFromXml(Borland.Vcl.IXMLNode ModelElement, System.String FileVersion, [DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
            {
                // Forwards the node, FileVersion and a unchanged to the matching constructor.
                return new TInregularityAndErrorsCompanyDescriptionModel(ModelElement, FileVersion, a);
            }
        }
    }

    [Borland.Delphi.TUnitName("MvCompanyDescriptionUnit")]
    public partial class TItEnvironmentCompanyDescriptionModel : TMvCompanyDescriptionModel
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : TMvCompanyDescriptionModel._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TItEnvironmentCompanyDescriptionModel).TypeHandle;
                // Same parent link as the other three metaclasses here.
                FClassParent = TMvCompanyDescriptionModel._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TItEnvironmentCompanyDescriptionModel.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TItEnvironmentCompanyDescriptionModel).TypeHandle);
            }

            public override string HardCodedFormId()
            {
                // No two metaclasses in this file share an id; all four strings differ.
                return "it-environment";
            }

            public override object Create(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                // Returns a new model on each call, and ItemMd is passed through without any
                // check.
                return new TItEnvironmentCompanyDescriptionModel(ItemMd);
            }

            public override object CreateFromXml(Borland.Vcl.IXMLNode ModelElement, System.String FileVersion, [DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
            {
                // XML counterpart of Create, overriding the base metaclass's CreateFromXml.
                return new TItEnvironmentCompanyDescriptionModel(ModelElement, FileVersion, a);
            }
        }
    }

    [Borland.Delphi.TUnitName("MvCompanyDescriptionUnit")]
    public partial class TSummaryCompanyDescriptionModel : TMvCompanyDescriptionModel
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : TMvCompanyDescriptionModel._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TSummaryCompanyDescriptionModel).TypeHandle;
                FClassParent = TMvCompanyDescriptionModel._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TSummaryCompanyDescriptionModel.@_Class();
                // Runs the summary model's static constructor only after Instance is stored.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSummaryCompanyDescriptionModel).TypeHandle);
            }

            public override string HardCodedFormId()
            {
                // Fixed id "summary"; unlike TGenericCheckListModel's empty id, every model here
                // returns a non-empty string.
                return "summary";
            }

            public override object Create(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                // Overrides the base factory, so base-typed metaclass calls produce the summary
                // model.
                return new TSummaryCompanyDescriptionModel(ItemMd);
            }

            public override object CreateFromXml(Borland.Vcl.IXMLNode ModelElement, System.String FileVersion, [DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
            {
                return new TSummaryCompanyDescriptionModel(ModelElement, FileVersion, a);
            }
        }
    }

    [Borland.Delphi.TUnitName("MvCompanyDescriptionUnit")]
    public partial class TBookkeepingPrinciplesCompanyDescriptionModel : TMvCompanyDescriptionModel
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : TMvCompanyDescriptionModel._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TBookkeepingPrinciplesCompanyDescriptionModel).TypeHandle;
                FClassParent = TMvCompanyDescriptionModel._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TBookkeepingPrinciplesCompanyDescriptionModel.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBookkeepingPrinciplesCompanyDescriptionModel).TypeHandle);
            }

            public override string HardCodedFormId()
            {
                // The last of the four ids; changing any of them changes what HardCodedFormId
                // reports through the base metaclass.
                return "bookkeeping-principles";
            }

            public override object Create(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                // Builds a TBookkeepingPrinciplesCompanyDescriptionModel from ItemMd; the result
                // is typed object and needs a cast.
                return new TBookkeepingPrinciplesCompanyDescriptionModel(ItemMd);
            }

            public override object CreateFromXml(Borland.Vcl.IXMLNode ModelElement, System.String FileVersion, [DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
            {
                // On the XML path, the node, FileVersion and a reach the constructor as given.
                return new TBookkeepingPrinciplesCompanyDescriptionModel(ModelElement, FileVersion, a);
            }
        }
    }
}
