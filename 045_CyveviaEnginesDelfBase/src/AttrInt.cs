/*
 * An integer attribute that keeps its default in intValue and creates the per-context attrValue
 * store only when a value differs from that default, is locked, or is written through the data
 * commands. Until then, reads, lock queries, defaults and file writes answer from intValue
 * directly. For attributes repeated per row, the row count is read from endlessParent.subNode[0],
 * and a row of -1 means "all rows". Once attrValue exists, most calls defer to the Attr base.
 */
using System;

namespace Cyvevia.Engines.Delf.Base
{
    public class AttrInt : Attr
    {
        internal int intValue;

        /// <summary>
        /// The attribute starts with no attrValue, so every context reads intValue until something
        /// forces the store to be created.
        /// </summary>
        public AttrInt(Form formRoot, Section parent, string s, int nodeNo, Type t, int intValue)
            : base(formRoot, parent, s, nodeNo, t)
        {
            this.intValue = intValue;
        }

        /// <summary>
        /// This only changes the shared default; contexts that already have entries in attrValue
        /// keep them.
        /// </summary>
        public override void setExpr(int e)
        {
            intValue = e;
        }

        /// <summary>
        /// A constant integer expression is folded into intValue; any other expression is kept in
        /// expr, and reEval then hands it to the base class.
        /// </summary>
        public override void setExpr(Expr e)
        {
            if (e is ValueInt)
            {
                intValue = ((ValueInt)e).Int;
            }
            else
            {
                expr = e;
            }
        }

        public override void reEval(Env env)
        {
            if (expr != null)
            {
                base.reEval(env);
                return;
            }
            // With no stored values and no restrictions, nothing can differ from intValue, so
            // there is nothing to re-evaluate.
            if (attrValue == null && restriction == null)
                return;

            if (formRoot == null)
                System.Console.Out.WriteLine("Internal error: AttrreEval: formRoot==null path=" + path(env));

            if (Dbg.reEval && Dbg.verbose) System.Console.Out.WriteLine("AttrInt::reEval: (" + path(env) + ") started !");
            // The Env copy carries formRoot so that row changes below do not leak back into the
            // caller's env.
            env = new Env(env, formRoot);
            int i;

            if (endlessParent != null && !endlessCtrl)
            {
                env.rowCnt = ((Attr)endlessParent.subNode[0]).getValue(env).Int;
                // Row -1 means all rows: this call re-enters reEval once per row and then stops.
                // For example, a row count of 3 runs reEval with rows 0, 1 and 2.
                if (env.row == -1)
                {
                    for (i = 0; i < env.rowCnt; i++)
                    {
                        env.row = i;
                        reEval(env);
                    }
                    return;
                }
                // A row at or beyond the current row count does not exist yet, so it is skipped.
                if (!(env.row < env.rowCnt)) return;
            }
            else
                env.row = -1;

            // The evaluation goes ahead only if the form was created at the current timestamp,
            // assertions are off, or both root and inst name a single instance. Otherwise it
            // throws.
            if (DomKnow.timestamp == formRoot.timeCreated || !Dbg.doAssert || (env.root != -1 && env.inst != -1))
            {
                // A locked value is kept as is; only its restrictions are checked.
                if (attrValue != null && attrValue.isLocked(env))
                {
                    if (restriction != null)
                    {
                        if (Dbg.reEval) System.Console.Out.WriteLine("AttrInt::reEval The attribute " + path(env) + " is Locked! Now examine restrictions for it.");
                        for (i = 0; i < restriction.Length; i++)
                        {
                            restriction[i].eval(env);
                        }
                    }
                    else if (Dbg.reEval && Dbg.verbose) System.Console.Out.WriteLine("AttrInt::reEval isLocked!: " + path(env));
                }
                else
                {
                    if (Dbg.reEval && Dbg.verbose) System.Console.Out.WriteLine(Dbg.TimerStr + "Attr.reEval: (" + path(env) + (endlessParent != null ? " endlessParent!=null" : "") + (endlessCtrl ? " endlessCtrl!" : "") + ")");
                    Value v = ValueInt.New(intValue);
                    if (Dbg.reEval) System.Console.Out.WriteLine(Dbg.TimerStr + "Attr.reEval (" + path(env) + ") = " + v.ToString());
                    if (restriction != null)
                    {
                        // restriction is set to null while setValue runs, so setValue sees no
                        // restrictions; each restriction is then evaluated exactly once
                        // afterwards.
                        Restriction[] res = restriction;
                        restriction = null;
                        setValue(env, v, false);
                        restriction = res;
                        for (i = 0; i < restriction.Length; i++)
                        {
                            restriction[i].eval(env);
                        }
                    }
                    else
                    {
                        setValue(env, v, false);
                    }
                }
            }
            else
            {
                throw new RuntimeError("Attr.reEval root or inst == ALL !");
            }
        }

        /// <summary>
        /// Without attrValue, all contexts share intValue.
        /// </summary>
        public override Value getValue2(Env env)
        {
            if (attrValue != null)
            {
                return base.getValue2(env);
            }
            else if (endlessParent != null && !endlessCtrl && env.row == -1)
            { // begin of fake endless loop
                // A request for all rows of a repeated attribute gets one copy per row. For
                // example, a row count of 3 with intValue 5 yields the list [5, 5, 5].
                int rowCnt = ((Attr)endlessParent.subNode[0]).getValue(env).Int;
                Value[] l = new Value[rowCnt];
                Value vi = ValueInt.New(intValue);
                for (int i = 0; i < rowCnt; i++)
                {
                    l[i] = vi;
                }
                return ValueList.New(l);
            }
            else return ValueInt.New(intValue);
        }

        /// <summary>
        /// Mirrors getValue2, but without attrValue every position reports ValueInt.valueInt0.
        /// </summary>
        public override Value getLockValue(Env env)
        {
            if (attrValue != null)
            {
                return base.getLockValue(env);
            }
            else if (endlessParent != null && !endlessCtrl && env.row == -1)
            { // begin of fake endless loop
                int rowCnt = ((Attr)endlessParent.subNode[0]).getValue(env).Int;
                Value[] l = new Value[rowCnt];
                Value vi = ValueInt.valueInt0;
                for (int i = 0; i < rowCnt; i++)
                {
                    l[i] = vi;
                }
                return ValueList.New(l);
            }
            else return ValueInt.valueInt0;
        }

        public override void setLock(Env env, bool lock_Renamed)
        {
            // Unlocking with no attrValue does nothing, since the default can't be locked. Locking
            // first seeds attrValue with intValue.
            if (attrValue == null)
            {
                if (lock_Renamed)
                {
                    if (endlessParent != null)
                    {
                        if (endlessCtrl)
                        {
                            // For the row-control attribute, the row number is removed from a copy
                            // of env. For repeated rows, the copy carries the current row count
                            // instead, so the new store is sized to the existing rows.
                            env = new Env(env).deleteEndlessRowNo();
                        }
                        else
                        {
                            env = new Env(env).setRowCnt(((Attr)endlessParent.subNode[0]).getValue(env).Int);
                        }
                    }
                    attrValue = AttrValueDefault.New(env, ValueInt.New(intValue), false);
                    base.setLock(env, lock_Renamed);
                }
            }
            else
            {
                base.setLock(env, lock_Renamed);
            }
        }

        public override void setValue(Env env, Value v, bool lock_Renamed)
        {
            if (attrValue == null)
            {
                // The store is created only when something changes: a non-integer value, a
                // different integer, or a lock. For example, with intValue 5, setValue(5, false)
                // allocates nothing, while setValue(7, false) creates attrValue.
                if (!(v is ValueInt) || ((ValueInt)v).Int != intValue || lock_Renamed)
                {
                    if (endlessParent != null)
                    {
                        if (endlessCtrl)
                        {
                            env = new Env(env).deleteEndlessRowNo();
                        }
                        else
                        {
                            env = new Env(env).setRowCnt(((Attr)endlessParent.subNode[0]).getValue(env).Int);
                        }
                    }
                    attrValue = AttrValueDefault.New(env, ValueInt.New(intValue), false);
                    base.setValue(env, v, lock_Renamed);
                }
            }
            else
            {
                base.setValue(env, v, lock_Renamed);
            }
        }

        internal override BArg cmDCBGetData2(BArg arg)
        {
            // Builds its own Env from the root, inst and row carried in arg.
            Env env = new Env(arg.root, arg.inst, arg.row);
            env.setFormRoot(formRoot);
            if (attrValue != null)
            {
                attrValue.appendParamToArg(arg, env, type);
            }
            else
            {
                arg.appendParam(ValueInt.New(intValue), false, type);
            }
            return arg;
        }

        internal override BArg cmDCBGetData(BArg arg, Env env)
        {
            if (Dbg.cmDCBGetData) System.Console.Out.WriteLine("Attr.cmDCBGetData() path= " + path(env));
            // The reply uses command 301 and carries the value with its lock flag; the lock is
            // false when no store exists yet.
            if (ok(env))
            {
                BArg ret = new BArg(301, this, env);
                if (attrValue != null)
                {
                    ret.appendParam(attrValue.getValue(env), attrValue.isLocked(env), type);
                }
                else
                {
                    ret.appendParam(ValueInt.New(intValue), false, type);
                }
                return ret;
            }
            return BArg.FAIL;
        }

        public override BArg cmDCBSetData(BArg arg, Env env)
        {
            // A copy of env is used, so the formRoot and row edits below stay local.
            env = new Env(env);
            env.formRoot = this.formRoot;
            if (!ok(env))
                return BArg.FAIL;

            if (Dbg.cmDCBSetData && Dbg.verbose) System.Console.Out.WriteLine("Attr.cmDCBSetData() path= " + path(env));
            Value v = (BParam.getValue(arg.getParam(0)));
            bool lock_Renamed = BParam.getLocked(arg.getParam(0)) != 0;
            if (Dbg.cmDCBSetData) System.Console.Out.WriteLine("Attr:SetData() path=" + path(env) + " value=" + v.ToString() + " lock=" + (lock_Renamed).ToString().ToLower());
            if (endlessParent != null)
            {
                env = new Env(env);
                if (endlessCtrl)
                {
                    // The row-control attribute is written for the whole parent, not one row.
                    env.row = -1;
                }
                else
                {
                    env.rowCnt = ((Attr)endlessParent.subNode[0]).getValue(env).Int;
                    // Writing past the last row first appends rows through endlessParent, as long
                    // as the current count is below the value of endlessParent.subNode[2]. For
                    // example, a count of 2 and row 4 run cmDCBEndlessAdd for i = 2, 3 and 4. If
                    // the count has reached that value, the write fails.
                    if (!(env.row < env.rowCnt))
                    {
                        if (env.rowCnt < ((Attr)endlessParent.subNode[2]).getValue(env).Int)
                        {
                            Env env2 = new Env(env);
                            env2.row = -1;
                            for (int i = env.rowCnt; !(i > env.row); i++)
                            {
                                endlessParent.cmDCBEndlessAdd(new BArg(306), env2);
                            }
                            // The row count is read again after the adds, so env matches the new
                            // rows.
                            env.rowCnt = ((Attr)endlessParent.subNode[0]).getValue(env).Int;
                        }
                        else
                        {
                            return BArg.FAIL;
                        }
                    }
                }
            }
            // The value is rounded to |decimals| places, or to multiples of 10^|decimals| when
            // decimals is negative. The result is stored as a ValueDouble.
            if (useDecimals && !v.Nothing && !v.Undefined)
            {
                int i;
                int numOfDecimals = System.Math.Abs(decimals);
                double factor = 1.0;
                double d = v.Double;
                // delta is about 1e-14 of d and pushes d slightly above and below its true value
                // before rounding.
                double delta = d * 0.00000000000001; // no of digits used for "pseudo" rounding error
                for (i = 0; i < numOfDecimals; i++) factor *= 10;
                if (!(decimals < 0))
                {
                    double rt = System.Math.Round((d + delta) * factor);
                    double rf = System.Math.Round((d - delta) * factor);
                    // The even one of the two rounded candidates is kept. For example, with
                    // decimals 0 and d = 2.5, rt = 3 and rf = 2, so d becomes 2; with d = 3.5, rt
                    // = 4, so d becomes 4. With decimals -2 and d = 1250, 12.5 gives rt 13 and rf
                    // 12, so d becomes 1200.
                    d = (rt % 2 == 0 ? rt : rf) / factor;
                }
                else
                {
                    double rt = System.Math.Round((d + delta) / factor);
                    double rf = System.Math.Round((d - delta) / factor);
                    d = (rt % 2 == 0 ? rt : rf) * factor;
                }
                v = ValueDouble.New(d);
            }
            // changed is only filled in by attrValue.setValue. On the first write, which goes
            // through base.setValue, it stays false.
            BoolRef changed = new BoolRef(false);
            if (attrValue == null)
            {
                attrValue = AttrValueDefault.New(env, ValueInt.New(intValue), false);
                base.setValue(env, v, lock_Renamed);
            }
            else
            {
                attrValue = attrValue.setValue(env, v, lock_Renamed, changed);
            }
            wakeObservers(env);
            if (Dbg.setValue) System.Console.Out.WriteLine("Attr.setValue() path= "
                    + path(env) + " := " + v.ToString()
                    + (changed.booleanValue() ? "" : " Same as before"));
            // Restrictions run after observers are woken, unless Section.evalStopped is set.
            if (restriction != null && !Section.evalStopped)
            {
                int i;
                for (i = 0; i < restriction.Length; i++)
                {
                    restriction[i].eval(env);
                }
            }
            // The reply of cmDCBGetData is reused as the change notification, with its command set
            // to 402.
            BArg callBackArg = cmDCBGetData(null, env);
            callBackArg.command = 402;
            DomKnow.Callback(callBackArg);
            return BArg.OK;
        }

        public override BArg cmDCBGetMetaData(BArg arg, Env env)
        {
            if (ok(env))
            {
                BArg ret = new BArg(311, this, env);
                // A request with exactly one parameter has that parameter echoed first in the
                // reply.
                if (arg.paramLength() == 1)
                {
                    ret.appendParam(arg.getParam(0));
                }
                Meta meta = new Meta(this, env);
                meta.Type = type;
                if (attrValue != null)
                {
                    ret.appendParam(new BParam(meta, type, getValue(env), attrValue.isLocked(env)));
                }
                else
                {
                    ret.appendParam(new BParam(meta, type, ValueInt.New(intValue), false));
                }
                if (Dbg.cmDCBGetMetaData)
                {
                    System.Console.Out.WriteLine("Attr.cmDCBGetMetaData result=" + ret.ToString());
                }
                return ret;
            }
            else return BArg.FAIL;
        }

        internal override BArg cmDCBGetDefault(BArg arg, Env env)
        {
            if (ok(env))
            {
                if (attrValue != null)
                {
                    // The reply uses command 310; without attrValue, the default is intValue
                    // itself.
                    return new BArg(310, this, env, new BParam(attrValue.getDefaultValue(env), type));
                }
                else
                {
                    return new BArg(310, this, env, new BParam(ValueInt.New(intValue), type));
                }
            }
            else return BArg.FAIL;
        }

        public override BArg cmDCBIsLocked(BArg arg, Env env)
        {
            if (ok(env))
            {
                BArg ret = new BArg(301, this, env);
                if (attrValue != null)
                {
                    // The lock flag is returned as an integer value typed as Type.typeBool;
                    // without attrValue it is valueInt0.
                    ret.appendParam(new ValueInt(attrValue.isLocked(env)), false, Type.typeBool);
                }
                else
                {
                    ret.appendParam(ValueInt.valueInt0, false, Type.typeBool);
                }
                return ret;
            }
            return BArg.FAIL;
        }

        internal override void thisCmDCBUndo(BArg arg, Env env)
        {
            // Without attrValue the attribute holds only intValue, so undo, cut-undo and reset are
            // forwarded only once a store exists.
            if (attrValue != null) base.thisCmDCBUndo(arg, env);
        }

        internal override void thisCmDCBCutUndo(BArg arg, Env env)
        {
            if (attrValue != null) base.thisCmDCBCutUndo(arg, env);
        }

        internal override void thisCmDCBReset(BArg arg, Env env)
        {
            if (attrValue != null) base.thisCmDCBReset(arg, env);
        }

        internal override void thisCmDCBWriteData(BArg arg, Env env)
        {
            if (attrValue != null)
            {
                base.thisCmDCBWriteData(arg, env);
            }
            else
            {
                if (Dbg.fileIO) System.Console.Out.WriteLine("Write: attr=" + path(env) + " = " + intValue);
                // The last argument is attrValue == null, which is always true in this branch.
                DomKnow.out_Renamed.putValueF(name[0], false, type, env, this, attrValue == null);
            }
        }

        internal override void thisCmDCBReadData(BArg arg, Env env)
        {
            bool[] lock_Renamed = new bool[1];
            Value v = DomKnow.in_Renamed.getValueF(name[0], lock_Renamed, type);
            // A null read means there is no value for this name, and the attribute is left
            // unchanged.
            if (v == null) return;
            if (Dbg.fileIO) System.Console.Out.WriteLine("Read: attr=" + path(env) + " value=" + v + " attrValue=" + (attrValue == null ? "null" : attrValue.ToString()));
            Env env2 = env;
            if (endlessParent != null && !endlessCtrl)
            {
                int rowCnt = ((Attr)endlessParent.subNode[0]).getValue(env).Int;
                // Repeated rows get an env carrying the current row count. The store itself is
                // created with the original env, but it is written with env2.
                env2 = new Env(env).setRowCnt(rowCnt);
            }
            BoolRef changed = new BoolRef(false);
            // As in setValue, a read that matches intValue and is not locked allocates no store.
            if (!(v is ValueInt) || ((ValueInt)v).Int != intValue || lock_Renamed[0])
            {
                if (attrValue == null)
                {
                    attrValue = AttrValueDefault.New(env, ValueInt.New(intValue), false);
                }
                attrValue = attrValue.setValue(env2, v, lock_Renamed[0], changed);
            }
        }

        internal override void thisCmDCBEndlessAdd(BArg arg, Env env)
        {
            // Only a call that carries a row number sets that new row to intValue and wakes this
            // attribute.
            if (env.EndlessRowNoUsed)
            {
                setValue(env, ValueInt.New(intValue), false);
                wakeMyself(env);
            }
        }

        internal override void thisCmDCBEndlessInsert(BArg arg, Env env)
        {
            // With no store, every row equals intValue, so inserting or deleting rows has nothing
            // to shift; the attribute is only woken.
            if (attrValue != null)
            {
                base.thisCmDCBEndlessInsert(arg, env);
            }
            else
            {
                wakeMyself(env);
            }
        }

        internal override void thisCmDCBEndlessDelete(BArg arg, Env env)
        {
            if (attrValue != null)
            {
                base.thisCmDCBEndlessDelete(arg, env);
            }
            else
            {
                wakeMyself(env);
            }
        }
    }
}
