/*
 * Holds postal addresses as plain value objects. TtiAddress has five text fields, an id string and
 * a type number, and TtiAuthorityAddress adds a name and three numeric codes. Both copy through
 * the virtual Assign, so CreateCopy on either type builds an instance of that type and fills all
 * of its fields. Each type's static constructor first runs the class constructor of
 * tiAddressUnit.Units.tiAddressUnit.
 */
using System;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl.Units;


namespace tiAddressUnit
{
	[TUnitName("tiAddressUnit")]
	public class TtiAuthorityAddress : TtiAddress
	{
		public string Name;
		public int Code;
		public int Localcode;
		public int SectionCode;

		//-----------------------------------------------------------------------
		public bool IsEqual(tiAddressUnit.TtiAuthorityAddress AtiAuthorityAddress)
		{
			// Compares only the four fields declared here, with ordinal string comparison. Two
			// authority addresses whose address lines or ids differ still count as equal, and a
			// null Name differs from an empty one.
			return ((Name != AtiAuthorityAddress.Name) || (Code != AtiAuthorityAddress.Code) || (Localcode != AtiAuthorityAddress.Localcode) || (SectionCode != AtiAuthorityAddress.SectionCode)) == false;
		}
		///-----------------------------------------------------------------------
		/// Overrides TtiAddress
		///-----------------------------------------------------------------------
		public override bool IsEmpty()
		{
			// Empty only when the base text trims to nothing, Name is null or empty, and all three
			// codes are 0; for example, Code = 5 with blank lines is not empty.
			return base.IsEmpty() && string.IsNullOrEmpty(Name) && (Code == 0) && (Localcode == 0) && (SectionCode == 0);
		}

		public override void Assign(TtiAddress Address)
		{
			// Copies the common fields first. The four authority fields are copied only when the
			// source is itself an authority address; otherwise they keep their current values.
			base.Assign(Address);
			if (Address is TtiAuthorityAddress)
			{
				Name = (Address as TtiAuthorityAddress).Name;
				Code = (Address as TtiAuthorityAddress).Code;
				Localcode = (Address as TtiAuthorityAddress).Localcode;
				SectionCode = (Address as TtiAuthorityAddress).SectionCode;
			}
		}

		public override TtiAddress CreateCopy()
		{
			// Creating the subtype here lets the virtual Assign copy the authority fields too,
			// even though the result is typed as the base class.
			TtiAddress Result = new TtiAuthorityAddress();
			Result.Assign(this);
			return Result;
		}
		static TtiAuthorityAddress() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(tiAddressUnit.Units.tiAddressUnit).TypeHandle); }
	}
	[TUnitName("tiAddressUnit")]
	public partial class TtiAddress
	{
		public string Address_StrGuid;
		public string AddressLine0;
		public string AddressLine1;
		public string PostCode;
		public string Location;
		public string Country;
		public int AddressType_id;

		//-----------------------------------------------------------------------
		//method
		public bool HasAddress_StrGuid()
		{
			// True for any id that is not null or empty, including one made only of spaces.
			return !string.IsNullOrEmpty(Address_StrGuid);
		}

		//-----------------------------------------------------------------------
		//method
		public bool IsEqual(tiAddressUnit.TtiAddress AtiAddress, bool ExcludeId = false)
		{
			// Text fields compare ordinally and case-sensitively. With ExcludeId true the
			// Address_StrGuid check is skipped, so one address saved under two ids compares equal.
			return (((((((AddressLine0 != AtiAddress.AddressLine0) || (AddressLine1 != AtiAddress.AddressLine1)) || (PostCode != AtiAddress.PostCode)) || (Location != AtiAddress.Location)) || (Country != AtiAddress.Country)) || (AddressType_id != AtiAddress.AddressType_id)) || (!ExcludeId && (Address_StrGuid != AtiAddress.Address_StrGuid))) == false;
		}
		//-----------------------------------------------------------------------
		//method
		public virtual bool IsEmpty()
		{
			// Only the five text fields count. Null parts concatenate as empty strings and the
			// whole is trimmed, so AddressLine0 = "  " with the rest null is empty; the id and
			// AddressType_id are ignored.
			return Borland.Vcl.Units.SysUtils.Trim(AddressLine0 + AddressLine1 + PostCode + Location + Country) == "";
		}

		//-----------------------------------------------------------------------
		public virtual void Assign(TtiAddress Address)
		{
			Address_StrGuid = Address.Address_StrGuid;
			AddressLine0 = Address.AddressLine0;
			AddressLine1 = Address.AddressLine1;
			PostCode = Address.PostCode;
			Location = Address.Location;
			Country = Address.Country;
			AddressType_id = Address.AddressType_id;
		}

		//-----------------------------------------------------------------------
		public virtual TtiAddress CreateCopy()
		{
			TtiAddress Result = new TtiAddress();
			Result.Assign(this);
			return Result;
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
		public static System.String ClassName(tiAddressUnit.TtiAddress.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}


		[TMethod(0x4)]
		public static bool ClassNameIs(tiAddressUnit.TtiAddress.MetaClass Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}


		[TMethod(0x4)]
		public static TClass ClassParent(tiAddressUnit.TtiAddress.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}


		[TMethod(0x4)]
		public static Type ClassInfo(tiAddressUnit.TtiAddress.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}


		[TMethod(0x4)]
		public static bool InheritsFrom(tiAddressUnit.TtiAddress.MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}


		[TMethod(0x4)]
		public static System.Reflection.MemberInfo MethodAddress(tiAddressUnit.TtiAddress.MetaClass Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethod(0x4)]
		public static System.String MethodName(tiAddressUnit.TtiAddress.MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TtiAddress() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(tiAddressUnit.Units.tiAddressUnit).TypeHandle); }
	}
}
