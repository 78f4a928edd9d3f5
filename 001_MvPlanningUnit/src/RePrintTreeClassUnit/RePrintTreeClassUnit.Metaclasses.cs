/*
 * Metaclasses for print-tree nodes. TRePrintNode's metaclass derives from
 * TPrintNode.__n39a1b35df578348987088fe0, and TAuditFormPrintNode's derives from TRePrintNode's.
 * FClassParent therefore chains TAuditFormPrintNode to the bpi singleton, and that in turn to
 * TPrintNode's. Each static constructor stores its instance, bph or bpi, before forcing the
 * described class's static constructor. TRePrintNode is built through overloads that each add one
 * trailing argument, plus one taking only AOwnsObjects.
 */
using System;
using BaseAppStorageUnit;
using System.Windows.Forms;
using MvNavigationTreeUnit;
using ReTypes;
using PrintTreeUnit;
using AuditAppUnit;

namespace RePrintTreeClassUnit
{
    [Borland.Delphi.TUnitName("RePrintTreeClassUnit")]
    public partial class TAuditFormPrintNode : TRePrintNode
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTAuditFormPrintNode : TRePrintNode.MetaTRePrintNode
        {
            public MetaTAuditFormPrintNode()
            {
                this.FInstanceTypeHandle = typeof(TAuditFormPrintNode).TypeHandle;
                // bpi is the shared instance assigned in MetaTRePrintNode's static constructor; a
                // read before that assignment would record null here.
                this.FClassParent = TRePrintNode.MetaTRePrintNode.bpi;
            }

            static MetaTAuditFormPrintNode()
            {
bph = new TAuditFormPrintNode.MetaTAuditFormPrintNode();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditFormPrintNode).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(string aCaption, bool aIsHeadline, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd aMvFormItemMd)
            {
                // Caption and headline flag come first, as in TRePrintNode's overloads, followed
                // by the storage unit and the form item the node prints.
                return new TAuditFormPrintNode(aCaption, aIsHeadline, AppStorageUnit, aMvFormItemMd);
            }
        }
    }
}

namespace RePrintTreeClassUnit
{
    [Borland.Delphi.TUnitName("RePrintTreeClassUnit")]
    public partial class TRePrintNode : TPrintNode
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTRePrintNode : TPrintNode.__n39a1b35df578348987088fe0
        {
            public MetaTRePrintNode()
            {
                this.FInstanceTypeHandle = typeof(TRePrintNode).TypeHandle;
                // Parent link for the re-print node metaclass; MetaTAuditFormPrintNode in turn
                // uses this metaclass's singleton as its parent.
                this.FClassParent = TPrintNode.__n39a1b35df578348987088fe0.__nb235c1e93c71e7796b98d39c;
            }

            static MetaTRePrintNode()
            {
bpi = new TRePrintNode.MetaTRePrintNode();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRePrintNode).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                // No-argument node; the overloads below each extend this one by a single trailing
                // argument.
                return new TRePrintNode();
            }

            public virtual object __n44d8890f883820620ec58307(string aCaption)
            {
                return new TRePrintNode(aCaption);
            }

            public virtual object __n44d8890f883820620ec58307(string aCaption, bool aIsHeadline)
            {
                // aIsHeadline marks the node as a headline; a call with a string and a bool
                // resolves here.
                return new TRePrintNode(aCaption, aIsHeadline);
            }

            public virtual object __n44d8890f883820620ec58307(string aCaption, bool aIsHeadline, int aNumberOfPrintOuts)
            {
                // aNumberOfPrintOuts is passed as given.
                return new TRePrintNode(aCaption, aIsHeadline, aNumberOfPrintOuts);
            }

            public virtual object __n44d8890f883820620ec58307(string aCaption, bool aIsHeadline, int aNumberOfPrintOuts, [System.Runtime.InteropServices.In] string aGroupId)
            {
                // Longest caption overload: caption, headline flag, print-out count and group id,
                // in that order.
                return new TRePrintNode(aCaption, aIsHeadline, aNumberOfPrintOuts, aGroupId);
            }

            public virtual object __n44d8890f883820620ec58307(bool AOwnsObjects)
            {
                // The only overload whose first argument is a bool, so a single bool resolves here
                // while a single string resolves to the caption overload.
                return new TRePrintNode(AOwnsObjects);
            }
        }
    }
}
