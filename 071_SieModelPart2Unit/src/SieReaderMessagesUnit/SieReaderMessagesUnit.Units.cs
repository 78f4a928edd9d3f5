/*
 * Holds one reader message: a numeric id, a message code and a list of string parameters, each
 * exposed through a plain get/set property. The item creates its parameter list in the constructor
 * and frees it in Dispose, so the item owns whichever list it holds at that moment. The static
 * constructor makes sure the unit's own class initialization has run before the type is used.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace SieReaderMessagesUnit
{
	internal partial class TMessageItem : IDisposable
	{
		internal int FId;
		internal TSieMessageCode FMessageCode;
		/// <summary>
		/// Created in the constructor, so it is not null unless a caller assigns null through
		/// ParameterList.
		/// </summary>
		internal TStringList FParameterList;
		/// <summary>
		/// Set once the list has been freed, so repeated Dispose calls free it only once.
		/// </summary>
		protected internal bool Disposed_;
		public TMessageItem()
		{
			this.FParameterList = new TStringList();
		}
		public virtual void Dispose()
		{
			{
				// The guard makes Dispose idempotent; a second call does nothing.
				if (! Disposed_)
				{
					FParameterList.Free();
					Disposed_ = true;
				}
			}
		}
		[Browsable(false)]
		public int Id
		{
			get
			{
				return FId;
			}
			set
			{
				FId = value;
			}
		}
		[Browsable(false)]
		public TSieMessageCode MessageCode
		{
			get
			{
				return FMessageCode;
			}
			set
			{
				FMessageCode = value;
			}
		}
		[Browsable(false)]
		public TStringList ParameterList
		{
			get
			{
				return FParameterList;
			}
			// Swaps the reference only; the list assigned here is the one that Dispose later
			// frees.
			set
			{
				FParameterList = value;
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		public static string ClassName(MetaTMessageItem Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		public static bool ClassNameIs(MetaTMessageItem Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		public static TClass ClassParent(MetaTMessageItem Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		public static Type ClassInfo(MetaTMessageItem Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		public static bool InheritsFrom(MetaTMessageItem Self, _TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		public static System.Reflection.MemberInfo MethodAddress(MetaTMessageItem Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		public static string MethodName(MetaTMessageItem Self, System.Reflection.MemberInfo ACode)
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

		/// <summary>
		/// Runs the unit's class constructor before this type is first used, so unit-level
		/// initialization is in place.
		/// </summary>
		static TMessageItem()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderMessagesUnit.Units.SieReaderMessagesUnit).TypeHandle);
		}
	}
}
