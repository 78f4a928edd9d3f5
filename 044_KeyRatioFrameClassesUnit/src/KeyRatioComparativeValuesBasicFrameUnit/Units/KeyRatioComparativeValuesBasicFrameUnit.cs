/*
 * Sealed holder whose single member is a private static TComparativeValuesBasicFrame reference.
 * Its regions for types, constructors and read-only properties are empty, so the class exposes
 * nothing public.
 */
using System;
using System.Windows.Forms;

using MvModelUnit.Units;
using MvModelViewControlsUnit.Units;
using MvViewUnit.Units;
using KeyRatioEngineModelUnit.Units;
using KeyRatioVarAndConstUnit.Units;
using KeyRatioUtilityClassesUnit.Units;
using KeyRatioComparativeValueAddYearDlgUnit.Units;
using KeyRatioComparativeFileModelUnit.Units;
using LineInBusinessSelectionFormUnit.Units;

namespace KeyRatioComparativeValuesBasicFrameUnit.Units
{
    public sealed class KeyRatioComparativeValuesBasicFrameUnit
    {
        #region ¤ Type Section ¤
        #endregion ¤ Type Section ¤

        #region ¤ Variable Section ¤
        /// <summary>
        /// Being static and uninitialised, this field is null until it is assigned, and it is
        /// shared by every use of the class.
        /// </summary>
        private static TComparativeValuesBasicFrame ComparativeValuesBasicFrame;
        #endregion ¤ Variable Section ¤

        #region ¤ Constructor/Destructor Section ¤
        #endregion ¤ Constructor/Destructor Section ¤

        #region ¤ Read Only Property Section ¤
        #endregion ¤ Read Only Property Section ¤
    } // KeyRatioComparativeValuesBasicFrameUnit
} // KeyRatioComparativeValuesBasicFrameUnit
