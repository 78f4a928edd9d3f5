/*
 * Defines three assessment models, for the note, cashflow and koncern forms, each with a nested
 * descriptor derived from tb. Every descriptor names its model type, sets its parent link to
 * TMvAssessment_Model.tb.bzz and returns a fixed form id. It builds models either from a
 * navigation-tree form item or from an XML model element with a file version. Each static
 * constructor stores its descriptor in cab, cac or cad before forcing the model class's static
 * initialization.
 */
namespace MvAssessmentUnit
{
    using System;

    using Borland.Vcl;
    using Borland.Delphi;
    
	/// <summary>
	/// Defines a model for a note form.
	/// </summary>
	[TUnitNameAttribute("MvAssessmentUnit")]
    public partial class TMvNoteModel : TMvAssessment_Model
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class td : tb
        {
            public td()
            {
                this.FInstanceTypeHandle = typeof(TMvNoteModel).TypeHandle;
                // Both assignments run after tb's constructor, so they replace whatever it set.
                // The three descriptors here share this parent link and differ in the model type
                // they name and build, and in the form id.
                this.FClassParent = TMvAssessment_Model.tb.bzz;
            }
            
            static td()
            {
                // The descriptor is stored before TMvNoteModel's static initialization is forced,
                // so a read of cab from there finds this instance.
                TMvNoteModel.td.cab = new TMvNoteModel.td();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvNoteModel).TypeHandle);
            }
            
            /// <summary>
            /// Identifies the model with the 'note' form id.
            /// </summary>
            public override string HardCodedFormId()
            {
                return "note";
            }
            
            /// <summary>
            /// Builds a new TMvNoteModel from a form item on each call.
            /// </summary>
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                return new TMvNoteModel(ItemMd);
            }
            
            /// <summary>
            /// This is the second creation path. It builds the model from an XML node and a file
            /// version and passes Marker through; the attribute records 0 as Marker's default.
            /// </summary>
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
            {
                return new TMvNoteModel(ModelElement, FileVersion, Marker);
            }
        }
    }
    
    /// <summary>
    /// Defines a model for a cashflow form.
	/// </summary>
    [TUnitNameAttribute("MvAssessmentUnit")]
    public partial class TMvCashFlowModel : TMvAssessment_Model
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class te : tb
        {
            public te()
            {
                this.FInstanceTypeHandle = typeof(TMvCashFlowModel).TypeHandle;
                // Same parent as the note descriptor, so both sit directly under that link in the
                // descriptor chain.
                this.FClassParent = TMvAssessment_Model.tb.bzz;
            }
            
            static te()
            {
                // cac is set before TMvCashFlowModel's static setup runs. Because a static
                // constructor runs once, later reads return this same descriptor.
                TMvCashFlowModel.te.cac = new TMvCashFlowModel.te();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvCashFlowModel).TypeHandle);
            }
            
            /// <summary>
            /// Identifies the model with the 'cashflow' form id.
            /// </summary>
            public override string HardCodedFormId()
            {
                return "cashflow";
            }
            
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                return new TMvCashFlowModel(ItemMd);
            }
            
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
            {
                // Mirrors the note descriptor's XML path but yields a TMvCashFlowModel.
                return new TMvCashFlowModel(ModelElement, FileVersion, Marker);
            }
        }
    }

    /// <summary>
    /// Defines a model for a consern form.
    /// </summary>
    [TUnitNameAttribute("MvAssessmentUnit")]
    public partial class TMvKoncernModel : TMvAssessment_Model
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tf : tb
        {
            public tf()
            {
                this.FInstanceTypeHandle = typeof(TMvKoncernModel).TypeHandle;
                this.FClassParent = TMvAssessment_Model.tb.bzz;
            }
            
            static tf()
            {
                // cad holds the koncern descriptor from here on, and the model class's static
                // initialization is forced only afterwards.
                TMvKoncernModel.tf.cad = new TMvKoncernModel.tf();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvKoncernModel).TypeHandle);
            }
            
            /// <summary>
            /// Identifies the model with the 'koncern' form id.
            /// </summary>
            public override string HardCodedFormId()
            {
                return "koncern";
            }
            
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
                // Each call builds a separate TMvKoncernModel; nothing is cached on the
                // descriptor.
                return new TMvKoncernModel(ItemMd);
            }
            
            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
            {
                return new TMvKoncernModel(ModelElement, FileVersion, Marker);
            }
        }
    }
}
