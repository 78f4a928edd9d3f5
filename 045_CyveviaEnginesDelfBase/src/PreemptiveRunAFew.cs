/*
 * A slice of pending wake-ups is run, and the step decides whether another circle is needed.
 */
namespace Cyvevia.Engines.Delf.Base {
    // Internal stuff
    class PreemptiveRunAFew : PreemptiveContext {
        public override BArg resume() {
            DomKnow root = DomKnow.droot;
            bool gotoNextCircle = false;
            // When there is no wakeup or evaluation is stopped, nothing runs and the work counts
            // as done.
            if (root.wakeup != null && !Section.evalStopped) {
                gotoNextCircle = root.wakeup.runAFew();
            }
            // If more remains, this step stays installed and NEXT_CIRCLE is returned; otherwise a
            // plain PreemptiveContext replaces it and OK is returned.
            if (gotoNextCircle) {
                DomKnow.preemptiveContext = this;
                return new BArg(BOpcode.NEXT_CIRCLE, root, new Env());
            } else {
                DomKnow.preemptiveContext = new PreemptiveContext();
                return BArg.OK;
            }
        }
    }
}
