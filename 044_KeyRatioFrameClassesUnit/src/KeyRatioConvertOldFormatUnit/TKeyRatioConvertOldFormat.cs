/*
 * Reads a key-ratio file in an older XML layout and copies its contents into an existing model
 * manager and engine model. The static Read builds a short-lived converter, hands it the manager
 * and engine model, and runs Convert. Convert walks the children of the root's md/mdl element and
 * sends each one, by its id, to the SNI-code, year or comparative-file reader. AddTermValues fills
 * one calculated term from a node's child fields and always writes into the year added last to the
 * engine model. Any record id other than the three known ones aborts the conversion with an
 * exception.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

using KeyRatioCalculatedValueModelUnit;
using KeyRatioComparativeFileModelUnit;
using KeyRatioEngineModelUnit;
using KeyRatioModelManagerClassUnit;
using MvModelUnit;
using System.Text;

namespace KeyRatioConvertOldFormatUnit {
	[TUnitName("KeyRatioConvertOldFormatUnit")]
	public partial class TKeyRatioConvertOldFormat {
		/// <summary>
		/// Engine model that receives comparative files and term values; Read sets it before
		/// Convert runs.
		/// </summary>
		internal TKeyRatioEngineModel FEngineModel;
		/// <summary>
		/// Holds the parsed document while Convert runs; it is set back to null at the end of a
		/// pass that finishes.
		/// </summary>
		internal IXMLDocument FXmlDocument;
		
		internal void Convert(TStream Stream, params TDateTime[] YearList) {
			int I;
			int stop;
			string Id;
			
			FXmlDocument = new TXMLDocument(null);
			FXmlDocument.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
			// The records to convert are the children of the mdl element inside the root's md
			// element.
			IXMLNode Node = FXmlDocument.GetDocumentElement().GetChildNodes().FindNode("md");
			Node = Node.GetChildNodes().FindNode("mdl");
			// stop is the child count minus one, so an mdl element with no children gives stop =
			// -1 and the loop body never runs.
			stop = Node.GetChildNodes().GetCount() - 1;
			for (I = 0;I <= stop;I++) {
				// Each record names its kind in its id child, and the id decides which reader gets
				// the whole record node.
				Id = System.Convert.ToString(Node.GetChildNodes().GetNode(I).GetChildValue("id"));
				if (Id == "SNI-code")
					ReadSniCode(Node.GetChildNodes().GetNode(I));
				else if (Id == "year")
					ReadYear(Node.GetChildNodes().GetNode(I), YearList);
				else if (Id == "comp-file")
					ReadCompareFile(Node.GetChildNodes().GetNode(I));
				else
					throw new Exception("TKeyRatioConvertOldFormat.Convert: Unknown id \"" + Id + "\"");
			}
			FXmlDocument = null;
		}
		internal void ReadSniCode(IXMLNode Node) {
			// A missing v child sets SNICode to an empty string rather than leaving the earlier
			// value in place.
			if (Node.GetChildNodes().FindNode("v") != null)
				FManager.SNICode = Node.GetChildNodes().FindNode("v").GetText();
			else
				FManager.SNICode = "";
		}
		
		internal void ReadCompareFile(IXMLNode Node) {
			// The record is parsed as a comparative-file model with file version 1.0 and added to
			// the engine model's comparative files.
			FEngineModel.ComparativeFiles.AddModel(new TKeyRatioComparativeFileModel(Node, "1.0", default(TMd.__n61fe8b8c67aa6043a72eb7fa)), true);
		}
		
		internal void AddTermValues(string Term, IXMLNode Node) {
			int I;
			int stop;
			TKeyRatioCalculatedValueModel KeyRatio;
			int Year;
			IXMLNode Models;
			IXMLNode Model;
			string Id;
			string StrVal;
			double Val;
			
			// Term is the address of the calculated term; if the engine model has no term at that
			// address, the node is ignored without error.
			KeyRatio = (TKeyRatioCalculatedValueModel)this.FEngineModel.Terms.GetModelWithAddress(Term);
			if (KeyRatio != null) {
				// Values go into the last entry of the Years list: with three years loaded, Year
				// is 2.
				Year = this.FEngineModel.Years.ModelCount() - 1;
				Models = Node.GetChildNodes().FindNode("mdl");
				stop = Models.GetChildNodes().GetCount() - 1;
				for (I = 0;I <= stop;I++) {
					Model = Models.GetChildNodes().GetNode(I);
					// Each child of mdl is one field keyed by its id; an id not matched in the
					// chain below is skipped.
					Id = Model.GetChildNodes().FindNode("id").GetText();
					if (Id == "value") {
						StrVal = ReadValue(Model);
						// An empty or missing value is stored as 0; a non-empty one must parse as
						// an invariant-culture float such as 1.5e3, or the whole conversion stops
						// with an exception.
						if (StrVal != "") {
							if (!double.TryParse(StrVal, NumberStyles.Float, CultureInfo.InvariantCulture, out Val))
								throw new Exception("TKeyRatioConvertOldFormat.AddTermValues: Error reading value for term \"" + Term + "\".");
						} else
							Val = 0;
						// The value, user comments and calculation override are stored per year,
						// while the print and selection flags belong to the term; only the exact
						// text "t" makes a flag true.
						KeyRatio.set_Value(Year, Val);
					} else if (Id == "user-comts")
						KeyRatio.set_UserComments(Year, ReadValue(Model));
					else if (Id == "prt-comts")
						KeyRatio.PrintComments = ReadValue(Model) == "t";
					else if (Id == "prt-def")
						KeyRatio.PrintDefinition = ReadValue(Model) == "t";
					else if (Id == "prt-mean")
						KeyRatio.PrintMeaning = ReadValue(Model) == "t";
					else if (Id == "prt-our-comts")
						KeyRatio.PrintOurComments = ReadValue(Model) == "t";
					else if (Id == "prt-user-comts")
						KeyRatio.PrintUserComments = ReadValue(Model) == "t";
					else if (Id == "sel")
						KeyRatio.Selected = ReadValue(Model) == "t";
					else if (Id == "calc-or")
						KeyRatio.set_CalculationOverride(Year, ReadValue(Model) == "t");
				}
			}
		}
		
		/// <summary>
		/// The converter lives only for this call and is freed in finally even when Convert throws,
		/// for example on an unknown record id.
		/// </summary>
		public static void Read(TKeyRatioConvertOldFormat.al Self, TStream Stream, TKeyRatioModelManager Manager, TKeyRatioEngineModel EngineModel, params TDateTime[] YearList) {
			TKeyRatioConvertOldFormat Converter = new TKeyRatioConvertOldFormat();
			try {
				Converter.FManager = Manager;
				Converter.FEngineModel = EngineModel;
				Converter.Convert(Stream, YearList);
			} finally {
				Converter.Free();
			}
		}

		/// <summary>
		/// Free and the class-information members below all forward to TObjectHelper.
		/// </summary>
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		public static string ClassName(TKeyRatioConvertOldFormat.al Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		public static bool ClassNameIs(TKeyRatioConvertOldFormat.al Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TKeyRatioConvertOldFormat.al Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		public static Type ClassInfo(TKeyRatioConvertOldFormat.al Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		public static bool InheritsFrom(TKeyRatioConvertOldFormat.al Self, __na21253d601aa31a4612b438b AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		public static System.Reflection.MemberInfo MethodAddress(TKeyRatioConvertOldFormat.al Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		public static string MethodName(TKeyRatioConvertOldFormat.al Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		static TKeyRatioConvertOldFormat() {
			// Runs the unit's class constructor before this type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(KeyRatioConvertOldFormatUnit.Units.KeyRatioConvertOldFormatUnit).TypeHandle);
		}
		
		public TKeyRatioConvertOldFormat() {
		}
		
		/// <summary>
		/// Returns the text of the node's v child, or an empty string when there is no v child;
		/// callers turn that empty string into 0 or false.
		/// </summary>
		private static string ReadValue(IXMLNode aNode) {
			string Result;
			IXMLNode ValueNode = aNode.GetChildNodes().FindNode("v");
			if (ValueNode != null)
				Result = ValueNode.GetText();
			else
				Result = "";
			return Result;
		}
	}
}
