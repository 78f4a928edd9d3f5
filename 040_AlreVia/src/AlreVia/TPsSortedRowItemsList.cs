/*
 * Keeps a row's print items in ascending order of their SortValue, accepting duplicates. Items
 * with equal values compare as 0, and the list keeps all of them.
 */
namespace AlreVia
{
    [global::Borland.Delphi.TUnitName("AlreVia")]
    public class TPsSortedRowItemsList : global::SortedObjectListUnit.TSortedObjectList
    {
        public TPsSortedRowItemsList()
        {
            base.Duplicates = global::Borland.Vcl.TDuplicates.dupAccept;
            base.Sorted = true;
        }

        /// <summary>
        /// Example: SortValue values of 120.5 and 30 give 1, so the second item is placed first.
        /// Both objects must be TPrnObj instances, or the casts throw.
        /// </summary>
        public override int Compare(object Obj1, object Obj2)
        {
            int result;
            if(((global::AlreVia.TPrnObj)Obj1).SortValue() < ((global::AlreVia.TPrnObj)Obj2).SortValue())
            {
                result = -1;
            }
            else
            {
                if(((global::AlreVia.TPrnObj)Obj1).SortValue() > ((global::AlreVia.TPrnObj)Obj2).SortValue())
                {
                    result = 1;
                }
                else
                {
                    result = 0;
                }
            }

            return result;
        }
    }
}
