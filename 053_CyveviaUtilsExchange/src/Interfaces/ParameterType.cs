/*
 * Input kinds for server module parameters, numbered implicitly from Text = 0 to DropDownList = 5.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("0AB1CFBA-17D6-452F-BB9D-F65D55F3ACA8")
	]
	public enum ParameterType
	{
		Text,
		Number,
		Password,
		Checkbox,
		DropDown,
		DropDownList		
	}
}
