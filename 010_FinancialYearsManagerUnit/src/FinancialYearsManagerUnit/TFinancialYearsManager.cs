using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit;
using TorvaVio;
using DataModelTypes;
using ScreenCursorStackUnit;
using StorageXmlIndexUnit;
using StorageTypes;
using NewPeriodOrFinancialYearGuideDlgUnit;
namespace FinancialYearsManagerUnit
{
	using CYVEVIADateUnit;
	using FinancialYearsXml;
	using FinancialYearsXml.Units;
	using EventObserverUnit;
	using FinancialYearsStrings.Units;
	public partial class TFinancialYearsManager : TMEPModelManager, IStorageWriteEntry
	{
		public const byte MaxLengthForFinancialYear = 18;
		/// <summary>
		/// This class represents an fiscal year
		/// </summary>
		internal partial class TFinancialYear : IFinancialYear
		{
			internal TDateTime FEndDate;
			internal TDateTime FStartDate;
			/// <summary>
			/// The GetStartDate method gets the start date of the fiscal year.
			/// </summary>
			internal TDateTime GetStartDate()
			{
				return FStartDate;
			}
			/// <summary>
			/// The SetStartDate method sets the start date of the fiscal year.
			/// </summary>
			internal void SetStartDate([In] TDateTime Value)
			{
				FStartDate = Value;
			}
			/// <summary>
			/// The GetEndDate methods gets the end date of the fiscal year.
			/// </summary>
			internal TDateTime GetEndDate()
			{
				return FEndDate;
			}
			/// <summary>
			/// The SetEndDate methods sets the end date of the fiscal year.
			/// </summary>
			internal void SetEndDate([In] TDateTime Value)
			{
				FEndDate = Value;
			}
			// explicit interface member implementation
			TDateTime IFinancialYear.GetEndDate()
			{
				return this.GetEndDate();
			}
			
			// explicit interface member implementation
			void IFinancialYear.SetEndDate(TDateTime Value)
			{
				this.SetEndDate(Value);
			}
			
			// explicit interface member implementation
			TDateTime IFinancialYear.GetStartDate()
			{
				return this.GetStartDate();
			}
			// explicit interface member implementation
			object IFinancialYear.GetInstance()
			{
				return this.GetInstance();
			}
			/// <summary>
			/// Thep GetInstance method is used by FinancialYearsManager
			/// for modifying a fiscal year.
			/// 
			/// Returns the instance of the magaging class of a specific fiscal year.
			/// </summary>
			internal object GetInstance()
			{
				return this;
			}
			
			/// <summary>
			/// Use this constructor when creating a fiscal year.
			/// </summary>
			/// <param name="aStartDate"></param>
			/// <param name="aEndDate"></param>
			internal TFinancialYear([Borland.Delphi.TDate] TDateTime aStartDate, [Borland.Delphi.TDate] TDateTime aEndDate)
			{
				FStartDate = aStartDate;
				FEndDate = aEndDate;
			}
			
			/// <summary>
			/// This constructor is not supported, use the one with more parameters.
			/// </summary>
			public TFinancialYear()
			{
				// Only the two-date constructor builds a usable year; this one always throws.
				throw new Exception("TFinancialYear.Create: This constructor should not be called.");
			}
			
			/// <summary>
			/// This method clones a given instance and returns the result.
			/// </summary>
			public IFinancialYear Clone()
			{
				return new TFinancialYear(FStartDate, FEndDate);
			}
			
			/// <summary>
			/// This method shows an error message to the user if the start date
			/// is after the end date or if the fiscal year is too long, and
			/// returns the kind of error found.
			/// </summary>
			/// <param name="ShowMsg"></param>
			public TFinancialYearError Validate(bool ShowMsg)
			{
				TFinancialYearError Result = TFinancialYearError.fyeOk;
				// Equal start and end dates pass this check, so a one-day year is valid.
				if (this.StartDate > this.EndDate)
				{
					if (ShowMsg)
					{
						TMEPMessages.ErrMsg(TErrMsgKind.emInformation, 2601, FinancialYearsStrings.EndDateBeforeStartDateError, "", "");
					}
					Result = TFinancialYearError.fyeEndDateBeforeStartDate;
				} 
				else 
				{
					// With the 18 month limit, a year starting 1 Jan 2020 is too long if it ends
					// on or after 1 Jul 2021; 30 Jun 2021 is still accepted.
					if (this.EndDate >= SysUtils.IncMonth(this.StartDate, MaxLengthForFinancialYear))
					{
						if (ShowMsg)
						{
							TMEPMessages.ErrMsg(TErrMsgKind.emInformation, 2602, SysUtils.Format(FinancialYearsStrings.TooLongFinancialYearError, new object[] { SysUtils.IntToStr(MaxLengthForFinancialYear) }), "", "");
						}
						Result = TFinancialYearError.fyeToLongFinancialYear;
					} 
				}
				return Result;
			}
			
			/// <summary>
			/// This method returns a boolean which shows whether or not the 
			/// fiscal year is splitted into two ore more parts or not.
			/// </summary>
			public bool IsSplit()
			{
				ushort Year = 0;
				ushort Month = 0;
				ushort Day = 0;
				// A year counts as split unless it starts on 1 January and ends on 31 December;
				// the years of the two dates are not compared.
				bool Result = true;
				SysUtils.DecodeDate(this.StartDate, ref Year, ref Month, ref Day);
				if ((Month == 1) && (Day == 1))
				{
					SysUtils.DecodeDate(this.EndDate, ref Year, ref Month, ref Day);
					if ((Month == 12) && (Day == 31))
					{
						Result = false;
					}
				}
				
				return Result;
			}
			
			/// <summary>
			/// This method returns the dates as a string.
			/// Uses the TCyveviaDate class to implement string forman.
			/// </summary>
			public string AsString(int MaskNo = 1, string Delimiter = " - ")
			{
				string Result;
				TCyveviaDate Date;
				Date = new TCyveviaDate();
				Date.DelphiDateFactor = this.FStartDate;
				Result = Date.ToStringRule(MaskNo);
				Date.DelphiDateFactor = this.FEndDate;
				Result = Result + Delimiter + Date.ToStringRule(MaskNo);
				// Date is freed only on the normal path; an exception in ToStringRule skips Free.
				Date.Free();
				return Result;
			}

			/// <summary>
			/// Start date of the fiscal year.
			/// </summary>
			[Browsable(false)]
			public TDateTime StartDate
			{
				get
				{
					return FStartDate;
				}
				set
				{
					SetStartDate(value);
				}
			}
			/// <summary>
			/// End date of the fiscal year.
			/// </summary>
			[Browsable(false)]
			public TDateTime EndDate
			{
				get
				{
					return FEndDate;
				}
				set
				{
					SetEndDate(value);
				}
			}
		}
		/// <summary>
		/// TObserverList
		/// </summary>
		internal partial class TObserverList : TEventObserver
		{
			internal TFinancialYearsManager FParentFinancialYearsManager;
			public TObserverList(TFinancialYearsManager ParentFinancialYearsManager)
			{
				FParentFinancialYearsManager = ParentFinancialYearsManager;
			}
			public void Add([In] TFinancialYearsEvent aMethod)
			{
				base.Add_((TMethod)aMethod);
			}
			
			public void Remove([In] TFinancialYearsEvent aMethod)
			{
				base.Remove_((TMethod)aMethod);
			}
		}
		/// <summary>
		/// This is a constant with the id of all Financial Years. Is used to identify the
		/// storage element and to connect the storage with all instances of this
		/// class.
		/// </summary>
		public const string StorageId = "FinancialYears";
		internal bool FAllowPeriods;
		internal IInterfaceList FList;
		internal bool FVirtualData;
		internal TFinancialYearsManager.TObserverList FObservers;
		internal bool FNotifyOn;
		internal TOnGetFinancialYear FOnGetFinancialYear;
		internal TOnGetFinancialYearsCount FOnGetFinancialYearsCount;
		internal TShowNewFinancialYearOrPeriodDialog FOnShowNewFinancialYearOrPeriodDialog;
		internal int GetCount()
		{
			int Result;
			// In virtual mode the count comes entirely from OnGetFinancialYearsCount and the
			// internal list is ignored.
			if (this.VirtualData)
			{
				if (FOnGetFinancialYearsCount != null)
				{
					Result = FOnGetFinancialYearsCount(this);
				} 
				else 
				{
					throw new Exception("TFinancialYearsManager.GetCount: Event OnGetFinancialYearsCount not set.");
				}
			} 
			else 
			{
				Result = FList.GetCount();
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnGetFinancialYearsCount get_OnGetFinancialYearsCount()
		{
			return FOnGetFinancialYearsCount;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetFinancialYearsCount(TOnGetFinancialYearsCount Value)
		{
			FOnGetFinancialYearsCount = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnGetFinancialYear get_OnGetFinancialYear()
		{
			return FOnGetFinancialYear;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnGetFinancialYear(TOnGetFinancialYear Value)
		{
			FOnGetFinancialYear = Value;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TShowNewFinancialYearOrPeriodDialog get_OnShowNewFinancialYearOrPeriodDialog()
		{
			return FOnShowNewFinancialYearOrPeriodDialog;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnShowNewFinancialYearOrPeriodDialog(TShowNewFinancialYearOrPeriodDialog Value)
		{
			FOnShowNewFinancialYearOrPeriodDialog = Value;
		}
		
		internal IFinancialYear GetFinancialYears(int Index)
		{
			IFinancialYear Result;
			TDateTime StartDate = default(TDateTime);
			TDateTime EndDate = default(TDateTime);
			if (this.VirtualData)
			{
				if (FOnGetFinancialYear != null)
				{
					FOnGetFinancialYear(this, Index, ref StartDate, ref EndDate);
					// Each read in virtual mode builds a new object, so changes made to the
					// returned year are not kept.
					Result = new TFinancialYearsManager.TFinancialYear(StartDate, EndDate);
				} 
				else 
				{
					throw new Exception("TFinancialYearsManager.GetFinancialYears: Event OnGetFinancialYear not set.");
				}
			} 
			else 
			{
				Result = (IFinancialYear) FList.Get(Index);
			}
			return Result;
		}
		
		internal bool DoShowNewFinancialYearOrPeriodDialog(out TDateTime NewStartDate, out TDateTime NewEndDate, out bool SameStartDate)
		{
			bool Result;
			if (FOnShowNewFinancialYearOrPeriodDialog != null)
			{
				// A handler set by the host replaces the built-in dialog completely.
				Result = FOnShowNewFinancialYearOrPeriodDialog(this, out NewStartDate, out NewEndDate, out SameStartDate);
			} 
			else 
			{
				Result = TNewPeriodOrFinancialYearDlg.ShowDlg(this, out NewStartDate, out NewEndDate, out SameStartDate);
			}
			return Result;
		}
		
		/// <summary>
		/// Fiscal years FinancialYears[i] is an FinancialYears object.
		/// </summary>
		[IndexerName("FinancialYears")]
		[Browsable(false)]
		public IFinancialYear this[int Index]
		{
			get
			{
				return GetFinancialYears(Index);
			}
		}
		
		internal string GetDescription()
		{
			return FinancialYearsStrings.FinancialYearsStorageDescription;
		}
		/// <summary>
		/// Returns a string describing this storage element.
		/// 
		/// This method is part of the IStorageWriteEntry interface.
		/// </summary>
		string IStorageWriteEntry.GetDescription()
		{
			return this.GetDescription();
		}
		
		internal string GetEntryType()
		{
			return StorageId;
		}
		/// <summary>
		/// Returns the type of storage element this is.
		/// 
		/// This method is part of the IStorageWriteEntry interface.
		/// </summary>
		string IStorageWriteEntry.GetEntryType()
		{
			return this.GetEntryType();
		}
		
		internal bool OkToWrite()
		{
			return true;
		}
		/// <summary>
		/// Returns true if it is not allowed to add child elements to this
		/// storage element or false if it is allowd.
		/// 
		/// This method is part of the IStorageWriteEntry interface.
		/// </summary>
		bool IStorageWriteEntry.OkToWrite()
		{
			return this.OkToWrite();
		}
		
		internal void WriteChildren(IWriteManager aWriteManager, [In] IXMLEntryType aParentEntry, TWriteSettings aSettings)
		{
		}
		/// <summary>
		/// Adds potential child elements XML nodes to this storage element.
		/// The storage writer calls this method before it writes this
		/// element's children and after it has called this element's
		/// WriteToIndex method. The Node given is the storage element's
		/// XML node.
		/// 
		/// This method is part of the IStorageWriteEntry interface.
		/// </summary>
		void IStorageWriteEntry.WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings)
		{
			this.WriteChildren(aWriteManager, aParentEntry, aSettings);
		}
		
		internal TStream WriteFirst(TWriteSettings aSettings)
		{
			// The caller receives the new memory stream and owns it.
			TStream Result = new TMemoryStream();
			this.Write(Result);
			
			return Result;
		}
		/// <summary>
		/// The storage writer calls this method the first time data is needed
		/// to store. It returns a stream containing data to store.
		/// If the return value is empty or nil, the storage element won't be
		/// written. If the storage element shouldn't contain any CDATA data
		/// nil should be returned and no data should be written.
		/// 
		/// This method is part of the IStorageWriteEntry interface.
		/// </summary>
		TStream IStorageWriteEntry.WriteFirst(TWriteSettings aSettings)
		{
			return this.WriteFirst(aSettings);
		}
		
		internal TStream WriteNext(TWriteSettings aSettings)
		{
			// All data is written in WriteFirst, so nothing follows.
			return null;
		}
		/// <summary>
		/// The storage writer calls this method so long the WriteNext method
		/// returns a non empty/non nil value.
		/// If the store is in TWriteMode.wmFile the stream should contain
		/// <![CDATA[<![CDATA[ xxx ]]>]]> and if the store is in TWriteMode.wmMemory or
		/// TWriteMode.wmStream the data should be compressed
		/// If the storage element shouldn't contain any CDATA data nil
		/// should be returned and no data should be written.
		/// 
		/// This method is part of the IStorageWriteEntry interface.
		/// </summary>
		TStream IStorageWriteEntry.WriteNext(TWriteSettings aSettings)
		{
			return this.WriteNext(aSettings);
		}
		
		internal void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
		{
		}
		/// <summary>
		/// Adds necessary XML nodes to this storage element
		/// The node given is the storage element's XML node.
		/// 
		/// This method is part of the IStorageWriteEntry interface.
		/// </summary>
		void IStorageWriteEntry.WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
		{
			this.WriteToIndex(aNode, aSettings);
		}
		
		internal void NotifyObservers(TFinancialYearsEventCommand Command, TFinancialYearsEventData Data)
		{
			// Read switches this off so that loading sends no events.
			if (FNotifyOn)
			{
				FObservers.DoEvent(new object[] {this, Command, Data});
			}
			
		}
		
		internal int GetNumberOfObservers()
		{
			return FObservers.Count;
		}
		[Browsable(false)]
		public bool AllowPeriods
		{
			get
			{
				return FAllowPeriods;
			}
			set
			{
				FAllowPeriods = value;
			}
		}
		/// <summary>
		/// Use this property to get the number of financial years.
		/// </summary>
		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
			
		}
		[Browsable(false)]
		public bool VirtualData
		{
			get
			{
				return FVirtualData;
			}
			set
			{
				FVirtualData = value;
			}
		}
		[Browsable(false)]
		public event TOnGetFinancialYearsCount OnGetFinancialYearsCount
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Adding a handler replaces the earlier one, since only a single handler is held.
				FOnGetFinancialYearsCount = value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing has an effect only when the given handler is the one currently set.
				if (FOnGetFinancialYearsCount == value)
				{
					FOnGetFinancialYearsCount = null;
				}
			}
		}
		
		[Browsable(false)]
		public event TOnGetFinancialYear OnGetFinancialYear
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				FOnGetFinancialYear = value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnGetFinancialYear == value)
				{
					FOnGetFinancialYear = null;
				}
			}
		}
		
		[Browsable(false)]
		public event TShowNewFinancialYearOrPeriodDialog OnShowNewFinancialYearOrPeriodDialog
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				FOnShowNewFinancialYearOrPeriodDialog = value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnShowNewFinancialYearOrPeriodDialog == value)
				{
					FOnShowNewFinancialYearOrPeriodDialog = null;
				}
			}
		}
		
		[Browsable(false)]
		public int NumberOfObservers
		{
			get
			{
				return GetNumberOfObservers();
			}
			
		}

		protected internal override IMEPView CreateView(Component AOwner, IMEPModel Model, object Options, IMEPView CurrentView)
		{
			return null;
		}
		
		protected internal override void Init(IMEPModelManagerInitializator ModelManagerInitializator)
		{
			ModelManagerInitializator.InitModelManager(this);
		}

		public TFinancialYearsManager()
		{
			// Periods are allowed and notifications enabled by default.
			FAllowPeriods = true;
			FList = new TInterfaceList();
			FObservers = new TFinancialYearsManager.TObserverList(this);
			FNotifyOn = true;
		}
		
		public override void Destroy()
		{
			if (!Disposed_)
			{
				// FreeAndNil needs an object reference, so the observer list goes through a
				// temporary variable and is written back as null.
				object Temp1 = FObservers;
				SysUtils.FreeAndNil(ref Temp1);
				FObservers = (TFinancialYearsManager.TObserverList) Temp1;
				FList = null;
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// The Read method reads the fiscal years from a stream.
		/// </summary>
		public void Read(TStream Stream)
		{
			bool SaveNotifyOn;
			int Counter;
			int TempIndex_;
			IXMLYearType Year;
			// Notifications are switched off while loading so observers see no add events for
			// years read from storage; the previous state is restored even if parsing fails.
			SaveNotifyOn = FNotifyOn;
			FNotifyOn = false;
			try
			{
				// The list is cleared before parsing, so a stream that fails to load leaves the
				// manager empty.
				FList.Clear();
				IXMLFinancialYearsType XMLFinancialYears = FinancialYearsXml.LoadFinancialYears(Stream);
				TempIndex_ = 0;
				// Counter becomes one past the last index after the increment below; with zero
				// years the loop body never runs.
				Counter = XMLFinancialYears.Years.GetCount() - 1;
				int TempCounter_ = TempIndex_;
				if (Counter >= TempCounter_)
				{
					Counter++;
					do
					{
						Year = XMLFinancialYears.Years[TempCounter_];
						// Going through AddFinancialYear means that in virtual mode nothing is
						// stored and, with notifications off, the loaded years have no effect.
						AddFinancialYear(Year.StartDate, Year.EndDate);
						TempCounter_++;
					} 
					while (TempCounter_ != Counter);
				}
				
			}
			finally
			{
				FNotifyOn = SaveNotifyOn;
			}
		}
		
		/// <summary>
		/// The Write method writes the fiscal years to a stream.
		/// </summary>
		public void Write(TStream Stream)
		{
			int Counter;
			int TempIndex_;
			IXMLYearType Year;
			IXMLFinancialYearsType XMLFinancialYears = FinancialYearsXml.NewFinancialYears();
			TempIndex_ = 0;
			// In virtual mode Count and the indexer come from the host events, so writing fails if
			// those events are not set.
			Counter = this.Count - 1;
			int TempCounter_ = TempIndex_;
			if (Counter >= TempCounter_)
			{
				Counter++;
				do
				{
					Year = XMLFinancialYears.Years.Add();
					Year.StartDate = this[TempCounter_].StartDate;
					Year.EndDate = this[TempCounter_].EndDate;
					TempCounter_++;
				} 
				while (TempCounter_ != Counter);
			}
			
			XMLFinancialYears.GetOwnerDocument().SaveToStream(Stream);
		}
		
		/// <summary>
		/// This method adds an observer which is activated when an financial year is
		/// added, deleted or changes start- and/or endnumber.
		/// </summary>
		public void AddObserver([In] TFinancialYearsEvent aEvent)
		{
			FObservers.Add(aEvent);
		}
		
		/// <summary>
		/// This method removes an observer.
		/// </summary>
		public void RemoveObserver([In] TFinancialYearsEvent aEvent)
		{
			FObservers.Remove(aEvent);
		}
		
		/// <summary>
		/// This method checks se obsevers if it is ok to remove a fiscal year.
		/// </summary>
		public bool IsOkToRemoveFinancialYear([In] [Borland.Delphi.TDate] TDateTime StartDate, [In] [Borland.Delphi.TDate] TDateTime EndDate)
		{
			bool Result;
			TFinancialYearsEventData EventData = new TFinancialYearsEventData(new TFinancialYearsManager.TFinancialYear(StartDate, EndDate), null);
			try
			{
				// An observer can veto removal by clearing EventData.Result; only when no observer
				// vetoes is the user asked to confirm.
				NotifyObservers(TFinancialYearsEventCommand.fyecCanDeleteFinancialYear, EventData);
				// The result stays false if an observer vetoes or the user answers No.
				Result = false;
				if (EventData.Result)
				{
					if (TMEPMessages.AskMsg(2600, SysUtils.Format(FinancialYearsStrings.RemoveFinancialYearQuestion, new object[] { SysUtils.DateToStr(StartDate), SysUtils.DateToStr(EndDate) }), TAskMsgBtn.amYesNo) == TAskMsgResult.amYes)
					{
						Result = true;
					}
				}
			}
			finally
			{
				EventData.Free();
			}
			return Result;
		}
		
		/// <summary>
		/// This method changes a fiscal year.
		/// </summary>
		public void ChangeFinancialYear([In] [Borland.Delphi.TDate] TDateTime StartDate, [In] [Borland.Delphi.TDate] TDateTime EndDate, [In] int Index)
		{
			TFinancialYearsEventData EventData;
			if (Index >= Count)
			{
				throw new Exception("TFinancialYearsManager.SetFinancialYear: Called with invalid index.");
			}
			
			// The check runs only for a non-negative index whose dates actually differ, so -1 or
			// an unchanged year does nothing and notifies no observer.
			if ((Index > - 1) && ((StartDate != this[Index].StartDate) || (EndDate != this[Index].EndDate)))
			{
				// EventData carries the new dates first and the current year second; the current
				// year is read before it is overwritten, though in list mode it is the same object
				// that gets updated below.
				EventData = new TFinancialYearsEventData(new TFinancialYearsManager.TFinancialYear(StartDate, EndDate), this[Index]);
				try
				{
					// In virtual mode the indexer returns a fresh copy built from
					// OnGetFinancialYear, so only the stored list is updated here; the host must
					// apply the change itself after the notification.
					if ((!this.VirtualData) && (Index < Count))
					{
						((TFinancialYear) this[Index].GetInstance()).StartDate = StartDate;
						((TFinancialYear) this[Index].GetInstance()).EndDate = EndDate;
					}
					
					NotifyObservers(TFinancialYearsEventCommand.fyecFinancialYearChanged, EventData);
				} 
				finally
				{
					EventData.Free();
				}
			}
		}
		
		/// <summary>
		/// This method adds a fiscal year.
		/// </summary>
		public void AddFinancialYear([In] [Borland.Delphi.TDate] TDateTime StartDate, [In] [Borland.Delphi.TDate] TDateTime EndDate)
		{
			TFinancialYearsEventData EventData;
			// In virtual mode nothing is stored locally; observers are still notified so the host
			// can keep its own data.
			if (!this.VirtualData)
			{
				// The year is appended without validation or a duplicate check.
				FList.Add(new TFinancialYearsManager.TFinancialYear(StartDate, EndDate));
			}
			
			EventData = new TFinancialYearsEventData(new TFinancialYearsManager.TFinancialYear(StartDate, EndDate), null);
			try
			{
				NotifyObservers(TFinancialYearsEventCommand.fyecAddFinancialYear, EventData);
			}
			finally
			{
				EventData.Free();
			}
		}
		
		/// <summary>
		/// This method deletes the newest financial year
		/// </summary>
		public void DeleteLastFinancialYear()
		{
			TFinancialYearsEventData EventData;
			// An empty list is left unchanged and sends no notification.
			if (Count > 0)
			{
				// The newest is taken as the last index here, while new years are inserted at 0 by
				// NewFinancialYearOrPeriod.
				int Index = Count - 1;
				{
					// EventData refers to the same year object that is deleted next, so observers
					// still get its dates after it leaves the list.
					EventData = new TFinancialYearsEventData(this[Index], null);
					try
					{
						if (!this.VirtualData)
						{
							FList.Delete(Index);
						}
						
						NotifyObservers(TFinancialYearsEventCommand.fyecDeleteFinancialYear, EventData);
					}
					finally
					{
						EventData.Free();
					}
				}
			}
			
		}
		
		/// <summary>
		/// This method returns the index of the fiscal year which matches aStartDate and
		/// aEndDate. If no matches is found, -1 is returned.
		/// </summary>
		public int IndexOf([In] [Borland.Delphi.TDate] TDateTime aStartDate, [In] [Borland.Delphi.TDate] TDateTime aEndDate)
		{
			int Result = -1;
			int Counter;
			int TempIndex_;
			TempIndex_ = 0;
			Counter = Count - 1;
			int TempCounter_ = TempIndex_;
			if (Counter >= TempCounter_)
			{
				Counter++;
				do
				{
					IFinancialYear FinancialYear = this[TempCounter_];
					// Only an exact match of both dates counts; the first match from index 0 is
					// returned.
					if ((FinancialYear.StartDate == aStartDate) && (FinancialYear.EndDate == aEndDate))
					{
						Result = TempCounter_;
						break;
					}
					
					TempCounter_++;
				} 
				while (TempCounter_ != Counter);
			}
			
			return Result;
		}
		
		/// <summary>
		/// This method creates a new financial year.
		/// </summary>
		public bool NewFinancialYearOrPeriod(TCyveviaDate StartDate = null, TCyveviaDate EndDate = null)
		{
			TFinancialYearsEventData EventData;
			bool Result = false;
			TDateTime Start = default(TDateTime);
			TDateTime End = default(TDateTime);
			bool SamePeriod = false;
			// With an empty list no dialog is shown and false is returned; index 0 must exist
			// because it serves as the current year.
			if (this.Count > 0)
			{
				{
					bool ByPassDialog = false;
					if (!(StartDate == null) && !(EndDate == null))
					{
						Start = StartDate.DelphiDateFactor;
						End = EndDate.DelphiDateFactor;
						// The passed TCyveviaDate objects are freed here, so the caller must not use
						// them after this call.
						StartDate.Free();
						EndDate.Free();
						// When dates are passed in, the new year counts as a new period only if it
						// starts on the same day as the newest year at index 0.
						SamePeriod = Start == this[0].StartDate;
						ByPassDialog = true;
					}
					
					// The dialog runs only when both dates were not given; a cancelled dialog
					// returns false without any notification.
					if ((ByPassDialog) || (DoShowNewFinancialYearOrPeriodDialog(out Start, out End, out SamePeriod)))
					{
						// The hourglass cursor is pushed before the try and popped in finally, so
						// every path keeps the cursor stack balanced.
						TScreenCursorStack.PushScreenCursor(Controls.crHourGlass);
						EventData = new TFinancialYearsEventData(new TFinancialYearsManager.TFinancialYear(Start, End), this[0]);
						try
						{
							// Observers always see a Pre event, then the change event, then a Post
							// event, all sharing the same EventData.
							if (SamePeriod)
							{
								NotifyObservers(TFinancialYearsEventCommand.fyecPreNewPeriod, EventData);
							} 
							else 
							{
								NotifyObservers(TFinancialYearsEventCommand.fyecPreNewFinancialYear, EventData);
							}
							
							if (SamePeriod)
							{
								// A new period rewrites year 0 in place, which also sends its own
								// fyecFinancialYearChanged before fyecNewPeriod, provided the
								// dates differ.
								ChangeFinancialYear(Start, End, 0);
								NotifyObservers(TFinancialYearsEventCommand.fyecNewPeriod, EventData);
							} 
							else 
							{
								if (!this.VirtualData)
								{
									// A new financial year is inserted at index 0, so the list
									// holds the newest year first and the oldest last.
									FList.Insert(0, new TFinancialYearsManager.TFinancialYear(Start, End));
								}
								
								NotifyObservers(TFinancialYearsEventCommand.fyecNewFinancialYear, EventData);
							}
							
							if (SamePeriod)
							{
								NotifyObservers(TFinancialYearsEventCommand.fyecPostNewPeriod, EventData);
							} 
							else 
							{
								NotifyObservers(TFinancialYearsEventCommand.fyecPostNewFinancialYear, EventData);
							}
							
							Result = true;
						} 
						finally
						{
							EventData.Free();
							TScreenCursorStack.PopScreenCursor();
						}
					}
					
				}
			}
			
			return Result;
		}
		
		/// <summary>
		/// This class procedure is used to validate a fiscal year without
		/// using the class TFinancialYear. This method actually cretes an
		/// instance of TFinancialYear and calls the Validate function of
		/// that object.
		/// 
		/// Validates a fiscal year and gets an error back if not valid.
		/// 
		/// See also: TFinancialYearsManager.ValidateFinancialYear().
		/// </summary>
		public static TFinancialYearError ValidateFinancialYear([Borland.Delphi.TDate] TDateTime StartDate, [Borland.Delphi.TDate] TDateTime EndDate, bool ShowMsg)
		{
			TFinancialYearError Result;
			IFinancialYear FinancialYear = new TFinancialYear(StartDate, EndDate);
			Result = FinancialYear.Validate(ShowMsg);
			return Result;
		}
	}
}
