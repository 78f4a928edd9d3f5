/*
 * Gives TEmptyFrame a nested descriptor uc. The descriptor records the frame's type handle and a
 * parent link, stores one instance in cba when first initialized, and then forces the frame's own
 * static setup.
 */
namespace EmptyViewUnit
{
	using System;
	
	using Borland.Vcl;
	using Borland.Delphi;
	using DataModelTypes;



    /// <summary>
    /// An empty view.
    /// </summary>
    [TUnitNameAttribute("EmptyViewUnit")]
    public partial class TEmptyFrame : TFrame, IMEPView, IMEPModelNotification
    {
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class uc : __nfdc455896f880c51fe8dffc6
        {
            public uc()
            {
                this.FInstanceTypeHandle = typeof(TEmptyFrame).TypeHandle;
                this.FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
            }
            
            static uc()
            {
                TEmptyFrame.uc.cba = new TEmptyFrame.uc();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEmptyFrame).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new frame for the given owner on every call; the descriptor itself is not
            /// handed out.
            /// </summary>
            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TEmptyFrame(AOwner);
            }
        }
    }
}
