/*
 * Defines a time-varying attribute value. Mutating methods return the AttrValue the owner should
 * keep, so a default can promote itself to a per-instance store, and that store can collapse back
 * to it.
 */
namespace Cyvevia.Engines.Delf.Base
{
	using System;
	
	// implements a timevarying data structure
	
	public abstract class AttrValue
	{
		public abstract AttrValue setValue(Env env, Value v, bool lock_Renamed, BoolRef updated);
		public abstract AttrValue setLock(Env env, bool lock_Renamed, BoolRef updated);
		public abstract Value getValue(Env env);
		public abstract Value getLockValue(Env env);
		public abstract bool isLocked(Env env);
		public abstract void appendParamToArg(BArg arg, Env env, Type type);
		public abstract Value getDefaultValue(Env env);
		public abstract AttrValue undo(Env env, BoolRef updated);
		public abstract AttrValue cutUndo(Env env); // remove undo history
		public abstract AttrValue deleteFormInstance(Env env);
		public abstract AttrValue renumberInstance(Env env, Env newEnv);
		
		public static AttrValue New(Env env, Value v, bool lock_Renamed)
		{
			return AttrValueDefault.New(env, v, lock_Renamed);
		}
		
		/// <summary>
		/// When false, the time-variant stores drop older history on each change, leaving undo
		/// nothing to restore.
		/// </summary>
		public static bool undoEnabled = false;
		
		
		public virtual AttrValue deleteEndless(Env env)
		{
			return this;
		}
	}
}
