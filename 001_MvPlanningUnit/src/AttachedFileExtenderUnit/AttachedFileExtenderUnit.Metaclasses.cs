/*
 * Supplies class-reference objects for TAttachedFilesExtender and TAttachedFile. Each nested
 * metaclass keeps one shared instance, created in its static constructor, that records the type it
 * builds. It also offers virtual factory methods that return new instances as object, so callers
 * cast the result. Every TAttachedFile factory takes the owning TAttachedFilesExtender first. The
 * parameter list of the method called decides which TAttachedFile constructor runs.
 */
namespace AttachedFileExtenderUnit
{
	using System;
	using System.Runtime.InteropServices;
	using System.Xml;
	using Borland.Vcl;
	using Borland.Delphi;
	using MvNavigationTreeUnit;
	using MvModelUnit;
	using AccountsManagerUnit;
	using AccountsManagerInterfaceUnit;

	using DataModelTypes;
	using AccountsManagerUIInterfaceUnit;
	using AuditModelManagerUnit;
	using ReObserverUnit;
	using ReTypes;




	[Borland.Delphi.TUnitNameAttribute("AttachedFileExtenderUnit")]
	public partial class TAttachedFilesExtender : MvModelUnit.IMvExtender, System.IDisposable
	{
		#region / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class gj : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public gj()
			{
				// Records the TypeHandle of TAttachedFilesExtender in the inherited
				// FInstanceTypeHandle field, so this metaclass instance identifies the type it
				// builds.
				this.FInstanceTypeHandle = typeof(TAttachedFilesExtender).TypeHandle;
			}
			static gj()
			{
				// bnp is set before the outer class is initialized on the next line, so static
				// code of TAttachedFilesExtender that reads gj.bnp during that step already finds
				// the shared instance.
				TAttachedFilesExtender.gj.bnp = new TAttachedFilesExtender.gj();
				// Runs the static constructor of TAttachedFilesExtender now; if it has already
				// run, the call has no further effect.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAttachedFilesExtender).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307()
			{
				// Returns the new extender typed as object; a caller using it as
				// TAttachedFilesExtender or IMvExtender must cast it.
				return new TAttachedFilesExtender();
			}
		}
		#endregion / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
	}

	[Borland.Delphi.TUnitNameAttribute("AttachedFileExtenderUnit")]
	public partial class TAttachedFile : System.IDisposable
	{
		#region D e s i g n e d   C l a s s   M e t a d a t a
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class gk : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public gk()
			{
				// Ties this metaclass instance to TAttachedFile through the inherited
				// FInstanceTypeHandle field.
				this.FInstanceTypeHandle = typeof(TAttachedFile).TypeHandle;
			}
			static gk()
			{
				// Stores the shared gk instance in bnq, then forces the static constructor of
				// TAttachedFile, in the same order as gj.
				TAttachedFile.gk.bnq = new TAttachedFile.gk();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAttachedFile).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307(TAttachedFilesExtender Owner)
			{
				// Builds a TAttachedFile that gets only its owning extender and no path,
				// description or identifier.
				return new TAttachedFile(Owner);
			}
			public virtual object __n121a9c36d99f9074133ef109(TAttachedFilesExtender Owner, [System.Runtime.InteropServices.In]string LinkedFilePath, [System.Runtime.InteropServices.In]string Description, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(TAttachedFile.aer.__n31b70e07c9f9bbd8e36c504f)]TAttachedFile.aer a)
			{
				// The three Owner-string-string factories differ only in the type of the last
				// argument: aer here, aeu and aev below. Because a is passed on typed as aer, C#
				// picks the TAttachedFile constructor that takes aer, so this path is kept apart
				// from the UniqueId and Url paths. The attribute records
				// aer.__n31b70e07c9f9bbd8e36c504f as the default for a.
				return new TAttachedFile(Owner, LinkedFilePath, Description, a);
			}
			public virtual object __nd67909125fff9d81177b4e99(TAttachedFilesExtender Owner, [System.Runtime.InteropServices.In]string FilePath, [System.Runtime.InteropServices.In]string Description, [System.Runtime.InteropServices.DefaultParameterValue(0)]int Year, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue("")]string Category, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(TAttachedFile.aes.__n31b70e07c9f9bbd8e36c504f)]TAttachedFile.aes a)
			{
				// Has the same parameters as the next factory except that a is typed aes instead
				// of aet. The same FilePath, Description, Year and Category therefore reach two
				// different constructors, chosen by that type. The attribute records Year's
				// default as 0.
				return new TAttachedFile(Owner, FilePath, Description, Year, Category, a);
			}
			public virtual object __n18d7053fe8fd7ffa3b4d3332(TAttachedFilesExtender Owner, [System.Runtime.InteropServices.In]string FilePath, [System.Runtime.InteropServices.In]string Description, [System.Runtime.InteropServices.DefaultParameterValue(0)]int Year, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue("")]string Category, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(TAttachedFile.aet.__n31b70e07c9f9bbd8e36c504f)]TAttachedFile.aet a)
			{
				// Pairs with the previous factory; here a is typed aet, which routes the same file
				// data to the TAttachedFile constructor overload taking aet.
				return new TAttachedFile(Owner, FilePath, Description, Year, Category, a);
			}
			public virtual object __ne14ed59b3b2c16ef301b6e2a(TAttachedFilesExtender Owner, [System.Runtime.InteropServices.In]string UniqueId, [System.Runtime.InteropServices.In]string Description, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(TAttachedFile.aeu.__n31b70e07c9f9bbd8e36c504f)]TAttachedFile.aeu a)
			{
				// Passes the UniqueId and description on with an aeu-typed argument, which selects
				// the constructor overload for that type.
				return new TAttachedFile(Owner, UniqueId, Description, a);
			}
			public virtual object __n05ac15ff6ce3a60480acde58(TAttachedFilesExtender Owner, [System.Runtime.InteropServices.In]string Url, [System.Runtime.InteropServices.In]string Description, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(TAttachedFile.aev.__n31b70e07c9f9bbd8e36c504f)]TAttachedFile.aev a)
			{
				// Passes the Url and description on with an aev-typed argument, which selects the
				// constructor overload for that type.
				return new TAttachedFile(Owner, Url, Description, a);
			}
		}
		#endregion
	}
}
