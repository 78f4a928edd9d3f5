/*
 * Extends the sorted object list so its contents can be streamed as a component list property.
 * DefineAsProperty registers Read and Write with a filer. Write emits the items in index order
 * between list markers. Read loads components until the end-of-list marker and adds each one,
 * setting the reader's owner to FOwner beforehand.
 */
using Borland.Delphi;
using SortedObjectListUnit;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SieModelSortedListUnit
{
    [TUnitName("SieModelSortedListUnit")]
    public partial class TSieModelSortedList : TSortedObjectList
    {

        public TSieModelSortedList([DefaultParameterValue(null)] System.ComponentModel.Component AOwner) 
        {
            FOwner = AOwner;
        }

        /// <summary>
        /// Owner given to the reader during Read; it may be null.
        /// </summary>
        internal System.ComponentModel.Component FOwner;
        
        internal void Read(TReader Reader)
        {
            Reader.ReadListBegin();
            while (!Reader.EndOfList()) { Reader.Owner = FOwner; System.ComponentModel.Component Component = Reader.ReadComponent(null); this.Add(Component); };
            Reader.ReadListEnd();
        }
        
        internal void Write(TWriter Writer)
        {
            Writer.WriteListBegin();
            int I = 0;
            int stop = this.Count - 1;
            
            int Current = I;
            if (stop >= Current)
            {
                // Raising stop by one lets the do-while run exactly Count times; with Count 0,
                // stop is -1 and the loop is skipped.
                stop++;
                do
                {
                    Writer.WriteComponent((System.ComponentModel.Component)this.get_Items(Current));
                    Current++;
                } while (Current != stop);
            }
            Writer.WriteListEnd();
        }
        
        public void DefineAsProperty([In] string PropName, TFiler Filer)
        {
            // The last argument tells the filer whether there is data to store, so an empty list
            // writes nothing.
            Filer.DefineProperty(PropName, new TReaderProc(this.Read), new TWriterProc(this.Write), (this.Count > 0));
        }
    }
}
