using System;
using System.Runtime.CompilerServices;

namespace IxroRex
{
	/// <summary>
	/// <para>
	///   <b>TOnObdarenQueryCreateForm</b> is an event that is associated with
	///   the OnObdarenQueryCreateForm event of the TObdarenQueryGuide class.
	/// </para>
	/// </summary>
	/// <param name="Sender" type="TObject">
	///   <para>
	///     Sender is the component that raised the event, typically an object
	///     that is using the query guide to search data.
	///   </para>
	/// </param>
	/// <param name="FormAddress" type="ObdarenAddressUnit.IObdarenAddress">
	///   <para>
	///     FormAddress is a TObdarenAddress that provides the Windows Handle of
	///     the search guide form. This handle should be added to the a hook
	///     that intercepts events and forwards them to the query guide.
	///   </para>
	/// </param>
	[Borland.Delphi.TUnitNameAttribute("IxroRex")]
	public delegate void TOnDelfQueryCreateForm(Object Sender, DelfAddressUnit.IDelfAddress FormAddress);
}
namespace IxroRex.Units
{
	/// <summary>
	/// <para>
	///   The IxroRex defines the types of the Query Guide API.
	/// </para>
	/// </summary>
	public sealed class IxroRex 
	{
		/// <summary>
		/// Starting every unit in this list first means the address, form and model types the Query
		/// Guide API refers to are ready before it is used. The finalization registered here does
		/// nothing.
		/// </summary>
		static IxroRex()
		{
			RuntimeHelpers.RunClassConstructor(typeof(IxroRex).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit.Units.DelfAddressUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit.Units.DelfAttributesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit.Units.DelfFormsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfEncodedUnit.Units.DelfEncodedUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerUnit.Units.DelfModelManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfPackageDataUnit.Units.DelfPackageDataUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(Finalization);
			UnitInitialization();
		}
	  
		public static void Finalization()
		{
		}
	  
		public static void UnitInitialization()
		{
		}
		
		/// <summary>
		/// Only refers to the unit's types by name; it has no behaviour.
		/// </summary>
		private class m
		{
			private TOnDelfQueryCreateForm TOnDelfQueryCreateForm;
			private TDelfQueryGuide TDelfQueryGuide;
			private TDelfInterfaceListner TDelfInterfaceListner;
		}
	}
}
