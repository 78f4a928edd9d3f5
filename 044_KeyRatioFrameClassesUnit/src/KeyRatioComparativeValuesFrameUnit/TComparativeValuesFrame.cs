/*
 * Shows the low, middle and high comparative values of one comparative file for each key ratio
 * term, laid out in rows, and lets the user step between files by year and by comparative type.
 * The constructor picks a starting file, binds the view to it through View.BaseAddress, and builds
 * one row per term from the visual options' groups. Each row may hold a gradient meter, and its
 * controls are recorded as a TSaveGraphConnection. When the file changes, the prev/next actions
 * and the type combo repoint View.BaseAddress, call UpdateGraphs to rescore every recorded row
 * against the new file and raise OnComparativeActiveFileChanged. GetCompanyKeyRatioStatus turns a
 * term's comparative values and the company's own key ratio value into the meter position.
 */
namespace KeyRatioComparativeValuesFrameUnit {
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using MvViewUnit;
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Windows.Forms;
	using MvModelViewControlsUnit;
	using MvModelUnit;
	using KeyRatioEngineModelUnit;
	using KeyRatioUtilityClassesUnit;
	using KeyRatioComparativeFileModelUnit;
	using KeyRatioTemplateModelUnit;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using ScreenCursorStackUnit;
	using KeyRatioCalculatedValueModelUnit;
	using KeyRatioResourceStrings.Units;
	using KeyRatioFrameUtilsUnit;
	using KeyRatioFrameUtilsUnit.Units;
	using GradientMeterUnit;
	using Borland.Vcl.Units;
	using KeyRatioComparativeValueModelUnit;
	using System.Data;
	public partial class TComparativeValuesFrame : TFrame {
		#region Component Designer generated code
		public MvViewUnit.TView View;
		public TActionList ActionList;
		public TBevel Bevel2;
		public TSpeedButton AddSpeedButton;
		public TBevel Bevel5;
		public TLabel Label2;
		public TSpeedButton SpeedButton1;
		public TBevel Bevel3;
		public TBevel Bevel4;
		public TBevel Bevel6;
		public TAction PrevYearAction;
		public TAction NextYearAction;
		public MvModelViewControlsUnit.TMvLabel MvLabel1;
		public TLabel Label1;
		public TBevel StartBevel;
		public TLabel Label3;
		public TLabel Label4;
		public TLabel Label5;
		public TLabel Label6;
		public MvModelViewControlsUnit.TMvLabel MvLabel2;
		public MvModelViewControlsUnit.TMvLabel MvLabel3;
		public MvModelViewControlsUnit.TMvLabel MvLabel4;
		public MvModelViewControlsUnit.TMvLabel MvLabel5;
		/// <summary>
		/// Item order is set in the constructor: index 0 country, 1 region, 2 competitor;
		/// TypeComboBoxChange and SetTypeComboItemIndex both depend on this order.
		/// </summary>
		public TComboBox TypeComboBox;
		public TLabel RegionLabel;
		public MvModelViewControlsUnit.TMvLabel RegionMvLabel;
		public TLabel SniTextLabel;
		
		#endregion
		internal TModelManager FModelManager;
		internal TKeyRatioEngineModel FKeyRatioEngineModel;
		/// <summary>
		/// All comparative files of the engine model; year and type navigation searches this list.
		/// </summary>
		internal TKeyRatioComparativeFileModels FComparativeFiles;
		/// <summary>
		/// Year of the file now shown; -1 from the constructor default goes to
		/// FindBestMatchOfComparativeFile and is then replaced by the chosen file's year.
		/// </summary>
		internal int FDisplayYear;
		internal TTypeOfComparativeValues FTypeOfComparativeValues;
		internal TComparativeActiveFileChanged FOnComparativeActiveFileChanged;
		/// <summary>
		/// One TSaveGraphConnection per term row, added only when key ratio values are shown in
		/// comparative mode; UpdateGraphs and ComparativeValuesExit work only on rows listed here.
		/// </summary>
		internal TObjectList FSaveControlConnections;
		/// <summary>
		/// File the view is bound to; it stays null only when the engine has no comparative files.
		/// </summary>
		internal TKeyRatioComparativeFileModel ComparativeFileModel;
		/// <summary>
		/// Picks the first file in list order whose year is below the shown year, of whatever type,
		/// and moves the type combo to that file's type. If none is found the current file stays,
		/// but the graphs are still recomputed and the event is still raised.
		/// </summary>
		public void PrevYearActionExecute (System.Object Sender) {
			int I;
			TKeyRatioComparativeFileModel Item;
			// With the files stored latest year first, the first smaller year met from the start
			// is the nearest earlier year.
			for (I = 0;I<=(FComparativeFiles.ModelCount() - 1);I+= 1) {
				Item = (TKeyRatioComparativeFileModel) FComparativeFiles.GetModel(I);
				if (Item.Year < FDisplayYear) {
					ComparativeFileModel = Item;
					View.BaseAddress = ComparativeFileModel.GetAddress().GetAsString();
					FDisplayYear = ComparativeFileModel.Year;
					SetTypeComboItemIndex();
					break;
				}
			}
			UpdateGraphs();
			DoComparativeActiveFileChanged(ComparativeFileModel);
		}
		
		public void NextYearActionExecute (System.Object Sender) {
			int I;
			TKeyRatioComparativeFileModel Item;
			// The files stand latest year first, so the list is walked from its end to meet the
			// nearest later year first.
			for (I = FComparativeFiles.ModelCount() - 1;I>=0;I-= 1) {
				Item = (TKeyRatioComparativeFileModel) FComparativeFiles.GetModel(I);
				if (Item.Year > FDisplayYear) {
					ComparativeFileModel = Item;
					View.BaseAddress = ComparativeFileModel.GetAddress().GetAsString();
					FDisplayYear = ComparativeFileModel.Year;
					SetTypeComboItemIndex();
					break;
				}
			}
			UpdateGraphs();
			DoComparativeActiveFileChanged(ComparativeFileModel);
		}
		
		/// <summary>
		/// Switches to the file of the shown year that has the type chosen in the combo. With no
		/// current file nothing happens.
		/// </summary>
		public void TypeComboBoxChange (System.Object Sender) {
			if (ComparativeFileModel != null) {
				TKeyRatioComparativeFileModel Item;
				int I;
				TTypeOfComparativeValues ComparativeValuesType;
				switch (TypeComboBox.ItemIndex) {
					case 0:
					ComparativeValuesType = TTypeOfComparativeValues.tcvCountry;
					break;
					case 1:
					ComparativeValuesType = TTypeOfComparativeValues.tcvRegion;
					break;
					case 2:
					ComparativeValuesType = TTypeOfComparativeValues.tvcCompetitor;
					break;
					// ItemIndex -1 (nothing chosen) falls back to country, like any index outside
					// 0..2.
					default:
					ComparativeValuesType = TTypeOfComparativeValues.tcvCountry;
					break;
				}
				bool Found = false;
				for (I = 0;I<=(FComparativeFiles.ModelCount() - 1);I+= 1) {
					Item = (TKeyRatioComparativeFileModel) FComparativeFiles.GetModel(I);
					// Only the year and type must match, so if several files share both, the first
					// in list order wins.
					if (Item.Year == FDisplayYear && Item.TypeOfComparativeValues == ComparativeValuesType) {
						ComparativeFileModel = Item;
						View.BaseAddress = ComparativeFileModel.GetAddress().GetAsString();
						FTypeOfComparativeValues = ComparativeValuesType;
						Found = true;
						break;
					}
				}
				// No file of that type exists for this year: the combo is set back to the current
				// file's type so it does not show a type that was never loaded.
				if (!Found) {
					SetTypeComboItemIndex();
				}
				// The event is raised here before the graphs are updated, the reverse of the order
				// in the year actions.
				DoComparativeActiveFileChanged(ComparativeFileModel);
				UpdateGraphs();
			}
		}
		
		/// <summary>
		/// Exit handler of every low, middle and high edit. It rescores only the rows whose edits
		/// include the one the user left, so a changed comparative value at once moves that row's
		/// meter.
		/// </summary>
		public void ComparativeValuesExit (System.Object Sender) {
			if (Sender == null) {
				return;
			}
			if (!(Sender is TComparativeFrameFloatMvEdit)) {
				return;
			}
			TSaveGraphConnection Connection;
			TComparativeFrameFloatMvEdit Edit;
			int I;
			TStringList TermList = new TStringList();
			try {
				// The template's term list is comma text; a term that appears in it stays selected
				// whatever its new score.
				TermList.CommaText = ComparativeFileModel.TemplateMd.TermsMd.Value;
				Edit = Sender as TComparativeFrameFloatMvEdit;
				for (I = 0;I<=(FSaveControlConnections.Count - 1);I+= 1) {
					Connection = FSaveControlConnections.get_Items(I) as TSaveGraphConnection;
					if (Equals(Edit , Connection.FLow) || Equals(Edit , Connection.FMid) || Equals(Edit ,  Connection.FHigh)) {
						Connection.FGraph.Value = GetCompanyKeyRatioStatus(Connection.FTerm, Connection.FComparativeFileModel, Connection.FYearIndex, Connection.FKeyRatioModel);
						TKeyRatioComparativeValueModel ComparativeModel = ComparativeFileModel.GetComparativeModel(Connection.FTerm);
						//# Automatically check/uncheck new high risk terms
						if (ComparativeModel != null && !Connection.FComparativeFileModel.TemplateMd.OwnChoicesMd.Value && Connection.FComparativeFileModel.TemplateMd.AddHighRiskTermsMd.Value) {
							// The term is selected if it is in the template's list or
							// AutoSelectTerm accepts the new meter value; otherwise it is
							// deselected.
							ComparativeModel.Selected = ((HavingTerm(Connection.FTerm, TermList) || TKeyRatioTemplateMd.AutoSelectTerm(TKeyRatioTemplateMd.ad.ew, Connection.FGraph.Value)) ? 1 : 0) != 0;
						}
					}
				}
			} finally {
				TermList.Free();
			}
		}
		
		/// <summary>
		/// Points every recorded row at the current file and recomputes its meter.
		/// ComparativeFileModel must be non-null whenever rows exist, which holds because rows are
		/// only built when a file was found.
		/// </summary>
		internal void UpdateGraphs () {
			TSaveGraphConnection Connection;
			int I;
			for (I = 0;I<=(FSaveControlConnections.Count - 1);I+= 1) {
				Connection = FSaveControlConnections.get_Items(I) as TSaveGraphConnection;
				Connection.FComparativeFileModel = ComparativeFileModel;
				Connection.FGraph.Value = GetCompanyKeyRatioStatus(Connection.FTerm, Connection.FComparativeFileModel, Connection.FYearIndex, Connection.FKeyRatioModel);
				if (Connection.FSelected != null) {
					// The selection checkbox is editable only while the template allows own
					// choices, matching the check done when the checkbox was created.
					Connection.FSelected.Enabled = ComparativeFileModel.TemplateMd.OwnChoicesMd.Value;
				}
			}
		}
		
		/// <summary>
		/// Inverse of the mapping in TypeComboBoxChange; requires a non-null ComparativeFileModel.
		/// An unknown type shows as country.
		/// </summary>
		internal void SetTypeComboItemIndex () {
			switch (ComparativeFileModel.TypeOfComparativeValues) {
				case TTypeOfComparativeValues.tcvCountry:
				{
					TypeComboBox.ItemIndex = 0;
					break;
				}
				case TTypeOfComparativeValues.tcvRegion:
				{
					TypeComboBox.ItemIndex = 1;
					break;
				}
				case TTypeOfComparativeValues.tvcCompetitor:
				{
					TypeComboBox.ItemIndex = 2;
					break;
				}
				default:
				{
					TypeComboBox.ItemIndex = 0;
					break;
				}
			}
		}
		
		/// <summary>
		/// The event holds at most one handler (see the add accessor), so this is a single call or
		/// nothing.
		/// </summary>
		internal void DoComparativeActiveFileChanged (TKeyRatioComparativeFileModel NewFileModel) {
			if (FOnComparativeActiveFileChanged != null) {
				FOnComparativeActiveFileChanged(NewFileModel);
			}
		}
		
		/// <summary>
		/// Sets up the frame's state, then builds all term rows. The shared fields are set first
		/// because the row building below reads FKeyRatioEngineModel and FComparativeFiles.
		/// </summary>
		public TComparativeValuesFrame (System.ComponentModel.Component aOwner, TModelManager aModelManager, TKeyRatioVisualOptions aOptions, int aDisplayYear = -1, TTypeOfComparativeValues aTypeOfComparativeValues = TTypeOfComparativeValues.tcvCountry) : base(aOwner) {
			{
				FModelManager = aModelManager;
				FDisplayYear = aDisplayYear;
				FTypeOfComparativeValues = aTypeOfComparativeValues;
				View.ModelManager = FModelManager;
				FKeyRatioEngineModel = (TKeyRatioEngineModel) FModelManager.Model;
				FComparativeFiles = FKeyRatioEngineModel.ComparativeFiles;
				FOnComparativeActiveFileChanged = null;
				FSaveControlConnections = new TObjectList();
			}
			// The hourglass pushed here is popped once row building is done at the end of the
			// constructor.
			TScreenCursorStack.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
			TypeComboBox.Items.Add(KeyRatioResourceStrings.rsComparativeValueTypeCountry);
			TypeComboBox.Items.Add(KeyRatioResourceStrings.rsComparativeValueTypeRegion);
			TypeComboBox.Items.Add(KeyRatioResourceStrings.rsComparativeValueTypeCompetitor);
			string aTerm;
			int I;
			TKeyRatioGroup KeyRatioGroup;
			TLabel GroupLabel;
			int Left;
			TKeyRatioSetting KeyRatioSetting;
			int Top;
			MvModelViewControlsUnit.TMvLabel Edit;
			TComparativeFrameFloatMvEdit Computed;
			TComparativeFrameFloatMvEdit Average;
			TComparativeFrameFloatMvEdit Median;
			string ModelStr;
			bool FirstRow = false;
			bool Exists = false;
			int J = 0;
			int YearIndex;
			TKeyRatioCalculatedValueModel Model;
			TKeyRatioFinancialYearMd YearModel;
			int ApplicableYearIndex;
			// Prefers the file that best matches the requested year and type; ApplicableYearIndex
			// is not used afterwards.
			ComparativeFileModel = FKeyRatioEngineModel.ComparativeFiles.FindBestMatchOfComparativeFile(FDisplayYear, FTypeOfComparativeValues, out ApplicableYearIndex);
			if (ComparativeFileModel != null) {
				View.BaseAddress = ComparativeFileModel.GetAddress().GetAsString();
				FDisplayYear = ComparativeFileModel.Year;
				FTypeOfComparativeValues = ComparativeFileModel.TypeOfComparativeValues;
				Exists = true;
			}
			// With no match, the first file in the list is used. When the list is empty no rows
			// are built and the frame shows only its designed controls.
			if (!Exists && FComparativeFiles.ModelCount() > 0) {
				ComparativeFileModel = (TKeyRatioComparativeFileModel) FComparativeFiles.GetModel(0);
				View.BaseAddress = ComparativeFileModel.GetAddress().GetAsString();
				FDisplayYear = ComparativeFileModel.Year;
				FTypeOfComparativeValues = ComparativeFileModel.TypeOfComparativeValues;
				Exists = true;
			}
			// Only the first financial year is shown; every key ratio edit, heading and graph
			// below uses index 0.
			YearIndex = 0;
			if (Exists) {
				SetTypeComboItemIndex();
				Top = StartBevel.Top + StartBevel.Height;
				Left = 16;
				for (I = 0;I<=(aOptions.GetListOfKeyRatioGroups().Count - 1);I+= 1) {
					KeyRatioGroup = (TKeyRatioGroup) aOptions.GetListOfKeyRatioGroups().get_Items(I);
					GroupLabel = new TLabel(this);
					GroupLabel.Parent = this;
					GroupLabel.Left = Left;
					GroupLabel.Font.Style = TFontStyles.fsBold;
					GroupLabel.Caption = KeyRatioGroup.Caption;
					// A group without a key ratio list is a heading: larger font and an extra line
					// of space above it, except when Top is exactly 16. A group with a list gets
					// its label indented to 24.
					if (KeyRatioGroup.KeyRatioList == null) {
						GroupLabel.Font.Size = GroupLabel.Font.Size + 2;
						if (Top != 16) {
							Top +=  GroupLabel.Height;
						}
					}
					else  {
						Left = 24;
					}
					GroupLabel.Top = Top;
					// In comparative mode the space below the group label is doubled to make room
					// for the two-line column headings drawn above the first row; with a label
					// height of 13 that is (13 + 2) << 1 = 30 instead of 15.
					if (aOptions.ShowKeyRatioValuesInComparativeMode) {
						Top = Top + ((GroupLabel.Height + 2) << 1);
					}
					else  {
						Top = Top + GroupLabel.Height + 2;
					}
					if (KeyRatioGroup.KeyRatioList != null && FKeyRatioEngineModel != null) {
						for (J = 0;J<=(KeyRatioGroup.KeyRatioList.Count - 1);J+= 1) {
							aTerm = ((TKeyRatioSetting) KeyRatioGroup.KeyRatioList.get_Items(J)).Term;
							// Addresses ending in this prefix are relative, so they resolve under
							// View.BaseAddress and follow the file when it changes.
							ModelStr = aTerm + "/";
							// A term missing from the file gets a row created from the engine's
							// term model, so the bound controls below have something to address.
							if (!ComparativeFileModel.FindValue(aTerm)) {
								ComparativeFileModel.AddComparativeRow((TKeyRatioCalculatedValueModel) FKeyRatioEngineModel.Terms.GetModelWithAddress(aTerm));
							}
							TMvCheckBox SelectedCheckBox = null;
							if (aOptions.ShowSelectCheckBoxes) {
								SelectedCheckBox = new TMvCheckBox(this);
								SelectedCheckBox.Parent = this;
								SelectedCheckBox.Top = Top;
								SelectedCheckBox.Left = Left;
								SelectedCheckBox.Caption = "";
								// The checkbox has no caption and is made square.
								SelectedCheckBox.Width = SelectedCheckBox.Height;
								SelectedCheckBox.Address = ModelStr + "sel";
								Left = Left + SelectedCheckBox.Width + 2;
								SelectedCheckBox.Enabled = ComparativeFileModel.TemplateMd.OwnChoicesMd.Value;
							}
							Edit = KeyRatioFrameUtilsUnit.FactoryMvLabel(this, 40, Top, Left);
							Edit.Address = ModelStr + "term";
							Left = Left + Edit.Width + 2;
							Edit = KeyRatioFrameUtilsUnit.FactoryMvLabel(this, 270, Top, Left);
							Edit.Address = ModelStr + "name";
							Left = Left + Edit.Width + 2;
							Edit = KeyRatioFrameUtilsUnit.FactoryMvLabel(this, 40, Top, Left);
							Edit.Address = ModelStr + "units";
							Left = Left + Edit.Width + 2;
							// FirstRow turns true after the first term row, so each column heading
							// is drawn once, above the first row of the first group that has
							// terms.
							if (FirstRow == false) {
								DoNewLabel(this, Left, Top, KeyRatioResourceStrings.rsLowValue, 1, -1);
							}
							Computed = new TComparativeFrameFloatMvEdit(this, Top, Left, aOptions.NumberOfDecimals);
							Computed.Address = ModelStr + "lo-value";
							Computed.Width = 80;
							// ShowZero follows whether the file holds a low value for this term;
							// the middle and high edits do the same with their own values.
							Computed.ShowZero = ComparativeFileModel.DoesLowValueExist(aTerm);
							Computed.OnExit = ComparativeValuesExit;
							Left = Left + Computed.Width + 2;
							if (FirstRow == false) {
								DoNewLabel(this, Left, Top, KeyRatioResourceStrings.rsMiddleValue, 1, -1);
							}
							Average = new TComparativeFrameFloatMvEdit(this, Top, Left, aOptions.NumberOfDecimals);
							Average.Address = ModelStr + "value";
							Average.Width = 80;
							Average.ShowZero = ComparativeFileModel.DoesValueExist(aTerm);
							Average.OnExit = ComparativeValuesExit;
							Left = Left + Average.Width + 2;
							if (FirstRow == false) {
								DoNewLabel(this, Left, Top, KeyRatioResourceStrings.rsHighValue, 1, -1);
							}
							Median = new TComparativeFrameFloatMvEdit(this, Top, Left, aOptions.NumberOfDecimals);
							Median.Address = ModelStr + "hi-value";
							Median.Width = 80;
							Median.ShowZero = ComparativeFileModel.DoesHighValueExist(aTerm);
							Median.OnExit = ComparativeValuesExit;
							Left = Left + Median.Width + 2;
							if (aOptions.ShowKeyRatioValuesInComparativeMode) {
								if (FirstRow == false) {
									// The key ratio column heading shows the first financial
									// year's start date on the upper line and its end date on the
									// lower line, or two empty labels if there are no years.
									if (FKeyRatioEngineModel.Years.ModelCount() > 0) {
										YearModel = (TKeyRatioFinancialYearMd) FKeyRatioEngineModel.Years.GetModel(YearIndex);
										DoNewLabel(this, Left, Top, SysUtils.DateToStr(YearModel.StartDate), 2, -1);
										DoNewLabel(this, Left, Top, SysUtils.DateToStr(YearModel.EndDate), 1, -1);
									}
									else  {
										DoNewLabel(this, Left, Top, "", 2, -1);
										DoNewLabel(this, Left, Top, "", 1, -1);
									}
								}
								Model = (TKeyRatioCalculatedValueModel) FKeyRatioEngineModel.Terms.GetModelWithAddress(aTerm);
								KeyRatioSetting = (TKeyRatioSetting) KeyRatioGroup.KeyRatioList.get_Items(J);
								DoFactoryFloatMvEditOfKeyRatio(aOptions, this, YearIndex, Model, KeyRatioSetting, Top, ref Left);
								// Left moves on by one edit width even when no key ratio edit was
								// created, so the graph column stays in line.
								Left = Left + Median.Width + 2;
								TGradientMeter GraphMeter = null;
								if (aOptions.ShowKeyRatioValuesComparativeGraph) {
									if (FirstRow == false) {
										DoNewLabel(this, Left + 1, Top, KeyRatioResourceStrings.rsGraph, 2, 101);
										DoNewLabel(this, Left + 1, Top, KeyRatioResourceStrings.rsLow + "               " + KeyRatioResourceStrings.rsHigh, 1, 101);
									}
									// The meter rectangle is 100 by 15 pixels starting 4 below the
									// row top; GenerateGradientMeter turns it into a 101 by 16
									// control, matching the 101 wide heading.
									GraphMeter = GenerateGradientMeter(this, this, TRect.Create(Left, Top + 4, Left + 100, Top + 4 + 15), aTerm, ComparativeFileModel, 0, Model);
								}
								// The row's controls, the term model and the year index are
								// recorded together so UpdateGraphs and ComparativeValuesExit can
								// find and rescore the row later.
								FSaveControlConnections.Add(new TSaveGraphConnection(aTerm, ComparativeFileModel, 0, Model, SelectedCheckBox, Computed, Average, Median, GraphMeter));
							}
							FirstRow = true;
							// Edit is the last label created for this row, so its height sets the
							// row step.
							Top = Top + Edit.Height + 2;
							Left = 24;
						}
					}
					Top = Top + 7;
					Left = 16;
				}
			}
			TScreenCursorStack.PopScreenCursor();
		}
		/// <summary>
		/// The Disposed_ flag makes a second Destroy call do nothing, so the connection list is
		/// freed once.
		/// </summary>
		public override void Destroy () {
			if (!Disposed_) {
				FSaveControlConnections.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		[Browsable(false)]
		public int DisplayYear {
			get {
				return FDisplayYear;
			}
		}
		
		[Browsable(false)]
		public TTypeOfComparativeValues TypeOfComparativeValues {
			get {
				return FTypeOfComparativeValues;
			}
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TComparativeActiveFileChanged get_OnComparativeActiveFileChanged () {
			return FOnComparativeActiveFileChanged;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnComparativeActiveFileChanged (TComparativeActiveFileChanged Value) {
			FOnComparativeActiveFileChanged = Value;
		}
		
		/// <summary>
		/// The event holds a single handler: add replaces any handler already set, and remove
		/// clears it only when the same handler is passed.
		/// </summary>
		[Browsable(false)]
		public event TComparativeActiveFileChanged OnComparativeActiveFileChanged {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnComparativeActiveFileChanged(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove {
				if (FOnComparativeActiveFileChanged == value) {
					set_OnComparativeActiveFileChanged(null);
				}
			}
		}
		
		/// <summary>
		/// Creates a meter on aParent and sets its value from GetCompanyKeyRatioStatus. The
		/// rectangle is treated as inclusive, so Left 10 to Right 110 gives a width of 101.
		/// </summary>
		public static TGradientMeter GenerateGradientMeter ([In] System.ComponentModel.Component aOwner, [In] TWinControl aParent, [In] TRect R, [In] string Term, [In] TKeyRatioComparativeFileModel ComparativeFileModel, [In] int YearIndex, [In] KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel KeyRatioModel) {
			TGradientMeter GradientMeter = new TGradientMeter(aOwner);
			GradientMeter.Parent = aParent;
			GradientMeter.SetBounds(R.Left, R.Top, R.Right - R.Left + 1, R.Bottom - R.Top + 1);
			GradientMeter.Value = GetCompanyKeyRatioStatus(Term, ComparativeFileModel, YearIndex, KeyRatioModel);
			return GradientMeter;
		}
		
		/// <summary>
		/// Returns a meter position from 0 to 100, where 50 is near the comparative middle and
		/// larger means the company's value lies lower in the comparative range. It returns -1 when
		/// the position cannot be placed. If the term is empty or the year is missing the result
		/// stays 50, and the final flip leaves 50 unchanged.
		/// </summary>
		public static int GetCompanyKeyRatioStatus ([In] string Term, [In] KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel ComparativeFileModel, [In] int YearIndex, [In] KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel KeyRatioModel) {
			double LowComparative;
			double AverageComparative;
			double HighComparative;
			int Result = 50;
			if (!string.IsNullOrEmpty(Term) && KeyRatioModel.YearExists(YearIndex)) {
				bool LowComparativeNull;
				LowComparative = ComparativeFileModel.GetLowValue(Term, out LowComparativeNull);
				bool AverageValueNull;
				AverageComparative = ComparativeFileModel.GetValue(Term, out AverageValueNull);
				bool HighComparativeNull;
				HighComparative = ComparativeFileModel.GetHighValue(Term, out HighComparativeNull);
				// All three comparative values being zero means the file has no data for the term;
				// -1 is returned before the flip below.
				if (LowComparative == 0 && AverageComparative == 0 && HighComparative == 0) {
					Result = -1;
					return Result;
				}
				double AverageKeyRatio;
				bool AverageKeyRatioNull;
				if (KeyRatioModel.YearExists(YearIndex)) {
					AverageKeyRatio = KeyRatioModel.get_Value(YearIndex);
					// A key ratio value of exactly zero counts as missing.
					AverageKeyRatioNull = AverageKeyRatio == 0.0;
				}
				else  {
					AverageKeyRatioNull = true;
					AverageKeyRatio = 0.0;
				}
				// A missing middle value is taken as the midpoint of low and high; for example,
				// low 10 and high 30 give 20.
				if ((LowComparativeNull || HighComparativeNull || AverageKeyRatioNull) == false && AverageValueNull == true) {
					AverageComparative = ((LowComparative + HighComparative) / 2);
					AverageValueNull = false;
				}
				// Between low and middle scores 65, or 50 within the top 15% of that band. For
				// example, with low 10 and middle 20 the band is 10 wide, so 18.5 and above scores
				// 50, and 15 scores 65. A value equal to low lands here, not in the 85 case.
				if ((LowComparativeNull || AverageValueNull) == false && LowComparative <= AverageKeyRatio && AverageKeyRatio <= AverageComparative) {
					Result = 65;
					double LowerRange = (AverageComparative - LowComparative);
					if ((AverageComparative - LowerRange * 0.15) <= AverageKeyRatio) {
						Result = 50;
					}
				}
				else  {
					// Between middle and high scores 35, or 50 within the bottom 15% of that band.
					// For example, with middle 20 and high 40, values up to 23 score 50.
					if ((HighComparativeNull || AverageValueNull) == false && AverageComparative <= AverageKeyRatio && AverageKeyRatio <= HighComparative) {
						Result = 35;
						double UpperRange = (HighComparative - AverageComparative);
						if (AverageKeyRatio <= (AverageComparative + UpperRange * 0.15)) {
							Result = 50;
						}
					}
					else  {
						// At or below low scores 85 and at or above high scores 15; anything left,
						// such as a value that has only a middle to compare with, gives -1.
						if ((LowComparativeNull || AverageKeyRatioNull) == false && AverageKeyRatio <= LowComparative) {
							Result = 85;
						}
						else  {
							if ((HighComparativeNull || AverageKeyRatioNull) == false && HighComparative <= AverageKeyRatio) {
								Result = 15;
							}
							else  {
								Result = -1;
								return Result;
							}
						}
					}
				}
			}
			// For terms where a higher value is not the better one, the scale is mirrored, so 65
			// becomes 35 and 85 becomes 15.
			if (!KeyRatioModel.HigherThanMedianPositive) {
				Result = 100 - Result;
			}
			return Result;
		}
		
		/// <summary>
		/// True when Term is one of the entries of TermList.
		/// </summary>
		private static bool HavingTerm (string Term, TStringList TermList) {
			return TermList.IndexOf(Term) >= 0;
		}
		
		/// <summary>
		/// Adds one read-only key ratio edit for the given year, only when the engine has that many
		/// years. Left is passed by reference but is not changed here; the caller advances it.
		/// </summary>
		private static void DoFactoryFloatMvEditOfKeyRatio ([In] TKeyRatioVisualOptions aOptions, [In] TComparativeValuesFrame Owner, [In] int YearIndex, [In] TKeyRatioCalculatedValueModel KeyRatioModel, [In] TKeyRatioSetting KeyRatioSetting, [In] int Top, ref int Left) {
			TKeyRatioFloatMvEdit Edit;
			if (Owner.FKeyRatioEngineModel.Years.ModelCount() > YearIndex) {
				Edit = new TKeyRatioFloatMvEdit(Owner, Top, Left, aOptions.NumberOfDecimals);
				// Absolute address with a 1-based list index; for YearIndex 0 and term X it is
				// /key-ratio-engine/term-list/X/value-list[1]/value.
				Edit.Address = (((("/key-ratio-engine/term-list/" + KeyRatioSetting.Term) + "/") + "value-list") + "[" + SysUtils.IntToStr(YearIndex + 1) + "]" + "/") + "value";
				Edit.Width = 80;
				Edit.ShowOverrides = aOptions.ShowOverrides;
				Edit.ReadOnly = true;
				Edit.Color = Borland.Vcl.Units.Graphics.clBtnFace;
				//# Select font of editor based on override or not
				if (KeyRatioModel.get_CalculationOverride(YearIndex) && aOptions.ShowOverrides) {
					Edit.SetFontOverride();
				}
				else  {
					Edit.ResetFont();
				}
				Edit.Tag = YearIndex;
			}
		}
		
		/// <summary>
		/// Draws a centred column heading LineNo label lines above Top. For example, with a label
		/// height of 13 and LineNo 2 the label sits 30 pixels above the row.
		/// </summary>
		private static void DoNewLabel ([In] TComparativeValuesFrame Self, int Left, int Top, [In] string Caption, int LineNo = 1, int ColWidth = -1) {
			TLabel CaptionLabel;
			CaptionLabel = new TLabel(Self);
			CaptionLabel.Parent = Self;
			CaptionLabel.Left = Left;
			// Top is computed from the label's automatic height before AutoSize is turned off.
			CaptionLabel.Top = Top - (CaptionLabel.Height + 2) * LineNo;
			CaptionLabel.AutoSize = false;
			// -1 picks the default width of 80, which matches the value edits below the heading.
			if (ColWidth == -1) {
				CaptionLabel.Width = 80;
			}
			else  {
				CaptionLabel.Width = ColWidth;
			}
			CaptionLabel.Alignment = TAlignment.taCenter;
			CaptionLabel.Caption = Caption;
		}
	}
}
