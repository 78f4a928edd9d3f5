// Log's level and type constants under the names InfoViewModel uses (a detail message opening a constructor).
using LogNetUnit;

namespace WeltaTix.Classes
{
    public partial class Log
    {
        public const TLogLevel LogLevel__Detail = TLogLevel.llFull;
        public const TLogType LogType__Start = TLogType.ltInfo;
    }
}
