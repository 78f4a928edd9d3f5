/*
 * Bit flags naming company fields; values combine, so CompanyNo | OrgNo gives 5.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces {
	
	[
	  ComVisible (true),
	  Flags, 
	  Guid ("B7EC9D84-80DD-4D19-98FF-EED72EB656F1")
	]
	public enum AvailableDetails {
        CompanyNo = 1,
        Name = 2,
        OrgNo = 4
	};
}
