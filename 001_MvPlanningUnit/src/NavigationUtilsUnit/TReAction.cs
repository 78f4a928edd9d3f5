/*
 * Defines a VCL action bound to a navigation tree item. Executing it runs the item, and updating
 * it sets Visible from the item's GetVisible for the app storage unit derived from that item. With
 * no item, both do nothing but still report success.
 */
using System.ComponentModel;
using System.Configuration.Assemblies;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.XPath;

using Borland.Delphi;
using Borland.Vcl;

namespace NavigationUtilsUnit
{
    [TUnitName("NavigationUtilsUnit")]
    public class TReAction : Borland.Vcl.TAction
    {
        internal MvNavigationTreeUnit.TItemMd FItemMd;

        public TReAction(System.ComponentModel.Component AOwner, MvNavigationTreeUnit.TItemMd ItemMd)
            : base(AOwner)
        {
            FItemMd = ItemMd;
        }

        /// <summary>
        /// Always returns true, whether or not an item is set, so the action counts as handled.
        /// </summary>
        public override bool Execute()
        {
            bool Result = true;
            if (FItemMd != null)
            {
                FItemMd.Execute();
            }
            return Result;
        }

        public override bool Update()
        {
            bool Result = true;
            if (FItemMd != null)
            {
                Visible = FItemMd.GetVisible(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(FItemMd));
            }
            return Result;
        }

        [Browsable(false)]
        public MvNavigationTreeUnit.TItemMd ItemMd
        {
            get
            {
                return FItemMd;
            }
        }

        /// <summary>
        /// Runs the NavigationUtilsUnit unit initializer before this type is first used.
        /// </summary>
        static TReAction()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
        }
    }

}
