/*
 * Holds one row of three values, an application text, an effective flag and a connections text.
 * The constructor sets all three together, and the properties then read or replace one value at a
 * time by touching only the backing field. The TObject-style members forward to TObjectHelper, and
 * the static constructor runs the unit-level class constructor before any row is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace MvAssignmentEntryViewUnit
{
    // TYPE DECLARATIONS

    internal class TApplicationRow
    {
        internal string FApplication;
        internal bool FEffective;
        internal string FConnections;
        /// <summary>
        /// Stores the three values as given with no checks, so a null string stays null.
        /// </summary>
        public TApplicationRow(string Application, bool Effective, string Connections)
        {
            FApplication = Application;
            FEffective = Effective;
            FConnections = Connections;
        }

        /// <summary>
        /// Browsable(false) keeps these properties out of the designer's property list; each one
        /// reads and writes its field with no other effect.
        /// </summary>
        [Browsable(false)]
        public string Application { get { return FApplication; } set { FApplication = value; } }
        [Browsable(false)]
        public bool Effective { get { return FEffective; } set { FEffective = value; } }
        [Browsable(false)]
        public string Connections { get { return FConnections; } set { FConnections = value; } }

        // TObject
        public void Free() { TObjectHelper.Free(this); }

        public TClass ClassType() { return TObjectHelper.ClassType(this); }

        public static string ClassName(TClass Self) { return TObjectHelper.ClassName(Self); }

        public static bool ClassNameIs(TClass Self, [In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }

        public static TClass ClassParent(TClass Self) { return TObjectHelper.ClassParent(Self); }

        public static Type ClassInfo(TClass Self) { return TObjectHelper.ClassInfo(Self); }

        public static bool InheritsFrom(TClass Self, TClass AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }

        public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }

        public static string MethodName(TClass Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }

        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used, so unit-level
        /// setup is done before any row exists.
        /// </summary>
        static TApplicationRow()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssignmentEntryViewUnit.Units.MvAssignmentEntryViewUnit).TypeHandle);
        }
    }
}
