/*
 * Keeps running totals of confirmed, corrected and estimated errors for two kinds of error,
 * deviation and classification. It turns these totals into remaining errors, overall totals and
 * margins against an acceptable limit. AddError records single findings, while Add and Sub merge
 * or remove a whole other sum field by field. The read-only properties store nothing: each read
 * recomputes its value from the fields through the internal Get methods. Every sum or difference
 * is checked for infinity or NaN and raises OverflowException before it is stored, but fields
 * already written earlier in the same call keep their new values.
 */
using Borland.Delphi;
using System;

namespace MvWorkPaperUnit
{
    [TUnitNameAttribute("MvWorkPaperUnit")]
    public class TErrorNotationSum
    {
        /// <summary>
        /// The five counters are public and start at zero. They are doubles, so fractional or
        /// negative counts are accepted and flow into every derived value.
        /// </summary>
        public double ConfirmedErrorDeviation;
        public double ConfirmedErrorClassification;
        public double CorrectedErrorDeviation;
        public double CorrectedErrorClassification;
        public double EstimatedErrorDeviation;

        /// <summary>
        /// Remaining classification errors are the confirmed ones minus those marked corrected; for
        /// example, 4 confirmed and 3 corrected leave 1.
        /// </summary>
        internal double GetClassificationErrorsAfterCorrection()
        {
            double value = ConfirmedErrorClassification - CorrectedErrorClassification;
            if (Double.IsInfinity(value) || Double.IsNaN(value))
                throw new OverflowException();
            return value;
        }

        /// <summary>
        /// Classification has no estimated part, so its total is just the count that remains after
        /// correction.
        /// </summary>
        internal double GetClassificationTotalError()
        {
            return ClassificationErrorsAfterCorrection;
        }

        internal double GetDeviationErrorsAfterCorrection()
        {
            double value = ConfirmedErrorDeviation - CorrectedErrorDeviation;
            if (Double.IsInfinity(value) || Double.IsNaN(value))
                throw new OverflowException();
            return value;
        }

        /// <summary>
        /// The deviation total adds the estimated deviation to the remaining confirmed deviation.
        /// With ConfirmedErrorDeviation 5, CorrectedErrorDeviation 3 and EstimatedErrorDeviation
        /// 1.5 it gives 3.5. Only Add and Sub change EstimatedErrorDeviation; AddError does not.
        /// </summary>
        internal double GetDeviationTotalError()
        {
            double value = EstimatedErrorDeviation + DeviationErrorsAfterCorrection;
            if (Double.IsInfinity(value) || Double.IsNaN(value))
                throw new OverflowException();
            return value;
        }

        /// <summary>
        /// Both counts are always added to the confirmed totals. When aCorrected is true they are
        /// also added to the corrected totals, so a corrected finding leaves the after-correction
        /// values as they were. Example: AddError(true, 3, 1) then AddError(false, 2, 0) gives
        /// confirmed deviation 5, corrected deviation 3, and 2 deviation errors after correction.
        /// </summary>
        public void AddError(Boolean aCorrected, double aDeviationErrorCount, double
            aClassificationErrorCount)
        {
            double confirmedDeviation = ConfirmedErrorDeviation + aDeviationErrorCount;
            if (Double.IsInfinity(confirmedDeviation) || Double.IsNaN(confirmedDeviation))
                throw new OverflowException();
            ConfirmedErrorDeviation = confirmedDeviation;
            if (aCorrected) {
                double correctedDeviation = CorrectedErrorDeviation + aDeviationErrorCount;
                if (Double.IsInfinity(correctedDeviation) || Double.IsNaN(correctedDeviation))
                    throw new OverflowException();
                CorrectedErrorDeviation = correctedDeviation;
            }
            double confirmedClassification = ConfirmedErrorClassification + aClassificationErrorCount;
            if (Double.IsInfinity(confirmedClassification) || Double.IsNaN(confirmedClassification))
                throw new OverflowException();
            ConfirmedErrorClassification = confirmedClassification;
            if (aCorrected) {
                double correctedClassification = CorrectedErrorClassification + aClassificationErrorCount;
                if (Double.IsInfinity(correctedClassification) || Double.IsNaN(correctedClassification))
                    throw new OverflowException();
                CorrectedErrorClassification = correctedClassification;
            }
        }

        /// <summary>
        /// Adds all five fields of Sum, including the estimated deviation, so totals and margins of
        /// merged sums stay additive. Sum must not be null, and passing this instance itself
        /// doubles every field.
        /// </summary>
        public void Add([System.Runtime.InteropServices.In] TErrorNotationSum Sum)
        {
            double confirmedDeviation = ConfirmedErrorDeviation + Sum.ConfirmedErrorDeviation;
            if (Double.IsInfinity(confirmedDeviation) || Double.IsNaN(confirmedDeviation))
                throw new OverflowException();
            ConfirmedErrorDeviation = confirmedDeviation;
            double confirmedClassification = ConfirmedErrorClassification
                + Sum.ConfirmedErrorClassification;
            if (Double.IsInfinity(confirmedClassification) || Double.IsNaN(confirmedClassification))
                throw new OverflowException();
            ConfirmedErrorClassification = confirmedClassification;
            double correctedDeviation = CorrectedErrorDeviation + Sum.CorrectedErrorDeviation;
            if (Double.IsInfinity(correctedDeviation) || Double.IsNaN(correctedDeviation))
                throw new OverflowException();
            CorrectedErrorDeviation = correctedDeviation;
            double correctedClassification = CorrectedErrorClassification
                + Sum.CorrectedErrorClassification;
            if (Double.IsInfinity(correctedClassification) || Double.IsNaN(correctedClassification))
                throw new OverflowException();
            CorrectedErrorClassification = correctedClassification;
            double estimatedDeviation = EstimatedErrorDeviation + Sum.EstimatedErrorDeviation;
            if (Double.IsInfinity(estimatedDeviation) || Double.IsNaN(estimatedDeviation))
                throw new OverflowException();
            EstimatedErrorDeviation = estimatedDeviation;
        }

        /// <summary>
        /// Mirrors Add by subtracting each field of Sum, so Add(x) followed by Sub(x) restores the
        /// previous values up to floating-point rounding.
        /// </summary>
        public void Sub([System.Runtime.InteropServices.In] TErrorNotationSum Sum)
        {
            double confirmedDeviation = ConfirmedErrorDeviation - Sum.ConfirmedErrorDeviation;
            if (Double.IsInfinity(confirmedDeviation) || Double.IsNaN(confirmedDeviation))
                throw new OverflowException();
            ConfirmedErrorDeviation = confirmedDeviation;
            double confirmedClassification = ConfirmedErrorClassification
                - Sum.ConfirmedErrorClassification;
            if (Double.IsInfinity(confirmedClassification) || Double.IsNaN(confirmedClassification))
                throw new OverflowException();
            ConfirmedErrorClassification = confirmedClassification;
            double correctedDeviation = CorrectedErrorDeviation - Sum.CorrectedErrorDeviation;
            if (Double.IsInfinity(correctedDeviation) || Double.IsNaN(correctedDeviation))
                throw new OverflowException();
            CorrectedErrorDeviation = correctedDeviation;
            double correctedClassification = CorrectedErrorClassification
                - Sum.CorrectedErrorClassification;
            if (Double.IsInfinity(correctedClassification) || Double.IsNaN(correctedClassification))
                throw new OverflowException();
            CorrectedErrorClassification = correctedClassification;
            double estimatedDeviation = EstimatedErrorDeviation - Sum.EstimatedErrorDeviation;
            if (Double.IsInfinity(estimatedDeviation) || Double.IsNaN(estimatedDeviation))
                throw new OverflowException();
            EstimatedErrorDeviation = estimatedDeviation;
        }

        /// <summary>
        /// The margin is the acceptable error minus the absolute classification total, so a
        /// negative total counts like a positive one. With AcceptableError 5 and a total of -2 the
        /// margin is 3. A negative result means the limit is exceeded.
        /// </summary>
        public double GetClassificationMargin(double AcceptableError)
        {
            double margin = AcceptableError - Math.Abs(ClassificationTotalError);
            if (Double.IsInfinity(margin) || Double.IsNaN(margin))
                throw new OverflowException();
            return margin;
        }

        /// <summary>
        /// Applies the same rule to DeviationTotalError: AcceptableError 5 and a total of 3.5 give
        /// a margin of 1.5.
        /// </summary>
        public double GetDeviationMargin(double AcceptableError)
        {
            double margin = AcceptableError - Math.Abs(DeviationTotalError);
            if (Double.IsInfinity(margin) || Double.IsNaN(margin))
                throw new OverflowException();
            return margin;
        }

        /// <summary>
        /// Takes two margins, such as those from GetDeviationMargin and GetClassificationMargin,
        /// and picks a label by their signs. A margin of exactly zero counts as within the limit.
        /// </summary>
        public static String GetMarginText(double DeviationError, double
            ClassificationError)
        {
            // When both margins are within the limit, the plain margin label is returned; when
            // both are negative, the label for both limits is returned. Otherwise the label names
            // whichever single limit is negative, deviation or classification.
            if (DeviationError >= 0 && ClassificationError >= 0)
                return "Marginal:";
            else if (DeviationError < 0 && ClassificationError < 0)
                return "Gräns Gränserna har överskridits";
            else if (DeviationError < 0)
                return "Gräns för resultatfel överskriden";
            else
                return "Gräns för klassificeringsfel överskriden";
        }

        /// <summary>
        /// These properties are hidden from property browsers. Each read recomputes its value from
        /// the current fields and can throw OverflowException.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public double ClassificationErrorsAfterCorrection
        {
            get
            {
                return GetClassificationErrorsAfterCorrection();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double DeviationErrorsAfterCorrection
        {
            get
            {
                return GetDeviationErrorsAfterCorrection();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double ClassificationTotalError
        {
            get
            {
                return GetClassificationTotalError();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public double DeviationTotalError
        {
            get
            {
                return GetDeviationTotalError();
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public System.Object FieldAddress([System.Runtime.InteropServices.In] String AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref System.Object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
