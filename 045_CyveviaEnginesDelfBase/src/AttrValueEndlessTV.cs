/*
 * Stores per-row values and locks for an endless section, separately for each Env key. Each key
 * maps to a list of TimeValueArray snapshots, and only the last one is read. A new snapshot is
 * taken when the row count changes, or when a row changes under a newer timestamp, so earlier
 * snapshots serve undo. Keys without a list fall back to the shared AttrValueDefault, and so do
 * value and lock-value reads of rows past a snapshot's end. Removing the last key returns that
 * default so the owner reverts to it.
 */
using System;
namespace Cyvevia.Engines.Delf.Base
{
	
	/**
	*	The timevariant attribute value for the endless. Each form instances has a list of timevariant values.
	*
	*/
	
	using System.Collections;
	
	public class AttrValueEndlessTV:AttrValue
	{
		internal AttrValueDefault deflt;
		/// <summary>
		/// Synchronized map from Env to a list of snapshots, oldest first; which entry a lookup
		/// finds depends on Env's equality.
		/// </summary>
		internal Hashtable tvLists;
		//created when the first timevarying value is inserted.
		// contains environment
		//  --> vector of timevariant values
		
		public static AttrValue New(AttrValueDefault deflt, Env env, Value v, bool lock_Renamed)
		{
			// The updated flag of this first store is discarded; the caller reports the change
			// itself.
			AttrValue value_Renamed = new AttrValueEndlessTV(deflt);
			BoolRef updated = new BoolRef(false);
			return value_Renamed.setValue(env, v, lock_Renamed, updated);
		}
		
		internal AttrValueEndlessTV(AttrValueDefault deflt):base()
		{
			tvLists = Hashtable.Synchronized(new Hashtable());
			this.deflt = deflt;
		}
		
		
		
		public override AttrValue setValue(Env env, Value v, bool lock_Renamed, BoolRef updated)
		{
			if (Dbg.attrValue)
				System.Console.Out.WriteLine("AttrVETV.setValue env=" + env + " v=" + v + " lock=" + lock_Renamed);
			
			// Requires 0 <= row < rowCnt, since the row indexes the snapshot arrays directly.
			int numRows = env.rowCnt;
			int rowNo = env.row;
			
			//rowNo==-1 should not happen here
			ArrayList l = (ArrayList) tvLists[env];
			TimeValueArray lastArray;
			if (l != null)
			{
				lastArray = (TimeValueArray) l[l.Count - 1];
				
				// In some cases we can change an array entry and relax the cheking
				if (lastArray.vl.Length != numRows || (!(lastArray.vl[rowNo].equals(v)) || lastArray.locked[rowNo] != lock_Renamed) && lastArray.t < DomKnow.timestamp)
				{
					if (Dbg.attrValue)
						System.Console.Out.WriteLine("AttrVETV.setValue copy an old vector");
					Value[] newVl = new Value[numRows];
					bool[] newLocked = new bool[numRows];
					// Growing pads new rows with the default value, unlocked; e.g. 2 stored rows
					// and rowCnt 4 keep rows 0-1 and give rows 2-3 the default. Shrinking keeps
					// the first rowCnt rows.
					if (numRows > lastArray.vl.Length)
					{
						Array.Copy(lastArray.vl, 0, newVl, 0, lastArray.vl.Length);
						Array.Copy(lastArray.locked, 0, newLocked, 0, lastArray.locked.Length);
						Value dflt = deflt.getDefaultValue(env);
						for (int i = lastArray.vl.Length; i < numRows; i++)
						{
							newVl[i] = dflt;
							newLocked[i] = false;
						}
					}
					else
					{
						Array.Copy(lastArray.vl, 0, newVl, 0, numRows);
						Array.Copy(lastArray.locked, 0, newLocked, 0, numRows);
					}
					lastArray = new TimeValueArray(DomKnow.timestamp, newVl, newLocked);
					
					// Why is this used at all (For proper commits)
					if (!AttrValue.undoEnabled)
					{
						l.Clear();
					}
					l.Add(lastArray);
					
					updated.set_Renamed(true);
				}
				
				// Runs for both a copied and an existing snapshot, writing the row and flagging an
				// update only on a real difference.
				if (!(lastArray.vl[rowNo].equals(v)) || lastArray.locked[rowNo] != lock_Renamed)
				{
					if (Dbg.attrValue)
					{
						System.Console.Out.WriteLine("AttrVETV.setValue Modify the existing vector");
					}
					lastArray.vl[rowNo] = v;
					lastArray.locked[rowNo] = lock_Renamed;
					updated.set_Renamed(true);
				}
				else
				{
					if (Dbg.attrValue)
					{
						System.Console.Out.WriteLine("AttrVETV.setValue No change, updated=" + updated);
					}
				}
			}
			else
			{
				if (Dbg.attrValue)
					System.Console.Out.WriteLine("AttrVETV.setValue A new (root,inst)");
				// A new key starts with every row at the default value and lock, while the growth
				// path above unlocks padded rows.
				Value[] newVl = new Value[numRows];
				bool[] newLocked = new bool[numRows];
				Value dflt = deflt.v;
				bool dfltLocked = deflt.locked;
				for (int i = 0; i < numRows; i++)
				{
					newVl[i] = dflt;
					newLocked[i] = dfltLocked;
				}
				newVl[rowNo] = v;
				newLocked[rowNo] = lock_Renamed;
				
				l = ArrayList.Synchronized(new ArrayList(10));
				l.Add(new TimeValueArray(DomKnow.timestamp, newVl, newLocked));
				tvLists[env] = l;
				updated.set_Renamed(true);
			}
			return this;
		}
		
		public override AttrValue setLock(Env env, bool lock_Renamed, BoolRef updated)
		{
			if (Dbg.attrValue)
				System.Console.Out.WriteLine("AttrVETV.setLock env=" + env + " lock=" + lock_Renamed);
			
			int numRows = env.rowCnt;
			int rowNo = env.row;
			
			//rowNo==-1 should not happen here
			ArrayList l = (ArrayList) tvLists[env];
			TimeValueArray lastArray;
			
			if (l != null)
			{
				lastArray = (TimeValueArray) l[l.Count - 1];
				// Same test as in setValue, but on the lock only: copy when the length differs, or
				// when the lock differs and the snapshot is older.
				if (lastArray.vl.Length != numRows || lastArray.locked[rowNo] != lock_Renamed && lastArray.t < DomKnow.timestamp)
				{
					Value[] newVl = new Value[numRows];
					bool[] newLocked = new bool[numRows];
					if (numRows > lastArray.vl.Length)
					{
						Array.Copy(lastArray.vl, 0, newVl, 0, lastArray.vl.Length);
						Array.Copy(lastArray.locked, 0, newLocked, 0, lastArray.locked.Length);
						Value dflt = deflt.getDefaultValue(env);
						for (int i = lastArray.vl.Length; i < numRows; i++)
						{
							newVl[i] = dflt;
							newLocked[i] = false;
						}
					}
					else
					{
						Array.Copy(lastArray.vl, 0, newVl, 0, numRows);
						Array.Copy(lastArray.locked, 0, newLocked, 0, numRows);
					}
					lastArray = new TimeValueArray(DomKnow.timestamp, newVl, newLocked);
					
					// Why is this used at all (For proper commits)
					if (!AttrValue.undoEnabled)
					{
						l.Clear();
					}
					l.Add(lastArray);
					
					updated.set_Renamed(true);
				}
				
				if (lastArray.locked[rowNo] != lock_Renamed)
				{
					lastArray.locked[rowNo] = lock_Renamed;
					updated.set_Renamed(true);
				}
			}
			else
			{
				// For a fresh key, every row gets the default value unlocked, then only the
				// requested row gets the lock flag; no value is stored.
				Value[] newVl = new Value[numRows];
				bool[] newLocked = new bool[numRows];
				// given value and unlocked
				Value dflt = deflt.getDefaultValue(env);
				for (int i = 0; i < numRows; i++)
				{
					newVl[i] = dflt;
					newLocked[i] = false;
				}
				// except that we are after a value and locked
				newLocked[rowNo] = lock_Renamed;
				
				l = ArrayList.Synchronized(new ArrayList(10));
				l.Add(new TimeValueArray(DomKnow.timestamp, newVl, newLocked));
				tvLists[env] = l;
				updated.set_Renamed(true);
			}
			return this;
		}
		
		public override Value getValue(Env env)
		{
			int row = env.row;
			int rowCnt = env.rowCnt;
			
			if (Dbg.doAssert && !env.formInstanceExist() && env.inst != - 1)
			{
				throw new RuntimeError("Error: AttrVETV.getValue env=" + env + " rootNoExist = " + env.rootNoExist() + "   formInstanceExist = " + (env.formInstanceExist()));
			}
			
			ArrayList l = (ArrayList) tvLists[env];
			if (l != null)
			{
				TimeValueArray lastArray = (TimeValueArray) l[l.Count - 1];
				if (row >= 0)
				{
					// A row past the snapshot falls back to the default.
					return (row < lastArray.vl.Length)?lastArray.vl[row]:deflt.getValue(env);
				}
				// Row==-1 (all rows)
				else
				{
					// For all rows, the snapshot array is passed as is when sizes match; otherwise
					// it is cut or padded, e.g. 2 stored rows and rowCnt 4 give [a, b, d, d], and
					// rowCnt 1 gives [a].
					if (lastArray.vl.Length == rowCnt)
					{
						return ValueList.New(lastArray.vl);
					}
					else
					{
						Value[] newVl = new Value[rowCnt];
						int len = (rowCnt < lastArray.vl.Length)?rowCnt:lastArray.vl.Length;
						Array.Copy(lastArray.vl, 0, newVl, 0, len);
						Value dflt = deflt.getValue(env);
						for (int i = lastArray.vl.Length; i < rowCnt; i++)
						{
							newVl[i] = dflt;
						}
						return ValueList.New(newVl);
					}
				}
			}
			else
			{
				// return the default value
				return deflt.getValue(env);
			}
		}
		public override Value getLockValue(Env env)
		{
			int row = env.row;
			int rowCnt = env.rowCnt;
			
			if (Dbg.doAssert && !env.formInstanceExist() && env.inst != - 1)
			{
				throw new RuntimeError("Error: AttrVETV.getValue env=" + env + " rootNoExist = " + env.rootNoExist() + "   formInstanceExist = " + (env.formInstanceExist()));
			}
			
			ArrayList l = (ArrayList) tvLists[env];
			if (l != null)
			{
				TimeValueArray lastArray = (TimeValueArray) l[l.Count - 1];
				if (row >= 0)
				{
					// Rows past the snapshot use the default lock; an all-rows request builds
					// rowCnt entries of 1 or 0.
					return (row < lastArray.vl.Length)?(lastArray.locked[row]?ValueInt.valueInt1:ValueInt.valueInt0):deflt.getLockValue(env);
				}
				// Row==-1 (all rows)
				else
				{
					Value[] newVl = new Value[rowCnt];
					for (int i = 0; i < rowCnt; i++)
						newVl[i] = (i < lastArray.vl.Length)?(lastArray.locked[i]?ValueInt.valueInt1:ValueInt.valueInt0):deflt.getLockValue(env);
					return ValueList.New(newVl);
				}
			}
			else
			{
				// return the default value
				return deflt.getLockValue(env);
			}
		}
		
		
		public override bool isLocked(Env env)
		{
			int row = env.row;
			
			// Unlike getValue, a missing instance with assertions on is only printed and answers
			// false.
			if (Dbg.doAssert && !env.formInstanceExist() && env.inst != - 1)
			{
				System.Console.Out.WriteLine("Error: AttrVETV.isLocked env=" + env + " rootNoExist = " + env.rootNoExist() + "   formInstanceExist = " + (env.formInstanceExist()));
				return false;
			}
			
			ArrayList l = (ArrayList) tvLists[env];
			
			if (l != null)
			{
				TimeValueArray lastArray = (TimeValueArray) l[l.Count - 1];
				// Negative or out-of-range rows report unlocked here rather than asking the
				// default.
				if (row < 0 || row >= lastArray.locked.Length)
					return false;
				return lastArray.locked[row];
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
				System.Console.Out.WriteLine("AttrVETV.getDefaultValue env = " + env);
			}
			return deflt.getValue(env);
		}
		
		public AttrValue setDefaultValue(Env env, Value newDefaultValue)
		{
			// The replacement default is always created locked.
			deflt = (AttrValueDefault) AttrValueDefault.New(env, newDefaultValue, true);
			return this;
		}
		
		
		public override AttrValue undo(Env env, BoolRef updated)
		{
			if (AttrValue.undoEnabled)
			{
				ArrayList l = (ArrayList) tvLists[env];
				if (l != null)
				{
					// Pops snapshots stamped later than the current timestamp; the loop relies on
					// SetCapacity shrinking the list. Popping the only snapshot drops the key, and
					// once no keys remain the default is returned.
					while (((TimeValueArray) l[l.Count - 1]).t > DomKnow.timestamp)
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
			ArrayList l = (ArrayList) tvLists[env];
			// Keeps only the newest snapshot, discarding undo history for this key.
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
			// Returns the default once no key remains, so the owner drops the per-instance store.
			tvLists.Remove(env);
			return ((tvLists.Count == 0)?deflt:this);
		}
		
		public override AttrValue renumberInstance(Env env, Env newEnv)
		{
			// Moves the history from env to newEnv; nothing is added when env had none.
			object r = tvLists[env];
			tvLists.Remove(env);
			ArrayList l = (ArrayList) r;
			if (l != null)
			{
				tvLists[newEnv] = l;
			}
			return this;
		}
	}
}
