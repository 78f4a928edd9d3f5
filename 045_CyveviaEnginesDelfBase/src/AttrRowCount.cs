/*
 * Keeps a row-count attribute of an endless section in step with its rows. reEval computes the
 * count from the expression, and setValue, like cmDCBSetData, passes it to setValueAtRow with the
 * row cleared. setValueAtRow clamps the requested count to bounds read from the endless parent. It
 * then steps one count at a time from defaultRow to the target, storing each intermediate count
 * and traversing the parent with a command for each step. Observers are woken, and after form
 * creation a 402 callback is sent, only when a stored value changed.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;
	
	//	AttrRowCount: rowCount
	
	public class AttrRowCount:Attr
	{
		public AttrRowCount(Form formRoot, Section parent, System.String basename, int nodeNo, Type t, int exprValue):base(formRoot, parent, basename, nodeNo, t)
		{
			setExpr(exprValue);
		}
		
		// only endless attributes have the re-evaluation there
		public override void  reEval(Env env)
		{
			// A missing formRoot is only reported; execution continues past it.
			if (formRoot == null)
			{
				System.Console.Out.WriteLine("Internal error: Attr.reEval: formRoot==null path=" + path(env));
			}
			
			if (Dbg.reEval && Dbg.verbose)
				System.Console.Out.WriteLine("Attr::reEval: (" + path(env) + ") started !");
			env = new Env(env, formRoot);
			env.row = - 1;
			// Evaluation runs only when the form was created at the current timestamp, assertions
			// are off, or both root and inst name a single instance; otherwise a RuntimeError is
			// thrown.
			if (DomKnow.timestamp == formRoot.timeCreated || !Dbg.doAssert || env.root != - 1 && env.inst != - 1)
			{
				// A locked value is kept as is, so the expression result never overwrites it.
				if (attrValue != null && attrValue.isLocked(env))
				{
					if (Dbg.reEval && Dbg.verbose)
						System.Console.Out.WriteLine("Attr::reEval isLocked!: " + path(env));
					return ;
				}
				else
				{
					if (Dbg.reEval && Dbg.verbose)
						System.Console.Out.WriteLine(Dbg.TimerStr + "Attr.reEval: (" + path(env) + (endlessParent != null?" endlessParent!=null":"") + (endlessCtrl?" endlessCtrl!":"") + ")");
					Value v = expr.eval(env);
					if (Dbg.reEval)
						System.Console.Out.WriteLine(Dbg.TimerStr + "Attr.reEval (" + path(env) + ") = " + v);
					// Expression results are stored unlocked.
					setValue(env, v, false);
				}
			}
			else
			{
				throw new RuntimeError("Attr.reEval root or inst == ALL !");
			}
		}
		
		
		// setValue for endless attributes. Sets all the rowvalues above and below to the same value as v.
		// might notify remote duals
		public override void  setValue(Env env, Value v, bool lock_Renamed)
		{
			// Works on a copy so the caller's Env keeps its row; with row -1, setValueAtRow treats
			// the count as one whole-attribute value.
			env = new Env(env);
			env.row = - 1;
			setValueAtRow(env, v, lock_Renamed);
		}
		
		// env should never be EnvAll at this point (assert ?)
		public virtual void  setValueAtRow(Env env, Value v, bool lock_Renamed)
		{
			Section.terminateDetectionIncrement();
			
			Env envCopy = new Env(env); // don't modify the calling Env
			BoolRef updated = new BoolRef(false); // updated is only set
			
			// inside AttrValue.setValue
			int rowFrom, rowTo, rowTo0, defaultRow, i, rowNo;
			
			// The first value becomes the shared default, and remote observers are woken instead
			// of stepping through rows.
			if (attrValue == null)
			{
				attrValue = AttrValueDefault.New(env, v, lock_Renamed); // env=(0,0)
				updated = new BoolRef(true);
				wakeRemoteObservers(env);
			}
			else
			{
				// From the endless parent, subNode[1] and subNode[2] give the bounds for the
				// count, and subNode[0] gives defaultRow, the count the steps start from.
				rowFrom = ((Attr) endlessParent.subNode[1]).getValue(envCopy).Int;
				rowTo = ((Attr) endlessParent.subNode[2]).getValue(envCopy).Int;
				defaultRow = ((Attr) endlessParent.subNode[0]).getValue(envCopy).Int;
				rowTo0 = v.Int;
				// Clamps the count, e.g. rowFrom 1, rowTo 10 and v 12 give rowTo0 10.
				if (rowTo0 < rowFrom)
				{
					rowTo0 = rowFrom;
				}
				if (rowTo0 > rowTo)
				{
					rowTo0 = rowTo;
				}
				// Growing stores each count from defaultRow+1 up to rowTo0 before traversing with
				// rowCnt = i; e.g. defaultRow 3 and rowTo0 5 store 4 then 5, with traversals at
				// rows 3 and 4.
				if (rowTo0 > defaultRow)
				{
					if (env.row == - 1)
					{
						for (i = defaultRow + 1; i <= rowTo0; i++)
						{
							// rowCnt and row of -1 make the store a whole-attribute value rather
							// than a per-row one.
							envCopy.rowCnt = - 1;
							envCopy.row = - 1;
							v = ValueInt.New(i);
							attrValue = attrValue.setValue(envCopy, v, lock_Renamed, updated);
							envCopy.rowCnt = i;
							envCopy.row = i - 1;
							endlessParent.traverse(new BArg(306), envCopy);
						}
					}
					else
					{
						// With a given row, every traversal uses that row and command 309 instead
						// of 306.
						for (i = defaultRow + 1; i <= rowTo0; i++)
						{
							envCopy.rowCnt = - 1;
							envCopy.row = - 1;
							v = ValueInt.New(i);
							attrValue = attrValue.setValue(envCopy, v, lock_Renamed, updated);
							envCopy.rowCnt = i;
							envCopy.row = env.row;
							endlessParent.traverse(new BArg(309), envCopy);
						}
					}
				}
				else if (rowTo0 < defaultRow)
				{
					// Shrinking steps down from defaultRow-1 to rowTo0, traversing with 308 and
					// rowCnt = i+1 before storing i; e.g. defaultRow 5 and rowTo0 3 traverse at
					// counts 5 and 4 and leave 3 stored. Without a given row, the traversed row is
					// i, the last index for count i+1.
					rowNo = env.row;
					for (i = defaultRow - 1; i >= rowTo0; i--)
					{
						envCopy.rowCnt = i + 1;
						envCopy.row = (rowNo >= 0 ? rowNo : i);
						endlessParent.traverse(new BArg(308), envCopy);
						v = ValueInt.New(i);
						envCopy.rowCnt = - 1;
						// intermediate state
						envCopy.row = - 1;
						attrValue = attrValue.setValue(envCopy, v, lock_Renamed, updated);
					}
				}
				else
				{
					// For an unchanged count, only a request below rowFrom triggers a 308
					// traversal at rowFrom.
					rowNo = v.Int;
					if (rowNo < rowFrom)
					{
						envCopy.rowCnt = rowFrom;
						envCopy.row = env.row;
						endlessParent.traverse(new BArg(308), envCopy);
					}
				}
			}
			
			// Cleared so observers and the callback see the whole attribute, not one row.
			envCopy.rowCnt = - 1;
			envCopy.row = - 1;
			
			if (updated.booleanValue())
			{
				wakeObservers(envCopy);
			}
			if (Dbg.setValue)
				System.Console.Out.WriteLine("Attr.setValue() path= " + path(envCopy) + " := " + v + (updated.booleanValue()?"":" Same as before"));
			
			if (updated.booleanValue())
			{
				// The callback is sent only after the form's creation timestamp.
				if (DomKnow.timestamp > formRoot.timeCreated)
				{
					BArg arg = cmDCBGetData(null, envCopy);
					arg.command = 402;
					DomKnow.Callback(arg); // has always a non-null argument
				}
			}
		}
		
		
		
		public override BArg cmDCBSetData(BArg arg, Env env)
		{
			
			env = new Env(env);
			env.formRoot = formRoot;
			
			// Fails without storing anything when ok rejects the env.
			if (!ok(env))
				return BArg.FAIL;
			
			Value value_Renamed = BParam.getValue(arg.getParam(0));
			bool lock_Renamed = (BParam.getLocked(arg.getParam(0)) != 0);
			
			if (Dbg.cmDCBSetData)
				System.Console.Out.WriteLine("Attr:SetData() path=" + path(env) + " value=" + value_Renamed + " lock=" + ("" + lock_Renamed).ToLower());
			
			// The value is stored with lock true.
			env.row = - 1;
			setValue(env, value_Renamed, true);
			return BArg.OK;
		}
	}
}
