/*
 * An opening balance component with a text identifier, a numeric second identifier, an account id
 * and Currency amount and quantity values. The account id is stored only as text, and IntAccountId
 * converts it to and from an integer on every access. Both constructors first run
 * TComponentHelper.Create with a null owner, and one of them also sets the numeric identifier. The
 * nested class-reference type offers the same two construction paths as virtual methods. Static
 * constructors make sure the unit's class initializer runs before either type is used.
 */
namespace SieModelPart2Unit
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    [TUnitName("SieModelPart2Unit")]
    public partial class TOpeningBalance : System.ComponentModel.Component
    {
        [Browsable(true)]
        public string UniqueId
        {
            get
            {
                return this.FUniqueId;
            }
            set
            {
                this.FUniqueId = value;
            }
        }

        [Browsable(true)]
        public int UniqueId2
        {
            get
            {
                return this.FUniqueId2;
            }
            set
            {
                this.FUniqueId2 = value;
            }
        }

        [Browsable(true)]
        public string AccountId
        {
            get
            {
                return this.FAccountId;
            }
            set
            {
                this.FAccountId = value;
            }
        }

        internal int GetIntAccountId()
        {
            // StrToIntDef falls back to 0 for text that is not an integer. For example, "1930"
            // gives 1930, but "" and "19A" both give 0, so 0 cannot be told apart from unparsable
            // text.
            return SysUtils.StrToIntDef(this.FAccountId, 0);
        }

        internal void SetIntAccountId(int AIntAccountId)
        {
            // Replaces the stored text with the decimal form, so 2440 becomes "2440" and any
            // earlier non-numeric text is lost.
            this.FAccountId = SysUtils.IntToStr(AIntAccountId);
        }

        /// <summary>
        /// This has no field of its own and is only a view over AccountId.
        /// </summary>
        [Browsable(true)]
        public int IntAccountId
        {
            get
            {
                return this.GetIntAccountId();
            }
            set
            {
                this.SetIntAccountId(value);
            }
        }

        [Browsable(true)]
        public Currency Amount
        {
            get
            {
                return this.FAmount;
            }
            set
            {
                this.FAmount = value;
            }
        }

        [Browsable(true)]
        public Currency Quantity
        {
            get
            {
                return this.FQuantity;
            }
            set
            {
                this.FQuantity = value;
            }
        }

        public TOpeningBalance(System.ComponentModel.Component AOwner)
        {
            TComponentHelper.Create(this, null);
        }

        [TIdentifier("CreateWithUniqueId")]
        public TOpeningBalance(int AUniqueId2, cl Marker = default(cl))
        {
            TComponentHelper.Create(this, null);
            // The numeric identifier is assigned after the component setup call.
            this.FUniqueId2 = AUniqueId2;
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class TOpeningBalanceClass : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public TOpeningBalanceClass()
            {
                // Stores TOpeningBalance's type handle so this class-reference object records
                // which type it constructs.
                this.FInstanceTypeHandle = typeof(TOpeningBalance).TypeHandle;
            }

            static TOpeningBalanceClass()
            {
                // Runs TOpeningBalance's static constructor, and through it the unit's, before the
                // shared instance is assigned.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TOpeningBalance).TypeHandle);
                ka = new TOpeningBalanceClass();
            }

            public virtual object CreateComponent(System.ComponentModel.Component AOwner)
            {
                return new TOpeningBalance(AOwner);
            }

            /// <summary>
            /// Builds an instance through the constructor that TIdentifier names
            /// CreateWithUniqueId.
            /// </summary>
            public virtual object CreateWithUniqueId(int AUniqueId2, [DefaultParameterValue(default(cl))] cl Marker)
            {
                return new TOpeningBalance(AUniqueId2, Marker);
            }

            protected internal virtual void UpdateRegistry(bool Register, string ClassID, string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }

        static TOpeningBalance()
        {
            // Forces the unit class's static initializer to run before any TOpeningBalance member
            // is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieModelPart2Unit.Units.SieModelPart2Unit).TypeHandle);
        }
    }
}
