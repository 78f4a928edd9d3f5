/*
 * Marks a module as Server (0) or File (1), as reported by IExchangeModuleEnumerationItem.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	
	[
	  ComVisible (true),
	  Guid ("7D0A6B39-F74A-4093-A1B0-7294D64370A7")
	]
	public enum ModuleType
	{
		Server = 0,
		File = 1,	
	}
}
