/*
 * Edits one comparative key-ratio value through a float edit whose address names a lo-value,
 * hi-value or plain value part. On each change the edit finds the comparative value model for that
 * address and, when it was entered and is writable, marks the matching existence flag. That flag
 * then sets ShowZero before the base change handling runs. TSaveGraphConnection groups the term,
 * comparative file model, year index, calculated model, checkbox, three edits and gradient meter
 * into one object.
 */
using System;
using Borland.Vcl;
using MvModelUnit;

namespace KeyRatioComparativeValuesFrameUnit
{
	internal class TComparativeFrameFloatMvEdit : KeyRatioFrameUtilsUnit.TKeyRatioFloatMvEdit
	{
		public TComparativeFrameFloatMvEdit(System.ComponentModel.Component aOwner, int aTop, int aLeft, int aNumberOfDecimals) : base(aOwner, aTop, aLeft, aNumberOfDecimals)
		{
		}

		/// <summary>
		/// The model's address is the edit's address cut just before the matched part, minus one
		/// more character, so the separator in front of it is dropped. The lo-value and hi-value
		/// tests come before the plain value test, because both of those names also contain
		/// "value".
		/// </summary>
		public override void FloatMvEditChange(System.Object Sender) //Original Line: FloatMvEditChange(Sender:TObject);
		{
			KeyRatioComparativeValueModelUnit.TKeyRatioComparativeValueModel TheModel1 = default(KeyRatioComparativeValueModelUnit.TKeyRatioComparativeValueModel);
			string ValueString1 = default(string);
			if (Sender is TComparativeFrameFloatMvEdit)
			{
				if ((Sender as TComparativeFrameFloatMvEdit).Address.IndexOf("lo-value", StringComparison.Ordinal) >= 0)
				{
					// Example: address "x.lo-value" gives IndexOf 2, so Substring(0, 1) is "x".
					// Math.Max keeps the length at zero when the part is at the very start.
					ValueString1 = (Sender as TComparativeFrameFloatMvEdit).Address.Substring(0, Math.Max(0, (Sender as TComparativeFrameFloatMvEdit).Address.IndexOf("lo-value", StringComparison.Ordinal) - 1));
				}
				
				else if ((Sender as TComparativeFrameFloatMvEdit).Address.IndexOf("hi-value", StringComparison.Ordinal) >= 0)
				{
					ValueString1 = (Sender as TComparativeFrameFloatMvEdit).Address.Substring(0, Math.Max(0, (Sender as TComparativeFrameFloatMvEdit).Address.IndexOf("hi-value", StringComparison.Ordinal) - 1));
				}
				
				else
				{
					// If "value" is absent, IndexOf returns -1, and Math.Max turns -2 into 0, so
					// the lookup uses an empty address part.
					ValueString1 = (Sender as TComparativeFrameFloatMvEdit).Address.Substring(0, Math.Max(0, (Sender as TComparativeFrameFloatMvEdit).Address.IndexOf("value", StringComparison.Ordinal) - 1));
				}
				
				// The lookup is relative to the view's base address. The cast goes through object,
				// so a model of another type would throw here rather than yield null.
				TheModel1 = (KeyRatioComparativeValueModelUnit.TKeyRatioComparativeValueModel)(object)View.ModelManager.GetModelWithAddress(new TAddress(View.BaseAddress, ValueString1, default));
				if (TheModel1 != null)
				{
					// A change marks a value as existing only once OnEnterIsRun is true and the
					// edit is not read-only. Other changes leave the existence flags as they were.
					if (OnEnterIsRun)
					{
						if (!ReadOnly)
						{
							if ((Sender as TComparativeFrameFloatMvEdit).Address.IndexOf("lo-value", StringComparison.Ordinal) >= 0)
							{
								TheModel1.LowerValueExists = true;
							}
							
							else if ((Sender as TComparativeFrameFloatMvEdit).Address.IndexOf("hi-value", StringComparison.Ordinal) >= 0)
							{
								TheModel1.HigherValueExists = true;
							}
							
							else
							{
								TheModel1.ValueExists = true;
							}
						}
					}
				}
				
				// ShowZero is read from the same flag that may have just been set above, so it is
				// current before the base handler runs. It is left unchanged when no model was
				// found.
				if (TheModel1 != null)
				{
					if ((Sender as TComparativeFrameFloatMvEdit).Address.IndexOf("lo-value", StringComparison.Ordinal) >= 0)
					{
						ShowZero = TheModel1.LowerValueExists;
					}
					
					else if ((Sender as TComparativeFrameFloatMvEdit).Address.IndexOf("hi-value", StringComparison.Ordinal) >= 0)
					{
						ShowZero = TheModel1.HigherValueExists;
					}
					
					else
					{
						ShowZero = TheModel1.ValueExists;
					}
				}
				
				// The base handler runs whether or not a model was found.
				base.FloatMvEditChange(Sender);
			}
		}
	}
	internal class TSaveGraphConnection
	{
		public string FTerm;
		public KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel FComparativeFileModel;
		public int FYearIndex;
		public KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel FKeyRatioModel;
		public MvModelViewControlsUnit.TMvCheckBox FSelected;
		public TComparativeFrameFloatMvEdit FLow;
		public TComparativeFrameFloatMvEdit FMid;
		public TComparativeFrameFloatMvEdit FHigh;
		public GradientMeterUnit.TGradientMeter FGraph;

		/// <summary>
		/// The constructor only stores references, so the grouped controls and models stay shared
		/// with their owners.
		/// </summary>
		public TSaveGraphConnection(string Term, KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel ComparativeFileModel, int YearIndex, KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel KeyRatioModel, MvModelViewControlsUnit.TMvCheckBox Selected, TComparativeFrameFloatMvEdit Low, TComparativeFrameFloatMvEdit Mid, TComparativeFrameFloatMvEdit High, GradientMeterUnit.TGradientMeter Graph)
		{
			FTerm = Term;
			FComparativeFileModel = ComparativeFileModel;
			FYearIndex = YearIndex;
			FKeyRatioModel = KeyRatioModel;
			FSelected = Selected;
			FLow = Low;
			FMid = Mid;
			FHigh = High;
			FGraph = Graph;
		}
	}
}
