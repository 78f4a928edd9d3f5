/*
 * Holds one conversion option: its conversion type, display label, help text and checked flag. The
 * remaining members give it Delphi-style object behaviour by handing each call straight to
 * TObjectHelper. The static constructor makes sure the unit's initialization has run before the
 * class is used.
 */
using Borland.Delphi;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TemplateGuideFormDanUnit
{
    [TUnitName("TemplateGuideFormDanUnit")]
    public partial class TConvObj
    {
        public OptionsUnit.TConvType ConvType;

        public string ConvLabel;

        public string ConvHelpText;

        /// <summary>
        /// Starts false on a new instance because the constructor assigns nothing.
        /// </summary>
        public bool ConvChecked;

        public void Free()
        {
            // Release is left entirely to TObjectHelper; no field is cleared here.
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Each static class-level method takes the object as an explicit Self argument and
        /// forwards it unchanged to TObjectHelper, returning its result as is.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(acg Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(acg Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(acg Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(acg Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(acg Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(acg Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(acg Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TConvObj()
        {
            // Runs the unit's static constructor before this class is first used;
            // RunClassConstructor does nothing if that constructor has already run.
            RuntimeHelpers.RunClassConstructor(typeof(global::TemplateGuideFormDanUnit.Units.TemplateGuideFormDanUnit).TypeHandle);
        }

        /// <summary>
        /// Leaves every field at its default, so both strings start null.
        /// </summary>
        public TConvObj()
        {
        }
    }
}
