/*
 * Holds one data point as plain public fields: a year and a month as strings, a numeric month, a
 * TDateTime date and a Currency amount. No code here reads or sets these fields. The other members
 * give the class TObject-style behaviour by passing each call unchanged to TObjectHelper. Instance
 * members pass this, and class-level members pass their MetaClass argument as Self.
 */
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;

namespace Diagram_AnalysisEngineUnit
{
    /// <summary>
    /// Class TDiagramData.</summary>
    [global::Borland.Delphi.TUnitName("Diagram_AnalysisEngineUnit")]
    public partial class TDiagramData
    {
        /// <summary>
        /// Year and Month are strings kept beside MonthNo and Date, and nothing in this class keeps
        /// the four in step, so whoever fills a record must set them together.
        /// </summary>
        public global::System.String Year;
        public global::System.String Month;
        public ushort MonthNo;
        public global::Borland.Delphi.TDateTime Date;
        /// <summary>
        /// Borland.Delphi.Currency is a fixed-point type with four decimal places, so the amount
        /// keeps exact decimal cents rather than binary floating-point values.
        /// </summary>
        public global::Borland.Delphi.Currency AccSummary;
        /// <summary>
        /// Releases the object through TObjectHelper.Free. The record holds only strings, numbers
        /// and a date, so there is nothing of its own to clean up first.
        /// </summary>
        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// The static members marked TMethod(4u) act as class methods: they take the class
        /// reference as Self instead of an instance, so they can be called without creating a
        /// TDiagramData.
        /// </summary>
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.String ClassName(MetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Boolean ClassNameIs(MetaClass Self, [global::System.Runtime.InteropServices.In] global::System.String Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [global::Borland.Delphi.TMethod(4u)]
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Type ClassInfo(MetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Boolean InheritsFrom(MetaClass Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(MetaClass Self, [global::System.Runtime.InteropServices.In] global::System.String AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.String MethodName(MetaClass Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        /// <summary>
        /// Looks up a field by name through TObjectHelper and returns it as object. The In
        /// attribute only marks AName as an input parameter.
        /// </summary>
        public global::System.Object FieldAddress([global::System.Runtime.InteropServices.In] global::System.String AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref global::System.Object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
