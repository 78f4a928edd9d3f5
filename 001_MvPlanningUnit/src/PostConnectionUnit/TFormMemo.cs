/*
 * Pairs a form caption with a memo text. Both strings are set once in the constructor and exposed
 * through read-only properties. The Free, class-name, inheritance, method lookup, field lookup and
 * dispatch members each forward to TObjectHelper with this instance or the given class. The static
 * constructor makes sure the unit-level class constructor of PostConnectionUnit has run before the
 * type is used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace PostConnectionUnit
{
	
	[TUnitNameAttribute("PostConnectionUnit")]
	public partial class TFormMemo
	{
		
		internal System.String FFormCaption;
		
		internal System.String FMemo;
		
		/// <summary>
		/// Strings are stored as given, including null or empty, and there is no setter to change
		/// them later.
		/// </summary>
		public TFormMemo([In]System.String FormCaption, [In]System.String Memo) {
			this.FFormCaption = FormCaption;
			this.FMemo = Memo;
		}
		
		[BrowsableAttribute(false)]
		public System.String FormCaption {
			get {
				return this.FFormCaption;
			}
		}
		
		[BrowsableAttribute(false)]
		public System.String Memo {
			get {
				return this.FMemo;
			}
		}
		
		public void Free() {TObjectHelper.Free(this);}
		[return: TAliasTypeAttribute(typeof(TClass))]
		public TClass ClassType() {return TObjectHelper.ClassType(this);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.String ClassName(TClass Self) {return TObjectHelper.ClassName(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Boolean ClassNameIs(TClass Self, [In]System.String Name) {return TObjectHelper.ClassNameIs(Self, Name);}
		[TMethodAttribute(MethodKind.Class)]
		[return: TAliasTypeAttribute(typeof(TClass))]
		public static TClass ClassParent(TClass Self) {return TObjectHelper.ClassParent(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Type ClassInfo(TClass Self) {return TObjectHelper.ClassInfo(Self);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Boolean InheritsFrom(TClass Self, TClass AClass) {return TObjectHelper.InheritsFrom(Self, AClass);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In]System.String AName) {return TObjectHelper.MethodAddress(Self, AName);}
		[TMethodAttribute(MethodKind.Class)]
		public static System.String MethodName(TClass Self, System.Reflection.MemberInfo ACode) {return TObjectHelper.MethodName(Self, ACode);}
		public System.Object FieldAddress([In]System.String AName) {return TObjectHelper.FieldAddress(this, AName);}
		public void Dispatch(ref System.Object Message) {TObjectHelper.Dispatch(this, ref Message);}
		
		/// <summary>
		/// Forces the unit-level type initializer to run first, so anything it prepares is in place
		/// before this class is used.
		/// </summary>
		static TFormMemo() {
			RuntimeHelpers.RunClassConstructor(typeof(PostConnectionUnit.Units.PostConnectionUnit).TypeHandle);
		}
	}
}
