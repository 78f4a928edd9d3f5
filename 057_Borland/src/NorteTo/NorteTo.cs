/*
 * Keeps a registry that maps model manager classes to creator objects, and builds model managers
 * through those creators. The static methods all work on the one factory held in
 * Units.NorteTo.CYVEVIAModelManagerFactoryInstance. Its list of TModelManagerCreatorObj pairs is
 * searched linearly by class. A class must be registered before CreateModelManager is asked for
 * it. Registering a class twice throws, and unregistering an unknown class does nothing. The
 * TClass overloads turn the class into a System.Type with ClassInfo and forward to the Type
 * versions.
 */
namespace NorteTo
{
	using System;
	using Borland.Delphi;
	using Borland.Vcl;
	using DataModelTypes;

	#region TMEPModelManagerFactory
	[TUnitName("NorteTo")]
	public class TMEPModelManagerFactory : System.IDisposable
	{
		#region Help methods

		#region FindModelManagerCreator

		/// <summary>
		/// Gives null when no pair matches, so callers test for null rather than catching an
		/// exception.
		/// </summary>
		internal static IMEPModelManagerCreator FindModelManagerCreator(System.Type ModelManagerClass)
		{
			IMEPModelManagerCreator result = null;
			int j = 0;
			if (FindModelManagerCreator(ModelManagerClass, out j))
			{
				result = (Units.NorteTo.CYVEVIAModelManagerFactoryInstance.FModelManagersCreator.get_Items(j) as TModelManagerCreatorObj).Creator;
			}
			return result;
		}

		#endregion
		#region FindModelManagerCreator1

		/// <summary>
		/// Compares each stored class with object.Equals and stops at the first match. On an empty
		/// list iLast is -1, the loop never runs, and the method returns false with Index -1.
		/// </summary>
		internal static bool FindModelManagerCreator(System.Type ModelManagerClass, out int Index)
		{
			int i;
			int iLast;
			bool result = false;
			Index = -1;
			iLast = Units.NorteTo.CYVEVIAModelManagerFactoryInstance.FModelManagersCreator.Count - 1;
			for (i = 0; i <= iLast; i++)
			{
				if (object.Equals((Units.NorteTo.CYVEVIAModelManagerFactoryInstance.FModelManagersCreator.get_Items(i) as TModelManagerCreatorObj).ModelManagerClass, ModelManagerClass))
				{
					Index = i;
					result = true;
					break;
				}
			}
			return result;
		}

		#endregion

		#endregion

		/// <summary>
		/// Holds TModelManagerCreatorObj pairs in registration order, and removals shift later
		/// entries down.
		/// </summary>
		internal TObjectList FModelManagersCreator;

		internal TMEPModelManagerFactory() 
		{
			FModelManagersCreator = new TObjectList();
		}
		protected internal bool Disposed_;

		#region IDisposable Members

		public virtual void Dispose() 
		{
			// The flag makes a second Dispose call do nothing, so the list is freed only once.
			if (!Disposed_)
			{
				FModelManagersCreator.Free();
				Disposed_ = true;
			}
		}
		#endregion
		#region RegisterModelManager

		public static void RegisterModelManager(System.Type ModelManagerClass, IMEPModelManagerCreator Creator)
		{
			// The duplicate check runs before Add, so each class has at most one creator in the
			// list.
			if (FindModelManagerCreator(ModelManagerClass) != null)
			{
				throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetMetaFromHandle(typeof(System.Exception).TypeHandle), "Class %s already registred in TMEPModelManagerFactory.RegisterModelManager", new object[] {TObjectHelper.ClassName(Borland.Delphi.Units.System.GetMetaFromHandle(ModelManagerClass.TypeHandle)) });
			}
			Units.NorteTo.CYVEVIAModelManagerFactoryInstance.FModelManagersCreator.Add(new TModelManagerCreatorObj(ModelManagerClass, Creator));
		}

		#endregion
		#region UnregisterModelManager

		public static void UnregisterModelManager(System.Type ModelManagerClass)
		{
			int j;
			if (FindModelManagerCreator(ModelManagerClass, out j))
			{
				// Deleting by the found index removes only that class's pair.
				Units.NorteTo.CYVEVIAModelManagerFactoryInstance.FModelManagersCreator.Delete(j);
			}
		}

		#endregion
		#region CreateModelManager

		public static DataModelTypes.IMEPModelManager CreateModelManager(System.Type ModelManagerClass)
		{
			DataModelTypes.IMEPModelManager result;
			IMEPModelManagerCreator i = FindModelManagerCreator(ModelManagerClass);
			if (i != null)
			{
				// The manager comes from the registered creator, and the factory adds no state of
				// its own.
				result = i.CreateModelManager();
			}
			else
			{
				// An unregistered class is an error here, unlike FindModelManagerCreator, which
				// returns null.
				throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetMetaFromHandle(typeof(System.Exception).TypeHandle), "Class %s not registred in TMEPModelManagerFactory", new object[] {TObjectHelper.ClassName(Borland.Delphi.Units.System.GetMetaFromHandle(ModelManagerClass.TypeHandle)) });
			}
			return result;
		}

		#endregion

		#region Class methods
		#region RegisterModelManager1

		/// <summary>
		/// Delphi class references are converted to System.Type, so both overload families share
		/// one registry keyed by Type.
		/// </summary>
		public static void RegisterModelManager([TAliasType(typeof(TClass))] TClass ModelManagerClass, IMEPModelManagerCreator Creator)
		{
			TMEPModelManagerFactory.RegisterModelManager(TObjectHelper.ClassInfo(ModelManagerClass), Creator);
		}

		#endregion
		#region UnregisterModelManager1

		public static void UnregisterModelManager([TAliasType(typeof(TClass))] TClass ModelManagerClass)
		{
			TMEPModelManagerFactory.UnregisterModelManager(TObjectHelper.ClassInfo(ModelManagerClass));
		}

		#endregion
		#region CreateModelManager1

		public static DataModelTypes.IMEPModelManager CreateModelManager([TAliasType(typeof(TClass))] TClass ModelManagerClass)
		{
			return TMEPModelManagerFactory.CreateModelManager(TObjectHelper.ClassInfo(ModelManagerClass));
		}

		#endregion

		#endregion
	}
	#endregion

	#region TModelManagerCreatorObj
	/// <summary>
	/// Pairs a model manager class with its creator, as stored in the factory's list.
	/// </summary>
	internal class TModelManagerCreatorObj
	{
		public System.Type ModelManagerClass;
		public IMEPModelManagerCreator Creator;

		public TModelManagerCreatorObj(System.Type aModelManagerClass, IMEPModelManagerCreator aCreator) 
		{
			ModelManagerClass = aModelManagerClass;
			Creator = aCreator;
		}
	}
	#endregion

}
