/*
 * Unit-level class for the view-commands unit. Its static constructor runs Initialization, which
 * has an empty body, once before the class is first used. A nested private class declares static
 * fields of the command enum, the owner interface and TDocGenViewCommands.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using TreeNodeDataUnit.Units;
using NjXMLAddressManagerUnit.Units;
using NjXMLStyleManagerUnit.Units;
using DocumentGeneratorTypes.Units;
using TreeNodeHeadFootGroupDataUnit.Units;
using AddGroupFormUnit.Units;
using AddNodeFormUnit.Units;
using CyveviaSystemUtils.Units;
using ExecuteExternalUnit.Units;
using ScreenCursorStackUnit.Units;

namespace DocGenViewCommandsUnit.Units
{
    public sealed class DocGenViewCommandsUnit
    {
        static DocGenViewCommandsUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }

        private static class GenericInstanceProxies
        {
            private static TDocGenViewCommand TDocGenViewCommand;
            private static IDocGenViewCommandsOwner IDocGenViewCommandsOwner;
            private static TDocGenViewCommands TDocGenViewCommands;
        }
    }
}
