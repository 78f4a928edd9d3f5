/*
 * Declares an internal pair of an id string and an address, both fixed at construction and exposed
 * as read-only properties, together with object helper methods that forward to TObjectHelper. Its
 * static constructor forces the MideRex unit class to initialise before the type is used.
 */
namespace MideRex {
	using System;
	using System.ComponentModel;
	using Borland.Vcl.Units;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Delphi;
	using System.Runtime.InteropServices;
	using System.Reflection;
	
	/* Units */
	namespace Units {
		public sealed partial class MideRex {
		}
	}
	
	/* Types */
	internal partial class TIdAddress {
		/// <summary>
		/// Only the constructor sets FId and FAddress; nothing in this type changes them
		/// afterwards.
		/// </summary>
		internal string FId;
		internal IxreVo.ICyveviaAddress FAddress;
		
		public TIdAddress([In] string Id, IxreVo.ICyveviaAddress Address) {
			FId = Id;
			FAddress = Address;
		}
		
		[Browsable(false)]
		public string Id {
			get {
				return FId;
			}
		}
		/// <summary>
		/// Address may be null, since the constructor stores whatever it is given.
		/// </summary>
		[Browsable(false)]
		public IxreVo.ICyveviaAddress Address {
			get {
				return FAddress;
			}
		}
		
		/// <summary>
		/// Free and the helpers below do no work of their own: instance ones pass this, and
		/// class-level ones pass the metaclass Self to TObjectHelper.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(TIdAddress.Meta Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TIdAddress.Meta Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TIdAddress.Meta Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		public static Type ClassInfo(TIdAddress.Meta Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TIdAddress.Meta Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TIdAddress.Meta Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TIdAddress.Meta Self, MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TIdAddress() {
			// Runs the unit class's static constructor so unit-level setup happens before any
			// TIdAddress member is used.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MideRex.Units.MideRex).TypeHandle);
		}
	}
}
