/*
 * Keeps a private tree of integer totals in step with one post's error model. It sums the rows of
 * that model's "error-endless" grid, split by the value-diff flag, and combines them with
 * estimated and previous-year figures stored as named integer children of the same model. The
 * constructor builds the private tree under its own model manager and view, runs Update once, then
 * registers an observer so that change notifications rerun Update through Changed. Update ends by
 * invoking the single OnPostErrorChanged callback if one is set. Static helpers find or create
 * per-post models under "/root/years[1]/errors-folder/", rebuild them all, and roll current totals
 * into the previous-year fields. Dispose must be called to unregister the observer and free the
 * manager and view.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using MvErrorOnPostUnit.Units;
using MvModelUnit;
using MvViewUnit;
using AuditFormMdUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;

namespace MvErrorOnPostUnit
{
    [TUnitName("MvErrorOnPostUnit")]
    public partial class TErrorOnPost : IDisposable
    {
        /// <summary>
        /// The per-post model passed to the constructor. Update, CalculateEstimatedErrors and every
        /// previous-year getter and setter reach its children by address, so it must hold the
        /// children that Factory creates. It is not freed by Dispose.
        /// </summary>
        internal TMd FErrorModel = null;
        /// <summary>
        /// The observer registered on FErrorModel in the constructor. It is kept so that Dispose
        /// can unregister the same instance.
        /// </summary>
        internal IObserver FErrorOnPostObserver = null;
        /// <summary>
        /// A single callback slot, not a delegate list. It is called at the end of Update, and the
        /// event accessors replace it rather than combine handlers.
        /// </summary>
        internal TPostErrorChanged FPostErrorChanged = null;
        
        /// <summary>
        /// Owns the private "error-list" model that holds every computed total. It is freed in
        /// Dispose.
        /// </summary>
        internal TModelManager FErrorModelManager = null;
        /// <summary>
        /// A view attached to FErrorModelManager. It is freed in Dispose before the manager.
        /// </summary>
        internal TView FErrorView = null;
        
        /// <summary>
        /// Deviation totals, each kept as a typed child of the private "error-list" model so Update
        /// can assign Value without an address lookup.
        /// </summary>
        internal TIntMd FSumConfirmedDevError = null;
        internal TIntMd FSumCorrectedDevError = null;
        internal TIntMd FSumValueDifferencesDevError = null;
        internal TIntMd FSumCorrectedValueDifferencesDevError = null;
        internal TIntMd FSumRemainingDevError = null;
        internal TIntMd FSumDevErrorBeforeConsideringLastYear = null;
        internal TIntMd FSumDevError = null;
        
        /// <summary>
        /// Class totals, kept in parallel with the deviation totals. Unlike the deviation side,
        /// they have no estimated component.
        /// </summary>
        internal TIntMd FSumConfirmedClassError = null;
        internal TIntMd FSumCorrectedClassError = null;
        internal TIntMd FSumValueDifferencesClassError = null;
        internal TIntMd FSumCorrectedValueDifferencesClassError = null;
        internal TIntMd FSumRemainingClassError = null;
        internal TIntMd FSumClassErrorBeforeConsideringLastYear = null;
        internal TIntMd FSumClassError = null;
        
        /// <summary>
        /// Previous-year remaining and total figures. Update recomputes them from the previous-year
        /// values stored in FErrorModel, not from grid rows.
        /// </summary>
        internal TIntMd FSumRemainingDevError_PrevYears = null;
        internal TIntMd FSumDevError_PrevYears = null;
        internal TIntMd FSumRemainingClassError_PrevYears = null;
        internal TIntMd FSumClassError_PrevYears = null;

        /// <summary>
        /// Becomes true after the first Dispose, so later calls do nothing.
        /// </summary>
        protected internal bool Disposed_;
        
        /// <summary>TErrorOnPost constructor</summary>
        public TErrorOnPost(TMd ErrorModel)
        {
            FErrorModel = ErrorModel;

            // Both objects are created with a null owner. The view is bound to the manager before
            // the root model is assigned, so the totals added below land in the model that the
            // view reaches through its manager.
            FErrorModelManager = new TModelManager(null);
            FErrorView = new TView(null);
            FErrorView.ModelManager = FErrorModelManager;
            FErrorModelManager.Model = new TMd("error-list");
            
            // Each total starts at 0 and is added to the root with the true flag used throughout
            // this file. The typed reference is kept for direct writes in Update.
            FSumConfirmedDevError = FErrorModelManager.Model.AddModel(new TIntMd("sum-dev-error", 0), true) as TIntMd;
            FSumCorrectedDevError = FErrorModelManager.Model.AddModel(new TIntMd("sum-corr-dev-error", 0), true) as TIntMd;
            FSumValueDifferencesDevError = FErrorModelManager.Model.AddModel(new TIntMd("sum-value-diff-dev-error", 0), true) as TIntMd;
            FSumCorrectedValueDifferencesDevError = FErrorModelManager.Model.AddModel(new TIntMd("sum-corr-value-diff-dev-error", 0), true) as TIntMd;
            FSumRemainingDevError = FErrorModelManager.Model.AddModel(new TIntMd("sum-remaining-dev-error", 0), true) as TIntMd;
            FSumDevErrorBeforeConsideringLastYear = FErrorModelManager.Model.AddModel(new TIntMd("sum-dev-error-before-considering-last-year", 0), true) as TIntMd;
            FSumDevError = FErrorModelManager.Model.AddModel(new TIntMd("total-dev-error", 0), true) as TIntMd;

            FSumConfirmedClassError = FErrorModelManager.Model.AddModel(new TIntMd("sum-class-error", 0), true) as TIntMd;
            FSumCorrectedClassError = FErrorModelManager.Model.AddModel(new TIntMd("sum-corr-class-error", 0), true) as TIntMd;
            FSumValueDifferencesClassError = FErrorModelManager.Model.AddModel(new TIntMd("sum-value-diff-class-error", 0), true) as TIntMd;
            FSumCorrectedValueDifferencesClassError = FErrorModelManager.Model.AddModel(new TIntMd("sum-corr-value-diff-class-error", 0), true) as TIntMd;
            FSumRemainingClassError = FErrorModelManager.Model.AddModel(new TIntMd("sum-remaining-class-error", 0), true) as TIntMd;
            FSumClassErrorBeforeConsideringLastYear = FErrorModelManager.Model.AddModel(new TIntMd("sum-class-error-before-considering-last-year", 0), true) as TIntMd;
            FSumClassError = FErrorModelManager.Model.AddModel(new TIntMd("total-class-error", 0), true) as TIntMd;

            FSumRemainingDevError_PrevYears = FErrorModelManager.Model.AddModel(new TIntMd("sum-remaining-dev-error-prev-years", 0), true) as TIntMd;
            FSumDevError_PrevYears = FErrorModelManager.Model.AddModel(new TIntMd("total-dev-error-prev-years", 0), true) as TIntMd;

            FSumRemainingClassError_PrevYears = FErrorModelManager.Model.AddModel(new TIntMd("sum-remaining-class-error-prev-years", 0), true) as TIntMd;
            FSumClassError_PrevYears = FErrorModelManager.Model.AddModel(new TIntMd("total-class-error-prev-years", 0), true) as TIntMd;

            // This first Update runs before the observer exists, so the totals already match
            // FErrorModel when construction returns. It reads the estimated and previous-year
            // children of FErrorModel, which Factory creates for new post models.
            Update();

            // The observer forwards change messages to Changed. It is registered at FErrorModel's
            // own address.
            var OnErrorChanged = new TErrorOnPostObserver();
            OnErrorChanged.set_OnChanged(new TErrorChanged(Changed));
            FErrorOnPostObserver= OnErrorChanged;
            FErrorModel.ModelManager.RegisterObserverToModel(FErrorModel.GetAddress(), FErrorOnPostObserver, true);

            // The callback starts unset, so the Update call made during construction never fires
            // it. Callers attach it afterwards through OnPostErrorChanged.
            FPostErrorChanged = null;
        }

        /// <summary>Deallocates any references that have been allocated by the class constructor</summary>
        public virtual void Dispose()
        {
            // This guard keeps repeated calls from unregistering or freeing the same objects
            // twice.
            if (!Disposed_)
            {
                // The observer is unregistered first, so no notification can run Update after the
                // manager holding the totals has been freed.
                FErrorModel.ModelManager.UnregisterObserverInModel(FErrorModel.GetAddress(), FErrorOnPostObserver);
                FErrorOnPostObserver = null;
                
                // The view is freed before the manager it is bound to.
                FErrorView.Free();
                FErrorModelManager.Free();

                Disposed_= true;
            }
        }

        /// <summary>
        /// The message content is ignored. Any notification from FErrorModel causes a full
        /// recomputation of every total.
        /// </summary>
        internal void Changed(IObserverMessage Msg)
        {
            Update();
        }

        /// <summary>
        /// Updates all the summations
        /// </summary>
        public void Update()
        {
            // The loop starts at this fixed index of 0, so every grid row is summed on each call.
            int RowPtr = 0;
            int SumConfirmedDevError = 0;
            int SumCorrectedDevError = 0;
            int SumValueDifferencesDevError = 0;
            int SumCorrectedValueDifferencesDevError = 0;

            int SumConfirmedClassError = 0;
            int SumCorrectedClassError = 0;
            int SumValueDifferencesClassError = 0;
            int SumCorrectedValueDifferencesClassError = 0;

            // If FErrorModel has no "error-endless" grid, all row sums stay 0. The totals below
            // are still written, including those built from estimated and previous-year values.
            TGridMd ErrorEndlessModel = FErrorModel.GetModelWithAddress("error-endless") as TGridMd;
            if (ErrorEndlessModel != null)
            {
                TColMd TextModel = ErrorEndlessModel.GetModelWithAddress("text") as TColMd;
                TColMd ValueDifferencesModel = ErrorEndlessModel.GetModelWithAddress("value-diff") as TColMd;
                TColMd SizeofSelModel = ErrorEndlessModel.GetModelWithAddress("sizeofsel") as TColMd;
                TColMd PopulationModel = ErrorEndlessModel.GetModelWithAddress("population") as TColMd;
                TColMd DeviationModel = ErrorEndlessModel.GetModelWithAddress("deviation") as TColMd;
                TColMd CorrDeviationModel = ErrorEndlessModel.GetModelWithAddress("corr-deviation") as TColMd;
                TColMd ClassModel = ErrorEndlessModel.GetModelWithAddress("class") as TColMd;
                TColMd CorrClassModel = ErrorEndlessModel.GetModelWithAddress("corr-class") as TColMd;
                
                for (int I = RowPtr; I <= ErrorEndlessModel.RowCount() - 1; I++)
                {
                    // Each row's value-diff flag decides which group of accumulators its deviation
                    // and class values feed.
                    bool NomatchColError = ((ValueDifferencesModel[I] as TBoolMd).Value);
                
                    // A flagged row adds its deviation to both the value-difference sum and the
                    // confirmed sum. Its class and corrected values go only to the
                    // value-difference sums.
                    if (NomatchColError)
                    {
                        SumValueDifferencesDevError += (DeviationModel[I] as TIntMd).Value;
                        SumCorrectedValueDifferencesDevError += (CorrDeviationModel[I] as TIntMd).Value;
                        SumValueDifferencesClassError += (ClassModel[I] as TIntMd).Value;
                        SumCorrectedValueDifferencesClassError += (CorrClassModel[I] as TIntMd).Value;
                        SumConfirmedDevError += (DeviationModel[I] as TIntMd).Value;
                    }
                    else
                    {
                        // An unflagged row feeds the confirmed and corrected sums for deviation
                        // and class.
                        SumConfirmedDevError += (DeviationModel[I] as TIntMd).Value;
                        SumCorrectedDevError += (CorrDeviationModel[I] as TIntMd).Value;
                        SumConfirmedClassError += (ClassModel[I] as TIntMd).Value;
                        SumCorrectedClassError += (CorrClassModel[I] as TIntMd).Value;
                    }
                }
            }

            // Flagged deviations were counted in the confirmed accumulator too, so subtracting
            // them leaves only unflagged rows. Example: an unflagged row with deviation 10 and a
            // flagged row with 4 give 14 - 4 = 10.
            FSumConfirmedDevError.Value = SumConfirmedDevError - SumValueDifferencesDevError;
            FSumCorrectedDevError.Value = SumCorrectedDevError;
            FSumValueDifferencesDevError.Value = SumValueDifferencesDevError;
            FSumCorrectedValueDifferencesDevError.Value = SumCorrectedValueDifferencesDevError;
            // Remaining deviation is unflagged confirmed minus corrected, plus value differences
            // minus their corrections. Example: unflagged deviation 10 with correction 3, flagged
            // deviation 4 with correction 1: (14 - 4) - 3 + 4 - 1 = 10.
            FSumRemainingDevError.Value = (SumConfirmedDevError - SumValueDifferencesDevError) -
                                           SumCorrectedDevError +
                                           SumValueDifferencesDevError -
                                           SumCorrectedValueDifferencesDevError;
            // The estimated deviation and the from-previous-year deviation are read fresh from
            // FErrorModel through the property getters on every call. CalculateEstimatedErrors is
            // not called here, so the estimate is whatever was last stored.
            FSumDevErrorBeforeConsideringLastYear.Value = FSumRemainingDevError.Value + SumEstimatedDevError;
            FSumDevError.Value = FSumDevErrorBeforeConsideringLastYear.Value + SumDevErrorsFromPrevYear;
            // Flagged rows never add to the class confirmed accumulator, so, unlike the deviation
            // total, no subtraction is needed.
            FSumConfirmedClassError.Value = SumConfirmedClassError;
            FSumCorrectedClassError.Value = SumCorrectedClassError;
            FSumValueDifferencesClassError.Value = SumValueDifferencesClassError;
            FSumCorrectedValueDifferencesClassError.Value = SumCorrectedValueDifferencesClassError;
            FSumRemainingClassError.Value = (SumConfirmedClassError - 
                                             SumCorrectedClassError +
                                             SumValueDifferencesClassError -
                                             SumCorrectedValueDifferencesClassError);
            // The class side has no estimated term, so its before-last-year value equals the
            // remaining value.
            FSumClassErrorBeforeConsideringLastYear.Value = FSumRemainingClassError.Value;
            FSumClassError.Value = FSumClassErrorBeforeConsideringLastYear.Value + SumClassErrorsFromPrevYear;

            // The same remaining formula is applied to the four previous-year deviation values
            // stored in FErrorModel. The total equals the remaining value, with nothing added.
            FSumRemainingDevError_PrevYears.Value = SumConfirmedDevError_PrevYears -
                                                    SumCorrectedDevError_PrevYears +
                                                    SumValueDifferencesDevError_PrevYears -
                                                    SumCorrectedValueDifferencesDevError_PrevYears;
            FSumDevError_PrevYears.Value = FSumRemainingDevError_PrevYears.Value;
            FSumRemainingClassError_PrevYears.Value = SumConfirmedClassError_PrevYears -
                                                      SumCorrectedClassError_PrevYears +
                                                      SumValueDifferencesClassError_PrevYears -
                                                      SumCorrectedValueDifferencesClassError_PrevYears;
            FSumClassError_PrevYears.Value = FSumRemainingClassError_PrevYears.Value;
            
            // The callback runs only after every total has been written, so a handler sees a
            // consistent set of values.
            if (FPostErrorChanged != null)
                FPostErrorChanged();
        }

        /// <summary>
        /// Extrapolates each row's deviation to its population and stores the sum of the extra
        /// amounts in "estimated-dev-error". Update reads that value but does not call this method,
        /// so callers run it when the estimate should be refreshed.
        /// </summary>
        public void CalculateEstimatedErrors()
        {
            int RowPtr = 0;

            TGridMd ErrorEndlessModel = FErrorModel.GetModelWithAddress("error-endless") as TGridMd;
            
            if (ErrorEndlessModel != null)
            {
                TColMd SizeofSelModel = ErrorEndlessModel.GetModelWithAddress("sizeofsel") as TColMd;
                TColMd PopulationModel = ErrorEndlessModel.GetModelWithAddress("population") as TColMd;
                TColMd DeviationModel = ErrorEndlessModel.GetModelWithAddress("deviation") as TColMd;

                int EstimatedDevError = 0;

                // Every row is visited. Each row's contribution is rounded on its own, with
                // Math.Round's default to-even rule at midpoints, before it is added.
                for (int I = RowPtr; I <= ErrorEndlessModel.RowCount() - 1; I++)
                {
                    int SizeofSel = (SizeofSelModel[I] as TIntMd).Value;
                    int Population = (PopulationModel[I] as TIntMd).Value;
                    int Deviation = (DeviationModel[I] as TIntMd).Value;
                    // Rows with a sample size of 0 are skipped, which avoids dividing by zero, and
                    // so are rows whose sample exceeds the population. Example: population 100,
                    // sample 20, deviation 3 gives 100 / 20 * 3 - 3 = 12.
                    if ((SizeofSel != 0) && (SizeofSel <= Population))
                        EstimatedDevError += (int)Math.Round((Population / (double)(SizeofSel) * Deviation) - Deviation);
                }
                
                ((FErrorModel.GetModelWithAddress("estimated-dev-error")) as TIntMd).Value = EstimatedDevError;
            }
        }

        public void ValidateSelection_Population()
        {
        }

        /// <summary>
        /// Returns the "errors-folder" group under the first year node. The group is created only
        /// when CreateNotExistingModel is true.
        /// </summary>
        public static TMd GetErrorNotationGroupModel(TBaseAppStorageUnit AppStorageUnit, bool CreateNotExistingModel = false)
        {
            return TAuditFormMd.GetBaseModel(AppStorageUnit, "/root/years[1]/", "errors-folder", CreateNotExistingModel);
        }
        
        /// <summary>
        /// AppStorageUnit must be a TAuditStorageUnit; otherwise the as-cast yields null and the
        /// member access throws. A missing post model is built by Factory only when the flag is
        /// set; otherwise null is returned.
        /// </summary>
        public static TMd GetErrorNotationModel(TBaseAppStorageUnit AppStorageUnit, string Post, bool CreateNotExistingModel = false)
        {
            TMd Result = null;

            Result = (AppStorageUnit as TAuditStorageUnit).ModelManager.GetModelWithAddress("/root/years[1]/errors-folder/" + Post);
            if ((Result == null) && CreateNotExistingModel)
                Result = Factory(AppStorageUnit, Post);

            return Result;
        }
        
        public static TGridMd GridFactory(TMd ParentMd)
        {
            // The grid is created with nine columns. Each column carries a template cell whose
            // type (string, bool or int) matches the casts that Update and
            // CalculateEstimatedErrors apply to its cells.
            TGridMd Result = new TGridMd("error-endless");

            Result.AddModel(new TColMd("post", new TStrMd("", "")), true);
            Result.AddModel(new TColMd("text", new TStrMd("", "")), true);
            Result.AddModel(new TColMd("value-diff", new TBoolMd("", false, true)), true);
            Result.AddModel(new TColMd("sizeofsel", new TIntMd("", 0)), true);
            Result.AddModel(new TColMd("population", new TIntMd("", 0)), true);
            Result.AddModel(new TColMd("deviation", new TIntMd("", 0)), true);
            Result.AddModel(new TColMd("corr-deviation", new TIntMd("", 0)), true);
            Result.AddModel(new TColMd("class", new TIntMd("", 0)), true);
            Result.AddModel(new TColMd("corr-class", new TIntMd("", 0)), true);

            // The grid is attached to ParentMd before it is returned. It has no rows at this
            // point.
            ParentMd.AddModel(Result, true);
            
            return Result;
        }

        /// <summary>
        /// Returns the existing post model when one is present. Only a newly created model gets the
        /// grid and the stored children, so an existing model is not topped up with children it
        /// lacks. The result is null if the group cannot be obtained.
        /// </summary>
        public static TMd Factory(TBaseAppStorageUnit AppStorageUnit, string Post)
        {
            TMd Result = null;

            TMd ErrorGroupModel = TAuditFormMd.GetBaseModel( AppStorageUnit, "/root/years[1]/", "errors-folder", true );
            if (ErrorGroupModel != null)
            {
                Result = ErrorGroupModel.GetModelWithAddress(Post);
                if (Result == null)
                {
                    Result = ErrorGroupModel.AddModel(new TMd(Post), true);
                    TGridMd ErrorEndlessModel = GridFactory(Result);
                    // A new grid starts with one empty row.
                    ErrorEndlessModel.AddRow();
                    // These children hold the estimate, the from-previous-year figures and the
                    // previous-year confirmed, corrected and value-difference sums, all starting
                    // at 0. The lock flag starts true.
                    Result.AddModel(new TIntMd("estimated-dev-error", 0), true);
                    Result.AddModel(new TIntMd("sum-dev-errors-from-prev-year", 0), true);
                    Result.AddModel(new TIntMd("sum-class-errors-from-prev-year", 0), true);
                    Result.AddModel(new TIntMd("sum-dev-error-prev-year", 0), true);
                    Result.AddModel(new TIntMd("sum-class-error-prev-year", 0), true);
                    Result.AddModel(new TIntMd("sum-corr-dev-error-prev-year", 0), true);
                    Result.AddModel(new TIntMd("sum-corr-class-error-prev-year", 0), true);
                    Result.AddModel(new TIntMd("sum-value-diff-dev-error-prev-year", 0), true);
                    Result.AddModel(new TIntMd("sum-value-diff-class-error-prev-year", 0), true);
                    Result.AddModel(new TIntMd("sum-corr-value-diff-dev-error-prev-year", 0), true);
                    Result.AddModel(new TIntMd("sum-corr-value-diff-class-error-prev-year", 0), true);
                    Result.AddModel(new TBoolMd("lock-error-prev-year", true, true), true);
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Resets every post model: its id is recorded, it is deleted, and it is rebuilt from
        /// scratch by Factory. All grid rows and stored previous-year values are lost.
        /// </summary>
        public static void ClearAllErrorNotationModels(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd FoldModell;
            TStringList TempList = new TStringList();
            try
            {
                FoldModell = TAuditFormMd.GetBaseModel(AppStorageUnit, "/root/years[1]/", "errors-folder", false);
                if (FoldModell != null)
                {
                    // Deleting from the last index downward keeps the indices of children not yet
                    // visited valid.
                    for (int I = (FoldModell.ModelCount() - 1); I >= 0; I--)
                    {
                        TempList.Add(FoldModell.GetModel(I).Id);
                        FoldModell.DeleteModel(I, true);
                    }
                    // The ids were collected in reverse, so walking the list backwards recreates
                    // the posts in their original order. Example: children A, B, C are collected
                    // as C, B, A and rebuilt as A, B, C.
                    for (int I = (TempList.Count - 1); I >= 0; I--)
                    {
                        Factory(AppStorageUnit, TempList.get_Strings(I));
                    }
                }
            }
            finally
            {
                // The list is freed in finally even if a lookup or Factory throws.
                TempList.Free();
            }
        }

        /// <summary>
        /// Year rollover. For each post, a temporary instance's constructor runs Update, so its
        /// totals are current. They are copied into the stored previous-year fields, the estimate
        /// and from-previous-year values are marked undefined, and the grid is reset to one empty
        /// row.
        /// </summary>
        public static void YearConvertAllPosts(TBaseAppStorageUnit AppStorageUnit)
        {
            TMd ErrorGroupModel = TAuditFormMd.GetBaseModel(AppStorageUnit, "/root/years[1]/", "errors-folder", false);
            if (ErrorGroupModel != null)
            {
                for (int I = 0; I <= ErrorGroupModel.ModelCount() - 1; I++)
                {
                    TMd ErrorModel = ErrorGroupModel.GetModel(I);
                    // The grid is used after the try block without a null check, so every post
                    // model is expected to contain one.
                    TGridMd ErrorEndlessModel = ErrorModel.FindModel("error-endless") as TGridMd;
                    TErrorOnPost ErrorOnPost = new TErrorOnPost(ErrorModel);
                    try
                    {
                        // The confirmed deviation copied here is the stored total, which already
                        // excludes flagged rows.
                        ErrorOnPost.SumConfirmedDevError_PrevYears = ErrorOnPost.SumConfirmedDevError.Value;
                        ErrorOnPost.SumCorrectedDevError_PrevYears = ErrorOnPost.SumCorrectedDevError.Value;
                        ErrorOnPost.SumValueDifferencesDevError_PrevYears = ErrorOnPost.SumValueDifferencesDevError.Value;
                        ErrorOnPost.SumCorrectedValueDifferencesDevError_PrevYears = ErrorOnPost.SumCorrectedValueDifferencesDevError.Value;
                        ErrorOnPost.SumConfirmedClassError_PrevYears = ErrorOnPost.SumConfirmedClassError.Value;
                        ErrorOnPost.SumCorrectedClassError_PrevYears = ErrorOnPost.SumCorrectedClassError.Value;
                        ErrorOnPost.SumValueDifferencesClassError_PrevYears = ErrorOnPost.SumValueDifferencesClassError.Value;
                        ErrorOnPost.SumCorrectedValueDifferencesClassError_PrevYears = ErrorOnPost.SumCorrectedValueDifferencesClassError.Value;
                        (ErrorOnPost.FErrorModel.GetModelWithAddress("estimated-dev-error") as TIntMd).Defined = false;
                        (ErrorOnPost.FErrorModel.GetModelWithAddress("sum-dev-errors-from-prev-year") as TIntMd).Defined = false;
                        (ErrorOnPost.FErrorModel.GetModelWithAddress("sum-class-errors-from-prev-year") as TIntMd).Defined = false;
                    }
                    finally
                    {
                        // The helper is freed in finally even if a copy step throws.
                        ErrorOnPost.Free();
                    }
                    // The rows are cleared only after the totals have been captured. Clearing them
                    // earlier would give the helper's Update all-zero row sums.
                    ErrorEndlessModel.DeleteAllRows();
                    ErrorEndlessModel.AddRow();
                }
            }
        }

        /// <summary>
        /// This getter, like the ones below, reads FErrorModel by address on every call with no
        /// caching, so a value stored elsewhere is seen by the next Update.
        /// </summary>
        internal int GetSumClassErrorsFromPrevYear()
        {
            return (FErrorModel.GetModelWithAddress("sum-class-errors-from-prev-year") as TIntMd).Value;
        }

        internal int GetSumDevErrorsFromPrevYear()
        {
            return (FErrorModel.GetModelWithAddress("sum-dev-errors-from-prev-year") as TIntMd).Value;
        }

        internal int GetSumEstimatedDevError()
        {
            return (FErrorModel.GetModelWithAddress("estimated-dev-error") as TIntMd).Value;
        }

        /// <summary>
        /// Previous-year values use addresses of the form "sum-...-error-prev-year". These differ
        /// from "sum-...-errors-from-prev-year", which feed SumDevErrorsFromPrevYear and
        /// SumClassErrorsFromPrevYear.
        /// </summary>
        internal int GetSumConfirmedClassError_PrevYears()
        {
            return (FErrorModel.GetModelWithAddress("sum-class-error-prev-year") as TIntMd).Value;
        }

        internal int GetSumConfirmedDevError_PrevYears()
        {
            return (FErrorModel.GetModelWithAddress("sum-dev-error-prev-year") as TIntMd).Value;
        }

        internal int GetSumCorrectedClassError_PrevYears()
        {
            return (FErrorModel.GetModelWithAddress("sum-corr-class-error-prev-year") as TIntMd).Value;
        }

        internal int GetSumCorrectedDevError_PrevYears()
        {
            return (FErrorModel.GetModelWithAddress("sum-corr-dev-error-prev-year") as TIntMd).Value;
        }

        internal int GetSumCorrectedValueDifferencesClassError_PrevYears()
        {
            return (FErrorModel.GetModelWithAddress("sum-corr-value-diff-class-error-prev-year") as TIntMd).Value;
        }

        internal int GetSumCorrectedValueDifferencesDevError_PrevYears()
        {
            return (FErrorModel.GetModelWithAddress("sum-corr-value-diff-dev-error-prev-year") as TIntMd).Value;
        }

        internal int GetSumValueDifferencesClassError_PrevYears()
        {
            return (FErrorModel.GetModelWithAddress("sum-value-diff-class-error-prev-year") as TIntMd).Value;
        }

        internal int GetSumValueDifferencesDevError_PrevYears()
        {
            return (FErrorModel.GetModelWithAddress("sum-value-diff-dev-error-prev-year") as TIntMd).Value;
        }

        /// <summary>
        /// The setters only store the value. The previous-year remaining and total figures change
        /// only when Update next runs.
        /// </summary>
        internal void SetSumConfirmedDevError_PrevYears([In] int Value)
        {
            (FErrorModel.GetModelWithAddress("sum-dev-error-prev-year") as TIntMd).Value = Value;
        }

        internal void SetSumCorrectedDevError_PrevYears([In] int Value)
        {
            (FErrorModel.GetModelWithAddress("sum-corr-dev-error-prev-year") as TIntMd).Value = Value;
        }

        internal void SetSumCorrectedValueDifferencesClassError_PrevYears([In] int Value)
        {
            (FErrorModel.GetModelWithAddress("sum-corr-value-diff-class-error-prev-year") as TIntMd).Value = Value;
        }

        internal void SetSumCorrectedValueDifferencesDevError_PrevYears([In] int Value)
        {
            (FErrorModel.GetModelWithAddress("sum-corr-value-diff-dev-error-prev-year") as TIntMd).Value = Value;
        }

        internal void SetSumValueDifferencesDevError_PrevYears([In] int Value)
        {
            (FErrorModel.GetModelWithAddress("sum-value-diff-dev-error-prev-year") as TIntMd).Value = Value;
        }

        internal void SetSumConfirmedClassError_PrevYears([In] int Value)
        {
            (FErrorModel.GetModelWithAddress("sum-class-error-prev-year") as TIntMd).Value = Value;
        }

        internal void SetSumCorrectedClassError_PrevYears([In] int Value)
        {
            (FErrorModel.GetModelWithAddress("sum-corr-class-error-prev-year") as TIntMd).Value = Value;
        }

        internal void SetSumValueDifferencesClassError_PrevYears([In] int Value)
        {
            (FErrorModel.GetModelWithAddress("sum-value-diff-class-error-prev-year") as TIntMd).Value = Value;
        }

        /// <summary>
        /// The manager is owned by this instance and freed in Dispose, so callers' references to it
        /// go stale after that.
        /// </summary>
        [Browsable(false)]
        public TModelManager ErrorModelManager
        {
            get
            {
                return FErrorModelManager;
            }
        }

        [Browsable(false)]
        public TView ErrorView
        {
            get
            {
                return FErrorView;
            }
        }

        /// <summary>
        /// This property and the other TIntMd properties return the live model node, not a
        /// snapshot, so its Value changes whenever Update runs.
        /// </summary>
        [Browsable(false)]
        public TIntMd SumConfirmedDevError
        {
            get
            {
                return FSumConfirmedDevError;
            }
        }

        [Browsable(false)]
        public TIntMd SumCorrectedDevError
        {
            get
            {
                return FSumCorrectedDevError;
            }
        }

        [Browsable(false)]
        public TIntMd SumValueDifferencesDevError
        {
            get
            {
                return FSumValueDifferencesDevError;
            }
        }

        [Browsable(false)]
        public TIntMd SumCorrectedValueDifferencesDevError
        {
            get
            {
                return FSumCorrectedValueDifferencesDevError;
            }
        }

        [Browsable(false)]
        public TIntMd SumRemainingDevError
        {
            get
            {
                return FSumRemainingDevError;
            }
        }

        /// <summary>
        /// Unlike the TIntMd totals, this returns a plain int read from FErrorModel at the time of
        /// the call.
        /// </summary>
        [Browsable(false)]
        public int SumEstimatedDevError
        {
            get
            {
                return GetSumEstimatedDevError();
            }
        }

        [Browsable(false)]
        public TIntMd SumDevErrorBeforeConsideringLastYear
        {
            get
            {
                return FSumDevErrorBeforeConsideringLastYear;
            }
        }

        [Browsable(false)]
        public int SumDevErrorsFromPrevYear
        {
            get
            {
                return GetSumDevErrorsFromPrevYear();
            }
        }

        [Browsable(false)]
        public TIntMd SumDevError
        {
            get
            {
                return FSumDevError;
            }
        }

        [Browsable(false)]
        public TIntMd SumConfirmedClassError
        {
            get
            {
                return FSumConfirmedClassError;
            }
        }

        [Browsable(false)]
        public TIntMd SumCorrectedClassError
        {
            get
            {
                return FSumCorrectedClassError;
            }
        }

        [Browsable(false)]
        public TIntMd SumValueDifferencesClassError
        {
            get
            {
                return FSumValueDifferencesClassError;
            }
        }

        [Browsable(false)]
        public TIntMd SumCorrectedValueDifferencesClassError
        {
            get
            {
                return FSumCorrectedValueDifferencesClassError;
            }
        }

        [Browsable(false)]
        public TIntMd SumRemainingClassError
        {
            get
            {
                return FSumRemainingClassError;
            }
        }

        [Browsable(false)]
        public TIntMd SumClassErrorBeforeConsideringLastYear
        {
            get
            {
                return FSumClassErrorBeforeConsideringLastYear;
            }
        }

        [Browsable(false)]
        public int SumClassErrorsFromPrevYear
        {
            get
            {
                return GetSumClassErrorsFromPrevYear();
            }
        }

        [Browsable(false)]
        public TIntMd SumClassError
        {
            get
            {
                return FSumClassError;
            }
        }

        /// <summary>
        /// A read-write pass-through to the stored previous-year child of FErrorModel. Setting it
        /// does not recompute anything here.
        /// </summary>
        [Browsable(false)]
        public int SumConfirmedDevError_PrevYears
        {
            get
            {
                return GetSumConfirmedDevError_PrevYears();
            }
            [param: In]
            set
            {
                SetSumConfirmedDevError_PrevYears(value);
            }
        }

        [Browsable(false)]
        public int SumCorrectedDevError_PrevYears
        {
            get
            {
                return GetSumCorrectedDevError_PrevYears();
            }
            [param: In]
            set
            {
                SetSumCorrectedDevError_PrevYears(value);
            }
        }

        [Browsable(false)]
        public int SumValueDifferencesDevError_PrevYears
        {
            get
            {
                return GetSumValueDifferencesDevError_PrevYears();
            }
            [param: In]
            set
            {
                SetSumValueDifferencesDevError_PrevYears(value);
            }
        }

        [Browsable(false)]
        public int SumCorrectedValueDifferencesDevError_PrevYears
        {
            get
            {
                return GetSumCorrectedValueDifferencesDevError_PrevYears();
            }
            [param: In]
            set
            {
                SetSumCorrectedValueDifferencesDevError_PrevYears(value);
            }
        }

        /// <summary>
        /// Computed by Update from the stored previous-year values. Writing those values through
        /// the setters does not refresh it until Update runs.
        /// </summary>
        [Browsable(false)]
        public TIntMd SumRemainingDevError_PrevYears
        {
            get
            {
                return FSumRemainingDevError_PrevYears;
            }
        }

        [Browsable(false)]
        public TIntMd SumDevError_PrevYears
        {
            get
            {
                return FSumDevError_PrevYears;
            }
        }

        [Browsable(false)]
        public int SumConfirmedClassError_PrevYears
        {
            get
            {
                return GetSumConfirmedClassError_PrevYears();
            }
            [param: In]
            set
            {
                SetSumConfirmedClassError_PrevYears(value);
            }
        }

        [Browsable(false)]
        public int SumCorrectedClassError_PrevYears
        {
            get
            {
                return GetSumCorrectedClassError_PrevYears();
            }
            [param: In]
            set
            {
                SetSumCorrectedClassError_PrevYears(value);
            }
        }

        [Browsable(false)]
        public int SumValueDifferencesClassError_PrevYears
        {
            get
            {
                return GetSumValueDifferencesClassError_PrevYears();
            }
            [param: In]
            set
            {
                SetSumValueDifferencesClassError_PrevYears(value);
            }
        }

        [Browsable(false)]
        public int SumCorrectedValueDifferencesClassError_PrevYears
        {
            get
            {
                return GetSumCorrectedValueDifferencesClassError_PrevYears();
            }
            [param: In]
            set
            {
                SetSumCorrectedValueDifferencesClassError_PrevYears(value);
            }
        }

        [Browsable(false)]
        public TIntMd SumRemainingClassError_PrevYears
        {
            get
            {
                return FSumRemainingClassError_PrevYears;
            }
        }

        [Browsable(false)]
        public TIntMd SumClassError_PrevYears
        {
            get
            {
                return FSumClassError_PrevYears;
            }
        }
        
        /// <summary>
        /// Adding a handler replaces any handler already set. Removing one clears the slot only
        /// when the same delegate that is currently stored is passed.
        /// </summary>
        [Browsable(false)]
        public event TPostErrorChanged OnPostErrorChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnPostErrorChanged(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FPostErrorChanged == value)
                    set_OnPostErrorChanged(null);
            }
        }
        
        /// <summary>
        /// Get and set accessors for the single callback slot. They are synchronized like the event
        /// accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TPostErrorChanged get_OnPostErrorChanged()
        {
            return FPostErrorChanged;
        }
        
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPostErrorChanged(TPostErrorChanged Value)
        {
            FPostErrorChanged = Value;
        }
    }
}
