/*
 * Supplies the metaclass for TAccountClaimConnections, which implements IAccountClaimConnections
 * and IDisposable. The static constructor makes the one _Class Instance and then forces the outer
 * type's static initialization. Three virtual Create overloads each construct an instance and
 * return it as object. Callers pick the overload by its arguments: a connection model, a storage
 * unit plus a connection string, or nothing.
 */
using System;
using Borland.Delphi;

namespace AccountClaimConnectionUnit
{
    [Borland.Delphi.TUnitName("AccountClaimConnectionUnit")]
    public partial class TAccountClaimConnections : AccountClaimConnectionUnit.IAccountClaimConnections, IDisposable
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Delphi.TObject._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TAccountClaimConnections).TypeHandle;
            }
            
            static _Class()
            {
                Instance = new TAccountClaimConnections.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAccountClaimConnections).TypeHandle);
            }

            /// <summary>
            /// Each overload forwards its arguments unchanged to the matching
            /// TAccountClaimConnections constructor.
            /// </summary>
            public virtual object Create(MvModelUnit.TStrMd ConnectionModel)
            {
                return new TAccountClaimConnections(ConnectionModel);
            }
            
            public virtual object Create(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, System.String ConnectionStr)
            {
                return new TAccountClaimConnections(AppStorageUnit, ConnectionStr);
            }
            
            public virtual object Create()
            {
                return new TAccountClaimConnections();
            }
        }
        
    }
}
