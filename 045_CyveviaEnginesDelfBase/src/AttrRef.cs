namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>
	/// Contract for a reference to a field. Each call takes an Env giving the root, instance and
	/// row that select one value.
	/// </summary>
	public interface AttrRef
	{
		Form FormRoot { get; }
		int Prio { get; set; }
		Value getValue(Env env);
		Value getLockValue(Env env);
		void setValue(Env env, Value v, bool @lock);
		void setLock(Env env, bool @lock);
		void setValueColumn(Env env, Value vl, Value ll);
		void setValueColumn(Env env, Value vl);
		void setLockColumn(Env env, Value lockList);
		/// <summary>
		/// Recalculates the value at env. This is the call Wakeup makes for each queued entry.
		/// </summary>
		void reEval(Env env);
		void injectEvent(Env env, Env paramEnv, string eventName);
		/// <summary>
		/// Queues the field at env for recalculation.
		/// </summary>
		void wake(Env env);
		int getRowCnt(Env env);
		string path(Env env);
	}
	
	// Values for the _level parameter for AttrRef.wake
	// Fields for original Attrs : thisAttr
	// Fields for re-evaluatable functions : <body>
	// and referential attribute : REL
	// Fields for regular list functions using the same row of the argument
	// Fields for shifted list functions, using the previous row of the argument
	// Fields for other regular list functions
	// Fields for regular list functions with a single attribute argument.
	// NOTE: This can NOT be used for list functions with any number of arguments
	// Fields for shifted list functions with a single attribute argument.
	// NOTE: This can NOT be used for shifted list functions with any number
	// of arguments
	
	public struct AttrRef_Fields
	{
		public const int None = 0;
		public const int All = 1;
		public const int Same = 2;
		public const int Previous = 3;
		public const int EnclList = 4;
		public const int MultList = 5;
		public const int EnclOne = 6;
		public const int MultOne = 7;
	}
}
