/*
 * Keeps an in-memory list of template sentences, each a stage, category, description and text, and
 * reads and writes it as an XML file. TSentenceList holds TSentence objects in a TObjectList and
 * reuses one XML document object for Load and Save. Add and Edit re-sort the list after every
 * change. Add, Edit, Delete and Remove set the Changed flag, which only the constructor and a
 * completed Save clear. TSentence exposes its values read-only, while TSentenceList.Edit writes
 * its fields directly.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;



using Borland.Delphi;

using Borland.Delphi.Units;



namespace SentenceHandlerUnit

{

	#region type declarations

	/// <remarks>

	/// PAS Class: TSentenceList.

	/// </remarks>

	/// <remarks>

	///	<para>

	///	programmatic access to the XML file of template sentences.

	/// </para>

	/// </remarks>



	[TUnitName("SentenceHandlerUnit")]

	public partial class TSentenceList : IDisposable

	{

		#region class subs

		#region inherited subs

		/// <summary>
		/// This and the static members below forward to TObjectHelper.
		/// </summary>
		public void Free() { Borland.Delphi.TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);

		[TMethod(4u)]
		public static string ClassName(nt Self) => Borland.Delphi.TObjectHelper.ClassName(Self);

		[TMethod(4u)]
		public static bool ClassNameIs(nt Self, [In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);

		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(nt Self)=> Borland.Delphi.TObjectHelper.ClassParent(Self);

		[TMethod(4u)]
		public static Type ClassInfo(nt Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);

		[TMethod(4u)]
		public static bool InheritsFrom(nt Self, __na21253d601aa31a4612b438b AClass)=> Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(nt Self,[In] string AName)=> Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);

		[TMethod(4u)]
		public static string MethodName(nt Self, System.Reflection.MemberInfo ACode)=> Borland.Delphi.TObjectHelper.MethodName(Self, ACode);

		public object FieldAddress([In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);

		public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		#endregion inherited subs

		
		#endregion class subs



		#region imported subs

		#endregion



		#region fields

		// internal

		internal bool FCanBeChanged;

		/// <summary>
		/// The same instance serves Load and Save; Save replaces its document element, so content
		/// left by Load does not carry into the saved file.
		/// </summary>
		internal Borland.Vcl.IXMLDocument FXmlDocument;

		/// <summary>
		/// Holds only TSentence objects, which GetItem casts back with as.
		/// </summary>
		internal Borland.Vcl.TObjectList FSentences;

		/// <summary>
		/// Set by Add, Edit, Delete and Remove; Load leaves it as it was.
		/// </summary>
		internal bool FChanged;



		/// <summary>
		/// Set by Dispose so a second call does nothing.
		/// </summary>
		protected internal bool Disposed_;
		#endregion fields



		#region class vars

		#endregion class vars

		#region constructors and destructors



		static TSentenceList() { RuntimeHelpers.RunClassConstructor(typeof(SentenceHandlerUnit.Units.SentenceHandlerUnit).TypeHandle); }

		// constructor and destructor
		public TSentenceList() {
			FXmlDocument = new Borland.Vcl.TXMLDocument(null);

			FXmlDocument.SetOptions(default(Borland.Vcl.TXMLDocOptions));

			FXmlDocument.SetActive(true);

			// Whitespace preservation is switched on both in the parse options and on the
			// underlying DOM document, so whitespace in loaded text nodes is kept.
			FXmlDocument.SetParseOptions(FXmlDocument.GetParseOptions() |
			Borland.Vcl.TParseOptions.poPreserveWhiteSpace);

			((Borland.Vcl.IDOMParseOptions)FXmlDocument.GetDOMDocument()).preserveWhiteSpace = true;

			FSentences = new Borland.Vcl.TObjectList();

			FChanged = false;

		}



		public virtual void Dispose() {

			if (!Disposed_) {
				FSentences.Free();
				FXmlDocument = null;

				Disposed_ = true;

			}

		}

		#endregion constructors and destructors



		#region methods

		// calling this function will sort list
		public void Add(string Stage, string Category, string Description, string Text) {

			// The list is sorted after appending, so the new sentence sits where the sort order
			// puts it rather than at the end; IndexOf finds it.
			FSentences.Add(new TSentence(Stage, Category, Description, Text));

			Sort();

			FChanged = true;

		}



		/// <summary>
		/// Index must address an existing entry. The fields are overwritten in place, then the list
		/// is re-sorted, so the same sentence may end up at another index.
		/// </summary>
		public void Edit(int Index, string Stage, string Category, string Description, string Text) {

			TSentence S = FSentences.get_Items(Index) as TSentence;

			S.FStage = Stage;

			S.FCategory = Category;

			S.FDescription = Description;

			S.FText = Text;

			Sort();

			FChanged = true;

		}



		public void Delete(int Index) {

			// No sort is needed because removal keeps the remaining order.
			FSentences.Delete(Index);

			FChanged = true;

		}



		public int IndexOf(TSentence S) {

			return(FSentences.IndexOf(S));

		}



		/// <summary>
		/// As Delete, for a sentence given by object.
		/// </summary>
		public void Remove(TSentence S) {

			FSentences.Remove(S);

			FChanged = true;

		}

		#endregion methods



		#region properties

		[System.ComponentModel.Browsable(false)]
		public bool CanBeChanged {
			// Only stores the flag; no method of this class reads it.
			get{ return FCanBeChanged; }
			set{ FCanBeChanged = value; }
		}


		[System.ComponentModel.Browsable(false)]
		public bool Changed {
			// Has no setter, so only this class's own methods change it.
			get{ return FChanged; }
		}


		[System.ComponentModel.Browsable(false)]
		public int Count {
			get{ return GetCount(); }
		}


		[IndexerName("Items")]
		[System.ComponentModel.Browsable(false)]
		public TSentence this[int Index] {
			get{ return GetItem(Index); }
		}

		#endregion properties



		#region subroutines

		internal int GetCount() {
			return FSentences.Count;
		}



		internal TSentence GetItem(int Index) {
			return((FSentences.get_Items(Index) as TSentence));
		}



		internal void Sort() {
			// SortOrder fixes the order that Add, Edit and Load leave behind and that Save writes.
			FSentences.Sort(new Borland.Vcl.TListSortCompare(SentenceHandlerUnit.Units.SentenceHandlerUnit.SortOrder));
		}

		#endregion subroutines



		#region methods

		/// <summary>
		/// Appends to the current list without clearing it; a missing file leaves the list
		/// unchanged. Only direct children of the document element whose local name gives zero with
		/// 'sentence' are read. A missing or non-text child element leaves its value as the empty
		/// string.
		/// </summary>
		internal void Load([In] string FilePath) {

			Borland.Vcl.IXMLNode SentencesNode;

			Borland.Vcl.IXMLNode TextNode;

			int I;		//index of XML node in the document element
			string Stage;
			string Category;
			string Description;
			string Text;


			if (Borland.Vcl.Units.SysUtils.FileExists(FilePath))
			{



				// load the data in the XML file
				FXmlDocument.LoadFromFile(FilePath);
				if (FXmlDocument.GetDocumentElement() != null)
				{
					for (I = 0; I <= FXmlDocument.GetDocumentElement().GetChildNodes().GetCount() - 1; I++)
					{
						Stage = "";
						Category = "";
						Description = "";
						Text = "";

						SentencesNode = FXmlDocument.GetDocumentElement().GetChildNodes().Get(I);
						if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(SentencesNode.GetLocalName(), "sentence")) == 0)
						{
							Stage = "";
							// Stage and category are trimmed, description is kept as read, and
							// text passes through TXml.FilterCrLf.
							TextNode = SentencesNode.GetChildNodes().FindNode("stage", "");
							if (TextNode != null && TextNode.GetIsTextElement())
								Stage = Borland.Vcl.Units.SysUtils.Trim(TextNode.GetText());
							// A stage that gives zero here gets the fixed label 'Övriga avsnitt'.
							// Save writes every stage back, so the label then lands in the file.
							if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Stage, "")) == 0)
								Stage = "Övriga avsnitt";

							TextNode = SentencesNode.GetChildNodes().FindNode("category", "");
							if (TextNode != null && TextNode.GetIsTextElement())
								Category = Borland.Vcl.Units.SysUtils.Trim(TextNode.GetText());


							TextNode = SentencesNode.GetChildNodes().FindNode("description", "");
							if (TextNode != null && TextNode.GetIsTextElement())
								Description = TextNode.GetText();


							TextNode = SentencesNode.GetChildNodes().FindNode("text", "");
							if (TextNode != null && TextNode.GetIsTextElement())
								Text = MvModelUnit.TXml.FilterCrLf(MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, TextNode.GetText());

							FSentences.Add(new TSentence(Stage, Category, Description, Text));
						}
					}
				};
				// Sorted once after all sentences are added, and even when the document has no
				// root element.
				Sort();

			}

		}



		/// <summary>
		/// Rebuilds the document from scratch: a new 'sentence-template' root replaces any earlier
		/// one. Each sentence becomes a 'sentence' element with stage, category, description and
		/// text children, in list order. Every child is written even when its value is empty, and
		/// the file is declared ISO-8859-1.
		/// </summary>
		internal void Save([In] string FilePath) {

			Borland.Vcl.IXMLNode SentenceNode;
			Borland.Vcl.IXMLNode TextNode;

			TSentence Sentence;
			int I;


			// save the data in the XML file
			FXmlDocument.SetActive(true);

			FXmlDocument.SetEncoding("ISO-8859-1");

			FXmlDocument.SetDocumentElement(FXmlDocument.CreateElement("sentence-template", ""));

			for (I = 0; I <= FSentences.Count - 1; I++)
			{
				Sentence = this[I];

				SentenceNode = FXmlDocument.GetDocumentElement().AddChild("sentence", -1);

				TextNode = SentenceNode.AddChild("stage", -1);
				TextNode.SetText(Sentence.Stage);

				TextNode = SentenceNode.AddChild("category", -1);
				TextNode.SetText(Sentence.Category);

				TextNode = SentenceNode.AddChild("description", -1);
				TextNode.SetText(Sentence.Description);

				TextNode = SentenceNode.AddChild("text", -1);
				TextNode.SetText(Sentence.Text);
			}

			FXmlDocument.SaveToFile(FilePath);
			// Cleared only once the file is written, so a failing save still reports the changes.
			FChanged = false;

		}
		#endregion methods
	}
	#endregion type declarations



	#region type declarations

	/// <remarks>

	/// PAS Class: TSentence.

	/// </remarks>



	[TUnitName("SentenceHandlerUnit")]

	public partial class TSentence

	{

		#region class subs

		#region inherited subs

		public void Free() { Borland.Delphi.TObjectHelper.Free(this); }

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);

		[TMethod(4u)]
		public static string ClassName(nu Self) => Borland.Delphi.TObjectHelper.ClassName(Self);

		[TMethod(4u)]
		public static bool ClassNameIs(nu Self, [In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);

		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(nu Self)=> Borland.Delphi.TObjectHelper.ClassParent(Self);

		[TMethod(4u)]
		public static Type ClassInfo(nu Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);

		[TMethod(4u)]
		public static bool InheritsFrom(nu Self, __na21253d601aa31a4612b438b AClass)=> Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(nu Self,[In] string AName)=> Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);

		[TMethod(4u)]
		public static string MethodName(nu Self, System.Reflection.MemberInfo ACode)=> Borland.Delphi.TObjectHelper.MethodName(Self, ACode);

		public object FieldAddress([In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);

		public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		#endregion inherited subs

		
		#endregion class subs



		#region imported subs

		#endregion



		#region fields

		// internal

		internal string FStage;

		internal string FCategory;

		internal string FDescription;

		internal string FText;

		#endregion fields



		#region class vars

		#endregion class vars

		#region constructors and destructors



		/// <summary>
		/// Runs the unit class's static constructor before TSentence is first used.
		/// </summary>
		static TSentence() { RuntimeHelpers.RunClassConstructor(typeof(SentenceHandlerUnit.Units.SentenceHandlerUnit).TypeHandle); }

		// constructor and destructor
		public TSentence(string Stage, string Category, string Description, string Text) {
			// TSentenceList.Edit writes these fields directly, so a sentence can change after
			// construction even though its properties have no setters.
			FStage = Stage;

			FCategory = Category;

			FDescription = Description;

			FText = Text;

		}

		#endregion constructors and destructors



		#region properties

		[System.ComponentModel.Browsable(false)]
		public string Stage {
			get{ return FStage; }
		}


		[System.ComponentModel.Browsable(false)]
		public string Category {
			get{ return FCategory; }
		}


		[System.ComponentModel.Browsable(false)]
		public string Description {
			get{ return FDescription; }
		}


		[System.ComponentModel.Browsable(false)]
		public string Text {
			get{ return FText; }
		}


		#endregion properties



		#region subroutines

		#endregion subroutines

	}

	#endregion type declarations

}
