/*
 * Abstract base for an interval of account ids, which holds an owner list, a kind and an id length
 * and exposes them read-only. Subclasses decide membership through ContainsAccount. Read and Write
 * move the kind to and from the "kind" child of an XML node, with "+" for positive, "-" for
 * negative and no text for normal. Equal compares only the kind. The remaining members forward
 * object services to Borland.Delphi.TObjectHelper, and the static constructor makes the unit's
 * class constructor run before this type is used.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
namespace AccountIntervalUnit
{
    namespace Units
    {
        [TUnitNameAttribute("AccountIntervalUnit")]
        public class AccountIntervalUnit
        {
            /// <summary>
            /// The body is empty, so the RunClassConstructor calls made by the unit's types only
            /// complete type initialization and run no further code.
            /// </summary>
            static AccountIntervalUnit()
            {
            }
        }
    }
    [TUnitNameAttribute("AccountIntervalUnit")]
    public abstract partial class TCustomIntervalInfo
    {
        /// <summary>
        /// Internal, so other code in the same assembly can assign it, while outside code sees it
        /// only through the read-only Owner property.
        /// </summary>
        internal TIntervalInfoList FOwner;
        internal TIntervalInfoKind FKind;
        /// <summary>
        /// This class never assigns it, so it keeps its default of 0 unless other code in the
        /// assembly sets it.
        /// </summary>
        internal int FIdLength;
        /// <summary>
        /// Subclasses define membership; the base class only stores the kind, owner and id length.
        /// </summary>
        public abstract bool ContainsAccount(string aAccountId);
        public abstract string ToString();
        protected internal virtual void Read(Borland.Vcl.IXMLNode IntervalInfo)
        {
            string k = IntervalInfo.GetChildNodes().GetNode("kind").GetText();
            if (string.IsNullOrEmpty(k))
            {
                FKind = TIntervalInfoKind.iikNormal;
            }
            else
            {
                // Only the exact ordinal match "+" gives positive; any other non-empty text, such
                // as "-" or "x", gives negative.
                if (string.CompareOrdinal(k, "+") == 0)
                {
                    FKind = TIntervalInfoKind.iikPositiv;
                }
                else
                {
                    FKind = TIntervalInfoKind.iikNegativ;
                }
            }
        }
        protected internal virtual void Write(Borland.Vcl.IXMLNode IntervalInfo)
        {
            // There is no case for iikNormal, so a normal interval leaves the kind child as it is.
            // Read maps it back to normal only if that child's text is empty.
            switch (FKind)
            {
                case TIntervalInfoKind.iikPositiv:
                {
                    IntervalInfo.GetChildNodes().GetNode("kind").SetNodeValue("+");
                    break;
                }
                case TIntervalInfoKind.iikNegativ:
                {
                    IntervalInfo.GetChildNodes().GetNode("kind").SetNodeValue("-");
                    break;
                }
            }
        }
        /// <summary>
        /// Only the kinds are compared, so two intervals of the same kind are equal here whatever
        /// their bounds. A null aInfo throws NullReferenceException.
        /// </summary>
        public virtual bool Equal([In] TCustomIntervalInfo aInfo)
        {
            return FKind == aInfo.FKind;
        }
        /// <summary>
        /// Browsable(false) keeps these read-only properties out of the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public TIntervalInfoList Owner
        {
            get
            {
                return FOwner;
            }
        }
        [Browsable(false)]
        public TIntervalInfoKind Kind
        {
            get
            {
                return FKind;
            }
        }
        [Browsable(false)]
        public int IdLength
        {
            get
            {
                return FIdLength;
            }
        }
        /// <summary>
        /// These members pass this instance to TObjectHelper for freeing, class lookup, field
        /// lookup and message dispatch.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// The class-level variants take an explicit Self argument in place of an instance and hand
        /// it to TObjectHelper unchanged.
        /// </summary>
        [TMethodAttribute(0x00000004)]
        public static string ClassName(TCustomIntervalInfo.e Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(0x00000004)]
        public static bool ClassNameIs(TCustomIntervalInfo.e Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(0x00000004)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TCustomIntervalInfo.e Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(0x00000004)]
        public static Type ClassInfo(TCustomIntervalInfo.e Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(0x00000004)]
        public static bool InheritsFrom(TCustomIntervalInfo.e Self, __na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(0x00000004)]
        public static MemberInfo MethodAddress(TCustomIntervalInfo.e Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(0x00000004)]
        public static string MethodName(TCustomIntervalInfo.e Self, MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// This ties the unit's initialization to the first use of this type; RunClassConstructor
        /// does nothing if that constructor has already run.
        /// </summary>
        static TCustomIntervalInfo()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountIntervalUnit.Units.AccountIntervalUnit).TypeHandle);
        }
        public TCustomIntervalInfo()
        {
        }
    }
}
