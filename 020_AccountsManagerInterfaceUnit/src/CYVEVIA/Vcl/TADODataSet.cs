/*
 * Provides an ADO dataset component that gets its underlying recordset from one of three sources
 * before the base class opens the cursor. The sources are a nested dataset field of a parent
 * dataset, an RDS connection, or an in-memory recordset built from the field definitions by
 * CreateDataSet. The two connection kinds exclude each other: assigning RDSConnection clears
 * Connection, and assigning a Connection clears RDSConnection. Assigning a DataSetField clears the
 * connection string, the connection and the command text. DataEvent keeps a nested dataset in step
 * with its parent's scrolling and either detaches or closes the dataset when the connection
 * changes.
 */
using Borland.Delphi;
using Borland.Vcl;
using CYVEVIA.Vcl.Units;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
#pragma warning disable 1591

namespace CYVEVIA.Vcl
{
	[Borland.Delphi.TUnitNameAttribute("CYVEVIA.Vcl.ADODB")]
	public  class TADODataSet : TCustomADODataSet
	{
		/// <summary>
		/// Bit mask ANDed with the component state in DataEvent and SetConnection; a nonzero result
		/// selects the destroying branch in both.
		/// </summary>
		private const int ComponentStateDestroying = 8;
		/// <summary>
		/// This and the following property wrappers redeclare base members with new only to change
		/// designer visibility or defaults; every accessor just forwards to base.
		/// </summary>
		[Browsable(false)]
		public new TIndexDefs IndexDefs
		{
			get
			{
				return base.IndexDefs;
			}
			set
			{
				base.IndexDefs = value;
			}
		}
		[Browsable(true)]
		public new string CommandText
		{
			get
			{
				return base.CommandText;
			}
			set
			{
				base.CommandText = value;
			}
		}
		/// <summary>
		/// DefaultValue only tells the designer which value need not be stored; it does not assign
		/// 30 to the property.
		/// </summary>
		[DefaultValue(30)]
		[Browsable(true)]
		public new int CommandTimeout
		{
			get
			{
				return base.CommandTimeout;
			}
			set
			{
				base.CommandTimeout = value;
			}
		}
		[DefaultValue((short)1)]
		[Browsable(true)]
		public new TCommandType CommandType
		{
			get
			{
				return base.CommandType;
			}
			set
			{
				base.CommandType = value;
			}
		}
		[Browsable(true)]
		public new TDataSetField DataSetField
		{
			get
			{
				return base.DataSetField;
			}
			set
			{
				base.DataSetField = value;
			}
		}
		[Browsable(true)]
		public new TDataSource DataSource
		{
			get
			{
				return base.DataSource;
			}
			set
			{
				base.DataSource = value;
			}
		}
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool EnableBCD
		{
			get
			{
				return base.EnableBCD;
			}
			set
			{
				base.EnableBCD = value;
			}
		}
		public new TFieldDefs FieldDefs
		{
			get
			{
				return base.FieldDefs;
			}
			set
			{
				base.FieldDefs = value;
			}
		}
		public new bool stored_FieldDefs()
		{
			return base.stored_FieldDefs();
		}
		[Browsable(true)]
		public new string IndexName
		{
			get
			{
				return base.IndexName;
			}
			set
			{
				base.IndexName = value;
			}
		}
		[Browsable(true)]
		public new string IndexFieldNames
		{
			get
			{
				return base.IndexFieldNames;
			}
			set
			{
				base.IndexFieldNames = value;
			}
		}
		[Browsable(true)]
		public new string MasterFields
		{
			get
			{
				return base.MasterFields;
			}
			set
			{
				base.MasterFields = value;
			}
		}
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool ParamCheck
		{
			get
			{
				return base.ParamCheck;
			}
			set
			{
				base.ParamCheck = value;
			}
		}
		[Browsable(true)]
		public new TParameters Parameters
		{
			get
			{
				return base.Parameters;
			}
			set
			{
				base.Parameters = value;
			}
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool Prepared
		{
			get
			{
				return base.Prepared;
			}
			set
			{
				base.Prepared = value;
			}
		}
		/// <summary>
		/// Assigning a non-null RDS connection first clears Connection, so only one connection kind
		/// is active. The old RDS connection is unregistered before the new one is registered, so
		/// the dataset is a client of at most one.
		/// </summary>
		internal void SetRDSConnection(TRDSConnection Value)
		{
			if (!object.ReferenceEquals(Value , null))
			{
				// This goes through SetConnection with null. Unless the destroying bit is set,
				// that override leaves RDSConnection alone, so the two setters do not recurse into
				// each other.
				Connection = (TADOConnection)( null);
			}
			if (!object.ReferenceEquals(FRDSConnection , null))
			{
				FRDSConnection.UnRegisterClient(this);
			}
			FRDSConnection = Value;
			if (!object.ReferenceEquals(FRDSConnection , null))
			{
				FRDSConnection.RegisterClient(this, null);
			}
		}
		/// <summary>
		/// Assign through the RDSConnection property rather than directly, so that registering with
		/// and unregistering from the connection stay paired.
		/// </summary>
		internal TRDSConnection FRDSConnection;
		[Browsable(true)]
		public TRDSConnection RDSConnection
		{
			get
			{
				return FRDSConnection;
			}
			set
			{
				SetRDSConnection(value);
			}
		}
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool StoreDefs
		{
			get
			{
				return base.StoreDefs;
			}
			set
			{
				base.StoreDefs = value;
			}
		}
		protected internal override void DataEvent(TDataEvent Event, object Info)
		{
			switch (Event)
			{
				// The dataset must be in browse mode before it follows the parent. If the parent
				// moved to a different record, the nested rows are different, so the dataset jumps
				// to its first row and remembers the parent's record number. If the parent is on
				// the same record, only the cursor position is resynchronised.
				case TDataEvent.deParentScroll:
				{
					CheckBrowseMode();
					if (FParentRecNo != FParentDataSet.RecNo)
					{
						base.First();
						FParentRecNo = FParentDataSet.RecNo;
					}
					else
					{
						UpdateCursorPos();
						Resync(default(TResyncMode));
					}
					break;
				}
				case TDataEvent.deConnectChange:
				{
					// The handling applies only when the dataset is active, Info is false and an
					// RDS connection is set.
					if ((Active) && !(bool)Info && !(RDSConnection == null))
					{
						// A client-side cursor that is not being destroyed is detached from its
						// connection and stays open on its local data. In every other case the
						// dataset is closed.
						if ((CursorLocation == TCursorLocation.clUseClient) && (((int)TComponentHelper.get_ComponentState(this) & ComponentStateDestroying) == 0))
						{
							Recordset.ActiveConnection = (object)null;
						}
						else
						{
							Close();
						}
					}
					break;
				}
				default:
				{
					break;
				}
			}
			// The base handler runs for every event, after the handling above.
			base.DataEvent(Event, Info);
		}
		protected internal override void OpenCursor(bool InfoQuery)
		{
			// A recordset is looked up only when none exists yet, for example one built by
			// CreateDataSet. The base OpenCursor then works on whatever FRecordsetObject holds.
			if (FRecordsetObject == null)
			{
				if (!object.ReferenceEquals(DataSetField , null))
				{
					FParentDataSet = (TCustomADODataSet)( DataSetField.DataSet);
					base.OpenParentDataSet(FParentDataSet);
					// EOF and BOF both true means the parent recordset has no rows. A temporary
					// row is added so the nested field can be read, and the finally block below
					// cancels that row again.
					bool AddedNew = (FParentDataSet.Recordset.EOF != default(WordBool)) && (FParentDataSet.Recordset.BOF != default(WordBool));
					if (AddedNew)
					{
						FParentDataSet.Recordset.AddNew(ADODB.EmptyParam, ADODB.EmptyParam);
					}
					try
					{
						// The parent field's value is a variant holding the nested recordset. It
						// is copied into unmanaged memory and read back as a managed object to
						// obtain the recordset interface. The buffer is freed even when the
						// conversion fails.
						IntPtr mgrIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TOleVarData)));
						try
						{
							Marshal.StructureToPtr(FParentDataSet.Recordset.Fields[(object)DataSetField.FieldName].Value, mgrIntPtr, false);
							FRecordsetObject = (Borland.Vcl._Recordset)( Marshal.GetObjectForNativeVariant(mgrIntPtr));
						}
						finally
						{
							Marshal.FreeHGlobal(mgrIntPtr);
						}
					}
					finally
					{
						if (AddedNew)
						{
							FParentDataSet.Recordset.CancelUpdate();
						}
					}
				}
				else
				{
					if (!object.ReferenceEquals(RDSConnection , null))
					{
						// The RDS connection builds the recordset from this dataset's CommandText
						// and ConnectionString.
						FRecordsetObject = RDSConnection.GetRecordset(CommandText, ConnectionString);
					}
				}
			}
			base.OpenCursor(InfoQuery);
		}
		protected internal override void SetConnection(TADOConnection Value)
		{
			// A non-null connection, or a component being destroyed, clears RDSConnection. Passing
			// null during normal operation keeps the current RDS connection.
			if (!object.ReferenceEquals(Value , null) || (((int)TComponentHelper.get_ComponentState(this) & ComponentStateDestroying) != 0))
			{
				RDSConnection = (TRDSConnection)( null);
			}
			base.SetConnection(Value);
		}
		protected internal override void SetDataSetField(TDataSetField Value)
		{
			// A nested dataset takes its data from the parent field, so it is closed and its own
			// connection and command are cleared. A client-side cursor is required. A null value
			// leaves these settings unchanged.
			if (!object.ReferenceEquals(Value , null))
			{
				base.Close();
				ConnectionString = "";
				Connection = (TADOConnection)( null);
				CommandText = "";
				CursorLocation = TCursorLocation.clUseClient;
			}
			base.SetDataSetField(Value);
		}
		/// <summary>
		/// Requires an inactive dataset. It builds field definitions from the persistent fields,
		/// creates an empty recordset from them and opens it. OpenCursor sees that FRecordsetObject
		/// is set and uses it as is.
		/// </summary>
		public void CreateDataSet()
		{
			CheckInactive();
			base.InitFieldDefsFromFields();
			// Creates the COM object identified by this class GUID and uses it as the recordset.
			FRecordsetObject = (Borland.Vcl._Recordset)( ADODB.CreateADOObject(new Guid("{00000535-0000-0010-8000-00AA006D2EA4}")));
			try
			{
				this.Recordset.CursorLocation = (uint)(int)CursorLocationEnum.adUseClient;
				AppendFieldDefs(this);
				// With no source and no connection, ADO opens a disconnected recordset that holds
				// only the appended fields.
				this.Recordset.Open(ADODB.EmptyParam, ADODB.EmptyParam, unchecked((uint)(int)CursorTypeEnum.adOpenUnspecified), unchecked((uint)(int)LockTypeEnum.adLockUnspecified), ((Int32)0));
				base.Open();
			}
			catch
			{
				// Resetting the field on failure stops a later Open from reusing a half-built
				// recordset. The exception is then rethrown.
				FRecordsetObject = (Borland.Vcl._Recordset)( null);
				throw;
			}
		}
		public void GetIndexNames(TStrings List)
		{
			// The index definitions are refreshed first, so the list reflects the current indexes
			// rather than cached ones.
			IndexDefs.Update();
			IndexDefs.GetItemNames(List);
		}
		/// <summary>
		/// This and the following events forward to the matching base event. Synchronized makes
		/// each add and remove lock on the instance.
		/// </summary>
		public event TDataSetNotifyEvent BeforeOpen
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.BeforeOpen += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.BeforeOpen -= value;
			}
		}
		public event TDataSetNotifyEvent AfterOpen
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.AfterOpen += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.AfterOpen -= value;
			}
		}
		public event TDataSetNotifyEvent BeforeClose
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.BeforeClose += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.BeforeClose -= value;
			}
		}
		public event TDataSetNotifyEvent AfterClose
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.AfterClose += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.AfterClose -= value;
			}
		}
		public event TDataSetNotifyEvent BeforeInsert
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.BeforeInsert += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.BeforeInsert -= value;
			}
		}
		public event TDataSetNotifyEvent AfterInsert
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.AfterInsert += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.AfterInsert -= value;
			}
		}
		public event TDataSetNotifyEvent BeforeEdit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.BeforeEdit += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.BeforeEdit -= value;
			}
		}
		public event TDataSetNotifyEvent AfterEdit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.AfterEdit += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.AfterEdit -= value;
			}
		}
		public event TDataSetNotifyEvent BeforePost
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.BeforePost += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.BeforePost -= value;
			}
		}
		public event TDataSetNotifyEvent AfterPost
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.AfterPost += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.AfterPost -= value;
			}
		}
		public event TDataSetNotifyEvent BeforeCancel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.BeforeCancel += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.BeforeCancel -= value;
			}
		}
		public event TDataSetNotifyEvent AfterCancel
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.AfterCancel += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.AfterCancel -= value;
			}
		}
		public event TDataSetNotifyEvent BeforeDelete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.BeforeDelete += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.BeforeDelete -= value;
			}
		}
		public event TDataSetNotifyEvent AfterDelete
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.AfterDelete += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.AfterDelete -= value;
			}
		}
		public event TDataSetNotifyEvent BeforeScroll
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.BeforeScroll += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.BeforeScroll -= value;
			}
		}
		public event TDataSetNotifyEvent AfterScroll
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.AfterScroll += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.AfterScroll -= value;
			}
		}
		public event TDataSetNotifyEvent OnCalcFields
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.OnCalcFields += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.OnCalcFields -= value;
			}
		}
		public event TDataSetErrorEvent OnDeleteError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.OnDeleteError += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.OnDeleteError -= value;
			}
		}
		public event TDataSetErrorEvent OnEditError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.OnEditError += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.OnEditError -= value;
			}
		}
		public event TDataSetNotifyEvent OnNewRecord
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.OnNewRecord += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.OnNewRecord -= value;
			}
		}
		public event TDataSetErrorEvent OnPostError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]add
			{
				base.OnPostError += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]remove
			{
				base.OnPostError -= value;
			}
		}
		public TADODataSet(Component AOwner) : base(AOwner)
		{
		}
		/// <summary>
		/// Appends one recordset field per field definition, in definition order. A required field
		/// gets no attributes, and every other field is marked nullable and may-be-null.
		/// </summary>
		private static void AppendFieldDefs(TADODataSet Self)
		{
			for (int I = 0; I < Self.FieldDefs.Count; I++)
			{
				TFieldDef FieldDef = Self.FieldDefs.get_Items(I);
				uint Attributes;
				if (FieldDef.Required)
				{
					Attributes = 0;
				}
				else
				{
					Attributes = (uint)(FieldAttributeEnum.adFldIsNullable | FieldAttributeEnum.adFldMayBeNull);
				}
				TFieldType DataType = FieldDef.DataType;
				if ((DataType == TFieldType.ftBlob) || (DataType == TFieldType.ftMemo) || (DataType == TFieldType.ftWideMemo))
				{
					// Blob and memo fields with size 0 are given int.MaxValue. For example, an
					// ftMemo with Size 0 is appended with size 2147483647. This also writes the
					// new size back into the FieldDef.
					if (FieldDef.Size == 0)
					{
						FieldDef.Size = int.MaxValue;
					}
				}
				Self.Recordset.Fields.Append(FieldDef.Name, ADODB.FieldTypeToADOType(FieldDef.DataType), FieldDef.Size, Attributes);
			}
		}
	}
}
