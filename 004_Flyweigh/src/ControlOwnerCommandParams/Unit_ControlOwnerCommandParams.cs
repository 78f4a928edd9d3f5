/*
 * Defines two small parameter objects: one carries a field number with a navigation direction, the
 * other a control reference with a field number. TNavigateParam takes both values in its
 * constructor and exposes them read-only, while TAskForFocusParam lets both values be replaced
 * later through property setters. Both classes carry the same set of Delphi TObject-style members,
 * and each of those members simply forwards to TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.StdCtrls;
using CtlType;
using DelfControlUnit;

namespace ControlOwnerCommandParams
{
	#region Interface

	/// <summary>
	/// Has no setters, so both values stay as given to the constructor for the life of the
	/// instance.
	/// </summary>
	[TUnitName("ControlOwnerCommandParams")]
	public class TNavigateParam
	{
		/// <summary>
		/// A ushort holds 0 to 65535.
		/// </summary>
		internal ushort FFieldNo;

		internal TNavigateDirection FNavigateDirection;
		
		/// <summary>
		/// Stores both arguments as passed, without any range or enum check.
		/// </summary>
		public TNavigateParam(ushort aFieldNo, TNavigateDirection aNavigateDirection)
		{
			FFieldNo = aFieldNo;
			FNavigateDirection = aNavigateDirection;
		}

		// Properties
		[Browsable(false)]
		public ushort FieldNo
		{
			get
			{
				return FFieldNo;
			}
		}
		
		/// <summary>
		/// Browsable(false) keeps this property out of designer property grids; the same holds for
		/// every property in this file.
		/// </summary>
		[Browsable(false)]
		public TNavigateDirection NavigateDirection
		{
			get
			{
				return FNavigateDirection;
			}
		}
		

		/// <summary>
		/// Hands this instance to TObjectHelper.Free; the other members below also just forward to
		/// TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(Type))]
		public Type ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// The class-level methods from here on are static and take the class as an explicit Type
		/// argument named Self instead of using an instance.
		/// </summary>
		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public string ClassName(Type Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public bool ClassNameIs(Type Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		[return: TAliasType(typeof(Type))]
		static public Type ClassParent(Type Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public System.Type ClassInfo(Type Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public bool InheritsFrom(Type Self, Type AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public System.Reflection.MemberInfo MethodAddress(Type Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public string MethodName(Type Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	/// <summary>
	/// Unlike TNavigateParam, this class is mutable: the control and the field number can both be
	/// reassigned after construction.
	/// </summary>
	[TUnitName("ControlOwnerCommandParams")]
	public class TAskForFocusParam
	{
		internal IDelfControl FControl;

		/// <summary>
		/// This is a uint, not a ushort as in TNavigateParam, so a value such as 70000 fits here;
		/// copying it into TNavigateParam needs an explicit narrowing cast.
		/// </summary>
		internal uint FFieldNo;

		/// <summary>
		/// Keeps the aControl reference itself and does not check it for null, so a null control is
		/// stored and later returned from Control.
		/// </summary>
		public TAskForFocusParam(IDelfControl aControl, uint aFieldNo)
		{
			FControl = aControl;
			FFieldNo = aFieldNo;
		}

		// Properties
		[Browsable(false)]
		public IDelfControl Control
		{
			get
			{
				return FControl;
			}

			// Lets a caller retarget the request to a different control after the object is built.
			set
			{
				FControl = value;
			}
		}
		
		[Browsable(false)]
		public uint FieldNo
		{
			get
			{
				return FFieldNo;
			}

			set
			{
				FFieldNo = value;
			}
		}
		

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(Type))]
		public Type ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public string ClassName(Type Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public bool ClassNameIs(Type Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		[return: TAliasType(typeof(Type))]
		static public Type ClassParent(Type Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public System.Type ClassInfo(Type Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public bool InheritsFrom(Type Self, Type AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public System.Reflection.MemberInfo MethodAddress(Type Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(TMethodImplementationFlags.SkipArgumentCopies)]
		static public string MethodName(Type Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Message is passed by ref, so TObjectHelper.Dispatch may replace the caller's message
		/// object.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	#endregion
}
