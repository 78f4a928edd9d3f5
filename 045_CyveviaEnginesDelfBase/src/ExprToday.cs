namespace Cyvevia.Engines.Delf.Base
{
    /// <summary>Today: Returns the current date.</summary>
    /// <returns>Current date.</returns>

    public class ExprToday : Expr
    {
        /// <summary>The current date</summary>
        internal static ValueDate today;

        /// <summary>Create a new Today expression.</summary>
        public ExprToday()
        {
            // The date is first computed by the constructor and shared by all instances;
            // eval refreshes it so it advances past midnight.
            if (today == null)
            {
                System.Globalization.Calendar cal = new System.Globalization.GregorianCalendar();

                // Fields 1, 2 and 5 are read as year, month and day; the month is shifted by one.
                ExprToday.today = ValueDate.New(SupportClass.CalendarManager.manager
                          .Get(cal, 1),
                                   SupportClass.CalendarManager.manager
                          .Get(cal, 2) + 1,
                          // MaskedDate starts from 1, the calendar month from 0
                                   SupportClass.CalendarManager.manager
                          .Get(cal, 5));
            }
        }

        /// <summary>Get the current date.</summary>
        /// <param name="env">The DELF environment.</param>
        /// <returns>The value.</returns>
        public override Value eval(Env env)
        {
            // Returns the date at evaluation time.
            System.Globalization.Calendar cal = new System.Globalization.GregorianCalendar();
            ExprToday.today = ValueDate.New(SupportClass.CalendarManager.manager.Get(cal, 1),
                                   SupportClass.CalendarManager.manager.Get(cal, 2) + 1,
                                   SupportClass.CalendarManager.manager.Get(cal, 5));
            return today;
        }
    }
}
