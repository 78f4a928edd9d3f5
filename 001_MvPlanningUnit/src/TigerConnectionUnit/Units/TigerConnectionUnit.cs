/*
 * Defines ids for the revision service, its stages and its statuses, plus resource keys for error
 * texts. It keeps one shared ReTiger connection for the process. The static constructor registers
 * Finalization before creating that connection. Finalization later frees the connection and leaves
 * the field null.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using BureauCheckListFrameUnit;

namespace TigerConnectionUnit.Units
{
	public sealed class TigerConnectionUnit
	{
		#region Public Constants

		public const sbyte cRevisionServiceId = -3;
		public const string cRevisionService = "Revision";


		public const sbyte cRevisionPrepStageId = -6;
		public const sbyte cRevisionExamStageId = -37;
		public const sbyte cRevisionReportStageId = -38;

		public const sbyte cRevisionStatusNotStartId = -1;
		public const sbyte cRevisionStatusStartedId = -10;
		public const string cStartedStatus = "Påbörjad";
		public const sbyte cRevisionStatusFinishedId = -5;
		public const sbyte cRevisionStatusFinishAppId = -7;
		public const sbyte cRevisionStatusNApplicableId = -20;

		public const string cPostAddressTypeText = "Postadress";

		#endregion Public Constants

		#region TResourceKeyStringAttribute Constants

		[TResourceKeyString()]
		public const string NJBureauAddClientErrMsg = "TigerConnectionUnit:NJBureauAddClientErrMsg";

		[TResourceKeyString()]
		public const string NJBureauAddPersonErrMsg = "TigerConnectionUnit:NJBureauAddPersonErrMsg";

		[TResourceKeyString()]
		public const string NJBureauAddFiscalYearErrMsg = "TigerConnectionUnit:NJBureauAddFiscalYearErrMsg";

		#endregion TResourceKeyStringAttribute Constants

		#region Public Static Variables

		public static TReTigerConnection ReTiger;

		#endregion Public Static Variables
		#region Public Static Functions

		/// <summary>
		/// Returns the index of the first item whose Id equals the current client's
		/// TgBureauOperationTypeId. If no Id matches, it returns the index of the first item whose
		/// Name equals UpdateAppId(). If neither matches, it returns 0, and it also returns 0 for
		/// an empty list. For example, with items whose ids are 5 and 7 and a client id of 7, it
		/// returns 1.
		/// </summary>
		public static int SelectSelectedOperationTypeEvent(TObjectList List)
		{
			int result = 0;
			int lastIndex = List.Count - 1;
			for (int i = 0; i <= lastIndex; i++)
			{
				// This direct cast throws if an item is not a TOperationType.
				TOperationType operationType = (TOperationType)List.get_Items(i);
				if (operationType.Id == AuditAppUnit.Units.AuditAppUnit.AuditApp.CurrentClientIDS.TgBureauOperationTypeId)
				{
					return i;
				}
			}
			lastIndex = List.Count - 1;
			for (int i = 0; i <= lastIndex; i++)
			{
				TOperationType operationType = List.get_Items(i) as TOperationType;
				// The two-argument String.Compare is case- and culture-sensitive, and
				// UpdateAppId() is called again on every pass.
				if (System.String.Compare(operationType.Name, AuditAppUnit.Units.AuditAppUnit.AuditApp.AppUtils.UpdateAppId()) == 0)
				{
					result = i;
					break;
				}
			}
			return result;
		}

		#endregion Public Static Functions

		#region Unit initialization

		static TigerConnectionUnit()
		{
            Borland.Delphi.Units.System.AddFinalizeHandler(Finalization);
            // The connection the finalization frees: its constructor makes itself ReTiger.
            new TReTigerConnection();
		}

		public static void Finalization()
		{
			object connection = ReTiger;
			// FreeAndNil needs a ref object, so the field is copied into a local first. The local
			// is then freed and set to null and copied back, which leaves ReTiger null.
			SysUtils.FreeAndNil(ref connection);
			ReTiger = connection as TReTigerConnection;
		}

		#endregion Unit initialization
	}
}
