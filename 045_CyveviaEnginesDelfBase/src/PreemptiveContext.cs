/*
 * This is the base resumable step: resume only logs when Dbg.preemptive is set and returns
 * BArg.OK.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    // Internal stuff
    class PreemptiveContext {
        public PreemptiveContext() {
        }

        public virtual BArg resume() {
            if (Dbg.preemptive) {
                Console.WriteLine("PreemptiveContext.resume()");
            }
            return BArg.OK;
        }
    }
}
