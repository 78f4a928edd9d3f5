/*
 * Collects default values for field properties, the set of field kinds shown bold when calculated,
 * and a default border height that depends on the current field look. The set is built once in the
 * static constructor. The border height is read from the style manager on each call, so it follows
 * later changes of look.
 */
using Borland.Delphi;
using Borland.Vcl;
using DelfAddressUnit.Units;
using DelfAttributesUnit.Units;
using DelfConstantUnit.Units;
using DelfControlUnit.Units;
using DelfEncodedUnit.Units;
using RalveRio.Units;
using DelfFormattingUnit.Units;
using DelfModelManagerStrings.Units;
using MelneDex.Units;

namespace Ctlfield.Units {
    public sealed class Ctlfield {
        public const byte DefEnterOrder = 0;
        public const byte DefMaxLength = 10;
        public const byte DefMaxDecimals = 0;
        public const byte DefMinDecimals = 0;
        public const byte DefDecimals = 0;
        public const byte DefMaxValue = 100;
        public const byte DefMinValue = 0;
        public const bool DefTabStop = false;
        /// <summary>
        /// Every address default here is 0, as are the enter order and the decimal defaults.
        /// </summary>
        public const byte DefValueAddress = 0;
        public const byte DefEnabledAddress = 0;
        public const byte DefReadOnlyAddress = 0;
        public const byte DefVisibleAddress = 0;
        public const byte DefZeroDisplayAddress = 0;
        public const byte DefCurrentRowAddress = 0;
        public const byte DefSelectionListAddress = 0;
        public const byte DefFontColorAddress = 0;
        /// <summary>
        /// The default kind, currency, also belongs to the bold calculated set below.
        /// </summary>
        public const CtlType.TFieldKind DefKind = CtlType.TFieldKind.fkCurrency;
        public const byte DefSSNRuleUsed = 1;
        public const byte DefDateRuleUsed = 3;
        /// <summary>
        /// Made by OR-ing five kinds together: numeric, amount, currency, percent and share. A kind
        /// outside these five is never in the set.
        /// </summary>
        internal static readonly CtlType.TFieldKindSet FieldCalculatedWithBoldStyle;
        static Ctlfield() {
            FieldCalculatedWithBoldStyle = CtlType.TFieldKindSet.fkNumeric | CtlType.TFieldKindSet.fkAmount | CtlType.TFieldKindSet.fkCurrency | CtlType.TFieldKindSet.fkPercent | CtlType.TFieldKindSet.fkShare;
        }
        /// <summary>
        /// Unlike the frame sizes in CtlEndl, flat gives 5 here and 3D gives 4. Any other look
        /// gives 0.
        /// </summary>
        internal static int DefBorderHeight() {
            int DefBorderHeight;
            switch (EvdeVel.TVifStyleManager.GetInstance().FieldLook) {
                case BelvaLin.TVifFieldLook.vfl3D:
                    DefBorderHeight = 4;
                    break;
                case BelvaLin.TVifFieldLook.vflFlat:
                    DefBorderHeight = 5;
                    break;
                default:
                    DefBorderHeight = 0;
                    break;
            }
            return DefBorderHeight;
        }
    }
}
