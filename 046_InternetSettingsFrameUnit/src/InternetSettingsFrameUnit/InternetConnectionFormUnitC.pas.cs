using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace InternetSettingsFrameUnit
{
    /// <summary>
    /// ictUninitialized (-1) sits apart from the real states, so a type that has not been set yet
    /// can be told from "not connected".
    /// </summary>
    public enum TInternetConnectionType : sbyte
    {
        ictUninitialized = -1,
        ictNotConnected = 0,
        ictModem = 1,
        ictBroadband = 2,
        ictNone = ictNotConnected, // the names 012 uses
        ictLAN = ictBroadband,
        ictNoInternet = ictNotConnected, ictAskEveryTime = ictModem, ictHasInternet = ictBroadband, // 073's names (a modem connection is asked for each time)
    }
}

namespace jalmeRio
{
    /// <summary>
    /// A handler sets Abort to true to ask for the download to stop.
    /// </summary>
    public delegate void TJalmeRioProgressEvent(
        object Sender,
        uint TotalBytes,
        uint BytesRecived,
        ref bool Abort);
}
