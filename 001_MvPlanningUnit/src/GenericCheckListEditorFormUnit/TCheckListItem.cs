/*
 * Holds one check-list entry in five fields set once by the constructor: an id, a version number,
 * a default flag, display text and a menu flag. The remaining members add no logic of their own.
 * Each forwards to TObjectHelper, passing either this instance or the Self argument, so
 * object-model queries on this type go through that helper.
 */
using Borland.Delphi;
using GenericCheckListEditorFormUnit.Units;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GenericCheckListEditorFormUnit
{
	internal partial class TCheckListItem
	{
		internal string FId;

		internal int FVersion;

		internal bool FDefault;

		internal string FText;

		internal bool FIsMenu;

		/// <summary>
		/// Copies each argument into its matching field unchanged. No argument is checked, so a
		/// null Id or Text is stored as given.
		/// </summary>
		public TCheckListItem([System.Runtime.InteropServices.In] string Id, [System.Runtime.InteropServices.In] int Version, [System.Runtime.InteropServices.In] bool Default, [System.Runtime.InteropServices.In] string Text, bool IsMenu)
		{
			this.FId = Id;
			this.FVersion = Version;
			this.FDefault = Default;
			this.FText = Text;
			this.FIsMenu = IsMenu;
		}

		/// <summary>
		/// Cleanup is left entirely to TObjectHelper; the fields are not touched here.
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

		[TMethod(4u)]
		public static string ClassName(adq Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(adq Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(adq Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static System.Type ClassInfo(adq Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(adq Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(adq Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(adq Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Forces the static constructor of the unit class to run before this type is first used,
		/// so any setup it performs has already happened by then.
		/// </summary>
		static TCheckListItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GenericCheckListEditorFormUnit.Units.GenericCheckListEditorFormUnit).TypeHandle);
		}
	}
}
