/*
 * Declares an abstract connection whose subclasses make the server calls, while the shared code
 * here caches service, stage, status, phone type and address type tables and converts between
 * their texts and ids. The three tables are created in the constructor, and Dispose frees them
 * once. Stage and status lookups call InitStages and InitStatuses first, so the abstract loaders
 * fill FAdminAreas before the search runs. A status text lookup that misses forces one reload and
 * tries again. Administrator name and password are not kept per instance: they are read from and
 * written to the static Tiger object, so every connection shares them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using tiAddressUnit;
using tiPhoneNumberUnit;
using tiAdministrationAreasUnit;
using tiCustomClientUnit;
using tiPersonLightListUnit;
using CyveviaFileInfoListUnit;
using NjConstUnit;

namespace TiTigerProtoConnectionUnit
{
	[TUnitName("TiTigerProtoConnectionUnit")]
	public abstract partial class TTiTigerProtoConnection : IDisposable
	{
        /// <summary>
        /// Backs the read-only FolderStructureIsActive property, so each read of that property
        /// calls the subclass and nothing is cached here.
        /// </summary>
        protected internal abstract bool GetFolderStructureIsActive();

	    /// <summary>
	    /// Subclasses implement this to load the stages of one service into FAdminAreas. The string
	    /// overload in Helpers turns a service text into this id first.
	    /// </summary>
	    protected internal abstract void InitStages([In] int aServiceId);
        /// <summary>
        /// Subclasses implement this to load the statuses of one stage. The string-based
        /// InitStatuses helper calls it only when the stage has no statuses yet or a reload is
        /// forced.
        /// </summary>
        protected internal abstract void InitStatuses(int Service_ID, TTigerStage Stage);

        /// <summary>
        /// Tree of services, stages and statuses that every text/id converter below searches. It is
        /// created in the constructor and freed in Dispose.
        /// </summary>
        internal TAdministrationAreas FAdminAreas;
        /// <summary>
        /// Address type table that AddressTypeTextToId and AddressTypeIdToText search from start to
        /// end.
        /// </summary>
        internal TTiAddressTypes FAddressTypes;
        /// <summary>
        /// Phone type table that PhoneIdToPhoneText and PhoneTextToPhoneId search from start to
        /// end.
        /// </summary>
        internal TTiPhonenumberTypes FPhonenumberTypes;
        /// <summary>
        /// Set once Dispose has freed the three tables, so a second Dispose call frees nothing
        /// again.
        /// </summary>
        protected internal bool Disposed_;

		public abstract bool InitConnection( int MinMajorVersion,
            int MinMinorVersion);

		public abstract bool CheckServerVersion( int MajorVersion, int MinorVersion);
       
		public abstract bool Login();

        public abstract int AdministratorLogin([In] String Signature, [In] String Password);

        public abstract bool AddClient(TtiCustomClient aClient, string PeriodId);

        public abstract bool ModifyClient(TtiCustomClient aClient, string PeriodId);

        public abstract bool ClientExists(string aCustId);

        public abstract bool PersonExists(String aPersonId);

        public abstract TtiCustomClient GetClient(System.Guid aCust_Id);

        public abstract TtiCustomClient GetPerson(string PersonGuid);

        public abstract void GetPersons(String anSsn, ref TtiPersonLightList List);

        public abstract void InitCompanyRoles(TtiJuridicalPerson Person, string PeriodId);
        
		public abstract String GetPersonId([In] String person_name, [In] String pers_org_number);

		public abstract int AddServiceStage(int service_id, int stage_id);

		public abstract int AddCustServiceStage([In] String period_id, [In] String person_id, int service_id, int stage_id, int status_id, [In] String Filename, [In] String DefaultPath, [In] String service_admin, [In] String stage_admin, [In] String User_signature, [In] String Description);

		public abstract TStageResult UpdateCustServiceStage([In] String period_id, [In] String person_id, int service_id, int stage_id, int status_id, [In] String Filename, [In] String DefaultPath, [In] String service_admin, [In] String stage_admin, [In] String User_signature, [DefaultParameterValue(true)] bool AddIfMissing, [DefaultParameterValue("")] String Description);

		public abstract IDispatch GetCompisPointer();

		public abstract int GetStatusFromCustServiceStage([In] String person_id, [In] String period_id, int service_id, int stage_id);

		public abstract String GetPeriodId(TDateTime StartDate, TDateTime StopDate);

		public abstract int GetPeriodIdType(TDateTime StartDate, TDateTime StopDate);

		public abstract String GetFiscalYearId([In] String person_id, int Year, int Month);

		public abstract String GetPeriodDescription([In] String period_id);

		public abstract int AddPersonAsCustomer([In] String person_id, [In] String User_id, [In] String customer_number);

        public abstract int PersonWithNameAndOrg_numberExists([In] String person_name, [In] String pers_org_number, [In] String person_id);

        public abstract String GetTaxPeriod([In] String CustId, [In] String PeriodYearEnd);

        public abstract WordBool HasTaxPeriod([In] String CustId, [In] String PeriodYearEnd);

        public abstract void UpdateTaxReturn([In] String cust_id, [In] String period_id,
			bool use_adb_media, int respite_type_id);

        public abstract int IsAdministrator([In] String Signature);

        public abstract int CustServiceStageExists([In] String period_id, [In] String person_id,
          int service_id, int stage_id);

        public abstract void NotifyClients(int nfNumber);

        public abstract String GetServicePath(String PersonId, String PeriodId,
          int ServiceId, int StageId, String LocalRoot);

        public abstract void AddDataFile(String PersonId, String PeriodId,
          int ServiceId, int StageID, String LocalFileName, String OriginalFileName);

        public abstract tiStatusListUnit.TTiStatusList GetCustStageStatusList(String PersonId, 
          String PeriodId, int ServiceId, int StageID);

        public abstract TObjectList GetCustStageList(String PersonId, String PeriodId, int ServiceId);

        public abstract String AddNJABDocument([In] String FileName, [In] String Description,
          [In]String CustID, [In]String AdministratorID,
          [DefaultParameterValue(-1)] Int32 OperationTypeId);

        public abstract void UpdateNJABDocument([In] String DocumentID, [In] String FileName,
          [In]String Description, int Status, [In]String AdministratorID, [In]String CustomerID);
      
        public abstract bool FileExistsCSS([In]String ACustID, [In]String APeriodID,
          [In] String AFilename);

	    #region Properties
        
        /// <summary>
        /// Both accessors go through the static Tiger object. Setting the name on one connection
        /// therefore changes it for every connection and for any other code reading Tiger.
        /// </summary>
        protected internal String AdministratorName
        {
            get { return GetAdministratorName(); }	
            [param: In]
            set { SetAdministratorName(value); }	
        }

        /// <summary>
        /// Shares storage with every other instance in the same way as AdministratorName, through
        /// Tiger.AdministratorPassword.
        /// </summary>
        protected internal String AdministratorPassword
        {
            get { return GetAdministratorPassword(); }	
            [param: In]
            set { SetAdministratorPassword(value); }	
        }

        internal String GetAdministratorName()
        {
            return tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.AdministratorName;
        }

        internal String GetAdministratorPassword()
        {
            return tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.AdministratorPassword;
        }   

        internal void SetAdministratorName([In] String Value)
        {
            tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.AdministratorName = Value;
        }

        internal void SetAdministratorPassword([In] String Value)
        {
            tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.AdministratorPassword = Value;
        }
   
        /// <summary>
        /// The setter only swaps the reference. Dispose frees whichever object the field holds at
        /// that time, and the same holds for the other two table properties.
        /// </summary>
        [Browsable(false)]
        public TAdministrationAreas AdminAreas
        {
            get { return FAdminAreas; }
            set { FAdminAreas = value; }
        } 

        [Browsable(false)]
        public TTiAddressTypes AddressTypes
        {
            get { return FAddressTypes; }
            set { FAddressTypes = value; }
        }
       
        [Browsable(false)]
        public TTiPhonenumberTypes PhonenumberTypes
        {
            get { return FPhonenumberTypes; }
            set { FPhonenumberTypes = value; }
        }
        
        [Browsable(false)]
        public bool FolderStructureIsActive
        {
            get { return GetFolderStructureIsActive(); }
        }

        #endregion Properties
 
	    #region Helpers

        /// <summary>
        /// Resolves the text through ServiceTextToId, which searches only services already in
        /// FAdminAreas. An unknown text becomes id 0, and that 0 is passed to the abstract loader
        /// unchanged.
        /// </summary>
        internal void InitStages([In] String aService)
        {
            int Service_ID = ServiceTextToId(aService);
            InitStages(Service_ID);
        }

        /// <summary>
        /// Loads the stages first so the stage can be found, then loads statuses only when needed.
        /// Example: if a stage already holds 4 statuses and ForceReload is false, nothing is
        /// loaded. With ForceReload true, or with 0 statuses, the abstract InitStatuses runs for
        /// that stage.
        /// </summary>
        internal void InitStatuses([In] String aService, [In] String aStage,
          [DefaultParameterValue(false)] bool ForceReload )
        {
            TTigerService Service;
            TTigerStage Stage;

            InitStages(aService);
            Service = FAdminAreas.ServiceByText(aService);
            // An unknown service or stage text ends the method quietly without loading anything.
            if ( Service != null )
            {
                Stage = FAdminAreas.StageByText(Service, aStage);
                if ( Stage != null)
                    if ( Stage.Statuses.Count == 0 | ForceReload )
                        InitStatuses(Service.Id, Stage);
            }
        }

        /// <summary>
        /// Writes a line to the Windows debug output. Example: Name "Login" with format "%d" and
        /// argument 5 gives "Login begin 5". With an empty format string only "Login begin " is
        /// written and Args are ignored.
        /// </summary>
        protected internal static void ShowBeginDebug([In] String Name
          , [In] String FormatString, [In] params Object[] Args)
        {
            Windows.OutputDebugString( Name + " begin " + StrUtils.IfThen(FormatString != "", SysUtils.Format(FormatString, Args), "") );
        }

        /// <summary>
        /// Same as ShowBeginDebug, but the line starts with a space and has no begin/end marker, so
        /// progress lines stand apart from the bracketing lines.
        /// </summary>
        protected internal static void ShowProcessDebug([In] String Name
          , [In] String FormatString, [In] params Object[] Args)
        {
            Windows.OutputDebugString( " " + Name + " " + StrUtils.IfThen(FormatString != "", SysUtils.Format(FormatString, Args), "") );
        }

        /// <summary>
        /// Closing counterpart of ShowBeginDebug; it writes Name followed by " end " and the
        /// optional formatted text.
        /// </summary>
        protected internal static void ShowEndDebug([In] String Name
          , [In] String FormatString, [In] params Object[] Args)
        {
            Windows.OutputDebugString( Name + " end " + StrUtils.IfThen(FormatString != "", SysUtils.Format(FormatString, Args), "") );
        }

        #endregion

		/// <summary>
		/// Creates the three tables up front, so the converters can search them before any loader
		/// has run. Empty tables just make every lookup miss.
		/// </summary>
		public TTiTigerProtoConnection()
			:
			base()
		{
			FAdminAreas = new TAdministrationAreas();
			FAddressTypes = new TTiAddressTypes();
			FPhonenumberTypes = new TTiPhonenumberTypes();
		}
        
        /// <summary>
        /// The Disposed_ flag makes repeated calls harmless: the tables are freed on the first call
        /// only.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FAdminAreas.Free();
                FAddressTypes.Free();
                FPhonenumberTypes.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Default used when a subclass does not override it: no path counts as a bureau file.
        /// </summary>
        public virtual bool IsBureauFile([In] String FilePath)
		{
			return false;
		}

        /// <summary>
        /// Does nothing here; a subclass may override it to record the file.
        /// </summary>
        public virtual void SetLastOpenedFileInfo([In]String AdminGuid, [In]String FilePath)
        {

        }

        /// <summary>
        /// Base default returns SysUtils.EmptyStr whatever the signature.
        /// </summary>
        public virtual string GetAdministratorGuid([In]string Signature)
        {
          return SysUtils.EmptyStr;
        }

		/// <summary>
		/// Base default returns null, so callers must handle a missing list when the subclass does
		/// not override this.
		/// </summary>
		public virtual TCyveviaFileInfoList GetFileInfoList(TCyveviaFileInfoQueryArgs fileInfoQueryArgs)
		{
		  return null;
		}

		/// <summary>
		/// Fills both out parameters with fixed defaults, -1 for the filter and a false WordBool,
		/// as out parameters must be set before returning.
		/// </summary>
		public virtual void GetSystemFilterInfo( [In] string AdminGuid, out Int32 ChosenSystemFilter, out WordBool IsVersionWithOffice )
		{
			ChosenSystemFilter = -1;
			IsVersionWithOffice = (WordBool) 0;
		}

		/// <summary>
		/// Does nothing here; a subclass may override it.
		/// </summary>
		public virtual void SetSystemTypeId( Int32 ASystemTypeId)
		{
		}

        /// <summary>
        /// Does not call InitStages, so it only sees services already present in FAdminAreas. It
        /// returns 0 when the text has no exact, case-sensitive match.
        /// </summary>
        public int ServiceTextToId([In] String aService)
        {
            TTigerService Service;
            int Result = 0;

            Service = FAdminAreas.ServiceByText(aService);
            if (Service != null)
                Result = Service.Id;

            return Result;
        }

        /// <summary>
        /// Returns the empty string when no service has this id.
        /// </summary>
        public String ServiceIdToText([In] int aServiceId)
        {
            TTigerService Service = FAdminAreas.ServiceById(aServiceId);
            if (Service != null)
                return Service.Text;
            else
              return "";

        }

        /// <summary>
        /// Linear search that stops at the first type whose id matches and returns its text. It
        /// returns SysUtils.EmptyStr when no type matches.
        /// </summary>
        public String PhoneIdToPhoneText(int anId)
        {
            int i;
            String Result = SysUtils.EmptyStr;

            for (i = 0; i <= FPhonenumberTypes.Count - 1; i++)
            {
                if (anId == (FPhonenumberTypes[i] as TTiPhonenumberType).id)
                {
                    Result = (FPhonenumberTypes[i] as TTiPhonenumberType).text;
                    break;
                }
            }

            return Result;
        }

        /// <summary>
        /// Compares upper-cased texts, so the match ignores case: "home" finds a type whose text is
        /// "Home". It returns 0 when nothing matches.
        /// </summary>
        public int PhoneTextToPhoneId(String id_text)
        {
            int i, Result = 0;

            for (i = 0; i <= FPhonenumberTypes.Count - 1; i++)
            {
                if (SysUtils.AnsiUpperCase(id_text) == SysUtils.AnsiUpperCase((FPhonenumberTypes[i] as TTiPhonenumberType).text))
                {
                    Result = (FPhonenumberTypes[i] as TTiPhonenumberType).id;
                    break;
                }
            }

            return Result;
        }

		/// <summary>
		/// Matches texts case-insensitively through AnsiUpperCase, like PhoneTextToPhoneId. It
		/// returns the first match's id, or 0 when nothing matches.
		/// </summary>
		public int AddressTypeTextToId([In] String aText)
		{
			int i, Result = 0;
			
			for (i = 0; i <= FAddressTypes.Count - 1; i++)
			{
				if (SysUtils.AnsiUpperCase(aText) == SysUtils.AnsiUpperCase((FAddressTypes[i] as TtiAddressType).text))
				{
					Result = (FAddressTypes[i] as TtiAddressType).id;
					break;
				}
			}
			
			return Result;
		}
	
		/// <summary>
		/// Exact id comparison; it returns SysUtils.EmptyStr when no address type has this id.
		/// </summary>
		public String AddressTypeIdToText( int anId )
		{
			int i;
			String Result = SysUtils.EmptyStr;
			
			for (i = 0; i <= FAddressTypes.Count - 1; i++)
			{
				if (anId == (FAddressTypes[i] as TtiAddressType).id)
				{
					Result = (FAddressTypes[i] as TtiAddressType).text;
					break;
				}
			}
			
			return Result;
		}

        /// <summary>
        /// Loads the stages of aService before searching. It returns 0 when either the service or
        /// the stage text is unknown.
        /// </summary>
        public int StageTextToId([In] String aService, [In] String aStage)
        {
            TTigerService Service;
            TTigerStage Stage;
            int Result = 0;

            InitStages(aService);
            Service = FAdminAreas.ServiceByText(aService);
            if (Service != null)
            {
                Stage = FAdminAreas.StageByText(Service, aStage);
                if (Stage != null)
                    Result = Stage.Id;
            }

            return Result;
        }

        /// <summary>
        /// Loads stages first, then maps the stage id to its text within that service. It returns
        /// "" when the service or the stage id is unknown.
        /// </summary>
        public String StageIdToText([In] String aService, [In] int aStageId)
        {
            TTigerService Service;
            TTigerStage Stage;
            String Result = "";

            InitStages(aService);
            Service = FAdminAreas.ServiceByText(aService);
            if (Service != null)
            {
                Stage = FAdminAreas.StageById(Service, aStageId);
                if (Stage != null)
                    Result = Stage.Text;
            }
            return Result;
        }

        /// <summary>
        /// Stages and statuses are loaded only once the service text has matched. Statuses load
        /// without forcing a reload, so a stage with cached statuses is searched as it is. Any miss
        /// gives 0.
        /// </summary>
        public int StatusTextToId([In] String aService, [In] String aStage,
          [In] String aStatus)
        {
            TTigerService Service;
            TTigerStage Stage;
            TTigerStatus Status;
            int Result = 0;

            Service = FAdminAreas.ServiceByText(aService);
            if (Service != null)
            {
                InitStages(aService);
                Stage = FAdminAreas.StageByText(Service, aStage);
                if (Stage != null)
                {
                    InitStatuses(aService, aStage, false);
                    Status = FAdminAreas.StatusByText(Stage, aStatus);
                    if (Status != null)
                        Result = Status.Id;
                }
            }

            return Result;
        }

        /// <summary>
        /// Tries the cached statuses first and reloads once only on a miss. Example: if the cache
        /// holds ids 1 and 2 and id 3 is asked for, the first search fails, statuses reload with
        /// ForceReload, and a second search returns the text of 3, or "" if it is still absent.
        /// </summary>
        public String StatusIdToText([In] String aService, [In] String aStage,
          [In] int aStatusId)
        {
            TTigerService Service;
            TTigerStage Stage;
            TTigerStatus Status;
            String Result = "";

            Service = FAdminAreas.ServiceByText(aService);
            if (Service != null)
            {
                InitStages(aService);
                Stage = FAdminAreas.StageByText(Service, aStage);
                if (Stage != null)
                {
                    InitStatuses(aService, aStage, false);
                    Status = FAdminAreas.StatusById(Stage, aStatusId);
                    if (Status != null)
                        Result = Status.Text;
                    else
                    {
                        // Forces a reload even though the stage already has statuses, because a
                        // status added on the server after the first load would otherwise never be
                        // found.
                        InitStatuses(aService, aStage, true);
                        Status = FAdminAreas.StatusById(Stage, aStatusId);
                        if (Status != null)
                            Result = Status.Text;
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Returns a new TList holding the same stage objects as Service.Stages, not copies. It
        /// returns null when the service text is unknown.
        /// </summary>
        public TList GetStages([In] String aService)
        {
            int Cnt;
            TTigerService Service;
            TList Result = null;

            InitStages(aService);
            Service = FAdminAreas.ServiceByText(aService);
            if (Service != null)
            {
                Result = new TList();
                for (Cnt = 0; Cnt <= Service.Stages.Count - 1; Cnt++)
                    Result.Add(Service.Stages[Cnt]);
            }

            return Result;
        }

        /// <summary>
        /// InitStatuses loads both stages and statuses before the search. The result holds the
        /// stage's own status objects, or is null when the service or stage is unknown.
        /// </summary>
        public TList GetStatuses([In] String aService, [In] String aStage)
        {
            int Cnt;
            TTigerService Service;
            TTigerStage Stage;
            TList Result = null;

            InitStatuses(aService, aStage, false);
            Service = FAdminAreas.ServiceByText(aService);
            if (Service != null)
            {
                Stage = FAdminAreas.StageByText(Service, aStage);
                if (Stage != null)
                {
                    Result = new TList();
                    for (Cnt = 0; Cnt <= Stage.Statuses.Count - 1; Cnt++)
                        Result.Add(Stage.Statuses[Cnt]);
                }
            }

            return Result;
        }

        /// <summary>
        /// Free, ClassType, FieldAddress and Dispatch all pass this instance to the matching
        /// TObjectHelper method.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public object FieldAddress([In] System.String AName)
        {
			return TObjectHelper.FieldAddress(this, AName); 
		}

        public void Dispatch(ref object Message)
        {
			TObjectHelper.Dispatch(this, ref Message); 
		}

        /// <summary>
        /// Forces the unit's class initializer to run before this type is first used.
        /// </summary>
        static TTiTigerProtoConnection()
		{
			RuntimeHelpers.RunClassConstructor(typeof(TiTigerProtoConnectionUnit.Units.TiTigerProtoConnectionUnit).TypeHandle);
		}
	}
}
