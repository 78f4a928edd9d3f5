namespace AuditAppUnit.Units
{
    public sealed class AuditAppUnit
    {
        public const string AuditBaseId = "RE";
        public const string mdFShareGuid = "shareguid";
        public const string mdFBUPerson_Id = "buPersonid";
        public const string mdFBUPeriod_Id = "buPeriodid";
        public const string mdFBUService_Id = "buServiceid";
        public const string mdFISLocked = "FISLocked";
        public const string mdFISLockedDate = "FISLockedDate";
        public const string mdVisualVerNo = "VisualVerNo";
        public const string mdCompileLang = "CompileLang";
        /// <summary>
        /// Appended to a document's file name to mark the session lock file, so the suffix must
        /// stay the same for every running instance to see the same lock.
        /// </summary>
        public const string SessionLockExt = "~L~";
        public const string TLastPagevisited = "LastPageVisited";
        public const string TLastFilevisited = "LastFileVisited";
        public const string AppStructureVersion = "2006.1.0";

        /// <summary>
        /// Held statically so any unit can reach the running application and main window without
        /// passing them along.
        /// </summary>
        public static TAuditApp AuditApp;
        public static MainFormInterface.IMainForm NewMainForm;
    }
}
