/*
 * Holds the data a work-paper view activates with, and the rows of a query result linked to
 * word-processor models. TOldStepNotes pairs a step model with a TWhen. TActivationInfo bundles a
 * step, a when, an optional selection query and an optional report model, all set together through
 * Init. TQueryRow wraps one row item and a list of word-processor models that is filled by AddWp
 * and read by zero-based index.
 */
using GarvoLia;
using Borland.Delphi;
using Borland.Vcl;
using MvAuditStepModelsUnit;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using WordProcessorModelUnit;

namespace MvWorkPaperViewUnit
{
	internal class TOldStepNotes
	{
		internal TStepMd FStepModel;

		internal TWhen FWhen;

		public TOldStepNotes(TStepMd StepModel, TWhen When)
		{
			FStepModel = StepModel;
			FWhen = When;
		}
	}

	[TUnitName("MvWorkPaperViewUnit")]
	public struct TActivationInfo
	{
		/// <summary>
		/// The optional query and report parameters default to null, so a two-argument call clears
		/// any earlier values.
		/// </summary>
		public void Init(TStepMd StepModel, TWhen When, TAptaSelectionQuery SelectionQuery = null, TWordProcessorModel ReportWpModel = null)
		{
			this.StepModel = StepModel;
			this.When = When;
			this.SelectionQuery = SelectionQuery;
			this.ReportWpModel = ReportWpModel;
		}

		public TStepMd StepModel;

		public TWhen When;

		public TAptaSelectionQuery SelectionQuery;

		public TWordProcessorModel ReportWpModel;
	}

	[TUnitName("MvWorkPaperViewUnit")]
	public class TQueryRow : IDisposable
	{
		internal TObjectList FWpList;

		internal object FRowItem;

		[Browsable(false)]
		public int WpCount
		{
			get
			{
				return GetWpCount();
			}
		}

		internal int GetWpCount()
		{
			return FWpList.Count;
		}

		[IndexerName("WpModels")][Browsable(false)]
		public TWordProcessorModel this[
			int I]
		{
			get
			{
				return GetWpModel(I);
			}
		}

		/// <summary>
		/// The cast holds because AddWp only accepts TWordProcessorModel items.
		/// </summary>
		internal TWordProcessorModel GetWpModel(int I)
		{
			return (TWordProcessorModel)FWpList[I];
		}

		[Browsable(false)]
		public object RowItem
		{
			get
			{
				return FRowItem;
			}
			set
			{
				FRowItem = value;
			}
		}

		public TQueryRow(object RowItem)
		{
			FWpList = new TObjectList();
			// With ownership off, freeing the list in Dispose leaves the added models alive, so
			// their owner must release them.
			FWpList.OwnsObjects = false;
			FRowItem = RowItem;
		}

		protected internal bool Disposed_;

		public virtual void Dispose()
		{
			// The flag makes a second Dispose call do nothing instead of freeing the list again.
			if (!Disposed_)
			{
				FWpList.Free();
				Disposed_ = true;
			}
		}

		public void AddWp(TWordProcessorModel WpModel)
		{
			FWpList.Add(WpModel);
		}
	}
}
