/*
 * Holds one value and lock flag shared by every form instance and row. Reads return it directly,
 * or as a list repeated rowCnt times when all rows of an endless are asked for. A real change
 * promotes it into AttrValueEndlessTV when a row is given, or AttrValueTV otherwise, with this
 * object kept as their default. The undo, delete and renumber operations have nothing to change
 * and return this.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{

	/**
	*	The default attribute value. This class is used only in 
	*   one node (0,0)
	*
	*/
	
	public class AttrValueDefault:AttrValue
	{
		internal Value v;
		internal bool locked;
		
		public AttrValueDefault():base()
		{
		}
		
		public static AttrValue New(Env env, Value v, bool locked)
		{
			AttrValueDefault value_Renamed = new AttrValueDefault();
			// With assertions on, creating for a row above 0 throws; rows -1 and 0 are accepted.
			if (Dbg.doAssert && env.row > 0)
			{
				throw new RuntimeError("AttrValueDefault::New rowNo = " + env.row);
			}
			value_Renamed.v = v;
			value_Renamed.locked = locked;
			return value_Renamed;
		}
		
		public override AttrValue setValue(Env env, Value v, bool lock_Renamed, BoolRef updated)
		{
			// With the same value and lock, no update is reported and no promotion happens.
			if (this.v.equals(v) && locked == lock_Renamed)
			{
				return this;
			}
			
			updated.set_Renamed(true);
			
			// The promoted store records the new value for this env and keeps this object
			// unchanged as the fallback for every other env.
			if (env.row != - 1)
			{
				return AttrValueEndlessTV.New(this, env, v, lock_Renamed);
			}
			else
			{
				return AttrValueTV.New(this, env, v, lock_Renamed);
			}
		}
		
		public override AttrValue setLock(Env env, bool lock_Renamed, BoolRef updated)
		{
			// A lock change alone promotes the same way, carrying over the current value.
			if (locked == lock_Renamed)
			{
				return this;
			}
			
			updated.set_Renamed(true);
			
			if (env.row != - 1)
			{
				return AttrValueEndlessTV.New(this, env, v, lock_Renamed);
			}
			else
			{
				return AttrValueTV.New(this, env, v, lock_Renamed);
			}
		}
		
		public override Value getValue(Env env)
		{
			if (Dbg.doAssert && !env.formInstanceExist() && env.inst != - 1)
			{
				throw new RuntimeError("Error: AttrValueDefault::getValue env=" + env + " rootNoExist = " + env.rootNoExist() + "   formInstanceExist = " + (env.formInstanceExist()));
			}
			
			// rowCnt set with row -1 means all rows: e.g. rowCnt 3 gives [v, v, v], and rowCnt 0
			// gives an empty list.
			if (env.rowCnt != - 1 && env.row == - 1)
			{
				int rowCnt = env.rowCnt;
				Value[] vl = new Value[rowCnt];
				for (int i = 0; i < rowCnt; i++)
				{
					vl[i] = v;
				}
				return ValueList.New(vl); // an array of Int
			}
			else
			{
				return v;
			}
		}
		
		public override Value getLockValue(Env env)
		{
			if (Dbg.doAssert && !env.formInstanceExist() && env.inst != - 1)
			{
				throw new RuntimeError("Error: AttrValueDefault::getLockValue env=" + env + " rootNoExist = " + env.rootNoExist() + "   formInstanceExist = " + (env.formInstanceExist()));
			}
			
			// Locks are reported as ValueInt 1 or 0, expanded to a list the same way as getValue.
			Value v = ((locked)?ValueInt.valueInt1:ValueInt.valueInt0);

            if (env.rowCnt != -1 && env.row == -1)
            {
                int rowCnt = env.rowCnt;
                Value[] vl = new Value[rowCnt];
                for (int i = 0; i < rowCnt; i++)
                {
                    vl[i] = v;
                }
                return ValueList.New(vl); // an array of Int
            }
            else
            {
                return v;
            }
        }
		
		public override bool isLocked(Env env)
		{
			return locked;
		}
		
		public override void  appendParamToArg(BArg arg, Env env, Type type)
		{
			arg.appendParam(v, locked, type);
		}
		
		public override Value getDefaultValue(Env env)
		{
			return v;
		}
		
		public override AttrValue undo(Env env, BoolRef updated)
		{
			return this;
		}
		
		public override AttrValue cutUndo(Env env)
		{
			return this;
		}
		
		public override AttrValue deleteFormInstance(Env env)
		{
			return this;
		}
		
		public override AttrValue deleteEndless(Env env)
		{
			return this;
		}
		
		public override System.String ToString()
		{
			return "(" + v + (locked?",lock":",!lock") + ")";
		}
		
		public override AttrValue renumberInstance(Env env, Env newEnv)
		{
			return this;
		}
	}
}
