/*
 * Runs nine other unit initializers in order from its static constructor, then the empty
 * Initialize, and holds no data of its own. GenericCheckListFrameUnit lists this class, so this
 * constructor runs during that class's setup unless something triggered it earlier.
 */
using System.Runtime.CompilerServices;

namespace UpdateAllegationsUnit.Units
{
    public sealed class UpdateAllegationsUnit
    {
        /// <summary>
        /// Empty. Calling it forces the static constructor to run first.
        /// </summary>
        public static void Initialize()
        {
        }

        static UpdateAllegationsUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemStrings.Units.CyveviaSystemStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            Initialize();
        }
    }
}
