using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace RadioButtonSelectionFormUnit
{
#if UNIT_REPEAT // repeat of FenroRo/Units/CyveviaGui.cs
  namespace Units
  {
    static class RadioButtonSelectionFormUnit
    {
    }
  }
#endif
  

  [Borland.Delphi.TUnitName("RadioButtonSelectionFormUnit")]
  public partial class TRadioButtonsSelectionForm : TForm
  {
    public TLabel TopTextLabel;
    public TBevel Bevel1;
    public TButton HelpButton;
    public TButton CancelButton;
    public TButton OKButton;
    

    public void RadioButtonClick(System.Object Sender)
    {
      String NumberText = (Sender as TRadioButton).Name;
      // The name is expected to look like "RadioButton" followed by the index; the call trims that
      // prefix (11 characters) so that "RadioButton3" leaves "3".
      Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref NumberText, 1, 11);
      // A name that does not parse as an integer leaves no selection, which the getter then
      // reports as -1.
      try
      {
        FSelectedRadioButton = SysUtils.StrToInt(NumberText);
      }
      catch (System.Exception Ex)
      {
        object E = Ex is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)Ex).WrappedException : Ex;
        Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = E;
        FSelectedRadioButton = -1;
        Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
      }

    }
    

    public void FormKeyDown(System.Object Sender, 
      ref ushort Key, TShiftState Shift)
    {
      // 0x0070 is the F1 virtual key. It opens help only with no modifier held and only when the
      // help button is showing, so F1 does nothing on a dialog that has no help text.
      if (Key == ((ushort)0x0070u) && Shift == 0 && 
        HelpButton.Visible == true)
        HelpButtonClick(Sender);
    }
    

    public void HelpButtonClick(System.Object Sender)
    {
      HelpSystemUnit.THelpSystem.ShowHelp(FHelpText);
    }
    

    public void FormShow(System.Object Sender)
    {
      // OK is made the default button and given focus on every show, so Enter accepts the current
      // selection.
      OKButton.Default = true;
      OKButton.SetFocus();
    }
    

    internal int FSelectedRadioButton;
    

    internal string FHelpText;
    

    internal void SetSelectedRadioButton([In] int Value)
    {
      // An index with no matching control (negative, or not less than the list count) leaves the
      // selection at -1 and checks no button.
      FSelectedRadioButton = -1;
      for (int i = 0; i < ControlCount; i++)
      {
        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(get_Controls(i).Name, 
          ("RadioButton" + SysUtils.IntToStr(Value))) == 0)
        {
          FSelectedRadioButton = Value;
          (get_Controls(i) as TRadioButton).Checked = true;
          // Setting the index to ControlCount ends the loop at the first control whose name
          // matches.
          i = ControlCount;
        }
      }
    }
    

    /// <summary>
    /// Lays out the form from the options, the prompt and the button choices. The caller must pass
    /// a non-null RadioButtonList, because its Count is read without a check.
    /// </summary>
    internal void InitForm(string aCaption, string TopText, 
      TStrings RadioButtonList, int Selected, string HelpText, 
      bool ShowCancel)
    {
      this.Caption = aCaption;
      FHelpText = HelpText;
      // With no help text, the help button is hidden and OK and Cancel each move one slot to the
      // right to close the gap.
      if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FHelpText, "") == 0)
      {
        HelpButton.Visible = false;
        OKButton.Left = CancelButton.Left;
        CancelButton.Left = HelpButton.Left;
      }
      // Without Cancel, OK moves into the slot Cancel used. If help was hidden as well, that slot
      // is the help button's old position.
      if (!ShowCancel)
      {
        CancelButton.Visible = false;
        OKButton.Left = CancelButton.Left;
      }
      if (TopTextLabel.Width > Width + 30)
      {
        Width = TopTextLabel.Width + 30;
      }
      // The part of the form below the bevel keeps its height, and room is made for the label plus
      // a 30 pixel margin.
      Height = TopTextLabel.Height + 30 + (Height - Bevel1.Top);
      TRadioButton RadioButton;
      int I;
      if (RadioButtonList.Count > 0)
      {
        for (I = 0; I < RadioButtonList.Count; I++)
        {
          RadioButton = new TRadioButton(this);
          RadioButton.Caption = RadioButtonList.get_Strings(I);
          RadioButton.Name = "RadioButton" + SysUtils.IntToStr(I);
          RadioButton.Parent = this;
          RadioButton.Left = 24;
          // Buttons are 20 pixels apart, and the first sits 8 pixels above the label's bottom
          // edge. For example, with the label top at 8 and height 13, button 0 sits at 8 and
          // button 1 at 28. The label is resized further down and the form grows to match.
          RadioButton.Top = (((TopTextLabel.Top + TopTextLabel.Height) + 
            12) + I * 20) - 20;
          // The button's height is used as the width of the radio circle, plus 5 pixels of padding
          // next to the text.
          RadioButton.Width = (Canvas.TextWidth(RadioButtonList.get_Strings(I)) + 
            RadioButton.Height) + 5;
          RadioButton.OnClick = RadioButtonClick;
          // The form grows 20 pixels for each option, in step with the spacing between the
          // buttons.
          Height = Height + 20;
          if (RadioButton.Width + 30 > Width)
          {
            Width = RadioButton.Width + 30;
          }
        }
      }
      // Every radio button on the form gets anchors value 9, which includes the buttons that were
      // just created.
      for (I = 0; I < ControlCount; I++)
      {
        if (get_Controls(I) is TRadioButton)
        {
          (get_Controls(I) as TRadioButton).Anchors = 
            ((TAnchors)9);
        }
      }
      // The selection is applied only after every button exists, because SetSelectedRadioButton
      // finds its target by name.
      SelectedRadioButton = Selected;
      TRect BoundRect;
      BoundRect = Borland.Vcl.Units.Types.Rect(0, 0, TopTextLabel.Width, TopTextLabel.Height);
      // DrawText is given flags 1040, which measure the text without drawing it. BoundRect.Bottom
      // then holds the wrapped height for the label's current width.
      Borland.Vcl.Units.Windows.DrawText(Canvas.Handle, TopText, ((TopText != null)?(TopText.Length):(0)), 
        ref BoundRect, 1040);
      // The height grows by the difference between the measured text height and the label's old
      // height, plus 20 pixels.
      Height = (Height + BoundRect.Bottom) - TopTextLabel.Height + 20;
      TopTextLabel.Height = BoundRect.Bottom;
      TopTextLabel.Caption = TopText;
    }
    

    /// <summary>
    /// Holds the zero-based index into the list that was passed in, or -1 when nothing is selected.
    /// </summary>
    internal int SelectedRadioButton
    {
      get
      {
        return FSelectedRadioButton;
      }
      [param: In]
      set
      {
        SetSelectedRadioButton(value);
      }
    }
    
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static int ShowRadioButtonsSelectionDialog(TRadioButtonsSelectionForm.TMetaClass Self, string Caption, string TopText, [In] string[] RadioButtonArray, int Selected, [DefaultParameterValue("")] string HelpText, [DefaultParameterValue(true)] bool ShowCancel)
    {
      return Execute(TRadioButtonsSelectionForm.TMetaClass.Instance, Caption, TopText, RadioButtonArray, Selected, HelpText, ShowCancel);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static int ShowRadioButtonsSelectionDialog(TRadioButtonsSelectionForm.TMetaClass Self, string Caption, string TopText, TStrings RadioButtonList, int Selected, [DefaultParameterValue("")] string HelpText, [DefaultParameterValue(true)] bool ShowCancel)
    {
      return Execute(TRadioButtonsSelectionForm.TMetaClass.Instance, Caption, TopText, RadioButtonList, Selected, HelpText, ShowCancel);
    }
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static int Execute(TRadioButtonsSelectionForm.TMetaClass Self, string Caption, string TopText, [In] string[] RadioButtonArray, int Selected, [DefaultParameterValue("")] string HelpText, [DefaultParameterValue(true)] bool ShowCancel) {
      // Copies the array into a temporary list for the list overload, and frees it on every path.
      // A null array is treated as an empty one.
      TStringList RadioButtonList = new TStringList();
      try
      {
        int Count = (RadioButtonArray != null)?(RadioButtonArray.Length):(0);
        for (int I = 0; I < Count; I++)
        {
          RadioButtonList.Add(RadioButtonArray[I]);
        }
        return Execute(Self, Caption, TopText, RadioButtonList, Selected, HelpText, ShowCancel);
      }
      finally
      {
        RadioButtonList.Free();
      };
    }
    
    

    [Borland.Delphi.TMethod(TMethodKind.mkClassFunction)]
    public static int Execute(TRadioButtonsSelectionForm.TMetaClass Self, string Caption, string TopText, TStrings RadioButtonList, int Selected, [DefaultParameterValue("")] string HelpText, [DefaultParameterValue(true)] bool ShowCancel)
    {
      // The dialog is created with no owner and freed in the finally block, so a new form is built
      // for each call.
      TRadioButtonsSelectionForm Dlg = new TRadioButtonsSelectionForm(null);
      try
      {
        Dlg.InitForm(Caption, TopText, RadioButtonList, Selected, HelpText, ShowCancel);
        // Only a modal result of 1 counts as accepting. Any other result returns -1, just as "no
        // selection" does.
        if (Dlg.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
        {
          return Dlg.SelectedRadioButton;
        }
        else
        {
          return -1;
        };
      }
      finally
      {
        Dlg.Free();
      };
    }
    
    

    static TRadioButtonsSelectionForm()
    {
      RuntimeHelpers.RunClassConstructor(typeof(global::RadioButtonSelectionFormUnit.Units.RadioButtonSelectionFormUnit).TypeHandle);
    }
    public TRadioButtonsSelectionForm(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
    [Borland.Delphi.TIdentifier("CreateNew")]
    public TRadioButtonsSelectionForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 Reserved) : base(AOwner, Dummy, Reserved)
    {
    }
  }
  

}
