/*
 * The loop state of a paused data read is held here, and resume picks the next step. Only fail and
 * loop_readEachForm steer resume; the other fields are printed when Dbg.preemptive is set.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {
    
    // Internal stuff
    class PreemptiveReadData : PreemptiveContext {
        internal bool loop_readOneRoot;
        internal bool loop_readEachForm;
        internal BArg arg;
        internal Env env;
        internal bool samevers;
        internal bool evalStopSaved;
        internal bool ignoreWakeup;
        internal bool fail = false;

        /// <summary>
        /// PreemptiveReadDataFinished uses this constructor and sets fail itself, so the other
        /// fields keep their defaults.
        /// </summary>
        public PreemptiveReadData() {
        }

        public PreemptiveReadData(bool loop_readOneRoot, bool loop_readEachForm,
                                  BArg arg, Env env, bool samevers,
                                  bool evalStopSaved, bool ignoreWakeup,
                                  bool fail) {
            this.loop_readOneRoot     = loop_readOneRoot;
            this.loop_readEachForm    = loop_readEachForm;
            this.arg                  = arg;
            this.env                  = env;
            this.samevers             = samevers;
            this.evalStopSaved        = evalStopSaved;
            this.ignoreWakeup         = ignoreWakeup;
            this.fail                 = fail;
        }

        public override BArg resume() {
            if (Dbg.preemptive) {
                Console.WriteLine("PreemptiveReadData.resume()");
                Console.WriteLine("    loop_readOneRoot=" + loop_readOneRoot);
                Console.WriteLine("    loop_readEachForm=" + loop_readEachForm);
                Console.WriteLine("    arg=" + arg);
                Console.WriteLine("    env=" + env);
                Console.WriteLine("    samevers=" + samevers);
                Console.WriteLine("    evalStopSaved=" + evalStopSaved);
                Console.WriteLine("    ignoreWakeup=" + ignoreWakeup);
                Console.WriteLine("    fail=" + fail);
            }
            DomKnow root = DomKnow.droot;
            // If nothing has failed and forms remain, reading continues with the next form.
            if (!fail && loop_readEachForm) {
                return root.readOneRoot_nextForm();
            } else {
                // Otherwise DomKnow.preemptiveContext is replaced by a finished step carrying
                // fail, and this happens before readData_finished runs, so the stored context
                // already points at the finishing step during that call.
                DomKnow.preemptiveContext = new PreemptiveReadDataFinished(fail);
                return root.readData_finished();
            }
        }
    }
}
