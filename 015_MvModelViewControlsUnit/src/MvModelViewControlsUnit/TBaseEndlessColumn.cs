/*
 * Lets an endless grid (TMvEndless) use a fixed set of model-view controls as column templates. It
 * decides which control classes it accepts and reports each control's traits: alignment, read-only
 * state, caret position and address. It also paints cell contents straight onto the grid canvas.
 * Nearly every method dispatches on the control's runtime type through an if/else chain, so the
 * order of checks matters wherever one checked class derives from another. Draw uses
 * GetFormatedText for combo box and date picker cells. For check box and string picker cells it
 * resolves the model itself, from the control's view and the row address.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvEndlessControlUnit;
using MvModelViewControlsUnit;
using System.Runtime.InteropServices;
using static Borland.Delphi.Units.System;

namespace MvModelViewControlsUnit
{
  /// <summary>
  /// Holds no fields; every method works only from its arguments and the screen DPI, so one
  /// instance can serve any number of columns.
  /// </summary>
  internal class TBaseEndlessColumn : IEndlessColumnControl
  {
    /// <summary>
    /// Matches the exact class and not descendants, because ClassType is compared with each
    /// metaclass instance. A subclass of TMvLabel is therefore rejected here even though the `is`
    /// checks in the other methods would accept it.
    /// </summary>
    public bool CanHandleControl(TControl Control)
    {
      return (((object.Equals(Control.ClassType(), TMvLabel.MetaTMvLabel.Instance)) || (object.Equals(Control.ClassType(), TStrMvEdit.MetaTStrMvEdit.Instance)) ||
                  (object.Equals(Control.ClassType(), TIntMvEdit.MetaTIntMvEdit.Instance)) || (object.Equals(Control.ClassType(), TSpinMvEdit.MetaTSpinMvEdit.Instance)) ||
                  (object.Equals(Control.ClassType(), TFloatMvEdit.MetaTFloatMvEdit.Instance)) || (object.Equals(Control.ClassType(), TDateMvEdit.MetaTDateMvEdit.Instance)) ||
                  (object.Equals(Control.ClassType(), TStrMvComboBox.MetaTStrMvComboBox.Instance)) || (object.Equals(Control.ClassType(), TBooleanMvComboBox.MetaTBooleanMvComboBox.Instance)) ||
                  (object.Equals(Control.ClassType(), TMvCheckBox.MetaTMvCheckBox.Instance)) || (object.Equals(Control.ClassType(), TMvDateTimePicker.MetaTMvDateTimePicker.Instance)) ||
                  (object.Equals(Control.ClassType(), TMvMemo.MetaTMvMemo.Instance)) || (object.Equals(Control.ClassType(), TMvButton.MetaTMvButton.Instance)) ||
                  (object.Equals(Control.ClassType(), TMvStrPicker.MetaTMvStrPicker.Instance))));
    }
    /// <summary>
    /// Empty: no per-control setup is done when a column is attached.
    /// </summary>
    public void InitControl(TMvEndless Endless, TControl ColumnControl)
    {
    }
    /// <summary>
    /// Only labels and edits report their own Alignment; combo boxes, check boxes, memos and every
    /// other control fall back to left-justified.
    /// </summary>
    public TAlignment TextAlignment(TControl ColumnControl)
    {
      TAlignment Result;
      if (ColumnControl is TMvLabel)
      {
        Result = (ColumnControl as TMvLabel).Alignment;
      }
      else if (ColumnControl is TBaseMvEdit)
      {
        Result = (ColumnControl as TBaseMvEdit).Alignment;
      }
      else
      {
        Result = TAlignment.taLeftJustify;
      }

      return Result;
    }
    /// <summary>
    /// Labels, date pickers and any unlisted control (check box, button, string picker) count as
    /// read-only. Combo boxes always count as editable. Edits and memos report their own ReadOnly
    /// property.
    /// </summary>
    public bool ReadOnly(TControl ColumnControl)
    {
      bool Result;
      if (ColumnControl is TMvLabel)
      {
        Result = true;
      }
      else if (ColumnControl is TBaseMvEdit)
      {
        Result = (ColumnControl as TBaseMvEdit).ReadOnly;
      }
      else if (ColumnControl is TBaseMvComboBox)
      {
        Result = false;
      }
      else if (ColumnControl is TMvDateTimePicker)
      {
        Result = true;
      }
      else if (ColumnControl is TMvMemo)
      {
        Result = (ColumnControl as TMvMemo).ReadOnly;
      }
      else
      {
        Result = true;
      }

      return Result;
    }
    /// <summary>
    /// Collapses the selection to a bare caret by setting SelLength to 0; controls without a text
    /// selection are left untouched.
    /// </summary>
    public void Deselect(TControl ColumnControl)
    {
      if (ColumnControl is TBaseMvEdit)
      {
        (ColumnControl as TBaseMvEdit).SelLength = 0;
      }
      else if (ColumnControl is TBaseMvComboBox)
      {
        (ColumnControl as TBaseMvComboBox).SelLength = 0;
      }
      else if (ColumnControl is TMvMemo)
      {
        (ColumnControl as TMvMemo).SelLength = 0;
      }
    }
    /// <summary>
    /// False only for check boxes, combo boxes, buttons and string pickers; labels, edits, memos
    /// and date pickers count as text.
    /// </summary>
    public bool IsText(TControl ColumnControl)
    {
      return (!(ColumnControl is TMvCheckBox ||
              ColumnControl is TBaseMvComboBox ||
              ColumnControl is TMvButton ||
              ColumnControl is TMvStrPicker));
    }
    /// <summary>
    /// Returns false and leaves the canvas font unchanged for controls it does not list, such as
    /// TMvStrPicker. This method tests TBaseMvLabel, while the other methods test TMvLabel.
    /// </summary>
    public bool SetFontInCanvas(TControl ColumnControl, TCanvas Canvas)
    {
      bool Result = true;
      if (ColumnControl is TBaseMvLabel)
      {
        Canvas.Font.Assign((ColumnControl as TBaseMvLabel).Font);
      }
      else if (ColumnControl is TBaseMvEdit)
      {
        Canvas.Font.Assign((ColumnControl as TBaseMvEdit).Font);
      }
      else if (ColumnControl is TBaseMvComboBox)
      {
        Canvas.Font.Assign((ColumnControl as TBaseMvComboBox).Font);
      }
      else if (ColumnControl is TMvCheckBox)
      {
        Canvas.Font.Assign((ColumnControl as TMvCheckBox).Font);
      }
      else if (ColumnControl is TMvMemo)
      {
        Canvas.Font.Assign((ColumnControl as TMvMemo).Font);
      }
      else if (ColumnControl is TMvDateTimePicker)
      {
        Canvas.Font.Assign((ColumnControl as TMvDateTimePicker).Font);
      }
      else if (ColumnControl is TMvButton)
      {
        Canvas.Font.Assign((ColumnControl as TMvButton).Font);
      }
      else
      {
        Result = false;
      }

      return Result;
    }
    /// <summary>
    /// Reads the value at Address relative to the control's view and formats it with that control's
    /// own settings. TIntMvEdit/TSpinMvEdit, TFloatMvEdit and TDateMvEdit must stay ahead of the
    /// TBaseMvEdit branch, or they would fall through to the live Text.
    /// </summary>
    public string GetFormatedText(TControl ColumnControl, string Address)
    {
      string Result;
      if (ColumnControl is TMvLabel)
      {
        Result = TMvLabel.GetValueFromAddress(TMvLabel.MetaTMvLabel.Instance, (ColumnControl as TMvLabel).FView, Address);
      }
      else if (ColumnControl is TStrMvEdit)
      {
        string AText = TStrMvEdit.GetValueFromAddress(TStrMvEdit.MetaTStrMvEdit.Instance, (ColumnControl as TStrMvEdit).FView, Address);
        // An optional converter delegate turns the stored string into display text; without one,
        // the raw model string is shown.
        if ((ColumnControl as TStrMvEdit).get_OnConvertMdTextToUiText() != null)
        {
          AText = (ColumnControl as TStrMvEdit).get_OnConvertMdTextToUiText()(AText);
        }
        Result = AText;
      }
      else if ((ColumnControl is TIntMvEdit) || (ColumnControl is TSpinMvEdit))
      {
        Result = TIntMvEdit.GetValueFromAddress(TIntMvEdit.MetaTIntMvEdit.Instance, (ColumnControl as TIntMvEdit).FView, Address, (ColumnControl as TIntMvEdit).ShowZero, (ColumnControl as TIntMvEdit).ThousandSep);
      }
      else if (ColumnControl is TFloatMvEdit)
      {
        Result = TFloatMvEdit.GetValueFromAddress(TFloatMvEdit.MetaTFloatMvEdit.Instance, (ColumnControl as TFloatMvEdit).FView, Address, (ColumnControl as TFloatMvEdit).ShowZero, (ColumnControl as TFloatMvEdit).MinDec, (ColumnControl as TFloatMvEdit).MaxDec, (ColumnControl as TFloatMvEdit).ThousandSep, (ColumnControl as TFloatMvEdit).ShowMaxDecIfAnyDecimals);
      }
      else if (ColumnControl is TDateMvEdit)
      {
        Result = TDateMvEdit.GetValueFromAddress(TDateMvEdit.MetaTDateMvEdit.Instance, (ColumnControl as TDateMvEdit).FView, Address);
      }
      else if (ColumnControl is TBaseMvEdit)
      {
        // Other edit kinds show their current Text rather than a value read from the model.
        Result = (ColumnControl as TBaseMvEdit).Text;
      }
      else if (ColumnControl is TStrMvComboBox)
      {
        Result = TStrMvComboBox.GetValueFromAddress(TStrMvComboBox.MetaTStrMvComboBox.Instance, (ColumnControl as TStrMvComboBox).FView, Address);
      }
      else if (ColumnControl is TBooleanMvComboBox)
      {
        Result = TBooleanMvComboBox.GetValueFromAddress(TBooleanMvComboBox.MetaTBooleanMvComboBox.Instance, (ColumnControl as TBooleanMvComboBox).FView, Address, (ColumnControl as TBooleanMvComboBox));
      }
      else if (ColumnControl is TMvMemo)
      {
        Result = TMvMemo.GetValueFromAddress(TMvMemo.MetaTMvMemo.Instance, (ColumnControl as TMvMemo).FView, Address);
      }
      else if (ColumnControl is TMvDateTimePicker)
      {
        TDateTime Date_ = TMvDateTimePicker.GetValueFromAddress(TMvDateTimePicker.MetaTMvDateTimePicker.Instance, (ColumnControl as TMvDateTimePicker).FView, Address);
        // A zero date is treated as "no date" and renders as an empty cell instead of a formatted
        // zero date.
        if (Date_ == 0)
        {
          Result = "";
        }
        else
        {
          Result = SysUtils.DateToStr(Date_);
        }
      }
      else
      {
        // Check boxes, buttons and string pickers have no formatted text; Draw paints those
        // itself.
        Result = "";
      }

      return Result;
    }
    /// <summary>
    /// Saves the pen and brush colours and restores them at the end; the canvas font is not
    /// restored. Scale is DPI over 96, for example 144 dpi gives 1.5, and it sizes the arrow, the
    /// check box image and the gaps.
    /// </summary>
    public void Draw(TMvEndless MvEndless, TRect R, TControl ColumnControl, string Addr, bool FocusedLine)
    {
      var Canvas = MvEndless.Canvas;
      TColor OldPenColor = Canvas.Pen.Color;
      TColor OldBrushColor = Canvas.Brush.Color;

      double Scale = Forms.Screen.PixelsPerInch / 96.0;
      if (ColumnControl is TBaseMvComboBox || ColumnControl is TMvDateTimePicker)
      {
        string Text_ = GetFormatedText(ColumnControl, Addr);
        MvEndless.DrawText(Canvas, Types.Rect(R.Left, R.Top, R.Right, R.Bottom), Text_, TAlignment.taLeftJustify, false);
        // Despite its name, DrawButton holds the "only on focused line" flag. The arrow is drawn
        // when the line is focused or the flag is off.
        bool DrawButton = (((ColumnControl is TMvDateTimePicker) && (ColumnControl as TMvDateTimePicker).DrawButtonOnlyOnFocusedLine) ||
                           (((ColumnControl is TBaseMvComboBox) && (ColumnControl as TBaseMvComboBox).DrawButtonOnlyOnFocusedLine)));
        if ((FocusedLine) || (!DrawButton))
        {
          Canvas.Pen.Color = TColor.clBlack;
          Canvas.Brush.Color = TColor.clBlack;
          // The arrow width is rounded and forced odd so the triangle has a single centre tip.
          // Scale 1 gives 7; scale 1.5 gives 11; scale 2 gives 14, which becomes 15 with Height 8.
          int Width = Math.Floor((Scale * 7) + 0.5);
          if (Width % 2 == 0)
          {
            Width = Width + 1;
          }
          int Height = (Width / 2) + 1;
          // DY is used as the horizontal inset from the right edge and DX as the vertical inset
          // from the top. At scale 1 the points are (Right-11, Top+12), (Right-8, Top+9) and
          // (Right-14, Top+9), a downward-pointing triangle.
          int DY = (int)System.Math.Round(Scale * 8);
          int DX = (int)System.Math.Round(Scale * 9);
          Canvas.Polygon(new TPoint[] {
            Types.Point(R.Right - DY - (Width / 2), R.Top + DX + Height - 1),
            Types.Point(R.Right - DY, R.Top + DX),
            Types.Point(R.Right - DY - Width + 1, R.Top + DX),
                });
        }
      }
      else if (ColumnControl is TMvCheckBox)
      {
        // Clears the whole cell with the current brush colour before the image and caption are
        // painted over it.
        Canvas.Pen.Color = Canvas.Brush.Color;
        Canvas.FillRect(R);
        MvModelUnit.TMd Md = null;
        MvViewUnit.TView Vw = (ColumnControl as TMvCheckBox).FView;
        // Stays unchecked when there is no view, no model, or a model that is neither boolean nor
        // string.
        TBitmap Image = Units.MvModelViewControlsUnit.Uncheck_CheckBox;
        if (Vw != null)
        {
          Md = Vw.GetModel(Vw.ConcatAddress(Addr));
          if (Md != null)
          {
            if (Md is MvModelUnit.TBoolMd)
            {
              switch ((Md as MvModelUnit.TBoolMd).State)
              {
                case TCheckBoxState.cbUnchecked:
                  Image = Units.MvModelViewControlsUnit.Uncheck_CheckBox;
                  break;
                case TCheckBoxState.cbChecked:
                  Image = Units.MvModelViewControlsUnit.Check_CheckBox;
                  break;
                case TCheckBoxState.cbGrayed:
                  Image = Units.MvModelViewControlsUnit.Grayed_CheckBox;
                  break;
              }
            }
            else if (Md is MvModelUnit.TStrMd)
            {
              // A string model counts as checked only when it matches ModelTrueText
              // case-insensitively; any other value shows unchecked, never grayed.
              if (SysUtils.AnsiSameText((Md as MvModelUnit.TStrMd).Value, (ColumnControl as TMvCheckBox).ModelTrueText))
              {
                Image = Units.MvModelViewControlsUnit.Check_CheckBox;
              }
            }
          }
        }
        // The image sits 3 scaled pixels below the cell top and is stretched by Scale. For
        // example, a 16-pixel-wide image at 1.5 spans Left to Left+23.
        TRect ImgR = Types.Rect(R.Left,
                                 (int)(R.Top + System.Math.Round(3 * Scale)),
                                 (int)(R.Left + System.Math.Round(Image.Width * Scale) - 1),
                                 (int)(R.Top + System.Math.Round(3 * Scale) + System.Math.Round(Image.Height * Scale) - 1));
        Canvas.StretchDraw(ImgR, Image);
        // The caption starts 3 scaled pixels to the right of the image.
        R.Left = (int)(ImgR.Right + System.Math.Round(3 * Scale));
        string Text_;
        // Uses the model's caption only when UseCaptionAsLabelText is set and a model was found;
        // otherwise it uses the control's own Caption.
        if ((ColumnControl as TMvCheckBox).UseCaptionAsLabelText && (Md != null))
        {
          Text_ = Md.Caption;
        }
        else
        {
          Text_ = (ColumnControl as TMvCheckBox).Caption;
        }
        MvEndless.DrawText(Canvas, R, Text_, TAlignment.taLeftJustify, false);
      }
      else if (ColumnControl is TMvButton)
      {
        (ColumnControl as TMvButton).DoEndlessPaint(Canvas, R, FocusedLine);
      }
      else if (ColumnControl is TMvStrPicker)
      {
        // Paints only when both a view and a model exist. The model is cast to TStrMd, so it must
        // be a string model.
        MvViewUnit.TView Vw = (ColumnControl as TMvStrPicker).FView;
        MvModelUnit.TMd Md = (Vw != null) ? Vw.GetModel(Vw.ConcatAddress(Addr)) : null;
        if ((Vw != null) && (Md != null))
        {
          (ColumnControl as TMvStrPicker).DoEndlessPaint(Canvas, R, (MvModelUnit.TStrMd)Md, FocusedLine);
        }
      }
      Canvas.Pen.Color = OldPenColor;
      Canvas.Brush.Color = OldBrushColor;
    }
    /// <summary>
    /// True when nothing is selected and the caret is at position 0. Labels, check boxes and
    /// unlisted controls always report true.
    /// </summary>
    public bool CaretIsLeft(TControl ColumnControl)
    {
      bool Result;
      if ((ColumnControl is TMvLabel) || (ColumnControl is TMvCheckBox))
      {
        Result = true;
      }
      else if (ColumnControl is TBaseMvEdit)
      {
        Result = (((ColumnControl as TBaseMvEdit).SelLength == 0) && ((ColumnControl as TBaseMvEdit).SelStart == 0));
      }
      else if (ColumnControl is TBaseMvComboBox)
      {
        Result = (((ColumnControl as TBaseMvComboBox).SelLength == 0) && ((ColumnControl as TBaseMvComboBox).SelStart == 0));
      }
      else if (ColumnControl is TMvMemo)
      {
        Result = (((ColumnControl as TMvMemo).SelLength == 0) && ((ColumnControl as TMvMemo).SelStart == 0));
      }
      else
      {
        Result = true;
      }
      return Result;
    }
    public bool CaretIsRight(TControl ColumnControl)
    {
      bool Result;
      if ((ColumnControl is TMvLabel) || (ColumnControl is TMvCheckBox))
      {
        Result = true;
      }
      else if (ColumnControl is TBaseMvEdit)
      {
        // Null text counts as length 0. For example, Text "abc" with SelStart 3 and no selection
        // gives true.
        Result = ((((ColumnControl as TBaseMvEdit).SelLength == 0) && ((ColumnControl as TBaseMvEdit).SelStart >= ((ColumnControl as TBaseMvEdit).Text?.Length ?? 0))));
      }
      else if (ColumnControl is TBaseMvComboBox)
      {
        Result = ((((ColumnControl as TBaseMvComboBox).SelLength == 0) && ((ColumnControl as TBaseMvComboBox).SelStart >= ((ColumnControl as TBaseMvComboBox).Text?.Length ?? 0))));
      }
      else if (ColumnControl is TMvMemo)
      {
        Result = ((((ColumnControl as TMvMemo).SelLength == 0) && ((ColumnControl as TMvMemo).SelStart >= ((ColumnControl as TMvMemo).Text?.Length ?? 0))));
      }
      else
      {
        Result = true;
      }
      return Result;
    }
    /// <summary>
    /// Only memos are stretched to the cell height.
    /// </summary>
    public bool ResizeControlToCellHeight(TControl ColumnControl)
    {
      return (ColumnControl is TMvMemo);
    }
    /// <summary>
    /// Buttons and unlisted controls have no address here and give "".
    /// </summary>
    public string GetAddress(TControl ColumnControl)
    {
      string Result;
      if (ColumnControl is TMvLabel)
      {
        Result = (ColumnControl as TMvLabel).Address;
      }
      else if (ColumnControl is TBaseMvEdit)
      {
        Result = (ColumnControl as TBaseMvEdit).Address;
      }
      else if (ColumnControl is TBaseMvComboBox)
      {
        Result = (ColumnControl as TBaseMvComboBox).Address;
      }
      else if (ColumnControl is TMvCheckBox)
      {
        Result = (ColumnControl as TMvCheckBox).Address;
      }
      else if (ColumnControl is TMvDateTimePicker)
      {
        Result = (ColumnControl as TMvDateTimePicker).Address;
      }
      else if (ColumnControl is TMvMemo)
      {
        Result = (ColumnControl as TMvMemo).Address;
      }
      else if (ColumnControl is TMvStrPicker)
      {
        Result = (ColumnControl as TMvStrPicker).Address;
      }
      else
      {
        Result = "";
      }
      return Result;
    }
    /// <summary>
    /// Trims the address before storing it; buttons and unlisted controls are ignored.
    /// </summary>
    public void SetAddress(TControl ColumnControl, string Address)
    {
      if (ColumnControl is TMvLabel)
      {
        (ColumnControl as TMvLabel).Address = SysUtils.Trim(Address);
      }
      else if (ColumnControl is TBaseMvEdit)
      {
        (ColumnControl as TBaseMvEdit).Address = SysUtils.Trim(Address);
      }
      else if (ColumnControl is TBaseMvComboBox)
      {
        (ColumnControl as TBaseMvComboBox).Address = SysUtils.Trim(Address);
      }
      else if (ColumnControl is TMvCheckBox)
      {
        (ColumnControl as TMvCheckBox).Address = SysUtils.Trim(Address);
      }
      else if (ColumnControl is TMvDateTimePicker)
      {
        (ColumnControl as TMvDateTimePicker).Address = SysUtils.Trim(Address);
      }
      else if (ColumnControl is TMvMemo)
      {
        (ColumnControl as TMvMemo).Address = SysUtils.Trim(Address);
      }
      else if (ColumnControl is TMvStrPicker)
      {
        (ColumnControl as TMvStrPicker).Address = SysUtils.Trim(Address);
      }
    }
    /// <summary>
    /// Forwards to each control's own ReconnectToView; for a TMvLabel, a null view makes it look up
    /// its view through TView.FindView.
    /// </summary>
    public void ReconnectToView(TControl ColumnControl, MvViewUnit.TView aView)
    {
      if (ColumnControl is TMvLabel)
      {
        (ColumnControl as TMvLabel).ReconnectToView(aView);
      }
      else if (ColumnControl is TBaseMvEdit)
      {
        (ColumnControl as TBaseMvEdit).ReconnectToView(aView);
      }
      else if (ColumnControl is TBaseMvComboBox)
      {
        (ColumnControl as TBaseMvComboBox).ReconnectToView(aView);
      }
      else if (ColumnControl is TMvCheckBox)
      {
        (ColumnControl as TMvCheckBox).ReconnectToView(aView);
      }
      else if (ColumnControl is TMvMemo)
      {
        (ColumnControl as TMvMemo).ReconnectToView(aView);
      }
      else if (ColumnControl is TMvButton)
      {
        (ColumnControl as TMvButton).ReconnectToView(aView);
      }
      else if (ColumnControl is TMvStrPicker)
      {
        (ColumnControl as TMvStrPicker).ReconnectToView(aView);
      }
    }
    /// <summary>
    /// Uses exact class matches, like CanHandleControl. A string picker activates only when the
    /// click lands on its button strip at the right of the cell. For example, with CellRect.Right
    /// 200 and a button 20 wide, X 185 activates but X 170 does not. Edits, labels and memos never
    /// activate on click.
    /// </summary>
    public bool ActivateOnClick(TControl ColumnControl, [In] TRect CellRect, [In] TPoint MousePos)
    {
      bool Result;
      if (object.Equals(ColumnControl.ClassType(), TStrMvComboBox.MetaTStrMvComboBox.Instance))
      {
        Result = true;
      }
      else if (object.Equals(ColumnControl.ClassType(), TBooleanMvComboBox.MetaTBooleanMvComboBox.Instance))
      {
        Result = true;
      }
      else if (object.Equals(ColumnControl.ClassType(), TMvStrPicker.MetaTMvStrPicker.Instance))
      {
        Result = (CellRect.Right - ((ColumnControl as TMvStrPicker).FButton).Width < MousePos.X);
      }
      else if (object.Equals(ColumnControl.ClassType(), TMvCheckBox.MetaTMvCheckBox.Instance) ||
                object.Equals(ColumnControl.ClassType(), TMvDateTimePicker.MetaTMvDateTimePicker.Instance) ||
                object.Equals(ColumnControl.ClassType(), TMvButton.MetaTMvButton.Instance))
      {
        Result = true;
      }
      else
      {
        Result = false;
      }
      return Result;
    }
  }
}
