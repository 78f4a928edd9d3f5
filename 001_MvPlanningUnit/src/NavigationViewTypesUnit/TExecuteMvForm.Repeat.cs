/*
 * Command type implementing IExecuteCommand; its constructor takes a form id and has an empty
 * body.
 */
using ErrorRegistrationUnit;

namespace NavigationViewTypesUnit
{
    #pragma warning disable 109
    public partial class TExecuteMvForm
        : IExecuteCommand
    {
        public TExecuteMvForm(
            string FormId
        )
        : base(
        )
        {

        } // }}
    }
}
