/*
 * Holds a list of Values with one locked flag per entry and one shared timestamp, taken from
 * DomKnow.timestamp unless the time is passed in.
 */
using System;

namespace Cyvevia.Engines.Delf.Base {
    internal sealed class TimeValueArray {
        public int t;
        public Value[] vl;
        public bool[] locked;

        internal TimeValueArray(Value[] vl, bool[] locked) {
            this.t = DomKnow.timestamp;
            this.vl = vl;
            this.locked = locked;
        }

        // only used by Prolog parser 
        internal TimeValueArray(int t, Value[] vl, bool[] locked) {
            this.t = t;
            this.vl = vl;
            this.locked = locked;
        }

        public override String ToString() {
            // The result looks like "(t, [a,b!])", with no space between entries.
            String s = "(" + t + ", [";
            for (int i = 0; i<vl.Length; i++) {
                if (i > 0) s += ",";
                s += vl[i].ToString();
                // The locked array is indexed in step with vl, so it must be at least as long as
                // vl; each locked entry is marked with a trailing "!".
                if (locked[i]) s += "!";
            }
            s += "])";
            return s;
        }

    }
}
