/*
 * Provides the factory that hands out account row model managers through the
 * IMEPModelManagerCreator interface, where each call builds a new TAccountRowModelManager and the
 * explicit interface method forwards to the internal one. The other members pass Delphi-style
 * object operations (freeing, class name and type queries, method and field lookup, message
 * dispatch) to TObjectHelper, using either this instance or a metaclass given as Self. The static
 * constructor runs the class constructor of the AccountRowModelManagerUnit unit type before this
 * class is first used.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;


using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace AccountRowModelManagerUnit
{
	internal partial class TAccountRowModelManagerCreator : NorteTo.IMEPModelManagerCreator
	{
		/// <summary>
		/// Creates a new manager on every call and caches nothing, so two calls never return the
		/// same instance.
		/// </summary>
		internal DataModelTypes.IMEPModelManager CreateModelManager()
		{
			return new TAccountRowModelManager();
		}
		
		/// <summary>
		/// Explicit interface implementation, so callers that hold only the creator interface reach
		/// the same factory as internal callers.
		/// </summary>
		DataModelTypes.IMEPModelManager NorteTo.IMEPModelManagerCreator.CreateModelManager()
		{
			return this.CreateModelManager();
		}
	  
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(_TClass))]
		
		public _TClass ClassType()
		{
			return TObjectHelper.ClassType(this) as _TClass;
		}
		
		/// <summary>
		/// Class-level queries take the metaclass as Self rather than an instance, so they can be
		/// asked before any object of this class exists.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(TAccountRowModelManagerCreator.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TAccountRowModelManagerCreator.MetaClass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(_TClass))]
		public static _TClass ClassParent(TAccountRowModelManagerCreator.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self) as _TClass;
		}
		
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(TAccountRowModelManagerCreator.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TAccountRowModelManagerCreator.MetaClass Self, _TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TAccountRowModelManagerCreator.MetaClass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TAccountRowModelManagerCreator.MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Running the unit type's class constructor here makes sure its static setup is complete
		/// before any member of this class runs.
		/// </summary>
		static TAccountRowModelManagerCreator()
		{
		  RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
		}
	}
}
