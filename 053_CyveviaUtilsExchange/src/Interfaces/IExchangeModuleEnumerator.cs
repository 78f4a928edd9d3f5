/*
 * Counts the available modules through ModuleCount and returns one by index through GetModule.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces {
	[
	  ComVisible (true),
	  Guid ("1A64E67B-AEB1-4A4B-BC49-E44914A1018E")
	]
	public interface IExchangeModuleEnumerator {
		int ModuleCount {get;}
		IExchangeModuleEnumerationItem GetModule(int Index);
	}
}
