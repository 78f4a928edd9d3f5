/*
 * Wraps a template-selection frame in a windowed control so it can be placed on forms, and lets
 * the user pick a style template file, see its long description, optionally mark it as the default
 * and then load it into a style model manager. The outer control creates the frame, sizes itself
 * to it and passes Init and SelectStyleTemplates on to it. Init must run before the other frame
 * calls, because it stores the model manager they use, points the combo box at the manager's
 * search path and file mask, and notifies the manager's observers before styles are shown.
 * SelectStyleTemplates loads the chosen file and notifies those observers again afterwards.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
namespace DGDStyleFrameUnit
{
[TUnitName("DGDStyleFrameUnit")]
public partial class TSelectDGDStyle : TWinControl
{
	/// <summary>
	/// Created in the constructor and owned by this control; every forwarded call and the
	/// ShowDefaultButton property go through it.
	/// </summary>
	internal TDGDStyleFrame FFrame;
	
	internal bool GetShowDefaultButton()
	{
		return this.FFrame.SetDefaultSpeedButton.Visible;
	}
	
	internal void SetShowDefaultButton([In] bool Value)
	{
		this.FFrame.SetDefaultSpeedButton.Visible = Value;
	}
	
	public TSelectDGDStyle(Component aOwner) : base(aOwner)
	{
		this.ControlStyle = Borland.Vcl.TControlStyle.csAcceptsControls | Borland.Vcl.TControlStyle.csCaptureMouse | Borland.Vcl.TControlStyle.csClickEvents | Borland.Vcl.TControlStyle.csSetCaption | Borland.Vcl.TControlStyle.csOpaque | Borland.Vcl.TControlStyle.csDoubleClicks;
		// With themes on, the control draws its parent's background instead of painting itself
		// opaque.
		if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
		{
			this.ControlStyle = (this.ControlStyle | Borland.Vcl.TControlStyle.csParentBackground) & ~Borland.Vcl.TControlStyle.csOpaque;
		}
		this.FFrame = new TDGDStyleFrame(this);
		// Copying the frame's bounds first makes the control start at the frame's designed size
		// before the frame is aligned to fill it.
		this.BoundsRect = this.FFrame.BoundsRect;
		this.FFrame.Parent = this;
		this.FFrame.Align = TAlign.alClient;
		this.FFrame.TabStop = false;
	}
	
	public void Init(DGDStyleModelManagerUnit.TDGDStyleModelManager DGDStyleModelManager)
	{
		this.FFrame.Init(DGDStyleModelManager);
	}
	
	public bool SelectStyleTemplates()
	{
		return this.FFrame.SelectStyleTemplates();
	}

	#region Property Align backing
	
	[Browsable(true), DefaultValue((short) 0)]
	public TAlign Align
	{
		get
		{
			return base.Align;
		}
		
		set
		{
			base.Align = value;
		}
		
	}
	#endregion
	#region Property Anchors backing
	
	public TAnchors Anchors
	{
		get
		{
			return base.Anchors;
		}
		
		set
		{
			base.Anchors = value;
		}
		
	}
	
	public bool stored_Anchors()
	{
		return base.stored_Anchors();
	}
	#endregion
	#region Property Enabled backing
	
	public bool Enabled
	{
		get
		{
			return base.Enabled;
		}
		
		set
		{
			base.Enabled = value;
		}
		
	}
	
	public bool stored_Enabled()
	{
		return base.stored_Enabled();
	}
	#endregion
	#region Property ShowDefaultButton backing
	
	/// <summary>
	/// Init hides the button again when the manager's settings have no default-template handler, so
	/// a value set here before Init can be overridden.
	/// </summary>
	[DefaultValue((short) (-1)), Browsable(true)]
	public bool ShowDefaultButton
	{
		get
		{
			return this.GetShowDefaultButton();
		}
		
		[param: In]
		set
		{
			this.SetShowDefaultButton(value);
		}
		
	}
	#endregion
}


[TUnitName("DGDStyleFrameUnit")]
public partial class TDGDStyleFrame : TFrame
{
	public TLabel Label1;
	public TemplateComboBoxUnit.TTemplateComboBox TemplateComboBox;
	public TLabel DescriptionLabel;
	public TSpeedButton SetDefaultSpeedButton;
	internal DGDStyleModelManagerUnit.TDGDStyleModelManager FDGDStyleModelManager;
	
	public void TemplateComboBoxChange(object Sender)
	{
		// An empty selection clears the description, so it never keeps a previous template's text.
		if (this.TemplateComboBox.TemplateSelectedMetadata != null)
		{
			this.DescriptionLabel.Caption = this.TemplateComboBox.TemplateSelectedMetadata.LongDescription;
		}
		else
		{
			this.DescriptionLabel.Caption = "";
		}
	}
	
	public void SetDefaultSpeedButtonClick(object Sender)
	{
		// Nothing happens without a selection, and the default only changes after the user answers
		// yes to a prompt that shows the template's short description.
		if (this.TemplateComboBox.TemplateSelectedMetadata != null)
		{
			if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(3005, Borland.Vcl.Units.SysUtils.Format(DocumentGeneratorStrings.Units.DocumentGeneratorStrings.SetAsDefaultStr, new object[] { this.TemplateComboBox.TemplateSelectedMetadata.Description }), CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes)
			{
				this.FDGDStyleModelManager.SetDefaultTemplate(this.TemplateComboBox.TemplateSelectedMetadata.Filename);
			}
		}
	}
	
	internal void Init(DGDStyleModelManagerUnit.TDGDStyleModelManager aDGDStyleModelManager)
	{
		this.FDGDStyleModelManager = aDGDStyleModelManager;
		this.TemplateComboBox.TemplateFilePath = this.FDGDStyleModelManager.Setting.SearchPath;
		// With a template extension of xml, for example, the mask becomes *.xml.
		this.TemplateComboBox.TemplateFileMask = "*." + this.FDGDStyleModelManager.Setting.TemplateExtension;
		this.TemplateComboBox.TemplateType = this.FDGDStyleModelManager.Setting.TemplateType;
		this.TemplateComboBox.TemplateLawOf = this.FDGDStyleModelManager.Setting.TemplateLawOf;
		this.TemplateComboBox.TemplateKind = TemplateMetadataUnit.TTemplateKind.tkFile;
		// All filters are set before the list is built, since the metadata list is read using
		// them.
		this.TemplateComboBox.UpdateMetadataList("");
		if (this.FDGDStyleModelManager.TemplateLoaded())
		{
			// Preselects the template the manager has already loaded, then calls the change
			// handler directly to show that template's description.
			this.TemplateComboBox.SelectFileName(this.FDGDStyleModelManager.TemplateFileName());
			this.TemplateComboBoxChange(null);
		}
		this.FDGDStyleModelManager.StyleManager.NotifyObservers(NjXMLStyleManagerUnit.TDGDStyleCommand.dscBeforeShowStyles, null);
		if (this.FDGDStyleModelManager.Setting.get_OnSetDefaultTemplate() == null)
		{
			this.SetDefaultSpeedButton.Visible = false;
		}
	}
	
	internal bool SelectStyleTemplates()
	{
		// Returns false and loads nothing when no template is selected.
		bool result = this.TemplateComboBox.TemplateSelectedMetadata != null;
		if (result)
		{
			this.FDGDStyleModelManager.LoadTemplate(this.TemplateComboBox.TemplateSelectedMetadata.Filename);
			this.FDGDStyleModelManager.StyleManager.NotifyObservers(NjXMLStyleManagerUnit.TDGDStyleCommand.dscAfterShowStyles, null);
		}
		return result;
	}
	public TDGDStyleFrame(Component AOwner) : base(AOwner)
	{}
}
}
