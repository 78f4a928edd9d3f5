/*
 * Declares a store of named default values keyed by provider id and factory id. Values can be
 * added, tested for, read, or fetched as a provider list for one pair.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using ProviderDefaultListUnit;
namespace TelriTix
{
	[TUnitName("TelriTix")]
	[Guid("9A4D57A5-EB23-4CB3-BD7B-94FE5F939F20")]
	public interface ICyveviaAddressDefault
	{
		void Add([In] string ProviderId, [In] string FactoryId,
		         string Name, string Value);
		TProviderDefaultList FindProviderList([In] string ProviderId, [In] string FactoryId);
		bool ExistsValue(string ProviderId, [In] string FactoryId,
		                 string Name);
		string GetValue(string ProviderId, [In] string FactoryId,
		                string Name);
	}
}
