/*
 * Runtime class descriptor for TAuditReportNorFrame. The static constructor keeps one MetaClass
 * instance in bzb and then runs the frame's own static constructor. The instance constructor ties
 * the descriptor to the frame type and its parent descriptor, and the factory method creates a
 * frame owned by the given component.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AuditReportNorFrameUnit
{
    [TUnitName("AuditReportNorFrameUnit")]
    public partial class TAuditReportNorFrame : TFrame, AuditMvViewUnit.IAuditViewGui
        {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MetaClass : TFrame.__nfdc455896f880c51fe8dffc6
        {
            public MetaClass()
            {
            FInstanceTypeHandle = typeof(TAuditReportNorFrame).TypeHandle;
            FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
            }

            static MetaClass()
            {
            bzb = new TAuditReportNorFrame.MetaClass();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditReportNorFrame).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(Component AOwner)
            {
            return new TAuditReportNorFrame(AOwner);
            }

        }

    }

}
