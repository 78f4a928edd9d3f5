/*
 * Forwards template events, with their sender, to a single shared static delegate, so any caller
 * can raise events for whichever handler is assigned.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace OpenDgdTemplatesService
{
    public partial class TOpenDgdTemplatesService
    {
        public static TOpenDgdTemplatesServiceEvent OpenDgdTemplatesServiceEventHandler;
        public static void Notify(TOpenDgdTemplatesEvent OpenDgdTemplatesEvent, object Sender)
        {
            // When no handler is assigned, Notify does nothing.
            if (OpenDgdTemplatesServiceEventHandler != null)
                OpenDgdTemplatesServiceEventHandler(OpenDgdTemplatesEvent, Sender);
        }
    }
}
