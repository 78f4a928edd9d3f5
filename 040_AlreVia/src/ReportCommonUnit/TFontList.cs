/*
 * Holds TFontItem objects keyed by Id in a sorted id-object list. It offers lookups by id, by full
 * font attributes or by default-font reference. Each lookup is a linear scan that skips null
 * entries and entries whose runtime type is not exactly TFontItem. LoadFromXml clears the list and
 * rebuilds it from "font" child elements, merging an element whose id was already read into the
 * existing item instead of adding a second one. SaveToXml writes every item under a newly added
 * child element.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace ReportCommonUnit
{
    [TUnitName("ReportCommonUnit")]
    public partial class TFontList : IDisposable
    {
        /// <summary>
        /// Created with the string "F"; GetFirstFreeId asks this list for an id not yet in use.
        /// </summary>
        internal SortedIdObjectListUnit.TSortedIdObjectList FList;
        /// <exclude/>
        protected internal bool Disposed_;

        internal int GetCount()
        {
            return FList.Count;
        }

        internal TFontItem GetItem(int I)
        {
            // The as cast yields null for an entry that is not a TFontItem, which is why the scans
            // below test for null before reading fields.
            return FList.get_Objects(I) as TFontItem;
        }

        public TFontList()
        {
            FList = new SortedIdObjectListUnit.TSortedIdObjectList("F");
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        private static bool StrEquals(string A, string B)
        {
            // Treats null as an empty string and compares ordinally, so "Arial" and "arial" differ
            // while null and "" match.
            return string.CompareOrdinal(A ?? "", B ?? "") == 0;
        }

        public void Add(TFontItem Font)
        {
            FList.AddObject(Font.Id, Font);
        }

        public void Remove(TFontItem Font)
        {
            int x, i;

            x = 0;
            // The bound is raised back to Count so the do-while visits indices 0 to Count-1; the
            // surrounding test skips the loop on an empty list, which a do-while alone would not.
            i = Count - 1;
            if (i >= x)
            {
                i++;
                do
                {
                    // Matches by Id, not by instance, and deletes only the first match, so a
                    // different object carrying the same Id removes the stored item.
                    if ((this[x] != null) && (this[x].GetType() == typeof(TFontItem)) && StrEquals(Font.Id, this[x].Id))
                    {
                        FList.Delete(x);
                        break;
                    }
                    x++;
                } while (x != i);
            }
        }

        public void Clear()
        {
            FList.Clear();
        }

        public string GetFirstFreeId()
        {
            return FList.GetFirstFreeId();
        }

        public TFontItem Find([In] string FontId)
        {
            TFontItem Result;
            int Index;
            Result = Find(FontId, out Index);
            return Result;
        }

        public TFontItem Find([In] string FontId, out int Index)
        {
            TFontItem Result = null;
            int x;
            int i;

            // Index stays -1 and the result stays null when no item has the id.
            Index = -1;
            x = 0;
            i = Count - 1;
            if (i >= x)
            {
                i++;
                do
                {
                    if ((this[x] != null) && (this[x].GetType() == typeof(TFontItem)))
                    {
                        if (StrEquals(FontId, this[x].Id))
                        {
                            Result = this[x];
                            Index = x;
                            break;
                        }
                    }
                    x++;
                } while (x != i);
            }
            return Result;
        }

        public TFontItem Find(string Name, int Size, TFontStyles Style, [DefaultParameterValue(TColor.clBlack)] TColor Color, [DefaultParameterValue("")] string DefaultFontRef)
        {
            TFontItem Result = null;
            int x;
            int i;

            x = 0;
            i = Count - 1;
            if (i >= x)
            {
                i++;
                do
                {
                    // Name, size, style and color must all match exactly; Color is clBlack when
                    // the caller omits it.
                    if ((this[x] != null) && (this[x].GetType() == typeof(TFontItem)) && StrEquals(Name, this[x].Name) && (Size == this[x].get_Size()) && (Style.Equals(this[x].Style)) && (Color.Equals(this[x].Color)))
                    {
                        // An empty or null DefaultFontRef acts as a wildcard. Example: items A
                        // (ref "") and B (ref "Title") have equal attributes; passing "" returns
                        // whichever comes first, passing "Title" returns only B.
                        if (StrEquals(DefaultFontRef, "") || StrEquals(DefaultFontRef, this[x].DefaultFontRef))
                        {
                            Result = this[x];
                            break;
                        }
                    }
                    x++;
                } while (x != i);
            }
            return Result;
        }

        public TFontItem FindDefault([In] string DefaultFontRef)
        {
            TFontItem Result = null;
            int x;
            int i;

            x = 0;
            i = Count - 1;
            if (i >= x)
            {
                i++;
                do
                {
                    if ((this[x] != null) && (this[x].GetType() == typeof(TFontItem)))
                    {
                        // Because StrEquals treats null as "", FindDefault("") returns the first
                        // item that has no default reference.
                        if (StrEquals(DefaultFontRef, this[x].DefaultFontRef))
                        {
                            Result = this[x];
                            break;
                        }
                    }
                    x++;
                } while (x != i);
            }
            return Result;
        }

        public void LoadFromXml(IXMLNode ParentElement, string FontListName)
        {
            IXMLNode x, I;
            TFontItem ExistingFont = null;
            TFontItem Font;
            int i, t;

            Clear();

            // An empty or null FontListName reads the font elements directly from ParentElement.
            if (StrEquals(FontListName, ""))
                //// the root element IS the font list
                I = ParentElement;
            else
                //// search the font list element by given tag
                I = ParentElement.GetChildNodes().FindNode(FontListName);

            // When the named child is absent, nothing is loaded and the list stays empty after the
            // Clear above.
            if (I != null)
            {
                t = 0;
                i = I.GetChildNodes().GetCount() - 1;
                if (i >= t)
                {
                    i++;
                    do
                    {
                        x = I.GetChildNodes().GetNode(t);
                        // Non-element nodes and elements with any other name are skipped.
                        if (x.GetNodeType() == TNodeType.ntElement && StrEquals(x.GetNodeName(), "font"))
                        {
                            Font = new TFontItem();
                            Font.LoadFromXml(x);

                            // Since the list was cleared first, a match can only come from an
                            // earlier font element in the same XML with the same id. The later
                            // element's values overwrite it, so the last one wins, and the new
                            // Font object is not added.
                            ExistingFont = Find(Font.Id);
                            if (ExistingFont != null)
                            {
                                //// fill values of existing item
                                ExistingFont.Name = Font.Name;
                                ExistingFont.set_Size(Font.get_Size());
                                ExistingFont.Style = Font.Style;
                                ExistingFont.Color = Font.Color;
                                ExistingFont.DefaultFontRef = Font.DefaultFontRef;
                            }
                            else
                            {
                                //// add new font item
                                Add(Font);
                            }
                        }
                        t++;
                    } while (t != i);
                }
            }
        }

        public void SaveToXml(IXMLNode ParentElement, string FontListName)
        {
            IXMLNode Node;
            int x, i;

            Node = ParentElement.AddChild(FontListName, -1);
            x = 0;
            i = Count - 1;
            if (i >= x)
            {
                i++;
                do
                {
                    // Items are written in list order.
                    this[x].SaveToXml(Node);
                    x++;
                } while (x != i);
            }
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public TFontItem this[int I]
        {
            /// <exclude/>
            get
            {
                return GetItem(I);
            }
        }

        [Browsable(false)]
        public int Count
        {
            /// <exclude/>
            get
            {
                return GetCount();
            }
        }

        /// <exclude/>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <exclude/>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <exclude/>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TFontList()
        {        
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReportCommonUnit).TypeHandle);
        }
    }
}
