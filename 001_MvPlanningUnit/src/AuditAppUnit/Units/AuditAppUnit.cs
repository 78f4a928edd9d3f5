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

        /// <summary>
        /// The unit's initialization: the Mv date edits read what the user types by the program's date rules
        /// (TReDateFormatHandler), from the program's start. Registering writes 015's handler after 015's own
        /// initialization has set its default (StrToDate in the machine's format).
        /// </summary>
        static AuditAppUnit()
        {
            global::MvModelViewControlsUnit.TDateMvEdit.RegisterDateFormatHandler(global::MvModelViewControlsUnit.TDateMvEdit.__na2ee01cc3914c06d04b813ca.__nb235c1e93c71e7796b98d39c, new TReDateFormatHandler());
        }
    }
}
