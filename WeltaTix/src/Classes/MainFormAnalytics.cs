// WeltaTix.Classes.MainFormAnalytics: the main form's IMainForm.InitAnalytics (MainViewModel hands it on here): the
// program's start initialises 031's AnalyticsService with what the program knows, so the sends of 073's commands, its
// help and 001's AnalyticSendSingleEvent go through it.
using System;
using System.Globalization;
using CyveviaSystemTypes;
using ELDETEC.Analytics;

namespace WeltaTix.Classes
{
    public static class MainFormAnalytics
    {
        /// <summary>The program's id and version, its country, a new session and the user's analytics id (kept in the
        /// registry by TOptions). A failed send never stops the program: sending goes on without reading a status.</summary>
        public static bool Init()
        {
            TMEPGlobal global = TMEPGlobal.GetInstance();
            AnalyticsService.Initialize(Guid.NewGuid(), global.ApplicationId.ToString(), AnalyticsEnvironment.Prod.ToString(),
                AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Visual, new RegionInfo(global.LocaleId).TwoLetterISORegionName,
                new Guid(OptionsUnit.TOptions.GetInstance().GetAnalytic_UserId()), true, false, "");
            return AnalyticsService.AnalyticsClient != null;
        }
    }
}
