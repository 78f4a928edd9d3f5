/*
 * Style list dialog that shows either paragraph styles or cell styles, chosen by tab, and lets the
 * user create, modify, remove and pick a style. New and Modify open either the paragraph style
 * editor or the cell style editor, depending on the current tab. Each change sets a modified flag,
 * refills the list and refreshes the buttons through UpdateVisualState. The two Execute overloads
 * create the form, supply a style manager either directly or through a model manager, show the
 * form modally and return the selected style on mrOk; only the model-manager overload can make the
 * save button visible.
 */
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
namespace XMLStyleListFormUnit
{
[TUnitName("XMLStyleListFormUnit")]
public partial class TXMLStyleListForm : TForm
{
	public TButton UseButton;
	public TButton ModifyButton;
	public TButton NewButton;
	public TButton RemoveButton;
	public TButton CloseButton;
	public TButton HelpButton;
	public TTabControl TabControl;
	public TListBox StyleListBox;
	public TButton SaveButton;
	internal DGDStyleModelManagerUnit.TDGDStyleModelManager FDGDModelManager;
	internal NjXMLStyleManagerUnit.TNjXMLStyleManager FXMLStyleManager;
	/// <summary>
	/// Set by any add, edit or removal and never cleared while the form is open; once set, it keeps
	/// the use button disabled.
	/// </summary>
	internal bool FModified;
	
	public void FormShow(object Sender)
	{
		this.UpdateVisualState(true);
	}
	
	public void NewButtonClick(object Sender)
	{
		NjXMLStyleManagerUnit.TXMLStyle aXMLStyle = null;
		// A null style tells the editor to create a new one, which is added under its own name
		// only when the editor reports success.
		if ((this.ShowingParagraphs() && XMLStyleFormUnit.Units.XMLStyleFormUnit.ShowXMLStyleForm(this.FXMLStyleManager, ref aXMLStyle)) || (!this.ShowingParagraphs() && NjXMLCellStyleFormUnit.TNjXMLCellStyleForm.Execute(ref aXMLStyle, this.FXMLStyleManager)))
		{
			this.FXMLStyleManager.AddNewStyle(aXMLStyle.Style, aXMLStyle);
			this.FModified = true;
			this.UpdateVisualState(true);
		}
	}
	
	public void ModifyButtonClick(object Sender)
	{
		NjXMLStyleManagerUnit.TXMLStyle aXMLStyle = this.CurrentStyle();
		// Unlike New, nothing is added here; a successful edit only marks the list as modified and
		// refills it.
		if ((this.ShowingParagraphs() && XMLStyleFormUnit.Units.XMLStyleFormUnit.ShowXMLStyleForm(this.FXMLStyleManager, ref aXMLStyle)) || (!this.ShowingParagraphs() && NjXMLCellStyleFormUnit.TNjXMLCellStyleForm.Execute(ref aXMLStyle, this.FXMLStyleManager)))
		{
			this.FModified = true;
			this.UpdateVisualState(true);
		}
	}
	
	public void RemoveButtonClick(object Sender)
	{
		string aStyle = this.StyleListBox.Items[this.StyleListBox.ItemIndex];
		// The default paragraph style and the default cell style cannot be removed; Remove does
		// nothing for them.
		if ((aStyle != this.FXMLStyleManager.DefaultParagraphStyle) && (aStyle != this.FXMLStyleManager.DefaultCellStyle))
		{
			this.FXMLStyleManager.DeleteStyle(aStyle);
			this.FModified = true;
			this.UpdateVisualState(true);
		}
	}
	
	public void StyleListBoxClick(object Sender)
	{
		// A selection change only refreshes the buttons; the list itself is not refilled.
		this.UpdateVisualState(false);
	}
	
	public void StyleListBoxDblClick(object Sender)
	{
		if (this.ModifyButton.Enabled)
		{
			this.ModifyButton.OnClick(Sender);
		}
	}
	
	public void HelpButtonClick(object Sender)
	{
		HelpSystemUnit.THelpSystem.ShowHelp("StyleTemplateSettings");
	}
	
	public void TabControlChange(object Sender)
	{
		this.UpdateVisualState(true);
	}
	
	public void SaveButtonClick(object Sender)
	{
		this.FDGDModelManager.SaveTemplate();
	}
	
	public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
	{
		if ((Key == 112) && (Shift == default(TShiftState)))
		{
			this.HelpButtonClick(Sender);
		}
	}
	
	internal NjXMLStyleManagerUnit.TXMLStyle CurrentStyle()
	{
		NjXMLStyleManagerUnit.TXMLStyle result;
		if (this.StyleListBox.ItemIndex != -1)
		{
			result = this.FXMLStyleManager.FindStyle(this.StyleListBox.Items[this.StyleListBox.ItemIndex]);
		}
		else
		{
			result = null;
		}
		return result;
	}
	
	internal bool ShowingParagraphs()
	{
		// Tab index 0 shows paragraph styles, and any other tab shows cell styles.
		return this.TabControl.TabIndex == 0;
	}
	
	internal void UpdateVisualState(bool StylesChanged)
	{
		if (StylesChanged)
		{
			if (this.ShowingParagraphs())
			{
				this.FXMLStyleManager.FillStringList(this.StyleListBox.Items, NjXMLStyleManagerUnit.TXMLParagraphStyle.MetaTXMLParagraphStyle.Instance);
			}
			else
			{
				this.FXMLStyleManager.FillStringList(this.StyleListBox.Items, NjXMLStyleManagerUnit.TXMLCellStyle.MetaTXMLCellStyle.Instance);
			}
		}
		bool lEnabled = this.StyleListBox.ItemIndex != -1;
		// Use needs a selection and no modification since the form was opened.
		this.UseButton.Enabled = lEnabled && !this.FModified;
		this.ModifyButton.Enabled = lEnabled;
		this.RemoveButton.Enabled = lEnabled;
		// The save button is shown only when the form was opened through a model manager that has
		// a loaded template.
		this.SaveButton.Visible = (this.FDGDModelManager != null) && (this.FDGDModelManager.TemplateLoaded());
	}
	
	public static NjXMLStyleManagerUnit.TXMLStyle Execute(NjXMLStyleManagerUnit.TNjXMLStyleManager aXMLStyleManager)
	{
		TXMLStyleListForm f;
		NjXMLStyleManagerUnit.TXMLStyle result = null;
		f = new TXMLStyleListForm(null);
		try
		{
			f.FXMLStyleManager = aXMLStyleManager;
			if (f.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
			{
				// The result stays null when the dialog ends in any other way or when no item is
				// selected.
				result = f.CurrentStyle();
			}
		}
		finally
		{
			// Freed in finally so the form is released even if showing it raises.
			f.Free();
		}
		return result;
	}
	
	public static NjXMLStyleManagerUnit.TXMLStyle Execute(DGDStyleModelManagerUnit.TDGDStyleModelManager aDGDModelManager)
	{
		TXMLStyleListForm f;
		NjXMLStyleManagerUnit.TXMLStyle result = null;
		f = new TXMLStyleListForm(null);
		try
		{
			f.FDGDModelManager = aDGDModelManager;
			f.FXMLStyleManager = f.FDGDModelManager.StyleManager;
			if (f.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
			{
				result = f.CurrentStyle();
			}
		}
		finally
		{
			f.Free();
		}
		return result;
	}
	public TXMLStyleListForm(Component AOwner) : base(AOwner)
	{}
}
}
