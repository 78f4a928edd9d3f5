/*
 * Stores one integer identifier as a word processor attribute that a model keeps under the fixed
 * Id key. Write serializes it into a new memory stream as the string "1" followed by the
 * identifier's four bytes, and Read consumes the same two items in the same order, so the two
 * methods must change together. The static GetInstance fetches the attribute from a model by Id
 * and casts it back, and the nested creator builds a fresh one with identifier -1 when asked for
 * that Id.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using CyveviaSystemUtils;
using WordProcessorAttributes;
using WordProcessorModelUnit;

namespace DocumentGeneratorModelManagerUnit {
	[TUnitName("DocumentGeneratorModelManagerUnit")]
	public class TDocumentGeneratorWordProcessorAttribute : IWordProcessorAttribute {
		internal int FIdentifier;
		public const string Id = "{0A30AA8D-7B3A-49BF-977D-266BA1245199}";
		internal string GetId() {
			return Id;
		}

		// IWordProcessorAttribute
		string IWordProcessorAttribute.GetId() {
			return GetId();
		}

		internal object GetInstance() {
			return this;
		}

		// IWordProcessorAttribute
		object IWordProcessorAttribute.GetInstance() {
			return GetInstance();
		}

		/// <summary>
		/// The leading string is parsed as an integer only to step past it in the stream; its value
		/// is not kept.
		/// </summary>
		internal void Read(TStream Stream) {
			SysUtils.StrToInt(TStreamHelper.ReadString(Stream));
			Stream.ReadBuffer(ref FIdentifier, 4);
		}

		// IWordProcessorAttribute
		void IWordProcessorAttribute.Read(TStream Stream) {
			Read(Stream);
		}

		internal TStream Write() {
			// Each call returns a new stream.
			TStream Result = new TMemoryStream();
			TStreamHelper.WriteString(Result, SysUtils.IntToStr(1));
			Result.WriteBuffer(FIdentifier, 4);
			return Result;
		}

		// IWordProcessorAttribute
		TStream IWordProcessorAttribute.Write() {
			return Write();
		}

		public TDocumentGeneratorWordProcessorAttribute(int aIdentifier) {
			FIdentifier = aIdentifier;
		}

		public static TDocumentGeneratorWordProcessorAttribute GetInstance(TWordProcessorModel WpModel) {
			TDocumentGeneratorWordProcessorAttribute Result;
			// Returns null when the model holds no attribute under Id; otherwise the cast expects
			// the stored instance to be this class.
			IWordProcessorAttribute WpAttribute = WpModel.GetAttribute(Id);
			if (WpAttribute != null) {
				Result = (TDocumentGeneratorWordProcessorAttribute)WpAttribute.GetInstance();
			} else {
				Result = null;
			}

			return Result;
		}

		[Browsable(false)]
		public int Identifier {
			get {
				return FIdentifier;
			}
			set {
				FIdentifier = value;
			}
		}

		internal class TCreator : IWordProcessorAttributeCreator {
			public IWordProcessorAttribute CreateWordProcessorAttribute(string aId) {
				IWordProcessorAttribute Result;
				if (aId == Id) {
					// The -1 stays until Read or the Identifier setter replaces it.
					Result = new TDocumentGeneratorWordProcessorAttribute(-1);
				} else {
					Result = null;
				}

				return Result;
			}
		}
	}
}
