/*
 * Declares the frame that shows application errors and implements IErrorView, a byte-sized enum
 * for how a group filter applies, and a metaclass that builds frames for an owner. The metaclass's
 * static constructor creates its singleton and then runs the frame's class constructor. The unit
 * class's static constructor calls an Initialization that does nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace ErrorViewFrameUnit
{
    namespace Units
    {
        public sealed class ErrorViewFrameUnit  // class (wraps unit)
        {
            #region Constructor, Destructor, Initialize and Finalize

            public static void Initialization()
            {
            } /* Initialization */

            static ErrorViewFrameUnit()
            {
                Initialization();
            }

            #endregion
        } /* ErrorViewFrameUnit */ 
    }

    #region Simple types definitions

    /// <summary>
    /// Stored in one byte: gfuNotUsed is 0, gfuInclude is 1 and gfuExclude is 2, so reordering the
    /// members changes any stored values.
    /// </summary>
    [TUnitName("ErrorViewFrameUnit")]
    public enum TGroupFilterUse : byte
    { gfuNotUsed, gfuInclude, gfuExclude };
    
    #endregion

    #region Class types definitions

    [TUnitName("ErrorViewFrameUnit")]
    public partial class TErrorViewFrame : TFrame, RegisterApplicationErrorUnit.IErrorView
    {
    
    
        #region Static class part definition

        [ComVisible(false)][System.CLSCompliant(false)]
        public class TErrorViewFrameMetaClass : TFrame.__nfdc455896f880c51fe8dffc6
        {
            public static TErrorViewFrameMetaClass Instance;

            #region Constructor, Destructor and Initialization

            public TErrorViewFrameMetaClass()
            : base()
            {
                FInstanceTypeHandle = typeof(TErrorViewFrame).TypeHandle;
                // The parent link comes from the TFrame metaclass, which matches the frame's
                // TFrame base.
                FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
            } /* TErrorViewFrameMetaClass.Create */
            static TErrorViewFrameMetaClass()
            {
                Instance = new TErrorViewFrameMetaClass();
                // Instance is already set when the frame's static constructor is made to run here.
                RuntimeHelpers.RunClassConstructor(typeof(TErrorViewFrame).TypeHandle);
            }

            #endregion

            /// <summary>
            /// Creates a frame owned by AOwner for callers that reach the type through its
            /// metaclass rather than a direct constructor call.
            /// </summary>
            public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
            {
                return new TErrorViewFrame(AOwner);
            } /* .Create */

        } /* TErrorViewFrameMetaClass */

        #endregion /* Static class part definition */ 
    };

    #endregion
}
