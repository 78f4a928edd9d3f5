/*
 * Adapts the static MruList singleton to the DelphiMruListUnit.IMruList interface by forwarding
 * each call, so all callers share one list and one Maximum setting.
 */
namespace Cyvevia.Storage.Mru
{
    public class DelphiMruList : DelphiMruListUnit.IMruList
    {
        #region IMruList Members

        public void AddFile(string fileName)
        {
            MruList.AddFile(fileName);
        }

        public void Save()
        {
            MruList.Save();
        }

        public int Count()
        {
            return MruList.Instance.Count;
        }

        public string GetItem(int i)
        {
            // Returns only the name part of the stored path, e.g. C:\docs\a.txt gives a.txt.
            return MruList.Instance[i].FileName;
        }

        public byte Maximum
        {
            get
            {
                return MruList.Instance.Maximum;
            }
            set
            {
                MruList.Instance.Maximum = value;
            }
        } 

        #endregion
    }
}
