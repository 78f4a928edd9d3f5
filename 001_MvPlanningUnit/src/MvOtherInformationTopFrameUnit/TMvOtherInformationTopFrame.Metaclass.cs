/*
 * Runtime class descriptor for TMvOtherInformationTopFrame. The instance constructor records the
 * frame type and its parent descriptor, the static constructor stores one shared MetaClass in byz,
 * and the factory method creates a frame owned by AOwner.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvOtherInformationTopFrameUnit
{
    [TUnitName("MvOtherInformationTopFrameUnit")]
    public partial class TMvOtherInformationTopFrame : TFrame, AuditMvViewUnit.IAuditViewGui
        {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaClass : TFrame.__nfdc455896f880c51fe8dffc6
        {
            public MetaClass()
            {
            FInstanceTypeHandle = typeof(TMvOtherInformationTopFrame).TypeHandle;
            FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
            }

            static MetaClass()
            {
            byz = new TMvOtherInformationTopFrame.MetaClass();
            // Runs the frame's static initialization right after byz is assigned rather than on
            // the frame's first use.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvOtherInformationTopFrame).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
            return new TMvOtherInformationTopFrame(AOwner);
            }

        }

    }

}
