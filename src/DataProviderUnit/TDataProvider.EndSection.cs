// DataProviderUnit: TDataProvider.EndSection, which IDataProvider names and the first commit's TDataProvider lacks.
namespace DataProviderUnit
{
	public partial class TDataProvider
	{
		/// <summary>Closes the section that the last BeginSection opened: drops its data rows and, when that
		/// section pushed a loop iterator, pops it.</summary>
		public void EndSection()
		{
			int X = FSectionDataList.Count - 1;
			if ((FSectionDataList[X] as SectionDataUnit.TSectionData).HasIterator)
				FLoopIterators.pop();
			FSectionDataList.Delete(X);
		}
	}
}
