/*
 * Supplies the class-reference type for the abstract TCustomerInfo2011, a TCustomerInfo subclass
 * that also implements IDisposable. It is chained to the TCustomerInfo metaclass as its parent.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using CustomerInfoUnit;
using CyveviaSystemTypes;

namespace CustomerInfo2011Unit {
    [TUnitName("CustomerInfo2011Unit")]
    public abstract partial class TCustomerInfo2011 : TCustomerInfo, IDisposable {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TCustomerInfo2011Class : TCustomerInfo.__n5f00d3d89612ba5e8837bf10 {
            public TCustomerInfo2011Class() {
                FInstanceTypeHandle = typeof(TCustomerInfo2011).TypeHandle;
                FClassParent = TCustomerInfo.__n5f00d3d89612ba5e8837bf10.__nb235c1e93c71e7796b98d39c;
            }
            static TCustomerInfo2011Class() {
                TCustomerInfo2011.an = new TCustomerInfo2011.TCustomerInfo2011Class();
                RuntimeHelpers.RunClassConstructor(typeof(TCustomerInfo2011).TypeHandle);
            }
            /// <summary>
            /// TCustomerInfo2011 is abstract and cannot be constructed with new, so this factory
            /// returns null for any arguments; callers get null unless a derived metaclass
            /// overrides this virtual method.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(TMEPApplicationId BaseId, System.String aMaterialNum, System.String aRegKeyCertificateCustomerInfo_Section, System.String aRegKeyCustomerDataUpdate_Section, System.String aCompanyAppDataFolder) {
                return null;
            }
        }
    }
}
