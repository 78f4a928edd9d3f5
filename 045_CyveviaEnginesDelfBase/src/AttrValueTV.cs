/*
 * Stores one value and lock per Env key as a list of TimeValue entries. The last entry is current,
 * and keys without a list answer from the shared AttrValueDefault. A change at the timestamp of
 * the last entry replaces that entry, and a change at any other timestamp appends one, so undo can
 * pop back to earlier timestamps. With undo disabled, the list is cleared first and holds a single
 * entry. Removing the last key returns the default so the owner reverts to it.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{
	
	/**
	*	The timevariant attribute value. Each form instances has a list of timevariant values.
	*
	*/
	
	using System.Collections;
	
	public class AttrValueTV:AttrValue
	{
		internal AttrValueDefault deflt;
		internal Hashtable tvLists;
		//created when the first timevarying value is inserted.
		// contains environment
		//  --> vector of timevariant values
		
		public static AttrValue New(AttrValueDefault deflt, Env env, Value v, bool lock_Renamed)
		{
			AttrValue value_Renamed = new AttrValueTV(deflt);
			BoolRef updated = new BoolRef(false);
			return value_Renamed.setValue(env, v, lock_Renamed, updated);
		}
		
		internal AttrValueTV(AttrValueDefault deflt):base()
		{
			tvLists = Hashtable.Synchronized(new Hashtable());
			this.deflt = deflt;
		}
		
		
		public override AttrValue setValue(Env env, Value v, bool lock_Renamed, BoolRef updated)
		{
			ArrayList l = (ArrayList) tvLists[env];
			if (l != null)
			{
				// With the same value and lock as the current entry, nothing is recorded and
				// updated is left untouched.
				if (((TimeValue) l[l.Count - 1]).v.equals(v) && ((TimeValue) (l[l.Count - 1])).locked == lock_Renamed)
				{
					return this;
				}
				
				// overwrite last
				if (((TimeValue) l[l.Count - 1]).t == DomKnow.timestamp)
				{
					// in memory we'd like to remember as many undos as possible until commit, so let's not overwrite old values
					// but just put a new value which is unreachable without undo
					if (AttrValue.undoEnabled)
					{
						// The entry for the current timestamp is replaced, leaving earlier entries
						// for undo.
						l[l.Count - 1] = new TimeValue(DomKnow.timestamp, v, lock_Renamed);
					}
					else
					{
						// Without undo, the list keeps only the new entry.
						l.Clear();
						l.Add(new TimeValue(DomKnow.timestamp, v, lock_Renamed));
					}
					updated.set_Renamed(true);
				}
				else
				{
					// A different timestamp appends, so undo can step back to the earlier entry.
					if (!AttrValue.undoEnabled)
					{
						l.Clear();
					}
					l.Add(new TimeValue(DomKnow.timestamp, v, lock_Renamed));
					updated.set_Renamed(true);
				}
			}
			else
			{
				// The first change for this key creates its list with one entry.
				l = ArrayList.Synchronized(new ArrayList(10));
				l.Add(new TimeValue(DomKnow.timestamp, v, lock_Renamed));
				tvLists[env] = l;
				updated.set_Renamed(true);
			}
			return this;
		}
		
		public override AttrValue setLock(Env env, bool lock_Renamed, BoolRef updated)
		{
			ArrayList l = (ArrayList) tvLists[env];
			if (l != null)
			{
				TimeValue lastState = (TimeValue) l[l.Count - 1];
				
				// Only the lock is compared; the value of the last entry is carried over.
				if ((lastState.locked == lock_Renamed))
				{
					return this;
				}
				
				// overwrite last
				if (lastState.t == DomKnow.timestamp)
				{
					// in memory we'd like to remember as many undos as possible until commit, so let's not overwrite old values
					// but just put a new value which is unreachable without undo
					if (AttrValue.undoEnabled)
					{
						l[l.Count - 1] = new TimeValue(DomKnow.timestamp, lastState.v, lock_Renamed);
					}
					else
					{
						l.Clear();
						l.Add(new TimeValue(DomKnow.timestamp, lastState.v, lock_Renamed));
					}
					updated.set_Renamed(true);
				}
				else
				{
					if (!AttrValue.undoEnabled)
					{
						l.Clear();
					}
					l.Add(new TimeValue(DomKnow.timestamp, lastState.v, lock_Renamed));
					updated.set_Renamed(true);
				}
			}
			else
			{
				l = ArrayList.Synchronized(new ArrayList(10));
				// A key with no history takes the default value along with the new lock.
				l.Add(new TimeValue(DomKnow.timestamp, deflt.getDefaultValue(env), lock_Renamed));
				tvLists[env] = l;
				updated.set_Renamed(true);
			}
			return this;
		}
		
		public override Value getValue(Env env)
		{
			if (Dbg.doAssert && !env.formInstanceExist() && env.inst != - 1)
			{
				throw new RuntimeError("Error: AttrValueTV.getValue formInstanceExist(" + env.getFormInstanceNo() + ") = " + env.formInstanceExist() + (env.getFormRoot() == null?" formRoot==null!":""));
			}
			
			ArrayList l = (ArrayList) tvLists[env];
			if (l != null)
			{
				TimeValue lastState = (TimeValue) l[l.Count - 1];
				return lastState.v;
			}
			else
			{
				// return the default value
				return deflt.getValue(env);
			}
		}
		public override Value getLockValue(Env env)
		{
			ArrayList l = (ArrayList) tvLists[env];
			if (l != null)
			{
				TimeValue lastState = (TimeValue) l[l.Count - 1];
				// Locks are exposed as ValueInt 1 or 0.
				return ((lastState.locked)?ValueInt.valueInt1:ValueInt.valueInt0);
			}
			else
			{
				// return the default value
				return ((deflt.isLocked(env))?ValueInt.valueInt1:ValueInt.valueInt0);
			}
		}
		
		public override bool isLocked(Env env)
		{
			ArrayList l = (ArrayList) tvLists[env];
			if (l != null)
			{
				TimeValue lastState = (TimeValue) l[l.Count - 1];
				return lastState.locked;
			}
			else
			{
				return deflt.isLocked(env);
			}
		}
		public override void  appendParamToArg(BArg arg, Env env, Type type)
		{
			arg.appendParam(getValue(env), isLocked(env), type);
		}
		
		public override Value getDefaultValue(Env env)
		{
			if (Dbg.attrValue)
			{
				System.Console.Out.WriteLine("AttrValueTV.getDefaultValue env = " + env);
			}
			return deflt.getValue(env);
		}
		
		public AttrValue setDefaultValue(Env env, Value newDefaultValue, bool lock_Renamed)
		{
			// Unlike the endless variant, the caller chooses the new default's lock.
			deflt = (AttrValueDefault) AttrValueDefault.New(env, newDefaultValue, lock_Renamed);
			return this;
		}
		
		public override AttrValue undo(Env env, BoolRef updated)
		{
			if (AttrValue.undoEnabled)
			{
				ArrayList l = (ArrayList) tvLists[env];
				if (l != null)
				{
					// Pops entries newer than the current timestamp. Emptying a key removes it,
					// and with no keys left the default is returned.
					while (((TimeValue) l[l.Count - 1]).t > DomKnow.timestamp)
					{
						updated.set_Renamed(true);
						if (l.Count > 1)
							SupportClass.SetCapacity(l, l.Count - 1);
						else
						{
							tvLists.Remove(env);
							return ((tvLists.Count == 0)?deflt:this);
						}
					}
				}
			}
			return this;
		}
		
		public override AttrValue cutUndo(Env env)
		{
			// Keeps only the current entry.
			ArrayList l = (ArrayList) tvLists[env];
			if (l != null && l.Count > 1)
			{
				object v = l[l.Count - 1];
				l.Clear();
				l.Add(v);
			}
			return this;
		}
		
		public override AttrValue deleteFormInstance(Env env)
		{
			tvLists.Remove(env);
			return ((tvLists.Count == 0)?deflt:this);
		}
		
		public override AttrValue renumberInstance(Env env, Env newEnv)
		{
			// Moves the key's history to newEnv; when there is no history, nothing moves.
			object r = tvLists[env];
			tvLists.Remove(env);
			ArrayList l = (ArrayList) r;
			if (l != null)
			{
				tvLists[newEnv] = l;
			}
			return this;
		}
		
		public override System.String ToString()
		{
			return "TV(" + deflt + ":" + SupportClass.CollectionToString(tvLists) + ")";
		}
	}
}
