/*
 * Keeps a static list of TCreator objects, created lazily, and asks them in turn to build a view.
 * AddFactory creates the list on first use and appends to it, while RemoveFactory does nothing
 * before the first add. CreateView asks the creators in the order they were added and stops at the
 * first one whose CreateView returns true, returning that creator's NewView. If none returns true,
 * the result is whatever the last creator put in NewView, and it is null when no creator is
 * registered.
 */
namespace WpfViewFactoryUnit
{
	using Borland.Delphi;
	using System;
	using System.Windows.Forms;
	using System.Reflection;
	using Borland.Vcl;
	
	using System.Runtime.InteropServices;
	
	[Borland.Delphi.TUnitNameAttribute("WpfViewFactoryUnit")]
	public partial class TWpfViewFactory
	{
		public abstract partial class TCreator
		{
			/// <summary>
			/// A creator returns true to claim the request, and the factory then returns its
			/// NewView. On false the next creator is asked, but if every creator returns false, the
			/// NewView set by the last one is what the factory returns.
			/// </summary>
			public abstract System.Boolean CreateView([In] DataModelTypes.IMEPModel Model, System.Object Options, [In] DataModelTypes.IMEPView CurrentView, out DataModelTypes.IMEPView NewView);
			/// <summary>
			/// These helpers forward to TObjectHelper with this instance or Self and add no logic.
			/// </summary>
			public void Free() => TObjectHelper.Free(this);
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
			public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
			[Borland.Delphi.TMethodAttribute(4u)]
			public static System.String ClassName(WpfViewFactoryUnit.TWpfViewFactory.TCreator.aep Self) => TObjectHelper.ClassName(Self);
			[Borland.Delphi.TMethodAttribute(4u)]
			public static System.Boolean ClassNameIs(WpfViewFactoryUnit.TWpfViewFactory.TCreator.aep Self, [System.Runtime.InteropServices.InAttribute()] System.String Name) => TObjectHelper.ClassNameIs(Self, Name);
			[Borland.Delphi.TMethodAttribute(4u)][return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
			public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(WpfViewFactoryUnit.TWpfViewFactory.TCreator.aep Self) => TObjectHelper.ClassParent(Self);
			[Borland.Delphi.TMethodAttribute(4u)]
			public static System.Type ClassInfo(WpfViewFactoryUnit.TWpfViewFactory.TCreator.aep Self) => TObjectHelper.ClassInfo(Self);
			[Borland.Delphi.TMethodAttribute(4u)]
			public static System.Boolean InheritsFrom(WpfViewFactoryUnit.TWpfViewFactory.TCreator.aep Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
			[Borland.Delphi.TMethodAttribute(4u)]
			public static System.Reflection.MemberInfo MethodAddress(WpfViewFactoryUnit.TWpfViewFactory.TCreator.aep Self, [System.Runtime.InteropServices.InAttribute()] System.String AName) => TObjectHelper.MethodAddress(Self, AName);
			[Borland.Delphi.TMethodAttribute(4u)]
			public static System.String MethodName(WpfViewFactoryUnit.TWpfViewFactory.TCreator.aep Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
			public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName) => TObjectHelper.FieldAddress(this, AName);
			public void Dispatch(ref System.Object Message) => TObjectHelper.Dispatch(this, ref Message);
			static TCreator() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WpfViewFactoryUnit.Units.WpfViewFactoryUnit).TypeHandle);
			public TCreator()
			{
			}
		}
		/// <summary>
		/// Creates the shared list only on first use. AddFactory calls this before every add.
		/// </summary>
		internal static void InitList()
		{
			if (FList == null)
				FList = new Borland.Vcl.TObjectList();
		}
				
		/// <summary>
		/// Appends, so creators added earlier are asked first and take priority. Adding the same
		/// creator twice puts it in the list twice.
		/// </summary>
		public static void AddFactory(WpfViewFactoryUnit.TWpfViewFactory.TCreator aCreator)
		{
			InitList();
			FList.Add(aCreator);
		}
		/// <summary>
		/// Before the first AddFactory the list is null, and this returns without doing anything.
		/// </summary>
		public static void RemoveFactory(WpfViewFactoryUnit.TWpfViewFactory.TCreator aCreator)
		{
			if (FList != null)
				FList.Remove(aCreator);
		}
		/// <summary>
		/// For example, with creators A and B added in that order, if A returns false and B returns
		/// true, B's NewView is returned. If both return false, B's NewView is still the result.
		/// </summary>
		public static DataModelTypes.IMEPView CreateView([In] DataModelTypes.IMEPModel Model, System.Object Options, [In] DataModelTypes.IMEPView CurrentView)
		{
			System.Int32 X = default;
			DataModelTypes.IMEPView NewView;
			// Only stays null when FList is null or empty, since each creator's call overwrites
			// NewView through out.
			NewView = null;
			if (FList != null)
			{
				// The count is read on each pass, and the loop ends at the first creator that
				// returns true.
				for (X = 0; X <= FList.Count - 1; X++)
				{
					if (((WpfViewFactoryUnit.TWpfViewFactory.TCreator)FList[X]).CreateView(Model, Options, CurrentView, out NewView))
					{break;}
				}
			}
			return NewView;
		}

		/// <summary>
		/// The instance and static helpers below forward to TObjectHelper only.
		/// </summary>
		public void Free() => TObjectHelper.Free(this);

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
	
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String ClassName(WpfViewFactoryUnit.TWpfViewFactory.vb Self) => TObjectHelper.ClassName(Self);
	
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(WpfViewFactoryUnit.TWpfViewFactory.vb Self, [System.Runtime.InteropServices.InAttribute()] System.String Name) => TObjectHelper.ClassNameIs(Self, Name);
	
		[Borland.Delphi.TMethodAttribute(4u)][return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(WpfViewFactoryUnit.TWpfViewFactory.vb Self) => TObjectHelper.ClassParent(Self);
	
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(WpfViewFactoryUnit.TWpfViewFactory.vb Self) => TObjectHelper.ClassInfo(Self);
	
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(WpfViewFactoryUnit.TWpfViewFactory.vb Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
	
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(WpfViewFactoryUnit.TWpfViewFactory.vb Self, [System.Runtime.InteropServices.InAttribute()] System.String AName) => TObjectHelper.MethodAddress(Self, AName);
	
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String MethodName(WpfViewFactoryUnit.TWpfViewFactory.vb Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
	
		public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName) => TObjectHelper.FieldAddress(this, AName);
	
		public void Dispatch(ref System.Object Message) => TObjectHelper.Dispatch(this, ref Message);
		static TWpfViewFactory() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WpfViewFactoryUnit.Units.WpfViewFactoryUnit).TypeHandle);
		public TWpfViewFactory()
		{
		}
		/// <summary>
		/// Null until the first AddFactory, and shared by every caller of the static methods.
		/// </summary>
		internal static Borland.Vcl.TObjectList FList;
	}
}
