/*
 * TSigner holds a person's first name, last name and an optional MneNo, and its properties only
 * read and write the backing fields. The signing staff form builds one TSigner for each staff row
 * it reads, attaches it to a check list item, and later either moves it into a signer list or
 * frees it. Browsable(false) keeps these properties out of design-time property lists. The static
 * members forward class queries to TObjectHelper.
 */
namespace GetStaffForSigningFormUnit {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>
    /// This class is used in the TSigningStaffForm class.
    /// </summary>
    [TUnitName("GetStaffForSigningFormUnit")]
    public partial class TSigner {
        /// <summary>
        /// Leaves all three fields null, so callers must set the names before displaying them.
        /// </summary>
        public TSigner() {
        }

        /// <summary>
        /// Leaves MneNo null. The staff form uses this overload, so its signers carry no MneNo.
        /// </summary>
        public TSigner([In] string FirstName, [In] string LastName) {
            this.FFirstName = FirstName;
            this.FLastName = LastName;
        }

        /// <summary>
        /// Sets all three fields, including the MneNo that the two-name overload leaves unset.
        /// </summary>
        public TSigner([In] string FirstName, [In] string LastName, [In] string MneNo) {
            this.FFirstName = FirstName;
            this.FLastName = LastName;
            this.FMneNo = MneNo;
        }

        /// <summary>
        /// Hidden from property grids because the value is set in code when the signer is built,
        /// not in the designer.
        /// </summary>
        [Browsable(false)]
        public string FirstName {
            get {
                return this.FFirstName;
            }
            set {
                this.FFirstName = value;
            }
        }

        [Browsable(false)]
        public string LastName {
            get {
                return this.FLastName;
            }
            set {
                this.FLastName = value;
            }
        }

        [Browsable(false)]
        public string MneNo {
            get {
                return this.FMneNo;
            }
            set {
                this.FMneNo = value;
            }
        }
        
        /// <summary>
        /// Runs the unit's class constructor before any TSigner member is used.
        /// </summary>
        static TSigner() => RuntimeHelpers.RunClassConstructor(typeof(GetStaffForSigningFormUnit.Units.GetStaffForSigningFormUnit).TypeHandle);
        /// <summary>
        /// These fields are internal, so code in the same assembly can set them directly without
        /// going through the properties.
        /// </summary>
        internal string FFirstName;
        internal string FLastName;
        internal string FMneNo;

        /// <summary>
        /// Free goes through TObjectHelper, which is how the form releases signers that were not
        /// ticked.
        /// </summary>
        public void Free() => TObjectHelper.Free(this);
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
        [TMethod((ushort)4)]
        public static string ClassName(lf Self) => TObjectHelper.ClassName(Self);
        [TMethod((ushort)4)]
        public static bool ClassNameIs(lf Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        [TMethod((ushort)4)]
        public static __na21253d601aa31a4612b438b ClassParent(lf Self) => TObjectHelper.ClassParent(Self);
        [TMethod((ushort)4)]
        public static Type ClassInfo(lf Self) => TObjectHelper.ClassInfo(Self);
        [TMethod((ushort)4)]
        public static bool InheritsFrom(lf Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
        [TMethod((ushort)4)]
        public static System.Reflection.MemberInfo MethodAddress(lf Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);
        [TMethod((ushort)4)]
        public static string MethodName(lf Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
        public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);
        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
    }
}
