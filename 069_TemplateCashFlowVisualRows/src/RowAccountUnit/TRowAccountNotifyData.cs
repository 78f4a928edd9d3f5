/*
 * Holds a pair of row-account lists, old owner and new owner, exposed as read-only properties. All
 * other members forward to TObjectHelper: instance methods pass this, and the static class-level
 * ones pass the Self argument they receive.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime.InteropServices;
using RowAccountUnit.Units;

namespace RowAccountUnit
{
    [TUnitNameAttribute("RowAccountUnit")]
    public partial class TRowAccountNotifyData : Object
    {
        /// <summary>
        /// Only the OldOwner and NewOwner getters read these fields; no member of this class
        /// assigns them.
        /// </summary>
        internal TRowAccountList FNewOwner;
        internal TRowAccountList FOldOwner;

        [Browsable(false)]
        public TRowAccountList OldOwner { get { return FOldOwner; } }

        [Browsable(false)]
        public TRowAccountList NewOwner { get { return FNewOwner; } }

        /// <summary>
        /// Freeing is left entirely to TObjectHelper.Free for this instance.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These static methods work on the Self value passed in, not on an instance, so they can
        /// be called without one.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(dc Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(dc Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(dc Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(dc Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(dc Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(dc Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(dc Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Looks up the named field through TObjectHelper and returns the result as an object.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Message is passed by reference, so TObjectHelper.Dispatch can replace it.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TRowAccountNotifyData()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
        }
    }

}
