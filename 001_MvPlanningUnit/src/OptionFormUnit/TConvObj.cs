/*
 * Holds one conversion option as four public fields: a TConvType value, a display label, help text
 * and a checked flag. No code ties these fields together, so callers set and read them directly.
 * The other members give the object the usual Delphi TObject-style operations, each forwarding to
 * TObjectHelper with either this instance or an explicit class reference.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;

namespace OptionFormUnit
{
    [Borland.Delphi.TUnitNameAttribute("OptionFormUnit")]
    public class TConvObj
    {
        /// <summary>
        /// Identifies which option this entry stands for; the other three fields only describe or
        /// present it.
        /// </summary>
        public OptionsUnit.TConvType ConvType;
        public string ConvLabel;
        public string ConvHelpText;
        /// <summary>
        /// Whether the option is selected; nothing here keeps it in step with ConvType.
        /// </summary>
        public bool ConvChecked;

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Static members take the class reference as an explicit Self argument rather than using
        /// an instance, so they work without an object.
        /// </summary>
        public static string ClassName(Borland.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(Borland.Delphi.__na21253d601aa31a4612b438b Self, string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(Borland.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        public static Type ClassInfo(Borland.Delphi.__na21253d601aa31a4612b438b Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(Borland.Delphi.__na21253d601aa31a4612b438b Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(Borland.Delphi.__na21253d601aa31a4612b438b Self, string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(Borland.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Instance lookups pass this as the subject, and return whatever TObjectHelper finds for
        /// the name.
        /// </summary>
        public object FieldAddress(string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Message is passed by ref, so the helper can replace the caller's value.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the unit class's type initializer before TConvObj is first used, so unit-level
        /// static state exists before any instance does.
        /// </summary>
        static TConvObj()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(OptionFormUnit.Units.OptionFormUnit).TypeHandle);
        }

        public TConvObj()
        {
        }
    }
}
