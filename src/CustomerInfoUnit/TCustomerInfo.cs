// CustomerInfoUnit: the licence holder's information that TMEPGlobal hands out. TCustomerInfo2011 (050)
// reads it from the licence certificate; this base holds what every customer info answers.
using System;
using Borland.Delphi;

namespace CustomerInfoUnit
{
	public abstract class TCustomerInfo
	{
		public class __n5f00d3d89612ba5e8837bf10 : __na21253d601aa31a4612b438b
		{
			public static TClass __nb235c1e93c71e7796b98d39c = new __n5f00d3d89612ba5e8837bf10();
			public __n5f00d3d89612ba5e8837bf10() { FInstanceTypeHandle = typeof(TCustomerInfo).TypeHandle; }
		}

		int FExtendedExpireDays;

		protected internal abstract bool GetDemoActive();
		protected internal abstract string GetID();
		protected internal abstract string GetInfo(int Index);
		protected internal abstract void SetInfo(int Index, string Value);
		protected internal abstract string GetName();
		protected internal abstract void SetName(string Value);
		protected internal abstract bool GetNetWorkActive();
		protected internal abstract TDateTime GetLicenceExpirationDate();
		protected internal abstract int GetModulesCount();
		protected internal abstract object GetModule(int Index);
		protected internal abstract int GetDaysWithLicenseEndingMessage();
		protected internal abstract void SetDaysWithLicenseEndingMessage(int Value);
		protected internal abstract int GetExceptionPeriodDays();
		protected internal abstract int GetValidExceptionPeriodLength();
		protected internal abstract TDateTime GetExceptionPeriodStartDate();
		protected internal virtual bool GetDebug() { return false; }
		protected internal virtual bool GetPasswordActive() { return false; }
		protected internal virtual bool GetASPActive() { return false; }
		protected internal virtual bool GetLMCanBeLaunchedFromApp() { return true; }
		protected internal virtual int GetExtendedExpireDays() { return FExtendedExpireDays; }
		protected internal virtual void SetExtendedExpireDays(int Value) { FExtendedExpireDays = Value; }

		public bool DemoActive => GetDemoActive();
		/// <summary>A demo may not save.</summary>
		public bool DemoOkToSave => false;
		public string ID => GetID();
		public bool DebugActive => GetDebug();
		public bool NetWorkActive => GetNetWorkActive();
		public bool PasswordActive => GetPasswordActive();
		public bool ASPActive => GetASPActive();
		public bool LMCanBeLaunchedFromApp => GetLMCanBeLaunchedFromApp();
		public TDateTime LicenceExpirationDate => GetLicenceExpirationDate();
		public string Name { get => GetName(); set => SetName(value); }
		public string get_Info(int Index) => GetInfo(Index);
		/// <summary>Info[Index], the default array property.</summary>
		public string this[int Index] => GetInfo(Index);
		public void set_Info(int Index, string Value) => SetInfo(Index, Value);
		public int ModulesCount => GetModulesCount();
		public object get_Modules(int Index) => GetModule(Index);
		public int ExtendedExpireDays { get => GetExtendedExpireDays(); set => SetExtendedExpireDays(value); }
		public int DaysWithLicenseEndingMessage { get => GetDaysWithLicenseEndingMessage(); set => SetDaysWithLicenseEndingMessage(value); }
		public int ExceptionPeriodDays => GetExceptionPeriodDays();
		public int ValidExceptionPeriodLength => GetValidExceptionPeriodLength();
		public TDateTime ExceptionPeriodStartDate => GetExceptionPeriodStartDate();

		public abstract bool AddOnActive(string aAddOnInfo);
		public abstract void LaunchLicenseManager(string Params);

		/// <summary>The licence holds only for an activated certificate (not a demo) before its warning period, which
		/// TCustomerInfo2011 starts on the day of the expiry date plus the extended days.</summary>
		public virtual bool CheckLicense()
		{
			return !DemoActive && Math.Floor((double)LicenceExpirationDate) + ExtendedExpireDays > DateTime.Today.ToOADate();
		}

		public virtual void Destroy() { }
		public void Free() { Destroy(); }
	}
}

namespace CustomerInfoUnit.Units
{
	public sealed class CustomerInfoUnit { }
}
