/*
 * Keeps running sums for nested levels of visual rows, with one list of plain sums and one of
 * rounded sums kept at the same depth. Level 0 is created up front. UpOneLevel pushes an empty
 * entry onto both lists. DownOneLevel folds the top entry into the one below it and then drops it.
 * The separate totals are left alone by level changes and are reset only by Clear. Subclasses
 * decide how a row's values are added and how sum rows are filled, and TOptionalCalculateSumList
 * passes each call on to every calculation it holds, in list order.
 */
using Borland.Vcl;
using AccountRowManagerTypes;
using CustomVisualRows;

namespace CustomRuntimeVisualRows
{
    public abstract class TAbstractCalculateSum : System.IDisposable
    {
        /// <summary>
        /// One TARMValues per level, with index 0 as the base. Its count stays at FCurrentLevel + 1
        /// under the constructor, Clear, UpOneLevel and DownOneLevel.
        /// </summary>
        internal TObjectList FLevelValues;
        /// <summary>
        /// Parallel to FLevelValues: same count and same indexes, but holding rounded sums.
        /// </summary>
        internal TObjectList FRoundedLevelValues;
        internal int FCurrentLevel;
        /// <summary>
        /// Not changed by moving up or down a level. Only Clear zeroes it.
        /// </summary>
        internal TARMValues FTotalValues;
        internal TARMValues FTotalRoundedValues;

        protected internal bool Disposed_;

        public abstract void AddValues(TCustomVisualDataRow aRow);
        public abstract void UpdateSumRow(TVisualSumRow aSumRow);
        public abstract void UpdateTotalSumRow(TVisualSumRow aTotalSumRow);

        internal TARMValues GetLevelValues(int Index)
        {
            // The "as" cast yields null if the stored object is not a TARMValues.
            return FLevelValues[Index] as TARMValues;
        }

        internal TARMValues GetRoundedLevelValues(int Index)
        {
            return FRoundedLevelValues[Index] as TARMValues;
        }

        public TAbstractCalculateSum()
        {
            //LevelValues for total values
            FLevelValues = new TObjectList();
            // Seeds the base level so that index 0 exists before any level change.
            FLevelValues.Add(new TARMValues());
            FRoundedLevelValues = new TObjectList();
            FRoundedLevelValues.Add(new TARMValues());
            FTotalValues = new TARMValues();
            FTotalRoundedValues = new TARMValues();
        }

        public virtual void Dispose()
        {
            // The flag makes a second Dispose call do nothing.
            if (!Disposed_)
            {
                //Free the LevelValues
                FLevelValues.Free();
                FRoundedLevelValues.Free();
                //Free the TotalValues
                Borland.Delphi.TObjectHelper.Free(FTotalValues);
                Borland.Delphi.TObjectHelper.Free(FTotalRoundedValues);
                Disposed_ = true;
            }
        }

        public void Clear()
        {
            // The totals are cleared in place, while the level lists are rebuilt from scratch.
            FTotalValues.ClearValues();
            FTotalRoundedValues.ClearValues();
            FLevelValues.Clear();
            // The base entry must be re-added because DownOneLevel and the indexers expect index 0
            // to exist.
            FLevelValues.Add(new TARMValues());
            FRoundedLevelValues.Clear();
            FRoundedLevelValues.Add(new TARMValues());
            FCurrentLevel = 0;
        }

        public void UpOneLevel()
        {
            FLevelValues.Add(new TARMValues());
            FRoundedLevelValues.Add(new TARMValues());
            FCurrentLevel++;
        }

        public void DownOneLevel()
        {
            // At level 0 the call is ignored, so an unmatched DownOneLevel never merges or removes
            // the base sums.
            if (FCurrentLevel != 0)
            {
                // The current level's values are passed to the lower level's AddValues before the
                // entry is deleted, because the merge reads that entry. For example, from level 2
                // the list goes from three entries to two and the level becomes 1.
                this[FCurrentLevel - 1].AddValues(this[FCurrentLevel]);
                get_RoundedLevelValues(FCurrentLevel - 1).AddValues(get_RoundedLevelValues(FCurrentLevel));
                FLevelValues.Delete(FCurrentLevel);
                FRoundedLevelValues.Delete(FCurrentLevel);
                FCurrentLevel--;
            }
        }

        [System.Runtime.CompilerServices.IndexerName("LevelValues")]
        public TARMValues this[int Index]
        {
            get { return GetLevelValues(Index); }
        }

        /// <summary>
        /// Rounded sums are reached through this method, because the class has only one indexer.
        /// </summary>
        public TARMValues get_RoundedLevelValues(int Index)
        {
            return GetRoundedLevelValues(Index);
        }

        public TARMValues TotalValues
        {
            get { return FTotalValues; }
        }

        public TARMValues TotalRoundedValues
        {
            get { return FTotalRoundedValues; }
        }

        public int CurrentLevel
        {
            get { return FCurrentLevel; }
        }
    }

    public class TOptionalCalculateSumList : System.IDisposable
    {
        internal TObjectList FList;
        protected internal bool Disposed_;

        internal int GetCount()
        {
            return FList.Count;
        }

        internal TAbstractCalculateSum GetItem(int Index)
        {
            // A hard cast, so an item of another type throws here, unlike the "as" casts used for
            // level values.
            return (TAbstractCalculateSum)FList[Index];
        }

        public TOptionalCalculateSumList()
        {
            FList = new TObjectList();
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        public void AddCalculation(TAbstractCalculateSum aCalculation)
        {
            //Add an optional calculation to the calculation list
            FList.Add(aCalculation);
        }

        /// <summary>
        /// With an empty list this does nothing.
        /// </summary>
        public void AddValues(TCustomVisualDataRow aRow)
        {
            //Sum up values for all optional types in that row
            for (int i = 0; i <= FList.Count - 1; i++)
            {
                ((TAbstractCalculateSum)FList[i]).AddValues(aRow);
            }
        }

        public void UpOneLevel()
        {
            //Set each optional calculation to the level up
            for (int i = 0; i <= FList.Count - 1; i++)
            {
                ((TAbstractCalculateSum)FList[i]).UpOneLevel();
            }
        }

        /// <summary>
        /// Each calculation tracks its own level. One added after UpOneLevel calls starts at its
        /// own level 0 and ignores the matching DownOneLevel calls.
        /// </summary>
        public void DownOneLevel()
        {
            //Set each optional calculation to the level down
            for (int i = 0; i <= FList.Count - 1; i++)
            {
                ((TAbstractCalculateSum)FList[i]).DownOneLevel();
            }
        }

        public void UpdateSumRow(TVisualSumRow aSumRow)
        {
            //Update the sumrow on each optional calculation
            for (int i = 0; i <= FList.Count - 1; i++)
            {
                ((TAbstractCalculateSum)FList[i]).UpdateSumRow(aSumRow);
            }
        }

        public void UpdateTotalSumRow(TVisualSumRow aTotalSumRow)
        {
            //Update the TotalSumRow on each optional calculation
            for (int i = 0; i <= FList.Count - 1; i++)
            {
                ((TAbstractCalculateSum)FList[i]).UpdateTotalSumRow(aTotalSumRow);
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        public TAbstractCalculateSum this[int Index]
        {
            get { return GetItem(Index); }
        }

        public int Count
        {
            get { return GetCount(); }
        }
    }
}
