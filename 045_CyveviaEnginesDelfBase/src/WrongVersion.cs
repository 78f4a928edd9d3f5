/*
 * Serializable application exception carrying an optional message, adding no members.
 */
namespace Cyvevia.Engines.Delf.Base
{
	
	using System;
	[Serializable]
	public class WrongVersion:System.ApplicationException
	{
		public WrongVersion():base()
		{
		}
		
		public WrongVersion(System.String s):base(s)
		{
		}
	}
}
