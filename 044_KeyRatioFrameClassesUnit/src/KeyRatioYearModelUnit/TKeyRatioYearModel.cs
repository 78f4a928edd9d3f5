/*
 * Models one year of a term as two child models: a float at "value" and a string at "user-comts".
 * Each child is looked up by address on first use and cached in a field. The value model's Lock
 * flag serves as the calculation override, and clearing it recalculates the value through the
 * owning calculated-value model. HasValue reports whether the year counts as having a value,
 * judged either by the Defined flag or by the value being nonzero.
 */
using System;
using Borland.Delphi;
using MvModelUnit;
using Borland.Vcl;

namespace KeyRatioYearModelUnit
{
    [global::Borland.Delphi.TUnitNameAttribute("KeyRatioYearModelUnit")]
    public partial class TKeyRatioYearModel : global::MvModelUnit.TMd
    {
        /// <summary>
        /// Cached child models, null until the matching getter first looks them up.
        /// </summary>
        internal global::MvModelUnit.TFloatMd FValueMd;
        internal global::MvModelUnit.TStrMd FUserCommentsMd;
        
        /// <summary>
        /// Resolves the "value" child once and reuses that reference afterwards.
        /// </summary>
        internal global::MvModelUnit.TFloatMd GetValueMd()

        {
            if ( FValueMd == null)
            {
                FValueMd = ((global::MvModelUnit.TFloatMd)(this.GetModelWithAddress("value")));
            }
            return FValueMd;
        }
        
        
        internal global::MvModelUnit.TStrMd GetUserCommentsMd()

        {
            if ( FUserCommentsMd == null)
            {
                FUserCommentsMd = ((global::MvModelUnit.TStrMd)(this.GetModelWithAddress("user-comts")));
            }
            return FUserCommentsMd;
        }
        
        
        internal double GetValue()

        {

            return GetValueMd().Value;
        }
        
        
        internal bool GetCalculationOverride()

        {

            return GetValueMd().Lock;
        }
        
        
        internal string GetUserComments()

        {

            return GetUserCommentsMd().Value;
        }
        
        
        internal void SetValue(double Value)

        {
            GetValueMd().Value = Value;
        }

        /// <summary>
        /// Acts only on a real change of state. Turning the override off recalculates this year at
        /// once: the year's position in its owning list is used as the year index, and the list's
        /// owner must be a TKeyRatioCalculatedValueModel or the cast fails. Turning the override on
        /// keeps the current value.
        /// </summary>
        internal void SetCalculationOverride(bool Value)

        {

            if (GetValueMd().Lock != Value)
            {

                GetValueMd().Lock = Value;
                if (!Value)
                {
                    this.Value = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.Owner.Owner)).Calculate(Owner.IndexOf(this), false);
                }
            }
        }

        internal void SetUserComments(string Value)

        {
            GetUserCommentsMd().Value = Value;
        }


        /// <summary>
        /// Builds a new year whose value starts at DefaultValue and whose comment is empty.
        /// </summary>
        public TKeyRatioYearModel(double DefaultValue)
            : base("year")
        {
            AddModel(new global::MvModelUnit.TFloatMd("value", DefaultValue), true);
            AddModel(new global::MvModelUnit.TStrMd("user-comts", ""), true);
        }

        [global::Borland.Delphi.TIdentifierAttribute("CreateXml")]
        public TKeyRatioYearModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [global::System.Runtime.InteropServices.OptionalAttribute, global::System.Runtime.InteropServices.DefaultParameterValueAttribute(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Mode)
            : base(ModelElement, FileVersion, Mode)
        {
        }

        /// <summary>
        /// With ZeroNotAValue true, only a nonzero value counts, so a defined 0 returns false;
        /// otherwise the float model's Defined flag decides.
        /// </summary>
        public bool HasValue( [global::System.Runtime.InteropServices.OptionalAttribute, global::System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool  ZeroNotAValue) 
        {
            bool result ;
            if (ZeroNotAValue)
            {
                result = GetValueMd().Value != 0 ;
            }
            else
            {
                result = GetValueMd().Defined;
            }
            return result;
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public double Value
        {
            set
            {
                SetValue(value);
            }
            get
            {
                return GetValue();
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public bool CalculationOverride
        {
            set
            {
                SetCalculationOverride(value);
            }
            get
            {
                return GetCalculationOverride();
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string UserComments
        {
            set
            {
                SetUserComments(value);
            }
            get
            {
                return GetUserComments();
            }
        }


        /// <summary>
        /// Forces the unit's class constructor to run before this type is used.
        /// </summary>
        static TKeyRatioYearModel()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioYearModelUnit.Units.KeyRatioYearModelUnit).TypeHandle);
        }
    }
}
