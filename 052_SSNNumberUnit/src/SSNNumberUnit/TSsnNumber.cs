/*
 * Holds an identification number string together with a rule number, and answers birthday, company
 * and gender questions through the shared rules object from TSsnRules.GetInstance(). Setting the
 * number asks that rules object to accept it, and acceptance also writes the rule number; rejected
 * input clears both fields. Each query rebuilds a 256-byte ShortString from FSsn and passes it
 * with FRule, so answers depend on an earlier accepted set. The birthday object is created in the
 * constructor, filled through the rules by GetBirthDay and freed by Dispose.
 */
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SSNNumberUnit
{
	[TUnitName("SSNNumberUnit")]
	public partial class TSsnNumber : object, System.IDisposable 
	{
		//
		// ARC fields declared in SSNNumberUnit
		//
		internal string FSsn;
		/// <summary>
		/// Written by IsItAnySsn during SetSsnNumber and reset to 0 when a value is rejected; every
		/// rules query receives it alongside the number.
		/// </summary>
		internal int FRule;
		/// <summary>
		/// Created once in the constructor and passed by ref to the rules, so the BirthDay property
		/// returns whatever instance this field holds afterwards, not a copy.
		/// </summary>
		internal CYVEVIADateUnit.TCyveviaDate FBirthDay;
		public new void Free() { TObjectHelper.Free(this); }
		/// <summary>
		/// Set by Dispose so FBirthDay is freed at most once even if Dispose is called repeatedly.
		/// </summary>
		protected internal bool Disposed_ = false;

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))] public __na21253d601aa31a4612b438b ClassType() { return TObjectHelper.ClassType(this); }
		[TMethod(4u)] public static string ClassName(SSNNumberUnit.TSsnNumber.l Self) { return TObjectHelper.ClassName(Self); }
		[TMethod(4u)] public static bool ClassNameIs(SSNNumberUnit.TSsnNumber.l Self, [System.Runtime.InteropServices.In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
		[TMethod(4u)] [return: TAliasType(typeof(__na21253d601aa31a4612b438b))] public static __na21253d601aa31a4612b438b ClassParent(SSNNumberUnit.TSsnNumber.l Self) { return TObjectHelper.ClassParent(Self); }
		[TMethod(4u)] public static System.Type ClassInfo(SSNNumberUnit.TSsnNumber.l Self) { return TObjectHelper.ClassInfo(Self); }
		[TMethod(4u)] public static bool InheritsFrom(SSNNumberUnit.TSsnNumber.l Self, __na21253d601aa31a4612b438b AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
		[TMethod(4u)] public static System.Reflection.MemberInfo MethodAddress(SSNNumberUnit.TSsnNumber.l Self, [System.Runtime.InteropServices.In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
		[TMethod(4u)] public static string MethodName(SSNNumberUnit.TSsnNumber.l Self, System.Reflection.MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }
		public new object FieldAddress([System.Runtime.InteropServices.In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
		public new void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
		#region ARC: Encapsulated fields

		/// <summary>
		/// Recomputed on every read of BirthDay rather than cached, so it always reflects the
		/// current FSsn and FRule.
		/// </summary>
		internal CYVEVIADateUnit.TCyveviaDate GetBirthDay()
		{
			CYVEVIADateUnit.TCyveviaDate result;
			ISsnRules ssnrules = TSsnRules.GetInstance().SsnRulesImpl;
			string stringval = FSsn;
			ShortString shortSsn = new ShortString();
			byte[] ssnBytes = new byte[256];
			Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref ssnBytes, 255, stringval);
			shortSsn.Data = ssnBytes;
			ssnrules.GetBirthday(shortSsn, FRule, ref FBirthDay);
			result = FBirthDay;
			return result;
		}

		/// <summary>
		/// The buffer is passed by ref to IsItAnySsn, so the rules can rewrite it; FSsn is taken
		/// from the buffer after the check rather than from Value itself.
		/// </summary>
		internal void SetSsnNumber(string Value)
		{
			ShortString val_val = new ShortString();
			val_val.Data = new byte[256];
			string stringval = Value;
			byte[] valueBytes = new byte[256];
			Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref valueBytes, 255, stringval);
			Borland.Delphi.Units.System.__n09688b0716ad84475c4fbc4d(ref val_val.Data, valueBytes);
			if (!TSsnRules.GetInstance().SsnRulesImpl.IsItAnySsn(ref val_val, 
				ref FRule))
			{
				// Clearing both fields makes IsValidSsn return false and keeps a stale rule from
				// pairing with an empty number.
				FSsn = "";
				FRule = 0;
			}
			else
				FSsn = Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(val_val.Data);
		}
		#endregion

		#region Constructors and Destructors
		public TSsnNumber()
		{
			FBirthDay = new CYVEVIADateUnit.TCyveviaDate();
		}
		
		#endregion

		/// <summary>
		/// Copies the birthday contents into this object's own FBirthDay instance instead of
		/// sharing the other object's, so disposing one does not free the other's date.
		/// </summary>
		public void Assign(TSsnNumber SsnNumber)
		{
			FSsn = SsnNumber.FSsn;
			FRule = SsnNumber.FRule;
			FBirthDay.Assign(SsnNumber.FBirthDay);
		}

		public bool IsValidSsn()
		{
			bool result;
			// An accepted value is stored as converted text, while a rejected one leaves the empty
			// string, so this comparison tells the two apart.
			result = (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FSsn, "") != 0);
			return result;
		}

		public bool IsCompany()
		{
			bool result;
			ISsnRules ssnrules = TSsnRules.GetInstance().SsnRulesImpl;
			string stringval = FSsn;
			ShortString shortSsn = new ShortString();
			byte[] ssnBytes = new byte[256];
			Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref ssnBytes, 255, stringval);
			shortSsn.Data = ssnBytes;
			// Like IsGenderMale and GetBirthDay, this rebuilds the buffer from FSsn on each call;
			// an empty FSsn still reaches the rules with FRule 0.
			result = ssnrules.IsSsnCompany(shortSsn, FRule);
			return result;
		}

		public bool IsGenderMale()
		{
			bool result;
			ISsnRules ssnrules = TSsnRules.GetInstance().SsnRulesImpl;
			string stringval = FSsn;
			ShortString shortSsn = new ShortString();
			byte[] ssnBytes = new byte[256];
			Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref ssnBytes, 255, stringval);
			shortSsn.Data = ssnBytes;
			result = ssnrules.IsSsnGenderMale(shortSsn, FRule);
			return result;
		}
		#region Properties
		[Browsable(false)]
		public string SsnNumber { get { return FSsn; } set { SetSsnNumber(value); } }
		[Browsable(false)]
		public CYVEVIADateUnit.TCyveviaDate BirthDay { get { return GetBirthDay(); } }
		[Browsable(false)]
		public int Rule { get { return FRule; } }
		#endregion
		#region IDispose interface implementation
		/// <summary>
		/// Frees only the owned birthday object.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (FBirthDay != null)
				{
					FBirthDay.Free();
				}
				Disposed_ = true;
			}
		}

		#endregion
	} // End of TSsnNumber class definition
} // End of namespace SSNNumberUnit
