/*
 * Wraps the operation facade held by TBureauFacadeHandler behind one shared instance, turns errors
 * the server records into .NET exceptions, and converts results into COM-friendly types. Every
 * public method first calls InitTalk(false) on the handler and returns a fixed default if that
 * fails. Otherwise it calls the matching OperationFacade method and then CheckForException, which
 * reads the latest error message from the handler's BasicFacade. Any exception from either step is
 * passed to HandleComException, and the call and check then run once more outside any catch, so a
 * second failure reaches the caller.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;
using ComToDotNetHelpersUnit;

namespace BureauServerTalkUnit
{
    /// <summary>
    /// Callers reach the class through GetInstance, which keeps one instance in FFacadeTalk. Apart
    /// from that field there is no state: every call fetches the facades again from
    /// TBureauFacadeHandler.GetInstance().
    /// </summary>
    [Borland.Delphi.TUnitName("BureauServerTalkUnit")]
    public class TBureauOperationFacadeTalk
    {
        /// <summary>
        /// Stays null until the first GetInstance call fills it. After that it holds the single
        /// instance that GetInstance returns.
        /// </summary>
        internal static TBureauOperationFacadeTalk FFacadeTalk;
        /// <summary>
        /// Turns an error message recorded by the server into a thrown Exception that carries that
        /// text. Every caller runs it inside its try block, so an error reported there is caught by
        /// the caller's own catch and leads to the single retry instead of escaping at once.
        /// </summary>
        internal void CheckForException()
        {
            String LExceptionMessage = this.GetLatestExceptionMessage();
            // Only a non-empty message counts as an error. An empty one means nothing was
            // recorded, and the method then returns normally.
            if (LExceptionMessage != SysUtils.EmptyStr) throw new Exception(LExceptionMessage);
        }

        /// <summary>
        /// Runs InitTalk(false) again by itself. If the handler cannot be initialised, it returns
        /// an empty string, so CheckForException stays silent instead of failing.
        /// </summary>
        internal String GetLatestExceptionMessage()
        {
            if (TBureauFacadeHandler.GetInstance().InitTalk(false)) return TBureauFacadeHandler.GetInstance().BasicFacade.GetLatestExceptionMessage();
            else return SysUtils.EmptyStr;
        }

        public String GetFiscalYearDescription([In] String ClientGuid, Int32 EndDateYear, Int32 EndDateMonth)
        {
            String Result;
            // If InitTalk fails, the method returns an empty string without calling the facade,
            // and no exception is raised.
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                return SysUtils.EmptyStr;
            }
            try
            {
                // The facade call and the error check share one try block, so either a thrown COM
                // error or a message the server reports leads to the same recovery path.
                Result = TBureauFacadeHandler.GetInstance().OperationFacade.GetFiscalYearDescription(ClientGuid, EndDateYear, EndDateMonth);
                this.CheckForException();
            }
            catch (Exception E)
            {
                // The caught exception goes to HandleComException first. The call and the check
                // are then repeated once with no surrounding try, so an error on this second
                // attempt propagates to the caller.
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = TBureauFacadeHandler.GetInstance().OperationFacade.GetFiscalYearDescription(ClientGuid, EndDateYear, EndDateMonth);
                this.CheckForException();
            }
            return Result;
        }

        /// <summary>
        /// Returns -1 when InitTalk fails. Otherwise it returns the id the facade gives for this
        /// service and stage pair.
        /// </summary>
        public Int32 GetOperationTypeId(Int32 ServiceId, Int32 StageId)
        {
            Int32 Result;
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                return -1;
            }
            try
            {
                Result = TBureauFacadeHandler.GetInstance().OperationFacade.GetOperationTypeId(ServiceId, StageId);
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = TBureauFacadeHandler.GetInstance().OperationFacade.GetOperationTypeId(ServiceId, StageId);
                this.CheckForException();
            }
            return Result;
        }

        public WordBool OperationExists([In] String ClientGuid, [In] String PeriodDescription, Int32 OperationTypeId)
        {
            WordBool Result;
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                // (WordBool)0 is the false value used when InitTalk fails.
                return (WordBool)0;
            }
            try
            {
                // WordBool uses -1 for true and 0 for false, so the facade's bool is mapped to a
                // short before the cast. For example, an existing operation yields (WordBool)-1.
                Result = (WordBool)(TBureauFacadeHandler.GetInstance().OperationFacade.OperationExists(ClientGuid, PeriodDescription, OperationTypeId) ? (short)-1 : (short)0);
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = (WordBool)(TBureauFacadeHandler.GetInstance().OperationFacade.OperationExists(ClientGuid, PeriodDescription, OperationTypeId) ? (short)-1 : (short)0);
                this.CheckForException();
            }
            return Result;
        }

        public String GetDocumentFolderPath([In] String ClientGuid, [In] String PeriodDescription, Int32 OperationTypeId)
        {
            String Result;
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                // If InitTalk fails, the result is an empty string, the same as the fiscal-year
                // lookup returns.
                return SysUtils.EmptyStr;
            }
            try
            {
                Result = TBureauFacadeHandler.GetInstance().OperationFacade.GetDocumentFolderPath(ClientGuid, PeriodDescription, OperationTypeId);
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = TBureauFacadeHandler.GetInstance().OperationFacade.GetDocumentFolderPath(ClientGuid, PeriodDescription, OperationTypeId);
                this.CheckForException();
            }
            return Result;
        }

        public WordBool SetDocumentInfo([In] String ClientGuid, [In] String DocumentPath, Int32 OperationTypeId, [In] String PeriodDescription, [In] String DocumentDescription, [In] String AdminGuid)
        {
            WordBool Result;
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                return (WordBool)0;
            }
            try
            {
                // The retry also runs after an error the server reports, so a write whose error
                // was only reported after the facade call executes SetDocumentInfo on the facade a
                // second time.
                Result = (WordBool)(TBureauFacadeHandler.GetInstance().OperationFacade.SetDocumentInfo(ClientGuid, DocumentPath, OperationTypeId, PeriodDescription, DocumentDescription, AdminGuid) ? (short)-1 : (short)0);
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = (WordBool)(TBureauFacadeHandler.GetInstance().OperationFacade.SetDocumentInfo(ClientGuid, DocumentPath, OperationTypeId, PeriodDescription, DocumentDescription, AdminGuid) ? (short)-1 : (short)0);
                this.CheckForException();
            }
            return Result;
        }

        [return: OleVariant()]
        public Object GetListOfCyveviaDocumentName([In] String FileExtension, [In] String ClientGuid, [In] String PeriodDescription, [In] String DocumentPath)
        {
            Object Result;
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                // When InitTalk fails, the method returns a boxed SByte 1 instead of an array, so
                // callers get a number rather than a list in that case.
                return (SByte)1;
            }
            try
            {
                // ArrayToOleVariant runs inside the try before CheckForException, so an exception
                // from the conversion also goes through HandleComException and the retry.
                Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().OperationFacade.GetListOfCyveviaDocumentName(FileExtension, ClientGuid, PeriodDescription, DocumentPath));
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().OperationFacade.GetListOfCyveviaDocumentName(FileExtension, ClientGuid, PeriodDescription, DocumentPath));
                this.CheckForException();
            }
            return Result;
        }

        [return: OleVariant()]
        public Object GetListOfCyveviaDocumentInfo([In] String FileExtension, [In] String Ssn, [In] String ClientGuid, Int32 FiscalYearEndMonth)
        {
            Object Result;
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                // Uses the same boxed SByte 1 default as the other list methods when InitTalk
                // fails.
                return (SByte)1;
            }
            try
            {
                // Ssn and FiscalYearEndMonth are passed to the facade unchanged. The returned
                // array is wrapped as an OLE variant in the same way as the name list.
                Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().OperationFacade.GetListOfCyveviaDocumentInfo(FileExtension, Ssn, ClientGuid, FiscalYearEndMonth));
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().OperationFacade.GetListOfCyveviaDocumentInfo(FileExtension, Ssn, ClientGuid, FiscalYearEndMonth));
                this.CheckForException();
            }
            return Result;
        }

        public WordBool IsOperationClosed([In] String ClientGuid, [In] String PeriodDescription, Int32 OperationTypeId)
        {
            WordBool Result;
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                // Returns false when InitTalk fails, so callers see the same value as an operation
                // that is not closed.
                return (WordBool)0;
            }
            try
            {
                Result = (WordBool)(TBureauFacadeHandler.GetInstance().OperationFacade.IsOperationClosed(ClientGuid, PeriodDescription, OperationTypeId) ? (short)-1 : (short)0);
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = (WordBool)(TBureauFacadeHandler.GetInstance().OperationFacade.IsOperationClosed(ClientGuid, PeriodDescription, OperationTypeId) ? (short)-1 : (short)0);
                this.CheckForException();
            }
            return Result;
        }

        public WordBool IsBureauFile([In] String FilePath)
        {
            WordBool Result;
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                return (WordBool)0;
            }
            try
            {
                // The file path is passed straight to the facade. The facade's bool becomes -1 or
                // 0 in the same way as the other WordBool results.
                Result = (WordBool)(TBureauFacadeHandler.GetInstance().OperationFacade.IsBureauFile(FilePath) ? (short)-1 : (short)0);
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = (WordBool)(TBureauFacadeHandler.GetInstance().OperationFacade.IsBureauFile(FilePath) ? (short)-1 : (short)0);
                this.CheckForException();
            }
            return Result;
        }

        public void SetLastOpenedDocumentInfo([In] String AdminGuid, [In] String DocumentPath)
        {
            // The void methods return silently when InitTalk fails, so the caller is not told that
            // nothing was sent.
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                return;
            }
            try
            {
                // The retry after HandleComException sends the same admin and path again. If the
                // error was only reported after the first call, the facade receives the update
                // twice.
                TBureauFacadeHandler.GetInstance().OperationFacade.SetLastOpenedDocumentInfo(AdminGuid, DocumentPath);
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                TBureauFacadeHandler.GetInstance().OperationFacade.SetLastOpenedDocumentInfo(AdminGuid, DocumentPath);
                this.CheckForException();
            }
        }

        public void CreateFiscalYear([In] String ClientGuid, [In] String FiscalYearDescription)
        {
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                return;
            }
            try
            {
                // The creation call is repeated on the retry path. If the server reported an error
                // after the first call had already acted, CreateFiscalYear runs twice for the same
                // description.
                TBureauFacadeHandler.GetInstance().OperationFacade.CreateFiscalYear(ClientGuid, FiscalYearDescription);
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                TBureauFacadeHandler.GetInstance().OperationFacade.CreateFiscalYear(ClientGuid, FiscalYearDescription);
                this.CheckForException();
            }
        }
        
        public WordBool SetDocumentInfo_2([In] String ClientGuid, [In] String DocumentPath, Int32 OperationTypeId, [In] String PeriodDescription, [In] String DocumentDescription, [In] String AdminGuid, [In] String OperationAdminGuid, WordBool OverwriteOperationAdmin)
        {
            WordBool Result;
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                // Returns false when InitTalk fails, the same as the other WordBool setters.
                return (WordBool)0;
            }
            try
            {
                // OverwriteOperationAdmin arrives as a WordBool and is cast to short. Any non-zero
                // value, such as -1 or 1, becomes true for the facade, and 0 becomes false.
                Result = (WordBool)(TBureauFacadeHandler.GetInstance().OperationFacade.SetDocumentInfo_2(ClientGuid, DocumentPath, OperationTypeId, PeriodDescription, DocumentDescription, AdminGuid, OperationAdminGuid, (short)OverwriteOperationAdmin != 0) ? (short)-1 : (short)0);
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = (WordBool)(TBureauFacadeHandler.GetInstance().OperationFacade.SetDocumentInfo_2(ClientGuid, DocumentPath, OperationTypeId, PeriodDescription, DocumentDescription, AdminGuid, OperationAdminGuid, (short)OverwriteOperationAdmin != 0) ? (short)-1 : (short)0);
                this.CheckForException();
            }
            return Result;
        }
        
        [return: OleVariant()]
        public Object GetListOfCyveviaDocumentInfo_2([In] String FileExtension, [In] String Ssn, [In] String ClientGuid, Int32 FiscalYearEndMonth, [In] String SearchString, Int32 SystemFilter, [In] String AdminGuid)
        {
            Object Result;
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                // Same boxed SByte 1 default as the earlier list methods.
                return (SByte)1;
            }
            try
            {
                // SearchString, SystemFilter and AdminGuid are passed through unchanged along with
                // the earlier filters. Only the result array is converted.
                Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().OperationFacade.GetListOfCyveviaDocumentInfo_2(FileExtension, Ssn, ClientGuid, FiscalYearEndMonth, SearchString, SystemFilter, AdminGuid));
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().OperationFacade.GetListOfCyveviaDocumentInfo_2(FileExtension, Ssn, ClientGuid, FiscalYearEndMonth, SearchString, SystemFilter, AdminGuid));
                this.CheckForException();
            }
            return Result;
        }
        
        [return: OleVariant()]
        public Object GetListOfCyveviaDocumentInfo_3([In] String FileExtension, [In] String Ssn, [In] String ClientGuid, Int32 FiscalYearEndMonth, [In] String SearchString, Int32 SystemFilter, [In] String AdminGuid, WordBool ClientHasThisParent, WordBool ClientsAreClientOfficialsToo)
        {
            // Result starts as the boxed SByte 1, and the early return hands that value back when
            // InitTalk fails. The other list methods return the same value inline.
            Object Result = (SByte)1;
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                return Result;
            }
            try
            {
                // Both WordBool flags go through the same non-zero test as
                // OverwriteOperationAdmin: -1 becomes true and 0 becomes false before they reach
                // the facade.
                Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().OperationFacade.GetListOfCyveviaDocumentInfo_3(FileExtension, Ssn, ClientGuid, FiscalYearEndMonth, SearchString, SystemFilter, AdminGuid, ((short)ClientHasThisParent != 0), ((short)ClientsAreClientOfficialsToo != 0)));
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                Result = TComToDotNetHelpers.ArrayToOleVariant(TBureauFacadeHandler.GetInstance().OperationFacade.GetListOfCyveviaDocumentInfo_3(FileExtension, Ssn, ClientGuid, FiscalYearEndMonth, SearchString, SystemFilter, AdminGuid, ((short)ClientHasThisParent != 0), ((short)ClientsAreClientOfficialsToo != 0)));
                this.CheckForException();
            }
            return Result;
        }
        
        public void SetSystemTypeId(Int32 ASystemTypeId)
        {
            // The void setters return without error when InitTalk fails, so the value is simply
            // not passed on.
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                return;
            }
            try
            {
                // The system type id goes to the facade as given. On the retry path it is sent
                // again after HandleComException.
                TBureauFacadeHandler.GetInstance().OperationFacade.SetSystemTypeId(ASystemTypeId);
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                TBureauFacadeHandler.GetInstance().OperationFacade.SetSystemTypeId(ASystemTypeId);
                this.CheckForException();
            }
        }
        
        public void SetAdminSignature([In] String Signature)
        {
            if (!TBureauFacadeHandler.GetInstance().InitTalk(false))
            {
                return;
            }
            try
            {
                // The signature string is passed through unchanged. As with the other void
                // methods, a second failure after the retry propagates to the caller.
                TBureauFacadeHandler.GetInstance().OperationFacade.SetAdminSignature(Signature);
                this.CheckForException();
            }
            catch (Exception E)
            {
                TBureauFacadeHandler.GetInstance().HandleComException(E);
                TBureauFacadeHandler.GetInstance().OperationFacade.SetAdminSignature(Signature);
                this.CheckForException();
            }
        }
        
        /// <summary>
        /// Creates the shared instance on the first call and returns the same object on later
        /// calls. If the constructor throws, the finally block still copies FFacadeTalk, which is
        /// still null, into Result, and the exception then continues upward, so the return
        /// statement is not reached.
        /// </summary>
        public static TBureauOperationFacadeTalk GetInstance()
        {
            TBureauOperationFacadeTalk Result;
            try
            {
                if (FFacadeTalk == null) FFacadeTalk = new TBureauOperationFacadeTalk();
            }
            finally
            {
                Result = FFacadeTalk;
            }
            return Result;
        }
    }
}
