/*
 * One signer with name, SSN and email, the email subject and text, a reminder interval, and the
 * AccessControl and EnableInsecureSigning flags; Status is read-only.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[
	  ComVisible (true),
	  Guid ("5E97F6B9-A9CC-4694-9F0D-9E9BD972700A")
	]
	public interface IExchangePenneoSigner
	{
        String Name { get; set; }
        string SSN { get; set; }
        string Email { get; set; }
        string EmailSubject { get; set; }
        string EmailText { get; set; }
        int ReminderInterval { get; set; }
        bool AccessControl { get; set; }
        bool EnableInsecureSigning { get; set; }
        ExchangePenneoSigningRequestStatus Status { get; }
	}
}
