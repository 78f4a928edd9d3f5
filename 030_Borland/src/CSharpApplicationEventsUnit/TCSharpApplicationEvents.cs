/*
 * Keeps one idle handler per component and calls it from DoOnIdle, passing the caller's Done flag
 * by reference so that the handler can change it. The constructor registers the component through
 * TComponentHelper and adds it to the FEventObjects list of the TCSharpMultiCaster instance. The
 * event accessors and the get_/set_ pair all read or write FOnIdle while holding this instance's
 * lock.
 */
namespace CSharpApplicationEventsUnit
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    

    // Types

    [Borland.Delphi.TUnitName("CSharpApplicationEventsUnit")]
    public partial class TCSharpApplicationEvents : System.ComponentModel.Component
    {
        internal Borland.Vcl.TIdleEvent FOnIdle;
        // Methods
        internal void DoOnIdle(ref bool Done) {
            if (this.FOnIdle != null) {
                // Done is passed by reference, so whatever the handler assigns reaches the caller
                // of DoOnIdle.
                this.FOnIdle(this, ref Done);
            }
        }

        public TCSharpApplicationEvents(System.ComponentModel.Component AOwner) {
            TComponentHelper.Create(this, AOwner);
            TCSharpMultiCaster.GetInstance().FEventObjects.Add(this);
        }

        // Properties
        [System.ComponentModel.Browsable(false)]
        public event Borland.Vcl.TIdleEvent OnIdle {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // Adding a handler replaces the stored one instead of combining it.
                this.set_OnIdle(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Removing any handler clears the slot, even if a different handler was stored.
                this.set_OnIdle(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public Borland.Vcl.TIdleEvent get_OnIdle() {
            return this.FOnIdle;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnIdle(Borland.Vcl.TIdleEvent Value) {
            this.FOnIdle = Value;
        }
    }

}
