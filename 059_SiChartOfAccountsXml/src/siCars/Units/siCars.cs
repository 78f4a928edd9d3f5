/*
 * Shows the car list in the structured-info dialog and copies the picked car into a TNorneFenRec.
 * ProcessCarList builds its own TNorneFenEvalExpresson from the caller's base amount, interest
 * rate and income year. It installs that object as the manager's expression handler for the length
 * of the call and removes it afterwards. The static NorneFenEvalExpressonInstance is set to null
 * by the static constructor and freed by Finalization, which the constructor registers.
 */
using System;
namespace siCars.Units
{
    using StructuredInfoUnit;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using StructuredInfoListviewFormUnit;
    
    public sealed class siCars
    {
        internal static TNorneFenEvalExpresson NorneFenEvalExpressonInstance;
        
        /// <summary>
        /// Returns true only when the dialog yields a row, and CarRec is written only then; before
        /// that, its Code is only read to pick the start row.
        /// </summary>
        public static bool ProcessCarList(double aBasbelopp, double aStatsLaneRanta, int IncomeYear, ref TNorneFenRec CarRec, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool ShowSearchField) {
            TStructuredInfoForm.TOptions Options = new TStructuredInfoForm.TOptions();
            StructuredInfoUnit.TStructuredInfoManager StructuredInfoManager;
            TNorneFenEvalExpresson NorneFenEvalExpresson;
            TStructuredInfo StructuredInfo;
            bool Result = false;
            TStructuredInfoRow Row;
            int Index = 0;
            int[] ColWidths = default(int[]);
            string[] Columns = default(string[]);
            try {
                StructuredInfoManager = StructuredInfoUnit.TStructuredInfoManager.GetInstance();
                if ((StructuredInfoManager != null)) {
                    NorneFenEvalExpresson = new TNorneFenEvalExpresson();
                    try {
                        NorneFenEvalExpresson.Basbelopp = aBasbelopp;
                        NorneFenEvalExpresson.Statslaneranta = aStatsLaneRanta;
                        NorneFenEvalExpresson.IncomeYear = IncomeYear;
                        // The handler is installed before GetModel, so the model opens with this
                        // evaluator already in place.
                        StructuredInfoManager.set_OnEvalExpression(new StructuredInfoUnit.TEvalExpression(NorneFenEvalExpresson.EvalCarListExpression));
                        StructuredInfo = StructuredInfoManager.GetModel("cars.mdb", null, true);
                        if ((StructuredInfo != null)) {
                            StructuredInfo.UseAccessIndexSort = false;
                            // A null Code counts as empty. Only a non-empty Code triggers the
                            // query, sort and lookup; otherwise the dialog starts at row 0.
                            if (((CarRec.Code ?? SysUtils.EmptyStr) != SysUtils.EmptyStr)) {
                                StructuredInfo.QueryData("");
                                // The index FindRow returns becomes the dialog's start row, so the
                                // lookup runs after the data has been queried and sorted.
                                StructuredInfo.SortOnColumnIndex = 7;
                                Row = StructuredInfo.FindRow(CarRec.Code, 1, out Index);
                                // When nothing matches, Index is reset to 0 so the dialog opens at
                                // the first row instead of at whatever value FindRow left.
                                if ((Row == null)) {
                                    Index = 0;
                                }
                            }
                            Options.SortColumnName = "fullname";
                            Options.StartRow = Index;
                            string[] ColumnList = { "brand", "model", "year", "price", "benefit", "skvcode" };
                            // Percentages that add up to 100 (20+28+10+12+18+12), one for each
                            // entry in ColumnList.
                            int[] WidthList = { 20, 28, 10, 12, 18, 12 };
                            Columns = ColumnList;
                            ColWidths = WidthList;
                            Options.Columns = Columns;
                            Options.ColWidthsPercent = ColWidths;
                            Options.FormCaption = "";
                            // Example: 52500 and 2.5 give "... basbelopp 52500 kr och
                            // statslåneränta 2.5 %. " followed by the search hint.
                            Options.InfoText = ("Förmånsvärde beräknat på basbelopp " 
                                        + (SysUtils.FloatToStrF(aBasbelopp, TFloatFormat.ffGeneral, 15, 0) 
                                        + (" kr och statslåneränta " 
                                        + (SysUtils.FloatToStrF(aStatsLaneRanta, TFloatFormat.ffGeneral, 15, 0) + " %. " 
                                        + "För att minska urvalet skriv sökord i fälten."))));
                            Options.ShowSearchEdit = false;
                            Options.HelpTopicId = "";
                            Options.ShowComboboxSearch = true;
                            Row = TStructuredInfoForm.ShowDlg(StructuredInfo, Options);
                            if ((Row != null)) {
                                // fullname, year and skvcode are taken as formatted text, while
                                // price and benefit are read as raw doubles from
                                // TDoubleCyveviaData.
                                CarRec.Name = Row.GetFormatedValue("fullname");
                                CarRec.NewCarListPrice = (Row.GetValue("price") as StructuredInfoUnit.TDoubleCyveviaData).Value;
                                CarRec.BenefitValue = (Row.GetValue("benefit") as StructuredInfoUnit.TDoubleCyveviaData).Value;
                                CarRec.Year = Row.GetFormatedValue("year");
                                CarRec.Code = Row.GetFormatedValue("skvcode");
                                Result = true;
                            }
                            StructuredInfoUnit.TStructuredInfoManager.GetInstance().CloseModel(StructuredInfo, false);
                        }
                    }
                    finally {
                        // The handler is detached before the evaluator is freed, so after this
                        // call the shared manager holds no delegate to the freed object.
                        StructuredInfoManager.set_OnEvalExpression(null);
                        NorneFenEvalExpresson.Free();
                    }
                }
            }
            finally {
                Options.Free();
            }
            return Result;
        }
        
        public static void Finalization() {
            // FreeAndNil takes a ref object, so the field goes through a local and is written
            // back, which leaves it null.
            object VObj = NorneFenEvalExpressonInstance;
            SysUtils.FreeAndNil(ref VObj);
            NorneFenEvalExpressonInstance = ((TNorneFenEvalExpresson)(VObj));
        }
        
        public static void Initialization() {
        }
        
        static siCars() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(siCars).TypeHandle);
            NorneFenEvalExpressonInstance = null;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoUnit.Units.StructuredInfoUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoListviewFormUnit.Units.StructuredInfoListviewFormUnit).TypeHandle);
            // Hands Finalization to the System unit as a _FinalizeHandler before Initialization
            // runs.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            siCars.Initialization();
        }
    }
}
