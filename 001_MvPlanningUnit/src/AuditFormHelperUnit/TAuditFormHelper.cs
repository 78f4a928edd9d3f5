/*
 * Walks the audit navigation tree depth first and hands each audit form found in it to a
 * caller-supplied callback, with or without an extra argument. The public entry points fetch the
 * tree root from the storage unit's audit manager and pass it to the matching recursive subtree
 * walker. The walker invokes the callback on a node before it descends into that node's children.
 * Only form items that yield a non-null form model reach the callback; all other nodes are just
 * traversed. The remaining instance and metaclass members forward to the Delphi object helper.
 */
namespace AuditFormHelperUnit
{
    [global::Borland.Delphi.TUnitNameAttribute("AuditFormHelperUnit")]
    public partial class TAuditFormHelper
    {
        
        /// <summary>
        /// This is a pre-order recursion: the current node is handled before its children, so for a
        /// root with children A (holding A1) and B, forms are reported in the order root, A, A1, B.
        /// Param is passed unchanged to every callback call and to every recursive call.
        /// </summary>
        internal static void CallbackOnSubtreeWithParam(global::MvNavigationTreeUnit.TItemMd StartItem, global::AuditFormHelperUnit.TFormParamCallback Callback, object Param)
        {
            // A null start item ends this branch silently, which also covers a null child returned
            // by GetModel.
            if (StartItem != null)
            {
                if (StartItem is global::MvNavigationTreeUnit.TMvFormItemMd)
                {
                    global::AuditFormMdUnit.TAuditFormMd FormMd = ((global::AuditFormMdUnit.TAuditFormMd) (((global::MvNavigationTreeUnit.TMvFormItemMd) (StartItem)).GetAuditFormMd()));
                    // A form item without a form model is skipped, but its children are still
                    // walked below.
                    if (FormMd != null)
                        Callback(FormMd, Param);
                }
                global::MvNavigationTreeUnit.TItemMd Child = default(global::MvNavigationTreeUnit.TItemMd);
                // The child count is read once, after the callback on this node. A change this
                // node's callback makes to its child list is seen by the loop, but changes made by
                // callbacks on its descendants are not. With zero children the bound is -1 and the
                // loop does not run.
                int _loop17_to = StartItem.ModelCount() - 1;
                for (int i = 0; i <= _loop17_to; i++)
                {
                    Child = (global::MvNavigationTreeUnit.TItemMd) (StartItem.GetModel(i));
                    global::AuditFormHelperUnit.TAuditFormHelper.CallbackOnSubtreeWithParam(Child, Callback, Param);
                }
            }
        }
        
        /// <summary>
        /// This is the same traversal as CallbackOnSubtreeWithParam, but the callback receives only
        /// the form model.
        /// </summary>
        internal static void CallbackOnSubtree(global::MvNavigationTreeUnit.TItemMd StartItem, global::AuditFormHelperUnit.TFormCallback Callback)
        {
            if (StartItem != null)
            {
                if (StartItem is global::MvNavigationTreeUnit.TMvFormItemMd)
                {
                    global::AuditFormMdUnit.TAuditFormMd FormMd = ((global::AuditFormMdUnit.TAuditFormMd) (((global::MvNavigationTreeUnit.TMvFormItemMd) (StartItem)).GetAuditFormMd()));
                    if (FormMd != null)
                        Callback(FormMd);
                }
                global::MvNavigationTreeUnit.TItemMd Child = default(global::MvNavigationTreeUnit.TItemMd);
                int _loop19_to = StartItem.ModelCount() - 1;
                for (int i = 0; i <= _loop19_to; i++)
                {
                    Child = (global::MvNavigationTreeUnit.TItemMd) (StartItem.GetModel(i));
                    global::AuditFormHelperUnit.TAuditFormHelper.CallbackOnSubtree(Child, Callback);
                }
            }
        }
        
        public static void CallbackOnAllForms(global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, global::AuditFormHelperUnit.TFormCallback Callback)
        {
            // The cast requires the storage unit to be an audit storage unit: a different type
            // fails with an invalid cast, and a null argument fails when AuditManager is read.
            global::MvNavigationTreeUnit.TItemMd StartItem = ((global::AuditStorageUnit.TAuditStorageUnit) (AppStorageUnit)).AuditManager.GetTreeModel(true);
            // If the tree model is null, the callback is never called.
            if (StartItem != null)
                global::AuditFormHelperUnit.TAuditFormHelper.CallbackOnSubtree(StartItem, Callback);
        }
        
        public static void CallbackOnAllFormsWithParam(global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, global::AuditFormHelperUnit.TFormParamCallback Callback, object Param)
        {
            // The root lookup and cast rule are the same as in CallbackOnAllForms, and Param
            // reaches every form callback unchanged.
            global::MvNavigationTreeUnit.TItemMd StartItem = ((global::AuditStorageUnit.TAuditStorageUnit) (AppStorageUnit)).AuditManager.GetTreeModel(true);
            if (StartItem != null)
                global::AuditFormHelperUnit.TAuditFormHelper.CallbackOnSubtreeWithParam(StartItem, Callback, Param);
        }
        
        /// <summary>
        /// Free and the metaclass methods below hold no logic of their own; each forwards to
        /// TObjectHelper with this instance or the given metaclass.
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
        public static string ClassName(global::AuditFormHelperUnit.TAuditFormHelper.TMetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethodAttribute(4)]
        public static bool ClassNameIs(global::AuditFormHelperUnit.TAuditFormHelper.TMetaClass Self, [global::System.Runtime.InteropServices.InAttribute()] string Name)
        {
            return global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4)]
        [return: global::Borland.Delphi.TAliasTypeAttribute(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(global::AuditFormHelperUnit.TAuditFormHelper.TMetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static global::System.Type ClassInfo(global::AuditFormHelperUnit.TAuditFormHelper.TMetaClass Self)
        {
            return global::Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static bool InheritsFrom(global::AuditFormHelperUnit.TAuditFormHelper.TMetaClass Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static global::System.Reflection.MemberInfo MethodAddress(global::AuditFormHelperUnit.TAuditFormHelper.TMetaClass Self, [global::System.Runtime.InteropServices.InAttribute()] string AName)
        {
            return global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
        [global::Borland.Delphi.TMethodAttribute(4)]
        public static string MethodName(global::AuditFormHelperUnit.TAuditFormHelper.TMetaClass Self, global::System.Reflection.MemberInfo ACode)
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
        /// Forces the class constructor of the AuditFormHelperUnit unit type to run when this class
        /// is first initialized, so that type's static state is set up before any helper method
        /// here runs.
        /// </summary>
        static TAuditFormHelper()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditFormHelperUnit.Units.AuditFormHelperUnit).TypeHandle);
        }
    }
}
