/*
 * Resolves a file path by preferring a file of the same name inside a "customer" folder next to
 * the running executable, and falls back to the path it was given when no such file exists. The
 * remaining members forward object-style operations (freeing, class-name checks, parent class,
 * class info, method and field lookup, message dispatch) to TObjectHelper, passing either the
 * instance or the Self metaclass.
 */
using Borland.Delphi;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
namespace AuditBasicUnit.Units
{
	[TUnitNameAttribute("AuditBasicUnit")]
	partial class AuditBasicUnit
	{
	}
}

namespace AuditBasicUnit
{
	[TUnitNameAttribute("AuditBasicUnit")]
	public partial class TCustomerExtensions
	{
		/// <summary>
		/// Keeps only the file name part of FilePath, so any folder in the input is ignored when
		/// building the override path.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string GetFileName(MetaClass Self, [In] string FilePath)
		{
			string result;

			string FileName;
			FileName =  Borland.Vcl.Units.SysUtils.ExtractFileName(FilePath);
			// Example: FilePath "C:\t\abc.xcl" with the executable in "D:\app\" gives
			// "D:\app\customer\abc.xcl".
			result = Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName) + "customer\\" + FileName;
			// When there is no override file, the caller's FilePath is returned unchanged,
			// including its original folder.
			if (!Borland.Vcl.Units.SysUtils.FileExists(result))
			{
				result = FilePath;
			}

			return result;
		}

		#region Object methods emulation
		public void Free()
			{ Borland.Delphi.TObjectHelper.Free(this);}

		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
			{ return Borland.Delphi.TObjectHelper.ClassType(this);}

		[TMethodAttribute(4u)]
		public static string ClassName(MetaClass Self)
			{ return Borland.Delphi.TObjectHelper.ClassName(Self);}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(MetaClass Self, [In] string Name)
			{ return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);}

		[TMethodAttribute(4u)]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(MetaClass Self)
			{ return Borland.Delphi.TObjectHelper.ClassParent(Self);}

		[TMethodAttribute(4u)]
		public static Type ClassInfo(MetaClass Self)
			{ return Borland.Delphi.TObjectHelper.ClassInfo(Self);}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(MetaClass Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
			{ return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);}

		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
			{ return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);}

		[TMethodAttribute(4u)]
		public static string MethodName(MetaClass Self, MemberInfo ACode)
			{ return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);}

		public object FieldAddress([In] string AName)
			{ return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);}

		public void Dispatch(ref object Message)
			{ Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);}
		#endregion
	}
}
