/*
 * Supplies TNorwegianBureau's nested class object ad, which derives from the Norwegian base class
 * object and links to TNorwegianCyveviaApplicationInfo.p.bo as its parent. One instance is kept in
 * cd, and new bureaus come from the factory method.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using WelveDor;
using NorwegianCyveviaApplicationInfoUnit;
namespace NorwegianCyveviaApplicationInfoUnit {
    /// <summary>Class TNorwegianBureau</summary>
    [TUnitName("NorwegianCyveviaApplicationInfoUnit")]
    public partial class TNorwegianBureau : TNorwegianCyveviaApplicationInfo {
        [CLSCompliant(false)]
        [ComVisibleAttribute(false)]
        public class ad : TNorwegianCyveviaApplicationInfo.p {
            public  ad() {
                FInstanceTypeHandle = typeof(TNorwegianBureau).TypeHandle;
                FClassParent = TNorwegianCyveviaApplicationInfo.p.bo;
            }
            static  ad() {
                cd = new ad();
                // Forces TNorwegianBureau's type initializer to run now, after cd is set, rather
                // than waiting for first use of the bureau type.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TNorwegianBureau).TypeHandle);
            }
            public new virtual  object __n44d8890f883820620ec58307() {
                return new TNorwegianBureau();
            }
        }
    }
}
