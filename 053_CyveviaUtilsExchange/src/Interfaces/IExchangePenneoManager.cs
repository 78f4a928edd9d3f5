/*
 * Connects with a username, password and server, then creates new case files or lists existing
 * ones for an application name and version.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("752BCCE2-306A-4798-9708-BF901F71C1A3")
	]
	public interface IExchangePenneoManager
	{
        void Connect(String Username, String Password, String Server);
        IExchangePenneoCaseFile NewCaseFile();
        IExchangePenneoCaseFiles Inventory(String AppName, String AppVersion);
	}
}
