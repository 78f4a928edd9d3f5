/*
 * Builds and refreshes a key ratio table with id, name and four yearly value columns, held either
 * on the fixed page in the company description model or in a private temporary model.
 * TAuditKeyRatioManager picks a TCountryKeyRatio subclass from the storage unit's local language
 * code. That subclass supplies the default row ids, names, calculated values and term overrides,
 * so the manager holds no ratio knowledge of its own. UpdateKeyRatio drives a refresh: the
 * temporary grid copies its rows from the fixed page when that page exists, otherwise loads the
 * default rows, and then each row's four values are recalculated. TAuditKeyRatioSve is one such
 * subclass; it looks names up in a 38-entry table and supplies a date-dependent value for a single
 * term.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using AuditStorageUnit;
using BaseAppStorageUnit;
using MvModelUnit;
using CompDataUnit;
using AuditAppUnit;
using MvCompanyDescriptionUnit;
using AuditConversionUnit;
using Borland.Vcl;
using Borland.Vcl.Units;
using SimpleObjects;
using AuditKeyRatioDanUnit;
using AuditKeyRatioEnuUnit;
using AuditKeyRatioNorUnit;
using AuditKeyRatioSveUnit;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace AuditKeyRatioUnit
{
    [TUnitNameAttribute("AuditKeyRatioUnit")]
    public partial class TAuditKeyRatioManager : IDisposable
    {
        internal TBaseAppStorageUnit FAppStorageUnit;
        /// <summary>
        /// Owns the temporary model, whose root "parent" carries its own "year-data" grid; it is
        /// built in the constructor and freed in Dispose.
        /// </summary>
        internal TModelManager FTmpModelManager;
        /// <summary>
        /// Stays null when the language code matches none of the four branches in InitLanguage.
        /// </summary>
        internal TCountryKeyRatio FCountryKeyRatio;
        /// <summary>
        /// Guards Dispose so the owned objects are freed at most once.
        /// </summary>
        protected internal bool Disposed_;

        internal void InitLanguage()
        {
            string LLanguage;
            // The codes are compared with AnsiSameText, so case does not matter: "SVE" selects the
            // same subclass as "sve".
            LLanguage = ((TAuditStorageUnit)FAppStorageUnit).LocalLanguage;
            if(SysUtils.AnsiSameText(LLanguage,"sve"))
                FCountryKeyRatio = new TAuditKeyRatioSve(FAppStorageUnit);
            else if(SysUtils.AnsiSameText(LLanguage,"nor"))
                FCountryKeyRatio = new TAuditKeyRatioNor(FAppStorageUnit);
            else if(SysUtils.AnsiSameText(LLanguage,"dan"))
                FCountryKeyRatio = new TAuditKeyRatioDan(FAppStorageUnit);
            else if(SysUtils.AnsiSameText(LLanguage,"enu"))
                FCountryKeyRatio = new TAuditKeyRatioEnu(FAppStorageUnit);
            else
                FCountryKeyRatio = null;
        }

        internal bool FixedPageExist()
        {
            TMd LKeyRatioChildRootModel;
            LKeyRatioChildRootModel = GetKeyRatioParentModel(true);
            // The fixed page counts as present only when its parent resolves and has a "year-data"
            // child.
            return (true && (LKeyRatioChildRootModel != null) && (LKeyRatioChildRootModel.GetModelWithAddress("year-data") != null));
        }

        internal void CopyRowsFromFixedPage()
        {
            int LRowIndex;
            TGridMd LGridMd;
            TGridMd LFixedGridMd;
            // Callers must check FixedPageExist first, because the fixed parent or its grid may be
            // null and both casts assume they exist.
            LFixedGridMd = (TGridMd)(GetKeyRatioParentModel(true).GetModelWithAddress("year-data"));
            LGridMd = (TGridMd)(GetKeyRatioParentModel(false).GetModelWithAddress("year-data"));
            // Only the id and name are copied; the four value columns of the temporary grid stay
            // unset until UpdateCalculations fills them.
            LGridMd.DeleteAllRows();
            for (LRowIndex = 0; LRowIndex <= LFixedGridMd.RowCount() - 1; ++LRowIndex)
            {
                string LId;
                string LName;
                LId = GetId(LFixedGridMd,LRowIndex).Value;
                LName = GetName(LFixedGridMd,LRowIndex).Value;
                LGridMd.AddRow();
                // The new row is addressed by LRowIndex, which lines up only because the grid was
                // emptied first and rows are added in order.
                GetId(LGridMd,LRowIndex).Value = LId;
                GetName(LGridMd,LRowIndex).Value = LName;
            }
        }

        internal void UpdateCalculations(bool FixedPage)
        {
            int LRowIndex;
            TGridMd LGridMd;
            LGridMd = GetGrid(GetKeyRatioParentModel(FixedPage));
            if(LGridMd != null)
            {
                for (LRowIndex = 0; LRowIndex <= LGridMd.RowCount() - 1; ++LRowIndex)
                {
                    // Recalculates all four years of each row; rows with an empty id are skipped
                    // inside CalculateValuesOnRow.
                    CalculateValuesOnRow(FixedPage,LRowIndex,false);
                }
            }
        }

        internal void SetDefaultRows(bool FixedPage)
        {
            TMd LKeyRatioChildRootModel;
            LKeyRatioChildRootModel = GetKeyRatioParentModel(FixedPage);
            if(LKeyRatioChildRootModel != null)
                SetDefaultRows(GetGrid(LKeyRatioChildRootModel));
        }
        internal void SetDefaultRows(TGridMd GridMd)
        {
            if(GridMd != null)
            {
                // Any rows already in the grid are discarded before the defaults are loaded.
                GridMd.DeleteAllRows();
                int LRowIndex;
                TStringList LList;
                string LId, LText;
                LList = new TStringList();
                try
                {
                    // CommaText splits the subclass's list into one entry per id, so the Sve list
                    // "A8,A1,...,A4" yields nine rows in that order.
                    LList.CommaText = FCountryKeyRatio.GetDefaultRows();
                    for (LRowIndex = 0; LRowIndex <= LList.Count - 1; ++LRowIndex)
                    {
                        LId = LList.get_Strings(LRowIndex);
                        LText = FCountryKeyRatio.GetKeyRatioName(LId);
                        GridMd.AddRow();
                        GetId(GridMd,LRowIndex).Value = LId;
                        GetName(GridMd,LRowIndex).Value = LText;
                    }
                }
                finally { LList.Free(); }
            }
        }
        
        public TAuditKeyRatioManager(TBaseAppStorageUnit AppStorageUnit)
        {
            FAppStorageUnit = AppStorageUnit;
            // InitLanguage has to run before Factory, because Factory's SetDefaultRows reads
            // FCountryKeyRatio.
            InitLanguage();
            FTmpModelManager = new TModelManager(null);
            FTmpModelManager.Model = new TMd("parent");
            Factory(FTmpModelManager.Model);
        }

        public virtual void Dispose() //Destructor - Dispose
        {
            if(!Disposed_)
            {
                FTmpModelManager.Free();
                FCountryKeyRatio.Free();
                Disposed_ = true;
            }
        }

        public void Factory(TMd ParentModel)
        {
            TGridMd LGridMd;
            
            // The order of the columns fixes their indexes: id is 0, text is 1, and year1 to year4
            // are 2 to 5. GetId, GetName and GetValue depend on this order.
            LGridMd = ParentModel.AddModel(new TGridMd("year-data"),true) as TGridMd;
            LGridMd.AddModel(new TColMd("id",new TStrMd("id")),true);
            LGridMd.AddModel(new TColMd("text",new TStrMd("text")),true);
            LGridMd.AddModel(new TColMd("year1",new TFloatMd("year1")),true);
            LGridMd.AddModel(new TColMd("year2",new TFloatMd("year2")),true);
            LGridMd.AddModel(new TColMd("year3",new TFloatMd("year3")),true);
            LGridMd.AddModel(new TColMd("year4",new TFloatMd("year4")),true);
            SetDefaultRows(LGridMd);
        }

        public TMd GetKeyRatioParentModel(bool FixedPage)
        {
            if(FixedPage)
                return TMvCompanyDescriptionModel.GetKeyRatioModel(TMvKeyRatioModel.ky.bsa,FAppStorageUnit,"/root/years[1]/");
            else
                return FTmpModelManager.Model;
        }

        /// <summary>
        /// For the fixed page, only the values are recalculated, and only when the page exists. For
        /// the temporary model, the rows are rebuilt first, either mirrored from the fixed page or
        /// reset to the defaults, and every value is then recalculated.
        /// </summary>
        public void UpdateKeyRatio(bool FixedPage)
        {
            if(FixedPage)
            {
                if(FixedPageExist())
                    UpdateCalculations(FixedPage);
            }
            else
            {
                if(FixedPageExist())
                    CopyRowsFromFixedPage();
                else
                    SetDefaultRows(FixedPage);
                UpdateCalculations(FixedPage);
            }
        }

        public void CalculateValuesOnRow(bool FixedPage, int Row, [DefaultParameterValue(false)] bool ValueInGrid)
        {
            int LYear;
            string LId;
            TGridMd LGridMd;
            LGridMd = GetGrid(GetKeyRatioParentModel(FixedPage));
            if(LGridMd != null)
            {
                LId = GetId(LGridMd, Row).Value;
                if(!string.IsNullOrEmpty(LId))
                {
                    // LYear runs from 0 to 3 and maps to columns year1 to year4 through GetValue.
                    for (LYear= 0; LYear <= 3; ++LYear)
                    {
                        GetValue(LGridMd, Row, LYear).Value = FCountryKeyRatio.Calculate(LId, LYear);
                    }
                }
            }
        }

        public TModelManager GetModelManager(bool FixedPage)
        {
            // The fixed page lives in the storage unit's shared manager; the temporary one is
            // owned here.
            if(FixedPage)
                return ((TAuditStorageUnit)FAppStorageUnit).ModelManager;
            else  
                return FTmpModelManager;
        }

        public TGridMd GetGrid(TMd ParentModel)
        {
            if(ParentModel != null)
                return (TGridMd)(ParentModel.GetModelWithAddress("year-data"));
            else 
                return null;
        }

        public TStrMd GetId(TGridMd GridMd, int Row)
        {
            return (TStrMd)(((TColMd)(GridMd.GetModel(0)))[Row]);
        }

        public TStrMd GetName(TGridMd GridMd, int Row)
        {
            return (TStrMd)(((TColMd)(GridMd.GetModel(1)))[Row]);
        }

        public TFloatMd GetValue(TGridMd GridMd, int Row, int Year)
        {
            // The year is zero-based and offset by the two text columns: Year 0 reads column 2
            // ("year1") and Year 3 reads column 5 ("year4").
            return (TFloatMd)(((TColMd)GridMd.GetModel(2 + Year))[Row]);
        }

        public string GetNameFromId([In] string Id)
        {
            return FCountryKeyRatio.GetKeyRatioName(Id);
        }

        public double GetCalculatedValue([In] string Id, int year)
        {
            return FCountryKeyRatio.Calculate(Id,year);
        }

        public string GetKeyRatioId(int Index)
        {
            return FCountryKeyRatio.GetKeyRatioId(Index);
        }

        public string GetKeyRatioName(int Index)
        {
            // The index is one-based in the Sve table; an index out of range gives an empty id and
            // therefore an empty name.
            return FCountryKeyRatio.GetKeyRatioName(FCountryKeyRatio.GetKeyRatioId(Index));
        }

        public int GetKeyRatioCount()
        {
            return FCountryKeyRatio.GetKeyRatioCount();
        }

        /// <summary>
        /// Shifts every row of the fixed page grid one year column to the right: values 10, 20, 30,
        /// 40 become 0, 10, 20, 30. The year4 value is dropped and year1 is cleared to zero.
        /// </summary>
        public void YearConvert()
        {
            int LRow;
            TMd LModel;
            TColMd LCol1;
            TColMd LCol2;
            TColMd LCol3;
            TColMd LCol4;
            TGridMd LGridMd;
            LModel = GetKeyRatioParentModel(true);
            if(LModel != null)
            {
                LGridMd = (TGridMd)(LModel.FindModel("year-data",false));
                if(LGridMd != null)
                {
                    LCol1 = (TColMd)(LGridMd.FindModel("year1",false));
                    LCol2 = (TColMd)(LGridMd.FindModel("year2",false));
                    LCol3 = (TColMd)(LGridMd.FindModel("year3",false));
                    LCol4 = (TColMd)(LGridMd.FindModel("year4",false));
                    for (LRow = 0; LRow <= LGridMd.RowCount() - 1; ++LRow)
                    {
                        ((TFloatMd)LCol4[LRow]).Value = ((TFloatMd)LCol3[LRow]).Value;
                        ((TFloatMd)LCol3[LRow]).Value = ((TFloatMd)LCol2[LRow]).Value;
                        ((TFloatMd)LCol2[LRow]).Value = ((TFloatMd)LCol1[LRow]).Value;
                        ((TFloatMd)LCol1[LRow]).Value = 0;
                    }
                }
            }
        }

        public void BasKeyRatioEvent(string aTerm, int aYear, TDoubleObject aValue, TBooleanObject aResult)
        {
            double LValue;
            // A handler that already set aResult wins, and later calls leave the value untouched.
            if(!aResult.Value)
            {
                // The value goes through a local because a ref argument cannot bind to the Value
                // property directly.
                LValue = aValue.Value;
                aResult.Value = FCountryKeyRatio.BasKeyRatioEvent(aTerm,aYear,ref LValue);
                aValue.Value = LValue;
            }
        }

        public void Free() { Borland.Delphi.TObjectHelper.Free(this); }
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return Borland.Delphi.TObjectHelper.ClassType(this); }
        public System.Object FieldAddress([In] string AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref System.Object Message) { Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }

        static TAuditKeyRatioManager() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioUnit.Units.AuditKeyRatioUnit).TypeHandle); }
    } // TAuditKeyRatioManager

} // AuditKeyRatioUnit

namespace AuditKeyRatioSveUnit
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct TIdText
    {
        /// <summary>
        /// Key ratio id; GetKeyRatioName compares it case-sensitively.
        /// </summary>
        public string Id;
        public string Text;

        /// <summary>
        /// Forces the unit's class constructor to run first, so unit-level data such as
        /// KeyRatioArraySve is initialized before this type is used.
        /// </summary>
        static TIdText() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioSveUnit.Units.AuditKeyRatioSveUnit).TypeHandle); }
    } // TIdText

    [TUnitNameAttribute("AuditKeyRatioSveUnit")]
    public partial class TAuditKeyRatioSve : AuditKeyRatioUnit.TCountryKeyRatio
    {
        public override string GetDefaultRows()
        {
            // Ids are listed in display order, separated by commas, as SetDefaultRows expects.
            return "A8,A1,A2,A3,A21,A20,A5,A7,A4";
        }

        public override string GetKeyRatioId(int Index)
        {
            string LText;
            // The index is one-based: 1 reads array slot 0 and 38 reads slot 37, while 0 or 39
            // gives "".
            if((Index > 0) && (Index <= 38))
                LText = AuditKeyRatioSveUnit.Units.AuditKeyRatioSveUnit.KeyRatioArraySve[Index - 1].Id;
            else
                LText = "";
            return LText;
        }

        public override string GetKeyRatioName([In] string Id)
        {
            int LRowIndex;
            string LText;
            LText = "";
            // A linear, case-sensitive scan that returns the first matching text, or "" when no
            // entry has that id.
            for (LRowIndex = 1; LRowIndex <= 38; ++LRowIndex)
            {
                if(string.Equals(AuditKeyRatioSveUnit.Units.AuditKeyRatioSveUnit.KeyRatioArraySve[LRowIndex - 1].Id,Id))
                {
                    LText = AuditKeyRatioSveUnit.Units.AuditKeyRatioSveUnit.KeyRatioArraySve[LRowIndex - 1].Text;
                    break;
                }
            }
            return LText;
        }

        public override int GetKeyRatioCount()
        {
            return 38;
        }

        public override double Calculate([In] string Id, int Year)
        {
            // Delegates the computation to TCalcFromBasKeyRatio, passing this unit's storage and
            // the zero-based year.
            return TCalcFromBasKeyRatio.Calc(TCalcFromBasKeyRatio.TMeta.Instance,AppStorageUnit,Id,Year);
        }

        /// <summary>
        /// Handles only the term "LS", matched case-sensitively, and returns true for it; every
        /// other term returns false and leaves Value unchanged.
        /// </summary>
        public override bool BasKeyRatioEvent(string aTerm, int aIndex, ref double Value)
        {
            bool LResult;
            TDateTime LDate1;
            TDateTime LDate2;
            TDateTime LDate3;
            LResult = false;
            LDate1 = SysUtils.EncodeDate(2012,12,31);
            LDate2 = SysUtils.EncodeDate(2018,12,31);
            LDate3 = SysUtils.EncodeDate(2020,12,31);
            if(string.Equals(aTerm,"LS"))
            {
                // This is the default when the active storage unit has no financial years, or when
                // no branch below matches.
                Value = 28;
                // Financial years are read from the application's active storage unit, not from
                // AppStorageUnit.
                if(TCompData.GetFinancialYearCount(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit) > 0)
                {
                    // aIndex is zero-based, and the financial year lookup is one-based, so aIndex
                    // 0 reads year 1. The end date is tested against three cut-off dates from the
                    // latest down, and the first one it reaches picks the value.
                    if(TCompData.GetEndFinancialYearTDateTime(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit,aIndex + 1) >= LDate3)
                        Value = 20.6;
                    else if(TCompData.GetEndFinancialYearTDateTime(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit,aIndex + 1) >= LDate2)
                        Value = 21.4;
                    else if(TCompData.GetEndFinancialYearTDateTime(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit,aIndex + 1) >= LDate1)
                        Value = 22;
                    else if(TCompData.GetEndFinancialYearTDateTime(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit,aIndex + 1).Year() + 1 > 2008)
                        Value = 26.3;
                }
                LResult = true;
            }
            return LResult;
        }

        static TAuditKeyRatioSve() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioSveUnit.Units.AuditKeyRatioSveUnit).TypeHandle); }

        public TAuditKeyRatioSve(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) : base(AppStorageUnit) { }
    } // TAuditKeyRatioSve

} // AuditKeyRatioSveUnit

namespace AuditKeyRatioUnit
{
    [TUnitNameAttribute("AuditKeyRatioUnit")]
    public abstract partial class TCountryKeyRatio
    {
        /// <summary>
        /// Set once by the constructor and exposed read-only through AppStorageUnit.
        /// </summary>
        internal TBaseAppStorageUnit FAppStorageUnit;
        /// <summary>
        /// Subclasses return the default ids as comma-separated text.
        /// </summary>
        public abstract string GetDefaultRows();
        /// <summary>
        /// Subclasses map a one-based index to an id, returning "" when the index is out of range.
        /// </summary>
        public abstract string GetKeyRatioId(int Index);
        public abstract string GetKeyRatioName([In] string Id);
        public abstract int GetKeyRatioCount();
        public abstract double Calculate([In] string Id, int Year);
        /// <summary>
        /// Subclasses return true when they handled aTerm and may then have set Value.
        /// </summary>
        public abstract bool BasKeyRatioEvent(string aTerm, int aIndex, ref double Value);
        public TCountryKeyRatio(TBaseAppStorageUnit AppStorageUnit) { FAppStorageUnit = AppStorageUnit; }
        protected internal double GetBasKeyRatio([In] string Id, int Year)
        {
            double LValue;
            TDateTime LStartDate;
            TDateTime LEndDate;
            // Both dates come from financial year Year + 1, so the zero-based Year 0 reads
            // financial year 1.
            LStartDate = TCompData.GetStartFinancialYearTDateTime(AppStorageUnit,Year + 1);
            LEndDate = TCompData.GetEndFinancialYearTDateTime(FAppStorageUnit,Year + 1);
            // The storage's key ratio manager is queried for the term "B1" over that date range.
            LValue = ((TAuditStorageUnit)AppStorageUnit).KeyRatioManager.GetValueForYearAndTerm(LStartDate,LEndDate,"B1");
            return LValue;
        }

        [Browsable(false)]
        public TBaseAppStorageUnit AppStorageUnit{ get { return FAppStorageUnit;} }
        
        /// <summary>
        /// Free and the three methods after it forward to TObjectHelper, with this object as the
        /// target.
        /// </summary>
        public void Free() { Borland.Delphi.TObjectHelper.Free(this); }
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() { return Borland.Delphi.TObjectHelper.ClassType(this); }
        public System.Object FieldAddress([In] string AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref System.Object Message) { Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }

        /// <summary>
        /// Runs the unit's class constructor so unit-level initialization happens before any
        /// subclass member is used.
        /// </summary>
        static TCountryKeyRatio() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioUnit.Units.AuditKeyRatioUnit).TypeHandle); }
    } // TCountryKeyRatio

} // AuditKeyRatioUnit
