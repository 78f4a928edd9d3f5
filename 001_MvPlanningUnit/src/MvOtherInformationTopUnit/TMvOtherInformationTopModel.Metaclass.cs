/*
 * Runtime class descriptor for TMvOtherInformationTopModel. The static constructor stores one
 * MetaClass in byy and then triggers the model's static constructor. The instance constructor
 * links the descriptor to the model type and the parent descriptor bnh. The overrides give the
 * form id and group, and two factory methods build the model from a navigation item or from an XML
 * element with file version and mode.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvOtherInformationTopUnit
{
    [TUnitName("MvOtherInformationTopUnit")]
    public partial class TMvOtherInformationTopModel : AuditFormMdUnit.TAuditFormMd
        {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class MetaClass : AuditFormMdUnit.TAuditFormMd.gb
        {
            public MetaClass()
            {
            FInstanceTypeHandle = typeof(TMvOtherInformationTopModel).TypeHandle;
            FClassParent = AuditFormMdUnit.TAuditFormMd.gb.bnh;
            }

            static MetaClass()
            {
            byy = new TMvOtherInformationTopModel.MetaClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvOtherInformationTopModel).TypeHandle);
            }

            /// <summary>
            /// Both strings are constants of the descriptor and do not depend on any model
            /// instance, so every lookup through this class gets "top" and "otherinformationtop".
            /// </summary>
            public override string HardCodedFormId()
            {
            return "top";
            }
            public override string GroupString()
            {
            return "otherinformationtop";
            }
            public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
            {
            return new TMvOtherInformationTopModel(ItemMd);
            }

            /// <summary>
            /// Mode defaults to None when omitted, and the element, version and mode go straight to
            /// the matching model constructor.
            /// </summary>
            public override object __n566f5a29dca06cb94da5635f(IXMLNode ModelElement, string FileVersion, [DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.None)][In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Mode)
            {
            return new TMvOtherInformationTopModel(ModelElement, FileVersion, Mode);
            }

        }

    }
}
