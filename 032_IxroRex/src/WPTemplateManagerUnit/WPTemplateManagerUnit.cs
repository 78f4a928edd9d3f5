/*
 * Manages one shared template archive. Init checks that the archive file exists and creates the
 * shared TWPTemplateManager only once. GetInstance returns that instance, or throws while there is
 * none. GetTemplate extracts a named entry into a new temporary file and returns its path. Init
 * must run before GetInstance. The unit class constructor forces the system, Cyvevia utility, zip
 * and SysUtils units to initialize. Finalization frees the shared instance.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Borland.Vcl;

namespace WPTemplateManagerUnit
{
	[Borland.Delphi.TUnitNameAttribute("WPTemplateManagerUnit")]
	public partial class TWPTemplateManager
	{
		/// <summary>
		/// Init fills this field on its first successful call, GetInstance reads it, and
		/// Finalization frees it.
		/// </summary>
		internal static TWPTemplateManager Instance;
		/// <summary>
		/// The constructor stores this path without checking it; only Init checks that the file
		/// exists. GetTemplate opens the archive again from this path on every call.
		/// </summary>
		internal string FFileName;

		/// <summary>
		/// <para>
		/// Create an instance of TWPTemplateManager
		/// </para>
		/// </summary>
		/// <param name="FileName" type="string">
		/// Template archive's full path with file name
		/// </param>
		public TWPTemplateManager(string FileName)
		{
			this.FFileName = FileName;
		}

		/// <summary>
		/// <para>
		/// Return instance of TWPTemplateManager
		/// </para>
		/// </summary>
		/// <returns>
		/// Instance of TWPTemplateManager
		/// </returns>
		public static TWPTemplateManager GetInstance()
		{
			// A null instance means Init has not yet succeeded.
			if (TWPTemplateManager.Instance == null)
			{
				// The message text is looked up by the unit-qualified key
				// cUninitializedClassException from WPTemplateManagerUnit.
				throw new System.Exception(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(WPTemplateManagerUnit.Units.WPTemplateManagerUnit), "WPTemplateManagerUnit:cUninitializedClassException"));			
			}
			return TWPTemplateManager.Instance;
		}

		/// <summary>
		/// <para>
		/// Init instance of TWPTemplateManager. After Init, you can always use TWPTemplateManager.Instance
		/// instead of TWPTemplateManager.Create() this allow us to allways use the same directory for
		/// reading archive entries.
		/// </para>
		/// </summary>
		/// <param name="FileName" type="string">
		/// Template archive's full path with file name
		/// </param>
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static void Init(WPTemplateManagerUnit.TWPTemplateManager.j Self, string FileName)
		{
			// The check runs on every Init call, even when an instance already exists. A later
			// Init with a missing file therefore throws, even though the shared instance would be
			// kept.
			if (!Borland.Vcl.Units.SysUtils.FileExists(FileName)) 
			{
				// FileName is passed as the only format argument to the message looked up by the
				// cTemplateArchiveNotExistsException key.
				throw Borland.Vcl.ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(System.Exception).TypeHandle), Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(WPTemplateManagerUnit.Units.WPTemplateManagerUnit), "WPTemplateManagerUnit:cTemplateArchiveNotExistsException"), new object[]{FileName});
			}
			// A second Init with a different existing file leaves the first instance and its
			// FFileName unchanged.
			if ( TWPTemplateManager.Instance == null ) 
			{
				TWPTemplateManager.Instance = new TWPTemplateManager(FileName);
			}
		}
		
		public string GetTemplate([In] string Name)
		{
			string Result;
			CYVEVIAZipFileUnit.IZipFile ZipFile;
			// Each call gets its own zip handle from the factory, so no archive stays open between
			// calls.
			ZipFile = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile(this.FFileName);
			try
			{
				// The temporary file name is fetched before extraction. If UnZip throws, the
				// exception passes to the caller after the finally block closes the archive.
				Result = CyveviaSystemUtils.TFileUtils.GetTempFileName(true, "");
				ZipFile.UnZip(Result, Name);
			}
			finally
			{
				// This runs on success and on failure alike, so the archive is closed before the
				// path is returned or an exception leaves the method.
				ZipFile.Close();
			}
			// The caller receives the temporary file path, and nothing in this class deletes that
			// file.
			return Result;
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		/// <summary>
		/// This method and the members after it forward to Borland.Delphi.TObjectHelper, passing
		/// either this instance or Self.
		/// </summary>
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(WPTemplateManagerUnit.TWPTemplateManager.j Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(WPTemplateManagerUnit.TWPTemplateManager.j Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(WPTemplateManagerUnit.TWPTemplateManager.j Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(WPTemplateManagerUnit.TWPTemplateManager.j Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(WPTemplateManagerUnit.TWPTemplateManager.j Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(WPTemplateManagerUnit.TWPTemplateManager.j Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
	  
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(WPTemplateManagerUnit.TWPTemplateManager.j Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
	  
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
	  
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Any first use of TWPTemplateManager, such as GetInstance, triggers the unit class
		/// constructor, so Finalization is handed over before Instance can be set.
		/// </summary>
		static TWPTemplateManager()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WPTemplateManagerUnit.Units.WPTemplateManagerUnit).TypeHandle);
		}
	}
}
namespace WPTemplateManagerUnit.Units
{
	/// <summary>
	/// <para>
	/// This unit implements a template data file manager. This methods are used to create a temporary file from the template 
	/// file.
	/// </para>
	/// </summary>
	public sealed class WPTemplateManagerUnit 
	{
		/// <summary>
		/// Both keys follow the pattern unit name, colon, constant name. GetInstance and Init pass
		/// them, together with the unit type, to fetch their message texts.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string cUninitializedClassException = "WPTemplateManagerUnit:cUninitializedClassException";
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string cTemplateArchiveNotExistsException = "WPTemplateManagerUnit:cTemplateArchiveNotExistsException";
		
		static WPTemplateManagerUnit()
		{
			RuntimeHelpers.RunClassConstructor(typeof(WPTemplateManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Finalization is passed as a delegate after the zip and utility units have been
			// initialized.
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
			UnitInitialization();
		}
	  
		public static void Finalization()
		{
			// FreeAndNil needs a ref object, so the typed field is copied to an object local,
			// freed through it, and written back with a cast that keeps the field's type.
			object __tmp1 = TWPTemplateManager.Instance;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref __tmp1);
			TWPTemplateManager.Instance = (TWPTemplateManager)__tmp1;
		}
	  
		public static void UnitInitialization()
		{
		}
		
		private class q
		{
			private TWPTemplateManager TWPTemplateManager;
		}
	}
}
