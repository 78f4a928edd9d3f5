/*
 * Links one right-click menu entry to the row attribute that supplies it, using the entry's menu
 * name, the attribute id and a used flag. An item can be built from values or read from an XML
 * menu-item node, and Write copies the three values back to such a node. CreateMenuItem resolves
 * the attribute through the row attribute factory and takes out the one menu item whose name
 * matches. The remaining members forward the usual object operations to TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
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
    [TUnitName("AttributeMenuItems")]
    public partial class TAttributeMenuItem
    {
        /// <summary>
        /// Matched by ordinal comparison against TMenuItem.Name in CreateMenuItem, with null
        /// counted as an empty string.
        /// </summary>
        internal string FMenuName;
        /// <summary>
        /// Identifier passed to TRowAttributeFactory.GetAttribute to find the attribute that offers
        /// this menu entry.
        /// </summary>
        internal string FAttributeId;
        /// <summary>
        /// Read and written along with the other two fields. TAttributeMenuItemList.UpdateMenuItems
        /// skips items whose flag is false.
        /// </summary>
        internal bool FUsed;

        public TAttributeMenuItem([In] string aMenuName, [In] string aAttributeId, bool aUsed)
        {
            this.FMenuName = aMenuName;
            this.FAttributeId = aAttributeId;
            this.FUsed = aUsed;
        }

        /// <summary>
        /// Copies the three values from the XML node once. Later changes on either side do not
        /// affect the other unless Write is called.
        /// </summary>
        public TAttributeMenuItem(IXMLAttributeMenuItem XMLAttributeMenuItem)
        {
            this.FMenuName = XMLAttributeMenuItem.MenuName;
            this.FAttributeId = XMLAttributeMenuItem.AttributeId;
            this.FUsed = XMLAttributeMenuItem.Used;
        }

        /// <summary>
        /// Returns a separate item with the same three values, which TAttributeMenuItemList.Assign
        /// uses for its copies.
        /// </summary>
        public TAttributeMenuItem CreateCopy() => new TAttributeMenuItem(this.FMenuName, this.FAttributeId, this.FUsed);

        public void Write(IXMLAttributeMenuItem XMLAttributeMenuItem)
        {
            XMLAttributeMenuItem.MenuName = this.FMenuName;
            XMLAttributeMenuItem.AttributeId = this.FAttributeId;
            XMLAttributeMenuItem.Used = this.FUsed;
        }

        /// <summary>
        /// Returns null when the factory returns no attribute or none of the attribute's menu items
        /// has a matching name. For example, with MenuName "Copy" and an attribute that supplies
        /// "Copy" and "Paste", the "Copy" item is returned and "Paste" is discarded with the
        /// temporary list.
        /// </summary>
        public TMenuItem CreateMenuItem()
        {
            TMenuItem menuItem = null;
            IRowAttribute attribute = TRowAttributeFactory.GetAttribute(this.AttributeId, TRowAttributeKind.rakUnknown);
            if (attribute != null)
            {
                // A temporary list to receive the attribute's menu items.
                TObjectList menuItems = new TObjectList();
                attribute.GetRightClickMenuItems(menuItems);
                int count = menuItems.Count;
                for (int i = 0; i < count; i++)
                {
                    if (string.CompareOrdinal(((TMenuItem)menuItems.get_Items(i)).Name ?? string.Empty,
                            this.MenuName ?? string.Empty) == 0)
                    {
                        // Extract removes the matching item from the list without freeing it. It
                        // therefore survives the Free call below, and the caller becomes
                        // responsible for it.
                        menuItem = (TMenuItem)menuItems.Extract(menuItems.get_Items(i));
                        break;
                    }
                }

                // Frees the temporary list. In the Delphi TObjectList default of owning its
                // objects, the items that were not extracted are freed with it.
                menuItems.Free();
            }

            return menuItem;
        }

        [Browsable(false)]
        public string MenuName
        {
            get => this.FMenuName;
            set => this.FMenuName = value;
        }

        [Browsable(false)]
        public string AttributeId
        {
            get => this.FAttributeId;
            set => this.FAttributeId = value;
        }

        [Browsable(false)]
        public bool Used
        {
            get => this.FUsed;
            set => this.FUsed = value;
        }

        public void Free() => TObjectHelper.Free(this);

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);

        [TMethod(TMethodKind.mkClassFunction)]
        public static string ClassName(MetaClass Self) => TObjectHelper.ClassName(Self);

        [TMethod(TMethodKind.mkClassFunction)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

        [TMethod(TMethodKind.mkClassFunction)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) => TObjectHelper.ClassParent(Self);

        [TMethod(TMethodKind.mkClassFunction)]
        public static Type ClassInfo(MetaClass Self) => TObjectHelper.ClassInfo(Self);

        [TMethod(TMethodKind.mkClassFunction)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) =>
            TObjectHelper.InheritsFrom(Self, AClass);

        [TMethod(TMethodKind.mkClassFunction)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

        [TMethod(TMethodKind.mkClassFunction)]
        public static string MethodName(MetaClass Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

        public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);

        /// <summary>
        /// Runs the AttributeMenuItems unit's class constructor before this type is first used.
        /// </summary>
        static TAttributeMenuItem()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AttributeMenuItems.Units.AttributeMenuItems).TypeHandle);
        }

        public TAttributeMenuItem()
        {
        }
    }
}
