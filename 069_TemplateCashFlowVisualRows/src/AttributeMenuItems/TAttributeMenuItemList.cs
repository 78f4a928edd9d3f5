/*
 * Keeps an ordered list of attribute menu items and synchronises it with XML, with the registered
 * row attributes and with a popup menu. Read replaces the contents from an XML collection, and
 * Write appends each entry to one. GetAllRegistredMenuItems adds an entry for each registered menu
 * item that is not yet listed. UpdateMenuItems then asks the attribute of each used entry to
 * update the popup menu for the given rows. Assign replaces the contents with copies of another
 * list's entries.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerXml;
using AccountRowManagerTypes;
using RowAttributeFactoryUnit;
using RowAttributeUnit;

namespace AttributeMenuItems
{
    /// <summary>
    /// A TObjectList whose elements are TAttributeMenuItem instances. The indexer casts each stored
    /// object to that type.
    /// </summary>
    [TUnitName("AttributeMenuItems")]
    public class TAttributeMenuItemList : TObjectList
    {
        internal TAttributeMenuItem GetAttributeMenuItem(int Index) => (TAttributeMenuItem)base.get_Items(Index);

        internal void SetAttributeMenuItem(int Index, [In] TAttributeMenuItem Value) => base.set_Items(Index, Value);

        /// <summary>
        /// Clears the list first, so the result holds exactly one new item per XML entry, in XML
        /// order. An empty XML collection leaves the list empty.
        /// </summary>
        public void Read(IXMLAttributeMenuItems XMLAttributeMenuItems)
        {
            this.Clear();
            int count = XMLAttributeMenuItems.GetCount();
            for (int i = 0; i < count; i++)
            {
                base.Add(new TAttributeMenuItem(XMLAttributeMenuItems[i]));
            }
        }

        /// <summary>
        /// Adds a new XML entry for every item in list order. Entries already in the XML collection
        /// are not removed.
        /// </summary>
        public void Write(IXMLAttributeMenuItems XMLAttributeMenuItems)
        {
            int count = base.Count;
            for (int i = 0; i < count; i++)
            {
                this[i].Write(XMLAttributeMenuItems.Add());
            }
        }

        /// <summary>
        /// Adds one entry, marked as used, for each menu item offered by a registered attribute
        /// that has no entry yet. A match needs an equal attribute id and an equal menu name under
        /// ordinal comparison, with null treated as empty. For example, if the list holds (A,
        /// "Copy") and attribute A offers "Copy" and "Paste", only (A, "Paste") is added. Ids for
        /// which the factory returns no attribute are skipped.
        /// </summary>
        public void GetAllRegistredMenuItems()
        {
            TObjectList menuItems = new TObjectList();
            TStringList attributeIds = TRowAttributeFactory.GetRowAttributeList();
            int attributeCount = attributeIds.Count;
            for (int i = 0; i < attributeCount; i++)
            {
                string attributeId = attributeIds.get_Strings(i);
                IRowAttribute attribute = TRowAttributeFactory.GetAttribute(attributeId, TRowAttributeKind.rakUnknown);
                if (attribute == null)
                {
                    continue;
                }

                // The temporary list is reused for every attribute, so it is emptied before the
                // next attribute adds its menu items.
                menuItems.Clear();
                attribute.GetRightClickMenuItems(menuItems);

                // Walks the menu items backwards so that Delete(j) only moves items whose index is
                // already done.
                for (int j = menuItems.Count - 1; j >= 0; j--)
                {
                    int count = base.Count;
                    for (int k = 0; k < count; k++)
                    {
                        if (string.CompareOrdinal(attributeId ?? string.Empty, this[k].AttributeId ?? string.Empty) == 0 &&
                            string.CompareOrdinal(((TMenuItem)menuItems.get_Items(j)).Name ?? string.Empty,
                                this[k].MenuName ?? string.Empty) == 0)
                        {
                            // Drops an offered menu item that already has an entry, then stops
                            // searching the list for it.
                            menuItems.Delete(j);
                            break;
                        }
                    }
                }

                int newItemCount = menuItems.Count;
                for (int j = 0; j < newItemCount; j++)
                {
                    // Only the menu item's name is stored. The TMenuItem itself stays in the
                    // temporary list.
                    base.Add(new TAttributeMenuItem(((TMenuItem)menuItems.get_Items(j)).Name, attributeId, true));
                }
            }

            // Both temporary lists are freed once all attributes have been processed.
            attributeIds.Free();
            menuItems.Free();
        }

        /// <summary>
        /// Calls the attribute's UpdateRightClickMenuItems once for each used entry. An attribute
        /// with several used entries is called once per entry. Unused entries and ids without an
        /// attribute are skipped.
        /// </summary>
        public void UpdateMenuItems(TPopupMenu PopupMenu, TList Rows, object aRowManager)
        {
            int count = base.Count;
            for (int i = 0; i < count; i++)
            {
                if (this[i].Used)
                {
                    IRowAttribute attribute = TRowAttributeFactory.GetAttribute(this[i].AttributeId,
                        TRowAttributeKind.rakUnknown);
                    if (attribute != null) attribute.UpdateRightClickMenuItems(PopupMenu, Rows, aRowManager);
                }
            }
        }

        /// <summary>
        /// Clears this list, then adds a CreateCopy of each source item, so the two lists do not
        /// share item objects.
        /// </summary>
        public void Assign(TAttributeMenuItemList Source)
        {
            this.Clear();
            int count = Source.Count;
            for (int i = 0; i < count; i++)
            {
                base.Add(Source[i].CreateCopy());
            }
        }

        [IndexerName("AttributeMenuItem")]
        [Browsable(false)]
        public TAttributeMenuItem this[int Index]
        {
            get => GetAttributeMenuItem(Index);
            [param: In]
            set => SetAttributeMenuItem(Index, value);
        }

        static TAttributeMenuItemList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AttributeMenuItems.Units.AttributeMenuItems).TypeHandle);
        }

        public TAttributeMenuItemList()
        {
        }

        /// <summary>
        /// Passes AOwnsObjects to TObjectList, which decides whether the list frees its items.
        /// </summary>
        public TAttributeMenuItemList(bool AOwnsObjects) : base(AOwnsObjects)
        {
        }
    }
}
