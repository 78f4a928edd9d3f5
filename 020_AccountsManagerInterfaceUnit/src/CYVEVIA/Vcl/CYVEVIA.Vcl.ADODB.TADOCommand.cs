/*
 * Wraps an ADO command COM object as a VCL-style component. CommandTimeout, CommandType, Prepared
 * and Properties read or write straight through to CommandObject, while CommandText, Connection,
 * ConnectionString, ExecuteOptions, ParamCheck and Parameters are kept in fields. Setting
 * CommandText parses parameter markers for text commands and rebuilds Parameters, taking type
 * details from the provider when a connection is known. Connection and ConnectionString exclude
 * each other, and changing either drops the command's active connection so that OpenConnection
 * binds it again. Execute runs Initialize, which checks the text, brackets table or procedure
 * names and appends parameters, before calling the COM Execute.
 */
namespace CYVEVIA.Vcl
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.ComponentModel.Design.Serialization;
	using Borland.Delphi;
	using Borland.Vcl;
	using CYVEVIA.Vcl.Units;

	/// <summary>ADO command component</summary>
	[RootDesignerSerializer("", "", false)]
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public partial class TADOCommand : Component, IDisposable, IInnerComponent, IInnerPersistent
	{
		#region Property methods

		internal Int32 GetCommandTimeOut()
		{
			return CommandObject.CommandTimeout;
		}

		/// <summary>
		/// The COM object holds the ADO enum value, which OleEnumToOrd maps back to its position in
		/// CommandTypeValues to give the TCommandType ordinal.
		/// </summary>
		internal TCommandType GetCommandType()
		{
			TCommandType  result;
			result = (TCommandType)ADODB.OleEnumToOrd(ADODB.CommandTypeValues, CommandObject.CommandType);
			return result;
		}

		internal WordBool GetPrepared()
		{
			return CommandObject.Prepared;
		}

		internal Borland.Vcl.Properties GetProperties()
		{
			return CommandObject.Properties;
		}

		internal TObjectStates GetState()
		{
			return ADODB.GetStates(CommandObject.State);
		}

		internal void SetCommandTimeOut(Int32 Value)
		{
			CommandObject.CommandTimeout = Value;
		}

		/// <summary>
		/// The reverse of GetCommandType: the enum ordinal indexes CommandTypeValues to get the
		/// value stored on the COM object.
		/// </summary>
		internal void SetComandType(TCommandType Value)
		{
			CommandObject.CommandType = ADODB.CommandTypeValues[(Byte)(Value)];
		}

		/// <summary>
		/// Switching to a component connection clears any connection string, moves the state-change
		/// registration from the old connection to the new one, and drops the bound
		/// ActiveConnection so that OpenConnection rebinds. Assigning the same connection again
		/// does nothing.
		/// </summary>
		internal void SetConnection(TADOConnection Value)
		{
			if (!object.Equals(Connection, Value))
			{
				FConnectionString = "";
				if (FConnection != null)
				{
					FConnection.UnRegisterClient(this);
				}
				FConnection = Value;
				if (FConnection != null)
				{
					FConnection.RegisterClient(this, ConnectionStateChange);
				}
				ClearActiveConnection();
			}
		}

		/// <summary>
		/// Null and empty strings compare equal here, so replacing null with "" changes nothing.
		/// Connection is set to null before the field is written, because SetConnection clears
		/// FConnectionString whenever the connection actually changes.
		/// </summary>
		internal void SetConnectionString(string Value)
		{
			if (System.@String.CompareOrdinal(ConnectionString ?? "", Value ?? "") != 0)
			{
				Connection = null;
				FConnectionString = Value;
				ClearActiveConnection();
			}
		}

		/// <summary>
		/// Copies the items of Value into the existing collection; FParameters keeps its own
		/// instance.
		/// </summary>
		internal void SetParameters(TParameters Value)
		{
			Parameters.Assign(Value);
		}

		internal void SetPrepared(WordBool Value)
		{
			CommandObject.Prepared = Value;
		}

		internal Borland.Vcl._Connection GetActiveConnection()
		{
			return CommandObject.ActiveConnection;
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Parameter parsing happens only for text commands with non-empty text and ParamCheck on.
		/// In every other case the raw text goes to the COM object and Parameters is emptied,
		/// except while loading, when streamed parameters must survive.
		/// </summary>
		protected internal void AssignCommandText(string Value, [DefaultParameterValue(false)] bool Loading)
		{
			if (CommandType == TCommandType.cmdText && !System.@String.IsNullOrEmpty(Value) && ParamCheck)
			{
				AssignCT(Value, Loading, this);
			}
			else
			{
				CommandObject.CommandText = Value;
				if (!Loading)
				{
					(Parameters as TCollection).Clear();
				}
			}
		}

		/// <summary>
		/// Parses Value into a temporary parameter list, carries over values from the current
		/// Parameters, and stores the parsed text on the COM object. When not loading and a
		/// connection or connection string is set, it asks the provider for its parameters and, if
		/// the counts agree, copies type, size, scale, precision, direction and attributes onto the
		/// parsed list by position. Any exception from that step is discarded. The temporary list
		/// is freed in every case.
		/// </summary>
		private static void AssignCT(string Value, bool Loading, TADOCommand Self)
		{
			TParameters vParams = new TParameters(Self, TParameter.MetaTParameter.Instance);
			try
			{
				string vParsed = vParams.ParseSQL(Value, true);
				vParams.AssignValues(Self.Parameters);
				Self.CommandObject.CommandText = vParsed;
				if (!Loading)
				{
					if (Self.Connection != null || !System.@String.IsNullOrEmpty(Self.ConnectionString))
					{
						try
						{
							// Connection flag 4 is set around the refresh and reset in the finally
							// block, even if the refresh throws.
							Self.SetConnectionFlag(4, true);
							try
							{
								Self.Parameters.InternalRefresh();
								// Metadata is matched by index only, so it is copied just when
								// both lists hold the same number of items; with 3 parsed and 2
								// refreshed, the parsed items keep their default types.
								if ((Self.Parameters as TCollection).Count == (vParams as TCollection).Count)
								{
									for (int I = 0; I <= (vParams as TCollection).Count - 1; I++)
									{
										vParams.get_Items(I).DataType = Self.Parameters.get_Items(I).DataType;
										vParams.get_Items(I).Size = Self.Parameters.get_Items(I).Size;
										vParams.get_Items(I).NumericScale = Self.Parameters.get_Items(I).NumericScale;
										vParams.get_Items(I).Precision = Self.Parameters.get_Items(I).Precision;
										vParams.get_Items(I).Direction = Self.Parameters.get_Items(I).Direction;
										vParams.get_Items(I).Attributes = Self.Parameters.get_Items(I).Attributes;
									}
								}
							}
							finally
							{
								Self.SetConnectionFlag(4, false);
							}
						}
						catch (Exception)
						{
						}
						// With no parsed parameters, Parameters keeps whatever the refresh left in
						// it instead of being emptied.
						if ((vParams as TCollection).Count > 0)
						{
							(Self.Parameters as TCollection).Assign(vParams);
						}
					}
				}
			}
			finally
			{
				(vParams as TCollection).Free();
			}
		}

		/// <summary>
		/// The error message names the property through CommandTextAlias and reports against
		/// ComponentRef, both set by the constructor.
		/// </summary>
		protected internal void CheckCommandText()
		{
			if (System.@String.IsNullOrEmpty(CommandText))
			{
				Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SMissingCommandText"), new object[] {CommandTextAlias }, FComponentRef);
			}
		}

		protected internal void ClearActiveConnection()
		{
			CommandObject.ActiveConnection = null;
		}

		/// <summary>
		/// True when this component, or its owner if it has one, carries csLoading, so text
		/// assigned while a form is streamed in is treated as loading.
		/// </summary>
		protected internal Boolean ComponentLoading()
		{
			Boolean  result;
			result = (((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == TComponentState.csLoading) || (TComponentHelper.get_Owner(this) != null && (TComponentHelper.get_ComponentState(TComponentHelper.get_Owner(this)) & TComponentState.csLoading) == TComponentState.csLoading));
			return result;
		}

		/// <summary>
		/// Registered with the connection in SetConnection; a disconnect unbinds the command, while
		/// a connect is ignored because OpenConnection binds lazily.
		/// </summary>
		protected internal void ConnectionStateChange(Object Sender, Boolean Connecting)
		{
			if (!Connecting)
			{
				ClearActiveConnection();
			}
		}

		/// <summary>
		/// Only the COM object's text is rewritten, never FCommandText, so each call starts again
		/// from the unbracketed text and brackets are not added twice.
		/// </summary>
		protected internal virtual void Initialize([DefaultParameterValue(true)]  Boolean DoAppend)
		{
			CheckCommandText();
			if (DoAppend)
			{
				string vFixed;
				switch (CommandType)
				{
					default:
						break;
					case TCommandType.cmdTable:
					case TCommandType.cmdStoredProc:
						// Pos is 1-based and returns 0 when the substring is absent. The &&
						// short-circuits, so FCommandText[0] is read only when a space was found,
						// meaning the text is non-empty; names already starting with '[' are left
						// alone.
						if (Borland.Delphi.Units.System.Pos(" ", FCommandText) > 0 && FCommandText[0] != '[')
						{
							vFixed = FCommandText;
							// Example for cmdTable with "dbo.My Table": the dot becomes ".["
							// giving "dbo.[My Table", and with no ';' a "]" is appended, giving
							// "dbo.[My Table]". For "My Proc;1" the result is "[My Proc];1".
							if (Borland.Delphi.Units.System.Pos(".", vFixed) > 0)
							{
								vFixed = Borland.Vcl.Units.SysUtils.StringReplace(vFixed, ".", ".[", 0);
							}
							else
							{
								vFixed = "[" + vFixed;
							}
							if (Borland.Delphi.Units.System.Pos(";", vFixed) > 0)
							{
								vFixed = Borland.Vcl.Units.SysUtils.StringReplace(vFixed, ";", "];", 0);
							}
							else
							{
								vFixed = vFixed + "]";
							}
							CommandObject.CommandText = vFixed;
						}
						break;
				}
				// Runs when DoAppend is true, for every command type.
				Parameters.AppendParameters();
			}
		}

		/// <summary>
		/// Binds only when no active connection is set. A connection string takes precedence over a
		/// Connection component, which must first pass CheckActive; with neither set, a
		/// missing-connection database error is reported.
		/// </summary>
		protected internal virtual void OpenConnection()
		{
			if (CommandObject.ActiveConnection == null)
			{
				if (!System.@String.IsNullOrEmpty(ConnectionString))
				{
					CommandObject._set_ActiveConnection(FConnectionString);
				}
				else
				{
					if (FConnection != null)
					{
						FConnection.CheckActive();
						CommandObject.ActiveConnection = FConnection.ConnectionObject;
					}
					else
					{
						Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResString(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SMissingConnection"), null);
					}
				}
			}
		}

		/// <summary>
		/// The field is written before AssignCommandText, so CommandText reads back the text as
		/// given even though the COM object may receive a parsed form.
		/// </summary>
		protected internal virtual void SetCommandText(string Value)
		{
			FCommandText = Value;
			AssignCommandText(Value, ComponentLoading());
		}

		protected internal Borland.Vcl._Connection ActiveConnection
		{
			get
			{
				return GetActiveConnection();
			}
		}

		protected internal string CommandTextAlias
		{
			get
			{
				return FCommandTextAlias;
			}
			set
			{
				FCommandTextAlias = value;
			}
		}

		protected internal Component ComponentRef
		{
			get
			{
				return FComponentRef;
			}
			set
			{
				FComponentRef = value;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Forces the ADODB static constructor to run so that its lookup tables and helpers are
		/// ready before any instance uses them.
		/// </summary>
		static TADOCommand()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ADODB).TypeHandle);
		}

		/// <summary>
		/// The COM command object must exist before CommandType is assigned, because that property
		/// writes through to it. Defaults: ParamCheck on and a text command.
		/// </summary>
		public TADOCommand(Component AOwner) : 
				base()
		{
			TComponentHelper.Create(this, AOwner);
			FCommandObject = (Borland.Vcl._Command)ADODB.CreateADOObject(new Guid("{00000507-0000-0010-8000-00AA006D2EA4}"));
			FParameters = new TParameters(this, TParameter.MetaTParameter.Instance);
			FParamCheck = true;
			CommandType = TCommandType.cmdText;
			CommandTextAlias = "CommandText";
			ComponentRef = this;
		}

		/// <summary>
		/// Guarded by Disposed_, so a second call does nothing. Setting Connection to null
		/// unregisters this command from its connection.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				base.Dispose();
				Connection = null;
				FCommandObject = null;
				object HelperVar=FParameters;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref HelperVar);
				FParameters = HelperVar as TParameters;
				Disposed_ = true;
			}
		}

		/// <summary>
		/// CommandType is copied before CommandText so that the text is parsed under the source's
		/// type, and Parameters is copied last so that the source's items replace what parsing
		/// produced. A source connection component wins over its connection string.
		/// </summary>
		public virtual void Assign(MarshalByRefObject Source)
		{
			if (Source is TADOCommand)
			{
				TADOCommand vSource = Source as TADOCommand;
				if (vSource.Connection != null)
				{
					Connection = vSource.Connection;
				}
				else
				{
					ConnectionString = vSource.ConnectionString;
				}
				CommandTimeout = vSource.CommandTimeout;
				CommandType = vSource.CommandType;
				CommandText = vSource.CommandText;
				Prepared = vSource.Prepared;
				Parameters = vSource.Parameters;
			}
			else
			{
				TPersistentHelper.Assign(this, Source);
			}
		}

		public void Cancel()
		{
			CommandObject.Cancel();
		}

		/// <summary>
		/// Runs with ADODB.EmptyParam as the parameter argument, so no parameter values are passed.
		/// </summary>
		public Borland.Vcl._Recordset Execute()
		{
			return Execute(ADODB.EmptyParam);
		}

		public Borland.Vcl._Recordset Execute([OleVariant]  Object Parameters)
		{
			Borland.Vcl._Recordset  result;
			Int32  RecordsAffected;
			RecordsAffected = 0;
			result = Execute(ref RecordsAffected, ref Parameters);
			return result;
		}

		/// <summary>
		/// Connection flag 2 is set for the duration of the call and reset in the finally block.
		/// The options argument is the ADO command-type value plus the ordinal form of
		/// ExecuteOptions. If the provider returns a null count, Convert.ToInt32 yields 0.
		/// </summary>
		public Borland.Vcl._Recordset Execute(ref Int32 RecordsAffected, [In] [OleVariant]  ref Object Parameters)
		{
			Borland.Vcl._Recordset  result;
			SetConnectionFlag(2, true);
			try
			{
				object Affected = null;
				Initialize(true);
				result = CommandObject.Execute(ref Affected, ref Parameters, ((Int32)CommandObject.CommandType + ADODB.ExecuteOptionsToOrd(FExecuteOptions)));
				RecordsAffected = Convert.ToInt32(Affected);
			}
			finally
			{
				SetConnectionFlag(2, false);
			}
			return result;
		}

		/// <summary>
		/// The underlying ADO command; every write-through property and Execute go through this
		/// instance.
		/// </summary>
		[Browsable(false)]
		public Borland.Vcl._Command CommandObject
		{
			get
			{
				return FCommandObject;
			}
		}

		[Browsable(false)]
		public Borland.Vcl.Properties Properties
		{
			get
			{
				return GetProperties();
			}
		}

		/// <summary>
		/// ADO state flags converted to a TObjectStates set by ADODB.GetStates.
		/// </summary>
		[Browsable(false)]
		public TObjectStates States
		{
			get
			{
				return GetState();
			}
		}

		/// <summary>
		/// Setting this may rewrite Parameters; see AssignCommandText.
		/// </summary>
		[Browsable(true)]
		public string CommandText
		{
			get
			{
				return FCommandText;
			}
			set
			{
				SetCommandText(value);
			}
		}

		[Browsable(true)]
		[DefaultValue(30)]
		public Int32 CommandTimeout
		{
			get
			{
				return GetCommandTimeOut();
			}
			set
			{
				SetCommandTimeOut(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)1)]
		public TCommandType CommandType
		{
			get
			{
				return GetCommandType();
			}
			set
			{
				SetComandType(value);
			}
		}

		[Browsable(true)]
		public TADOConnection Connection
		{
			get
			{
				return FConnection;
			}
			set
			{
				SetConnection(value);
			}
		}

		[Browsable(true)]
		public string ConnectionString
		{
			get
			{
				return FConnectionString;
			}
			set
			{
				SetConnectionString(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TExecuteOptions ExecuteOptions
		{
			get
			{
				return FExecuteOptions;
			}
			set
			{
				FExecuteOptions = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public WordBool Prepared
		{
			get
			{
				return GetPrepared();
			}
			set
			{
				SetPrepared(value);
			}
		}

		/// <summary>
		/// Setting this copies items into the existing collection instead of replacing it.
		/// </summary>
		[Browsable(true)]
		public TParameters Parameters
		{
			get
			{
				return FParameters;
			}
			set
			{
				SetParameters(value);
			}
		}

		/// <summary>
		/// When false, command text is passed on without parameter parsing and Parameters is
		/// cleared instead.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public Boolean ParamCheck
		{
			get
			{
				return FParamCheck;
			}
			set
			{
				FParamCheck = value;
			}
		}

		[return: TComponentName]
		protected internal string GetName()
		{
			return Borland.Vcl.TComponentHelper.GetName(this);
		}

		[SpecialName]
		[return: TComponentName]
		public string get_Name()
		{
			return Borland.Vcl.TComponentHelper.GetName(this);
		}

		protected internal virtual void SetName([In] [TComponentName]  string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}

		#endregion

		/// <summary>
		/// Each explicit interface member from here on forwards to a protected virtual method of
		/// the same name, which in turn delegates to TComponentHelper with this instance;
		/// overriding the virtual method changes both paths.
		/// </summary>
		void IInnerComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}

		[SpecialName]
		public void set_Name([In] [TComponentName]  string NewName)
		{
			SetName(NewName);
		}

		public Boolean stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}

		[return: Variant]
		protected internal object GetTag()
		{
			return Borland.Vcl.TComponentHelper.GetTag(this);
		}

		[Variant]
		[Browsable(true)]
		public object Tag
		{
			[return: Variant]
			get
			{
				return Borland.Vcl.TComponentHelper.GetTag(this);
			}
			[param: Variant]
			set
			{
				SetTag(value);
			}
		}

		#region Public methods

		protected internal void SetTag([Variant]  object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}

		protected internal void ChangeName([In] [TComponentName]  string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}

		#endregion

		/// <summary>
		/// Forwards to the protected virtual DefineProperties so that subclasses can add streamed
		/// properties.
		/// </summary>
		void IInnerPersistent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		#region Public methods

		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}

		#endregion

		void IInnerComponent.GetChildren(TGetChildProc Proc, Component Root)
		{
			this.GetChildren(Proc, Root);
		}

		#region Public methods

		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}

		#endregion

		Component IInnerComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}

		#region Public methods

		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}

		#endregion

		Component IInnerComponent.GetChildParent()
		{
			return this.GetChildParent();
		}

		#region Public methods

		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}

		#endregion

		MarshalByRefObject IInnerPersistent.GetOwner()
		{
			return this.GetOwner();
		}

		#region Public methods

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}

		#endregion

		protected internal TComponentSite GetSiteObject()
		{
			return Borland.Vcl.TComponentHelper.GetSiteObject(this);
		}

		#region Public methods

		protected internal void HandleDisposed(Object Sender, EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}

		#endregion

		void IInnerComponent.Loaded()
		{
			this.Loaded();
		}

		#region Public methods

		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}

		#endregion

		void IInnerComponent.Notification(Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}

		#region Public methods

		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}

		#endregion

		void IInnerComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}

		#region Public methods

		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}

		#endregion

		void IInnerComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}

		#region Public methods

		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}

		#endregion

		#region Public methods

		protected internal void SetAncestor(Boolean Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}

		protected internal void SetDesigning(Boolean Value, [DefaultParameterValue(true)]  Boolean SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}

		protected internal void SetInline(Boolean Value)
		{
			TComponentHelper.SetInline(this, Value);
		}

		protected internal void SetDesignInstance(Boolean Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}

		#endregion

		void IInnerComponent.SetChildOrder(Component Child, Int32 Order)
		{
			this.SetChildOrder(Child, Order);
		}

		#region Public methods

		protected internal virtual void SetChildOrder(Component Child, Int32 Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}

		#endregion

		void IInnerComponent.Updating()
		{
			this.Updating();
		}

		#region Public methods

		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}

		#endregion

		void IInnerComponent.Updated()
		{
			this.Updated();
		}

		#region Public methods

		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}

		#endregion

		void IInnerComponent.ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}

		#region Public methods

		protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}

		#endregion

		void IInnerComponent.ValidateContainer(Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}

		#region Public methods

		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}

		#endregion

		void IInnerComponent.ValidateInsert(Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}

		#region Public methods

		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}

		#endregion

		void IInnerComponent.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}

		#region Public methods

		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// The public component methods from here delegate to TComponentHelper, passing this
		/// instance as the component.
		/// </summary>
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}

		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}

		public virtual bool ExecuteAction(Borland.Vcl.TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}

		public Component FindComponent([In] string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}

		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}

		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}

		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}

		public virtual Component GetParentComponent()
		{
			return TComponentHelper.GetParentComponent(this);
		}

		public virtual String GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}

		public virtual Boolean HasParent()
		{
			return TComponentHelper.HasParent(this);
		}

		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}

		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}

		public virtual void SetParentComponent(Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}

		public void SetSubComponent(Boolean IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}

		public virtual Boolean UpdateAction(Borland.Vcl.TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}

		public bool IsImplementorOf([In] [IInterface]  Object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}

		public bool ReferenceInterface([In] [IInterface]  Object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}

		public static void ChangeComponentName(Component Instance, [In] string NewName)
		{
			Borland.Vcl.TComponentHelper.ChangeComponentName(Instance, NewName);
		}

		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}

		#endregion

		/// <summary>
		/// Forwards to the protected virtual AssignTo, which delegates to TPersistentHelper.
		/// </summary>
		void IInnerPersistent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		#region Public methods

		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Delegates to TObjectHelper, as ClassType and the later object members do.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(Borland.Delphi.TClass))]
		public Borland.Delphi.TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTADOCommand : Borland.Delphi.TClass
		{
			#region Constructors and destructors

			/// <summary>
			/// Records TADOCommand's type handle so the metaclass can describe and create that
			/// type.
			/// </summary>
			public MetaTADOCommand()
			{
				FInstanceTypeHandle = typeof(TADOCommand).TypeHandle;
			}

			/// <summary>
			/// Creates an instance through the public constructor, so all constructor defaults
			/// apply.
			/// </summary>
			public virtual object Create(Component AOwner)
			{
				return new TADOCommand(AOwner);
			}

			/// <summary>
			/// Builds the shared Instance, then forces TADOCommand's static constructor, which
			/// itself runs the ADODB one.
			/// </summary>
			static MetaTADOCommand()
			{
				Instance = new TADOCommand.MetaTADOCommand();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TADOCommand).TypeHandle);
			}

			#endregion

			#region Public methods

			protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
			{
				Borland.Vcl.TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}

			#endregion

		}

		/// <summary>
		/// The static class-level members below take the metaclass as Self and forward it to
		/// TObjectHelper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(MetaTADOCommand Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTADOCommand Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.TClass))]
		public static Borland.Delphi.TClass ClassParent(MetaTADOCommand Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTADOCommand Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTADOCommand Self, Borland.Delphi.TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(MetaTADOCommand Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaTADOCommand Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Instance-level lookup and message dispatch, delegated to TObjectHelper.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion

	}

}
