/*
 * Defines the XML model for tracking data. TTrackingXml is a container that carries a System value
 * and holds TTrackingEventXml items, each with a timestamp, module, action and details. Add
 * creates an event owned by the container, ValidateAttachingItem limits items to events, and the
 * indexer casts stored items back to events. Both classes keep plain values in internal fields
 * behind get/set properties that do no checking.
 */
using System;
using System.Runtime.InteropServices;

namespace TrackingXml
{
	using Borland.Delphi;
	
	[TUnitNameAttribute("TrackingXml")]
	public partial class TTrackingEventXml : XmlObject.TXmlObject
	{
        [System.ComponentModel.Browsable(true)]
        public Borland.Delphi.TDateTime Timestamp
        {
            get
            {
                return FTimestamp;
            }
            set
            {
                FTimestamp = value;
            }

        }

        [System.ComponentModel.Browsable(true)]
        public System.String Module
        {
            get
            {
                return FModule;
            }
            set
            {
                FModule = value;
            }

        }
        [System.ComponentModel.Browsable(true)]
        public System.String Action
        {
            get
            {
                return FAction;
            }
            set
            {
                FAction = value;
            }

        }
        [System.ComponentModel.Browsable(true)]
        public System.String Details
        {
            get
            {
                return FDetails;
            }
            set
            {
                FDetails = value;
            }

        }
		
		internal string FModule;
		internal TDateTime FTimestamp;
		internal string FDetails;
		internal string FAction;

		/// <summary>
		/// Forcing the TrackingXml unit's class constructor first makes sure the unit-level setup
		/// is done before this class is used.
		/// </summary>
		static TTrackingEventXml()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TrackingXml.Units.TrackingXml).TypeHandle);
		}

		/// <summary>
		/// The default class constructor.
		/// </summary>
		/// <param name="AOwner">Specifies the owner of this item, i.e. the XML object which
		/// is responsible for releasing this item.</param>
        public TTrackingEventXml([DefaultParameterValue(null)]XmlObject.TXmlObject AOwner) : base(AOwner)
		{
		}

	} // TTrackingEventXml

	[TUnitNameAttribute("TrackingXml")]
    public partial class TTrackingXml : XmlObject.TXmlObject
	{
        /// <summary>
        /// The cast relies on ValidateAttachingItem having kept other item types out; an item of
        /// another type would make it throw InvalidCastException.
        /// </summary>
        internal TTrackingEventXml GetItem(int Index)
        {
            return (TTrackingEventXml)base[Index];
        }

        protected internal override bool ValidateAttachingItem(XmlObject.TXmlObject Item)
        {
            // Only TrackingEventXml items are accepted.
            return (Item is TTrackingEventXml);
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TTrackingEventXml this[int Index]
		{
            get
            {
                return GetItem(Index);
            }
		}
        [System.ComponentModel.Browsable(true)]
        public System.String System
        {
            get
            {
                return FSystem;
            }
            set
            {
                FSystem = value;
            }

        }

        /// <summary>
        /// The new event gets this container as its owner, which by the constructor's contract
        /// makes the container responsible for releasing it.
        /// </summary>
        public TTrackingEventXml Add()
        {
            return new TTrackingEventXml(this);
        }

		
		internal string FSystem;

		static TTrackingXml()
		{
			// The global:: prefix is needed because inside this class the name System refers to
			// the System property, not the namespace.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::TrackingXml.Units.TrackingXml).TypeHandle);
		}

		/// <summary>
		/// The default class constructor.
		/// </summary>
		/// <param name="AOwner">Specifies the owner of this item, i.e. the XML object which
		/// is responsible for releasing this item.</param>
        public TTrackingXml([DefaultParameterValue(null)]XmlObject.TXmlObject AOwner) : base(AOwner)
		{
		}

	} // TTrackingXml
}
