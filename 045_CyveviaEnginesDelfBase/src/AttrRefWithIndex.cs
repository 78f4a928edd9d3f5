/*
 * AttrRefWithIndex finds an attribute by a fixed form number and attribute number, then reads its
 * value across one or more roots and form instances. The roots are chosen by a root selection tag
 * and the form instances by a form selection tag, with index expressions where a tag needs them.
 * getValue and getLockValue both go through getValueOrLock, which picks the roots and calls
 * getValueUsingSameRoot for each one; that method picks the form instances and asks the Attr for a
 * plain or locked value. injectEvent follows the same two-stage path to deliver an event. While
 * Section.initiateForm is set, reads return Nothing and event delivery, wake and reEval do
 * nothing, and every setter throws RuntimeError.
 */
using System;
using System.Collections;
namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// <pre>
	/// project:
	/// package:Delf.Base;
	/// class:AttrRefWithIndex
	///
	///	Delf code for AttrRef with root/form index.
	/// 
	/// OCL (Object Class Language) : Part8
	/// </pre>
	/// </summary>
	public class AttrRefWithIndex:AttrRef
	{
	/// <summary>
	/// Reads -1 when the attribute cannot be resolved, and a set is then silently dropped.
	/// </summary>
	public virtual int Prio
	{
		get
		{
			Attr a = Attr;

			if (a != null) {
				return(a.Prio);
			}
			 else {
				return -1;
			}
		}

		set
		{
			Attr a = Attr;

			if (a != null) {
				a.Prio = value;
			}
		}

	}

	/// <summary>
	/// Null when the attribute cannot be resolved, so callers must check before using it.
	/// </summary>
	public virtual Form FormRoot
	{
		get
		{
			Attr a = Attr;

			if (a != null) {
				return(a.FormRoot);
			}

			return null;
		}

	}

	/// <summary>
	/// The constructors always set this to "unknown", and it appears only in debug output and in
	/// the fallback text of path.
	/// </summary>
	internal string formName;
	/// <summary>
	/// index of the form that direct contains this attr
	/// </summary>
	internal int formNo;
	/// <summary>
	/// index of the attr directly inside the form
	/// </summary>
	internal int attrNo;
	/// <summary>
	/// as in AttrRefWithSelection
	/// </summary>
	internal int rootSelection;
	/// <summary>
	/// Selection tag that picks form instances inside one root; it is switched on in
	/// getValueUsingSameRoot and injectEventUsingSameRoot.
	/// </summary>
	internal int formSelection;
	/// <summary>
	/// Evaluated only when rootSelection is MultList or MultOne; the shorter constructors pass null
	/// together with Same, so it is never evaluated for them.
	/// </summary>
	internal Expr rootIndex;
	/// <summary>
	/// Evaluated only for the EnclList, MultList, EnclOne and MultOne form selections, and may be
	/// null otherwise.
	/// </summary>
	internal Expr formIndex;

	/// <summary>
	/// the actual Attr reference.
	/// </summary>
	internal
	 virtual Attr Attr
	{
		get
		{
		   
				// The form is looked up in DomKnow.droot.subNode on every access and is never
				// cached, so the result follows the current tree.
				if (formNo < 0)
					return null;
				Form f = (Form) DomKnow.droot.subNode[formNo];
				if (f == null)
					return null;
				if (Dbg.nodeNo) {
					Console.Out.WriteLine("AttrRefWithIndex.getAttr: form=" + f.path(new Env()) + " formName=" + formName + " formNo=" + formNo + " attrNo=" + attrNo);
				}
				// attrNo indexes the form's node list and is cast to Attr without a check.
				return (Attr)f.node[attrNo];
		}

	}

	/// <summary>
	/// reference to an attr within different form root.
	/// </summary>
	/// <param name="formNo">formNo.</param>
	/// <param name="attrNo">attrNo.</param>
	/// <param name="formSelection">= {All, Single, Same, Index}.</param>
	public AttrRefWithIndex(int formNo, int attrNo, int formSelection) : this(formNo, attrNo, AttrRef_Fields.Same, null, formSelection, null)
		{
	}

	/// <summary>
	/// Fixes the root selection to Same, so the reference stays inside the caller's root and only
	/// the form side is indexed.
	/// </summary>
	public AttrRefWithIndex(int formNo, int attrNo, int formSelection, Expr formIndex): this(formNo, attrNo, AttrRef_Fields.Same, null, formSelection, formIndex)
		{
	}

	public AttrRefWithIndex(int formNo, int attrNo, int rootSelection, Expr rootIndex, int formSelection, Expr formIndex)
		{
		this.formName = "unknown";
		this.formNo = formNo;
		this.attrNo = attrNo;
		this.rootSelection = rootSelection;
		this.rootIndex = rootIndex;
		this.formSelection = formSelection;
		this.formIndex = formIndex;
	}

	/// <summary>
	/// Plain read: calls getValueOrLock with lock false, and also logs the result when Dbg.attrRef
	/// is set.
	/// </summary>
	public Value getValue(Env env) {
		if (Section.initiateForm) {
			return ValueNothing.valueNothing;
		}

		Value t = getValueOrLock(env, false);

		if (Dbg.attrRef) {
			Attr attr = Attr;

			if (attr != null) {
				System.Console.Out.WriteLine("AttrRef.getValue(" + attr.path(new Env()) + ") = " + t);
			}
			else {
				System.Console.Out.WriteLine("AttrRef.getValue(" + formName + ") Not loaded!");
			}
		}

		return t;
	}


	/// <summary>
	/// Same as getValue, except that it asks the target attribute for its locked value.
	/// </summary>
	public Value getLockValue(Env env) {
		if (Section.initiateForm) {
			return ValueNothing.valueNothing;
		}

		Value t = getValueOrLock(env, true);

		if (Dbg.attrRef) {
			Attr attr = Attr;

			if (attr != null) {
				System.Console.Out.WriteLine("AttrRef.getValue(" + attr.path(new Env()) + ") = " + t);
			}
			else {
				System.Console.Out.WriteLine("AttrRef.getValue(" + formName + ") Not loaded!");
			}
		}

		return t;
	}


	/// <summary>
	/// Gives a ValueList for All and MultList, a single value for Same and MultOne, and Undefined
	/// for every other root tag.
	/// </summary>
	public Value getValueOrLock(Env env, bool @lock) {

		if (DomKnow.dbg) {
			System.Console.Out.WriteLine("AttrRefWithIndex::getValue env=" + env);
		}

		switch (rootSelection) {

			// One entry per root in DomKnow.RootNo, in that order. For example, roots {3,7} give a
			// two-element list; the fresh Env carries only the root number, not the caller's form
			// instance.
			case AttrRef_Fields.All: {
				Value[] vals;
				int[] roots = DomKnow.RootNo;
				vals = new Value[roots.Length];
				Env tempEnv = new Env();

				for (int i = 0; i < roots.Length; i++) {
					tempEnv.RootNo = roots[i];
					vals[i] = getValueUsingSameRoot(tempEnv, @lock);
					if (DomKnow.dbg) {
						Console.Out.WriteLine("AttrRefWithIndex::getValue root[" + i + "->" + roots[i] +"]" + vals[i]);
					}
				}

				return ValueList.New(vals);
			}

			
			// Uses the caller's env as it is; Nothing if its root does not exist.
			case AttrRef_Fields.Same:
				if (env.rootNoExist())
					return getValueUsingSameRoot(env, @lock);
				else
					return ValueNothing.valueNothing;

			// rootIndex must give a list of root numbers. Undefined or Nothing items keep their
			// slot as Undefined, and roots that do not exist are dropped. For example, [2,
			// undefined, 9] with root 9 missing gives [value@2, Undefined].
			case AttrRef_Fields.MultList: {
				Value rv = rootIndex.eval(env);

				if ((rv == null) || rv.Undefined)
					return ValueUndefined.valueUndefined;

				if (rv.Nothing)
					return ValueNothing.valueNothing;

				Value[] val = rv.getValueList();
				Value[] rvals = new Value[val.Length];
				Env te = new Env();
				int j = 0;
				int k = 0;

				for (; j < val.Length; j++) {

					Value tt = val[j];

					if ((tt == null) || tt.Undefined || tt.Nothing) {
						rvals[k++] = ValueUndefined.valueUndefined;
					} else {
						te.RootNo = tt.Int;
						if (te.rootNoExist()) {
							rvals[k++] = getValueUsingSameRoot(te, @lock);
						}

					}

				}

				//array size changes to k
				if (j != k) {
					Value[] tvals = new Value[k];
					Array.Copy(rvals, 0, tvals, 0, k);
					rvals = tvals;
				}

				return ValueList.New(rvals);
			}

				
			// rootIndex gives one root number; Nothing if that root does not exist.
			case AttrRef_Fields.MultOne: {
				Value rv = rootIndex.eval(env);

				if ((rv == null) || rv.Undefined) {
					return ValueUndefined.valueUndefined;
				}

				if (rv.Nothing) {
					return ValueNothing.valueNothing;
				}

				Env te = new Env(rv.Int);
				if (te.rootNoExist()) {
					return getValueUsingSameRoot(te, @lock);
				}

				return ValueNothing.valueNothing;
			}


				// Covers None, Previous, EnclList and EnclOne at root level.
				default:
				return ValueUndefined.valueUndefined;
		}

	}


	/// <summary>
	/// The env supplies the root; a value or list is returned depending on formSelection, and
	/// Nothing if the attribute cannot be resolved.
	/// </summary>
	public Value getValueUsingSameRoot(Env env, bool @lock) {

		Attr attr = Attr;
		if (attr != null) {

			// Make a clone of 'env' to make sure the invoked evaluation
			// doesn't leave it modified.
			Env tempEnv = new Env(env);
			tempEnv.row = (-1);

			if (DomKnow.dbg) Console.Out.WriteLine("AttrRefWithIndex::getValueUsingSameRoot a=" + attr.path(env) + (@lock ? "'LOCK" : ""));
			if (DomKnow.dbg) Console.Out.WriteLine("AttrRefWithIndex::getValueUsingSameRoot formSelection = " + formSelection); 

			switch (formSelection) {
				// Every instance number that the form root reports for this root. One Env is
				// reused, with only its instance number changed on each pass.
				case AttrRef_Fields.All: {
					int[] clist = attr.FormRoot.getInstanceNo(tempEnv);
					Value[] vals = new Value[clist.Length];

					if (Dbg.attrRef) {
						Console.Out.WriteLine("AttrRefWithIndex::getValueUsingSameRoot All instNo=" + clist.ToString());
					}

					Env te = new Env(tempEnv.RootNo, attr.FormRoot);
					for (int i = 0; i < clist.Length; i++) {
						te.setFormInstanceNo(clist[i]);
						if (@lock) vals[i] = attr.getLockValue(te);
						else vals[i] = attr.getValue(te);
					}

					return ValueList.New(vals);
				}
					
				// Takes the caller's form instance number and returns Nothing unless that instance
				// exists.
				case AttrRef_Fields.Same: {
					Env te = new Env(tempEnv.RootNo, attr.FormRoot, tempEnv.getFormInstanceNo());
					if (attr.FormRoot.existInstanceNo(te)) {
						return (@lock ? attr.getLockValue(te) : attr.getValue(te));
					}

					return ValueNothing.valueNothing;
				}

				
				// formIndex gives enclosure numbers. A table maps each enclosure number to the
				// single form instance whose _Enclosure attribute equals it, and each listed
				// number is then looked up in that table.
				case AttrRef_Fields.EnclList: {
					Value rv = formIndex.eval(env);

					if ((rv == null) || rv.Undefined) {
						return ValueUndefined.valueUndefined;
					}

					if (rv.Nothing) {
						return ValueNothing.valueNothing;
					}

					Value[] val = rv.getValueList();
					Value[] rvals = new Value[val.Length];

					Env te = new Env(tempEnv.root, attr.FormRoot);
					int[] clist = te.formRoot.getInstanceNo(tempEnv);

					//gen table
					Hashtable ht = Hashtable.Synchronized(new Hashtable());

					for (int i = 0; i < clist.Length; i++) {

						int ffInstNo = clist[i];
						// Setting inst makes _Enclosure read the enclosure of this particular
						// instance.
						te.inst = ffInstNo;

						Value v = attr.FormRoot._Enclosure.getValue(te);
						if (!v.Nothing && !v.Undefined) {
							int encNo = v.Int;
							// Enclosure numbers of zero or below never enter the table.
							if (encNo > 0) {


								// The previous entry is read before it is overwritten, so that a
								// second instance with the same enclosure marks it -1. For
								// example, instances 4 and 5 in 12 and 6 in 13 give {12:-1, 13:6}.
								object o = ht[encNo];
								ht[encNo] = ffInstNo;

								if (o != null) {
									//system cannot set which object to use
									ht[encNo] = -1;
								}
							}

						}

					}

					int j = 0;
					int k = 0;

					for (; j < val.Length; j++) {

						Value tt = val[j];

						if (tt.Nothing || tt.Undefined) {
							rvals[k++] = ValueUndefined.valueUndefined;
						} else {

							int encNo = tt.Int;
							// A missing key casts to a null int?, and that enclosure is skipped
							// without a slot.
							int? vv = (int?)ht[encNo];

							if (!vv.HasValue) {
								continue;
							}
							else {
								// A -1 entry yields Undefined and 0 writes nothing. With the table
								// above, [13, 12, 20] gives [value@6, Undefined].
								int targetNo = vv.Value;
								if (targetNo == -1) {
									//system cannot set instance to use
									rvals[k++] = ValueUndefined.valueUndefined;
								}
								else if (targetNo != 0) {
									te.setFormInstanceNo(targetNo);
									if (@lock) rvals[k++] = attr.getLockValue(te);
									else rvals[k++] = attr.getValue(te);
								}
							}
						}

					}

					//array size changes to k
					if (j != k) {
						Value[] tvals = new Value[k];
						Array.Copy(rvals, 0, tvals, 0, k);
						rvals = tvals;
					}

					return ValueList.New(rvals);
				}


				// formIndex gives instance numbers. Undefined or Nothing items keep an Undefined
				// slot, and instances that do not exist are dropped, so the list can be shorter
				// than the index list.
				case AttrRef_Fields.MultList: {
					Value rv = formIndex.eval(env);

					if ((rv == null) || rv.Undefined) {
						return ValueUndefined.valueUndefined;
					}

					if (rv.Nothing) {
						return ValueNothing.valueNothing;
					}

					Value[] val = rv.getValueList();
					Value[] rvals = new Value[val.Length];
					Env te = new Env(tempEnv.RootNo, attr.FormRoot);
					int j = 0;
					int k = 0;

					for (; j < val.Length; j++) {

						Value tt = val[j];

						if ((tt == null) || tt.Undefined || tt.Nothing) {
							rvals[k++] = ValueUndefined.valueUndefined;
						} else {
							te.setFormInstanceNo(tt.Int);
							if (attr.FormRoot.existInstanceNo(te)) {
								if (@lock)
									rvals[k++] = attr.getLockValue(te);
								else
									rvals[k++] = attr.getValue(te);
							}
						}

					}

					//array size changes to k
					if (j != k) {
						Value[] tvals = new Value[k];
						Array.Copy(rvals, 0, tvals, 0, k);
						rvals = tvals;
					}

					return ValueList.New(rvals);
				}

				
				// rv goes to enclToInstance unchanged; a result of -1 means no matching instance
				// and yields Nothing.
				case AttrRef_Fields.EnclOne: {
					Value rv = formIndex.eval(env);

					if (rv.Undefined)
						return ValueUndefined.valueUndefined;

					int instNo = attr.FormRoot.enclToInstance(tempEnv, rv);

					if (instNo == (-1))
						return ValueNothing.valueNothing;

					Env te = new Env(tempEnv.RootNo, attr.FormRoot, instNo);
					if (@lock)
						return attr.getLockValue(te);

					return attr.getValue(te);
				}

					
				// formIndex gives one instance number; Nothing if that instance does not exist.
				case AttrRef_Fields.MultOne: {
					Value rv = formIndex.eval(env);

					if ((rv == null) || rv.Undefined) {
						return ValueUndefined.valueUndefined;
					}

					if (rv.Nothing) {
						return ValueNothing.valueNothing;
					}

					Env te = new Env(tempEnv.RootNo, attr.FormRoot, rv.Int);
					if (attr.FormRoot.existInstanceNo(te)) {
						if (@lock)
							return attr.getLockValue(te);
						else
							return attr.getValue(te);
					}

					return ValueNothing.valueNothing;
				}

				
				// Covers None and Previous, which have no read meaning here.
				default: {
				
					return ValueUndefined.valueUndefined;
				}
			}

		} else {

			//Debugging
			if (Dbg.attrRef) {
				Console.Out.WriteLine("AttrRefWithIndex::getValueUsingSameRoot a=null -> Nothing");
			}

			return ValueNothing.valueNothing;
		}
	}


	/// <summary>
	/// Only the Same and MultOne root selections deliver an event. All, EnclList and MultList print
	/// an error line, and any other tag does nothing.
	/// </summary>
	public void injectEvent(Env env, Env paramEnv, string eventName) {

		if (Section.initiateForm) {
			return;
		}

		if (Dbg.attrRef) {
			Console.Out.WriteLine("AttrRefWithIndex::injectEvent env=" + env +
				" paramEnv = " + paramEnv +
				" eventName = " + eventName);
		}

		switch (rootSelection) {
			case AttrRef_Fields.All:
			case AttrRef_Fields.EnclList:

			case AttrRef_Fields.MultList:
				Console.Out.WriteLine("Error:AttrRefWithIndex::injectEventUsingSameRoot rootSelection = " + rootSelection);
				break;

			case AttrRef_Fields.Same:
				// after Feb2006; form is based in the very same root
				if (paramEnv.rootNoExist())
					injectEventUsingSameRoot(env, paramEnv, eventName);
				break;

				
			case AttrRef_Fields.MultOne: {
				Value value = rootIndex.eval(env);
				if ((value == null) || value.Undefined || value.Nothing)
					break;
				// The root taken from rootIndex is checked for existence and then used for
				// delivery.
				Env te = new Env(env);
				// Works on a copy, so the caller's env keeps its root.
				te.root = value.Int;
				if (te.rootNoExist())
					injectEventUsingSameRoot(te, paramEnv, eventName);

				break;
			}

		}

	}

	/// <summary>
	/// Delivers to at most one form instance, always through a copy of env with formRoot and inst
	/// set, so the caller's env is left unchanged.
	/// </summary>
	public void injectEventUsingSameRoot(Env env, Env paramEnv, string eventName) {

		Attr attr = Attr;
		if (attr != null) {

			if (Dbg.attrRef)
				Console.Out.WriteLine("AttrRefWithIndex::injectEventUsingSameRoot a=" + attr.path(env) + " eventName= " + eventName);

			if (Dbg.attrRef)
				Console.Out.WriteLine("AttrRefWithIndex::injectEventUsingSameRoot formSelection = " + formSelection); 

			switch (formSelection) {
				case AttrRef_Fields.Same: {
					// after Feb2006; form is based in the very same root
					Env te = new Env(env);
					te.formRoot = attr.FormRoot;

					if (attr.formRoot.existInstanceNo(te))
						attr.injectEvent(te, paramEnv, eventName);

					break;
				}

					
				// Nothing is delivered if formIndex is undefined or no instance matches its
				// enclosure value.
				case AttrRef_Fields.EnclOne: {
					Value fv = formIndex.eval(env);
					if (fv.Undefined)
						break;
					int fi = attr.FormRoot.enclToInstance(env, fv);
					if (fi != -1) {
						Env te = new Env(env);
						te.formRoot = attr.FormRoot;
						te.inst = fi;
						attr.injectEvent(te, paramEnv, eventName);
					}

					break;
				}

				
				case AttrRef_Fields.MultOne: {
					Value fv = formIndex.eval(env);
					if ((fv == null) || fv.Undefined || fv.Nothing)
						break;
					// As in the Same and EnclOne cases, the target is passed in the first argument.
					Env te = new Env(env);
					te.formRoot = attr.FormRoot;
					te.inst = fv.Int;
					if (attr.FormRoot.existInstanceNo(te)) {
						attr.injectEvent(te, paramEnv, eventName);
					}
					break;
				}
						
					
				// Multi-instance tags such as All, EnclList and MultList cannot target a single
				// instance, so they only print an error.
				default:
					Console.Out.WriteLine("Error:AttrRefWithIndex::injectEventUsingSameRoot formSelection = " + formSelection); 
					break;
			}

		}

	}



	// setValue assigns v to the value of the attribute, if lock == false, which means the relationship
	// to other attributes are ignored.  If lock == true, then the attribute and all attributes will
	// relationships to it will be locked i.e. value changes slip through without propogation.
	public void setValue(Env env, Value v, bool @lock) {
		// Always throws, so writes and locks cannot go through this reference type.
		throw new RuntimeError("Error: AttrRefWithIndex::setValue(" + env + ", " + v + ", " + (@lock ? "true" : "false") + ") UNIMPLEMENTED!");
	}

	// setValue with multi values
	public void setValueColumn(Env env, Value vList, Value lList) {
		throw new RuntimeError("Error: AttrRefWithIndex::setValueColumn(" + env + ", " + vList + ", " + lList + ", ) UNIMPLEMENTED!");
	}


	public void setValueColumn(Env env, Value vList) {
		throw new RuntimeError("Error: AttrRefWithIndex::setValueColumn(" + env + ", " + vList + ", ) UNIMPLEMENTED!");
	}

	public void setLock(Env env, bool @lock) {
		throw new RuntimeError("Error: AttrRefWithIndex::setLock(" + env + ", " + (@lock ? "true" : "false") + ") UNIMPLEMENTED!");
	}

	public void setLockColumn(Env env, Value lockList) {
		throw new RuntimeError("Error: AttrRefWithIndex::setLockColumn(" + env + ", " + lockList + ") UNIMPLEMENTED!");
	}


	/// <summary>
	/// Passes the caller's env straight to the attribute, and the selection tags play no part in
	/// this.
	/// </summary>
	public virtual void reEval(Env env) {

		if (Section.initiateForm) {
			return;
		}

		Attr attr = Attr;
		if (attr != null) {
			if (Dbg.attrRef) Console.Out.WriteLine("AttrRefWithIndex::reEval() " + attr.path(env));
			attr.reEval(env);
		} else {
			if (Dbg.attrRef) Console.Out.WriteLine("AttrRefWithIndex::reEval() target nonexistent");
		}
	}

	/// <summary>
	/// Fallback text when the attribute cannot be resolved. For example, attrNo 3 with Same and All
	/// gives "unknown:3[Same][All]".
	/// </summary>
	public virtual string path(Env env) {
		Attr attr = Attr;

		if (attr != null) {
			return attr.path(env);
		}
 else {
			return formName + ":" + System.Convert.ToString(attrNo) + "[" + tagAsString(rootSelection) + "][" + tagAsString(formSelection) + "]";
		}
	}

	/// <summary>
	/// Root and instance numbers for the wake come from the tags: Same takes the env's number,
	/// Previous takes that number plus one, and anything else gives -1. For example, RootNo 4 with
	/// Previous gives 5.
	/// </summary>
	public virtual void wake(Env env) {
		if (Section.initiateForm) {
			return;
		}

		Attr a = Attr;

		if (a != null) {
			DomKnow.droot.wake(a, a.Prio, ((rootSelection == AttrRef_Fields.Same) ? env.RootNo : ((rootSelection == AttrRef_Fields.Previous) ? env.RootNo + 1 : -1)), ((formSelection == AttrRef_Fields.Same) ? env.getFormInstanceNo() : ((formSelection == AttrRef_Fields.Previous) ? env.getFormInstanceNo() + 1 : -1)), -1);
		}
	}

	/// <summary>
	/// -1 during form initiation or when the attribute cannot be resolved; otherwise the
	/// attribute's count for the caller's env.
	/// </summary>
	public virtual int getRowCnt(Env env) {
		if (Section.initiateForm) {
			return -1;
		}

		Attr a = Attr;
		if (a != null) {
			return a.getRowCnt(env);
		} else {
			return -1;
		}
	}

	/// <summary>
	/// Names a selection tag for path output, and gives "?" for an unknown tag.
	/// </summary>
	public virtual string tagAsString(int tag) {
		switch (tag) {

			case AttrRef_Fields.None: 
				return "None";

			case AttrRef_Fields.All:
				return "All";

			case AttrRef_Fields.Same:

				return "Same";

			case AttrRef_Fields.Previous:
				return "Previous";

			case AttrRef_Fields.EnclList:
				return "EnclList";

			case AttrRef_Fields.MultList:
				return "MultList";

			case AttrRef_Fields.EnclOne:
				return "EnclOne";

			case AttrRef_Fields.MultOne:
				return "MultOne";
			
			default: 
				return "?";
		}
	}

	}
}
