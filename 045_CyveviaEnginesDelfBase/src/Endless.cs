/*
 * A repeating section keeps its row count in its first sub-node, which is read as an Attr and
 * written as an AttrRowCount. The file also holds a wrapper that forwards attribute calls for such
 * rows. Traversal walks the sub-nodes row by row by writing the current row into the shared Env.
 * The add, insert and delete commands only change that row count. EndlessInfo passes nearly every
 * AttrRef member on to the wrapped attribute and adds a wake that can target the current row or
 * the next one.
 */
using System;
namespace Cyvevia.Engines.Delf.Base {

    public abstract class Endless : Section {
        public Endless(Form formRoot, Section parent,
                     string[] name, int nodeNo) : base(formRoot, parent, name, nodeNo) {
        }
        public override System.String getNodeSubClassName() {
            return "Endless";
        }
        public override int getMetaType() {
            return Meta.MetaEndless;
        }
        /// <summary>
        /// The row number is appended only when the Env has one, so a base path "P" with row 2
        /// becomes "P 2", and with row -1 the base path comes back unchanged.
        /// </summary>
        public override string path(Env env) {
            return base.path(env) + (env.EndlessRowNoUsed ? " "+Convert.ToString(env.getEndlessRowNo()):"");
        }
        
        /// <summary>
        /// env.row is changed in place and restored before moving on, so each sub-node leaves the
        /// caller's row context as it found it.
        /// </summary>
        public override void traverse(BArg arg, Env env) {
            preTraverseCmd(arg, env);
            if (subNode != null) {
                for (int i=0;i<subNode.Length;i++) {
                    if (subNode[i] != null) {
                        // Control sub-nodes are visited once in whole-list context (row -1), and
                        // any whose base name starts with an underscore is skipped.
                        if (subNode[i].endlessCtrl){
                            if(subNode[i].basename()[0] == '_') continue;
                            int oldRow = env.row;
                            env.row = -1;
                            subNode[i].traverse(arg,env);
                            env.row = oldRow;
                        } else {
                            // A row already chosen by an outer traversal means only that row is
                            // visited.
                            if (env.row != -1){
                                subNode[i].traverse(arg,env);
                            } else {
                                // Otherwise the count is read from sub-node 0 and the node is
                                // visited once per row, so a count of 3 runs rows 0, 1 and 2 and a
                                // count of 0 visits nothing.
                                int rowCnt = ((Attr)subNode[0]).getValue(env).Int;
                                for (int j=0;j<rowCnt;j++) {
                                    env.row = j;
                                    subNode[i].traverse(arg,env);
                                }
                                env.row = -1;
                            }
                        }
                    }
                }
            }
            postTraverseCmd(arg, env);
        }

        internal override BArg cmDCBEndlessAdd(BArg arg, Env env) {
            // The count is read on a copy with row and rowCnt cleared, so the caller's row context
            // cannot limit it, and a count of 4 is written back as 5.
            Env localEnv = new Env(env);
            localEnv.rowCnt = -1; // want the full count
            localEnv.row = -1;
            int rowCnt = ((Attr)subNode[0]).getValue(localEnv).Int + 1;
            ((AttrRowCount)subNode[0]).setValueAtRow(localEnv, ValueInt.New(rowCnt), true);
            return BArg.OK;
        }

        internal override BArg cmDCBEndlessInsert(BArg arg, Env env) {
            Env localEnv = new Env(env);
            localEnv.rowCnt = -1; // want the full count
            localEnv.row = -1;
            int rowCnt = ((Attr)subNode[0]).getValue(localEnv).Int + 1;
            ((AttrRowCount)subNode[0]).setValueAtRow(env, ValueInt.New(rowCnt), true);
            return BArg.OK;
        }

        internal override BArg cmDCBEndlessDelete(BArg arg, Env env) {
            Env localEnv = new Env(env);
            localEnv.rowCnt = -1; // want the full count
            localEnv.row = -1;
            // The full count is read the same way and lowered by one, so 4 becomes 3.
            int rowCnt = ((Attr)subNode[0]).getValue(localEnv).Int - 1;
            ((AttrRowCount)subNode[0]).setValueAtRow(env, ValueInt.New(rowCnt), true);
            return BArg.OK;
        }

        internal override BArg cmDCBReset(BArg arg, Env env) {
            ((Attr)subNode[0]).cmDCBReset(arg, env);
            traverse(new BArg(BOpcode.CLEAR), env);
            return BArg.OK;
        }

        internal override BArg cmDCBEndlessClrList(BArg arg, Env env) {
            ((Attr)subNode[0]).cmDCBReset(arg, env);
            traverse(new BArg(BOpcode.CLEAR), env);
            return BArg.OK;
        }

        internal override BArg cmDCBSetDefault(BArg arg, Env env) {
            ((Attr)subNode[0]).cmDCBReset(arg, env);
            traverse(new BArg(BOpcode.CLEAR), env);
            return BArg.OK;
        }
    }

    /// <summary>
    /// An AttrRef is paired with a rowInfo flag, which wake compares against
    /// NodeEndless.EI_ROW_CHANGE and EI_NEXT_ROW.
    /// </summary>
    public class EndlessInfo : AttrRef {
        internal AttrRef a;
        internal int rowInfo;

        public EndlessInfo(AttrRef a, int rowInfo) {
            this.a = a;
            this.rowInfo = rowInfo;
        }
        
        public virtual int Prio {
            get {return a.Prio;}
            set {a.Prio = value;}
        }
        
        public virtual Form FormRoot {get {return a.FormRoot;}}
        public virtual void injectEvent(Env env, Env paramEnv, string eventName) {
            a.injectEvent(env, paramEnv, eventName);
        }

        public virtual Value getValue(Env env) {
            return a.getValue(env);
        }

        public virtual Value getLockValue(Env env) {
            return a.getLockValue(env);
        }

        public virtual void setLock(Env env, bool @lock) {
            a.setLock(env, @lock);
        }

        public virtual void setValue(Env env, Value v, bool @lock) {
            a.setValue(env, v, @lock);
        }

        /// <summary>
        /// The column setters do nothing and never reach the wrapped attribute.
        /// </summary>
        public virtual void setValueColumn(Env env, Value vl, Value ll) {
        }
        
        public virtual void setValueColumn(Env env, Value vl) {
        }

        public virtual void setLockColumn(Env env, Value vl) {
        }

        public virtual void reEval(Env env) {
            a.reEval(env);
        }

        public virtual string path(Env env) {
            return a.path(env);
        }

        /// <summary>
        /// A wake happens for EI_ROW_CHANGE, and for any other flag only when a next row exists, so
        /// with row 2 and a count of 3 the test 3 &lt; 3 fails and nothing wakes. The woken row is
        /// row + 1 for EI_NEXT_ROW and the current row otherwise.
        /// </summary>
        public virtual void wake(Env env) {
            int rowNo = env.getEndlessRowNo();
            if (rowInfo == NodeEndless.EI_ROW_CHANGE || rowNo + 1 < env.getRowCnt()) {
                DomKnow.droot.wake((Attr)a, a.Prio, env.RootNo,
                                   env.getFormInstanceNo(), rowInfo==NodeEndless.EI_NEXT_ROW?rowNo + 1:rowNo);
            }
        }

        public virtual int getRowCnt(Env env) {
            return a.getRowCnt(env);
        }
        
        public bool toMyself(Attr myself) {
            return myself == a;
        }
    }
}
