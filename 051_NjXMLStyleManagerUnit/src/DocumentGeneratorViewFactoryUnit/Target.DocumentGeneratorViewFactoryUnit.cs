/*
 * Keeps one process-wide list of creator objects and asks them, in the order they were added, to
 * build a view for a model. The first creator whose CreateView returns true supplies the view.
 * AddFactory creates the shared list on first use. RemoveFactory and CreateView do nothing until
 * then, and CreateView returns null in that case.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DocumentGeneratorViewFactoryUnit
{
	[Borland.Delphi.TUnitNameAttribute("DocumentGeneratorViewFactoryUnit")]
	public class TDocumentGeneratorViewFactory
	{
		public abstract class TCreator
		{
			/// <summary>
			/// Returns true when this creator handled the request and NewView holds the view it
			/// built.
			/// </summary>
			public abstract bool CreateView([In] DataModelTypes.IMEPModel Model, object Options, [In] DataModelTypes.IMEPView CurrentView, Component ViewOwner, out DataModelTypes.IMEPView NewView);

			public void Free() 
			{
				Borland.Delphi.TObjectHelper.Free(this);
			}
		}

		/// <summary>
		/// Static, so every caller of AddFactory, RemoveFactory and CreateView shares the same
		/// registry.
		/// </summary>
		internal static Borland.Vcl.TObjectList FList;

		internal static void InitList()
		{
			if (null == FList)
				FList = new Borland.Vcl.TObjectList();
		}

		public static void AddFactory(TCreator aCreator)
		{
			InitList();
			FList.Add(aCreator);
		}

		public static void RemoveFactory(TCreator aCreator)
		{
			if (null != FList)
				FList.Remove(aCreator);
		}

		public static DataModelTypes.IMEPView CreateView([In] DataModelTypes.IMEPModel Model, object Options, [In] DataModelTypes.IMEPView CurrentView, System.ComponentModel.Component ViewOwner)
		{
		    DataModelTypes.IMEPView result = null;
		    result = null;
			if (null != FList)
			{
				int i = 0;
				{
					i = 0;
					int to_ = FList.Count - 1;
					if (to_ >= i)
					{
						// Raised to Count so the loop stops after the last index; with three
						// creators, to_ becomes 3 and i runs 0, 1, 2.
						to_++;
						
						do
						{
							// result is the out argument of each call, so if no creator returns
							// true, the value returned is whatever the last creator wrote to
							// NewView.
							if (((TCreator) FList[i]).CreateView(Model, Options, CurrentView, ViewOwner, out  result))
								break;
							
							i++;
							if (i == to_)
								break;
						}
						while (true);
					}
				}
			}
			
			return result;
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

	}
}
