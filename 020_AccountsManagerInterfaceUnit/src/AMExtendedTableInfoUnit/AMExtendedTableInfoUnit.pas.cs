/*
 * Holds the extra table columns defined by an XML table description, each column with its current
 * value and the value it had when loaded. TAMExtendedTableInfo builds one TAMExtendedFieldInfo per
 * XML field entry and keeps them in an interface list, and it turns that list into SQL text
 * fragments. Each field keeps FValue, the current value, and FDBValue, the loaded value.
 * InitializeExtendedFields fills both from an OleDbDataReader, and SetDBValueAsValue copies
 * FDBValue back into FValue. Writing Value runs SetValue, which first fires the FOnMakeDBOriginal
 * callback and then replaces empty input with a value that depends on the field type. Clone and
 * Assign copy the fields and then bind each copy to the target table's callback.
 */
using AccountsManagerInterfaceUnit;
using AMConstantsUnit;
using AMExtendedTableDescriptionUnit;
using AMExtendedTableInfoUnit.Units;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AMExtendedTableInfoUnit
{
    [TUnitName("AMExtendedTableInfoUnit")]
    public partial class TAMExtendedFieldInfo : IExtendedFieldInfo, IGetInstance, IDisposable
    {
        public TAMExtendedFieldInfo() { }
        /// <summary>
        /// Used as the reader column name in InitializeExtendedFields, and matched
        /// case-insensitively by GetField.
        /// </summary>
        internal string FFieldName;
        /// <summary>
        /// Fired at the start of each SetValue. InitializeExtendedFields sets it to null while
        /// loading, Clone passes it on unchanged, and Assign replaces it with the target table's
        /// callback.
        /// </summary>
        internal TMakeDBOriginalEvent FOnMakeDBOriginal;
        /// <summary>
        /// The loaded or default value. SetValue never writes it, so FValue and FDBValue differ
        /// only after a caller sets a new value. SetDBValueAsValue copies it back into FValue.
        /// </summary>
        internal object FDBValue;
        /// <summary>
        /// Current value. It can be a Null variant when the XML default is the text NULL. It stays
        /// null when the field type is not handled by the constructor's switch.
        /// </summary>
        internal object FValue;
        /// <summary>
        /// Chooses how the constructor casts the XML default and how SetValue fills in empty input.
        /// default(TTableFieldType) is handled as a boolean in both places.
        /// </summary>
        internal TTableFieldType FFieldType;
        /// <summary>
        /// Column definition text. TAMExtendedTableInfo.GetExtendedFieldCreateTableSQL joins these
        /// with commas.
        /// </summary>
        internal string FCreateFieldSQL;
        protected internal bool Disposed_;
        [Browsable(false)]
        public string CreateFieldSQL
        {
            get
            {
                return FCreateFieldSQL;
            }
        }
        /// <summary>
        /// Converts FValue with VarToStr. Any failure is replaced by a new exception that names
        /// this method, and the original exception is not attached.
        /// </summary>
        internal string GetToString()
        {
            string _result = default(string);
            try
            {
                _result = Variants.VarToStr(FValue);
            }
            catch (System.Exception)
            {
                throw new System.Exception("TAMExtendedFieldInfo.GetToString: Cannot convert variant to string!");
            }
            finally
            {
            }
            return _result;
        }
        string IExtendedFieldInfo.GetToString()
        {
            return GetToString();
        }
        [Browsable(false)]
        public string ToString
        {
            get
            {
                return GetToString();
            }
        }
        /// <summary>
        /// Requires the variant type code to be exactly 11, which the error message calls
        /// varBoolean. It does not coerce other values, so an integer 1 throws here instead of
        /// returning true, unlike GetToInteger, which coerces.
        /// </summary>
        internal virtual bool GetToBoolean()
        {
            bool _result = default(bool);
            if (Variants.VarType(FValue) != 11)
            {
                throw new System.Exception("TAMExtendedFieldInfo.GetToBoolean: Variant value is not of type varBoolean!");
            }
            try
            {
                if ((bool)FValue)
                {
                    _result = true;
                }
                else
                {
                    _result = false;
                }
            }
            catch (System.Exception)
            {
                throw new System.Exception("TAMExtendedFieldInfo.GetToBoolean: Cannot convert variant to Boolean!");
            }
            finally
            {
            }
            return _result;
        }
        bool IExtendedFieldInfo.GetToBoolean()
        {
            return GetToBoolean();
        }
        [Browsable(false)]
        public bool ToBoolean
        {
            get
            {
                return GetToBoolean();
            }
        }
        /// <summary>
        /// Coerces FValue with VarAsType and type code 3, so any value the variant library can
        /// convert is accepted. A conversion failure is rethrown with a fixed message.
        /// </summary>
        internal virtual int GetToInteger()
        {
            int _result = default(int);
            try
            {
                _result = (int)Variants.VarAsType(FValue, 3);
            }
            catch (System.Exception)
            {
                throw new System.Exception("TAMExtendedFieldInfo.GetToInteger: Cannot convert variant to Integer!");
            }
            finally
            {
            }
            return _result;
        }
        int IExtendedFieldInfo.GetToInteger()
        {
            return GetToInteger();
        }
        [Browsable(false)]
        public int ToInteger
        {
            get
            {
                return GetToInteger();
            }
        }
        [return: Variant()]
        internal object GetValue()
        {
            return FValue;
        }
        object IExtendedFieldInfo.GetValue()
        {
            return GetValue();
        }
        [Browsable(false)]
        [Variant()]
        public object Value
        {
            [return: Variant()]
            get
            {
                return GetValue();
            }
            [param: Variant()][param: In()]
            set
            {
                SetValue(value);
            }
        }
        /// <summary>
        /// Accepts only type code 7, which the message calls varDate, and type code 23. The helper
        /// gp then picks the conversion for that type.
        /// </summary>
        internal TDateTime GetToDate()
        {
            TDateTime _result = default(TDateTime);
            if ((Variants.VarType(FValue) != 7) && (Variants.VarType(FValue) != 23))
            {
                throw new System.Exception("TAMExtendedFieldInfo.GetToDate: Variant value is not of type varDate!");
            }
            try
            {
                _result = gp(FValue);
            }
            catch (System.Exception)
            {
                throw new System.Exception("TAMExtendedFieldInfo.GetToDate: Cannot convert variant to DateTime!");
            }
            finally
            {
            }
            return _result;
        }
        TDateTime IExtendedFieldInfo.GetToDate()
        {
            return GetToDate();
        }
        [Browsable(false)]
        public TDateTime ToDate
        {
            get
            {
                return GetToDate();
            }
        }
        /// <summary>
        /// There is no type check and no exception wrapping here. Any error from VarAsType with
        /// code 6 reaches the caller unchanged, unlike the ToString and ToInteger getters.
        /// </summary>
        internal virtual Currency GetToCurrency()
        {
            return (Currency)Variants.VarAsType(FValue, 6);
        }
        Currency IExtendedFieldInfo.GetToCurrency()
        {
            return GetToCurrency();
        }
        [Browsable(false)]
        public Currency ToCurrency
        {
            get
            {
                return GetToCurrency();
            }
        }
        /// <summary>
        /// Like GetToCurrency, this uses VarAsType with code 5 and passes conversion errors through
        /// unchanged.
        /// </summary>
        internal virtual double GetToDouble()
        {
            return (double)Variants.VarAsType(FValue, 5);
        }
        double IExtendedFieldInfo.GetToDouble()
        {
            return GetToDouble();
        }
        [Browsable(false)]
        public double ToDouble
        {
            get
            {
                return GetToDouble();
            }
        }
        internal string GetFieldName()
        {
            return FFieldName;
        }
        string IExtendedFieldInfo.GetFieldName()
        {
            return GetFieldName();
        }
        [Browsable(false)]
        public string FieldName
        {
            get
            {
                return GetFieldName();
            }
        }
        /// <summary>
        /// Fires the callback before anything changes, so a listener still sees the old FValue.
        /// Empty input is then replaced by a value that depends on the field type. A value of type
        /// code 8 is trimmed. FDBValue is left untouched.
        /// </summary>
        internal virtual void SetValue([Variant()][In()] object Value)
        {
            // The callback fires even if the new value equals the old one.
            // InitializeExtendedFields sets it to null for that reason while it loads a row.
            if (FOnMakeDBOriginal != null)
            {
                FOnMakeDBOriginal();
            }
            object V = Value;
            // Null, Clear and Empty variants all count as "no value". Each is replaced with a
            // typed placeholder instead of being stored as is.
            if (((Variants.VarIsNull(Value)) || (Variants.VarIsClear(Value))) || (Variants.VarIsEmpty(Value)))
            {
                if (((FFieldType == TTableFieldType.ftText) || (FFieldType == TTableFieldType.ftMemo)))
                {
                    V = SysUtils.EmptyStr;
                }
                else
                {
                    // The default field type gets false, which matches the boolean cast the XML
                    // constructor uses for this type.
                    if (FFieldType == default(TTableFieldType))
                    {
                        V = false;
                    }
                    else
                    {
                        // Every type other than text, memo and the default type gets a zero stored
                        // as an sbyte.
                        V = ((sbyte)0);
                    }
                }
            }
            // Code 8 is the type the XML constructor casts ftText and ftMemo defaults to. Values
            // of that type are stored trimmed. If the conversion throws, the exception is
            // swallowed and V is kept as it was.
            if (Variants.VarIsType(V, 8))
            {
                try
                {
                    V = SysUtils.Trim(Variants.VarToStr(V));
                }
                catch (System.Exception)
                {
                }
                finally
                {
                }
            }
            FValue = V;
        }
        void IExtendedFieldInfo.SetValue(object Value)
        {
            SetValue(Value);
        }
        /// <summary>
        /// Returns the object itself, so code that holds only an interface can cast back to the
        /// class. TAMExtendedTableInfo does this to reach FDBValue and FOnMakeDBOriginal.
        /// </summary>
        internal object GetInstance()
        {
            return this;
        }
        object IGetInstance.GetInstance()
        {
            return GetInstance();
        }
        internal TTableFieldType GetFieldType()
        {
            return FFieldType;
        }
        TTableFieldType IExtendedFieldInfo.GetFieldType()
        {
            return GetFieldType();
        }
        /// <summary>
        /// Builds a field from an XML entry. It writes FValue directly instead of calling SetValue,
        /// so no callback fires and no trimming or empty-value replacement happens.
        /// </summary>
        public TAMExtendedFieldInfo(IXMLTable_fieldType FieldInfo, TMakeDBOriginalEvent aOnMakeDBOriginal)
            : this()
        {
            FFieldName = FieldInfo.Table_field_name;
            FFieldType = AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit.GetFieldTypeFromText(FieldInfo.Table_field_datatype);
            FCreateFieldSQL = FieldInfo.Table_field_sql;
            // String.Compare is case-sensitive, so "null" in lower case does not match. It goes on
            // to the typed cast below.
            if (0 == System.String.Compare(FieldInfo.Table_field_defaultvalue, "NULL"))
            {
                FValue = Variants.Null();
            }
            else
            {
                if (FFieldType == default(TTableFieldType))
                {
                    // VarCast writes into FValue by reference, using the same code 11 that
                    // GetToBoolean requires.
                    Variants.VarCast(ref FValue, FieldInfo.Table_field_defaultvalue, 11);
                }
                else
                {
                    // Several types share a cast code. ftBit and ftByte use 17; ftTinyInt,
                    // ftSmallInt and ftInteger use 3; ftReal and ftFloat use 5. A default string
                    // that cannot be converted makes VarAsType throw out of the constructor.
                    switch (FFieldType)
                    {
                        case TTableFieldType.ftBit:
                            FValue = Variants.VarAsType(FieldInfo.Table_field_defaultvalue, 17);
                            break;
                        case TTableFieldType.ftByte:
                            FValue = Variants.VarAsType(FieldInfo.Table_field_defaultvalue, 17);
                            break;
                        case TTableFieldType.ftTinyInt:
                            FValue = Variants.VarAsType(FieldInfo.Table_field_defaultvalue, 3);
                            break;
                        case TTableFieldType.ftMoney:
                            FValue = Variants.VarAsType(FieldInfo.Table_field_defaultvalue, 6);
                            break;
                        case TTableFieldType.ftDateTime:
                            FValue = Variants.VarAsType(FieldInfo.Table_field_defaultvalue, 7);
                            break;
                        case TTableFieldType.ftReal:
                            FValue = Variants.VarAsType(FieldInfo.Table_field_defaultvalue, 5);
                            break;
                        case TTableFieldType.ftFloat:
                            FValue = Variants.VarAsType(FieldInfo.Table_field_defaultvalue, 5);
                            break;
                        case TTableFieldType.ftSmallInt:
                            FValue = Variants.VarAsType(FieldInfo.Table_field_defaultvalue, 3);
                            break;
                        case TTableFieldType.ftInteger:
                            FValue = Variants.VarAsType(FieldInfo.Table_field_defaultvalue, 3);
                            break;
                        case TTableFieldType.ftText:
                            FValue = Variants.VarAsType(FieldInfo.Table_field_defaultvalue, 8);
                            break;
                        case TTableFieldType.ftMemo:
                            FValue = Variants.VarAsType(FieldInfo.Table_field_defaultvalue, 8);
                            break;
                        // Types without a case leave FValue unassigned, so it stays null.
                        default:
                            break;
                    }
                }
            }
            // A new field starts with FDBValue equal to FValue, so it counts as unchanged.
            FDBValue = FValue;
            // The callback is assigned last. Nothing earlier in the constructor calls SetValue, so
            // it is never fired during construction.
            FOnMakeDBOriginal = aOnMakeDBOriginal;
        }
        /// <summary>
        /// Stores Value as given, with no normalization, and records it as the loaded value too.
        /// Clone uses this constructor.
        /// </summary>
        public TAMExtendedFieldInfo([In()] string FieldName, [In()][Variant()] object Value, TTableFieldType FieldType, [In()] string CreateFieldSQL, TMakeDBOriginalEvent aOnMakeDBOriginal)
            : this()
        {
            FFieldName = FieldName;
            FValue = Value;
            FDBValue = FValue;
            FFieldType = FieldType;
            FCreateFieldSQL = CreateFieldSQL;
            FOnMakeDBOriginal = aOnMakeDBOriginal;
        }
        /// <summary>
        /// Only sets the flag. Nothing else is released.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Goes through the direct-storing constructor so the value is not normalized again. It
        /// then overwrites FDBValue with the source's, so a clone of a changed field still records
        /// that change. The callback is copied; TAMExtendedTableInfo.Assign replaces it afterwards.
        /// </summary>
        public IExtendedFieldInfo Clone()
        {
            IExtendedFieldInfo _result = default(IExtendedFieldInfo);
            TAMExtendedFieldInfo t = new TAMExtendedFieldInfo(FFieldName, FValue, FFieldType, CreateFieldSQL, FOnMakeDBOriginal);
            t.FDBValue = FDBValue;
            _result = t;
            return _result;
        }
        /// <summary>
        /// Chooses the conversion by variant type code. Code 8 goes through DateTime.Parse with the
        /// current culture, code 7 is cast directly, and code 23 goes through Convert.ToDateTime.
        /// Any other code throws.
        /// </summary>
        private static TDateTime gp([In()][Variant()] object V)
        {
            TDateTime result = default(TDateTime);
            if (Variants.VarType(V) == 8)
            {
                result = (TDateTime)System.DateTime.Parse(((String)(V)));
            }
            else
            {
                if (Variants.VarType(V) == 7)
                {
                    result = ((TDateTime)(V));
                }
                else
                {
                    if (Variants.VarType(V) == 23)
                    {
                        result = (TDateTime)System.Convert.ToDateTime(V);
                    }
                    else
                    {
                        throw new System.Exception("Invalid variant conversion");
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// This member and the ones after it up to Dispatch forward to TObjectHelper, passing this
        /// instance or the given metaclass.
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
        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Runs the class constructor of the AMExtendedTableInfoUnit.Units type before this class
        /// is first used. GetFieldTypeFromText and GetTextFromFieldType are static members of that
        /// type.
        /// </summary>
        static TAMExtendedFieldInfo()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit).TypeHandle);
        }
    }
    [TUnitName("AMExtendedTableInfoUnit")]
    public partial class TAMExtendedTableInfo : IAMExtendedTableInfo, IGetInstance, IDisposable
    {
        public TAMExtendedTableInfo() { }
        /// <summary>
        /// Created lazily, and null when the table has no fields. GetCount returns 0 in that case,
        /// the loops skip, and GetField throws. The indexer does not check for null.
        /// </summary>
        internal IInterfaceList FList;
        internal string FTableName;
        /// <summary>
        /// Passed to each field when the table is built from XML, and rebound onto every copied
        /// field in Assign.
        /// </summary>
        internal TMakeDBOriginalEvent FOnMakeDBOriginal;
        protected internal bool Disposed_;
        /// <summary>
        /// Creates the list only when none exists, so calling it again keeps the entries already
        /// added.
        /// </summary>
        internal void InitList()
        {
            if (FList == null)
            {
                FList = new TInterfaceList();
            }
        }
        internal string GetTableName()
        {
            return FTableName;
        }
        string IAMExtendedTableInfo.GetTableName()
        {
            return GetTableName();
        }
        /// <summary>
        /// Loads one reader row into the fields. For each field it saves the callback and sets it
        /// to null so SetValue stays silent. It then assigns the column with the field's name, and
        /// copies the result into FDBValue so the loaded row counts as unchanged. A null reader or
        /// a null list does nothing.
        /// </summary>
        internal void InitializeExtendedFields([Optional()][DefaultParameterValue(null)] OleDbDataReader Reader)
        {
            int Index = 0;
            TAMExtendedFieldInfo FieldInfo = default(TAMExtendedFieldInfo);
            TMakeDBOriginalEvent T = default(TMakeDBOriginalEvent);
            if ((Reader != null) && (FList != null))
            {
                for (Index = 0; Index <= FList.GetCount() - 1; Index++)
                {
                    FieldInfo = (TAMExtendedFieldInfo)((IGetInstance)(FList.Get(Index))).GetInstance();
                    T = FieldInfo.FOnMakeDBOriginal;
                    FieldInfo.FOnMakeDBOriginal = null;
                    try
                    {
                        // This goes through SetValue, so the reader value is stored after the same
                        // empty-value replacement and trimming that FDBValue then receives. A
                        // missing column makes the reader's indexer throw.
                        FieldInfo.Value = Reader[FieldInfo.FieldName];
                        FieldInfo.FDBValue = FieldInfo.Value;
                    }
                    finally
                    {
                        // The finally block puts the callback back even when reading the column
                        // throws, so a failed load does not leave the field without its callback.
                        FieldInfo.FOnMakeDBOriginal = T;
                    }
                }
            }
        }
        void IAMExtendedTableInfo.InitializeExtendedFields(OleDbDataReader Reader)
        {
            InitializeExtendedFields(Reader);
        }
        /// <summary>
        /// A linear scan using AnsiSameText, so "Amount" matches "AMOUNT". The first match wins. If
        /// nothing matches, or the list is null, it throws a message naming both the field and the
        /// table.
        /// </summary>
        internal IExtendedFieldInfo GetField([In()] string FieldName)
        {
            int Index = 0;
            IExtendedFieldInfo _result = default(IExtendedFieldInfo);
            if (FList != null)
            {
                for (Index = 0; Index <= FList.GetCount() - 1; Index++)
                {
                    if (SysUtils.AnsiSameText(this[Index].FieldName, FieldName))
                    {
                        _result = this[Index];

                        return _result;
                    }
                }
            }
            throw new System.Exception(((((("TAMExtendedTableInfo.GetField: Field with fieldname = " + FieldName) + " in table ") + FTableName) + " cannot be found!")));
        }
        IExtendedFieldInfo IAMExtendedTableInfo.GetField(string FieldName)
        {
            return GetField(FieldName);
        }
        /// <summary>
        /// Replaces this table's fields with clones of the source's fields. Each clone is rebound
        /// to this table's callback instead of the source's. FTableName is not copied. If the
        /// source has no list, this table's list becomes null as well.
        /// </summary>
        internal void Assign(IAMExtendedTableInfo Source)
        {
            int Index = 0;
            IExtendedFieldInfo AxInfo = default(IExtendedFieldInfo);
            // Source must expose a TAMExtendedTableInfo through IGetInstance, or the cast throws.
            TAMExtendedTableInfo TheSource = ((TAMExtendedTableInfo)(((IGetInstance)(Source)).GetInstance()));
            TAMExtendedFieldInfo Info = default(TAMExtendedFieldInfo);
            if (TheSource.FList != null)
            {
                if (FList != null)
                {
                    // An existing list is cleared rather than replaced, so any other holder of
                    // this list sees the new contents.
                    FList.Clear();
                }
                else
                {
                    InitList();
                }

                for (Index = 0; Index <= TheSource.FList.GetCount() - 1; Index++)
                {
                    AxInfo = TheSource[Index].Clone();
                    Info = ((TAMExtendedFieldInfo)(((IGetInstance)(AxInfo)).GetInstance()));
                    Info.FOnMakeDBOriginal = FOnMakeDBOriginal;
                    FList.Add(AxInfo);
                }
            }
            else
            {
                FList = null;
            }
        }
        void IAMExtendedTableInfo.Assign(IAMExtendedTableInfo Source)
        {
            Assign(Source);
        }
        internal object GetInstance()
        {
            return this;
        }
        object IGetInstance.GetInstance()
        {
            return GetInstance();
        }
        /// <summary>
        /// There is no null or range check. Valid indexes run from 0 to GetCount() - 1, and the
        /// stored interface is cast back to the concrete field class.
        /// </summary>
        internal TAMExtendedFieldInfo GetExtendedFieldInfo([In()] int Index)
        {
            return ((TAMExtendedFieldInfo)(((IGetInstance)(FList.Get(Index))).GetInstance()));
        }
        TAMExtendedFieldInfo IAMExtendedTableInfo.GetExtendedFieldInfo(int Index)
        {
            return GetExtendedFieldInfo(Index);
        }
        [IndexerName("ExtendedFieldInfo")]
        [Browsable(false)]
        public TAMExtendedFieldInfo this[[In()] int Index]
        {
            get
            {
                return GetExtendedFieldInfo(Index);
            }
        }
        /// <summary>
        /// Returns 0 instead of throwing when no list has been created.
        /// </summary>
        internal int GetCount()
        {
            int _result = default(int);
            if (FList != null)
            {
                _result = FList.GetCount();
            }
            else
            {
                _result = 0;
            }
            return _result;
        }
        int IAMExtendedTableInfo.GetCount()
        {
            return GetCount();
        }
        /// <summary>
        /// Creates no list. FList stays null until fields are added by the XML constructor or by
        /// Assign.
        /// </summary>
        public TAMExtendedTableInfo([In()] string TableName, TMakeDBOriginalEvent aOnMakeDBOriginal)
            : this()
        {
            FTableName = TableName;
            FOnMakeDBOriginal = aOnMakeDBOriginal;
        }
        /// <summary>
        /// The list is created only when the XML lists at least one field, so an empty XML table
        /// leaves FList null. Every field gets the same callback as the table.
        /// </summary>
        public TAMExtendedTableInfo([In()] IXMLTableType XMLTable, TMakeDBOriginalEvent aOnMakeDBOriginal)
            : this(XMLTable.Tablename, aOnMakeDBOriginal)
        {
            int Index = 0;
            if (XMLTable.Table_field_list.GetCount() > 0)
            {
                InitList();
            }
            for (Index = 0; Index <= XMLTable.Table_field_list.GetCount() - 1; Index++)
            {
                FList.Add(new TAMExtendedFieldInfo(XMLTable.Table_field_list[Index], aOnMakeDBOriginal));
            }
        }
        /// <summary>
        /// Drops the list reference and sets the flag. The fields themselves are not disposed here.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList = null;
                Disposed_ = true;
            }
        }
        /// <summary>
        /// Creates a table with the same name and the given callback. Assign then copies the fields
        /// and binds them to that callback instead of this table's callback.
        /// </summary>
        public TAMExtendedTableInfo Clone(TMakeDBOriginalEvent aOnMakeDBOriginal)
        {
            TAMExtendedTableInfo _result = default(TAMExtendedTableInfo);
            _result = new TAMExtendedTableInfo(FTableName, aOnMakeDBOriginal);
            _result.Assign(this);
            return _result;
        }
        /// <summary>
        /// Reverts every field to its loaded value by writing FValue directly. The callback is not
        /// fired and no normalization takes place.
        /// </summary>
        public void SetDBValueAsValue()
        {
            int Index = 0;
            TAMExtendedFieldInfo FieldInfo = default(TAMExtendedFieldInfo);
            if (FList != null)
            {
                for (Index = 0; Index <= FList.GetCount() - 1; Index++)
                {
                    FieldInfo = (TAMExtendedFieldInfo)((IGetInstance)(FList.Get(Index))).GetInstance();
                    FieldInfo.FValue = FieldInfo.FDBValue;
                }
            }
        }
        /// <summary>
        /// Each definition is prefixed with ", ", including the first, so the result can follow
        /// existing column definitions. Fields with "A int" and "B bit" give ", A int, B bit". An
        /// empty or null list gives "".
        /// </summary>
        public string GetExtendedFieldCreateTableSQL()
        {
            int Index = 0;
            string _result = "";
            if (FList != null)
            {
                for (Index = 0; Index <= FList.GetCount() - 1; Index++)
                {
                    _result = ((_result + ", ") + this[Index].CreateFieldSQL);
                }
            }
            return _result;
        }
        /// <summary>
        /// Appends to the four strings the caller passes in without resetting them. Each item is
        /// prefixed with ", " and each parameter is the field name with an "A" in front. For a
        /// field named Total whose type text is T, this appends ", Total= ATotal " to UpdateValues,
        /// ", Total" to FieldNames, ", ATotal" to ValueNames and ", ATotal T " to ParameterNames.
        /// </summary>
        public void GetExtendedSPSQL(ref string ParameterNames, ref string FieldNames, ref string ValueNames, ref string UpdateValues)
        {
            int Index = 0;
            TAMExtendedFieldInfo A = default(TAMExtendedFieldInfo);
            if (FList != null)
            {
                for (Index = 0; Index <= FList.GetCount() - 1; Index++)
                {
                    A = this[Index];
                    UpdateValues = (((((UpdateValues + ", ") + A.FieldName) + "= A") + A.FieldName) + " ");
                    FieldNames = ((FieldNames + ", ") + A.FieldName);
                    ValueNames = ((ValueNames + ", A") + A.FieldName);
                    ParameterNames = ((((((ParameterNames + ", A") + A.FieldName) + " ") + AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit.GetTextFromFieldType(A.FFieldType)) + " "));
                }
            }
        }
        /// <summary>
        /// Joins the type texts with "," and no leading separator. The comma is added only once the
        /// result is non-empty, so type texts X and Y give "X,Y".
        /// </summary>
        public string GetExtendedSPParams()
        {
            int Index = 0;
            string _result = "";
            if (FList != null)
            {
                for (Index = 0; Index <= FList.GetCount() - 1; Index++)
                {
                    if (System.String.Compare(_result, "") != 0)
                    {
                        _result = ((_result + ",") + AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit.GetTextFromFieldType(this[Index].FFieldType));
                    }
                    else
                    {
                        _result = AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit.GetTextFromFieldType(this[Index].FFieldType);
                    }
                }
            }
            return _result;
        }
        /// <summary>
        /// Casts any interface backed by this class back to it. Any other implementation makes the
        /// cast throw.
        /// </summary>
        public static TAMExtendedTableInfo GetInstance(IAMExtendedTableInfo Info)
        {
            return ((TAMExtendedTableInfo)(((IGetInstance)(Info)).GetInstance()));
        }
        /// <summary>
        /// This member and the ones after it up to Dispatch forward to TObjectHelper, passing this
        /// instance or the given metaclass.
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
        [TMethod(4u)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethod(4u)]
        public static bool ClassNameIs(MetaClass Self, [In()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethod(4u)]
        public static System.Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethod(4u)]
        public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethod(4u)]
        public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        public object FieldAddress([In()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        /// <summary>
        /// Runs the class constructor of the helper unit type before this class is first used,
        /// because GetFieldTypeFromText and GetTextFromFieldType live there.
        /// </summary>
        static TAMExtendedTableInfo()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AMExtendedTableInfoUnit.Units.AMExtendedTableInfoUnit).TypeHandle);
        }
    }
}
