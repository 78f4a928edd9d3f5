/*
 * Maps the current field look, read from the style manager's single instance on every call, to
 * frame sizes for fields. Nothing is cached, so a change of look shows up on the next call. Both
 * methods give the same numbers today, but each can be changed alone.
 */
using DelfControlUnit.Units;
using DelfTypesUnit.Units;
using DelfViewBridgeUnit.Units;

namespace CtlEndl.Units {
    public sealed class CtlEndl {
        /// <summary>
        /// Vertical frame size: 4 for the 3D look, 2 for flat.
        /// </summary>
        internal static int frameVertical() {
            int frameVertical;
            switch (EvdeVel.TVifStyleManager.GetInstance().FieldLook) {
                case BelvaLin.TVifFieldLook.vfl3D:
                    frameVertical = 4;
                    break;
                case BelvaLin.TVifFieldLook.vflFlat:
                    frameVertical = 2;
                    break;
                // Any look other than 3D or flat gets a frame of 0, so callers must cope with no
                // frame.
                default:
                    frameVertical = 0;
                    break;
            }
            return frameVertical;
        }
        internal static int frameHorizontal() {
            int frameHorizontal;
            switch (EvdeVel.TVifStyleManager.GetInstance().FieldLook) {
                case BelvaLin.TVifFieldLook.vfl3D:
                    frameHorizontal = 4;
                    break;
                case BelvaLin.TVifFieldLook.vflFlat:
                    frameHorizontal = 2;
                    break;
                default:
                    frameHorizontal = 0;
                    break;
            }
            return frameHorizontal;
        }
    }
}
