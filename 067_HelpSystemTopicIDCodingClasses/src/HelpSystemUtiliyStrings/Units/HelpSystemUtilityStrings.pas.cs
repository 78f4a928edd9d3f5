/*
 * Declares resource key constants for messages about help files and the help system, and a static
 * constructor that forces this unit's and the System unit's class constructors to run before an
 * empty initialization hook.
 */
using Borland.Delphi;
using System.Runtime;

namespace HelpSystemUtiliyStrings.Units
{
    public sealed class HelpSystemUtiliyStrings
    {
        /// <summary>
        /// Each value is the unit name, a colon and the constant's own name, a key marked by
        /// TResourceKeyString rather than the message text itself.
        /// </summary>
        [TResourceKeyString]
        public const string rsHelpFileDoesNotContainID = @"HelpSystemUtiliyStrings:rsHelpFileDoesNotContainID";

        [TResourceKeyString]
        public const string rsHelpFileNotFound = @"HelpSystemUtiliyStrings:rsHelpFileNotFound";

        [TResourceKeyString]
        public const string rsHelpSystemNotLoaded = @"HelpSystemUtiliyStrings:rsHelpSystemNotLoaded";

        [TResourceKeyString]
        public const string rsHelpSystemCannotBeLoaded = @"HelpSystemUtiliyStrings:rsHelpSystemCannotBeLoaded";

        [TResourceKeyString]
        public const string rsHelpSystemArrFileNotReadable = @"HelpSystemUtiliyStrings:rsHelpSystemArrFileNotReadable";

        static HelpSystemUtiliyStrings()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUtiliyStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            initialization();
        }

        static public void initialization()
        {
        }
    };
}
