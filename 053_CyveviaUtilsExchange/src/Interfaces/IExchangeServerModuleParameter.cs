/*
 * Describes one server module parameter by caption, hint, name, type and width, with Required and
 * Advanced flags; its drop-down items come from GetDropDownItems or the OnGetDropDownItems event.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("59B39CBE-2122-4BBA-8FCD-C4381E88B15E")
	]
	public interface IExchangeServerModuleParameter
	{
		String GetDropDownItems();
		bool Advanced {get; set;}
		string Caption {get; set;}
		string Hint {get; set;}
		string Name {get; set;}
		bool Required {get; set;}
		ParameterType Type {get; set;}
		int Width {get; set;}

		event GetDropDownItemsEventHandler OnGetDropDownItems;
	}
}
