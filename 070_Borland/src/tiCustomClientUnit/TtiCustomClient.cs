/*
 * Holds one client record and treats its sub-objects as owned parts. The constructor creates the
 * fiscal year, tax authority, LKF, address list and phone list, while the company roles start null
 * and appear only through Assign or the CompanyRoles setter. Assign copies values into the
 * existing parts through their own Assign methods, IsEqual compares them through their IsEqual
 * methods, and Dispose frees them. Static helpers classify a TPersonType against the metaclass,
 * and the instance versions pass MetaClass.Instance with the client's own PersonType.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl.Units;


namespace tiCustomClientUnit
{

	[TUnitName("tiCustomClientUnit")]
	public partial class TtiCustomClient : System.IDisposable
	{
		[TMethod(0x4)]
		public static TPersonType GetPrivatePersonType(tiCustomClientUnit.TtiCustomClient.MetaClass Self)
		{
			// Returns ptNatural, which is one of the three types that IsPrivatePerson accepts.
			return TPersonType.ptNatural;
		}

		[TMethod(0x4)]
		public static bool IsPrivatePerson(tiCustomClientUnit.TtiCustomClient.MetaClass Self, TPersonType aPersonType)
		{
			// Three types count as private; every other value, ptUnknown included, returns false.
			return (aPersonType == TPersonType.ptNatural) || (aPersonType == TPersonType.ptPrivatePerson) || (aPersonType == TPersonType.ptPrivatpersonDK);
		}

		[TMethod(0x4)]
		public static bool IsJuridicalPerson(tiCustomClientUnit.TtiCustomClient.MetaClass Self, TPersonType aPersonType)
		{
			// Juridical means neither private nor ptUnknown, so ptUnknown falls in neither group.
			return (!IsPrivatePerson(Self, aPersonType) && (aPersonType != TPersonType.ptUnknown));
		}

		public string Admin;
		public TPersonType PersonType;
		public Guid ClientId;
		public int StatusId;
		public int StageId;
		public tiFiscalYearUnit.TFiscalYear FiscalYear;
		public int PeriodtypeId;
		public string CustomerNumber;
		public tiAddressUnit.TtiAuthorityAddress TaxAuthority;
		public string Email;
		public string Url;
		public tiLKFUnit.TLKF LKF;
		public string Ssn;
		public string Name;
		public tiAddressUnit.TtiAddresses Addresses;
		public tiPhoneNumberUnit.TTiPhonenumbers Phonenumbers;
		public bool IsClient;
		public bool IsActiveClient;
		public int AccountingClassId;
		public bool IsLiquidated;
		public string MNENumber;
		public string AdministratorGuid;
		public string ManagementResponsibleGuid;
		public TiCompanyRoleUnit.TTiCompanyRoles FCompanyRoles;
		/// <summary>
		/// Set by the first Dispose so that later calls do nothing.
		/// </summary>
		protected internal bool Disposed_;

		//-----------------------------------------------------------------------
		public TtiCustomClient()
		{
			// Starts as unknown, so a new client is neither private nor juridical until PersonType
			// is set.
			PersonType = TPersonType.ptUnknown;
			FiscalYear = new tiFiscalYearUnit.TFiscalYear();
			LKF = new tiLKFUnit.TLKF();
			TaxAuthority = new tiAddressUnit.TtiAuthorityAddress();
			Addresses = new tiAddressUnit.TtiAddresses();
			Phonenumbers = new tiPhoneNumberUnit.TTiPhonenumbers();
		}
		#region IDisposable Members

		public virtual void Dispose()
		{
			if (! Disposed_)
			{
				FiscalYear.Free();
				TaxAuthority.Free();
				LKF.Free();
				Addresses.Free();
				Phonenumbers.Free();
				FCompanyRoles.Free();
				this.Disposed_ = true;
			}
		}

		#endregion
	
		//-----------------------------------------------------------------------
		public virtual bool IsEqual(TtiCustomClient AClient)
		{
			// ClientId is compared through its GUIDToString text. TaxAuthority uses the authority
			// overload, so only its name and codes matter. IsClient, IsActiveClient, IsLiquidated,
			// MNENumber, AdministratorGuid, ManagementResponsibleGuid and the company roles are
			// not compared. AClient and its sub-objects are dereferenced, so they must be
			// non-null.
			return !((Admin != AClient.Admin)||
			(PersonType != AClient.PersonType)||
			(Borland.Vcl.Units.SysUtils.GUIDToString(ClientId) != Borland.Vcl.Units.SysUtils.GUIDToString(AClient.ClientId))||
			(PeriodtypeId != AClient.PeriodtypeId)||
			(CustomerNumber != AClient.CustomerNumber)||
			(Email != AClient.Email)||
			(Url != AClient.Url)||
			(Ssn != AClient.Ssn)||
			(Name != AClient.Name)||
			(! FiscalYear.IsEqual(AClient.FiscalYear))||
			(! LKF.IsEqual(AClient.LKF))||
			(! TaxAuthority.IsEqual(AClient.TaxAuthority))||
			(StatusId != AClient.StatusId)||
			(StageId != AClient.StageId) ||
			(AccountingClassId != AClient.AccountingClassId) ||
			(! Addresses.IsEqual(AClient.Addresses))||
			(! Phonenumbers.IsEqual(AClient.Phonenumbers)));
		}

		//-----------------------------------------------------------------------
		public virtual void Assign(TtiCustomClient Client)
		{
			Admin = Client.Admin;
			PersonType = Client.PersonType;
			ClientId = Client.ClientId;
			StatusId = Client.StatusId;
			StageId = Client.StageId;
			// Sub-objects are filled in place rather than replaced, so references to them held
			// elsewhere see the copied values.
			FiscalYear.Assign(Client.FiscalYear);
			PeriodtypeId = Client.PeriodtypeId;
			CustomerNumber = Client.CustomerNumber;
			TaxAuthority.Assign(Client.TaxAuthority);
			Email = Client.Email;
			Url = Client.Url;
			LKF.Assign(Client.LKF);
			Ssn = Client.Ssn;
			Name = Client.Name;
			Addresses.Assign(Client.Addresses);
			Phonenumbers.Assign(Client.Phonenumbers);
			IsClient = Client.IsClient;
			IsActiveClient = Client.IsActiveClient;
			IsLiquidated = Client.IsLiquidated;
			MNENumber = Client.MNENumber;
			AccountingClassId = Client.AccountingClassId;
			AdministratorGuid = Client.AdministratorGuid;
			ManagementResponsibleGuid = Client.ManagementResponsibleGuid;
			// Company roles are created on demand when the source has them, and freed and set to
			// null when it has none.
			if (Client.FCompanyRoles != null)
			{
				if (this.FCompanyRoles == null)
					this.FCompanyRoles = new TiCompanyRoleUnit.TTiCompanyRoles();
				this.FCompanyRoles.Assign(Client.FCompanyRoles);
			}
			else
			{
				// FreeAndNil takes an object by reference, so the field goes through a local, and
				// the cast of the nil result back clears the field.
				object Roles = this.FCompanyRoles;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Roles);
				this.FCompanyRoles = Roles as TiCompanyRoleUnit.TTiCompanyRoles;
			}
		}

		//-----------------------------------------------------------------------
		public virtual System.String GetFullName()
		{
			// The base version returns an empty string; overrides may supply other text.
			return "";
		}

		//-----------------------------------------------------------------------
		public virtual void SetName(string Name)
		{
			this.Name = Name;
		}

		//-----------------------------------------------------------------------
		public virtual bool IsEqualName(string Name)
		{
			// AnsiCompareText ignores case, so "ACME" matches a Name of "Acme".
			return (Borland.Vcl.Units.SysUtils.AnsiCompareText(this.Name, Name) == 0);
		}

		//-----------------------------------------------------------------------
		//method
		public bool IsPrivatePerson()
		{
			return tiCustomClientUnit.TtiCustomClient.IsPrivatePerson(tiCustomClientUnit.TtiCustomClient.MetaClass.Instance, PersonType);
		}

		//method
		public bool IsJuridicalPerson()
		{
			return tiCustomClientUnit.TtiCustomClient.IsJuridicalPerson(tiCustomClientUnit.TtiCustomClient.MetaClass.Instance, PersonType);
		}

		[Browsable(false)]
		public TiCompanyRoleUnit.TTiCompanyRoles CompanyRoles
		{
			get
			{
				return FCompanyRoles;
			}
			set
			{
				// Stores the reference as given, so the client then holds that roles object and
				// Dispose frees it.
				FCompanyRoles = value;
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
		public static System.String ClassName(tiCustomClientUnit.TtiCustomClient.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}


		[TMethod(0x4)]
		public static bool ClassNameIs(tiCustomClientUnit.TtiCustomClient.MetaClass Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}


		[TMethod(0x4)]
		public static TClass ClassParent(tiCustomClientUnit.TtiCustomClient.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}


		[TMethod(0x4)]
		public static Type ClassInfo(tiCustomClientUnit.TtiCustomClient.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}


		[TMethod(0x4)]
		public static bool InheritsFrom(tiCustomClientUnit.TtiCustomClient.MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}


		[TMethod(0x4)]
		public static System.Reflection.MemberInfo MethodAddress(tiCustomClientUnit.TtiCustomClient.MetaClass Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethod(0x4)]
		public static System.String MethodName(tiCustomClientUnit.TtiCustomClient.MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TtiCustomClient() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(tiCustomClientUnit.Units.tiCustomClientUnit).TypeHandle); }
	}
}
