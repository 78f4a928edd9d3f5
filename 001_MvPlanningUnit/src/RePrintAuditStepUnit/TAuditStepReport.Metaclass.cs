/*
 * Gives TAuditStepReport a descriptor ty derived from the mini-printout descriptor tz. Its static
 * constructor stores one ty in caw before forcing the report class's static setup. Its factory
 * method builds a report from the same five arguments as the mini printout.
 */
namespace RePrintAuditStepUnit
{
	using System;
	
	using Borland.Delphi;
	using BaseAppStorageUnit;
    using AuditPrint;

    
    /// <summary>
    /// A printout of an audit step.
    /// </summary>
	[TUnitNameAttribute("RePrintAuditStepUnit")]
	public partial class TAuditStepReport : TAuditMiniPrintout
	{
        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public partial class ty : tz
        {
            public ty()
            {
                this.FInstanceTypeHandle = typeof(TAuditStepReport).TypeHandle;
                // The parent chain runs from ty to tz's cax and on to TAuditNormalPrintout.lx.bsz.
                // Reading cax runs tz's static constructor first if needed.
                this.FClassParent = TAuditMiniPrintout.tz.cax;
            }
            
            static ty()
            {
                TAuditStepReport.ty.caw = new TAuditStepReport.ty();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditStepReport).TypeHandle);
            }
            
            /// <summary>
            /// Each call creates a new TAuditStepReport with the arguments in the order given.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string ReportName, TBaseAppStorageUnit AppStorageUnit, string Ind, string SignStr, string DateStr)
            {
                return new TAuditStepReport(ReportName, AppStorageUnit, Ind, SignStr, DateStr);
            }
        }
	}
}
