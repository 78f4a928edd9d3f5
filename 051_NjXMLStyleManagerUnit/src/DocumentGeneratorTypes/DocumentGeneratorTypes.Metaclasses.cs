/*
 * Supplies a nested class-reference object for EAbortSaveData and for TDgdViewEvent. The object
 * records which outer type it describes and builds new instances of that type. Its static
 * constructor puts one instance in a static field and then forces the outer type's own static
 * constructor to run. Each overload of __n44d8890f883820620ec58307 passes its arguments to the
 * matching public constructor and returns the new object typed as object.
 */
namespace DocumentGeneratorTypes
{
    using System;
    using global::Borland.Delphi;

    [global::Borland.Delphi.TUnitNameAttribute("DocumentGeneratorTypes")]
    public partial class EAbortSaveData : Exception
    {
        [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
        public class ad : global::Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public ad()
                : base()
            {
                // FInstanceTypeHandle is set to the outer exception type, so this object stands
                // for EAbortSaveData and not for its base class.
                FInstanceTypeHandle = typeof(EAbortSaveData).TypeHandle;
            }

            static ad()
            {
                ij = new global::DocumentGeneratorTypes.EAbortSaveData.ad();
                // Running the outer class constructor here means EAbortSaveData's static setup has
                // finished before any instance is made through this object.
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorTypes.EAbortSaveData).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                return new EAbortSaveData();
            }

            public virtual object __n44d8890f883820620ec58307(string message)
            {
                return new EAbortSaveData(message);
            }

            public virtual object __n44d8890f883820620ec58307(string message, Exception innerException)
            {
                // The inner exception is passed on unchanged, so the new exception wraps exactly
                // the object the caller gave.
                return new EAbortSaveData(message, innerException);
            }
        }
    }

    [global::Borland.Delphi.TUnitNameAttribute("DocumentGeneratorTypes")]
    public partial class TDgdViewEvent
    {
        [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
        public class ae : global::Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public ae()
                : base()
            {
                FInstanceTypeHandle = typeof(TDgdViewEvent).TypeHandle;
            }

            static ae()
            {
                ik = new global::DocumentGeneratorTypes.TDgdViewEvent.ae();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DocumentGeneratorTypes.TDgdViewEvent).TypeHandle);
            }

            /// <summary>
            /// aModel and aData carry a default of null through DefaultParameterValue, but aCommand
            /// has no default.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(TDgdViewCommand aCommand, [global::System.Runtime.InteropServices.DefaultParameterValue(null)]object aModel, [global::System.Runtime.InteropServices.DefaultParameterValue(null)]object aData)
            {
                return new TDgdViewEvent(aCommand, aModel, aData);
            }
        }
    }
}
