/*
 * Builds the flat list of work-paper items shown for audit steps. AddInList makes one
 * TMvWorkPaperRow per When entry of a step model, optionally filtered to one WhenRef, and inserts
 * an item for it. It then calls AddSelectionQueryAndReportInList, which inserts an item for each
 * selection query and, under the query-and-report view option, one for each word-processor model
 * whose template guid matches the query's wp-guid attribute. Each row caches its post type text
 * and When text when it is constructed. TExtraStepsObj only pairs a post with a step model.
 */
using AuditAppUnit.Units;
using AuditStorageUnit;
using AuditWpAttributeUnit;
using AuditWpRoutinesUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Vcl;
using DataModelTypes;
using ExternalDocumentUnit;
using CYVEVIAModelUnit;
using MvAuditStepModelsUnit;
using MvWorkPaperUnit.Units;
using GarvoLia;
using WordProcessorModelUnit;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;


namespace MvWorkPaperUnit
{
    internal partial class TExtraStepsObj
    {
        internal string FPost;

        internal TStepMd FStepModel;

        public TExtraStepsObj(string aPost, TStepMd aStepModel)
        {
            FPost = aPost;
            FStepModel = aStepModel;
        }

        /// <summary>
        /// Free and the methods below forward to TObjectHelper with this instance or the class
        /// reference Self, adding no logic of their own.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TExtraStepsObjClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TExtraStepsObjClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        public static TClass ClassParent(TExtraStepsObjClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TExtraStepsObjClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TExtraStepsObjClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TExtraStepsObjClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TExtraStepsObjClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }


    [TUnitName("MvWorkPaperUnit")]
    public partial class TMvWorkPaperRow
    {
        /// <summary>
        /// Storage unit kept for the row; the constructor uses it to look up the post type text and
        /// the When text.
        /// </summary>
        internal TBaseAppStorageUnit FAppStorageUnit;

        internal string FHeader;

        internal TStepMd FStepModel;

        internal string FPostTypeStr;

        internal TWhen FWhen;

        /// <summary>
        /// Filled once from FWhen at construction; later changes to When do not recompute it.
        /// </summary>
        internal string FWhenText;

        /// <summary>
        /// Computes the cached texts eagerly: PostTypeStr only when a step model is given and
        /// WhenText only when a When is given, so either stays null otherwise. Header and StepModel
        /// are stored as passed.
        /// </summary>
        public TMvWorkPaperRow(TBaseAppStorageUnit AppStorageUnit, string aPost, string aHeader, TStepMd aStepModel, TWhen aWhen)
        {
            FAppStorageUnit = AppStorageUnit;
            FHeader = aHeader;
            FStepModel = aStepModel;
            FWhen = aWhen;
            if (aStepModel != null)
                FPostTypeStr = TAuditStepHandler.GetPostTypeListText(AppStorageUnit, aPost, aStepModel);
            if (FWhen != null)
                FWhenText = TAuditStepHandler.FindWhenRef(AppStorageUnit, FWhen.WhenRef, 1).Value;
        }

        /// <summary>
        /// Inserts query items, and optionally report items, starting at Index right after the step
        /// row, advancing Index after each insert so they keep query order. Example: Index 5,
        /// queries Q1 and Q2, and one matching model M for Q1 under the report option gives Q1 at
        /// 5, M at 6, Q2 at 7.
        /// </summary>
        [TMethod(4u)]
        public static void AddSelectionQueryAndReportInList(TMvWorkPaperRowClass Self, TBaseAppStorageUnit AppStorageUnit, TObjectList List, int Index, TMvWorkPaperRow StepRow, TAptaSelectionQueries Queries, TStepItemViewOption StepItemViewOption)
        {
            // The cast runs before the option check, so AppStorageUnit must be a TAuditStorageUnit
            // even when nothing is inserted; otherwise the cast throws InvalidCastException.
            TAuditStorageUnit AuditStorageUnit = (TAuditStorageUnit)AppStorageUnit;
            // Only options ordered from sivoStepSelectionQuery up to, but not including,
            // sivoDocumentation add anything; all others return with the list unchanged.
            if (StepItemViewOption < TStepItemViewOption.sivoStepSelectionQuery || StepItemViewOption >= TStepItemViewOption.sivoDocumentation)
                return;
            for (int QueryIndex = 0; QueryIndex < Queries.Count; QueryIndex++)
            {
                TAptaSelectionQuery Query = Queries[QueryIndex];
                List.Insert(Index, new TMvWorkPaperStepItem(StepRow, Query, null, ""));
                Index++;
                if (StepItemViewOption == TStepItemViewOption.sivoStepSelectionQueryAndReport)
                {
                    string WpGuid = Query.Attributes.get_Attribute("wp-guid");
                    // A query with a missing or empty wp-guid attribute gets no report items.
                    if (!string.IsNullOrEmpty(WpGuid))
                    {
                        int ModelsCount = AuditStorageUnit.WpModelManager.ModelsCount;
                        for (int ModelIndex = 0; ModelIndex < ModelsCount; ModelIndex++)
                        {
                            TWordProcessorModel WpModel = AuditStorageUnit.WpModelManager[ModelIndex];
                            TAuditWpAttribute WpAttribute = TWpRoutines.GetWpAttribute(WpModel);
                            // Matches the template guid case-sensitively and skips models still
                            // connected to their template; every matching model is added, so one
                            // query can yield several report items.
                            if (string.Equals(WpAttribute.TemplateDocIdGuid, WpGuid, StringComparison.Ordinal) && !TWpRoutines.IsWpConnectedToTemplate(WpModel))
                            {
                                List.Insert(Index, new TMvWorkPaperStepItem(StepRow, Query, WpModel, WpAttribute.Reference));
                                Index++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one row per When entry of aStepModel; a null or empty aWhenRef takes all entries,
        /// otherwise only those whose WhenRef equals it ordinally. aIndex is never advanced, so
        /// each later row and its query items are inserted in front of the earlier ones: for When A
        /// then B at aIndex 0, the list becomes B, B's queries, A, A's queries.
        /// </summary>
        [TMethod(4u)]
        public static void AddInList(TMvWorkPaperRowClass Self, TBaseAppStorageUnit AppStorageUnit, TObjectList aList, int aIndex, string aPost, string aHeader, TStepMd aStepModel, TStepItemViewOption aStepItemViewOption, string aWhenRef)
        {
            int WhenCount = aStepModel.WhenListCount();
            for (int WhenIndex = 0; WhenIndex < WhenCount; WhenIndex++)
            {
                if (string.IsNullOrEmpty(aWhenRef) || string.Equals(aStepModel[WhenIndex].WhenRef, aWhenRef, StringComparison.Ordinal))
                {
                    TMvWorkPaperRow Row = new TMvWorkPaperRow(AppStorageUnit, aPost, aHeader, aStepModel, aStepModel[WhenIndex]);
                    aList.Insert(aIndex, new TMvWorkPaperStepItem(Row, null, null, aStepModel[WhenIndex].Referens));
                    // Query items for this row go at aIndex + 1, directly after the row item just
                    // inserted.
                    TMvWorkPaperRow.AddSelectionQueryAndReportInList(TMvWorkPaperRowClass.Instance, AppStorageUnit, aList, aIndex + 1, Row, aStepModel.SelectionQueries, aStepItemViewOption);
                }
            }
        }

        [Browsable(false)]
        public string Header
        {
            get { return FHeader; }
        }

        [Browsable(false)]
        public TStepMd StepModel
        {
            get { return FStepModel; }
        }

        /// <summary>
        /// Setting When replaces the entry only; WhenText keeps the value computed in the
        /// constructor unless it is set separately.
        /// </summary>
        [Browsable(false)]
        public TWhen When
        {
            get { return FWhen; }
            set { FWhen = value; }
        }

        [Browsable(false)]
        public string WhenText
        {
            get { return FWhenText; }
            set { FWhenText = value; }
        }

        [Browsable(false)]
        public string PostTypeStr
        {
            get { return FPostTypeStr; }
        }

        /// <summary>
        /// Forwards to TObjectHelper, as do the class-level methods below with the class reference
        /// Self.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TMvWorkPaperRowClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TMvWorkPaperRowClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        public static TClass ClassParent(TMvWorkPaperRowClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(TMvWorkPaperRowClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TMvWorkPaperRowClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TMvWorkPaperRowClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TMvWorkPaperRowClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
