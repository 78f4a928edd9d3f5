namespace Cyvevia.Engines.Delf.Base
{
	using System;

	/// <summary>
	/// A field value node of the form tree: it holds its expression, its stored (time-varying)
	/// values, its restrictions and the references it wakes when its value changes. AttrInt and
	/// AttrRowCount specialise it; inside an Endless it keeps one value per row.
	/// </summary>
	public class Attr : Section, AttrRef
	{
		/// <summary>Node numbers of the form header attributes; negative, so they are not entered in the node table.</summary>
		public enum ATTR_TYPE { header_attr_requires = -2, header_attr_excludes = -3, header_attr_minInstances = -4, header_attr_maxInstances = -5 }

		public Expr expr;
		public AttrValue attrValue;
		public Restriction[] restriction;
		public Endless endlessParent;
		public Type type;
		public bool useDecimals;
		public int decimals;
		/// <summary>References woken when the value changes: within the form, in other forms, and through form dependencies.</summary>
		public AttrRef[] observers, remoteObservers, indirectRemoteObservers;
		internal int prio;

		public Attr() { }

		public Attr(Form formRoot, Section parent, string s, int nodeNo, Type t) : base(formRoot, parent, s, nodeNo)
		{
			type = t;
			for (Section p = parent; p != null && !(p is Form); p = p.parent)
				if (p is Endless) { endlessParent = (Endless)p; break; }
		}

		public virtual int Prio { get { return prio; } set { prio = value; } }
		public virtual Form FormRoot { get { return formRoot; } }

		public override string getNodeSubClassName() { return "Attr"; }
		public override int getMetaType() { return Meta.MetaAttribute; }

		public virtual Type getType() { return type; }
		public virtual Type getType(Env env) { return type; }

		public virtual void setExpr(Expr e) { expr = e; }
		public virtual void setExpr(int e) { expr = ValueInt.New(e); }

		/// <summary>A row attribute read for no particular row gets the row count, so the store answers with the list of all rows.</summary>
		internal Env rowEnv(Env env)
		{
			if (endlessParent == null || endlessCtrl || env.row != -1) return env;
			return new Env(env).setRowCnt(getRowCnt(env));
		}

		public virtual int getRowCnt(Env env)
		{
			return endlessParent == null ? -1 : ((Attr)endlessParent.subNode[ROWCOUNT]).getValue(env).Int;
		}

		public virtual Value getValue(Env env)
		{
			Value v = getValue2(env);
			if (Dbg.getValue) Console.Out.WriteLine("Attr.getValue(" + path(env) + ") = " + v);
			return v;
		}

		/// <summary>Before anything is stored the value is the constant expression, else Undefined.</summary>
		public virtual Value getValue2(Env env)
		{
			if (attrValue != null) return attrValue.getValue(rowEnv(env));
			Value v = expr as Value ?? ValueUndefined.valueUndefined;
			return AttrValueDefault.New(new Env(), v, false).getValue(rowEnv(env));
		}

		public virtual Value getLockValue(Env env)
		{
			if (attrValue != null) return attrValue.getLockValue(rowEnv(env));
			return AttrValueDefault.New(new Env(), ValueInt.valueInt0, false).getValue(rowEnv(env));
		}

		/// <summary>A locked value keeps its value: only its restrictions run again. Otherwise the expression is evaluated and stored unlocked.</summary>
		public override void reEval(Env env)
		{
			if (expr == null) return;
			env = new Env(env, formRoot);
			if (endlessParent != null && !endlessCtrl)
			{
				env.rowCnt = getRowCnt(env);
				if (env.row == -1)
				{
					for (int i = 0; i < env.rowCnt; i++) { env.row = i; reEval(env); }
					return;
				}
				if (!(env.row < env.rowCnt)) return;
			}
			else
				env.row = -1;
			if (!(DomKnow.timestamp == formRoot.timeCreated || !Dbg.doAssert || (env.root != -1 && env.inst != -1)))
				throw new RuntimeError("Attr.reEval root or inst == ALL !");
			if (attrValue != null && attrValue.isLocked(env))
				evalRestrictions(env);
			else
			{
				Value v = expr.eval(env);
				if (Dbg.reEval) Console.Out.WriteLine(Dbg.TimerStr + "Attr.reEval (" + path(env) + ") = " + v);
				setValue(env, v, false);
			}
		}

		internal void evalRestrictions(Env env)
		{
			if (restriction == null || Section.evalStopped) return;
			for (int i = 0; i < restriction.Length; i++) restriction[i].eval(env);
		}

		/// <summary>Stores v; on a change the observers are woken, the restrictions run and, once the form exists, the host gets a redraw (402).</summary>
		public virtual void setValue(Env env, Value v, bool lock_Renamed)
		{
			Section.terminateDetectionIncrement();
			BoolRef changed = new BoolRef(false);
			if (attrValue == null)
			{
				bool all = env.root == -1 || env.inst == -1;
				attrValue = AttrValueDefault.New(new Env(), all ? v : ValueUndefined.valueUndefined, all && lock_Renamed);
				changed.set_Renamed(true);
				if (!all) attrValue = attrValue.setValue(env, v, lock_Renamed, changed);
			}
			else
				attrValue = attrValue.setValue(env, v, lock_Renamed, changed);
			if (Dbg.setValue) Console.Out.WriteLine("Attr.setValue() path= " + path(env) + " := " + v + (changed.booleanValue() ? "" : " Same as before"));
			if (!changed.booleanValue()) return;
			wakeObservers(env);
			evalRestrictions(env);
			redraw(env);
		}

		internal void redraw(Env env)
		{
			if (formRoot != null && DomKnow.timestamp > formRoot.timeCreated && env.root != -1 && env.inst != -1)
			{
				BArg arg = cmDCBGetData(null, env);
				if (arg == BArg.FAIL) return;
				arg.command = DomKnow.cmNfBRedraw;
				DomKnow.Callback(arg);
			}
		}

		/// <summary>Unlocking lets the value be computed again, so the attribute wakes itself.</summary>
		public virtual void setLock(Env env, bool lock_Renamed)
		{
			BoolRef changed = new BoolRef(false);
			if (attrValue == null) attrValue = AttrValueDefault.New(new Env(), ValueUndefined.valueUndefined, false);
			attrValue = attrValue.setLock(env, lock_Renamed, changed);
			if (changed.booleanValue() && !lock_Renamed) wakeMyself(env);
		}

		public virtual void setValueColumn(Env env, Value vl, Value ll)
		{
			Value[] v = vl.getValueList(), l = ll == null ? null : ll.getValueList();
			Env e = new Env(env);
			for (int i = 0; i < v.Length; i++) { e.row = i; setValue(e, v[i], l != null && l[i].Int != 0); }
		}

		public virtual void setValueColumn(Env env, Value vl) { setValueColumn(env, vl, null); }

		public virtual void setLockColumn(Env env, Value lockList)
		{
			Value[] l = lockList.getValueList();
			Env e = new Env(env);
			for (int i = 0; i < l.Length; i++) { e.row = i; setLock(e, l[i].Int != 0); }
		}

		public virtual void wake(Env env) { wakeMyself(env); }

		public virtual void wakeMyself(Env env) { DomKnow.droot.wake(this, Prio, env.root, env.inst, env.row); }

		static void wakeAll(AttrRef[] refs, Env env)
		{
			if (refs == null) return;
			for (int i = 0; i < refs.Length; i++) refs[i].wake(env);
		}

		public virtual void wakeObservers(Env env) { wakeAll(observers, env); wakeRemoteObservers(env); }
		public virtual void wakeRemoteObservers(Env env) { wakeAll(remoteObservers, env); }
		public virtual void wakeIndirectRemoteObservers(Env env) { wakeAll(indirectRemoteObservers, env); }

		/// <summary>A command may address an existing root and form instance only.</summary>
		internal bool ok(Env env)
		{
			return env.rootNoExist() && (formRoot == null || formRoot.existInstanceNo(env));
		}

		internal virtual BArg cmDCBGetData2(BArg arg)
		{
			Env env = new Env(arg.root, arg.inst, arg.row);
			env.setFormRoot(formRoot);
			if (attrValue != null) attrValue.appendParamToArg(arg, env, type);
			else arg.appendParam(getValue(env), false, type);
			return arg;
		}

		internal override BArg cmDCBGetData(BArg arg, Env env)
		{
			if (!ok(env)) return BArg.FAIL;
			BArg ret = new BArg(DomKnow.cmDCBGetData, this, env);
			ret.appendParam(getValue(env), attrValue != null && attrValue.isLocked(env), type);
			return ret;
		}

		/// <summary>A value set by the host is stored locked or not as its parameter says, then the woken attributes are recalculated.</summary>
		public override BArg cmDCBSetData(BArg arg, Env env)
		{
			env = new Env(env, formRoot);
			if (!ok(env) || arg.paramLength() < 1) return BArg.FAIL;
			setValue(env, BParam.getValue(arg.getParam(0)), BParam.getLocked(arg.getParam(0)) != 0);
			return BArg.OK;
		}

		public override BArg cmDCBGetType(BArg arg, Env env)
		{
			return ok(env) ? new BArg(DomKnow.cmDCBGetType, this, env, new BParam(ValueNothing.valueNothing, type)) : BArg.FAIL;
		}

		public override BArg cmDCBGetMetaData(BArg arg, Env env)
		{
			if (!ok(env)) return BArg.FAIL;
			BArg ret = new BArg(DomKnow.cmDCBGetMetaData, this, env);
			if (arg.paramLength() == 1) ret.appendParam(arg.getParam(0));
			Meta meta = new Meta(this, env);
			meta.Type = type;
			ret.appendParam(new BParam(meta, type, getValue(env), attrValue != null && attrValue.isLocked(env)));
			return ret;
		}

		internal override BArg cmDCBGetDefault(BArg arg, Env env)
		{
			if (!ok(env)) return BArg.FAIL;
			Value v = attrValue != null ? attrValue.getDefaultValue(env) : getValue(env);
			return new BArg(DomKnow.cmDCBGetDefault, this, env, new BParam(v, type));
		}

		/// <summary>Back to the computed value: unlocked and recalculated.</summary>
		internal override BArg cmDCBSetDefault(BArg arg, Env env)
		{
			env = new Env(env, formRoot);
			if (!ok(env)) return BArg.FAIL;
			setLock(env, false);
			reEval(env);
			return BArg.OK;
		}

		public override BArg cmDCBIsLocked(BArg arg, Env env)
		{
			if (!ok(env)) return BArg.FAIL;
			BArg ret = new BArg(DomKnow.cmDCBGetData, this, env);
			ret.appendParam(new ValueInt(attrValue != null && attrValue.isLocked(env)), false, Type.typeBool);
			return ret;
		}

		public override BArg cmDCBSetLock(BArg arg, Env env)
		{
			env = new Env(env, formRoot);
			if (!ok(env) || arg.paramLength() < 1) return BArg.FAIL;
			setLock(env, BParam.getValue(arg.getParam(0)).Int != 0);
			return BArg.OK;
		}

		internal override BArg cmDCBReEvalOneAttr(BArg arg, Env env)
		{
			if (!ok(env)) return BArg.FAIL;
			reEval(env);
			return BArg.OK;
		}

		internal override void thisCmDCBUndo(BArg arg, Env env)
		{
			if (attrValue == null) return;
			BoolRef changed = new BoolRef(false);
			attrValue = attrValue.undo(env, changed);
			if (changed.booleanValue()) { wakeObservers(env); redraw(env); }
		}

		internal override void thisCmDCBCutUndo(BArg arg, Env env)
		{
			if (attrValue != null) attrValue = attrValue.cutUndo(env);
		}

		/// <summary>Reset forgets the stored values of the instance and computes them again.</summary>
		internal override void thisCmDCBReset(BArg arg, Env env)
		{
			if (attrValue != null) attrValue = attrValue.deleteFormInstance(env);
			wakeMyself(env);
		}

		internal override void thisCmDCBDeleteForm(BArg arg, Env env)
		{
			if (attrValue != null) attrValue = attrValue.deleteFormInstance(env);
		}

		internal override void thisCmDCBRenumberInstance(BArg arg, Env env)
		{
			if (attrValue == null) return;
			Env to = new Env(env);
			to.inst = BParam.getValueInt(arg.getParam(0));
			attrValue = attrValue.renumberInstance(env, to);
		}

		/// <summary>Only locked (entered) values and values of row attributes are written; a computed one comes back by recalculation.</summary>
		internal override void thisCmDCBWriteData(BArg arg, Env env)
		{
			DomKnow.out_Renamed.putValueF(name[0], attrValue != null && attrValue.isLocked(env), type, env, this, attrValue == null);
		}

		/// <summary>A locked value is read as entered, an unlocked one into an attribute without expression; a computed one comes back by the recalculation after the read.</summary>
		internal override void thisCmDCBReadData(BArg arg, Env env)
		{
			bool[] l = new bool[1];
			Value v = DomKnow.in_Renamed.getValueF(name[0], l, type);
			if (v == null) return;
			Env env2 = endlessParent != null && !endlessCtrl ? new Env(env).setRowCnt(getRowCnt(env)) : env;
			if (l[0]) setValue(env2, v, true);
			else if (expr == null) setValue(env2, v, false);
		}

		internal override void thisCmDCBEndlessAdd(BArg arg, Env env)
		{
			if (env.EndlessRowNoUsed) wakeMyself(env);
		}

		internal override void thisCmDCBEndlessInsert(BArg arg, Env env)
		{
			if (attrValue != null) attrValue = attrValue.deleteEndless(env);
			wakeMyself(env);
		}

		internal override void thisCmDCBEndlessDelete(BArg arg, Env env)
		{
			if (attrValue != null) attrValue = attrValue.deleteEndless(env);
			wakeMyself(env);
		}
	}
}
