/*
 * Holds two plain data classes used around company files. TCompanyObj carries a company's type,
 * its person type and a default flag. TBasInfoObj carries an organisation number, a name, a file
 * path, a start and an end date, and an optional link to another TBasInfoObj. Both classes forward
 * Free, ClassType and the other object-level members to TObjectHelper.
 */
namespace TigerConnectionUnit
{
	using AuditAppUnit.Units;
	using AuditStorageUnit;
	using AuditWpRoutinesUnit;
	using BaseAppStorageUnit;
	using Borland.Vcl;
	using Borland.Vcl.Samples.Spin;
	using Borland.Vcl.Units;
	using CompDataUnit;
	using DataModelTypes;
	using FileSelectionDlgUnit;
	using tiTigerConnectionUnit.Units;
	using LogNetUnit;
	using CYVEVIADateUnit;
	using MvModelUnit;
	using MvUtilsUnit;
	using RePaths.Units;
	using SieImportUnit;
	using System;
	using System.Windows.Forms;
	using Borland.Vcl.Units;
	using StdDialogUnit;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	
	[TUnitName("TigerConnectionUnit")]
	public partial class TCompanyObj
	{
		public string CompanyType;
		
		public tiCustomClientUnit.TPersonType PersonType;
		
		/// <summary>
		/// A new company object is not the default until this is set.
		/// </summary>
		public bool DefaultCompany = false;
		
		public string OldCompanyType;
		
		public void Free() => TObjectHelper.Free(this);
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
		
		/// <summary>
		/// Each static helper takes the instance as Self and passes it to TObjectHelper unchanged,
		/// as the instance members pass this.
		/// </summary>
		[TMethod(4)]
		static public string ClassName(TCompanyObj.ql Self) => TObjectHelper.ClassName(Self);
		
		[TMethod(4)]
		static public bool ClassNameIs(TCompanyObj.ql Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);
		
		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		static public __na21253d601aa31a4612b438b ClassParent(TCompanyObj.ql Self) => TObjectHelper.ClassParent(Self);
		
		[TMethod(4)]
		static public Type ClassInfo(TCompanyObj.ql Self) => TObjectHelper.ClassInfo(Self);
		
		[TMethod(4)]
		static public bool InheritsFrom(TCompanyObj.ql Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
		
		[TMethod(4)]
		static public System.Reflection.MemberInfo MethodAddress(TCompanyObj.ql Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);
		
		[TMethod(4)]
		static public string MethodName(TCompanyObj.ql Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
		
		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);
		
		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
		
	}
	

	/// <summary>
	/// Base info about a company file. It owns its two TCyveviaDate objects and frees them in Dispose.
	/// </summary>
	[TUnitName("TigerConnectionUnit")]
	public partial class TBasInfoObj : IDisposable
	{
		public string OrgNumber;
		
		public string CompanyName;
		
		public bool Older = false;
		
		/// <summary>
		/// Links to another instance; Dispose does not free it.
		/// </summary>
		public TBasInfoObj Reference = null;
		
		public TCyveviaDate RYearStart = null;
		
		public TCyveviaDate RYearEnd = null;
		
		public string FilePath;
		
		/// <summary>
		/// Guards Dispose so the two dates are freed at most once.
		/// </summary>
		protected internal bool Disposed_ = false;
		
		public TBasInfoObj([In] string aOrgNumber, [In] string aFilePath, [In] string aCompanyName)
		{
			OrgNumber = aOrgNumber;
			// Every space is removed from the name, so "Ab Cd Ef" is stored as "AbCdEf"; the
			// organisation number and path are stored as given.
			CompanyName = StrUtils.AnsiReplaceText(aCompanyName, " ", "");
			FilePath = aFilePath;
			RYearStart = new TCyveviaDate();
			RYearEnd = new TCyveviaDate();
		}
		
		/// <summary>
		/// A second call finds Disposed_ set and does nothing; the flag is set only after both
		/// dates are freed.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				RYearStart.Free();
				RYearEnd.Free();
				Disposed_ = true;
			}
			
		}
		
		/// <summary>
		/// Free goes through TObjectHelper rather than calling Dispose directly.
		/// </summary>
		public void Free() => TObjectHelper.Free(this);
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
		
		[TMethod(4)]
		static public string ClassName(TBasInfoObj.qm Self) => TObjectHelper.ClassName(Self);
		
		[TMethod(4)]
		static public bool ClassNameIs(TBasInfoObj.qm Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);
		
		[TMethod(4)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		static public __na21253d601aa31a4612b438b ClassParent(TBasInfoObj.qm Self) => TObjectHelper.ClassParent(Self);
		
		[TMethod(4)]
		static public Type ClassInfo(TBasInfoObj.qm Self) => TObjectHelper.ClassInfo(Self);
		
		[TMethod(4)]
		static public bool InheritsFrom(TBasInfoObj.qm Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
		
		[TMethod(4)]
		static public System.Reflection.MemberInfo MethodAddress(TBasInfoObj.qm Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);
		
		[TMethod(4)]
		static public string MethodName(TBasInfoObj.qm Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
		
		public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);
		
		public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
		
	}
	

}
