/*
 * Wraps the remote basic facade behind one lazily created shared instance, so that callers get
 * plain results instead of raw COM failures. Each facade wrapper first asks
 * TBureauFacadeHandler.InitTalk(false), and when that fails it falls back to a default result (0,
 * false, null, an empty string or a boxed value) instead of contacting the server. On success,
 * most wrappers call the facade method and then CheckForException, which fetches the facade's
 * latest error message and throws if there is one. An exception in that first attempt goes to
 * HandleComException, and in most wrappers a true answer leads to exactly one repeat of the same
 * call, whose errors reach the caller. Booleans from the facade are turned into WordBool values of
 * -1 or 0, and arrays into OLE variants.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using BureauServerNetToComAPI;
using ComToDotNetHelpersUnit;

namespace BureauServerTalkUnit
{
    /// <summary>
    /// Keeps no instance state of its own. Every step reads the facade anew through
    /// TBureauFacadeHandler.GetInstance().BasicFacade, so if HandleComException replaces
    /// BasicFacade, the retry that follows uses the new reference rather than the one that failed.
    /// </summary>
    public class TBureauBasicFacadeTalk
    {
        /// <summary>
        /// Backing field for GetInstance. It stays null until the first GetInstance call and
        /// afterwards refers to the one shared instance. Because it is internal rather than
        /// private, other code in the same assembly can also read or reset it.
        /// </summary>
        internal static TBureauBasicFacadeTalk FFacadeTalk;
        
        /// <summary>
        /// Turns an error that the server recorded, but did not raise as a COM failure, into a
        /// thrown Exception carrying that message. Inside a wrapper's try block this throw is
        /// caught like any other failure and handed to HandleComException, so a server-side error
        /// can also trigger the retry. After the retry it propagates to the caller.
        /// </summary>
        internal void CheckForException()
        {
            string ErrorMessage = GetLatestExceptionMessage();
            // Null and empty both count as no error. GetLatestExceptionMessage yields the empty
            // string when InitTalk fails, so this method never throws in that case.
            if(!string.IsNullOrEmpty(ErrorMessage))
                throw new Exception(ErrorMessage);
        }
        
        // This function gets the latest exception message
        internal string GetLatestExceptionMessage()
        {
            string Result;
            // Calls InitTalk(false) itself rather than relying on the caller to have done so. This
            // keeps it usable on its own and not only from inside the wrappers.
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
                Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetLatestExceptionMessage();
            else
                Result = SysUtils.EmptyStr;
            // The facade's message is returned unchanged, so a null from the facade passes
            // straight through and CheckForException treats it as no error.
            return Result;
        }

        /// <summary>
        /// Creates the shared instance on the first call and returns that same object on every
        /// later call. The class declares no constructor and no field initialisers, so creating it
        /// has no side effect beyond the allocation.
        /// </summary>
        public static TBureauBasicFacadeTalk GetInstance()
        {
            if(FFacadeTalk == null)
                FFacadeTalk = new TBureauBasicFacadeTalk();
            return FFacadeTalk;
        }
        
        // This function adds a clients association to an official
        public WordBool AddClientOfficial([In] string ClientGuid, [In] string PeriodDescription, [In] IBureauClientOfficial Role)
        {
            // Result is assigned on every path that returns normally: from the first call, from
            // the retry, or as WordBool 0 when InitTalk fails. In the last case the method reports
            // false without contacting the server.
            WordBool Result;
            // Every wrapper in this class passes false to InitTalk and chooses its fallback result
            // from the bool it returns.
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                // Only the first attempt is protected by this try. The retry in the catch block
                // has no try around it, so at most two calls reach the facade, and a failure in
                // the second one, including one raised by its CheckForException, propagates to the
                // caller.
                try
                {
                    // The ternary maps the facade's bool to 1 or 0, the negation turns that into
                    // -1 or 0, and the short is then cast to WordBool, so true arrives as -1 (all
                    // bits set) and false as 0. The cast of Role through object to
                    // BureauClientOfficial is checked only at run time. A null Role stays null,
                    // and an object of another type throws InvalidCastException, which lands in
                    // the catch below.
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.AddClientOfficial(ClientGuid, PeriodDescription, (BureauClientOfficial)(object)Role) ? 1 : 0);
                    // Runs after Result has been stored. A recorded server error therefore
                    // discards a result that looked successful: the throw jumps to the catch, and
                    // Result is recomputed by the retry.
                    CheckForException();
                }
                catch(Exception E) 
                {
                    // A false answer from HandleComException means the failure is not handled
                    // here. The bare throw rethrows E with its original stack trace.
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        // Repeats the identical call with the same arguments, reading BasicFacade
                        // afresh from the handler.
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.AddClientOfficial(ClientGuid, PeriodDescription, (BureauClientOfficial)(object)Role) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }
        
        /// <summary>
        /// Follows the same flow as AddClientOfficial. Person is cast through object to
        /// BureauPerson, the facade's bool becomes WordBool -1 or 0, and a talk that cannot be
        /// initialised yields 0.
        /// </summary>
        public WordBool AddPerson([In] IBureauPerson Person)
        {
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.AddPerson((BureauPerson)(object)Person) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.AddPerson((BureauPerson)(object)Person) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }

        /// <summary>
        /// Signature and Password are forwarded unchanged. The result is 0 both when the facade
        /// answers false and when InitTalk fails, so the return value alone does not tell a
        /// rejected login from a server that could not be reached.
        /// </summary>
        public WordBool AdministratorLogin([In] string Signature, [In] string Password)
        {
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.AdministratorLogin(Signature, Password) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.AdministratorLogin(Signature, Password) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }

        /// <summary>
        /// As with the other existence checks, a 0 result covers both a client the facade reports
        /// as missing and a talk that could not be initialised.
        /// </summary>
        public WordBool ClientExists([In] string ClientGuid)
        {
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.ClientExists(ClientGuid) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.ClientExists(ClientGuid) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }
        
        // This function deletes a clients association to an official
        public WordBool DeleteClientOfficial([In] string ClientGuid, [In] string PeriodDescription, [In] IBureauClientOfficial Role)
        {
            // Mirrors AddClientOfficial, with the same argument order, the same cast of Role to
            // BureauClientOfficial and the same 0 fallback.
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.DeleteClientOfficial(ClientGuid, PeriodDescription, (BureauClientOfficial)(object)Role) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.DeleteClientOfficial(ClientGuid, PeriodDescription, (BureauClientOfficial)(object)Role) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }
        
        /// <summary>
        /// Returns the facade's address object as it is, or null when InitTalk fails. If
        /// CheckForException throws after the first call, that first value is dropped and the
        /// retry's value is returned instead.
        /// </summary>
        public IBureauAddress GetAddress([In] string PersonGuid, int AddressTypeId)
        {
            IBureauAddress Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetAddress(PersonGuid, AddressTypeId);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetAddress(PersonGuid, AddressTypeId);
                        CheckForException();
                    }
                }
            }
            else
                Result = null;
            return Result;
        }
        
        /// <summary>
        /// Falls back to SysUtils.EmptyStr rather than null, the same fallback that GetPersonGuid
        /// and GetRepositoryPath use.
        /// </summary>
        public string GetAdministratorGuid([In] string Signature)
        {
            string Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetAdministratorGuid(Signature);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetAdministratorGuid(Signature);
                        CheckForException();
                    }
                }
            }
            else
                Result = SysUtils.EmptyStr;
            return Result;
        }
        
        /// <summary>
        /// Returns the facade's person object for the given client GUID unchanged, or null when the
        /// talk cannot be initialised.
        /// </summary>
        public IBureauPerson GetClient([In] string ClientGuid)
        {
            IBureauPerson Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetClient(ClientGuid);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetClient(ClientGuid);
                        CheckForException();
                    }
                }
            }
            else
                Result = null;
            return Result;
        }
 
        /// <summary>
        /// Same shape as GetClient, but it passes PersonGuid to the facade's GetPerson.
        /// </summary>
        public IBureauPerson GetPerson([In] string PersonGuid)
        {
            IBureauPerson Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetPerson(PersonGuid);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetPerson(PersonGuid);
                        CheckForException();
                    }
                }
            }
            else
                Result = null;
            return Result;
        }
        
        public IBureauPerson GetPersonOnMNENumber(string MNENumber)
        {
            IBureauPerson Result = default;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        CheckForException();
                    }
                }
            }
            else
                Result = null;
            return Result;
        }
        
        /// <summary>
        /// The facade's array is converted by TComToDotNetHelpers.ArrayToOleVariant and returned as
        /// object. Because the conversion happens inside the try, a failure there is also routed to
        /// HandleComException and can cause a retry.
        /// </summary>
        [return: OleVariant]
        public object GetListOfClientOfficial([In] string ClientGuid, [In] string PeriodDescription)
        {
            object Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().BasicFacade.GetListOfClientOfficial(ClientGuid, PeriodDescription));
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                    {
                        throw;
                    }
                    else
                    {
                        Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().BasicFacade.GetListOfClientOfficial(ClientGuid, PeriodDescription));
                        CheckForException();
                    }
                }
            }
            else
            {
                // Without an initialised talk, the result is a boxed sbyte 1 instead of a
                // converted array, so in that case the caller receives a value that is not an
                // array.
                Result = (sbyte)1;
            }
            return Result;
        }
        
        /// <summary>
        /// Uses the same conversion and the same boxed sbyte 1 fallback as GetListOfClientOfficial,
        /// and looks the data up by Ssn alone.
        /// </summary>
        [return: OleVariant]
        public object GetListOfPersonData([In] string Ssn)
        {
            object Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().BasicFacade.GetListOfPersonData(Ssn));
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                    {
                        throw;
                    }
                    else
                    {
                        Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().BasicFacade.GetListOfPersonData(Ssn));
                        CheckForException();
                    }
                }
            }
            else
            {
                Result = (sbyte)1;
            }
            return Result;
        }

        /// <summary>
        /// Looks the person up by both Name and Ssn. When InitTalk fails it returns the empty
        /// string, as GetAdministratorGuid does.
        /// </summary>
        public string GetPersonGuid([In] string Name, [In] string Ssn)
        {
            string Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetPersonGuid(Name, Ssn);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetPersonGuid(Name, Ssn);
                        CheckForException();
                    }
                }
            }
            else
                Result = SysUtils.EmptyStr;
            return Result;
        }

        /// <summary>
        /// PhoneTypeId is passed to the facade unchanged. The facade's phone-number object is
        /// returned as it is, or null when the talk cannot be initialised.
        /// </summary>
        public IBureauPhoneNumber GetPhoneNumber([In] string PersonGuid, int PhoneTypeId)
        {
            IBureauPhoneNumber Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetPhoneNumber(PersonGuid, PhoneTypeId);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetPhoneNumber(PersonGuid, PhoneTypeId);
                        CheckForException();
                    }
                }
            }
            else
                Result = null;
            return Result;
        }
        
        /// <summary>
        /// Converts the facade's bool into WordBool -1 or 0, with 0 also returned when InitTalk
        /// fails.
        /// </summary>
        public WordBool IsAdministrator([In] string Signature)
        {
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.IsAdministrator(Signature) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.IsAdministrator(Signature) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }

        /// <summary>
        /// Returns the facade's plain bool with no WordBool conversion. The two out values carry
        /// whatever version numbers the facade writes into them.
        /// </summary>
        public bool InitConnection(out int MinMajorVersion, out int MinMinorVersion)
        {
            bool Result;
            // Out parameters must be assigned before they can be passed by ref to the facade,
            // hence the zeroing. Both stay 0 when InitTalk fails. If a first attempt writes, for
            // example, 3 into MinMajorVersion and then throws, the retry receives 3 as its
            // incoming value.
            MinMajorVersion = 0;
            MinMinorVersion = 0;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TBureauFacadeHandler.GetInstance().BasicFacade.InitConnection(ref MinMajorVersion, ref MinMinorVersion);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = TBureauFacadeHandler.GetInstance().BasicFacade.InitConnection(ref MinMajorVersion, ref MinMinorVersion);
                        CheckForException();
                    }
                }
            }
            else
                Result = false;
            return Result;
        }
        
        // This function returns the Majorversion and Minorversion for the server
        public bool InitConnection_2(out int MinMajorVersion, out int MinMinorVersion)
        {
            // Identical to InitConnection except that it calls the facade's InitConnection_2, with
            // the same zeroing and the same ref behaviour on retry.
            bool Result;
            MinMajorVersion = 0;
            MinMinorVersion = 0;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TBureauFacadeHandler.GetInstance().BasicFacade.InitConnection_2(ref MinMajorVersion, ref MinMinorVersion);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = TBureauFacadeHandler.GetInstance().BasicFacade.InitConnection_2(ref MinMajorVersion, ref MinMinorVersion);
                        CheckForException();
                    }
                }
            }
            else
                Result = false;
            return Result;
        }

        /// <summary>
        /// Checks by GUID only. The three-argument overload below maps to a separate facade method.
        /// </summary>
        public WordBool PersonExists([In] string PersonGuid)
        {
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.PersonExists(PersonGuid) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.PersonExists(PersonGuid) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }
        
        /// <summary>
        /// Forwards Name, Ssn and PersonGuid in that order to the facade's PersonExists_2. As
        /// above, 0 covers both a negative answer and a talk that could not be initialised.
        /// </summary>
        public WordBool PersonExists([In] string Name, [In] string Ssn, [In] string PersonGuid)
        {
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.PersonExists_2(Name, Ssn, PersonGuid) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.PersonExists_2(Name, Ssn, PersonGuid) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }
 
        /// <summary>
        /// Address is cast through object to BureauAddress before the call. AddressTypeId is passed
        /// as it is, the same kind of value that GetAddress takes.
        /// </summary>
        public WordBool SetAddress([In] string PersonGuid, int AddressTypeId, [In] IBureauAddress Address)
        {
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.SetAddress(PersonGuid, AddressTypeId, (BureauAddress)(object)Address) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.SetAddress(PersonGuid, AddressTypeId, (BureauAddress)(object)Address) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }

        /// <summary>
        /// Follows the same pattern as SetAddress. PhoneNumber is cast through object to
        /// BureauPhoneNumber, and PhoneTypeId is forwarded unchanged.
        /// </summary>
        public WordBool SetPhoneNumber([In] string PersonGuid, int PhoneTypeId, [In] IBureauPhoneNumber PhoneNumber)
        {
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.SetPhoneNumber(PersonGuid, PhoneTypeId, (BureauPhoneNumber)(object)PhoneNumber) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.SetPhoneNumber(PersonGuid, PhoneTypeId, (BureauPhoneNumber)(object)PhoneNumber) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }
        
        /// <summary>
        /// PersonGuid, AdminGuid and ClientNumber go to the facade in that order. The bool result
        /// becomes WordBool -1 or 0, with 0 when InitTalk fails.
        /// </summary>
        public WordBool SetPersonAsClient([In] string PersonGuid, [In] string AdminGuid, [In] string ClientNumber)
        {
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.SetPersonAsClient(PersonGuid, AdminGuid, ClientNumber) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.SetPersonAsClient(PersonGuid, AdminGuid, ClientNumber) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }
        
        /// <summary>
        /// Person is cast through object to BureauPerson and sent together with AdminGuid. A cast
        /// failure is thrown inside the try and is therefore routed to HandleComException.
        /// </summary>
        public WordBool UpdatePerson([In] IBureauPerson Person, [In] string AdminGuid)
        {
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.UpdatePerson((BureauPerson)(object)Person, AdminGuid) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.UpdatePerson((BureauPerson)(object)Person, AdminGuid) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }
        
        // This function gets a list of Administrators
        [return: OleVariant]
        public object Administrators()
        {
            // Takes no arguments. The facade's array goes through ArrayToOleVariant, and the
            // fallback is the boxed sbyte 1 that the other list methods also use.
            object Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().BasicFacade.Administrators());
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                    {
                        throw;
                    }
                    else
                    {
                        Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().BasicFacade.Administrators());
                        CheckForException();
                    }
                }
            }
            else
            {
                Result = (sbyte)1;
            }
            return Result;
        }

        [return: OleVariant]
        public object TimeTrackedClients()
        {
            object Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().BasicFacade.TimeTrackedClients());
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                    {
                        throw;
                    }
                    else
                    {
                        Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().BasicFacade.TimeTrackedClients());
                        CheckForException();
                    }
                }
            }
            else
            {
                // The fallback here is a boxed bool false, whereas GetListOfClientOfficial,
                // GetListOfPersonData and Administrators return a boxed sbyte 1.
                Result = false;
            }
            return Result;
        }

        /// <summary>
        /// Returns the facade's time-tracked client object for ClientGuid unchanged, or null when
        /// InitTalk fails.
        /// </summary>
        public IBureauTimeTrackedClient GetTimeTrackedClient([In] string ClientGuid)
        {
            IBureauTimeTrackedClient Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetTimeTrackedClient(ClientGuid);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetTimeTrackedClient(ClientGuid);
                        CheckForException();
                    }
                }
            }
            else
                Result = null;
            return Result;
        }
 
        // This function gets the repository path
        public string GetRepositoryPath()
        {
            // Returns the facade's path string as it is, or SysUtils.EmptyStr when the talk cannot
            // be initialised.
            string Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetRepositoryPath();
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = TBureauFacadeHandler.GetInstance().BasicFacade.GetRepositoryPath();
                        CheckForException();
                    }
                }
            }
            else
                Result = SysUtils.EmptyStr;
            return Result;
        }
        
        // This function gets the state of a functionality
        public WordBool GetFunctionalityState([In] string FunctionalityId)
        {
            // FunctionalityId is forwarded unchanged. The facade's bool becomes WordBool -1 or 0,
            // and 0 is also returned when the talk cannot be initialised.
            WordBool Result;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.GetFunctionalityState(FunctionalityId) ? 1 : 0);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    if(!TBureauFacadeHandler.GetInstance().HandleComException(E))
                        throw;
                    else
                    {
                        Result = (WordBool)(short)-(TBureauFacadeHandler.GetInstance().BasicFacade.GetFunctionalityState(FunctionalityId) ? 1 : 0);
                        CheckForException();
                    }
                }
            }
            else
                Result = (WordBool)0;
            return Result;
        }
 
        // This function gets the information about admin's Systemfilter
        public void GetSystemFilterInfo([In] string AdminGuid, out int ChosenSystemFilter, out WordBool IsVersionWithOffice)
        {
            // Holds the plain bool that the facade's ref parameter requires. The WordBool out
            // parameter is converted into it before the call and back from it afterwards.
            bool LIsVersionWithOffice = default;
            ChosenSystemFilter = 0;
            // Both out parameters are set first, so they have defined values (0 and WordBool 0)
            // even when InitTalk fails and the method returns without touching the facade.
            IsVersionWithOffice = (WordBool)0;
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    // IsVersionWithOffice is still WordBool 0 at this point, so the facade always
                    // receives false as the incoming value.
                    LIsVersionWithOffice = (short)IsVersionWithOffice != 0;
                    // ChosenSystemFilter is passed by ref directly. Whatever the first attempt
                    // wrote into it or into LIsVersionWithOffice becomes the input to a second
                    // call.
                    TBureauFacadeHandler.GetInstance().BasicFacade.GetSystemFilterInfo(AdminGuid, ref ChosenSystemFilter, ref LIsVersionWithOffice);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    TBureauFacadeHandler.GetInstance().HandleComException(E);
                    TBureauFacadeHandler.GetInstance().BasicFacade.GetSystemFilterInfo(AdminGuid, ref ChosenSystemFilter, ref LIsVersionWithOffice);
                    CheckForException();
                }
                // Converts back with the -1/0 convention. This line is reached only when one of
                // the two calls completed without throwing.
                IsVersionWithOffice = (WordBool)(short)-(LIsVersionWithOffice ? 1 : 0);
            }
        }
 
        // This procedure sets the systemtype version
        public void SetSystemTypeId(int ASystemTypeId)
        {
            // Returns nothing, so when InitTalk fails nothing signals it: the value is simply not
            // sent to the facade.
            if(TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                try
                {
                    TBureauFacadeHandler.GetInstance().BasicFacade.SetSystemTypeId(ASystemTypeId);
                    CheckForException();
                }
                catch(Exception E) 
                {
                    TBureauFacadeHandler.GetInstance().HandleComException(E);
                    TBureauFacadeHandler.GetInstance().BasicFacade.SetSystemTypeId(ASystemTypeId);
                    CheckForException();
                }
            }
        }
    }
}
