/*
 * Defines the error-registry contracts: interfaces to seek errors at a TTimePoint, to receive an
 * ErrorsUpdated notification and to run a command, plus byte-sized enums for time points and
 * validation kinds. Three metaclasses build a TApplicationErrors object, a TErrorInfo from eight
 * values, and a TExecuteAction around a TAction. One TApplicationErrors, held in
 * RegisterApplicationErrorInstance, is shared across the unit. The unit's static constructor
 * clears that field and registers Finalization, which frees the object and leaves the field null.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace RegisterApplicationErrorUnit
{
    namespace Units
    {
        public sealed class RegisterApplicationErrorUnit  // class (wraps unit)
        {
            #region Constructor, Destructor, Initialize and Finalize

            public static void Finalization()
            {
                // FreeAndNil takes an object by ref, and a C# ref argument must have exactly that
                // type, so the field is first copied to an object local.
                object instance = RegisterApplicationErrorInstance;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref instance);
                // FreeAndNil leaves the local null, so this writes null back into the field
                // instead of a reference to the freed object.
                RegisterApplicationErrorInstance = instance as TApplicationErrors;
            } /* Finalization */

            public static void Initialization()
            {
            } /* Initialization */

            static RegisterApplicationErrorUnit()
            {
                // Starts with no registry object.
                RegisterApplicationErrorInstance = null;
                // Finalization is registered as a _FinalizeHandler before Initialization runs.
                Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
                Initialization();
            }

            #endregion

            #region Variables

            /// <summary>
            /// The shared registry; it starts null, and Finalization sets it back to null after
            /// freeing it.
            /// </summary>
            internal static TApplicationErrors RegisterApplicationErrorInstance;
            
            #endregion
        } /* RegisterApplicationErrorUnit */ 
    }

    #region Simple types definitions

    /// <summary>
    /// The Guid attribute fixes the interface identity seen by COM interop, so changing it breaks
    /// any caller that looks the interface up by that value.
    /// </summary>
    [TUnitName("RegisterApplicationErrorUnit")]
    [Guid("E5F3D493-5CA8-4827-97A5-70E542EFD6CE")]
    public interface IErrorSeeker   // interface
    {
        void SeekErrors(TTimePoint TimePoint);
    }
    
    [TUnitName("RegisterApplicationErrorUnit")]
    [Guid("3BC3E8D2-FB4C-4052-BBD4-4CD494180AE7")]
    public interface IErrorView   // interface
    {
        void ErrorsUpdated();
    }
    
    [TUnitName("RegisterApplicationErrorUnit")]
    [Guid("50A6E269-DA88-4B72-9FB8-3F61595384E8")]
    public interface IExecuteCommand   // interface
    {
        void Execute();
    }
    
    /// <summary>
    /// Byte-sized, from tpUpdateAll at 0 to tpIdleStartSeek at 4; reordering the members changes
    /// any stored numeric values.
    /// </summary>
    [TUnitName("RegisterApplicationErrorUnit")]
    public enum TTimePoint : byte
    { tpUpdateAll, tpIdle, tpImmediate, tpUpdateAllStartSeek, tpIdleStartSeek };
    
    /// <summary>
    /// vtUnknown has the value 3 and comes after the three named kinds.
    /// </summary>
    [TUnitName("RegisterApplicationErrorUnit")]
    public enum TValidationType : byte
    { vtError, vtWarning, vtHint, vtUnknown };
    
    #endregion

    #region Class types definitions

    [TUnitName("RegisterApplicationErrorUnit")]
    public partial class TApplicationErrors : IDisposable /* class */
    {
    
    
        #region Static class part definition

        /// <summary>
        /// Derives straight from __na21253d601aa31a4612b438b and, unlike the control metaclasses,
        /// sets no FClassParent.
        /// </summary>
        [ComVisible(false)][System.CLSCompliant(false)]
        public class TApplicationErrorsMetaClass : __na21253d601aa31a4612b438b
        {
            public static TApplicationErrorsMetaClass Instance;

            #region Constructor, Destructor and Initialization

            public TApplicationErrorsMetaClass()
            : base()
            {
                FInstanceTypeHandle = typeof(TApplicationErrors).TypeHandle;
            } /* TApplicationErrorsMetaClass.Create */
            static TApplicationErrorsMetaClass()
            {
                Instance = new TApplicationErrorsMetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TApplicationErrors).TypeHandle);
            }

            #endregion

            /// <summary>
            /// Virtual and parameterless because TApplicationErrors takes no owner; each call
            /// returns a new object.
            /// </summary>
            public virtual Object __n44d8890f883820620ec58307()
            {
                return new TApplicationErrors();
            } /* .Create */

        } /* TApplicationErrorsMetaClass */

        #endregion /* Static class part definition */ 
    };
    
    [TUnitName("RegisterApplicationErrorUnit")]
    public partial class TErrorInfo : IDisposable /* class */
    {
    
    
        #region Static class part definition

        [ComVisible(false)][System.CLSCompliant(false)]
        public class TErrorInfoMetaClass : __na21253d601aa31a4612b438b
        {
            public static TErrorInfoMetaClass Instance;

            #region Constructor, Destructor and Initialization

            public TErrorInfoMetaClass()
            : base()
            {
                FInstanceTypeHandle = typeof(TErrorInfo).TypeHandle;
            } /* TErrorInfoMetaClass.Create */
            static TErrorInfoMetaClass()
            {
                Instance = new TErrorInfoMetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TErrorInfo).TypeHandle);
            }

            #endregion

            /// <summary>
            /// Passes all eight arguments through unchanged; aOwnsData travels beside aData, and
            /// its meaning is left to the TErrorInfo constructor.
            /// </summary>
            public virtual Object __n44d8890f883820620ec58307(
            [In]     /* const */ String aErrorGuid, 
            [In]     /* const */ String aGroupId, 
            [In]     /* const */ TValidationType aTextType, 
            [In]     /* const */ String aErrorText, 
            [In]     /* const */ String aExplanationText, 
            IExecuteCommand aExecuteCommand, 
            Object aData, 
            Boolean aOwnsData)
            {
                return new TErrorInfo(aErrorGuid, aGroupId, aTextType, aErrorText, aExplanationText, aExecuteCommand, aData, aOwnsData);
            } /* .Create */

        } /* TErrorInfoMetaClass */

        #endregion /* Static class part definition */ 
    };
    
    [TUnitName("RegisterApplicationErrorUnit")]
    public partial class TExecuteAction : IExecuteCommand /* class, implements IExecuteCommand */
    {
    
    
        #region Static class part definition

        [ComVisible(false)][System.CLSCompliant(false)]
        public class TExecuteActionMetaClass : __na21253d601aa31a4612b438b
        {
            public static TExecuteActionMetaClass Instance;

            #region Constructor, Destructor and Initialization

            public TExecuteActionMetaClass()
            : base()
            {
                FInstanceTypeHandle = typeof(TExecuteAction).TypeHandle;
            } /* TExecuteActionMetaClass.Create */
            static TExecuteActionMetaClass()
            {
                Instance = new TExecuteActionMetaClass();
                RuntimeHelpers.RunClassConstructor(typeof(TExecuteAction).TypeHandle);
            }

            #endregion

            /// <summary>
            /// Wraps the given TAction in a new TExecuteAction, which can then be used wherever an
            /// IExecuteCommand is expected.
            /// </summary>
            public virtual Object __n44d8890f883820620ec58307(TAction Action)
            {
                return new TExecuteAction(Action);
            } /* .Create */

        } /* TExecuteActionMetaClass */

        #endregion /* Static class part definition */ 
    };

    #endregion
}
