/*
 * A sorted object list subclass that carries one public TObjectIdAndObjectTypeId field; its two
 * constructors only forward to the base list, one of them passing a TCompareEvent through.
 */
using System.Windows.Forms;
using Borland.Vcl;

using SieWriterTypesUnit;
using SieExtendedTypeInfoUnit;









using SortedObjectListUnit;




using SieWriterMiscellaneousRoutinesUnit;






namespace SieWriterPart2Unit
{
    internal class TObjectIdAndObjectTypeIdList : TSortedObjectList
    {
        public TObjectIdAndObjectTypeId ObjectIdAndObjectTypeId;
        public TObjectIdAndObjectTypeIdList() : base()
        {
        }

        public TObjectIdAndObjectTypeIdList(TCompareEvent Event) : base(Event)
        {
        }
    }
}
