using System.IO;
using Borland.Delphi;
using MvModelUnit;
using MvPlanningUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 audit-document editing: a document's model (T*Model : TAuditFormMd) edited, saved with the audit file and read back.</summary>
    public class AuditDocument001Tests
    {
        /// <summary>An activated licence (the saving rule refuses a demo).</summary>
        class Licensed : CustomerInfoUnit.TCustomerInfo
        {
            protected override bool GetDemoActive() => false; protected override string GetID() => "1";
            protected override string GetInfo(int Index) => ""; protected override void SetInfo(int Index, string Value) { }
            protected override string GetName() => "Byrå"; protected override void SetName(string Value) { }
            protected override bool GetNetWorkActive() => false; protected override TDateTime GetLicenceExpirationDate() => (TDateTime)System.DateTime.Today.AddYears(1);
            protected override int GetModulesCount() => 0; protected override object GetModule(int Index) => null;
            protected override int GetDaysWithLicenseEndingMessage() => 0; protected override void SetDaysWithLicenseEndingMessage(int Value) { }
            protected override int GetExceptionPeriodDays() => 0; protected override int GetValidExceptionPeriodLength() => 0;
            protected override TDateTime GetExceptionPeriodStartDate() => (TDateTime)0;
            public override bool AddOnActive(string aAddOnInfo) => false; public override void LaunchLicenseManager(string Params) { }
        }

        static TStrMd Text(TMd form, string id) => (TStrMd)form.FindModel(id);

        [Fact]
        public void PlanningMeetingTextIsSavedWithTheFileAndReadBack()
        {
            var global = CyveviaSystemTypes.TMEPGlobal.GetInstance();
            var keep = global.CustomerInfo;
            global.CustomerInfo = new Licensed();
            try
            {
                var s = Audit001.NewFile();
                var meeting = (TMd)Audit001.Item(s, nameof(TMvPreparationMeetingModel)).FormDataNeeded();
                Text(meeting, "significant-event-text").Value = "Ny VD från mars";
                string file = Audit001.Temp("kund.wka");
                s.FileName = file;
                Assert.True(s.WriteAll(false, false, false));
                Audit001.App.DeleteAll(false);

                var read = Audit001.App.ReadAll(file);
                Assert.Equal("Ny VD från mars", Text(Audit001.Item(read, nameof(TMvPreparationMeetingModel)).GetAuditFormMd(), "significant-event-text").Value);
            }
            finally { global.CustomerInfo = keep; }
        }

        [Fact]
        public void PlanningDocumentHasDataOnlyWithTextBeyondBlanks()
        {
            var s = Audit001.NewFile();
            var meeting = (TMvPlanningModel)Audit001.Item(s, nameof(TMvPreparationMeetingModel)).FormDataNeeded();
            Text(meeting, "observations-previous-audits-text").Value = " \r\n ";
            Assert.False(meeting.GetHasData(s));
            Text(meeting, "observations-previous-audits-text").Value = "Lager ej inventerat";
            Assert.True(meeting.GetHasData(s));
        }
    }
}
