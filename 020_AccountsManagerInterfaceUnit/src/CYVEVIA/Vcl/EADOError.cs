/*
 * Defines an EDatabaseError subclass with no members of its own; its constructors forward to the
 * base, and its static constructor first runs the ADODB unit's class constructor.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace CYVEVIA.Vcl
{
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public class EADOError : EDatabaseError
	{
		static EADOError()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.ADODB).TypeHandle);
		}
		
		public EADOError() : base()
		{
		}
		
		public EADOError(string message) : base(message)
		{
		}
		
		public EADOError(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
