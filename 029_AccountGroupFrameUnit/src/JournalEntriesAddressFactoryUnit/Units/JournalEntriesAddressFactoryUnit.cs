/*
 * Registers a journal entries address factory with the shared address manager when the unit loads.
 * At program exit it unregisters that factory by its factory id.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace JournalEntriesAddressFactoryUnit.Units
{
	/// <remarks>
	///	Class originally defined in this file
	/// </remarks>
	public sealed class JournalEntriesAddressFactoryUnit
	{
		static JournalEntriesAddressFactoryUnit()
		{
			// Dependencies
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JalreRix.Units.JalreRix).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(NorvaTor.Units.NorvaTor).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntriesAddressUnit.Units.JournalEntriesAddressUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(JournalEntriesAddressFrameUnit.Units.JournalEntriesAddressFrameUnit).TypeHandle);
			// Queues Finalization as an exit procedure just before Initialization registers the
			// factory, so the removal at exit is scheduled together with the registration.
			Borland.Delphi.Units.System.AddExitProc(Finalization);
			Initialization();
		}
		
		/// <summary>
		/// Gets the manager singleton again and removes the factory by the id returned from the
		/// static FactoryId, not by the instance that was registered.
		/// </summary>
		public static void Finalization() {
			NorvaTor.TCyveviaAddressManager.GetInstance().UnregisterAddressFactory(TJournalEntriesAddressFactory.FactoryId());
		}
		
		/// <summary>
		/// Creates one factory instance, passing it a caption string, and hands it to the singleton
		/// address manager.
		/// </summary>
		public static void Initialization()
		{
			// Initialization
			NorvaTor.TCyveviaAddressManager.GetInstance().RegisterAddressFactory(new TJournalEntriesAddressFactory("Journal entries list"));
		}
	}
}
