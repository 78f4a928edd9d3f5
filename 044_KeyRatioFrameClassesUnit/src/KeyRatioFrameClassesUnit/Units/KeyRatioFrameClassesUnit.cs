/*
 * Sealed holder with one private static TKeyRatioFrameFactory field and no other members. Each
 * star section comment pairs with a region of the same name, and every region except the variable
 * one is empty, so the class offers no public entry points.
 */
using System;
using System.Windows.Forms;

using MvModelUnit.Units;
using MvViewUnit.Units;
using MvModelViewControlsUnit.Units;
using KeyRatioModelManagerClassUnit.Units;
using KeyRatioCalculatedValueModelUnit.Units;
using KeyRatioUtilityClassesUnit.Units;
using KeyRatioEngineModelUnit.Units;
using KeyRatioFrameUtilsUnit.Units;
using KeyRatioTemplateModelUnit.Units;
using KeyRatioVarAndConstUnit.Units;

namespace KeyRatioFrameClassesUnit.Units
{
    public sealed class KeyRatioFrameClassesUnit
    {
        // * Type Section *
        #region ¤ Type Section ¤
        #endregion ¤ Type Section ¤

        // * Variable Section *
        #region ¤ Variable Section ¤
        private static TKeyRatioFrameFactory KeyRatioFrameFactory;
        #endregion ¤ Variable Section ¤

        // * Constructor/Destructor Section *
        #region ¤ Constructor/Destructor Section ¤
        #endregion ¤ Constructor/Destructor Section ¤

        // * Read Only Property Section *
        #region ¤ Read Only Property Section ¤
        #endregion ¤ Read Only Property Section ¤
    } // KeyRatioFrameClassesUnit
} // KeyRatioFrameClassesUnit
