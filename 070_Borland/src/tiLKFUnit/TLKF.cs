/*
 * Holds four text values (code, parish, municipality and county) behind plain get/set properties.
 * Assign copies them, IsEqual compares them and IsEmpty tests them together. A client record owns
 * one of these and copies and compares it through Assign and IsEqual.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl.Units;


namespace tiLKFUnit
{

	[TUnitName("tiLKFUnit")]
	public partial class TLKF
	{
		internal string fCode;
		internal string fParish;
		internal string fMunicipality;
		internal string fCounty;

		//method
		public bool IsEqual(TLKF ALKF)
		{
			// All four fields must match by ordinal, case-sensitive comparison, and a null field
			// differs from an empty one.
			return ((fCode != ALKF.fCode) || (fParish != ALKF.fParish) || (fMunicipality != ALKF.fMunicipality) || (fCounty != ALKF.fCounty)) == false;
		}

		//-----------------------------------------------------------------------
		//method
		public bool IsEmpty()
		{
			// Null parts concatenate as empty strings and the joined text is trimmed, so Code = "
			// " with the other three null counts as empty.
			return Borland.Vcl.Units.SysUtils.Trim(fCode + fParish + fMunicipality + fCounty) == "";
		}

		//-----------------------------------------------------------------------
		//method
		public void Assign(tiLKFUnit.TLKF LKF)
		{
			// Strings are immutable, so copying the references is enough; a later setter on either
			// object does not affect the other.
			fCode = LKF.fCode;
			fParish = LKF.fParish;
			fMunicipality = LKF.fMunicipality;
			fCounty = LKF.fCounty;
		}

		[Browsable(false)]
		//property
		public string Code
		{
			get
			{
				return fCode;
			}
			set
			{
				fCode = value;
			}
		}

		[Browsable(false)]
		//property
		public string Parish
		{
			get
			{
				return fParish;
			}
			set
			{
				fParish = value;
			}
		}

		[Browsable(false)]
		//property
		public string Municipality
		{
			get
			{
				return fMunicipality;
			}
			set
			{
				fMunicipality = value;
			}
		}

		[Browsable(false)]
		//property
		public string County
		{
			get
			{
				return fCounty;
			}
			set
			{
				fCounty = value;
			}
		}

		/// <summary>
		/// This member and those below forward to TObjectHelper; the class-level ones take the
		/// metaclass as Self.
		/// </summary>
		public System.Object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}


		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}


		[TMethod(0x4)]
		public static System.String ClassName(tiLKFUnit.TLKF.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}


		[TMethod(0x4)]
		public static bool ClassNameIs(tiLKFUnit.TLKF.MetaClass Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}


		[TMethod(0x4)]
		public static TClass ClassParent(tiLKFUnit.TLKF.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}


		[TMethod(0x4)]
		public static Type ClassInfo(tiLKFUnit.TLKF.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}


		[TMethod(0x4)]
		public static bool InheritsFrom(tiLKFUnit.TLKF.MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}


		[TMethod(0x4)]
		public static System.Reflection.MemberInfo MethodAddress(tiLKFUnit.TLKF.MetaClass Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethod(0x4)]
		public static System.String MethodName(tiLKFUnit.TLKF.MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TLKF() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(tiLKFUnit.Units.tiLKFUnit).TypeHandle); }
	}
}
