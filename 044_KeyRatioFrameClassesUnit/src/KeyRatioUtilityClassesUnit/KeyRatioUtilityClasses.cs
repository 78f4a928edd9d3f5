/*
 * Holds the key-ratio configuration data. Each TKeyRatioSetting stores a term, a calculation sign,
 * a label hint and a read-only flag, all fixed at construction and exposed only through getters.
 * TKeyRatioSettingList collects settings in a TObjectList, and its AddSetting overloads fill any
 * omitted texts with empty strings. TKeyRatioGroup puts a caption on one such list and frees that
 * list when disposed. Each class's static constructor first runs the unit class's static
 * constructor, so unit set-up happens before any of these types is used.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace KeyRatioUtilityClassesUnit
{
	namespace Units
	{ 
		[TUnitName("KeyRatioUtilityClassesUnit")]
		static class KeyRatioUtilityClassesUnit
		{
			static KeyRatioUtilityClassesUnit()
			{
			}
		}
	}

	/* TKeyRatioSetting */
	[TUnitName("KeyRatioUtilityClassesUnit")]
	public partial class TKeyRatioSetting
	{
		/// <summary>
		/// In this file these four fields are written only by the constructor and read only through
		/// the getters below, so a built setting keeps its values.
		/// </summary>
		internal bool FInThisCaseValueReadOnly;
		internal string FTerm;
		internal string FCalcSign;
		internal string FHintOnLabel;

		/// <summary>
		/// Chains to the full constructor with empty strings for both the calc sign and the hint.
		/// </summary>
		public TKeyRatioSetting(string aTerm, [DefaultParameterValue(false)]bool aInThisCaseValueReadOnly)
			: this(aTerm, "", "", aInThisCaseValueReadOnly)
		{
		}

		public TKeyRatioSetting(string aTerm, string aCalcSign, string aHintOnLabel, [DefaultParameterValue(false)]bool aInThisCaseValueReadOnly)
			: base()
		{
			// The parameters arrive in a different order from the field assignments; the mapping
			// is by name, not by position.
			FTerm = aTerm;
			FInThisCaseValueReadOnly = aInThisCaseValueReadOnly;
			FCalcSign = aCalcSign;
			FHintOnLabel = aHintOnLabel;
		}

		[Browsable(false)]
		public string Term
		{
			get
			{
				return FTerm;
			}
		}

		[Browsable(false)]
		public bool InThisCaseValueReadOnly
		{
			get
			{
				return FInThisCaseValueReadOnly;
			}
		}

		[Browsable(false)]
		public string CalcSign
		{
			get
			{
				return FCalcSign;
			}
		}

		[Browsable(false)]
		public string HintOnLabel
		{
			get
			{
				return FHintOnLabel;
			}
		}

		/// <summary>
		/// Free and the helpers below that take Self or this hand the work to TObjectHelper and
		/// read none of the setting's own fields.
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

		/* class method */
		[TMethod(4u)]
		public static string ClassName(q Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(q Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(q Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(q Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		/* class method */
		[TMethod(4u)]
		public static bool InheritsFrom(q Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		/* class method */
		[TMethod(4u)]
		public static MemberInfo MethodAddress(q Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(q Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Forces the unit class's static constructor to run before this type is first used; the
		/// list and group types repeat the same line.
		/// </summary>
		static TKeyRatioSetting()
		{
			RuntimeHelpers.RunClassConstructor(typeof(KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);
		}

		/// <summary>
		/// Leaves all four fields at their defaults: null strings and false, not the empty strings
		/// the other constructors supply.
		/// </summary>
		public TKeyRatioSetting()
			: base()
		{
		}

	} /* TKeyRatioSetting */

	/* TKeyRatioSettingList */
	[TUnitName("KeyRatioUtilityClassesUnit")]
	public class TKeyRatioSettingList : TObjectList
	{
		/// <summary>
		/// Each overload ends in the four-argument one, with empty strings for whatever text is
		/// left out.
		/// </summary>
		public int AddSetting(string aTerm, [DefaultParameterValue(false)]bool aInThisCaseValueReadOnly)
		{
			return AddSetting(aTerm, "", "", aInThisCaseValueReadOnly);
		}

		/// <summary>
		/// For example, AddSetting("T", "+", true) stores CalcSign "+", HintOnLabel "" and a
		/// read-only flag of true.
		/// </summary>
		public int AddSetting(string aTerm, string aCalcSign, [DefaultParameterValue(false)]bool aInThisCaseValueReadOnly)
		{
			return AddSetting(aTerm, aCalcSign, "", aInThisCaseValueReadOnly);
		}

		public int AddSetting(string aTerm, string aCalcSign, string aHintOnLabel, [DefaultParameterValue(false)]bool aInThisCaseValueReadOnly)
		{
			// Returns the index that base.Add reports for the new setting, for example 0 when the
			// list was empty.
			return base.Add(new TKeyRatioSetting(aTerm, aCalcSign, aHintOnLabel, aInThisCaseValueReadOnly));
		}

		static TKeyRatioSettingList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);
		}

		public TKeyRatioSettingList()
			: base()
		{
		}

		/// <summary>
		/// AOwnsObjects goes to TObjectList, which uses it to decide whether the list frees the
		/// settings it holds.
		/// </summary>
		public TKeyRatioSettingList(bool AOwnsObjects)
			: base(AOwnsObjects)
		{
		}

	} /* TKeyRatioSettingList */

	/* TKeyRatioGroup */
	[TUnitName("KeyRatioUtilityClassesUnit")]
	public partial class TKeyRatioGroup : IDisposable
	{
		internal string FCaption;
		/// <summary>
		/// Holds the very list passed to the constructor, not a copy, and Dispose frees it, so the
		/// caller hands ownership of the list to the group.
		/// </summary>
		internal TKeyRatioSettingList FKeyRatioList;
		protected internal bool Disposed_;

		public TKeyRatioGroup(string aCaption, TKeyRatioSettingList aKeyRatioList)
			: base()
		{
			FCaption = aCaption;
			FKeyRatioList = aKeyRatioList;
		}

		/// <summary>
		/// Disposed_ makes the first call the only one that acts, and a null list is skipped rather
		/// than freed.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FKeyRatioList != null)
				{
					FKeyRatioList.Free();
				}
				Disposed_ = true;
			}
		}

		[Browsable(false)]
		public string Caption
		{
			get
			{
				return FCaption;
			}
		}

		[Browsable(false)]
		public TKeyRatioSettingList KeyRatioList
		{
			get
			{
				return FKeyRatioList;
			}
		}

		/// <summary>
		/// Like the setting class, the group forwards Free and the class-method helpers to
		/// TObjectHelper.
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

		/* class method */
		[TMethod(4u)]
		public static string ClassName(t Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(t Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(t Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(t Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		/* class method */
		[TMethod(4u)]
		public static bool InheritsFrom(t Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		/* class method */
		[TMethod(4u)]
		public static MemberInfo MethodAddress(t Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(t Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Runs the unit class's static constructor first, as the other two types in this file do.
		/// </summary>
		static TKeyRatioGroup()
		{
			RuntimeHelpers.RunClassConstructor(typeof(KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);
		}

	} /* TKeyRatioGroup */

} /* KeyRatioUtilityClassesUnit */
