/*
 * Stores one person's role in a company together with the list of competence entries attached to
 * that role. TTiCompanyRole holds plain numeric, date and text fields and owns a
 * TTiClientOfficialRoleList: it creates the list in its constructor, frees it in Dispose and
 * replaces it with a deep copy in Assign. TTiClientOfficialRoleList wraps a VCL TObjectList of
 * TTiClientOfficialRole items. Its Copy, CopyMatching and CopyNamed methods each build a new list
 * of cloned items, while both GetFirst overloads return an instance that the list still holds.
 * TTiClientOfficialRole maps a numeric type id to TClientOfficialType and turns that type into
 * text, either through a name table or through a fixed switch.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;

namespace TiCompanyRoleUnit
{
    using TObject = Borland.Delphi.TObject;

    // объект для хранения информации о
    // роли визитёра в конкретной компании
    // помошь заполнения формы tiCompanyRole
    [TUnitNameAttribute("TiCompanyRoleUnit")]
	public partial class TTiCompanyRole : System.IDisposable
	{
        // тип роли в компании
        // из системного справочника
        public int Election_status_id;
        public int Company_role_type_id;

        /// <summary>
        /// This is an integer flag. The constructor sets it and the four Is_* fields below to 1,
        /// not 0, while the count and id fields start at 0.
        /// </summary>
        public int Is_contact_person;

        // количество голосов
        public int Votes;

        // признак есть ли роль
        public int Is_chairman;
        public int Is_signature_holder;
        public int Is_serviceable_person;
        public int Is_Worker_Representative;

        // количество голосов обычных и привилегированных
        public int B_shares;
        public int A_shares;

        public int Auditor_Type_Id;
        public int President_type_id;

        // даты вступления должности,
        // окончания аудитора,
        // выбора на роль
        public Borland.Delphi.TDateTime Auditor_stop_date;
        /// <summary>
        /// All three dates start as TDateTime 0 in the constructor, and Assign copies them
        /// unchanged.
        /// </summary>
        public Borland.Delphi.TDateTime Auditor_start_date;
        public Borland.Delphi.TDateTime Election_date;

        // роль необычного типа
        public string Company_role_description;
        
        // id визитёра
        public string Role_person_id;

        public string Role_person_fullname;

        // информация из «Виды компетенции»
        public TiCompanyRoleUnit.TTiClientOfficialRoleList ClientOfficialRoleList;

        /// <summary>
        /// Guards Dispose so that the competence list is freed at most once, however often Dispose
        /// is called.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Each new role starts with its own empty competence list, so callers can add entries
        /// right away. Assign later swaps this list for a copy, or for null.
        /// </summary>
        public TTiCompanyRole()
        {
            Election_status_id = 0;
            Company_role_type_id = 0;
            Is_contact_person = 1;
            Votes = 0;
            Is_chairman = 1;
            Is_signature_holder = 1;
            Is_serviceable_person = 1;
            Is_Worker_Representative = 1;
            B_shares = 0;
            A_shares = 0;
            Auditor_Type_Id = 0;
            President_type_id = 0;
            Auditor_stop_date = (Borland.Delphi.TDateTime)(0);
            Auditor_start_date = (Borland.Delphi.TDateTime)(0);
            Election_date = (Borland.Delphi.TDateTime)(0);
            Company_role_description = "";
            Role_person_id = "";
            Role_person_fullname = "";

            ClientOfficialRoleList = new TiCompanyRoleUnit.TTiClientOfficialRoleList();
        }

        /// <summary>
        /// Dispose frees the list but does not set the field to null, so the role should not be
        /// used afterwards.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // The field is null after Assign from a role that had no list, and this check
                // covers that case.
                if (ClientOfficialRoleList != null)
                {
                    ClientOfficialRoleList.Free();
                }

                Disposed_ = true;
            }
        }

        // копирование параметров роли
        public void Assign(TiCompanyRoleUnit.TTiCompanyRole CompanyRole)
        {
            // All plain fields are overwritten from CompanyRole. The competence list is handled
            // separately.
            Election_status_id = CompanyRole.Election_status_id;
            Company_role_type_id = CompanyRole.Company_role_type_id;
            Is_contact_person = CompanyRole.Is_contact_person;
            Votes = CompanyRole.Votes;
            Is_chairman = CompanyRole.Is_chairman;
            Is_signature_holder = CompanyRole.Is_signature_holder;
            Is_serviceable_person = CompanyRole.Is_serviceable_person;
            Is_Worker_Representative = CompanyRole.Is_Worker_Representative;

            B_shares = CompanyRole.B_shares;
            A_shares = CompanyRole.A_shares;

            Auditor_Type_Id = CompanyRole.Auditor_Type_Id;
            President_type_id = CompanyRole.President_type_id;

            Auditor_stop_date = CompanyRole.Auditor_stop_date;
            Auditor_start_date = CompanyRole.Auditor_start_date;
            Election_date = CompanyRole.Election_date;

            Company_role_description = CompanyRole.Company_role_description;
            // A null CompanyRole throws on the first field read.
            Role_person_id = CompanyRole.Role_person_id;
            Role_person_fullname = CompanyRole.Role_person_fullname;

            // копирование списка видов компетенций роли
            object obj = ClientOfficialRoleList;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj);
            ClientOfficialRoleList = obj as TiCompanyRoleUnit.TTiClientOfficialRoleList;
            // Copy clones every entry, so the two roles never share list items. If the source has
            // no list, this role is left with none. The own list is freed before the source's list
            // is read, so assigning a role to itself leaves ClientOfficialRoleList null.
            if (CompanyRole.ClientOfficialRoleList != null)
                ClientOfficialRoleList = CompanyRole.ClientOfficialRoleList.Copy();
        }
        /// <summary>
        /// Free and the members below mirror Delphi TObject methods. Each one forwards to
        /// TObjectHelper: the instance members pass this, and the static ones pass their Self
        /// argument.
        /// </summary>
        public void Free() { Borland.Delphi.TObjectHelper.Free(this); }

        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        public static string ClassName(ai Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(ai Self, string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(ai Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(ai Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(ai Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(ai Self, string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(ai Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the class constructor of TiCompanyRoleUnit.Units.TiCompanyRoleUnit to run before
        /// this type is used, so that unit-level statics are set up first.
        /// </summary>
        static TTiCompanyRole()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TiCompanyRoleUnit.Units.TiCompanyRoleUnit).TypeHandle);
        }
    }

    // коллекция видов компетенции роли
    // помощь заполнения формы tiCompanyRole
    [TUnitNameAttribute("TiCompanyRoleUnit")]
	public partial class TTiClientOfficialRoleList : System.IDisposable
	{
        // внутренняя реализация
        internal Borland.Vcl.TObjectList FList;

        /// <summary>
        /// Guards Dispose so the backing FList is freed at most once.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// The as-cast returns null both for a null slot and for an object of another type. That is
        /// why every loop below checks each entry for null.
        /// </summary>
        internal TTiClientOfficialRole GetItem(int I)
        {
            object obj = FList.get_Items(I);
            return obj as TTiClientOfficialRole;
        }

        internal int GetCount()
        {
            return FList.Count;
        }
        
        /// <summary>
        /// Every instance gets its own backing list here. Code that uses FList relies on it not
        /// being null.
        /// </summary>
        public TTiClientOfficialRoleList()
          { FList = new Borland.Vcl.TObjectList(); }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();

                Disposed_ = true;
            }
        }
        
        // добавление нового вида компетенции в коллекцию
        public void Add(TiCompanyRoleUnit.TTiClientOfficialRole Item)
        {
            // No type check and no duplicate check are made, and null is accepted; Copy relies on
            // this to keep null slots in place.
            FList.Add(Item);
        }
        
        // удаление вида компетенции из коллекции
        public void Remove(TiCompanyRoleUnit.TTiClientOfficialRole Item)
        {
            // Removes the entry that matches Item in the backing list; when Item is not present,
            // the list is left unchanged.
            FList.Remove(Item);
        }

        // очищение коллекции
        public void Clear()
        {
            FList.Clear();
        }

        // возвращает новый объект-коллекцию с видами компетенций одного типа
        public TiCompanyRoleUnit.TTiClientOfficialRoleList CopyMatching(TiCompanyRoleUnit.TClientOfficialType ClientOfficialType)
        {
            TiCompanyRoleUnit.TTiClientOfficialRole ClientOfficialRole;
            int __stop_6, I;

            TiCompanyRoleUnit.TTiClientOfficialRoleList Result = new TiCompanyRoleUnit.TTiClientOfficialRoleList();

            {
                // Count is read once, before the loop, which visits indexes 0 to Count-1. When
                // Count is 0, __stop_6 is -1, the guard fails and an empty list is returned. For
                // example, entries [A of type X, null, B of type Y, C of type X] with argument X
                // give a new list holding clones of A and C. The caller owns that list, and this
                // list is not changed.
                __stop_6 = Count - 1;
                I = 0;
                if (__stop_6 >= I)
                    do {
                        ClientOfficialRole = this[I];

                        if (ClientOfficialRole != null)
                            if (ClientOfficialRole.ClientOfficialType == ClientOfficialType)
                                // копируем
                                Result.Add(new TiCompanyRoleUnit.TTiClientOfficialRole(ClientOfficialRole));
                        I = I + 1;

                    } while (!(I == (__stop_6 + 1)));
            }

            return Result;
        }

        // возвращает новый объект-коллекцию с видами компетенций, у которых задано имя типа
        public TiCompanyRoleUnit.TTiClientOfficialRoleList CopyNamed()
        {
            TiCompanyRoleUnit.TTiClientOfficialRole ClientOfficialRole;
            int __stop_7, I;

            TiCompanyRoleUnit.TTiClientOfficialRoleList Result = new TiCompanyRoleUnit.TTiClientOfficialRoleList();

            {
                // An entry is kept when comparing its CustomTypeName with EmptyStr gives a nonzero
                // result. Null slots are skipped, so the result can be shorter than this list and
                // has no gaps.
                __stop_7 = Count - 1;
                I = 0;
                if (__stop_7 >= I)
                    do {
                        ClientOfficialRole = this[I];

                        if (ClientOfficialRole != null)
                            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ClientOfficialRole.CustomTypeName, Borland.Vcl.Units.SysUtils.EmptyStr) != 0)
                                // копируем
                                Result.Add(new TiCompanyRoleUnit.TTiClientOfficialRole(ClientOfficialRole));
                        I = I + 1;

                    } while (!(I == (__stop_7 + 1)));
            }

            return Result;
        }

        // возвращает новый объект-коллекцию с копиями всех видов компетенций
        public TiCompanyRoleUnit.TTiClientOfficialRoleList Copy()
        {
            TiCompanyRoleUnit.TTiClientOfficialRole ClientOfficialRole;
            int __stop_8, I;

            TiCompanyRoleUnit.TTiClientOfficialRoleList Result = new TiCompanyRoleUnit.TTiClientOfficialRoleList();

            {
                // Unlike the two filters, this method keeps null slots as null. The result
                // therefore has the same Count, and each index lines up with this list: [A, null,
                // B] gives [clone of A, null, clone of B].
                __stop_8 = Count - 1;
                I = 0;
                if (__stop_8 >= I)
                    do {
                        ClientOfficialRole = this[I];

                        if (ClientOfficialRole != null)
                            // копируем
                            Result.Add(new TiCompanyRoleUnit.TTiClientOfficialRole(ClientOfficialRole));
                        else
                            // копируем
                            Result.Add(null);

                        I = I + 1;

                    } while (!(I == (__stop_8 + 1)));
            }

            return Result;
        }

        // получить первый вид компетенции заданного типа
        public TiCompanyRoleUnit.TTiClientOfficialRole GetFirst(TiCompanyRoleUnit.TClientOfficialType ClientOfficialType)
        {
            TiCompanyRoleUnit.TTiClientOfficialRole ClientOfficialRole;
            int __stop_9, I;

            TiCompanyRoleUnit.TTiClientOfficialRole Result = null;

            {
                // Returns the list's own instance, not a clone, so changes made through it show in
                // the list. The result is null when the list is empty or no non-null entry has the
                // type. The break leaves the do-while at the first match.
                __stop_9 = Count - 1;
                I = 0;
                if (__stop_9 >= I)
                    do {
                        ClientOfficialRole = this[I];

                        if (ClientOfficialRole != null)
                            if (ClientOfficialRole.ClientOfficialType == ClientOfficialType) {
                                Result = ClientOfficialRole;
                                break;
                            }
                        I = I + 1;

                    } while (!(I == (__stop_9 + 1)));
            }

            return Result;
        }

        // возвращает первый вид компетенции с заданным именем типа
        public TiCompanyRoleUnit.TTiClientOfficialRole GetFirst(string CustomTypeName)
        {
            TiCompanyRoleUnit.TTiClientOfficialRole ClientOfficialRole;
            int __stop_10, I;

            TiCompanyRoleUnit.TTiClientOfficialRole Result = null;
            // The argument is uppercased once, outside the loop, and each entry's name is
            // uppercased inside it. A search for "abc" therefore finds an entry named "ABC", and
            // the list's own instance is returned.
            string iCustomTypeName = Borland.Vcl.Units.SysUtils.UpperCase(CustomTypeName);

            {
                __stop_10 = Count - 1;
                I = 0;
                if (__stop_10 >= I)
                    do {
                        ClientOfficialRole = this[I];

                        if (ClientOfficialRole != null)
                            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.UpperCase(ClientOfficialRole.CustomTypeName), iCustomTypeName) == 0) {
                                Result = ClientOfficialRole;
                                break;
                            }
                        I = I + 1;

                    } while (!(I == (__stop_10 + 1)));
            }

            return Result;
        }
        
        /// <summary>
        /// IndexerName gives the compiled indexer property the name Items instead of the default
        /// Item. Reads go through GetItem, so a null slot, or one holding another type, comes back
        /// as null.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [BrowsableAttribute(false)]
        public TiCompanyRoleUnit.TTiClientOfficialRole this[System.Int32 I]
            { get { return GetItem(I); } }

        /// <summary>
        /// Reflects the backing list directly, so null slots are counted too.
        /// </summary>
        [BrowsableAttribute(false)]
        public System.Int32 Count
            { get { return GetCount(); } }
        public void Free() { Borland.Delphi.TObjectHelper.Free(this); }
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        public static string ClassName(aj Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(aj Self, string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(aj Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(aj Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(aj Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(aj Self, string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(aj Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the unit class constructor first, as the other types in this unit do.
        /// </summary>
        static TTiClientOfficialRoleList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TiCompanyRoleUnit.Units.TiCompanyRoleUnit).TypeHandle);
        }
    }

    // объект с информацией о виде компетенции роли визитёра в компании
	// помошь заполнения формы tiCompanyRole
    [TUnitNameAttribute("TiCompanyRoleUnit")]
	public partial class TTiClientOfficialRole
	{
        // внутренни поля класса

        internal TiCompanyRoleUnit.TClientOfficialType FClientOfficialType;
        /// <summary>
        /// Backing fields for the properties below. The setters store values without any checks.
        /// </summary>
        internal string FCustomTypeName;
        internal Borland.Delphi.TDateTime FFromDate;
        internal Borland.Delphi.TDateTime FToDate;

        // конструкторы
        public TTiClientOfficialRole()
        {
            // A fresh entry has type cot_Unknown, an empty custom name and both dates at TDateTime
            // 0.
            FClientOfficialType = TiCompanyRoleUnit.TClientOfficialType.cot_Unknown;
            FCustomTypeName = Borland.Vcl.Units.SysUtils.EmptyStr;
            FFromDate = (Borland.Delphi.TDateTime)(0);
            FToDate = (Borland.Delphi.TDateTime)(0);
        }

        /// <summary>
        /// Copy constructor used by the list's Copy and filter methods. A null Role throws on the
        /// first property read.
        /// </summary>
        public TTiClientOfficialRole(TiCompanyRoleUnit.TTiClientOfficialRole Role)
        {
            FClientOfficialType = Role.ClientOfficialType;
            FCustomTypeName = Role.CustomTypeName;
            FFromDate = Role.FromDate;
            FToDate = Role.ToDate;
        }

        public TTiClientOfficialRole(int AClientOfficialTypeId, string ACustomTypeName, Borland.Delphi.TDateTime AFromDate, Borland.Delphi.TDateTime AToDate)
        {
            // Ids above 89 fall back to cot_Unknown. Ids of 89 and below, negatives included, are
            // cast straight to the enum: 90 gives cot_Unknown, while 3 gives
            // (TClientOfficialType)3. No check is made that a cast value names a defined member.
            if (AClientOfficialTypeId > 89)
                FClientOfficialType = TiCompanyRoleUnit.TClientOfficialType.cot_Unknown;
            else
                FClientOfficialType = (TiCompanyRoleUnit.TClientOfficialType)(AClientOfficialTypeId);
            FCustomTypeName = ACustomTypeName;
            FFromDate = AFromDate;
            FToDate = AToDate;
        }
        
        [BrowsableAttribute(false)]
        public TiCompanyRoleUnit.TClientOfficialType ClientOfficialType
            { get { return FClientOfficialType; } set { FClientOfficialType = value; } }

        [BrowsableAttribute(false)]
        public string CustomTypeName
            { get { return FCustomTypeName; } set { FCustomTypeName = value; } }

        [BrowsableAttribute(false)]
        public Borland.Delphi.TDateTime FromDate
            { get { return FFromDate; } set { FFromDate = value; } }

        [BrowsableAttribute(false)]
        public Borland.Delphi.TDateTime ToDate
            { get { return FToDate; } set { FToDate = value; } }
        
        // определение текстового описания корректного для баз данных
        public string ClientOfficialTypeAsText()
        {
            // A non-negative enum value is used as an index into cClientOfficialTypeNames. Only
            // negative values reach the switch, which returns a fixed text for each listed member
            // and an empty string for any other value.
            int Result = (int)FClientOfficialType;
            if (Result >= 0)
                return TiCompanyRoleUnit.Units.TiCompanyRoleUnit.cClientOfficialTypeNames[Result];
            else
                switch (FClientOfficialType) {
                    case TiCompanyRoleUnit.TClientOfficialType.cot_SE_AEgtFaamansaktiebolag:
                        return "Ägt fåmansaktiebolag";
                    case TiCompanyRoleUnit.TClientOfficialType.cot_SE_AEgtBolag_BolagsmanDelagare:
                        return "Ägt bolag (bolagsman)";
                    case TiCompanyRoleUnit.TClientOfficialType.cot_SE_AEgtBolag_Kommanditdelaegare:
                        return "Ägt bolag (kommanditdelägare)";
                    case TiCompanyRoleUnit.TClientOfficialType.cot_SE_AEgtBolag_Komplementaer:
                        return "Ägt bolag (komplementär)";
                    case TiCompanyRoleUnit.TClientOfficialType.cot_SE_Moderbolag:
                        return "Moderbolag";
                    case TiCompanyRoleUnit.TClientOfficialType.cot_SE_AEgare:
                        return "Ägare";
                    case TiCompanyRoleUnit.TClientOfficialType.cot_NO_EietForetak:
                        return "Eiet foretak";
                    case TiCompanyRoleUnit.TClientOfficialType.cot_NO_Aksjeselskap:
                        return "Aksjeselskap";
                    case TiCompanyRoleUnit.TClientOfficialType.cot_NO_Morselskap:
                        return "Morselskap";
                    case TiCompanyRoleUnit.TClientOfficialType.cot_NO_Eier_Innehaver:
                        return "Eier/innehaver";
                    case TiCompanyRoleUnit.TClientOfficialType.cot_DK_Aktieselskab:
                        return "Aktieselskab";
                    case TiCompanyRoleUnit.TClientOfficialType.cot_DK_Moderselskab:
                        return "Moderselskab";
                    default:
                        return "";
                }
        }
        /// <summary>
        /// Same TObjectHelper forwarding members as in the two classes above.
        /// </summary>
        public void Free() { Borland.Delphi.TObjectHelper.Free(this); }
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        public static string ClassName(ak Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        public static bool ClassNameIs(ak Self, string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(ak Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        public static System.Type ClassInfo(ak Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        public static bool InheritsFrom(ak Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        public static System.Reflection.MemberInfo MethodAddress(ak Self, string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        public static string MethodName(ak Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the unit class constructor before this type is first used.
        /// </summary>
        static TTiClientOfficialRole()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TiCompanyRoleUnit.Units.TiCompanyRoleUnit).TypeHandle);
        }
	}
}
