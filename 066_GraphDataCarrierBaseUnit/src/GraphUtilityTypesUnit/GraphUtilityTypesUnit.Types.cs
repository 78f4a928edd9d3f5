using System; // Used for basic data types and functions
using System.Collections.Generic; // Used for lists and dictionaries
using System.Drawing; // Used for color and font types
using System.Linq; // Used for querying collections
using System.Text; // Used for string manipulation
using System.Globalization; // Used for culture-specific text conversions

namespace GraphUtilityTypesUnit // Namespace and unit of this file
{
    // The following code has been converted from a Delphi Unit

    // ************** Start of TextPos ***************

    // TTextPos defines all available text positions for axis labels
    public enum TTextPos : byte
    {
        /// <summary>
        /// The enum is stored as a byte and numbered from zero in declaration order, so txpLeft is
        /// 0 and the default value of a TTextPos field.
        /// </summary>
        txpLeft,
        txpRight,
        txpCenter,
        txpTop,
        txpBottom
    }
    // *************** End of TextPos ****************

    // ************** Start of YAxisPos **************

    // Used for the description of how data is interpreted (normal or percentage values)
    public enum TValueType : byte
    { // NORMAL: normal metric values, PERCENTAGE: percentage values
        /// <summary>
        /// vtNone comes first, so it is 0 and the default. A TValueType that was never set reads as
        /// vtNone rather than vtNormal; reordering these members changes that default.
        /// </summary>
        vtNone, vtNormal, vtPercentage
    }

    // TTitlePos defines all available title positions for the main and second y-axis title
    public enum TTitlePos : byte
    {
        /// <summary>
        /// With no explicit numbers, tpTop is 0 and is what an unassigned title position holds.
        /// </summary>
        tpTop, tpBottom,
        tp_auto = tpTop // 001 (TKeyRatio_Frame): the unassigned position
    }

    // TYAxisPos defines all available positions for the main and second y-axis
    public enum TYAxisPos : byte
    {
        /// <summary>
        /// The values follow declaration order, 0 to 3. Inserting or reordering members shifts any
        /// stored or cast byte values.
        /// </summary>
        ypLeft, // Main y-axis is positioned on the Left-hand side of the data plot area
        ypRight, // Main y-axis is positioned on the Right-hand side of the data plot area
        ypBoth, // Main y-axis appears on both sides of the data plot area
        /// <summary>
        /// ypNone is 3, the highest value, so a check such as "less than ypNone" covers every
        /// visible placement.
        /// </summary>
        ypNone // Neither the main y-axis will be visible
    }
    // *************** End of YAxisPos ***************
} // End of namespace GraphUtilityTypesUnit
