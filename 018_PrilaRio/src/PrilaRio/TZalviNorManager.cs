/*
 * Looks up companies and people through a SOAP registry service and keeps each successful company
 * response in an in-memory cache for the life of the manager. The public GetCompanyDetails
 * overloads validate the org number or object number and then call the protected
 * GetCompanyDetails. That method tries FindCachedCompany first. On a miss it calls the service
 * through a fresh proxy from GetIntf, turns any failure into an EZalviNorException via
 * CheckException or CheckStatus, caches the document and returns a copy of its first company.
 * Person lookups follow the same cache-then-check path without calling the service. Subclasses
 * supply the system id and customer number sent with each request.
 */
namespace PrilaRio
{
    using global::Borland.Delphi;
    using global::Borland.Vcl;
    using global::Borland.Vcl.Units;
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Text;

    [TUnitName("PrilaRio")]
    public abstract partial class TZalviNorManager : IDisposable
    {
        /// <summary>
        /// Holds TCacheItem entries in insertion order. Lookups scan it from index 0 and take the
        /// first match, and Dispose frees the list.
        /// </summary>
        internal TObjectList FCache;
        /// <summary>
        /// A shared zero-length array stored with every person entry, since person lookups carry no
        /// detail list.
        /// </summary>
        internal webservices.TZalviNorCompanyDetail[] FEmptyZalviNorCompanyDetails;

        protected internal static TZalviNorManager FInstance;

        protected internal bool Disposed_;

        /// <summary>
        /// Only appends. The new item takes ownership of AVelvoZo, so the caller must not free it
        /// afterwards.
        /// </summary>
        protected internal void AddToCache(VelvoZo.TVelvoZo AVelvoZo, [In] webservices.TZalviNorCompanyDetail[] ADetails)
        {
            FCache.Add(new TCacheItem(AVelvoZo, ADetails));
        }

        /// <summary>
        /// A cached company matches when its org number equals AOrgNo ignoring case, or, for a
        /// non-zero AObjectNo, when the object numbers are equal. A match cached with a different
        /// detail array is deleted and reported as a miss so the caller refetches. Equals on arrays
        /// compares references, so a new array with equal contents also counts as different.
        /// Example: an entry stored with array A and asked for with array B is deleted, and null
        /// comes back.
        /// </summary>
        protected internal VelvoZo.TZalviNorCompanyXml FindCachedCompany([In] string AOrgNo, [In] int AObjectNo, webservices.TZalviNorCompanyDetail[] ADetails)
        {
            int LIndex;
            TCacheItem LCacheItem;
            VelvoZo.TZalviNorCompanyXml LCacheCompany;
            VelvoZo.TZalviNorCompanyXml Result;
            Result = null;
            LCacheCompany = null;
            for (LIndex = 0; LIndex < FCache.Count; LIndex++)
            {
                LCacheItem = FCache[LIndex] as TCacheItem;
                // Only entries whose document yields a company item at index 0 are compared, and a
                // null result skips the entry.
                LCacheCompany = (VelvoZo.TZalviNorCompanyXml)(LCacheItem.VelvoZo.GetItemOfClass(VelvoZo.TZalviNorCompanyXml.MetaClass.Instance, 0));
                if (!Equals(LCacheCompany, null))
                {
                    if (SysUtils.AnsiSameText(LCacheCompany.OrgNo, AOrgNo) || ((AObjectNo != 0) && (LCacheCompany.ObjectNo == AObjectNo)))
                    {
                        if (!Equals(LCacheItem.CompanyDetails, ADetails))
                        {
                            FCache.Delete(LIndex);
                            LCacheCompany = null;
                        }
                        // Stops at the first matching entry whether it was kept or deleted, so the
                        // loop never runs on after a deletion and later duplicates are not
                        // examined.
                        break;
                    }
                }

                // Reached only when the entry did not match. After the loop LCacheCompany is
                // therefore non-null exactly when a kept match caused the break.
                LCacheCompany = null;
            }

            if (!Equals(LCacheCompany, null))
            {
                // Returns a fresh copy made with Assign, so callers can change or free it without
                // touching the cached document.
                Result = new VelvoZo.TZalviNorCompanyXml(null);
                Result.Assign(LCacheCompany);
            }

            return Result;
        }

        /// <summary>
        /// On a miss the service response is checked before it is cached, so failed lookups are
        /// never added to the cache. Example: a NotFound status makes CheckStatus throw before
        /// AddToCache runs.
        /// </summary>
        protected internal VelvoZo.TZalviNorCompanyXml GetCompanyDetails([In] string AModule, [In] string AOrgNo, [In] int AObjectNo, webservices.TZalviNorCompanyDetail[] ADetails)
        {
            VelvoZo.TZalviNorCompanyXml LZalviNorCompany;
            VelvoZo.TVelvoZo LVelvoZo;
            LZalviNorCompany = FindCachedCompany(AOrgNo, AObjectNo, ADetails);
            if (Equals(LZalviNorCompany, null))
            {
                CheckWebservice();
                LVelvoZo = new VelvoZo.TVelvoZo(null);
                try
                {
                    // Sends the subclass's system id and customer number along with the module,
                    // org number and requested details. Object number lookups reach this call with
                    // an empty org number.
                    LVelvoZo.Xml = this.GetIntf().GetCompanyDetailsByOrgNo(this.GetSystemId(), AModule, this.GetCustomerNo(), AOrgNo, ADetails);
                }
                catch (Exception E)
                {
                    // CheckException always throws, so execution never continues with a document
                    // whose Xml was not set.
                    CheckException(E, "organisasjonsøk");
                }

                CheckStatus(LVelvoZo, VelvoZo.TZalviNorCompanyXml.MetaClass.Instance);
                // From here on the cache item owns LVelvoZo, and the caller gets only the Assign
                // copy made below.
                AddToCache(LVelvoZo, ADetails);
                LZalviNorCompany = new VelvoZo.TZalviNorCompanyXml(null);
                LZalviNorCompany.Assign(LVelvoZo.GetItemOfClass(VelvoZo.TZalviNorCompanyXml.MetaClass.Instance, 0));
            }

            return LZalviNorCompany;
        }

        /// <summary>
        /// Never returns normally: it wraps the failure in a new EZalviNorException whose text is
        /// the Norwegian prefix, AName and the original message. For example, AName
        /// "organisasjonsøk" and message "timeout" give "En feil oppsto under organisasjonsøk:
        /// timeout". The original exception is not attached as the inner exception.
        /// </summary>
        protected internal void CheckException(Exception E, [In] string AName)
        {
            string LS;
            LS = "En feil oppsto under " + AName + ": ";
            LS = LS + E.Message;
            throw new EZalviNorException(LS);
        }

        /// <summary>
        /// Turns every status except OK into a thrown EZalviNorException with a Norwegian message.
        /// AClass only chooses "personer" or "organisasjoner" in the text and which item must be
        /// present.
        /// </summary>
        protected internal void CheckStatus(VelvoZo.TVelvoZo AVelvoZo, VelvoZo.TVelvoZoObject.MetaClass AClass)
        {
            string LS;
            // Any class other than the person class, including the company class, selects the word
            // used for organisations.
            if (Equals(AClass, VelvoZo.TZalviNorPersonXml.MetaClass.Instance))
            {
                LS = "personer";
            }
            else
            {
                LS = "organisasjoner";
            }

            switch (AVelvoZo.Status)
            {
                case VelvoZo.TZalviNorStatus.InvalidSystem:
                case VelvoZo.TZalviNorStatus.InvalidModule:
                {
                    throw new EZalviNorException("Systemet du bruker har ikke tilgang til denne tjenesten");
                }

                case VelvoZo.TZalviNorStatus.AccessDenied:
                {
                    throw new EZalviNorException("Du har ikke tilgang til denne tjenesten");
                }

                case VelvoZo.TZalviNorStatus.UseExceeded:
                {
                    throw new EZalviNorException("Du har gjort for mange søk. Prøv igjen senere");
                }

                case VelvoZo.TZalviNorStatus.InternalError:
                {
                    throw new EZalviNorException("En feil oppsto under oppslaget: " + AVelvoZo.StatusMessage);
                }

                case VelvoZo.TZalviNorStatus.NotFound:
                {
                    throw new EZalviNorException("Ingen " + LS + " funnet");
                }

                case VelvoZo.TZalviNorStatus.MultipleFound:
                {
                    throw new EZalviNorException("Oppslaget returnerte flere " + LS + ". Utvid søkebegrepet");
                }

                case VelvoZo.TZalviNorStatus.TooManyFound:
                {
                    throw new EZalviNorException("Oppslaget returnerte for mange " + LS + ". Utvid søkebegrepet");
                }

                case VelvoZo.TZalviNorStatus.InvalidCriteria:
                {
                    throw new EZalviNorException("Ugyldig kriterie: " + AVelvoZo.StatusMessage);
                }

                case VelvoZo.TZalviNorStatus.Unknown:
                {
                    throw new EZalviNorException("En ukjent feil oppsto under oppslaget");
                }

                case VelvoZo.TZalviNorStatus.OK:
                // OK and any status value not listed above share this branch, where the response
                // must still hold an item of AClass at index 0.
                default:
                {
                    if (Equals(AVelvoZo.GetItemOfClass(AClass, 0), null))
                    {
                        throw new EZalviNorException("En ugyldig respons ble mottatt!");
                    }

                    break;
                }
            }
        }

        protected internal void CheckWebservice()
        {
        }

        protected internal abstract string GetCustomerNo();

        /// <summary>
        /// Matches on social security number ignoring case, or on a non-zero object number. Unlike
        /// the company search, it ignores the detail array and never removes entries. A hit is
        /// returned as an Assign copy.
        /// </summary>
        protected internal VelvoZo.TZalviNorPersonXml FindCachedPerson([In] string ASsn, [In] int AObjectNo)
        {
            int LIndex;
            VelvoZo.TZalviNorPersonXml LCachePerson;
            TCacheItem LCacheItem;
            VelvoZo.TZalviNorPersonXml Result;
            Result = null;
            LCachePerson = null;
            for (LIndex = 0; LIndex < FCache.Count; LIndex++)
            {
                LCacheItem = FCache[LIndex] as TCacheItem;
                LCachePerson = (VelvoZo.TZalviNorPersonXml)(LCacheItem.VelvoZo.GetItemOfClass(VelvoZo.TZalviNorPersonXml.MetaClass.Instance, 0));
                if (!Equals(LCachePerson, null) && (SysUtils.AnsiSameText(LCachePerson.Ssn, ASsn) || ((AObjectNo != 0) && (AObjectNo == LCachePerson.ObjectNo))))
                {
                    break;
                }

                LCachePerson = null;
            }

            if (!Equals(LCachePerson, null))
            {
                Result = new VelvoZo.TZalviNorPersonXml(null);
                Result.Assign(LCachePerson);
            }

            return Result;
        }

        /// <summary>
        /// Follows the same cache-then-check shape as the company lookup, except that a miss builds
        /// the document without contacting the service.
        /// </summary>
        protected internal VelvoZo.TZalviNorPersonXml GetPersonDetails([In] string AModule, [In] string ASsn, [In] int AObjectNo)
        {
            VelvoZo.TZalviNorPersonXml LZalviNorPerson;
            VelvoZo.TVelvoZo LVelvoZo;
            LZalviNorPerson = FindCachedPerson(ASsn, AObjectNo);
            if (Equals(LZalviNorPerson, null))
            {
                CheckWebservice();
                LVelvoZo = new VelvoZo.TVelvoZo(null);
                // The XML is newly created and never filled, so its status comes straight from the
                // TVelvoZo constructor.
                CheckStatus(LVelvoZo, VelvoZo.TZalviNorPersonXml.MetaClass.Instance);
                // Stored with the shared empty array, which FindCachedPerson never inspects.
                AddToCache(LVelvoZo, FEmptyZalviNorCompanyDetails);
                LZalviNorPerson = new VelvoZo.TZalviNorPersonXml(null);
                LZalviNorPerson.Assign(LVelvoZo.GetItemOfClass(VelvoZo.TZalviNorPersonXml.MetaClass.Instance, 0));
            }

            return LZalviNorPerson;
        }

        /// <summary>
        /// Builds a new proxy on every call, with UTF-8 requests to match the UTF-8 reader in
        /// IZalviNorExService, at the service's path on the server the settings name.
        /// </summary>
        protected internal webservices.IAkRegservice GetIntf()
        {
            webservices.IAkRegservice Result;
            Result = new IZalviNorExService();
            Result.Url = GetServer() + "AkReg/AkRegService.dll/soap/IAkReg";
            Result.RequestEncoding = Encoding.UTF8;
            return Result;
        }

        /// <summary>
        /// Reads the server from the settings, falling back to the built-in default, and makes sure
        /// it ends in a slash so GetIntf can append its path. For example, a setting of "srv"
        /// becomes "srv/", while "srv/" is left unchanged.
        /// </summary>
        protected internal virtual string GetServer()
        {
            string Result;
            Result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("ZalviNor", "WebServer", "http://webservices.registry.example", false);
            if (StrUtils.RightStr(Result, 1) != "/")
            {
                Result = Result + "/";
            }

            return Result;
        }

        protected internal abstract string GetSystemId();

        /// <summary>
        /// Creates the cache and the shared empty detail array, and the lookups rely on both being
        /// non-null.
        /// </summary>
        public TZalviNorManager()
        {
            FEmptyZalviNorCompanyDetails = new webservices.TZalviNorCompanyDetail[0];
            FCache = new TObjectList();
        }

        /// <summary>
        /// Frees the cache list once, guarded by Disposed_, and later calls do nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FCache.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// The trimmed org number must be exactly nine characters, and anything else throws with
        /// the untrimmed input in the message. Example: " 123456789 " trims to nine characters and
        /// is looked up as "123456789" with object number 0, so only the org number is matched.
        /// </summary>
        public VelvoZo.TZalviNorCompanyXml GetCompanyDetails([In] string AModule, [In] string AOrgNo, webservices.TZalviNorCompanyDetail[] ADetails)
        {
            VelvoZo.TZalviNorCompanyXml Result;
            string LS;
            LS = SysUtils.Trim(AOrgNo);
            if (!Equals((LS) != null ? (LS.Length) : ((int?) null), 9))
            {
                throw new EZalviNorException("Ugyldig organisasjonsnummer (" + AOrgNo + ")");
            }

            Result = GetCompanyDetails(AModule, LS, 0, ADetails);
            return Result;
        }

        public VelvoZo.TZalviNorCompanyXml GetCompanyDetails([In] string AModule, [In] int AObjectNo, webservices.TZalviNorCompanyDetail[] ADetails)
        {
            VelvoZo.TZalviNorCompanyXml Result;
            // Zero is rejected because the cache treats object number 0 as no object number and
            // never matches on it.
            if (Equals(AObjectNo, 0))
            {
                throw EZalviNorException.CreateFmt(EZalviNorException.MetaClass.Instance, "Ugyldig objektnummer (%s)", new System.Object[] {AObjectNo});
            }

            Result = GetCompanyDetails(AModule, "", AObjectNo, ADetails);
            return Result;
        }

        /// <summary>
        /// Prefers the object number when it is non-zero and otherwise falls back to the org
        /// number, which then has to pass the nine-character check.
        /// </summary>
        public VelvoZo.TZalviNorCompanyXml GetCompanyDetails([In] string AModule, VelvoZo.TZalviNorCompanyXml ACompany, webservices.TZalviNorCompanyDetail[] ADetails)
        {
            VelvoZo.TZalviNorCompanyXml Result;
            if (!Equals(ACompany.ObjectNo, 0))
            {
                Result = GetCompanyDetails(AModule, ACompany.ObjectNo, ADetails);
            }
            else
            {
                Result = GetCompanyDetails(AModule, ACompany.OrgNo, ADetails);
            }

            return Result;
        }

        public VelvoZo.TZalviNorPersonXml GetPersonDetails([In] string AModule, [In] string ASsn)
        {
            return GetPersonDetails(AModule, ASsn, 0);
        }

        /// <summary>
        /// Searches by object number with an empty social security number.
        /// </summary>
        public VelvoZo.TZalviNorPersonXml GetPersonDetails([In] string AModule, [In] int AObjectNo)
        {
            return GetPersonDetails(AModule, "", AObjectNo);
        }

        public VelvoZo.TZalviNorPersonXml GetPersonDetails([In] string AModule, VelvoZo.TZalviNorPersonXml APerson)
        {
            throw new EZalviNorException("En ugyldig søk!");
        }

        /// <summary>
        /// With AShowDialog set, the search form fills Result. If ShowDlg returns false, the method
        /// returns at once, before CheckStatus, so the caller receives the document as it stands.
        /// Without the dialog the service is queried directly. Search results are not cached.
        /// </summary>
        public VelvoZo.TVelvoZo QueryCompany([In] string AModule, [In] string AName, [In] string AAddress, [In] string AZipCode, [In] string ACity, [DefaultParameterValue(false)] bool AShowDialog)
        {
            VelvoZo.TVelvoZo Result;
            CheckWebservice();
            Result = new VelvoZo.TVelvoZo(null);
            try
            {
                if (AShowDialog)
                {
                    if (!DalriBex.TZalviNorCompanySearchForm.ShowDlg(DalriBex.TZalviNorCompanySearchForm.MetaClass.Instance, AModule, AName, AAddress, AZipCode, ACity, ref Result))
                    {
                        return Result;
                    }
                }
                else
                {
                    Result.Xml = this.GetIntf().QueryCompany(this.GetSystemId(), AModule, this.GetCustomerNo(), AName, AAddress, AZipCode, ACity);
                }
            }
            catch (Exception E)
            {
                CheckException(E, "organisasjonsøk");
            }

            // Reached only after a dialog that returned true or after a direct service call. Any
            // non-OK status, or a reply with no company item, throws here.
            CheckStatus(Result, VelvoZo.TZalviNorCompanyXml.MetaClass.Instance);
            return Result;
        }

        public VelvoZo.TVelvoZo QueryPerson([In] string AModule, [In] string ALastName, [In] string AFirstName, [In] string AAddress, [In] string AZipCode, [In] string ACity, [DefaultParameterValue(false)] bool AShowDialog)
        {
            // Passes a zero TDateTime as the date of birth to the full overload, which throws
            // EZalviNorException on every call.
            return QueryPerson(AModule, ALastName, AFirstName, AAddress, AZipCode, ACity, (TDateTime) (0), AShowDialog);
        }

        public VelvoZo.TVelvoZo QueryPerson([In] string AModule, [In] string ALastName, [In] string AFirstName, [In] string AAddress, [In] string AZipCode, [In] string ACity, TDateTime ADateOfBirth, [DefaultParameterValue(false)] bool AShowDialog)
        {
            throw new EZalviNorException("En ugyldig søk!");
        }

        /// <summary>
        /// Free and the members below forward to TObjectHelper with this instance or the Self
        /// metaclass.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(TClass))]
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(CC.DEFAULT)]
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(CC.DEFAULT)]
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(CC.DEFAULT)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(CC.DEFAULT)]
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(CC.DEFAULT)]
        public static bool InheritsFrom(MetaClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(CC.DEFAULT)]
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(CC.DEFAULT)]
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
