using Borland.Delphi;
using AccountRowManagerTypes;
using CustomVisualRows;

namespace CustomRuntimeVisualRows
{
    //Summation that is used in the calculation of RoundRow values
    //Can be used for postsetting of all types to give them a different basis or something
    //like that
    public abstract class TCustomSummation : System.IDisposable
    {
        internal TCustomRuntimeVisualRowManager FRowManager;
        internal TARMValues FNonBookedValue;
        internal TOptionalCalculateSumList FOptionalSummation;
        protected internal bool Disposed_;

        public abstract void Summation();

        protected internal void SumRow(TCustomVisualDataRow aRow, TCalculateSum CalculateSum)
        {
            FRowManager.SumRow(aRow, CalculateSum, FOptionalSummation);
        }

        protected internal void SetRoundRowDiff(TARMValues aValues)
        {
            FRowManager.SetRoundRowDiff(aValues);
        }

        protected internal void ResetRoundRowDiff()
        {
            FRowManager.ResetRoundRowDiff();
        }

        //Function checks if any of the rowmanagers in the list has any roundrows on it
        protected internal bool HasRoundRow()
        {
            //Check if documentsetting says it has roundrows
            bool Result = FRowManager.DataRowManager.UseRoundRow;
            if (Result)
            {
                //Check whether there is a roundrow on any rowmanager
                for (int i = 0; i <= FRowManager.RoundRowCount - 1; i++)
                {
                    // Once Result is true, the || keeps it true, so after the loop the result is
                    // true whenever UseRoundRow is set, whether or not get_RoundRow returns
                    // non-null.
                    Result = Result || FRowManager.get_RoundRow(i) != null;
                }
            }
            return Result;
        }

        public TCustomSummation()
        {
            // Starts with an empty values array rather than null, so NonBookedValue can be read
            // and freed before any summation has run.
            FNonBookedValue = new TARMValues(new Currency[0]);
            FOptionalSummation = new TOptionalCalculateSumList();
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FNonBookedValue.Free();
                // The optional summation list is disposed here, which also frees every calculation
                // that was added to it.
                FOptionalSummation.Dispose();
                Disposed_ = true;
            }
        }

        public TCustomRuntimeVisualRowManager RowManager
        {
            get { return FRowManager; }
            set { FRowManager = value; }
        }

        public TARMValues NonBookedValue
        {
            get { return FNonBookedValue; }
        }

        public TOptionalCalculateSumList OptionalSummation
        {
            get { return FOptionalSummation; }
        }
    }
}
