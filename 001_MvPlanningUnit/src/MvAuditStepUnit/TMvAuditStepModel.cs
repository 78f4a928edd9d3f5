/*
 * Holds the year and post an audit step model is opened for, plus a flag for hiding step data. The
 * constructor also switches off the shared application's start page, so building one of these
 * models changes application-wide state, not just this instance.
 */
using AuditAppUnit.Units;
using AuditStorageUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using DataModelTypes;
using CYVEVIAModelUnit;
using MvAuditStepModelsUnit;
using System.ComponentModel;

namespace MvAuditStepUnit
{
    [TUnitName("MvAuditStepUnit")]
    public class TMvAuditStepModel : TMEPModel
    {
        internal string FYear;

        internal string FPost;

        internal bool FHideStepData;

        public TMvAuditStepModel(IMEPModelManager ModelManager, string Year, string Post)
            : base(ModelManager)
        {
            FYear = Year;
            FPost = Post;
            // Step data starts hidden; callers can clear it through HideStepData.
            FHideStepData = true;
            AuditAppUnit.Units.AuditAppUnit.AuditApp.ShowStartPage = false;
        }

        [Browsable(false)]
        public string Year
        {
            get { return FYear; }
            set { FYear = value; }
        }

        [Browsable(false)]
        public string Post
        {
            get { return FPost; }
            set { FPost = value; }
        }

        [Browsable(false)]
        public bool HideStepData
        {
            get { return FHideStepData; }
            set { FHideStepData = value; }
        }
    }
}
