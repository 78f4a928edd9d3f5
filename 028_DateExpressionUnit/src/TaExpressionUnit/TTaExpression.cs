/*
 * Base type for expressions that stores only the expression kind and writes it to XML as a "Type"
 * attribute. Read does nothing here and, like Write, is virtual, so a derived expression can load
 * and save its own data; VersionNumber is not used at this level.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;

#nullable disable
namespace TaExpressionUnit {
    [TUnitName("TaExpressionUnit")]
    public partial class TTaExpression {
        internal TExpressionType FExpressionType;

        static TTaExpression() => RuntimeHelpers.RunClassConstructor(typeof(TaExpressionUnit.Units.TaExpressionUnit).TypeHandle);

        /// <summary>
        /// The kind is fixed at construction; ExpressionType only exposes it.
        /// </summary>
        public TTaExpression(TExpressionType AExpressionType) => FExpressionType = AExpressionType;

        public virtual void Read(Borland.Vcl.IXMLNode ExpressionNode, int VersionNumber) {
        }

        /// <summary>
        /// The enum's ordinal indexes ExpressionTypeValue, so that table needs an entry for every
        /// TExpressionType value; the attribute is written with an empty namespace.
        /// </summary>
        public virtual void Write(Borland.Vcl.IXMLNode ExpressionNode) => ExpressionNode.SetAttributeNS("Type", "", Units.TaExpressionUnit.ExpressionTypeValue[(int)FExpressionType]);

        [Browsable(false)]
        public TExpressionType ExpressionType => FExpressionType;

        /// <summary>
        /// These members forward to TObjectHelper with this instance or the given metaclass.
        /// </summary>
        public void Free() => TObjectHelper.Free(this);

        public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);

        public static string ClassName(MetaTTaExpression Self) => TObjectHelper.ClassName(Self);

        public static bool ClassNameIs(MetaTTaExpression Self, string Name) => TObjectHelper.ClassNameIs(Self, Name);

        public static __na21253d601aa31a4612b438b ClassParent(MetaTTaExpression Self) => TObjectHelper.ClassParent(Self);

        public static Type ClassInfo(MetaTTaExpression Self) => TObjectHelper.ClassInfo(Self);

        public static bool InheritsFrom(MetaTTaExpression Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);

        public static MemberInfo MethodAddress(MetaTTaExpression Self, string AName) => TObjectHelper.MethodAddress(Self, AName);

        public static string MethodName(MetaTTaExpression Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress(string AName) => TObjectHelper.FieldAddress(this, AName);

        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
    }
}
