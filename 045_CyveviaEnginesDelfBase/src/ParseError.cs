/*
 * Serializable ApplicationException subtype, created with or without a message.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{

	[Serializable()]
	public class ParseError:System.ApplicationException
	{
		public ParseError():base()
		{
		}
		public ParseError(System.String s):base(s)
		{
		}
	}
}
