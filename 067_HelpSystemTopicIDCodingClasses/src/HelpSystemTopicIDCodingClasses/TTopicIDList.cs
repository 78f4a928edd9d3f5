/*
 * Keeps TTopicIDObj entries that link a topic identifier, a URL and a context number, filled by
 * LoadFromFile from a binary file of records read until the stream ends. The constructor installs
 * ContextCollCompare as the comparator before loading. Search walks the list with that comparator,
 * so identifier lookups (GetUrl by string, GetMapNumber) compare identifiers case-insensitively,
 * while number lookups (GetUrl by number, GetTopicID) go through SearchMapNumber. Each lookup
 * builds a throwaway probe entry and frees it in a finally block. WriteListToStream and
 * WriteListToXml hand every entry, in list order, to the entry's own writer.
 */
using Borland.Delphi;
using System.Runtime;
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace HelpSystemTopicIDCodingClasses
{
    [Borland.Delphi.TUnitNameAttribute("HelpSystemTopicIDCodingClasses")]
    public partial class TTopicIDList : Borland.Vcl.TObjectList
    {
        /// <summary>
        /// Comparator used by Search; the constructor sets it to ContextCollCompare, and it is read
        /// and written here only through the synchronized accessors below.
        /// </summary>
        internal Borland.Vcl.TListSortCompare FSortCompare;

        internal bool LoadFromFile([System.Runtime.InteropServices.In] string FileName)
        {
            const ushort fmOpenRead = 0;
            bool _retval;
            Borland.Vcl.TFileStream Stream;
            bool Success;
            Borland.Delphi.ShortString TopicIDString = new Borland.Delphi.ShortString();
            Borland.Delphi.ShortString TopicUrl = new Borland.Delphi.ShortString();
            int MapNumber = 0;
            byte[] Buffer;

            // Each ShortString gets 256 bytes, room for a length byte and up to 255 characters.
            TopicIDString.Data = new byte[256];
            TopicUrl.Data = new byte[256];
            // The list is cleared first, so an empty file name leaves it empty, and after a read
            // that throws midway only the records added before the failure remain.
            Clear();
            Success = false;
            // When the helper comparison of FileName with an empty string yields 0, nothing is
            // opened and false is returned.
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FileName, "") != 0)
            {
                Stream = new Borland.Vcl.TFileStream(FileName, fmOpenRead);
                try
                {
                    // Records carry no count, so reading continues until the position reaches the
                    // size; each record is two strings followed by a 4-byte context number.
                    while (Stream.Position < Stream.Size)
                    {
                        // A fresh buffer for each string, with 255 passed as the limit to match
                        // the ShortString capacity.
                        Buffer = new byte[256];
                        Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer, 255, CyveviaSystemUtils.TStreamHelper.ReadString(Stream));
                        Borland.Delphi.Units.System.__n09688b0716ad84475c4fbc4d(ref TopicIDString.Data, Buffer);
                        Buffer = new byte[256];
                        Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref Buffer, 255, CyveviaSystemUtils.TStreamHelper.ReadString(Stream));
                        Borland.Delphi.Units.System.__n09688b0716ad84475c4fbc4d(ref TopicUrl.Data, Buffer);
                        // MapNumber is reused across records and overwritten by each 4-byte read.
                        Stream.ReadBuffer(ref MapNumber, sizeof(int));
                        // The TTopicIDObj constructor upper-cases both strings, so stored
                        // identifiers and URLs are upper case.
                        Add(new HelpSystemTopicIDCodingClasses.TTopicIDObj(Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(TopicIDString.Data), Borland.Delphi.Units.System.__n433a4fb8f6cf7cb9320e9275(TopicUrl.Data), MapNumber));
                    }
                    // Reached only if every record was read without an exception; otherwise the
                    // exception propagates after the finally block and nothing is returned.
                    Success = true;
                }
                finally
                {
                    Stream.Free();
                }
                if (Success)
                {
                    // Count here equals the number of records read, because the list was cleared
                    // at the start; e.g. three records give "3 posts read from" followed by the
                    // file name.
                    Borland.Vcl.Units.Windows.OutputDebugString(@"TTopicIDList.LoadFromFile: " + Borland.Vcl.Units.SysUtils.IntToStr(Count) + @" posts read from " + FileName);
                }
            }
            _retval = Success;
            return _retval;
        }

        /// <summary>
        /// The comparator has to be in place before LoadFromFile so that Search works on the loaded
        /// list; the load result is ignored, so a read failure surfaces only as an exception from
        /// the constructor.
        /// </summary>
        public TTopicIDList(string aFileName)
        {
            set_SortCompare(new Borland.Vcl.TListSortCompare(HelpSystemTopicIDCodingClasses.Units.HelpSystemTopicIDCodingClasses.ContextCollCompare));
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aFileName, "") != 0)
            {
                LoadFromFile(aFileName);
            }
        }

        /// <summary>
        /// Linear scan that ignores list order: it calls the comparator with each entry and the
        /// key, starting at index 0, and stops at the first result of 0, leaving Index on that
        /// entry. On a miss Index ends at Count (0 for an empty list) and false is returned. E.g.
        /// with identifiers A, B, C and key B, the scan compares index 0, then index 1, and returns
        /// true with Index 1.
        /// </summary>
        public bool Search(object Key, ref int Index)
        {
            int C;
            bool _retval;

            _retval = false;
            Index = 0;
            // Any non-zero start value lets the loop run at least once on a non-empty list.
            C = 99;
            while ((Index <= Count - 1) && (C != 0))
            {
                C = get_SortCompare()(List[Index], Key);
                if (C == 0)
                {
                    _retval = true;
                }
                else
                {
                    Index++;
                }
            }
            return _retval;
        }

        /// <summary>
        /// Finds the first entry whose context number equals aMapNumber; on a miss Index is left at
        /// Count.
        /// </summary>
        private bool SearchMapNumber(int aMapNumber, ref int Index)
        {
            for (Index = 0; Index < Count; Index++)
            {
                if ((((TTopicIDObj)(get_Items(Index)))).MapNumber == aMapNumber)
                {
                    return true;
                }
            }
            return false;
        }

        public string GetUrl([System.Runtime.InteropServices.In] string aTopicID)
        {
            string _retval;
            TTopicIDObj TopicIDObj;
            int i;
            int j;
            string UrlString = null;


#pragma warning disable 642
            // The probe's identifier is upper-cased by the constructor; the comparator ignores
            // case anyway.
            TopicIDObj = new HelpSystemTopicIDCodingClasses.TTopicIDObj(aTopicID, @"", 0);
#pragma warning restore 642
            try
            {
                int I = 0;
                if (Search(TopicIDObj, ref I))
                {
                    UrlString = (((TTopicIDObj)(get_Items(I)))).UrlString;
                }
                // AnsiPos gives the 1-based position of the first "::", or 0 when it is absent.
                i = Borland.Vcl.Units.SysUtils.AnsiPos(@"::", UrlString);
                // Only a URL containing "::" yields text; a missing identifier or a URL without
                // "::" gives "".
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(UrlString, "") != 0 && (i > 0))
                {
                    String _TempVar_1 = UrlString;
#pragma warning disable 642
                    j = (_TempVar_1 == null ? 0 : _TempVar_1.Length);
#pragma warning restore 642
#pragma warning disable 642
                    // i + 2 is the position just past the "::", and the full length is passed as
                    // the count; e.g. for "A.CHM::/X.HTM", i = 6, so the helper gets start 8 and
                    // count 13.
                    UrlString = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(_TempVar_1, i + 2, j);
#pragma warning restore 642
                }
                else
                {
                    UrlString = @"";
                }
            }
            finally
            {
                // The probe is freed even if the lookup throws.
                TopicIDObj.Free();
            }
            // A result that the helper comparison equates with a single space is returned as "".
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(UrlString, @" ") == 0)
            {
                UrlString = @"";
            }
            _retval = UrlString;
            return _retval;
        }

        public string GetUrl([System.Runtime.InteropServices.In] int aMapNumber)
        {
            string _retval;
            TTopicIDObj TopicIDObj;


#pragma warning disable 642
            // The comparer checks only identifiers, so the lookup below compares context numbers
            // directly rather than passing this probe to Search.
            TopicIDObj = new HelpSystemTopicIDCodingClasses.TTopicIDObj(@"", @"", aMapNumber);
#pragma warning restore 642
            try
            {
                int I = default;
                // The first entry with this number wins, and its URL is returned whole, without
                // the "::" cut the identifier overload applies; "" is returned when no entry has
                // the number.
                if (SearchMapNumber(aMapNumber, ref I))
                {
                    _retval = (((TTopicIDObj)(get_Items(I)))).UrlString;
                }
                else
                {
                    _retval = @"";
                }
            }
            finally
            {
                TopicIDObj.Free();
            }
            return _retval;
        }

        public string GetTopicID([System.Runtime.InteropServices.In] int aMapNumber)
        {
            string _retval;
            TTopicIDObj TopicIDObj;


#pragma warning disable 642
            TopicIDObj = new HelpSystemTopicIDCodingClasses.TTopicIDObj(@"", @"", aMapNumber);
#pragma warning restore 642
            try
            {
                int I = default;
                // Returns the stored, upper-cased identifier of the first entry with this number,
                // or "" on a miss.
                if (SearchMapNumber(aMapNumber, ref I))
                {
                    _retval = (((TTopicIDObj)(get_Items(I)))).TopicID;
                }
                else
                {
                    _retval = @"";
                }
            }
            finally
            {
                TopicIDObj.Free();
            }
            return _retval;
        }

        public int GetMapNumber([System.Runtime.InteropServices.In] string aTopicID)
        {
            int _retval;
            TTopicIDObj TopicIDObj;


#pragma warning disable 642
            TopicIDObj = new HelpSystemTopicIDCodingClasses.TTopicIDObj(aTopicID, @"", 0);
#pragma warning restore 642
            try
            {
                int I = default;
                // -1 marks a missing identifier, since 0 can be an ordinary stored context number.
                if (Search(TopicIDObj, ref I))
                {
                    _retval = (((TTopicIDObj)(get_Items(I)))).MapNumber;
                }
                else
                {
                    _retval = -1;
                }
            }
            finally
            {
                TopicIDObj.Free();
            }
            return _retval;
        }

        /// <summary>
        /// Writes each entry in list order with no count or header before them, so a reader has to
        /// read until the stream ends.
        /// </summary>
        public void WriteListToStream(Borland.Vcl.TStream S)
        {
            int I;

            for (I = 0; I < Count; I++)
            {
                (((TTopicIDObj)(get_Items(I)))).WriteObjToStream(S);
            }
        }

        public void WriteListToXml(string FileName)
        {
            Borland.Vcl.IXMLDocument XMLDoc;
            Borland.Vcl.IXMLNode Root;
            int I;

            // The document is created with no owner; the "TopicMapping" root gets one child per
            // entry, and the file is written only after every entry has been added.
            XMLDoc = new Borland.Vcl.TXMLDocument(null);
            try
            {
                XMLDoc.SetActive(true);
                Root = XMLDoc.AddChild(@"TopicMapping");
                for (I = 0; I < Count; I++)
                {
                    (((TTopicIDObj)(get_Items(I)))).WriteObjToXml(Root);
                }
                XMLDoc.SaveToFile(FileName);
            }
            finally
            {
                // The reference is cleared whether or not saving succeeds; an exception from
                // SaveToFile still propagates to the caller.
                XMLDoc = null;
            }
        }

        /// <summary>
        /// Synchronized locks on the list instance, so the getter and setter never interleave on
        /// the same list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TListSortCompare get_SortCompare()
        {
            return FSortCompare;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_SortCompare(Borland.Vcl.TListSortCompare Value)
        {
            FSortCompare = Value;
        }

        /// <summary>
        /// Adding a handler replaces the comparator instead of combining delegates, and removing
        /// one does nothing, so the last handler added is the one Search uses.
        /// </summary>
        [Browsable(false)]
        public event Borland.Vcl.TListSortCompare SortCompare
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_SortCompare(value);
            }
            remove
            {
            }
        }

        /// <summary>
        /// Class object for TTopicIDList; Create(aFileName) builds a list the same way as the
        /// public constructor.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TTopicIDListClass : Borland.Vcl.TObjectList.__nbc038c68219c841419d8eb42
        {

            public TTopicIDListClass()
            {
                FInstanceTypeHandle = typeof(TTopicIDList).TypeHandle;
                FClassParent = Borland.Vcl.TObjectList.__nbc038c68219c841419d8eb42.__nb235c1e93c71e7796b98d39c;
            }

            static TTopicIDListClass()
            {
                g = new TTopicIDListClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TTopicIDList).TypeHandle);
            }

            public virtual object Create(string aFileName)
            {
                return new TTopicIDList(aFileName);
            }
        };
    };
}
