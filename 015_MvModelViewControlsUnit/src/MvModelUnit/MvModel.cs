/*
 * Provides class-reference objects for the model unit's types, so code can create an instance from
 * a metaclass rather than from a fixed type. Each nested class binds its outer type's runtime type
 * handle and sets a singleton Instance in its static constructor. It then forces the outer type's
 * static initialisation. Its Create overloads mirror the outer constructors and return object.
 * TIndLstMdClass derives from TMdClass and records TMdClass.Instance as its class parent, which
 * links the two in class-type checks.
 */
namespace MvModelUnit
{
    using System;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Interfaces;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using IxreVo;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [TUnitName("MvModelUnit")]
    public partial class TRegisteredModels : IDisposable
    {


        #region Nested Types

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class TRegisteredModelsClass : TAliasType
        {
            /// <summary>
            /// Binds this metaclass to TRegisteredModels through its runtime type handle; each
            /// metaclass below does the same for its own outer type.
            /// </summary>
            public TRegisteredModelsClass()
            {
                FInstanceTypeHandle = typeof(TRegisteredModels).TypeHandle;
            }
            /// <summary>
            /// Instance is assigned before RunClassConstructor, so static initialisation of
            /// TRegisteredModels started from here already finds Instance set. A static constructor
            /// runs once per type, so Instance is created once.
            /// </summary>
            static TRegisteredModelsClass()
            {
                Instance = new TRegisteredModelsClass();
                RuntimeHelpers.RunClassConstructor(typeof(TRegisteredModels).TypeHandle);
            }
            /// <summary>
            /// Returns object, so the caller casts the result to TRegisteredModels.
            /// </summary>
            public virtual object Create()
            {
                return new TRegisteredModels();
            }
        }
        #endregion
    }

    [TUnitName("MvModelUnit")]
    public partial class TMd : IDisposable
    {

        #region Nested Types

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class TMdClass : TAliasType
        {
            public TMdClass()
            {
                FInstanceTypeHandle = typeof(TMd).TypeHandle;
            }
            static TMdClass()
            {
                Instance = new TMdClass();
                RuntimeHelpers.RunClassConstructor(typeof(TMd).TypeHandle);
            }
            /// <summary>
            /// Each overload passes its arguments unchanged to the TMd constructor with the same
            /// parameter list.
            /// </summary>
            public virtual object Create(string Id)
            {
                return new TMd(Id);
            }

            public virtual object Create(string Id, string Caption)
            {
                return new TMd(Id, Caption);
            }

            /// <summary>
            /// When LoadType is omitted, default(...) of its type is passed. Defaults on virtual
            /// methods come from the type the call is compiled against, not from the runtime
            /// override.
            /// </summary>
            public virtual object Create(IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa LoadType = default(TMd.__n61fe8b8c67aa6043a72eb7fa))
            {
                return new TMd(ModelElement, FileVersion, LoadType);
            }

            public virtual object Create()
            {
                return new TMd();
            }
        }
        #endregion
    }

    [TUnitName("MvModelUnit")]
    public partial class TObserverList : IDisposable
    {


        #region Nested Types

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class TObserverListClass : TAliasType
        {
            public TObserverListClass()
            {
                FInstanceTypeHandle = typeof(TObserverList).TypeHandle;
            }
            static TObserverListClass()
            {
                Instance = new TObserverListClass();
                RuntimeHelpers.RunClassConstructor(typeof(TObserverList).TypeHandle);
            }
            public virtual object Create()
            {
                return new TObserverList();
            }
        }
        #endregion
    }

    [TUnitName("MvModelUnit")]
    public partial class TObserverOnAddress : IDisposable
    {


        #region Nested Types

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class TObserverOnAddressClass : TAliasType
        {
            public TObserverOnAddressClass()
            {
                FInstanceTypeHandle = typeof(TObserverOnAddress).TypeHandle;
            }
            static TObserverOnAddressClass()
            {
                Instance = new TObserverOnAddressClass();
                RuntimeHelpers.RunClassConstructor(typeof(TObserverOnAddress).TypeHandle);
            }
            /// <summary>
            /// Address, Observer and AndAllChildren pass straight through to the TObserverOnAddress
            /// constructor.
            /// </summary>
            public virtual object Create(IAddress Address, IObserver Observer, bool AndAllChildren)
            {
                return new TObserverOnAddress(Address, Observer, AndAllChildren);
            }
        }
        #endregion
    }

    [TUnitName("MvModelUnit")]
    public partial class TObserverObject
    {


        #region Nested Types

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class TObserverObjectClass : TAliasType
        {
            public TObserverObjectClass()
            {
                FInstanceTypeHandle = typeof(TObserverObject).TypeHandle;
            }
            static TObserverObjectClass()
            {
                Instance = new TObserverObjectClass();
                RuntimeHelpers.RunClassConstructor(typeof(TObserverObject).TypeHandle);
            }
            /// <summary>
            /// Unlike the TObserverOnAddress metaclass, this one takes no address; both arguments
            /// go to the TObserverObject constructor as given.
            /// </summary>
            public virtual object Create(IObserver Observer, bool AndAllChildren)
            {
                return new TObserverObject(Observer, AndAllChildren);
            }
        }
        #endregion
    }

    [TUnitName("MvModelUnit")]
    public partial class TAddress : IAddress, IDisposable
    {


        #region Nested Types

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class TAddressClass : TAliasType
        {
            public TAddressClass()
            {
                FInstanceTypeHandle = typeof(TAddress).TypeHandle;
            }
            static TAddressClass()
            {
                Instance = new TAddressClass();
                RuntimeHelpers.RunClassConstructor(typeof(TAddress).TypeHandle);
            }
            public virtual object Create()
            {
                return new TAddress();
            }

            /// <summary>
            /// Easy is optional and receives its type's default when omitted; BaseAddress and
            /// RelativeAddress go to the TAddress constructor as given.
            /// </summary>
            public virtual object Create(string BaseAddress, string RelativeAddress, TAddress.ce Easy = default(TAddress.ce))
            {
                return new TAddress(BaseAddress, RelativeAddress, Easy);
            }
        }
        #endregion
    }

    [TUnitName("MvModelUnit")]
    public partial class TIndLstMd : TMd
    {


        #region Nested Types

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class TIndLstMdClass : TMd.TMdClass
        {
            public TIndLstMdClass()
            {
                FInstanceTypeHandle = typeof(TIndLstMd).TypeHandle;
                // The parent link lets class-type checks walk from TIndLstMd up to TMd.
                FClassParent = TMd.TMdClass.Instance;
            }
            static TIndLstMdClass()
            {
                Instance = new TIndLstMdClass();
                RuntimeHelpers.RunClassConstructor(typeof(TIndLstMd).TypeHandle);
            }
            /// <summary>
            /// This overload, Create(Id, Caption) and the parameterless one are declared virtual
            /// anew rather than as overrides. Through a TMdClass-typed reference they therefore
            /// resolve to TMdClass and build a TMd, while only the XML overload dispatches to this
            /// class.
            /// </summary>
            public virtual object Create(string Id)
            {
                return new TIndLstMd(Id);
            }

            public virtual object Create(string Id, string Caption)
            {
                return new TIndLstMd(Id, Caption);
            }

            /// <summary>
            /// Overrides the base XML overload, so a call through a TMdClass reference that holds
            /// TIndLstMdClass.Instance builds a TIndLstMd.
            /// </summary>
            public override object Create(IXMLNode ModelElement, string FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa LoadType = default(TMd.__n61fe8b8c67aa6043a72eb7fa))
            {
                return new TIndLstMd(ModelElement, FileVersion, LoadType);
            }

            public virtual object Create()
            {
                return new TIndLstMd();
            }
        }
        #endregion
    }

    [TUnitName("MvModelUnit")]
    public partial class TObserverMessage : IObserverMessage, IDisposable
    {


        #region Nested Types

        [ComVisibleAttribute(false)]
        [CLSCompliantAttribute(false)]
        public partial class TObserverMessageClass : TAliasType
        {
            public TObserverMessageClass()
            {
                FInstanceTypeHandle = typeof(TObserverMessage).TypeHandle;
            }
            static TObserverMessageClass()
            {
                Instance = new TObserverMessageClass();
                RuntimeHelpers.RunClassConstructor(typeof(TObserverMessage).TypeHandle);
            }
            /// <summary>
            /// MsgStr defaults to an empty string; Event and Address go to the TObserverMessage
            /// constructor as given.
            /// </summary>
            public virtual object Create(TObserverEvent Event, IAddress Address, string MsgStr = "")
            {
                return new TObserverMessage(Event, Address, MsgStr);
            }
        }
        #endregion
    }
}
