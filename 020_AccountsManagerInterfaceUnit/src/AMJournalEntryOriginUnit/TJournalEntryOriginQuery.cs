/*
 * Describes which journal entry origins to read and produces the SQL text for reading them. The
 * filters are a unique id (-1 means none), an application id (ignored when empty), and a
 * description. The description only counts as given once it has been set, which is recorded in a
 * flag set, so even an empty description can act as a filter. GetCommandText joins the given
 * filters into a WHERE clause and appends an ORDER BY from GetOrderByCommandText only when neither
 * the id nor the application id is used. Each property goes through an explicit interface member
 * that forwards to an internal accessor.
 */
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;

namespace AMJournalEntryOriginUnit
{
    public partial class TJournalEntryOriginQuery : IJournalEntryOriginQuery, IGetInstance
    {
        internal int FJournalEntryOriginUniqueId;
        internal string FApplicationId;
        internal string FDescription;
        /// <summary>
        /// Read only by GetOrderByCommandText, together with FSortDirection.
        /// </summary>
        internal TJournalEntryOriginSortOrder FSortOrder;
        internal TSortDirection FSortDirection;
        /// <summary>
        /// Flag set marking which optional filters were supplied. Only SetDescription adds a flag
        /// here, and nothing in this class clears it.
        /// </summary>
        internal TGivenJournalEntryOriginQueryParameters FGivenParameters;

        internal int GetJournalEntryOriginUniqueId()
        {
            return FJournalEntryOriginUniqueId;
        }

        int IJournalEntryOriginQuery.GetJournalEntryOriginUniqueId()
        {
            return GetJournalEntryOriginUniqueId();
        }

        internal void SetJournalEntryOriginUniqueId(int AJournalEntryOriginUniqueId)
        {
            FJournalEntryOriginUniqueId = AJournalEntryOriginUniqueId;
        }

        void IJournalEntryOriginQuery.SetJournalEntryOriginUniqueId(int AJournalEntryOriginUniqueId)
        {
            SetJournalEntryOriginUniqueId(AJournalEntryOriginUniqueId);
        }

        internal string GetApplicationId()
        {
            return FApplicationId;
        }

        string IJournalEntryOriginQuery.GetApplicationId()
        {
            return GetApplicationId();
        }

        internal void SetApplicationId(string AApplicationId)
        {
            FApplicationId = AApplicationId;
        }

        void IJournalEntryOriginQuery.SetApplicationId(string AApplicationId)
        {
            SetApplicationId(AApplicationId);
        }

        internal string GetDescription()
        {
            return FDescription;
        }

        string IJournalEntryOriginQuery.GetDescription()
        {
            return GetDescription();
        }

        internal void SetDescription(string ADescription)
        {
            FDescription = ADescription;
            // The flag, not the text, decides filtering, so setting "" still produces a
            // Description = '' condition.
            FGivenParameters |= TGivenJournalEntryOriginQueryParameters.gjeoqpDescription;
        }

        void IJournalEntryOriginQuery.SetDescription(string ADescription)
        {
            SetDescription(ADescription);
        }

        internal TJournalEntryOriginSortOrder GetSortOrder()
        {
            return FSortOrder;
        }

        TJournalEntryOriginSortOrder IJournalEntryOriginQuery.GetSortOrder()
        {
            return GetSortOrder();
        }

        internal void SetSortOrder(TJournalEntryOriginSortOrder value)
        {
            FSortOrder = value;
        }

        void IJournalEntryOriginQuery.SetSortOrder(TJournalEntryOriginSortOrder value)
        {
            SetSortOrder(value);
        }

        internal TSortDirection GetSortDirection()
        {
            return FSortDirection;
        }

        TSortDirection IJournalEntryOriginQuery.GetSortDirection()
        {
            return GetSortDirection();
        }

        internal void SetSortDirection(TSortDirection value)
        {
            FSortDirection = value;
        }

        void IJournalEntryOriginQuery.SetSortDirection(TSortDirection value)
        {
            SetSortDirection(value);
        }

        internal object GetInstance()
        {
            return this;
        }

        object IGetInstance.GetInstance()
        {
            return GetInstance();
        }

        internal string GetCommandText()
        {
            string result = "SELECT * FROM JournalEntryOrigins";
            // Tests the same three conditions as the ifs below, so " WHERE " is never appended
            // with nothing after it.
            if (FJournalEntryOriginUniqueId != -1 ||
                !string.IsNullOrEmpty(FApplicationId) ||
                    ((FGivenParameters &
                        TGivenJournalEntryOriginQueryParameters.gjeoqpDescription) != 0))
            {
                // Shared by ref across the AddToSqlString calls so the helper can track whether a
                // condition is the first one.
                bool FirstAddition = true;
                string WhereString = "";

                if (FJournalEntryOriginUniqueId != -1)
                    WhereString = TMiscRoutines.AddToSqlString(WhereString, SysUtils.Format("UniqueId = %d", new object[] { FJournalEntryOriginUniqueId }), ref FirstAddition);

                if (!string.IsNullOrEmpty(FApplicationId))
                    WhereString = TMiscRoutines.AddToSqlString(WhereString, SysUtils.Format("ApplicationId = %s", new object[] { SysUtils.QuotedStr(FApplicationId) }), ref FirstAddition);

                if ((FGivenParameters & TGivenJournalEntryOriginQueryParameters.gjeoqpDescription) != 0)
                    WhereString = TMiscRoutines.AddToSqlString(WhereString, SysUtils.Format("Description = %s", new object[] { SysUtils.QuotedStr(FDescription) }), ref FirstAddition);

                result = result + " WHERE " + WhereString;
            }
            // A query by id or by application id gets no ORDER BY. Only description-only or
            // unfiltered queries are sorted, and every result ends with ";".
            if (FJournalEntryOriginUniqueId != -1 || !string.IsNullOrEmpty(FApplicationId))
                result += ";";
            else
                result = result + GetOrderByCommandText() + ";";
            return result;
        }

        /// <summary>
        /// Returns either "" or an ORDER BY fragment with a leading space, so it can be appended
        /// straight after the table name or the WHERE clause.
        /// </summary>
        internal string GetOrderByCommandText()
        {
            string result;
            if (FSortOrder != TJournalEntryOriginSortOrder.jeosoUnspecified)
            {
                switch (FSortOrder)
                {
                    // Each template keeps a %s slot that is filled with the sort direction below.
                    case TJournalEntryOriginSortOrder.jeosoUniqueId: result = " ORDER BY JournalEntryOrigins.UniqueId %s"; break;
                    case TJournalEntryOriginSortOrder.jeosoApplicationId: result = " ORDER BY ApplicationId %s"; break;
                    case TJournalEntryOriginSortOrder.jeosoDescription: result = " ORDER BY Description %s"; break;
                    // An unknown sort order gives "", and Format leaves it empty.
                    default: result = ""; break;
                }

                // Only sdDescending writes DESC; any other direction fills the slot with "".
                // Example: jeosoApplicationId with sdDescending gives " ORDER BY ApplicationId
                // DESC", and with ascending it gives " ORDER BY ApplicationId " with a trailing
                // space.
                if (FSortDirection == TSortDirection.sdDescending)
                    result = SysUtils.Format(result, new object[] { "DESC" });
                else
                    result = SysUtils.Format(result, new object[] { "" });
            }
            else
                result = "";
            return result;
        }

        public TJournalEntryOriginQuery()
        {
            // Only the id needs a sentinel, because the application id is tested for emptiness and
            // the description through FGivenParameters.
            FJournalEntryOriginUniqueId = -1;
        }

        /// <summary>
        /// Casts through IGetInstance, so the argument must wrap an instance of this class.
        /// </summary>
        public static TJournalEntryOriginQuery GetInstance(IJournalEntryOriginQuery JournalEntryOriginQuery)
        {
            return (TJournalEntryOriginQuery)((IGetInstance)JournalEntryOriginQuery).GetInstance();
        }
    }
}
