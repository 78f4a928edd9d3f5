using Borland.Delphi;
namespace OpenDgdTemplatesService
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("OpenDgdTemplatesService")]
    public enum TOpenDgdTemplatesEvent : byte
    {
        /// <summary>
        /// Handlers receive this event kind together with the sender.
        /// </summary>
        odteListChanged,
        odteListSaved
        , DgdTemplatesChanged = odteListChanged, // the shell's (073) name
    }
    /// <summary>
    /// Event Handler Function
    /// </summary>
    [Borland.Delphi.TUnitName("OpenDgdTemplatesService")]
    public delegate void TOpenDgdTemplatesServiceEvent(
        TOpenDgdTemplatesEvent OpenDgdTemplatesEvent,
        object Sender);
}
