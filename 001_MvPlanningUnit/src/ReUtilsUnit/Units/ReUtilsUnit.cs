/*
 * Holds a byte constant named as a bottom scroll margin and a class initializer. The static
 * constructor calls the empty Initialize, and a private nested class declares a typed panel-helper
 * field.
 */
namespace ReUtilsUnit.Units
{
    using Borland.Delphi;
    using Borland.Delphi.ExtCtrls;
    using Borland.Delphi.Graphics;
    using Borland.Delphi.Math;
    using Borland.Delphi.SysUtils;
    using Borland.Delphi.Types;
    using Borland.Delphi.Units;
    
    
    public sealed class ReUtilsUnit
    {
        /// <summary>
        /// As a byte the value must stay within 0 to 255. As a const it is copied into callers at
        /// compile time.
        /// </summary>
        public const byte cBottomScrollMargin = 10;
        
        public static void Initialize()
        {
        }
        
        static ReUtilsUnit()
        {
            Initialize();
        }
        
        private static class UnitTypes
        {
            private static TPanelHelper panelHelper;
        }
    }
}
