/*
 * Ensures the class constructors of System, Classes, Contnrs, Menus, AccountRowManagerXml,
 * RowAttributeUnit, RowAttributeFactoryUnit, AccountRowManagerTypes and XmlIntf have run, then
 * calls an empty Initialize. This means those classes are set up before anything reached through
 * this class runs.
 */
namespace AttributeMenuItems.Units {
  using AccountRowManagerTypes.Units;
  using AccountRowManagerXml.Units;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using RowAttributeFactoryUnit.Units;
  using RowAttributeUnit.Units;
  using System.Runtime.CompilerServices;

  public sealed class AttributeMenuItems {

    static AttributeMenuItems() {
      RuntimeHelpers.RunClassConstructor(typeof(AttributeMenuItems).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Menus).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
      Initialize();
    }

    public static void Initialize() {
    }
    
    /// <summary>
    /// Private, and never created here; it only holds fields of type TAttributeMenuItem and
    /// TAttributeMenuItemList.
    /// </summary>
    private sealed class TypeReferences {
      private TAttributeMenuItem TAttributeMenuItem;
      private TAttributeMenuItemList TAttributeMenuItemList;
    }
}
}
