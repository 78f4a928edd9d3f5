/*
 * This is the last step of a data read: resume logs fail when Dbg.preemptive is set and calls
 * readData_finished on DomKnow.droot.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    // Internal stuff
    class PreemptiveReadDataFinished : PreemptiveReadData {
        public PreemptiveReadDataFinished(bool fail) {
            this.fail = fail;
        }

        public override BArg resume() {
            if (Dbg.preemptive) {
                Console.WriteLine("PreemptiveReadDataFinished.resume(), fail=" + fail);
            }
            DomKnow root = DomKnow.droot;
            return root.readData_finished();
        }
    }
}
