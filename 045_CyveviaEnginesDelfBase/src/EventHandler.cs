/*
 * An event name and an expected argument count are bound to a list of action expressions, which
 * run when a matching event arrives.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    public class EventHandler {
        internal string eventName;
        internal Type[] argType;
        internal int argCnt;
        internal Expr[] action;

        public EventHandler(String eventName, Type[] argType,
                            int argCnt, Expr[] action) {
            this.eventName = eventName;
            this.argType = argType;
            this.argCnt = argCnt;
            this.action = action;

        }

        /// <summary>
        /// A handler matches on ordinal name equality and on the Env holding exactly argCnt local
        /// bindings; argument types are not checked. On a match every action is evaluated in order
        /// against the same Env and true is returned, otherwise nothing runs and false is returned.
        /// </summary>
        public bool handleEvent(Env env, string eventName) {
            int paramCnt = env.NumberOfLocalBindings;
            if (Dbg.action && Dbg.verbose) {
                Console.WriteLine("Match? this=" + this.eventName + " arg=" + eventName);
                Console.Out.WriteLine("Match? thisCnt=" + Convert.ToString(argCnt) +
                                   " paramCnt=" + Convert.ToString(paramCnt) +
                                   " typeCnt=" + Convert.ToString(argType==null?-1:argType.Length));
            }
            if (String.CompareOrdinal(this.eventName, eventName) == 0 && paramCnt == argCnt) {
                if (Dbg.action)
                    Console.WriteLine("The event handler is found: " + eventName);
                for (int i = 0; i < action.Length; i++) {
                    action[i].eval(env);
                }
                return true;
            } else {
                return false;
            }
        }
    }
}
