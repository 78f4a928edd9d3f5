/*
 * Error record type whose constructor accepts a storage unit, an error guid, a group id, a text
 * type, error and explanation texts and a command, and only calls the parameterless base
 * constructor.
 */
using BaseAppStorageUnit;

namespace  ErrorRegistrationUnit
{
#pragma warning disable 109
    public class TErrorInfo
    {
        public TErrorInfo(
            TBaseAppStorageUnit AppStorageUnit,
            string ErrorGuid,
            string GroupId,
            TValidationControlType TextType,
            string ErrorText,
            string ExplanationText,
            IExecuteCommand ExecuteCommand
        ) : base(
        )
        {
        } // }}
    }
}
