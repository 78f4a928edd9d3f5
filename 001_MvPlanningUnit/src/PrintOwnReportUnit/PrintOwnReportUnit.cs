/*
 * Holds the metaclasses for the own-report pieces TOwnReportPage, TOwnReportAuditStep,
 * TOwnReportNote and TOwnReportRiskNote. Each derives directly from
 * Borland.Delphi.__na21253d601aa31a4612b438b and sets no FClassParent. Each static constructor
 * stores its shared instance, bps, bpt, bpu or bpv, before forcing the described class's static
 * constructor. Every factory forwards its arguments unchanged and returns the result as object. A
 * page takes a caption and a tree item, audit steps and notes take two strings, and a risk note
 * takes three strings and a TRiskType.
 */
using System;
using ReTypes;
using MvCompanyDescriptionUnit;
using MvNavigationTreeUnit;
using PrintTreeUnit;
using BaseAppStorageUnit;
using AuditAppUnit;

namespace PrintOwnReportUnit
{
    [Borland.Delphi.TUnitName("PrintOwnReportUnit")]
    public partial class TOwnReportPage : IDisposable
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTOwnReportPage : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTOwnReportPage()
            {
                this.FInstanceTypeHandle = typeof(TOwnReportPage).TypeHandle;
            }

            static MetaTOwnReportPage()
            {
bps = new TOwnReportPage.MetaTOwnReportPage();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TOwnReportPage).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(string Caption, TItemMd TreeMd)
            {
                // Caption and TreeMd, a TItemMd, pass through unchanged. The returned object
                // implements IDisposable, and this factory keeps no reference to it.
                return new TOwnReportPage(Caption, TreeMd);
            }
        }
    }
}

namespace PrintOwnReportUnit
{
    [Borland.Delphi.TUnitName("PrintOwnReportUnit")]
    public partial class TOwnReportAuditStep
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTOwnReportAuditStep : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTOwnReportAuditStep()
            {
                this.FInstanceTypeHandle = typeof(TOwnReportAuditStep).TypeHandle;
            }

            static MetaTOwnReportAuditStep()
            {
bpt = new TOwnReportAuditStep.MetaTOwnReportAuditStep();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TOwnReportAuditStep).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(string Header, string Note)
            {
                // Header comes before Note; both are strings, so a call that swaps them compiles
                // without complaint.
                return new TOwnReportAuditStep(Header, Note);
            }
        }
    }
}

namespace PrintOwnReportUnit
{
    [Borland.Delphi.TUnitName("PrintOwnReportUnit")]
    public partial class TOwnReportNote
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTOwnReportNote : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTOwnReportNote()
            {
                this.FInstanceTypeHandle = typeof(TOwnReportNote).TypeHandle;
            }

            static MetaTOwnReportNote()
            {
bpu = new TOwnReportNote.MetaTOwnReportNote();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TOwnReportNote).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(string Caption, string Note)
            {
                // Same shape as the audit-step factory, with Caption in first place instead of
                // Header.
                return new TOwnReportNote(Caption, Note);
            }
        }
    }
}

namespace PrintOwnReportUnit
{
    [Borland.Delphi.TUnitName("PrintOwnReportUnit")]
    public partial class TOwnReportRiskNote
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTOwnReportRiskNote : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTOwnReportRiskNote()
            {
                this.FInstanceTypeHandle = typeof(TOwnReportRiskNote).TypeHandle;
            }

            static MetaTOwnReportRiskNote()
            {
bpv = new TOwnReportRiskNote.MetaTOwnReportRiskNote();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TOwnReportRiskNote).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(string Text, string Posts, string AccountClaimRefs, TRiskType RiskType)
            {
                // Three strings come before RiskType: Text, then Posts, then AccountClaimRefs, all
                // passed as plain strings in that order.
                return new TOwnReportRiskNote(Text, Posts, AccountClaimRefs, RiskType);
            }
        }
    }
}
