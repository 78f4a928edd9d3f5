/*
 * Supplies one character constant and, on first use, initialises the Delphi System unit before
 * running its own empty Initialize.
 */
using Borland.Delphi.Units;
using System.Windows.Forms;

namespace AMUIConstantsUnit.Units
{
    public sealed class AMUIConstantsUnit
    {
        /// <summary>
        /// A const is copied into each caller when it compiles, so a new value reaches only code
        /// rebuilt against it.
        /// </summary>
        public const char Zero = '0';
        static AMUIConstantsUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMUIConstantsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
    }
}
