/*
 * Pairs a Value with a timestamp and a locked flag; the first constructor stamps it with the
 * current DomKnow.timestamp, and the second takes the time as given.
 */
using System;

namespace Cyvevia.Engines.Delf.Base {
    internal sealed class TimeValue {
        public int t;
        public Value v;
        public bool locked;

        internal TimeValue(Value v, bool locked) {
            this.t = DomKnow.timestamp;
            this.v = v;
            this.locked = locked;
        }

        // only used by Prolog parser 
        internal TimeValue(int t, Value v, bool locked) {
            this.t = t;
            this.v = v;
            this.locked = locked;
        }

        public override String ToString() {
            // Prints as "(t," followed by the value's text, then "!" when locked, then ")".
            return "(" + t + "," + v.ToString() + (locked? "!":"") + ")";
        }

    }
}
