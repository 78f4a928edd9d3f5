/*
 * Holds TWpData entries, each pairing a model manager with a data provider under an integer id.
 * Add creates each entry and returns its id. Find and Delete look entries up by that id with a
 * linear scan. The id counter is static, so ids are unique across all lists in the process, not
 * per list.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ReportCompilerUnit
{
    internal class TWpDataList : System.IDisposable
    {
        internal Borland.Vcl.TObjectList FList;
        /// <summary>
        /// Shared by all instances; the first Add in the process returns 1.
        /// </summary>
        internal static Int32 FCurrId;
        protected internal bool Disposed_;

        public TWpDataList()
        {
            FList = new Borland.Vcl.TObjectList();
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                object tempObject1 = FList;
                // FreeAndNil needs a ref object variable, so the list goes through a temporary and
                // is cast back, leaving FList null afterwards.
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref tempObject1);
                FList = tempObject1 as Borland.Vcl.TObjectList;
                // Set after freeing so that a second Dispose does not free the list again.
                Disposed_ = true;
            }
        }

        public Int32 Add(DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager ModelManager, DataProviderInterfaceUnit.IDataProvider DataProvider)
        {
            Int32 result = 0;
            // Incremented before use, so id 0 is never issued.
            FCurrId++;
            result = FCurrId;
            FList.Add(new TWpData(result, ModelManager, DataProvider));
            return result;
        }

        /// <summary>
        /// Returns the first entry with a matching id, or null when none matches or the list is
        /// empty.
        /// </summary>
        public TWpData Find(Int32 Id)
        {
        int i = 0;
            TWpData result = null;
            result = null;
            {i = 0;
            int to_ = FList.Count - 1;
            if (to_ >= i) {
            to_++;

                do
                {
                    // The cast relies on Add being the only place entries are added, so every item
                    // is a TWpData.
                    if (((FList[i]) as TWpData).Id == Id)
                    {
                        result = (FList[i]) as TWpData;
                		break;
                    }
                    i++;
                    if (i == to_)
                        break;
                }
                while (true);
            }}
            return result;
        }

        public void Delete(Int32 Id)
        {
			int i = 0;
			{
				i = 0;
				int to_ = FList.Count - 1;
				if (to_ >= i)
				{
					to_++;
					
					do
					{
						// Removes only the first entry with this id; an unknown id leaves the list
						// unchanged.
						if (((FList[i]) as TWpData).Id == Id)
						{
							FList.Delete(i);
							break;
						}
						i++;
						if (i == to_)
							break;
					}
					while (true);
				}
			}
		}

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

	}

}
