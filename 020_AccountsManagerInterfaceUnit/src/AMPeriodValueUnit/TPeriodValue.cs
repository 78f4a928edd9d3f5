/*
 * Holds one period amount together with a flag saying whether that amount is defined, and exposes
 * both through IPeriodValue get and set pairs. Both come from the constructor and can later be
 * replaced independently. Nothing links the two, so an amount can be present while the period is
 * flagged undefined. The remaining members pass object-level and class-level queries (type, name,
 * parent, inheritance, member lookup, message dispatch) to TObjectHelper, with either the instance
 * or a TPeriodValueMeta as Self.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace AMPeriodValueUnit
{
		[Borland.Delphi.TUnitNameAttribute("AMPeriodValueUnit")]
		public partial class TPeriodValue : IPeriodValue
		{
				/// <summary>
				/// Empty nested type used only as the Self parameter type of the static class-level
				/// methods below.
				/// </summary>
				public class TPeriodValueMeta : Borland.Delphi.__na21253d601aa31a4612b438b
				{
				}

				/// <summary>
				/// Amount for the period, read and written within this file only by the
				/// constructor, GetValue and SetValue.
				/// </summary>
				internal Borland.Delphi.Currency FValue;
				/// <summary>
				/// Kept apart from FValue, so a zero amount and an undefined period stay
				/// distinguishable.
				/// </summary>
				internal bool FDefined;

				/// <summary>
				/// Takes the amount as a double, which is converted into the Currency field on
				/// assignment. TPeriodValues.Add calls this with a Currency argument.
				/// </summary>
				public TPeriodValue(double Value, bool Defined) : base()
				{
						FValue = Value;
						FDefined = Defined;
				}

				#region Implementation of IPeriodValue
				public Borland.Delphi.Currency GetValue()
				{
						var Result = default(Borland.Delphi.Currency);
						Result = FValue;
						return Result;
				} // function TPeriodValue.GetValue

				/// <summary>
				/// Replaces the amount without touching FDefined, so a caller that wants the period
				/// to count as defined also calls SetDefined(true).
				/// </summary>
				public void SetValue(Borland.Delphi.Currency Value)
				{
						FValue = Value;
				} // procedure TPeriodValue.SetValue

				public bool GetDefined()
				{
						var Result = default(bool);
						Result = FDefined;
						return Result;
				} // function TPeriodValue.GetDefined

				public void SetDefined(bool Value)
				{
						FDefined = Value;
				} // procedure TPeriodValue.SetDefined

				#endregion

				/// <summary>
				/// Release is left to TObjectHelper, because the class holds only two value fields
				/// and does no cleanup of its own.
				/// </summary>
				public void Free()
				{
						TObjectHelper.Free(this);
				} // procedure TObject.Free

				[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
				public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
				{
						var Result = default(Borland.Delphi.__na21253d601aa31a4612b438b);
						Result = TObjectHelper.ClassType(this);
						return Result;
				} // function TObject.ClassType

				/// <summary>
				/// Class-level query that takes the TPeriodValueMeta as Self instead of an
				/// instance, so it needs no TPeriodValue to exist.
				/// </summary>
				[TMethodAttribute(4u)]
				public static string ClassName(TPeriodValueMeta Self)
				{
						var Result = default(string);
						Result = TObjectHelper.ClassName(Self);
						return Result;
				} // function TObject.ClassName

				[TMethodAttribute(4u)]
				public static bool ClassNameIs(TPeriodValueMeta Self, [In] string Name)
				{
						var Result = default(bool);
						Result = TObjectHelper.ClassNameIs(Self, Name);
						return Result;
				} // function TObject.ClassNameIs

				[TMethodAttribute(4u)]
				[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
				public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TPeriodValueMeta Self)
				{
						var Result = default(Borland.Delphi.__na21253d601aa31a4612b438b);
						Result = TObjectHelper.ClassParent(Self);
						return Result;
				} // function TObject.ClassParent

				[TMethodAttribute(4u)]
				public static System.Type ClassInfo(TPeriodValueMeta Self)
				{
						var Result = default(System.Type);
						Result = TObjectHelper.ClassInfo(Self);
						return Result;
				} // function TObject.ClassInfo

				[TMethodAttribute(4u)]
				public static bool InheritsFrom(TPeriodValueMeta Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
				{
						var Result = default(bool);
						Result = TObjectHelper.InheritsFrom(Self, AClass);
						return Result;
				} // function TObject.InheritsFrom

				[TMethodAttribute(4u)]
				public static MemberInfo MethodAddress(TPeriodValueMeta Self, [In] string AName)
				{
						var Result = default(MemberInfo);
						Result = TObjectHelper.MethodAddress(Self, AName);
						return Result;
				} // function TObject.MethodAddress

				[TMethodAttribute(4u)]
				public static string MethodName(TPeriodValueMeta Self, MemberInfo ACode)
				{
						var Result = default(string);
						Result = TObjectHelper.MethodName(Self, ACode);
						return Result;
				} // function TObject.MethodName

				public object FieldAddress([In] string AName)
				{
						var Result = default(object);
						Result = TObjectHelper.FieldAddress(this, AName);
						return Result;
				} // function TObject.FieldAddress

				/// <summary>
				/// Hands the message to TObjectHelper by reference, so any change made to Message
				/// there is visible to the caller afterwards.
				/// </summary>
				public void Dispatch(ref object Message)
				{
						TObjectHelper.Dispatch(this, ref Message);
				} // procedure TObject.Dispatch
		}
}
