/*
 * Sealed class holding one private static TKeyRatioDataModule reference.
 */
using System.Windows.Forms;

namespace KeyRatioDataModuleUnit.Units
{
    public sealed class KeyRatioDataModuleUnit
    {
        private static TKeyRatioDataModule KeyRatioDataModule;
    }
}
