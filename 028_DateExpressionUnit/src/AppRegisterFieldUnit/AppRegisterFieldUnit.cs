namespace AppRegisterFieldUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;

	using IxreVo;
	using JalreRix;

	// Controls open getter fields, typically for the TranAnalDlgUnit.TTranAnalDlg
	// to get get access to other address cels e.g. rows, so that it can dereference
	// them rather than operate on fixed addresses.  This is done using a list of
	// "getter" addresses which are registered in the client module.
	
	// Each client registers items of type "TRegisteredItem" with this class, and
	// the dialog can then retrieve the interface and use them.

	// The class is a bit like "Getters", but with sub types.  These are amounts
	// and account ids, since they are to do with represent "fields" e.g.
	//  "amount-filter-field", "amount-target-field"
	[TUnitName("AppRegisterFieldUnit")]
	public class TTaAppRegisterField
	{
	   // ----------------- state variables -------------------------

	   internal static TObjectList FAmountDataList;
	   internal static TObjectList FAccountIdDataList;

	   // --------------- internal access calls -------------------------

	   // AmountDataList

	   internal static int GetAmountCount()
	   {
		  return FAmountDataList.Count;
	   }

	   internal static TRegisteredItem GetAmountItem(int I)
	   {
		  return (TRegisteredItem)( FAmountDataList[I] );
	   }

	   // AccountIdDataList

		internal static int GetAccountIdCount() 
		{
		   return FAccountIdDataList.Count;
		}

		internal static TRegisteredItem GetAccountIdItem(int I) 
		{	   
		   return (TRegisteredItem)( FAccountIdDataList[I] );
		}

		#region properties
		// AmountDataList

		public static TRegisteredItem get_AmountItems( int I )
		{
			return GetAmountItem( I );
		}

		[Browsable( false )]
		public static int AmountCount
		{  
		   get
		   {
			  return GetAmountCount();
		   }
		}

		// AccountIdDataList
		public static TRegisteredItem get_AccountIdItems( int I )
		{
			return GetAccountIdItem( I );
		}

		[Browsable( false )]
		public static int AccountIdCount
		{
			get
			{
				return GetAccountIdCount();
			}
		}
		#endregion 

		// --------------------- register an Interface ----------

		public static void RegisterAmountAddress( ICyveviaAddress NumberAddress )
		{
			// Entries are appended in registration order. Registering the same address twice adds
			// it twice.
			FAmountDataList.Add( new TRegisteredItem( NumberAddress ) );
		}

		public static void RegisterAccountIdListAddress( ICyveviaAddress AccountIdList )
		{
			FAccountIdDataList.Add( new TRegisteredItem( AccountIdList ) );
		}

		// --------------------- register an Factory ----------

		public static void RegisterAccountIdListAddressFactory( TCyveviaAddressFactory Factory )
		{
			// A factory entry leaves Address nil, so a reader of this list must check both Address
			// and Factory.
			FAccountIdDataList.Add( new TRegisteredItem( Factory ) );
		}

		/// <summary>
		/// Forcing the unit's class constructor first makes sure its initialisation has run before
		/// these static lists are used.
		/// </summary>
		static TTaAppRegisterField() 
		{
			Type UnitType = typeof( AppRegisterFieldUnit.Units.AppRegisterFieldUnit );
			RuntimeHelpers.RunClassConstructor( UnitType.TypeHandle );
		}
	}

	[TUnitName("AppRegisterFieldUnit")]
	public class TRegisteredItem
	{
		internal ICyveviaAddress FAddress;
		internal TCyveviaAddressFactory FFactory;

		/// <summary>
		/// Both fields stay nil here.
		/// </summary>
		public TRegisteredItem()
		{
		}

		/// <summary>
		/// Each item holds exactly one of an address or a factory, and the other stays nil.
		/// </summary>
		public TRegisteredItem( ICyveviaAddress Address )
		{
			FAddress = Address;
			FFactory = null;
		}

		public TRegisteredItem( TCyveviaAddressFactory Factory )
		{
			FAddress = null;
			FFactory = Factory;
		}

		#region properties
		[Browsable( false )]
		public ICyveviaAddress Address
		{
			get
			{
				return FAddress;
			}
		}


		[Browsable( false )]
		public TCyveviaAddressFactory Factory
		{
			get
			{
				return FFactory;
			}
		}
		#endregion 

		/// <summary>
		/// The unit's class constructor is forced here too, so using this type alone still triggers
		/// the unit's initialisation.
		/// </summary>
		static TRegisteredItem() 
		{
			Type UnitType = typeof( AppRegisterFieldUnit.Units.AppRegisterFieldUnit );
			RuntimeHelpers.RunClassConstructor( UnitType.TypeHandle );
		}
	}
}
