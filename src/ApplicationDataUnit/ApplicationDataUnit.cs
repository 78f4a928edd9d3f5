// ApplicationDataUnit (019): the running instances of the sibling programs (one entry each), which
// TCyveviaApplications.StartBackgroundApplications consults before it starts a program in the background.
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ApplicationDataUnit
{
    public partial class TApplicationData
    {
        public string ApplicationId, ApplicationVersion, AdminSignature, AdminLoginId;
        public int ProcessId;
        public bool MultipleInstancesOk, StartedInBackground;
    }

    public partial class TApplicationDataList
    {
        public TApplicationDataList() { }
        public TApplicationDataList(bool AOwnsObjects) : base(AOwnsObjects) { }

        /// <summary>The entry of that program and version (of that process unless ProcessId is -1), else null.</summary>
        public TApplicationData Find(string ApplicationId, string ApplicationVersion, int ProcessId)
        {
            for (int i = 0; i < Count; i++)
            {
                TApplicationData Data = (TApplicationData)this[i];
                if (SysUtils.AnsiSameText(Data.ApplicationId, ApplicationId) && SysUtils.AnsiSameText(Data.ApplicationVersion, ApplicationVersion) && (ProcessId == -1 || Data.ProcessId == ProcessId)) return Data;
            }
            return null;
        }

        public bool ExistsStartedInBackground(string ApplicationId, string ApplicationVersion)
        {
            for (int i = 0; i < Count; i++)
            {
                TApplicationData Data = (TApplicationData)this[i];
                if (Data.StartedInBackground && SysUtils.AnsiSameText(Data.ApplicationId, ApplicationId) && SysUtils.AnsiSameText(Data.ApplicationVersion, ApplicationVersion)) return true;
            }
            return false;
        }

        /// <summary>A login for the administrator that no running instance of that program and version uses: the
        /// signature itself, else the signature numbered from 2 up.</summary>
        public void GetNextFreeAdminLogin(string ApplicationId, string ApplicationVersion, ref string AdminSignature, ref string AdminLogin)
        {
            string Login = AdminSignature;
            for (int n = 2; UsesLogin(ApplicationId, ApplicationVersion, Login); n++) Login = AdminSignature + n;
            AdminLogin = Login;
        }

        internal bool UsesLogin(string ApplicationId, string ApplicationVersion, string Login)
        {
            for (int i = 0; i < Count; i++)
            {
                TApplicationData Data = (TApplicationData)this[i];
                if (SysUtils.AnsiSameText(Data.AdminLoginId, Login) && SysUtils.AnsiSameText(Data.ApplicationId, ApplicationId) && SysUtils.AnsiSameText(Data.ApplicationVersion, ApplicationVersion)) return true;
            }
            return false;
        }
    }
}
