/*
 * Sealed class holding one private static TLineInBusinessSelectionForm reference, declared without
 * an access modifier and so private by default.
 */
using System.Windows.Forms;

using LKFormUnit.Units;
using BasSniFormUnit.Units;
using LineInBusinessFileUtilsUnit.Units;
using CYVEVIAZipFileUnit.Units;
using HelpSystemUnit.Units;

namespace LineInBusinessSelectionFormUnit.Units
{
    public sealed class LineInBusinessSelectionFormUnit
    {
        static TLineInBusinessSelectionForm LineInBusinessSelectionForm;
    }
}
