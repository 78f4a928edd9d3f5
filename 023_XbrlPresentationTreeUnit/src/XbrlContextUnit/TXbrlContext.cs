/*
 * Writes one XBRL context element under a given parent node, with an entity identifier, a period
 * and, when needed, a scenario holding dimension members. Export takes its dates from a table
 * indexed first by the stored period and then by 0 for the start or 1 for the end. Durations write
 * both dates. Instants write only one, picked by FStartPeriod. Dimension values are paired by
 * position with the dimensions of the element setting found under FExportElementSettingId. Values
 * listed as default dimensions in the export settings are skipped, and ExportDimension writes each
 * remaining value as an explicit or typed member.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using XbrlExportElementSettingUnit;
using XbrlExportSettingsUnit;
using CYVEVIADateUnit;

namespace XbrlContextUnit
{
    [TUnitName("XbrlContextUnit")]
    public class TXbrlContext
    {
        internal string FId;
        internal XbrlPackageTypes.TXbrlPeriodType FPeriodType;
        internal XbrlPackageTypes.TXbrlPeriod FPeriod;
        /// <summary>
        /// Used only for instant periods: true takes column 0 of the period row, and false takes
        /// column 1.
        /// </summary>
        internal bool FStartPeriod;
        /// <summary>
        /// Key looked up in ExportSettings.ElementSettings during Export to get the dimension
        /// definitions that FDimensionValues lines up with.
        /// </summary>
        internal int FExportElementSettingId;
        /// <summary>
        /// Index i holds the member value for Dimensions[i] of the element setting; null or empty
        /// means no scenario is written.
        /// </summary>
        internal string[] FDimensionValues;

        /// <summary>
        /// An explicit member is written when the explicit list is non-null and non-empty, and the
        /// value becomes the text of the member node. Otherwise a typed member is written: the
        /// value sits in a child element named by the first typed entry's DimensionContentId, so
        /// only index 0 of the typed list is consulted.
        /// </summary>
        internal void ExportDimension([In] IXMLNode ScenarioNode, TDimension Dimension, string Value)
        {
            IXMLNode AMemberNode;
            if ((Dimension.ExplicitMemberList != null) && Dimension.ExplicitMemberList.Count > 0)
            {
                AMemberNode = ScenarioNode.AddChild("xbrldi:explicitMember", -1);
                AMemberNode.SetAttribute("dimension", Dimension.ExplicitMemberList.DimensionRef);
                AMemberNode.SetNodeValue(Value);
            }
            else
            {
                AMemberNode = ScenarioNode.AddChild("xbrldi:typedMember", -1);
                AMemberNode.SetAttribute("dimension", Dimension.TypedMemberList.DimensionRef);
                AMemberNode.AddChild(Dimension.TypedMemberList[0].DimensionContentId, -1).SetNodeValue(Value);
            }
        }

        public TXbrlContext(string aId, XbrlPackageTypes.TXbrlPeriodType aPeriodType, XbrlPackageTypes.TXbrlPeriod aPeriod, bool aStartPeriod, [In] int aExportElementSettingId, [In] string[] aDimensionValues)
        {
            FId = aId;
            FPeriodType = aPeriodType;
            FPeriod = aPeriod;
            FStartPeriod = aStartPeriod;
            FExportElementSettingId = aExportElementSettingId;
            FDimensionValues = aDimensionValues;
        }

        /// <summary>
        /// Example: if (int)FPeriod is 2, a duration writes Periods[2][0] as startDate and
        /// Periods[2][1] as endDate, while an instant writes one of those two dates depending on
        /// FStartPeriod.
        /// </summary>
        public void Export([In] IXMLNode ParentNode, [In] TDateTime[][] Periods, TXbrlExportSettings ExportSettings)
        {
            IXMLNode AContextNode;
            IXMLNode AScenarioNode;
            int i;
            int lowerBound;
            int upperBound;
            TXbrlExportElementSetting AElementSetting;
            IXMLNode ANode;
            AContextNode = ParentNode.AddChild("xbrli:context", -1);
            AContextNode.SetAttribute("id", FId);
            ANode = AContextNode.AddChild("xbrli:entity", -1);
            ANode = ANode.AddChild("xbrli:identifier", -1);
            ANode.SetAttribute("scheme", "http://entity/scheme");
            ANode.SetNodeValue("entity identifier");
            // This period node receives the date children in whichever case below is taken.
            ANode = AContextNode.AddChild("xbrli:period", -1);
            // Export period
            switch (FPeriodType)
            {
                #region Duration

                case (XbrlPackageTypes.TXbrlPeriodType.ptDuration):
                    {
                        ANode.AddChild("xbrli:startDate", -1).SetNodeValue(TCyveviaDate.DateTimeToISO8601Str(Periods[(int)FPeriod][0]));
                        ANode.AddChild("xbrli:endDate", -1).SetNodeValue(TCyveviaDate.DateTimeToISO8601Str(Periods[(int)FPeriod][1]));
                    }
                    break;

                #endregion Duration

                #region Instant

                case (XbrlPackageTypes.TXbrlPeriodType.ptInstant):
                    {
                        if (FStartPeriod)
                        {
                            ANode.AddChild("xbrli:instant", -1).SetNodeValue(TCyveviaDate.DateTimeToISO8601Str(Periods[(int)FPeriod][0]));
                        }
                        else
                        {
                            ANode.AddChild("xbrli:instant", -1).SetNodeValue(TCyveviaDate.DateTimeToISO8601Str(Periods[(int)FPeriod][1]));
                        }
                    }
                    break;

                #endregion Instant

                // Any period type other than duration or instant raises an exception that quotes
                // the context id.
                default:
                    {
                        throw new Exception("TXbrlContext.Export: Error exporting period type for context " + "\"" + FId + "\"" + ".");
                    }
            }
            // Export dimension values
            if (FDimensionValues != null && FDimensionValues.Length > 0)
            {
                // The scenario is created lazily, so a context whose values are all defaults gets
                // no empty scenario element.
                AScenarioNode = null;
                AElementSetting = ExportSettings.ElementSettings.FindById(FExportElementSettingId);
                lowerBound = 0;
                // The loop runs over the element setting's dimension count, not
                // FDimensionValues.Length, so FDimensionValues must hold at least that many
                // entries.
                upperBound = AElementSetting.Dimensions.Count - 1;
                for (i = lowerBound; i <= upperBound; i++)
                {
                    // The value is matched against the sorted default-dimension references with
                    // TXbrlExportDefaultDimensionList.Find.
                    if (!ExportSettings.DefaultDimensions.Find(FDimensionValues[i]))
                    {
                        if (AScenarioNode == null)
                        {
                            AScenarioNode = AContextNode.AddChild("xbrli:scenario", -1);
                        }
                        ExportDimension(AScenarioNode, AElementSetting.Dimensions[i], FDimensionValues[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Read-only accessors; Browsable(false) keeps these properties out of designer property
        /// grids.
        /// </summary>
        [Browsable(false)]
        public string ID
        {
            get
            {
                return FId;
            }
        }

        [Browsable(false)]
        public XbrlPackageTypes.TXbrlPeriodType PeriodType
        {
            get
            {
                return FPeriodType;
            }
        }

        [Browsable(false)]
        public XbrlPackageTypes.TXbrlPeriod Period
        {
            get
            {
                return FPeriod;
            }
        }

        [Browsable(false)]
        public bool StartPeriod
        {
            get
            {
                return FStartPeriod;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the unit's class constructor to run before this class is first used.
        /// </summary>
        static TXbrlContext()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlContextUnit.Units.XbrlContextUnit).TypeHandle);
        }
    }
}
