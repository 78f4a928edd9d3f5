/*
 * Lets outside code supply values: callbacks subscribe to an event observer, and GetValue fires it
 * with a term, an index and two wrapper objects that handlers can write back into. The manager
 * also keeps the application version read from the loaded file. The observer is created in the
 * constructor and freed in Dispose before the base is disposed.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using EventObserverUnit;
using MvModelUnit;
using KeyRatioResourceStrings;
using KeyRatioUtilityClassesUnit;
using KeyRatioCalculatedValueModelUnit;

namespace KeyRatioCalculatedValueModelUnit
{
	public class TKRModelManager : TModelManager
	{
		internal TKREventObserver EventObserver;
		internal string FAppVersionInFile;
		
		/// <summary>
		/// aValue changes only when a handler sets the boolean wrapper, and the result is then
		/// true; otherwise aValue keeps its input and false is returned. Both wrappers are freed in
		/// the finally block even if a handler throws.
		/// </summary>
		internal bool GetValue([In] string aTerm, [In] int aIndex, ref double aValue)
		{
			bool Result = false;
			SimpleObjects.TDoubleObject aDoubleObject = new SimpleObjects.TDoubleObject(aValue);
			SimpleObjects.TBooleanObject aBoolObject = new SimpleObjects.TBooleanObject(false);
			try
			{
				object[] Args = new object[4];
				Args[0] = aTerm;
				Args[1] = aIndex;
				Args[2] = aDoubleObject;
				Args[3] = aBoolObject;
				EventObserver.DoEvent(Args);
				if (aBoolObject.Value)
				{
					Result = true;
					aValue = aDoubleObject.Value;
				}
			}
			finally
			{
				aDoubleObject.Free();
				aBoolObject.Free();
			}
			return Result;
		} // GetValue
		
		protected internal override void DoOnManagerLoaded(TModelManager sender, string AppVersion, string FileAppVersion)
		{
			base.DoOnManagerLoaded(sender, AppVersion, FileAppVersion);
			FAppVersionInFile = FileAppVersion;
		} // DoOnManagerLoaded
		
		public TKRModelManager(System.ComponentModel.Component Owner) : base(Owner)
		{
			EventObserver = new TKREventObserver();
		}
		
		public override void Dispose()
		{
			if (!Disposed_)
			{
				EventObserver.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		public void AddExternalValuesEvent(TFuncExtCalc Event)
		{
			EventObserver.Add(Event);
		}
		
		public void RemoveExternalValuesEvent(TFuncExtCalc Event)
		{
			EventObserver.Remove(Event);
		}
		
		[Browsable(false)]
		public string AppVersionInFile
		{
			get
			{
				return FAppVersionInFile;
			}
		}
		
		internal class TKREventObserver : TEventObserver
		{
			public void Add([In] TFuncExtCalc aMethod)
			{
				Add_((TMethod)aMethod);
			}
			
			public void Remove([In] TFuncExtCalc aMethod)
			{
				Remove_((TMethod)aMethod);
			}
		}
	}

}
