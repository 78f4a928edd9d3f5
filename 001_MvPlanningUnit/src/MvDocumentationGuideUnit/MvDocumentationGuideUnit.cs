/*
 * Holds the element names and fixed addresses for the documentation guide part of the XML data,
 * and makes a list of other units initialize before this class is used. The addresses join the
 * names here with cFundamentalDataBaseModel from MvFundamentalDataUnit, so the guide node sits
 * below the fundamental data node of the first years element. The static constructor runs each
 * listed type's initializer in order and then calls InitializeUnit. Reading a const does not start
 * it, because const values are copied into the code that uses them.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvDocumentationGuideUnit
{
    namespace Units
    {
        public sealed class MvDocumentationGuideUnit
        {
            /// <summary>
            /// Node name of the guide itself; every address below appends to it, so renaming it
            /// moves all of them.
            /// </summary>
            public const string cDocumentationGuideModel = "documentation-guide";
            /// <summary>
            /// Child names under the guide node; cChecklist and cAmountOfDocumentation also form
            /// the last step of the two full addresses below.
            /// </summary>
            public const string cChecklist = "checklist";
            public const string cQuestion = "question";
            public const string cAnswer = "answer";
            public const string cAmountOfDocumentation = "amount-of-doc";
            public const string cNotation = "note";

            /// <summary>
            /// Matching is on the exact text, so "full" here is a different value from "fullmin" or
            /// "fulllim" below.
            /// </summary>
            public const string cAmountOfDocumentation_full = "full";
            public const string cAmountOfDocumentation_limited = "limited";
            public const string CAmountOfDocumentation_minimal = "minimal";

            /// <summary>
            /// These are strings in their own right, not built from the three values above, so
            /// changing "full" leaves them unchanged.
            /// </summary>
            public const string cAmountOfDocumentation_FullMin = "fullmin";
            public const string cAmountOfDocumentation_FullLim = "fulllim";
            public const string cAmountOfDocumentation_FullFull = "fullfull";
            public const string cAmountOfDocumentation_FullAdd = "fulladd";
            public const string cAmountOfDocumentation_FullAcc = "fullacc";

            public const string cDocumentationOptions = "documentation-options";

            // Document structure
            public const string cFull_DocumentationGuide_address = "/root/years[1]/" + MvFundamentalDataUnit.Units.MvFundamentalDataUnit.cFundamentalDataBaseModel + "/" + cDocumentationGuideModel;
            /// <summary>
            /// Worked example: this resolves to
            /// "/root/years[1]/fundamentaldata/documentation-guide/checklist", where [1] picks the
            /// first years child because XPath positions count from 1. C# folds a const
            /// concatenation into one literal, so an assembly that uses it keeps the old text until
            /// it is rebuilt.
            /// </summary>
            public const string cFull_Checklist_address = "/root/years[1]/" + MvFundamentalDataUnit.Units.MvFundamentalDataUnit.cFundamentalDataBaseModel + "/" + cDocumentationGuideModel + "/" + cChecklist;
            public const string cFull_AmountOfDocumentation_address = "/root/years[1]/" + MvFundamentalDataUnit.Units.MvFundamentalDataUnit.cFundamentalDataBaseModel + "/" + cDocumentationGuideModel + "/" + cAmountOfDocumentation;


            /// <summary>
            /// Runs once per application domain, before InitializeUnit or any other non-const
            /// static member is reached. Each RunClassConstructor call runs that type's static
            /// constructor only if it has not run yet, so the list order decides which units are
            /// ready first.
            /// </summary>
            static MvDocumentationGuideUnit()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
                // MvFundamentalDataUnit's own static constructor works through its own list here,
                // so the types it names have at least been started before the next line runs.
                RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(PrintDocumentationGuideUnit.Units.PrintDocumentationGuideUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(MvWorkPaperUnit.Units.MvWorkPaperUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideViewUnit.Units.MvDocumentationGuideViewUnit).TypeHandle);
                InitializeUnit();
            }

            /// <summary>
            /// It is public and static, so calling it from elsewhere is one way to force the static
            /// constructor above to run first.
            /// </summary>
            public static void InitializeUnit() { }
        }
    }

}
