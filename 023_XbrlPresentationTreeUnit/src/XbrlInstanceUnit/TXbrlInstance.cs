/*
 * Collects the fact values of one instance document for a taxonomy, together with the contexts
 * derived from them, a namespace list and a table of period dates. The constructor gives each of
 * six period slots a two-date array, creates empty value, context and namespace lists, and fills
 * the namespace list from the export settings. Callers add values with AddValue, and
 * RemoveUnsupportedPeriods drops values whose period lies past the last slot with a nonzero first
 * date. CreateContexts then rebuilds the context list from the remaining values. Units and the
 * type list are read straight from the export settings.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using XbrlPackageTypes;
using XbrlUnitUnit;
using XbrlContextUnit;
using XbrlInstanceValueUnit;
using XbrlExportSettingsUnit;
using XbrlNameSpaceUnit;
using TDateTime = Borland.Delphi.TDateTime;
using Dialogs = Borland.Vcl.Units.Dialogs;

namespace XbrlInstanceUnit
{
    public class TXbrlInstance : TXbrlBaseObject, IXbrlInstance, IDisposable
    {
        /// <summary>
        /// Number of period slots in FPeriods, and the cap for the slot scan in
        /// RemoveUnsupportedPeriods.
        /// </summary>
        private const int PeriodCount = 6;

        internal int FTaxonomyUniqueId;

        internal TXbrlContextList FContextList;
        internal TXbrlInstanceValueList FInstanceValues;
        internal TXbrlExportSettings FExportSettings;

        internal TXbrlNameSpaceList FNameSpaces;
        /// <summary>
        /// Indexed by period ordinal; each slot holds two dates, and a zero date at index 0 marks
        /// the slot as unused.
        /// </summary>
        internal TDateTime[][] FPeriods;

        protected internal bool Disposed_;

        public TXbrlInstance(int aTaxonomyUniqueId, TXbrlExportSettings aExportSettings)
        {
            int I;

            FPeriods = new TDateTime[PeriodCount][];
            for (I = 0; I < PeriodCount; I++)
            {
                FPeriods[I] = new TDateTime[2];
            }
            FTaxonomyUniqueId = aTaxonomyUniqueId;
            FExportSettings = aExportSettings;
            FInstanceValues = new TXbrlInstanceValueList();
            FContextList = new TXbrlContextList();
            FNameSpaces = new TXbrlNameSpaceList();
            // The namespace list is this instance's own object, so AddNameSpace adds to it and not
            // to the list held by the settings.
            FNameSpaces.Assign(FExportSettings.NameSpaces);
        }

        /// <summary>
        /// Frees the three lists this instance created, once only; FExportSettings was passed in
        /// and is not freed here.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Borland.Delphi.TObjectHelper.Free(FNameSpaces);
                FNameSpaces = null;
                Borland.Delphi.TObjectHelper.Free(FInstanceValues);
                FInstanceValues = null;
                Borland.Delphi.TObjectHelper.Free(FContextList);
                FContextList = null;
                Disposed_ = true;
            }
        }

        public void Clear()
        {
            // Only the values are cleared; contexts and namespaces stay until CreateContexts or
            // Dispose.
            FInstanceValues.Clear();
        }

        public void AddValue(TXbrlInstanceValue Value)
        {
            FInstanceValues.Add(Value);
        }

        public void AddNameSpace(string Prefix, string URI)
        {
            FNameSpaces.Add(Prefix, URI);
        }

        public void Debug_AddAllPossibleValues(IXbrlTaxonomy aTaxonomy)
        {
            Dialogs.ShowMessage("Not implemented for now.");
        }

        internal void CreateContexts()
        {
            int I;

            // Starts empty so contexts from values that were deleted or changed do not linger;
            // each value then adds its own context to the shared list.
            FContextList.Clear();
            for (I = 0; I < FInstanceValues.Count; I++)
            {
                FInstanceValues[I].CreateContext(this, FContextList);
            }
        }

        internal void RemoveUnsupportedPeriods()
        {
            TXbrlPeriod tPeriod;
            int I;
            int Limit;

            tPeriod = TXbrlPeriod.pThisYear;
            // Walks the slots upward from pThisYear while the first date is set, stopping at the
            // last slot at most, so the index never leaves the array.
            while (((byte)tPeriod < PeriodCount - 1) && (FPeriods[(byte)tPeriod][0] != (TDateTime)0))
                tPeriod = (TXbrlPeriod)((byte)tPeriod + 1);
            Limit = (byte)tPeriod;
            // If the scan stopped on an empty slot, that slot itself is not supported. Example:
            // slots 0 to 2 set and slot 3 zero gives Limit 3, then 2, so values with periods 3 to
            // 5 are removed; with all six set, Limit stays 5 and nothing is removed.
            if (FPeriods[(byte)tPeriod][0] == (TDateTime)0)
                Limit = Limit - 1;

            // Runs backwards so deleting an entry does not shift the indexes still to be visited.
            for (I = FInstanceValues.Count - 1; I >= 0; I--)
                if ((byte)FInstanceValues[I].Period > Limit)
                    FInstanceValues.Delete(I);
        }

        internal TXbrlUnitList GetUnits()
        {
            return FExportSettings.Units;
        }

        internal TStringList GetAllTypes()
        {
            return FExportSettings.AllTypes;
        }

        object IXbrlInstance.GetInstance()
        {
            return GetInstance();
        }

        [Browsable(false)]
        public int TaxonomyUniqueId
        {
            get { return FTaxonomyUniqueId; }
        }

        [Browsable(false)]
        public TXbrlInstanceValueList InstanceValues
        {
            get { return FInstanceValues; }
        }

        [Browsable(false)]
        public TXbrlExportSettings ExportSettings
        {
            get { return FExportSettings; }
        }

        [Browsable(false)]
        public TXbrlUnitList Units
        {
            get { return GetUnits(); }
        }

        [Browsable(false)]
        public TStringList AllTypes
        {
            get { return GetAllTypes(); }
        }
    }
}
