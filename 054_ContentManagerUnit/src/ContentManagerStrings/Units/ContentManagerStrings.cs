/*
 * Declares four resource key constants, each in the form "ContentManagerStrings:" followed by the
 * constant's own name, and each marked with TResourceKeyString.
 */
using Borland.Delphi;

namespace ContentManagerStrings.Units
{
    public sealed class ContentManagerStrings
    {
        [TResourceKeyString()]
        public const string cCodeDoesNotExist = "ContentManagerStrings:cCodeDoesNotExist";
        [TResourceKeyString()]
        public const string cIndexDoesNotExist = "ContentManagerStrings:cIndexDoesNotExist";
        [TResourceKeyString()]
        public const string cCaseChildIndexException = "ContentManagerStrings:cCaseChildIndexException";
        [TResourceKeyString()]
        public const string cNotACaseException = "ContentManagerStrings:cNotACaseException";
    }
}
