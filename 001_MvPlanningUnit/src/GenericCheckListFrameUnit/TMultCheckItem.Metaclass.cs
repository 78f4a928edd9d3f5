/*
 * Gives TMultCheckItem a metaclass with one Instance, set up in the static constructor, and a
 * virtual Create that builds an item from a caption, an XclName and a default-selected flag.
 */
using Borland.Delphi;

namespace GenericCheckListFrameUnit
{
    [Borland.Delphi.TUnitName("GenericCheckListFrameUnit")]
    public partial class TMultCheckItem
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Delphi.TObject._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TMultCheckItem).TypeHandle;
            }
            
            static _Class()
            {
                Instance = new TMultCheckItem.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMultCheckItem).TypeHandle);
            }

            /// <summary>
            /// Arguments go to the constructor in the same order: Caption, XclName,
            /// DefaultSelected.
            /// </summary>
            public virtual object Create(System.String Caption, System.String XclName, System.Boolean DefaultSelected)
            {
                return new TMultCheckItem(Caption, XclName, DefaultSelected);
            }
        }
    }
}
