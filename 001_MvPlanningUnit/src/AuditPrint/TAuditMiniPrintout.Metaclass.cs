/*
 * Attaches a nested descriptor tz to TAuditMiniPrintout. Its constructor records the printout type
 * and a parent link. Its static constructor stores one instance in cax before forcing the printout
 * class's static setup, and its factory method builds a printout from five arguments.
 */
namespace AuditPrint
{
	using System;
	
	using Borland.Delphi;
	using BaseAppStorageUnit;

    
    /// <summary>
    /// A reduced variant of the normal audit printout.
    /// </summary>
	[TUnitNameAttribute("AuditPrint")]
	public partial class TAuditMiniPrintout : TAuditNormalPrintout
	{
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class tz : lx
        {
            public tz()
            {
                this.FInstanceTypeHandle = typeof(TAuditMiniPrintout).TypeHandle;
                this.FClassParent = TAuditNormalPrintout.lx.bsz;
            }
            
            static tz()
            {
                TAuditMiniPrintout.tz.cax = new TAuditMiniPrintout.tz();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditMiniPrintout).TypeHandle);
            }
            
            /// <summary>
            /// The arguments go to the constructor in the same order, and each call makes a new
            /// printout. cax is the parent that TAuditStepReport's descriptor reads.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string ReportName, TBaseAppStorageUnit AppStorageUnit, string Ind, string SignStr, string DateStr)
            {
                return new TAuditMiniPrintout(ReportName, AppStorageUnit, Ind, SignStr, DateStr);
            }
        }
	}
}
