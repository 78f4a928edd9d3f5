/*
 * Turns a string into an encrypted string through Encrypt, and back again through Decrypt.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("9E5DD2A6-FF2D-482C-B299-970EF5184C2D")
	]
	public interface IExchangeCrypt
	{
        string Encrypt(string Value);
        string Decrypt(string Value);
	}
}
