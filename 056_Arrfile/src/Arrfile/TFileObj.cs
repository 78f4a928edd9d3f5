/*
 * Holds one archive entry while it is written: its source path and three 256-byte length-prefixed
 * buffers for key, file name and description. The constructor allocates the buffers so
 * CreateArrFile can fill them and write them byte for byte; the other members pass through to
 * TObjectHelper.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Arrfile {
	internal partial class TFileObj
	{
		
		public string FilePath;
		
		/// <summary>
		/// Byte 0 holds the key length; only the first MaxLength bytes go into the table.
		/// </summary>
		public ShortString Index;
		
		/// <summary>
		/// Name with extension, joined with the source folder to reopen the file for copying.
		/// </summary>
		public ShortString FileStr;
		
		/// <summary>
		/// Empty when byte 0 is 0.
		/// </summary>
		public ShortString DescTxt;
		
		public TFileObj() : base()
		{
			Index.Data = new byte[256];
			FileStr.Data = new byte[256];
			DescTxt.Data = new byte[256];
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[TMethod(4u)]
		public static string ClassName(FileObjFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethod(4u)]
		public static bool ClassNameIs(FileObjFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		[TMethod(4u)]
		public static __na21253d601aa31a4612b438b ClassParent(FileObjFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[TMethod(4u)]
		public static Type ClassInfo(FileObjFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethod(4u)]
		public static bool InheritsFrom(FileObjFactory Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethod(4u)]
		public static MemberInfo MethodAddress(FileObjFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethod(4u)]
		public static string MethodName(FileObjFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TFileObj()
		{
			// Forces the unit class's initialization before first use.
			RuntimeHelpers.RunClassConstructor(typeof(global::Arrfile.Units.Arrfile).TypeHandle);
		}
	}
}
