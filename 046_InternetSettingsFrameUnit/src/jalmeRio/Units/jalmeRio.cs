using System;
using System.Security;
using System.Security.Permissions;
using IdHTTP.Units;
using IdComponent.Units;
using Borland.Vcl;
using CyveviaSystemTypes.Units;
using InternetSettingsFrameUnit.Units;
using CustomerInfoUnit.Units;
using Borland.Vcl.Units;
using soldeNor.Units;
using IdTCPConnection.Units;
using IdHTTPHeaderInfo.Units;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace jalmeRio.Units
{
    public sealed class jalmeRio
    {
        public const System.String HttpSuffix = @"http://";
        /// <summary>
        /// Download status codes. HttpDownloadFile treats only 0 as success.
        /// </summary>
        public const System.Byte jalmeRioOk = 0;
        public const System.Byte jalmeRioAborted = 1;
        public const System.Byte jalmeRioFileDestinationAlreadyExists = 2;
        public const System.Byte jalmeRioIndyException = 3;
        public const System.Byte jalmeRioNoConnection = 4;
        public const System.Byte jalmeRioUnknown = 99;
        static internal bool  IsUpdatingObservers;
        static internal Borland.Vcl.TInterfaceList OBSERVERS_LIST;
        static jalmeRio()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(jalmeRio).TypeHandle);
            // IsUpdatingObservers is set before the dependent units initialise.
            IsUpdatingObservers = false;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdHTTP.Units.IdHTTP).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdComponent.Units.IdComponent).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdHTTPHeaderInfo.Units.IdHTTPHeaderInfo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(soldeNor.Units.soldeNor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(InternetSettingsFrameUnit.Units.InternetSettingsFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdTCPConnection.Units.IdTCPConnection).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdBaseComponent.Units.IdBaseComponent).TypeHandle);
            // Registers Finalization to run at exit so the observer list created in Initialization
            // is freed.
            Borland.Delphi.Units.System.AddExitProc(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }
        /// <summary>
        /// Refuses to overwrite: when localFilePath already exists it returns false at once and
        /// never touches that file. Exceptions are swallowed. Their message is shown only when
        /// debugging is active.
        /// </summary>
        public static bool HttpDownloadFile(System.String url, System.String localFilePath, TJalmeRioProgressEvent ProgressEvent = null)
        {
            bool Result;
            TJalmeRio HT;
            Result = false;
            if (!Borland.Vcl.Units.SysUtils.FileExists(localFilePath))
            {
                try
                {
                    HT = new TJalmeRio(null);
                    try
                    {
                        if (ProgressEvent != null)
                        {
                            HT.OnProgress += ProgressEvent;
                        }
                        HT.Url = url;
                        HT.LocalFilePath = localFilePath;
                        // Success means DownloadFile returned 0, the ok code.
                        Result = HT.DownloadFile() == 0;
                    }
                    finally {
                        // Runs even when DownloadFile throws, so the downloader is always freed.
                        HT.Free();
                    }
                }
                catch (System.Exception E)
                {
                    if (CyveviaSystemTypes.TMEPGlobal.GetInstance().CustomerInfo.DebugActive)
                    {
                        Borland.Vcl.Units.Dialogs.ShowMessage(@"HttpDownload: " + E.Message);
                    }
                }
                // Any failed attempt, including an exception, deletes the partial file so the next
                // call is not blocked by the existence check above.
                if (!Result && Borland.Vcl.Units.SysUtils.FileExists(localFilePath))
                {
                    Borland.Vcl.Units.SysUtils.DeleteFile(localFilePath);
                }
            }
            return Result;
        }

        public static void Finalization()
        {
            OBSERVERS_LIST.Free();
        }

        public static void Initialization()
        {
            OBSERVERS_LIST = new Borland.Vcl.TInterfaceList();
        }
    }
}
