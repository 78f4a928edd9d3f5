/*
 * Holds work-page entries, each a post identifier plus per-language visual posts and captions, and
 * provides a modal form for editing a list of them in a grid. TWorkPage follows the same pattern
 * as the process entries: language-keyed string lists saved as comma text, with static Read, Write
 * and Assign over whole lists. TEditWorkPagesForm edits a private copy of the caller's list.
 * BuildModel creates a grid whose three string columns fetch and store values through event
 * handlers indexed by grid row, and Changed keeps the list aligned with rows that are added,
 * inserted or deleted. ShowDlg copies the edited list back only when the dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace EditWorkPagesFormUnit
{
	[TUnitName("EditWorkPagesFormUnit")]
	public partial class TWorkPage : System.IDisposable
	{
		internal string FPostId;
		internal TStringList FVisualPosts;
		internal TStringList FCaptions;
		protected internal bool Disposed_;

		internal string GetVisualPost([In] string Language)
		{
			return this.FVisualPosts.get_Values(Language);
		}

		internal void SetVisualPost([In] string Language, [In] string Value)
		{
			this.FVisualPosts.set_Values(Language, Value);
		}

		internal string GetCaption([In] string Language)
		{
			return this.FCaptions.get_Values(Language);
		}

		internal void SetCaption([In] string Language, [In] string Value)
		{
			this.FCaptions.set_Values(Language, Value);
		}

		internal void SetPostId([In] string Value)
		{
			this.FPostId = Value;
		}

		/// <summary>
		/// Reads the three child values by name. Caption and visual-post are parsed from comma
		/// text, which replaces all previous languages in each list.
		/// </summary>
		internal void ReadData(IXMLNode aXmlNode)
		{
			this.FPostId = OleVariantHelper.op_Implicit(aXmlNode.GetChildValue(OleVariantHelper.op_Implicit("post-id")));
			this.FCaptions.CommaText = OleVariantHelper.op_Implicit(aXmlNode.GetChildValue(OleVariantHelper.op_Implicit("caption")));
			this.FVisualPosts.CommaText = OleVariantHelper.op_Implicit(aXmlNode.GetChildValue(OleVariantHelper.op_Implicit("visual-post")));
		}

		internal void WriteData(IXMLNode aXmlNode)
		{
			// Writes the same child names that ReadData reads, so a written node reads back into
			// an equal entry.
			aXmlNode.SetChildValue(OleVariantHelper.op_Implicit("post-id"), OleVariantHelper.op_Implicit(this.FPostId));
			aXmlNode.SetChildValue(OleVariantHelper.op_Implicit("visual-post"), OleVariantHelper.op_Implicit(this.FVisualPosts.CommaText));
			aXmlNode.SetChildValue(OleVariantHelper.op_Implicit("caption"), OleVariantHelper.op_Implicit(this.FCaptions.CommaText));
		}

		public TWorkPage()
		{
			this.FVisualPosts = new TStringList();
			this.FCaptions = new TStringList();
		}

		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.FVisualPosts.Free();
				this.FCaptions.Free();
				this.Disposed_ = true;
			}
		}

		public static void Read(MetaTWorkPage Self, TObjectList aWorkPages, IXMLNodeList aData)
		{
			TWorkPage aWorkPage;
			System.Int32 aIndex;
			IXMLNode aNode;

			aIndex = 0;
			// Only workpage elements produce entries; other elements are skipped, and the target
			// list is appended to rather than cleared.
			while (aIndex <= aData.GetCount() - 1)
			{
				aNode = aData.Get(aIndex);
				if (System.String.CompareOrdinal(aNode.GetNodeName(), "workpage") == 0)
				{
					aWorkPage = new TWorkPage();
					aWorkPage.ReadData(aNode);
					aWorkPages.Add(aWorkPage);
				}
				aIndex++;
			}
		}

		public static void Write(MetaTWorkPage Self, TObjectList aWorkPages, IXMLNode aParent)
		{
			IXMLNode xWorkPage;
			System.Int32 aIndex;
			aIndex = 0;
			while (aIndex <= aWorkPages.Count - 1)
			{
				// Each entry becomes a new workpage child, appended in list order. The cast
				// assumes every item in the untyped list is a TWorkPage.
				xWorkPage = aParent.AddChild("workpage", - 1);
				((TWorkPage)aWorkPages.get_Items(aIndex)).WriteData(xWorkPage);
				aIndex++;
			}
		}

		public static void Assign(MetaTWorkPage Self, TObjectList Source, TObjectList Dest)
		{
			TWorkPage aWorkPage;
			System.Int32 aIndex;

			// Clearing first makes Dest an item-by-item copy of Source. ShowDlg relies on this
			// when copying into the form and again when copying back.
			Dest.Clear();
			aIndex = 0;
			while (aIndex <= Source.Count - 1)
			{
				aWorkPage = new TWorkPage();
				aWorkPage.Assign((TWorkPage)Source.get_Items(aIndex));
				Dest.Add(aWorkPage);
				aIndex++;
			}
		}

		public void Assign(TWorkPage Source)
		{
			this.FPostId = Source.PostId;
			this.FVisualPosts.Assign(Source.FVisualPosts);
			this.FCaptions.Assign(Source.FCaptions);
		}

		public string GetVisualPostCaption([In] string Language)
		{
			// Joins the visual post and caption for one language with a single space, e.g. 12 and
			// Assembly give "12 Assembly". If the language has neither value, the result is a lone
			// space.
			return (this.FVisualPosts.get_Values(Language)) + (" ") + (this.FCaptions.get_Values(Language));
		}

		[Browsable(false)]
		public string PostId
		{
			get
			{
				return this.FPostId;
			}

			[param: In] set
			{
				this.SetPostId(value);
			}
		}

		/// <summary>
		/// The indexer by language reads and writes visual posts. Captions use get_Caption and
		/// set_Caption instead.
		/// </summary>
		[Browsable(false)]
		[IndexerName("VisualPost")]
		public string this[[In] string Language]
		{

			get
			{
				return this.GetVisualPost(Language);
			}

			[param: In] set
			{
				this.SetVisualPost(Language, value);
			}
		}

		public string get_Caption([In] string Language)
		{
			return this.GetCaption(Language);
		}

		public void set_Caption([In] string Language, [In] string Value)
		{
			this.SetCaption(Language, Value);
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(MetaTWorkPage Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(MetaTWorkPage Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static TClass ClassParent(MetaTWorkPage Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static System.Type ClassInfo(MetaTWorkPage Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(MetaTWorkPage Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(MetaTWorkPage Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self,AName);
		}

		public static string MethodName(MetaTWorkPage Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	[TUnitName("EditWorkPagesFormUnit")]
	public partial class TEditWorkPagesForm : TForm, MvModelUnit.IObserver
	{
		public MvEndlessControlUnit.TMvEndless MvEndless;
		public MvModelViewControlsUnit.TStrMvEdit PostIdStrMvEdit;
		public MvModelViewControlsUnit.TStrMvEdit CaptionStrMvEdit;
		public MvViewUnit.TView View;
		public MvModelUnit.TModelManager ModelManager;
		public TComboBox LanguageComboBox;
		public TLabel Label1;
		public TButton OkButton;
		public TButton CancelButton;
		public MvModelViewControlsUnit.TStrMvEdit VisualPostStrMvEdit;

		/// <summary>
		/// The form's working copy of the caller's pages; grid row N edits item N here.
		/// </summary>
		internal TObjectList FWorkPages;

		public void LanguageComboBoxChange(System.Object Sender)
		{
			// Redraws the grid so its cells query captions again under the newly chosen language.
			this.MvEndless.Invalidate();
		}

		internal void BuildModel()
		{
			MvModelUnit.TColMd aColMd;
			MvModelUnit.TGridMd aGridMd;
			System.Int32 I; System.Int32 J;

			// The model is rebuilt from scratch and replaces whatever the model manager held
			// before.
			MvModelUnit.TMd Md = new MvModelUnit.TMd("base");
			this.ModelManager.Model = Md;
			aGridMd = new MvModelUnit.TGridMd("pages");
			Md.AddModel(aGridMd, true);

			// The column's default value stores no data of its own. Its virtual get and set events
			// read and write FWorkPages at the row being shown or edited.
			aColMd = new MvModelUnit.TColMd("page-id", new MvModelUnit.TStrMd("", ""));
			aGridMd.AddModel(aColMd, true);
			(aColMd.DefaultValue as MvModelUnit.TStrMd).OnVirtualGetData += new MvModelUnit.TGetStrValueEvent(GetPostIdEvent);
			(aColMd.DefaultValue as MvModelUnit.TStrMd).OnVirtualSetData += new MvModelUnit.TSetStrValueEvent(SetPostIdEvent);

			aColMd = new MvModelUnit.TColMd("visual-post", new MvModelUnit.TStrMd("", ""));
			aGridMd.AddModel(aColMd, true);
			(aColMd.DefaultValue as MvModelUnit.TStrMd).OnVirtualGetData += new MvModelUnit.TGetStrValueEvent(GetVisualPostEvent);
			(aColMd.DefaultValue as MvModelUnit.TStrMd).OnVirtualSetData += new MvModelUnit.TSetStrValueEvent(SetVisualPostEvent);

			aColMd = new MvModelUnit.TColMd("caption", new MvModelUnit.TStrMd("", ""));
			aGridMd.AddModel(aColMd, true);
			(aColMd.DefaultValue as MvModelUnit.TStrMd).OnVirtualGetData += new MvModelUnit.TGetStrValueEvent(GetCaptionEvent);
			(aColMd.DefaultValue as MvModelUnit.TStrMd).OnVirtualSetData += new MvModelUnit.TSetStrValueEvent(SetCaptionEvent);

			J = 0;
			var LastIndex = this.FWorkPages.Count - 1;
			// One grid row is added per existing page. These rows are added before the observer is
			// attached, so they do not pass through Changed and create extra pages.
			for (I = J; I <= LastIndex; I++)
			{
				aGridMd.AddRow();
			}

			// Attaches the form as observer on the grid's first child model. From here on, row
			// changes can be mirrored into FWorkPages.
			aGridMd.GetModel(0).AddObserver(this);
			// This trailing row is added after the observer is attached, unlike the rows above, so
			// Changed can pair it with a new blank page. A page that is still blank on OK is
			// removed by ShowDlg.
			aGridMd.AddRow();
		}

		internal string GetPostIdEvent([In] MvModelUnit.TStrMd Md)
		{
			string __result;
			try
			{
				// The row index selects the page. Any failure, such as a row with no matching
				// page, shows as an empty cell.
				__result = ((TWorkPage)this.FWorkPages.get_Items(Md.GetAddress().GetRow())).PostId;
			}
			catch (System.Exception)
			{
				__result = "";
			}

			return __result;
		}

		internal void SetPostIdEvent([In] MvModelUnit.TStrMd Md, [In] string Value)
		{
			// Identifiers are trimmed, so an all-space entry becomes empty and is dropped on OK.
			// Failures are ignored and the edit is lost.
			try
			{
				((TWorkPage)this.FWorkPages.get_Items(Md.GetAddress().GetRow())).PostId = SysUtils.Trim(Value);
			}
			catch (System.Exception)
			{
			}
		}

		internal string GetCaptionEvent([In] MvModelUnit.TStrMd Md)
		{
			string __result;
			try
			{
				// The caption is looked up under the language currently shown in the combo box, so
				// switching language changes what every caption cell displays.
				__result = ((TWorkPage)this.FWorkPages.get_Items(Md.GetAddress().GetRow())).get_Caption(LanguageComboBox.Text);
			}
			catch (System.Exception)
			{
				__result = "";
			}

			return __result;
		}

		internal void SetCaptionEvent([In] MvModelUnit.TStrMd Md, [In] string Value)
		{
			// Stores the caption only under the current combo language and leaves other languages
			// untouched. Errors are swallowed.
			try
			{
				((TWorkPage)this.FWorkPages.get_Items(Md.GetAddress().GetRow())).set_Caption(LanguageComboBox.Text, Value);
			}
			catch (System.Exception)
			{
			}
		}

		internal void Changed([In] MvModelUnit.IObserverMessage Msg)
		{

			// Keeps FWorkPages index-aligned with grid rows by appending, inserting at the same
			// row, or deleting that row. Other events are ignored.
			switch (Msg.GetEvent())
			{
				case MvModelUnit.TObserverEvent.oeAddRow:
					this.FWorkPages.Add(new TWorkPage());
					break;
				case MvModelUnit.TObserverEvent.oeInsertRow:
					this.FWorkPages.Insert(Msg.GetAddress().GetRow(), new TWorkPage());
					break;
				case MvModelUnit.TObserverEvent.oeDeleteRow:
					this.FWorkPages.Delete(Msg.GetAddress().GetRow());
					break;
			}
		}

		void MvModelUnit.IObserver.Changed(MvModelUnit.IObserverMessage Msg)
		{
			this.Changed(Msg);
		}

		internal string GetObserverName()
		{
			// Combines the component name with the runtime class name, e.g. a form named Form1
			// gives "Form1 [TEditWorkPagesForm]".
			return (this.Name) + (" [") + (TObjectHelper.ClassName(TObjectHelper.ClassType(this)))
			 + ("]");
		}

		string MvModelUnit.IObserver.GetObserverName()
		{
			return this.GetObserverName();
		}

		public TEditWorkPagesForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// Starts empty; ShowDlg fills it before BuildModel reads its count.
			FWorkPages = new TObjectList();
		}

		public override void Destroy()
		{
			// Disposed_ ensures that repeated Destroy calls free the list and run the base cleanup
			// only once.
			if (!Disposed_)
			{
				this.FWorkPages.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		public static void ShowDlg(MetaTEditWorkPagesForm Self, TObjectList aWorkPages, TStrings Languages)
		{
			TEditWorkPagesForm EditWorkPagesForm = new TEditWorkPagesForm(null);
			try
			{
				// The form works on copies, so Cancel or an exception leaves the caller's list as
				// it was.
				TWorkPage.Assign(TWorkPage.MetaTWorkPage.Instance, aWorkPages, EditWorkPagesForm.FWorkPages);
				EditWorkPagesForm.LanguageComboBox.Items.Assign(Languages);
				// Selects the first language so the caption events have a language before the grid
				// first paints.
				EditWorkPagesForm.LanguageComboBox.ItemIndex = 0;
				// Must come after the copy, because BuildModel sizes the grid from FWorkPages.
				EditWorkPagesForm.BuildModel();
				if (EditWorkPagesForm.ShowModal() == Controls.mrOk)
				{
					System.Int32 aIndex;
					// Walks backward so a deletion doesn't shift items not yet visited. For
					// example, with ids A, empty, B, empty: index 3 goes, 2 stays, 1 goes and 0
					// stays, leaving A, B.
					for (aIndex = EditWorkPagesForm.FWorkPages.Count - 1; aIndex >= 0; aIndex--)
					{
						// Pages whose identifier is null or empty are treated as unused rows and
						// discarded, including the trailing blank row.
						if (System.String.CompareOrdinal(((TWorkPage)EditWorkPagesForm.FWorkPages.get_Items(aIndex)).PostId ?? "", "") == 0)
						{
							EditWorkPagesForm.FWorkPages.Delete(aIndex);
						}
					}

					// Replaces the caller's entries with copies of the pages that were kept.
					TWorkPage.Assign(TWorkPage.MetaTWorkPage.Instance, EditWorkPagesForm.FWorkPages, aWorkPages);
				}

			}
			finally
			{
				// The form is freed whether the dialog ended with OK, Cancel or an exception.
				EditWorkPagesForm.Free();
			}
		}

	}
}
