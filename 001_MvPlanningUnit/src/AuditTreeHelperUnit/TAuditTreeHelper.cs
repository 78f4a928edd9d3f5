/*
 * Visits every node of the audit navigation tree, not just forms, and hands each one to a
 * caller-supplied callback. CallbackOnAllTreeNodes fetches the root from the storage unit's audit
 * manager and passes it to CallbackOnSubtree. That method recurses depth first and reports each
 * parent before its children. The other instance and metaclass members forward to the Delphi
 * object helper, and the static constructor runs the unit type's class constructor first.
 */
namespace AuditTreeHelperUnit
{
    [global::Borland.Delphi.TUnitNameAttribute("AuditTreeHelperUnit")]
    public partial class TAuditTreeHelper
    {
        
        /// <summary>
        /// Unlike the form walkers, this callback fires for every node, including the start item
        /// itself. For a root with children A (holding A1) and B, the calls come in the order root,
        /// A, A1, B.
        /// </summary>
        public static void CallbackOnSubtree(global::MvNavigationTreeUnit.TItemMd StartItem, global::AuditTreeHelperUnit.TTreeItemCallback Callback)
        {
            // A null node, including a null child from GetModel, ends the branch without calling
            // the callback.
            if (StartItem != null)
            {
                global::MvNavigationTreeUnit.TItemMd Child = StartItem;
                // The callback runs before the child count is read, so children it adds to or
                // removes from this node are reflected in the loop bound. Later changes made by
                // descendant callbacks are not.
                Callback(Child);
                int _loop30_to = StartItem.ModelCount() - 1;
                for (int i = 0; i <= _loop30_to; i++)
                {
                    Child = (global::MvNavigationTreeUnit.TItemMd) (StartItem.GetModel(i));
                    global::AuditTreeHelperUnit.TAuditTreeHelper.CallbackOnSubtree(Child, Callback);
                }
            }
        }
        
        public static void CallbackOnAllTreeNodes(global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, global::AuditTreeHelperUnit.TTreeItemCallback Callback)
        {
            // This requires an audit storage unit: another type throws on the cast, and a null
            // argument throws when AuditManager is read.
            global::MvNavigationTreeUnit.TItemMd StartItem = ((global::AuditStorageUnit.TAuditStorageUnit) (AppStorageUnit)).AuditManager.GetTreeModel(true);
            // If the tree model is null, no node is visited.
            if (StartItem != null)
                global::AuditTreeHelperUnit.TAuditTreeHelper.CallbackOnSubtree(StartItem, Callback);
        }
        
        /// <summary>
        /// Free and the members below hold no logic; each forwards to TObjectHelper.
        /// </summary>
        public void Free()
        {
            global::Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return global::Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static string ClassName(global::AuditTreeHelperUnit.TAuditTreeHelper.TMetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(global::AuditTreeHelperUnit.TAuditTreeHelper.TMetaClass Self, [global::System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4)]
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(global::AuditTreeHelperUnit.TAuditTreeHelper.TMetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static global::System.Type ClassInfo(global::AuditTreeHelperUnit.TAuditTreeHelper.TMetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(global::AuditTreeHelperUnit.TAuditTreeHelper.TMetaClass Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static global::System.Reflection.MemberInfo MethodAddress(global::AuditTreeHelperUnit.TAuditTreeHelper.TMetaClass Self, [global::System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName(global::AuditTreeHelperUnit.TAuditTreeHelper.TMetaClass Self, global::System.Reflection.MemberInfo ACode)
        {
            return global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
        public object FieldAddress([global::System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message)
        {
            global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Forces the class constructor of the AuditTreeHelperUnit unit type to run when this class
        /// is first initialized, before any of its methods run.
        /// </summary>
        static TAuditTreeHelper()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditTreeHelperUnit.Units.AuditTreeHelperUnit).TypeHandle);
        }
    }
}
