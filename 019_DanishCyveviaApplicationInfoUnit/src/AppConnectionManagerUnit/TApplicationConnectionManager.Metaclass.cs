/*
 * Defines the nested class object af for TApplicationConnectionManager. Its static constructor
 * builds one shared instance and then runs the manager's type initializer. Its factory method
 * creates a new manager through the parameterless constructor.
 */
using System.Runtime.InteropServices;
using System;
using System.Runtime.CompilerServices;
using AppConnectionServerNetToComAPI;
using Borland.Delphi.Classes;
using Borland.Delphi;
namespace AppConnectionManagerUnit {
    /// <summary>Class TApplicationConnectionManager</summary>
    [TUnitName("AppConnectionManagerUnit")]
    public partial class TApplicationConnectionManager : AppConnectionServerNetToComAPI.IApplicationConnectionEvents, IDisposable {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class af : __na21253d601aa31a4612b438b {
            public  af() {
                FInstanceTypeHandle = typeof(TApplicationConnectionManager).TypeHandle;
            }
            static  af() {
                cf = new af();
                // Runs only after cf is assigned, so cf is already set when the manager's type
                // initializer runs. If that initializer has already run, this call does nothing.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TApplicationConnectionManager).TypeHandle);
            }
            public new virtual  object __n44d8890f883820620ec58307() {
                return new TApplicationConnectionManager();
            }
        }
    }
}
