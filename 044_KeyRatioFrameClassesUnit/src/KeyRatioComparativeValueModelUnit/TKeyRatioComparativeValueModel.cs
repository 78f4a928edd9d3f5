/*
 * Holds one key ratio entry whose twelve values (term, name, units, a main value with lower and
 * higher bounds, a presence flag for each of the three values, user comments with a print flag,
 * and a selection flag) all live in child models rather than in fields of its own. The long
 * constructor creates each child under a fixed id and registers it with the model manager. The
 * other constructors do not set the child references, so each Get...Md accessor finds its child by
 * the same id on first use and caches it. Public properties go through typed getters that fall
 * back to empty, zero or false when a child is missing, and through setters that then do nothing.
 * Of the setters, only the main value's notifies this model's observers.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MvModelUnit;

using Borland.Delphi.Classes;
using Borland.Vcl;

using Borland.Delphi.Units;
using Borland.Vcl.Units;

using Borland.Delphi;


namespace KeyRatioComparativeValueModelUnit
{
    [TUnitName("KeyRatioComparativeValueModelUnit")]
    public partial class TKeyRatioComparativeValueModel : TMd, IObserver
    {
        /// <summary>
        /// Cached references to the twelve child models. Each is set either by the registering
        /// constructor or lazily by its Get...Md accessor, and once set it is never refreshed here,
        /// so an accessor keeps returning the same child object.
        /// </summary>
        internal TStrMd FTermMd;
        internal TStrMd FNameMd;
        internal TFloatMd FLowerValueMd;
        internal TFloatMd FValueMd;
        internal TFloatMd FHigherValueMd;
        internal TStrMd FUnitsMd;
        internal TStrMd FUserCommentsMd;
        internal TBoolMd FLowerValueExistsMd;
        internal TBoolMd FValueExistsMd;
        internal TBoolMd FHigherValueExistsMd;
        internal TBoolMd FPrintUserCommentsMd;
        internal TBoolMd FSelectedMd;

        /// <summary>
        /// Browsable(false) hides these properties from design-time property grids. Each property
        /// below only forwards to its Get/Set pair, so the default and missing-child behaviour is
        /// decided there.
        /// </summary>
        [Browsable(false)]
        public string Term
        {
            get
            {
                return GetTerm();
            }
            [param: In]
            set
            {
                SetTerm(value);
            }
        }

        [Browsable(false)]
        public string Name
        {
            get
            {
                return GetName();
            }
            [param: In]
            set
            {
                SetName(value);
            }
        }

        [Browsable(false)]
        public double LowerValue
        {
            get
            {
                return GetLowerValue();
            }
            [param: In]
            set
            {
                SetLowerValue(value);
            }
        }

        [Browsable(false)]
        public double Value
        {
            get
            {
                return GetValue();
            }
            [param: In]
            set
            {
                SetValue(value);
            }
        }

        [Browsable(false)]
        public double HigherValue
        {
            get
            {
                return GetHigherValue();
            }
            [param: In]
            set
            {
                SetHigherValue(value);
            }
        }

        [Browsable(false)]
        public string Units
        {
            get
            {
                return GetUnits();
            }
            [param: In]
            set
            {
                SetUnits(value);
            }
        }

        [Browsable(false)]
        public string UserComments
        {
            get
            {
                return GetUserComments();
            }
            [param: In]
            set
            {
                SetUserComments(value);
            }
        }

        [Browsable(false)]
        public bool LowerValueExists
        {
            get
            {
                return GetLowerValueExists();
            }
            [param: In]
            set
            {
                SetLowerValueExists(value);
            }
        }

        [Browsable(false)]
        public bool ValueExists
        {
            get
            {
                return GetValueExists();
            }
            [param: In]
            set
            {
                SetValueExists(value);
            }
        }

        [Browsable(false)]
        public bool HigherValueExists
        {
            get
            {
                return GetHigherValueExists();
            }
            [param: In]
            set
            {
                SetHigherValueExists(value);
            }
        }

        [Browsable(false)]
        public bool PrintUserComments
        {
            get
            {
                return GetPrintUserComments();
            }
            [param: In]
            set
            {
                SetPrintUserComments(value);
            }
        }

        [Browsable(false)]
        public bool Selected
        {
            get
            {
                return GetSelected();
            }
            [param: In]
            set
            {
                SetSelected(value);
            }
        }
        /// <summary>
        /// Finds the term child on first use by looking up the id "term" under this model, then
        /// caches it. A null result is not cached, so the lookup repeats on every later call until
        /// it succeeds. A child of another type under that id makes the cast throw
        /// InvalidCastException. Every accessor below follows this pattern, and each id must stay
        /// identical to the one the registering constructor uses, or models built by the other
        /// constructors lose that value.
        /// </summary>
        internal TStrMd GetTermMd()
        {
            if (this.FTermMd == null)
            {
                this.FTermMd = (TStrMd)base.GetModelWithAddress(new TAddress("", "term", default(TAddress.ce)));
            }
            return this.FTermMd;
        }

        internal TStrMd GetNameMd()
        {
            if (this.FNameMd == null)
            {
                this.FNameMd = (TStrMd)base.GetModelWithAddress(new TAddress("", "name", default(TAddress.ce)));
            }
            return this.FNameMd;
        }

        internal TFloatMd GetValueMd()
        {
            if (this.FValueMd == null)
            {
                this.FValueMd = (TFloatMd)base.GetModelWithAddress(new TAddress("", "value", default(TAddress.ce)));
            }
            return this.FValueMd;
        }

        internal TFloatMd GetHigherValueMd()
        {
            if (this.FHigherValueMd == null)
            {
                this.FHigherValueMd = (TFloatMd)base.GetModelWithAddress(new TAddress("", "hi-value", default(TAddress.ce)));
            }
            return this.FHigherValueMd;
        }

        internal TFloatMd GetLowerValueMd()
        {
            if (this.FLowerValueMd == null)
            {
                this.FLowerValueMd = (TFloatMd)base.GetModelWithAddress(new TAddress("", "lo-value", default(TAddress.ce)));
            }
            return this.FLowerValueMd;
        }

        internal TBoolMd GetValueExistsMd()
        {
            if (this.FValueExistsMd == null)
            {
                this.FValueExistsMd = (TBoolMd)base.GetModelWithAddress(new TAddress("", "value-exist", default(TAddress.ce)));
            }
            return this.FValueExistsMd;
        }

        internal TBoolMd GetHigherValueExistsMd()
        {
            if (this.FHigherValueExistsMd == null)
            {
                this.FHigherValueExistsMd = (TBoolMd)base.GetModelWithAddress(new TAddress("", "hi-value-exist", default(TAddress.ce)));
            }
            return this.FHigherValueExistsMd;
        }

        /// <summary>
        /// The presence flags are separate boolean children, so a bound's number and whether it
        /// exists are stored independently; setting LowerValue or HigherValue leaves these flags
        /// untouched.
        /// </summary>
        internal TBoolMd GetLowerValueExistsMd()
        {
            if (this.FLowerValueExistsMd == null)
            {
                this.FLowerValueExistsMd = (TBoolMd)base.GetModelWithAddress(new TAddress("", "lo-value-exist", default(TAddress.ce)));
            }
            return this.FLowerValueExistsMd;
        }

        internal TStrMd GetUnitsMd()
        {
            if (this.FUnitsMd == null)
            {
                this.FUnitsMd = (TStrMd)base.GetModelWithAddress(new TAddress("", "units", default(TAddress.ce)));
            }
            return this.FUnitsMd;
        }

        internal TStrMd GetUserCommentsMd()
        {
            if (this.FUserCommentsMd == null)
            {
                this.FUserCommentsMd = (TStrMd)base.GetModelWithAddress(new TAddress("", "user-comts", default(TAddress.ce)));
            }
            return this.FUserCommentsMd;
        }

        internal TBoolMd GetPrintUserCommentsMd()
        {
            if (this.FPrintUserCommentsMd == null)
            {
                this.FPrintUserCommentsMd = (TBoolMd)base.GetModelWithAddress(new TAddress("", "prt-user-comts", default(TAddress.ce)));
            }
            return this.FPrintUserCommentsMd;
        }

        internal TBoolMd GetSelectedMd()
        {
            if (this.FSelectedMd == null)
            {
                this.FSelectedMd = (TBoolMd)base.GetModelWithAddress(new TAddress("", "sel", default(TAddress.ce)));
            }
            return this.FSelectedMd;
        }

        /// <summary>
        /// Returns the term child's value, or an empty string when no term child can be found, so a
        /// missing child reads as empty instead of failing. GetName, GetUnits and GetUserComments
        /// follow the same rule.
        /// </summary>
        internal string GetTerm()
        {
            string Result;
            // GetTermMd is called twice here: when the child is missing, both calls repeat the
            // address lookup; once it is cached, both return the same field.
            if (this.GetTermMd() != null)
            {
                Result = this.GetTermMd().Value;
            }
            else
            {
                Result = "";
            }
            return Result;
        }

        internal string GetName()
        {
            string Result;
            if (this.GetNameMd() != null)
            {
                Result = this.GetNameMd().Value;
            }
            else
            {
                Result = "";
            }
            return Result;
        }

        /// <summary>
        /// Gives 0.0 when the value child is missing, so 0.0 alone does not show whether a value is
        /// present; ValueExists is stored in its own child.
        /// </summary>
        internal double GetValue()
        {
            double Result;
            if (this.GetValueMd() != null)
            {
                Result = this.GetValueMd().Value;
            }
            else
            {
                Result = 0.0d;
            }
            return Result;
        }

        internal string GetUnits()
        {
            string Result;
            if (this.GetUnitsMd() != null)
            {
                Result = this.GetUnitsMd().Value;
            }
            else
            {
                Result = "";
            }
            return Result;
        }

        internal string GetUserComments()
        {
            string Result;
            if (this.GetUserCommentsMd() != null)
            {
                Result = this.GetUserCommentsMd().Value;
            }
            else
            {
                Result = "";
            }
            return Result;
        }

        /// <summary>
        /// A missing flag child reads as false, including this print flag, even though the
        /// registering constructor starts it at true.
        /// </summary>
        internal bool GetPrintUserComments()
        {
            bool Result;
            if (this.GetPrintUserCommentsMd() != null)
            {
                Result = this.GetPrintUserCommentsMd().Value;
            }
            else
            {
                Result = false;
            }
            return Result;
        }

        internal bool GetSelected()
        {
            bool Result;
            if (this.GetSelectedMd() != null)
            {
                Result = this.GetSelectedMd().Value;
            }
            else
            {
                Result = false;
            }
            return Result;
        }

        internal double GetHigherValue()
        {
            double Result;
            if (this.GetHigherValueMd() != null)
            {
                Result = this.GetHigherValueMd().Value;
            }
            else
            {
                Result = 0.0d;
            }
            return Result;
        }

        internal bool GetHigherValueExists()
        {
            bool Result;
            if (this.GetHigherValueExistsMd() != null)
            {
                Result = this.GetHigherValueExistsMd().Value;
            }
            else
            {
                Result = false;
            }
            return Result;
        }

        internal double GetLowerValue()
        {
            double Result;
            if (this.GetLowerValueMd() != null)
            {
                Result = this.GetLowerValueMd().Value;
            }
            else
            {
                Result = 0.0d;
            }
            return Result;
        }

        internal bool GetLowerValueExists()
        {
            bool Result;
            if (this.GetLowerValueExistsMd() != null)
            {
                Result = this.GetLowerValueExistsMd().Value;
            }
            else
            {
                Result = false;
            }
            return Result;
        }

        internal bool GetValueExists()
        {
            bool Result;
            if (this.GetValueExistsMd() != null)
            {
                Result = this.GetValueExistsMd().Value;
            }
            else
            {
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Setters write through to the child when one is found and otherwise drop the value
        /// without any error. None of them except SetValue notifies this model's observers.
        /// </summary>
        internal void SetTerm([In] string Value)
        {
            if (this.GetTermMd() != null)
            {
                this.GetTermMd().Value = Value;
            }
        }

        internal void SetName([In] string Value)
        {
            if (this.GetNameMd() != null)
            {
                this.GetNameMd().Value = Value;
            }
        }

        internal void SetUnits([In] string Value)
        {
            if (this.GetUnitsMd() != null)
            {
                this.GetUnitsMd().Value = Value;
            }
        }

        internal void SetUserComments([In] string Value)
        {
            if (this.GetUserCommentsMd() != null)
            {
                this.GetUserCommentsMd().Value = Value;
            }
        }

        /// <summary>
        /// Unlike the other setters, this one sends a message carrying this model's address to its
        /// observers, and it does so even when no value child was found and nothing was stored.
        /// </summary>
        internal void SetValue([In] double Value)
        {
            if (this.GetValueMd() != null)
            {
                this.GetValueMd().Value = Value;
            }
            base.NotifyObservers(new TObserverMessage(default(TObserverEvent), base.GetAddress(), ""));
        }

        internal void SetPrintUserComments([In] bool Value)
        {
            if (this.GetPrintUserCommentsMd() != null)
            {
                this.GetPrintUserCommentsMd().Value = Value;
            }
        }

        internal void SetSelected([In] bool Value)
        {
            if (this.GetSelectedMd() != null)
            {
                this.GetSelectedMd().Value = Value;
            }
        }

        internal void SetHigherValue([In] double Value)
        {
            if (this.GetHigherValueMd() != null)
            {
                this.GetHigherValueMd().Value = Value;
            }
        }

        internal void SetHigherValueExists([In] bool Value)
        {
            if (this.GetHigherValueExistsMd() != null)
            {
                this.GetHigherValueExistsMd().Value = Value;
            }
        }

        /// <summary>
        /// Setting a bound does not change LowerValueExists or HigherValueExists; a caller must set
        /// those separately to change whether the bound is marked present.
        /// </summary>
        internal void SetLowerValue([In] double Value)
        {
            if (this.GetLowerValueMd() != null)
            {
                this.GetLowerValueMd().Value = Value;
            }
        }

        internal void SetLowerValueExists([In] bool Value)
        {
            if (this.GetLowerValueExistsMd() != null)
            {
                this.GetLowerValueExistsMd().Value = Value;
            }
        }

        internal void SetValueExists([In] bool Value)
        {
            if (this.GetValueExistsMd() != null)
            {
                this.GetValueExistsMd().Value = Value;
            }
        }

        /// <summary>
        /// Builds a complete entry. Each of the twelve children is created under its fixed id,
        /// stored in its field so the accessors never need a lookup, and registered under this
        /// model with aModelManager. aTerm goes to the same base constructor that the one-string
        /// constructor gives Id, and it also becomes the term child's value.
        /// </summary>
        public TKeyRatioComparativeValueModel(TModelManager aModelManager, string aTerm, string aName, string aUnits, double aValue, double aLowerValue, double aHigherValue, bool aValueExists, bool aLowerValueExists, bool aHigherValueExists)
            : base(aTerm)
        {
            this.FTermMd = new TStrMd("term", aTerm);
            aModelManager.AddModel(this, this.FTermMd);
            this.FNameMd = new TStrMd("name", aName);
            aModelManager.AddModel(this, this.FNameMd);
            this.FValueMd = new TFloatMd("value", aValue);
            aModelManager.AddModel(this, this.FValueMd);
            this.FLowerValueMd = new TFloatMd("lo-value", aLowerValue);
            aModelManager.AddModel(this, this.FLowerValueMd);
            this.FHigherValueMd = new TFloatMd("hi-value", aHigherValue);
            aModelManager.AddModel(this, this.FHigherValueMd);
            this.FValueExistsMd = new TBoolMd("value-exist", aValueExists, true);
            aModelManager.AddModel(this, this.FValueExistsMd);
            this.FLowerValueExistsMd = new TBoolMd("lo-value-exist", aLowerValueExists, true);
            aModelManager.AddModel(this, this.FLowerValueExistsMd);
            this.FHigherValueExistsMd = new TBoolMd("hi-value-exist", aHigherValueExists, true);
            aModelManager.AddModel(this, this.FHigherValueExistsMd);
            this.FUnitsMd = new TStrMd("units", aUnits);
            aModelManager.AddModel(this, this.FUnitsMd);
            // User comments are not a constructor parameter and always start empty; printing them
            // starts enabled, and the selection flag starts cleared.
            this.FUserCommentsMd = new TStrMd("user-comts", "");
            aModelManager.AddModel(this, this.FUserCommentsMd);
            this.FPrintUserCommentsMd = new TBoolMd("prt-user-comts", true, true);
            aModelManager.AddModel(this, this.FPrintUserCommentsMd);
            this.FSelectedMd = new TBoolMd("sel", false, true);
            aModelManager.AddModel(this, this.FSelectedMd);
        }
        /// <summary>
        /// Keeps base.Dispose from running more than once through this override. The flag is set
        /// only after base.Dispose returns, so if it throws, the flag stays false and a later
        /// Dispose call tries again.
        /// </summary>
        public override void Dispose()
        {
            if (base.Disposed_ == false)
            {
                base.Dispose();
                base.Disposed_ = true;
            }
        }

        /// <summary>
        /// Messages delivered to this model as an observer are ignored.
        /// </summary>
        public void Changed(IObserverMessage Msg)
        {
        }

        /// <summary>
        /// Combines the Id with the runtime type name, so an Id of "abc" gives "abc
        /// [TKeyRatioComparativeValueModel]", and a subclass shows its own type name.
        /// </summary>
        public string GetObserverName()
        {
            return this.Id + " [" + this.GetType().Name + "]";
        }
        /// <summary>
        /// Runs the class constructor of KeyRatioComparativeValueModelUnit.Units before this type
        /// is first used, so that class's static initialisation has already happened.
        /// </summary>
        static TKeyRatioComparativeValueModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioComparativeValueModelUnit.Units.KeyRatioComparativeValueModelUnit).TypeHandle);
        }

        /// <summary>
        /// This constructor and the ones below create no children. Every Get...Md accessor must
        /// then find its child by id through GetModelWithAddress; if none is found, the properties
        /// read as empty, zero or false and writes are dropped.
        /// </summary>
        public TKeyRatioComparativeValueModel([In] string Id)
            : base(Id)
        {
        }

        public TKeyRatioComparativeValueModel([In] string Id, [In] string Caption)
            : base(Id, Caption)
        {
        }

        /// <summary>
        /// Passes the XML node, the file version and the extra argument straight to the base
        /// constructor. This type adds nothing here, and its child references stay null until an
        /// accessor resolves them.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TKeyRatioComparativeValueModel(IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(default(TMd.__n61fe8b8c67aa6043a72eb7fa))] TMd.__n61fe8b8c67aa6043a72eb7fa aElements)
            : base(ModelElement, FileVersion, aElements)
        {
        }

        /// <summary>
        /// Also leaves every child reference unresolved until first access.
        /// </summary>
        public TKeyRatioComparativeValueModel()
        {
        }
    }
}
