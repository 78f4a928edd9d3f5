/*
 * Metaclass for the TRisk_Frame frame, derived from TFrame.__nfdc455896f880c51fe8dffc6, linked to
 * it through FClassParent, and kept as one shared instance in bpm. Its single factory overrides
 * the base owner-taking one, so creation through a base-typed reference holding this instance
 * yields a TRisk_Frame.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Borland.Vcl;
using ReTypes;

namespace RiskFrameUnit
{
    [Borland.Delphi.TUnitName("RiskFrameUnit")]
    public partial class TRisk_Frame : TFrame
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTRisk_Frame : TFrame.__nfdc455896f880c51fe8dffc6
        {
            public MetaTRisk_Frame()
            {
                this.FInstanceTypeHandle = typeof(TRisk_Frame).TypeHandle;
                this.FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
            }

            static MetaTRisk_Frame()
            {
bpm = new TRisk_Frame.MetaTRisk_Frame();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRisk_Frame).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TRisk_Frame(AOwner);
            }
        }
    }
}
