/*
 * Provides metaclasses for the frame TFormCheckList_Frame and the list TItemCheckBoxList. The
 * frame's _Class overrides TFrame._Class.Create, so owner-based construction through a frame
 * metaclass yields this frame. The list's _Class chains to TObjectList's metaclass and offers two
 * virtual Create factories. Both follow the same setup: the static constructor makes Instance and
 * then runs the outer type's static constructor.
 */
using Borland.Delphi;
using System.ComponentModel;

namespace FormCheckListFrameUnit
{
    [Borland.Delphi.TUnitName("FormCheckListFrameUnit")]
    public partial class TFormCheckList_Frame : Borland.Vcl.TFrame
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Vcl.TFrame._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TFormCheckList_Frame).TypeHandle;
                // Parent link to TFrame's metaclass singleton.
                FClassParent = Borland.Vcl.TFrame._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TFormCheckList_Frame.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFormCheckList_Frame).TypeHandle);
            }

            /// <summary>
            /// Overrides the frame factory, so AOwner reaches the TFormCheckList_Frame constructor
            /// as given.
            /// </summary>
            public override object Create(Component AOwner)
            {
                return new TFormCheckList_Frame(AOwner);
            }
        }
    }

    [Borland.Delphi.TUnitName("FormCheckListFrameUnit")]
    public partial class TItemCheckBoxList : Borland.Vcl.TObjectList
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : Borland.Vcl.TObjectList._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TItemCheckBoxList).TypeHandle;
                // Chains to TObjectList's metaclass, matching the list's base class.
                FClassParent = Borland.Vcl.TObjectList._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TItemCheckBoxList.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TItemCheckBoxList).TypeHandle);
            }

            public virtual object Create()
            {
                return new TItemCheckBoxList();
            }
            
            /// <summary>
            /// Forwards AOwnsObjects unchanged; Create() with no argument uses the list's
            /// parameterless constructor instead.
            /// </summary>
            public virtual object Create(System.Boolean AOwnsObjects)
            {
                return new TItemCheckBoxList(AOwnsObjects);
            }
        }
    }
}
