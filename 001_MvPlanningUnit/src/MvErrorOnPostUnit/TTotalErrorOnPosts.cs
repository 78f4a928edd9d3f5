/*
 * Sums the error notations stored for every post into a small model tree of integer totals, and
 * keeps one combined grid that lists each non-empty error row with the post it came from. The
 * constructor creates a model manager and a view, adds one integer node per total, builds the grid
 * and runs Update once. After that, Update runs again whenever the supplied TErrorOnPost raises
 * OnPostErrorChanged. Update reads the per-post group model from the app storage, wraps each post
 * in a temporary TErrorOnPost to add up its sums, and writes the remaining, total and margin
 * values. The margins compare those totals with accepted limits read from a year model in the same
 * storage. Callers read the results through the read-only properties, which return the model nodes
 * themselves.
 */
namespace MvErrorOnPostUnit
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Vcl;
	using MvModelUnit;
	using MvUtilsUnit;
	using CompDataUnit;
	using MvCompanyDescriptionUnit;
	using SysUtils = Borland.Vcl.Units.SysUtils;
	
	
	[TUnitNameAttribute("MvErrorOnPostUnit")]
	public partial class TTotalErrorOnPosts :  System.IDisposable 
	{
		/// <summary>
		/// Storage that Update reads on every call. Both the per-post error groups and the year
		/// model holding the accepted limits come from it, and UseEstimation casts it to the audit
		/// storage type.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Holds the "error-list" root model under which every total node is added; Dispose
		/// releases it after the view.
		/// </summary>
		internal MvModelUnit.TModelManager FErrorModelManager;
		/// <summary>
		/// View bound to the manager in the constructor; it is created here and released in
		/// Dispose.
		/// </summary>
		internal MvViewUnit.TView FErrorView;
		/// <summary>
		/// Optional source of change notifications; when it is null, the totals refresh only on
		/// explicit Update calls.
		/// </summary>
		internal TErrorOnPost FErrorOnPost;
		/// <summary>
		/// Combined list of error rows from all posts, built by TErrorOnPost.GridFactory on the
		/// root model; Update clears and refills it.
		/// </summary>
		internal MvModelUnit.TGridMd FAllErrorsGrid;
		//MODELS START
		internal MvModelUnit.TIntMd FSumConfirmedDevError;
		/// <summary>
		/// These TIntMd fields are nodes of the root model, each created in the constructor with
		/// value 0. Update overwrites every one of them except FSumDevErrorsFromPrevYear2.
		/// </summary>
		internal MvModelUnit.TIntMd FSumCorrectedDevError;
		internal MvModelUnit.TIntMd FSumValueDifferencesDevError;
		internal MvModelUnit.TIntMd FSumCorrectedValueDifferencesDevError;
		internal MvModelUnit.TIntMd FSumRemainingDevError;
		internal MvModelUnit.TIntMd FSumEstimatedDevError;
		internal MvModelUnit.TIntMd FSumDevErrorBeforeConsideringLastYear;
		internal MvModelUnit.TIntMd FSumConfirmedClassError;
		internal MvModelUnit.TIntMd FSumCorrectedClassError;
		internal MvModelUnit.TIntMd FSumValueDifferencesClassError;
		internal MvModelUnit.TIntMd FSumCorrectedValueDifferencesClassError;
		internal MvModelUnit.TIntMd FSumRemainingClassError;
		internal MvModelUnit.TIntMd FSumClassErrorBeforeConsideringLastYear;
		internal MvModelUnit.TIntMd FSumConfirmedDevError_PrevYears;
		internal MvModelUnit.TIntMd FSumCorrectedDevError_PrevYears;
		internal MvModelUnit.TIntMd FSumValueDifferencesDevError_PrevYears;
		internal MvModelUnit.TIntMd FSumCorrectedValueDifferencesDevError_PrevYears;
		internal MvModelUnit.TIntMd FSumRemainingDevError_PrevYears;
		internal MvModelUnit.TIntMd FSumDevError_PrevYears;
		internal MvModelUnit.TIntMd FSumConfirmedClassError_PrevYears;
		internal MvModelUnit.TIntMd FSumCorrectedClassError_PrevYears;
		internal MvModelUnit.TIntMd FSumValueDifferencesClassError_PrevYears;
		internal MvModelUnit.TIntMd FSumCorrectedValueDifferencesClassError_PrevYears;
		internal MvModelUnit.TIntMd FSumRemainingClassError_PrevYears;
		internal MvModelUnit.TIntMd FSumClassError_PrevYears;
		internal MvModelUnit.TIntMd FSumDevErrorsFromPrevYear2;
		internal MvModelUnit.TIntMd FSumDevErrorsFromPrevYear;
		internal MvModelUnit.TIntMd FSumClassErrorsFromPrevYear;
		internal MvModelUnit.TIntMd FSumDevError;
		internal MvModelUnit.TIntMd FSumClassError;
		internal MvModelUnit.TIntMd FAcceptedDevError;
		internal MvModelUnit.TIntMd FAcceptedClassError;
		internal MvModelUnit.TIntMd FMarginDevError;
		internal MvModelUnit.TIntMd FMarginClassError;
		 /// <summary>
		 /// Set by the first Dispose call so that any later call does nothing.
		 /// </summary>
		 protected internal bool Disposed_;
		/// <summary>
		/// Handler for the TErrorOnPost change event. It recomputes everything from storage instead
		/// of applying only the change.
		/// </summary>
		internal void PostErrorChanged()
		{
			Update();
		}
		
		/// <summary>
		/// Subscribes to the change event first, then builds the model tree. Every total node must
		/// exist before GridFactory and the closing Update run, because Update writes into each
		/// field without null checks. Each node's string id can differ from its field name; for
		/// example, FSumConfirmedDevError is "sum-dev-error" and FSumDevError is "total-dev-error".
		/// </summary>
		public TTotalErrorOnPosts(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TErrorOnPost ErrorOnPost)
		{
			this.FAppStorageUnit = AppStorageUnit;
			this.FErrorOnPost = ErrorOnPost;
			// With a null source the instance never refreshes by itself, and callers must call
			// Update.
			if (FErrorOnPost != null)
				@FErrorOnPost.OnPostErrorChanged += PostErrorChanged;
			this.FErrorModelManager = new MvModelUnit.TModelManager(null);
			this.FErrorView = new MvViewUnit.TView(null);
			FErrorView.ModelManager = this.FErrorModelManager;
			FErrorModelManager.Model = new MvModelUnit.TMd("error-list");
			FSumConfirmedDevError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-dev-error", 0), true) as MvModelUnit.TIntMd);
			FSumCorrectedDevError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-corr-dev-error", 0), true) as MvModelUnit.TIntMd);
			FSumValueDifferencesDevError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-value-diff-dev-error", 0), true) as MvModelUnit.TIntMd);
			FSumCorrectedValueDifferencesDevError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-corr-value-diff-dev-error", 0), true) as MvModelUnit.TIntMd);
			FSumRemainingDevError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-remaining-dev-error", 0), true) as MvModelUnit.TIntMd);
			FSumEstimatedDevError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-estimated-dev-error", 0), true) as MvModelUnit.TIntMd);
			FSumDevErrorBeforeConsideringLastYear = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-dev-error-before-considering-last-year", 0), true) as MvModelUnit.TIntMd);
			FSumConfirmedClassError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-class-error", 0), true) as MvModelUnit.TIntMd);
			FSumCorrectedClassError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-corr-class-error", 0), true) as MvModelUnit.TIntMd);
			FSumValueDifferencesClassError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-value-diff-class-error", 0), true) as MvModelUnit.TIntMd);
			FSumCorrectedValueDifferencesClassError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-corr-value-diff-class-error", 0), true) as MvModelUnit.TIntMd);
			FSumRemainingClassError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-remaining-class-error", 0), true) as MvModelUnit.TIntMd);
			FSumClassErrorBeforeConsideringLastYear = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-class-error-before-considering-last-year", 0), true) as MvModelUnit.TIntMd);
			FSumConfirmedDevError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-dev-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumCorrectedDevError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-corr-dev-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumValueDifferencesDevError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-value-diff-dev-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumCorrectedValueDifferencesDevError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-corr-value-diff-dev-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumRemainingDevError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-remaining-dev-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumDevError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("total-dev-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumConfirmedClassError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-class-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumCorrectedClassError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-corr-class-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumValueDifferencesClassError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-value-diff-class-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumCorrectedValueDifferencesClassError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-corr-value-diff-class-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumRemainingClassError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-remaining-class-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumClassError_PrevYears = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("total-class-error-prev-years", 0), true) as MvModelUnit.TIntMd);
			FSumDevErrorsFromPrevYear = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-dev-errors-from-prev-year", 0), true) as MvModelUnit.TIntMd);
			FSumClassErrorsFromPrevYear = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("sum-class-errors-from-prev-year", 0), true) as MvModelUnit.TIntMd);
			FSumDevError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("total-dev-error", 0), true) as MvModelUnit.TIntMd);
			FSumClassError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("total-class-error", 0), true) as MvModelUnit.TIntMd);
			FAcceptedDevError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("accepted-dev-error", 0), true) as MvModelUnit.TIntMd);
			FAcceptedClassError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("accepted-class-error", 0), true) as MvModelUnit.TIntMd);
			FMarginDevError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("margin-dev-error", 0), true) as MvModelUnit.TIntMd);
			FMarginClassError = (FErrorModelManager.Model.AddModel(new MvModelUnit.TIntMd("margin-class-error", 0), true) as MvModelUnit.TIntMd);
			// The grid is made from the already populated root model. The Update that follows
			// fills both the grid and the totals, so the object holds current values as soon as it
			// is constructed.
			FAllErrorsGrid = TErrorOnPost.GridFactory(FErrorModelManager.Model);
			Update();
		}
		
		/// <summary>
		/// Releases only the view, then the manager. Each one goes through FreeAndNil via an object
		/// temp because the ref parameter is typed object, and the result is cast back into the
		/// field.
		/// </summary>
		public virtual void Dispose()
		{
			if (! Disposed_)
			{
				object _Tmp1=FErrorView; SysUtils.FreeAndNil(ref _Tmp1); FErrorView=_Tmp1 as MvViewUnit.TView;
				object _Tmp2=FErrorModelManager; SysUtils.FreeAndNil(ref _Tmp2); FErrorModelManager=_Tmp2 as MvModelUnit.TModelManager;
				Disposed_ = true;
			}
		}
		
		// End of Dispose
		public void Update()
		{
			// Recomputes every total from scratch: all locals start at zero, so a second call
			// never adds onto the first. Step one walks the group model, copying rows and
			// accumulating per-post sums. Step two writes the sums and derived values into the
			// nodes, and step three reads the accepted limits and computes the margins. If the
			// group model is null, the grid keeps its old rows while every sum is written as zero.
			int AllErrorsRow = default(int);
			MvModelUnit.TGridMd ErrorOnPostGrid = default(MvModelUnit.TGridMd);
			int RH = default(int), LH = default(int), I = default(int);
			int SumConfirmedDevError = 0;
			int SumCorrectedDevError = 0;
			int SumConfirmedClassError = 0;
			int SumCorrectedClassError = 0;
			int SumValueDifferencesDevError = 0;
			int SumCorrectedValueDifferencesDevError = 0;
			int SumValueDifferencesClassError = 0;
			int SumCorrectedValueDifferencesClassError = 0;
			int SumEstimatedDevError = 0;
			int SumDevErrorsFromPrevYear = 0;
			int SumClassErrorsFromPrevYear = 0;
			int SumConfirmedDevError_PrevYears = 0;
			int SumCorrectedDevError_PrevYears = 0;
			int SumValueDifferencesDevError_PrevYears = 0;
			int SumCorrectedValueDifferencesDevError_PrevYears = 0;
			int SumConfirmedClassError_PrevYears = 0;
			int SumCorrectedClassError_PrevYears = 0;
			int SumValueDifferencesClassError_PrevYears = 0;
			int SumCorrectedValueDifferencesClassError_PrevYears = 0;
			MvModelUnit.TMd AllErrorOnPostsResult = default(MvModelUnit.TMd);
			TErrorOnPost ErrorOnPostManager = default(TErrorOnPost);
			MvModelUnit.TMd AccountingYearModel = default(MvModelUnit.TMd);
			string Labelorposstring = "";
			 // process all errors stored with this audit Record.
			AllErrorOnPostsResult = TErrorOnPost.GetErrorNotationGroupModel(FAppStorageUnit, false);

			// Each child of the returned group is one post's error entry; its Id is written to the
			// "post" column of every row copied from it.
			if (AllErrorOnPostsResult != null)
			{
				FAllErrorsGrid.DeleteAllRows();
				// The upper bound ModelCount() - 1 gives zero passes when there are no children,
				// which leaves the grid empty until the placeholder row below.
				for (I = 0; I <= AllErrorOnPostsResult.ModelCount() - 1; I++)
				{
					Labelorposstring = AllErrorOnPostsResult.GetModel(I).Id;
					// Each post model must contain an "error-endless" grid. The direct cast throws
					// if the node has another type, and a missing node makes RowCount fail.
					ErrorOnPostGrid = (MvModelUnit.TGridMd)AllErrorOnPostsResult.GetModel(I).GetModelWithAddress("error-endless");
					LH = ErrorOnPostGrid.RowCount();
					// RH runs from 1 to LH for the TMvUtil cell helpers, while EmptyRow is given
					// RH - 1. Empty rows are skipped and not copied.
					for (RH = 1; RH <= LH; RH++)
					{
						if ((!ErrorOnPostGrid.EmptyRow(RH - 1)))
						{
							// AddRow appends, so afterwards RowCount equals the new row's number:
							// with two rows already copied, the third copy goes to row 3. Columns
							// are copied one by one with typed getters, so a column added to the
							// per-post grid also needs a line here.
							FAllErrorsGrid.AddRow();
							AllErrorsRow = FAllErrorsGrid.RowCount();
							MvUtilsUnit.TMvUtil.SetGridCell(FAllErrorsGrid, "post", AllErrorsRow, Labelorposstring);
							MvUtilsUnit.TMvUtil.SetGridCell(FAllErrorsGrid, "text", AllErrorsRow, MvUtilsUnit.TMvUtil.GetGridCellStrValue(ErrorOnPostGrid, "text", RH));
							MvUtilsUnit.TMvUtil.SetGridCell(FAllErrorsGrid, "value-diff", AllErrorsRow, MvUtilsUnit.TMvUtil.GetGridCellBoolValue(ErrorOnPostGrid, "value-diff", RH));
							MvUtilsUnit.TMvUtil.SetGridCell(FAllErrorsGrid, "sizeofsel", AllErrorsRow, MvUtilsUnit.TMvUtil.GetGridCellIntValue(ErrorOnPostGrid, "sizeofsel", RH));
							MvUtilsUnit.TMvUtil.SetGridCell(FAllErrorsGrid, "population", AllErrorsRow, MvUtilsUnit.TMvUtil.GetGridCellIntValue(ErrorOnPostGrid, "population", RH));
							MvUtilsUnit.TMvUtil.SetGridCell(FAllErrorsGrid, "deviation", AllErrorsRow, MvUtilsUnit.TMvUtil.GetGridCellIntValue(ErrorOnPostGrid, "deviation", RH));
							MvUtilsUnit.TMvUtil.SetGridCell(FAllErrorsGrid, "corr-deviation", AllErrorsRow, MvUtilsUnit.TMvUtil.GetGridCellIntValue(ErrorOnPostGrid, "corr-deviation", RH));
							MvUtilsUnit.TMvUtil.SetGridCell(FAllErrorsGrid, "class", AllErrorsRow, MvUtilsUnit.TMvUtil.GetGridCellIntValue(ErrorOnPostGrid, "class", RH));
							MvUtilsUnit.TMvUtil.SetGridCell(FAllErrorsGrid, "corr-class", AllErrorsRow, MvUtilsUnit.TMvUtil.GetGridCellIntValue(ErrorOnPostGrid, "corr-class", RH));
						}
					}
					// A temporary TErrorOnPost wraps this post's model to expose its sums. The
					// finally block frees it even when reading a value throws; the exception then
					// leaves Update before any node is written.
					ErrorOnPostManager = new TErrorOnPost(AllErrorOnPostsResult.GetModel(I));
					try
					{
						// The first eight sums are model nodes read through .Value; the estimated,
						// from-previous-year and _PrevYears figures are plain integer members of
						// TErrorOnPost.
						SumConfirmedDevError = SumConfirmedDevError + ErrorOnPostManager.SumConfirmedDevError.Value;
						SumCorrectedDevError = SumCorrectedDevError + ErrorOnPostManager.SumCorrectedDevError.Value;
						SumConfirmedClassError = SumConfirmedClassError + ErrorOnPostManager.SumConfirmedClassError.Value;
						SumCorrectedClassError = SumCorrectedClassError + ErrorOnPostManager.SumCorrectedClassError.Value;
						SumValueDifferencesDevError = SumValueDifferencesDevError + ErrorOnPostManager.SumValueDifferencesDevError.Value;
						SumCorrectedValueDifferencesDevError = SumCorrectedValueDifferencesDevError + ErrorOnPostManager.SumCorrectedValueDifferencesDevError.Value;
						SumValueDifferencesClassError = SumValueDifferencesClassError + ErrorOnPostManager.SumValueDifferencesClassError.Value;
						SumCorrectedValueDifferencesClassError = SumCorrectedValueDifferencesClassError + ErrorOnPostManager.SumCorrectedValueDifferencesClassError.Value;
						SumEstimatedDevError = SumEstimatedDevError + ErrorOnPostManager.SumEstimatedDevError;
						SumDevErrorsFromPrevYear = SumDevErrorsFromPrevYear + ErrorOnPostManager.SumDevErrorsFromPrevYear;
						SumClassErrorsFromPrevYear = SumClassErrorsFromPrevYear + ErrorOnPostManager.SumClassErrorsFromPrevYear;
						SumConfirmedDevError_PrevYears = SumConfirmedDevError_PrevYears + ErrorOnPostManager.SumConfirmedDevError_PrevYears;
						SumCorrectedDevError_PrevYears = SumCorrectedDevError_PrevYears + ErrorOnPostManager.SumCorrectedDevError_PrevYears;
						SumValueDifferencesDevError_PrevYears = SumValueDifferencesDevError_PrevYears + ErrorOnPostManager.SumValueDifferencesDevError_PrevYears;
						SumCorrectedValueDifferencesDevError_PrevYears = SumCorrectedValueDifferencesDevError_PrevYears + ErrorOnPostManager.SumCorrectedValueDifferencesDevError_PrevYears;
						SumConfirmedClassError_PrevYears = SumConfirmedClassError_PrevYears + ErrorOnPostManager.SumConfirmedClassError_PrevYears;
						SumCorrectedClassError_PrevYears = SumCorrectedClassError_PrevYears + ErrorOnPostManager.SumCorrectedClassError_PrevYears;
						SumValueDifferencesClassError_PrevYears = SumValueDifferencesClassError_PrevYears + ErrorOnPostManager.SumValueDifferencesClassError_PrevYears;
						SumCorrectedValueDifferencesClassError_PrevYears = SumCorrectedValueDifferencesClassError_PrevYears + ErrorOnPostManager.SumCorrectedValueDifferencesClassError_PrevYears;
					}
					finally
					{
						// FreeAndNil takes an object ref, hence the temp copy and the cast back.
						object _Tmp3=ErrorOnPostManager; SysUtils.FreeAndNil(ref _Tmp3); ErrorOnPostManager=_Tmp3 as TErrorOnPost;
					}
				}

				// After a successful read the grid always has at least one row; with no errors at
				// all it holds a single blank row.
				if (FAllErrorsGrid.RowCount() == 0)
					FAllErrorsGrid.AddRow();
			}

			//MODELS START
			FSumConfirmedDevError.Value = SumConfirmedDevError;
			// Remaining is confirmed minus corrected, plus value differences minus corrected value
			// differences. Example: 500 - 200 + 100 - 40 = 360.
			FSumCorrectedDevError.Value = SumCorrectedDevError;
			FSumValueDifferencesDevError.Value = SumValueDifferencesDevError;
			FSumCorrectedValueDifferencesDevError.Value = SumCorrectedValueDifferencesDevError;
			FSumRemainingDevError.Value = SumConfirmedDevError - SumCorrectedDevError + SumValueDifferencesDevError - SumCorrectedValueDifferencesDevError;
			FSumEstimatedDevError.Value = SumEstimatedDevError;
			// Reads back the two nodes just written, so this line must stay after them; with
			// remaining 360 and estimated 50 the result is 410. The class counterpart below has no
			// estimate term.
			FSumDevErrorBeforeConsideringLastYear.Value = FSumRemainingDevError.Value + FSumEstimatedDevError.Value;
			FSumDevErrorsFromPrevYear.Value = SumDevErrorsFromPrevYear;
			FSumConfirmedClassError.Value = SumConfirmedClassError;
			FSumCorrectedClassError.Value = SumCorrectedClassError;
			FSumValueDifferencesClassError.Value = SumValueDifferencesClassError;
			FSumCorrectedValueDifferencesClassError.Value = SumCorrectedValueDifferencesClassError;
			FSumRemainingClassError.Value = SumConfirmedClassError - SumCorrectedClassError + SumValueDifferencesClassError - SumCorrectedValueDifferencesClassError;
			// The class total before last year is just the remaining class error, because there is
			// no estimated class sum.
			FSumClassErrorBeforeConsideringLastYear.Value = FSumRemainingClassError.Value;
			FSumClassErrorsFromPrevYear.Value = SumClassErrorsFromPrevYear;
			FSumConfirmedDevError_PrevYears.Value = SumConfirmedDevError_PrevYears;
			FSumCorrectedDevError_PrevYears.Value = SumCorrectedDevError_PrevYears;
			FSumValueDifferencesDevError_PrevYears.Value = SumValueDifferencesDevError_PrevYears;
			FSumCorrectedValueDifferencesDevError_PrevYears.Value = SumCorrectedValueDifferencesDevError_PrevYears;
			FSumRemainingDevError_PrevYears.Value = SumConfirmedDevError_PrevYears - SumCorrectedDevError_PrevYears + SumValueDifferencesDevError_PrevYears - SumCorrectedValueDifferencesDevError_PrevYears;
			// The previous-years total equals the remaining previous-years value; no estimate or
			// carry-over is added to it.
			FSumDevError_PrevYears.Value = FSumRemainingDevError_PrevYears.Value;
			FSumConfirmedClassError_PrevYears.Value = SumConfirmedClassError_PrevYears;
			FSumCorrectedClassError_PrevYears.Value = SumCorrectedClassError_PrevYears;
			FSumValueDifferencesClassError_PrevYears.Value = SumValueDifferencesClassError_PrevYears;
			FSumCorrectedValueDifferencesClassError_PrevYears.Value = SumCorrectedValueDifferencesClassError_PrevYears;
			FSumRemainingClassError_PrevYears.Value = SumConfirmedClassError_PrevYears - SumCorrectedClassError_PrevYears + SumValueDifferencesClassError_PrevYears - SumCorrectedValueDifferencesClassError_PrevYears;
			FSumClassError_PrevYears.Value = FSumRemainingClassError_PrevYears.Value;
			// The final totals add the amount carried from the previous year, so 410 + 30 gives
			// 440. These lines must follow the BeforeConsideringLastYear assignments they read.
			FSumDevError.Value = FSumDevErrorBeforeConsideringLastYear.Value + SumDevErrorsFromPrevYear;
			FSumClassError.Value = FSumClassErrorBeforeConsideringLastYear.Value + SumClassErrorsFromPrevYear;

			// The accepted limits start at zero on each call, so they stay zero when the year
			// model below cannot be found.
			FAcceptedDevError.Value = 0;
			FAcceptedClassError.Value = 0;
			// The storage key is the string from MakeYearsStr(1) joined with the materiality
			// model's group string; a null result is handled.
			AccountingYearModel = MvUtilsUnit.TMvUtil.GetModel(FAppStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1) + MvCompanyDescriptionUnit.TMvMaterialityNumberModel.Meta.Instance.GroupString());
			if (AccountingYearModel != null)
			{
				// Narrows to the form node by its hard-coded form id; this lookup may also return
				// null.
				AccountingYearModel = AccountingYearModel.GetModelWithAddress(MvCompanyDescriptionUnit.TMvMaterialityNumberModel.Meta.Instance.HardCodedFormId());
				if (AccountingYearModel != null)
				{
					// The float limit is rounded with Math.Round's default to-even rule and then
					// cast to int, so 1000.5 becomes 1000 and 1001.5 becomes 1002. The
					// classification limit is already an integer. Both direct casts throw if a
					// node has another type.
					FAcceptedDevError.Value = ((int)(System.Math.Round(((MvModelUnit.TFloatMd)AccountingYearModel.GetModelWithAddress("total-result-error-in-qualified-opinion")).Value)));
					FAcceptedClassError.Value = ((MvModelUnit.TIntMd)AccountingYearModel.GetModelWithAddress("classification-error")).Value;
				}

			}

			// Each margin compares a limit with the absolute total, so a negative total counts
			// like a positive one. With limit 1000, a total of 440 or -440 both give 560; with no
			// year model the margin is -440.
			FMarginDevError.Value = FAcceptedDevError.Value - System.Math.Abs(FSumDevError.Value);
			FMarginClassError.Value = FAcceptedClassError.Value - System.Math.Abs(FSumClassError.Value);
		}
		
		/// <summary>
		/// Delegates to the storage's country-specific settings. The direct cast throws
		/// InvalidCastException when the storage is not a TAuditStorageUnit.
		/// </summary>
		public bool UseEstimation()
		{
			return ((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).CountrySpecific.UseEstimationInErrorOnPosts();
		}
		
		/// <summary>
		/// These properties return the live objects, not copies of values, and Browsable(false)
		/// keeps them out of design-time property grids. Each returned TIntMd changes its Value on
		/// every Update.
		/// </summary>
		[Browsable(false)]
		public MvModelUnit.TModelManager ErrorModelManager // Readonly in C# version
		{
			get
			{
				return FErrorModelManager;
			}
		}
		
		[Browsable(false)]
		public MvViewUnit.TView ErrorView // Readonly in C# version
		{
			get
			{
				return FErrorView;
			}
		}
		
		/// <summary>
		/// Holds the copied error rows, with a "post" column naming the source post. It is
		/// refreshed only when Update finds a group model.
		/// </summary>
		[Browsable(false)]
		public MvModelUnit.TGridMd AllErrorsGrid // Readonly in C# version
		{
			get
			{
				return FAllErrorsGrid;
			}
		}
		
		// MODELS START
		[Browsable(false)]
		public MvModelUnit.TIntMd SumConfirmedDevError // Readonly in C# version
		{
			get
			{
				return FSumConfirmedDevError;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumCorrectedDevError // Readonly in C# version
		{
			get
			{
				return FSumCorrectedDevError;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumValueDifferencesDevError // Readonly in C# version
		{
			get
			{
				return FSumValueDifferencesDevError;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumCorrectedValueDifferencesDevError // Readonly in C# version
		{
			get
			{
				return FSumCorrectedValueDifferencesDevError;
			}
		}
		
		/// <summary>
		/// A derived value that Update computes from the four dev sums; no post supplies it
		/// directly.
		/// </summary>
		[Browsable(false)]
		public MvModelUnit.TIntMd SumRemainingDevError // Readonly in C# version
		{
			get
			{
				return FSumRemainingDevError;
			}
		}
		
		/// <summary>
		/// The sum of every post's SumEstimatedDevError; it feeds
		/// SumDevErrorBeforeConsideringLastYear.
		/// </summary>
		[Browsable(false)]
		public MvModelUnit.TIntMd SumEstimatedDevError // Readonly in C# version
		{
			get
			{
				return FSumEstimatedDevError;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumDevErrorBeforeConsideringLastYear // Readonly in C# version
		{
			get
			{
				return FSumDevErrorBeforeConsideringLastYear;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumConfirmedClassError // Readonly in C# version
		{
			get
			{
				return FSumConfirmedClassError;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumCorrectedClassError // Readonly in C# version
		{
			get
			{
				return FSumCorrectedClassError;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumValueDifferencesClassError // Readonly in C# version
		{
			get
			{
				return FSumValueDifferencesClassError;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumCorrectedValueDifferencesClassError // Readonly in C# version
		{
			get
			{
				return FSumCorrectedValueDifferencesClassError;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumRemainingClassError // Readonly in C# version
		{
			get
			{
				return FSumRemainingClassError;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumClassErrorBeforeConsideringLastYear // Readonly in C# version
		{
			get
			{
				return FSumClassErrorBeforeConsideringLastYear;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumConfirmedDevError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumConfirmedDevError_PrevYears;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumCorrectedDevError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumCorrectedDevError_PrevYears;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumValueDifferencesDevError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumValueDifferencesDevError_PrevYears;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumCorrectedValueDifferencesDevError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumCorrectedValueDifferencesDevError_PrevYears;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumRemainingDevError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumRemainingDevError_PrevYears;
			}
		}
		
		/// <summary>
		/// Equals SumRemainingDevError_PrevYears after each Update.
		/// </summary>
		[Browsable(false)]
		public MvModelUnit.TIntMd SumDevError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumDevError_PrevYears;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumConfirmedClassError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumConfirmedClassError_PrevYears;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumCorrectedClassError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumCorrectedClassError_PrevYears;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumValueDifferencesClassError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumValueDifferencesClassError_PrevYears;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumCorrectedValueDifferencesClassError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumCorrectedValueDifferencesClassError_PrevYears;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumRemainingClassError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumRemainingClassError_PrevYears;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumClassError_PrevYears // Readonly in C# version
		{
			get
			{
				return FSumClassError_PrevYears;
			}
		}
		
		/// <summary>
		/// Already included in SumDevError, which adds it to SumDevErrorBeforeConsideringLastYear.
		/// </summary>
		[Browsable(false)]
		public MvModelUnit.TIntMd SumDevErrorsFromPrevYear // Readonly in C# version
		{
			get
			{
				return FSumDevErrorsFromPrevYear;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumClassErrorsFromPrevYear // Readonly in C# version
		{
			get
			{
				return FSumClassErrorsFromPrevYear;
			}
		}
		
		/// <summary>
		/// Unlike the other properties this one has a setter. The constructor does not create its
		/// node and Update does not write it, so it returns whatever a caller last assigned.
		/// </summary>
		[Browsable(false)]
		public MvModelUnit.TIntMd SumDevErrorsFromPrevYear2
		{
			get
			{
				return FSumDevErrorsFromPrevYear2;
			}
			set
			{
				FSumDevErrorsFromPrevYear2 = value;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumDevError // Readonly in C# version
		{
			get
			{
				return FSumDevError;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd SumClassError // Readonly in C# version
		{
			get
			{
				return FSumClassError;
			}
		}
		
		/// <summary>
		/// Zero unless the materiality form was found in storage during the last Update.
		/// </summary>
		[Browsable(false)]
		public MvModelUnit.TIntMd AcceptedDevError // Readonly in C# version
		{
			get
			{
				return FAcceptedDevError;
			}
		}
		
		[Browsable(false)]
		public MvModelUnit.TIntMd AcceptedClassError // Readonly in C# version
		{
			get
			{
				return FAcceptedClassError;
			}
		}
		
		/// <summary>
		/// Positive while the absolute dev total is below the accepted limit, zero when they are
		/// equal, and negative when the total exceeds the limit.
		/// </summary>
		[Browsable(false)]
		public MvModelUnit.TIntMd MarginDevError // Readonly in C# version
		{
			get
			{
				return FMarginDevError;
			}
		}
		
		/// <summary>
		/// Follows the same rule for classification: the accepted class limit minus the absolute
		/// class total.
		/// </summary>
		[Browsable(false)]
		public MvModelUnit.TIntMd MarginClassError // Readonly in C# version
		{
			get
			{
				return FMarginClassError;
			}
		}
	} // TTotalErrorOnPosts
} // MvErrorOnPostUnit
