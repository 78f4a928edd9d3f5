/*
 * Shows a modal dialog that lists the rows of a TStructuredInfo in a docked list-view frame, and
 * returns the row the user confirms, or null on cancel. The static ShowDlg overloads fill in
 * defaults and funnel into the eight-argument version. That version packs its arguments into a
 * TOptions and calls ShowDlg(SI, Options), which builds the form, picks either the plain list
 * frame or the combobox search frame, shows it modally and frees it. Only one of FSiFrame and
 * FSiSearchFrame is set per dialog, so the event handlers null-check both. A double-click closes
 * the dialog with mrOk, and F1 opens the help topic when one was given.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace StructuredInfoListviewFormUnit
{
   /// <summary>
   /// Form that hosts one list frame in DockPanel above a bottom bar of OK, Cancel and Help
   /// buttons; ShowDlg creates it with no owner and frees it in a finally block on every call.
   /// </summary>
   [TUnitName("StructuredInfoListviewFormUnit")]
   public class TStructuredInfoForm : TForm
   {
      #region Delphi components
      /// <summary>
      /// Form controls; ShowDlg rearranges the three buttons and docks the frame into DockPanel,
      /// and FormShow pins the three resize-symbol controls to the bottom-right corner of
      /// BottomPanel.
      /// </summary>
      public Borland.Vcl.TPanel BottomPanel;
      public Borland.Vcl.TButton OKButton;
      public Borland.Vcl.TButton CancelButton;
      public Borland.Vcl.TButton HelpButton;
      public Borland.Vcl.TShape BottomLineShape;
      public Borland.Vcl.TPanel DockPanel;
      public Borland.Vcl.TStatusBar ResizeSymbolStatusBar;
      public Borland.Vcl.TPanel ResizeSymbolPanel;
      public Borland.Vcl.TPanel ResizeSymbolPanel2;
      public Borland.Vcl.TApplicationEvents ApplicationEvents;
      #endregion
      #region Constructor(s)
      /// <summary>
      /// ShowDlg passes null as the owner, so nothing frees the form automatically and the caller
      /// must call Free.
      /// </summary>
      public TStructuredInfoForm ( System.ComponentModel.Component AOwner ) : base ( AOwner )
      {
      }
      #endregion
      #region Event handler(s)
      /// <summary>
      /// On activation, gives keyboard focus to the list view of whichever frame exists and selects
      /// its start row. Because this runs on every activation, coming back to the dialog from
      /// another window resets the selection to StartRow.
      /// </summary>
      public void FormActivate ( System.Object Sender )
      {
         if ( FSiFrame != null )
         {
            ( FSiFrame.ListView ).SetFocus (  );
            FSiFrame.SelectedRow = FSiFrame.StartRow;
         }
         if ( FSiSearchFrame != null )
         {
            ( FSiSearchFrame.ListView ).SetFocus (  );
            FSiSearchFrame.SelectedRow = FSiSearchFrame.StartRow;
         }
      }

      /// <summary>
      /// 112 is the Windows virtual-key code for F1, and Shift == 0 is the empty shift state, so
      /// Shift+F1 or Ctrl+F1 are ignored. It reuses the Help button handler, which does nothing
      /// when no topic is set.
      /// </summary>
      public void FormKeyDown (     System.Object Sender, ref System.UInt16 Key, Borland.Vcl.TShiftState Shift )
      {
         if ( ( Key == 112 ) && ( Shift == 0 ) )
         {
            HelpButtonClick ( Sender );
         }
      }

      /// <summary>
      /// Anchors the resize grip controls to BottomPanel's bottom-right corner: the status bar sits
      /// flush in the corner, ResizeSymbolPanel 12 pixels above the bottom edge and
      /// ResizeSymbolPanel2 12 pixels left of the right edge. Example: a panel 400 wide and 40 high
      /// with a 20 by 20 ResizeSymbolPanel gives Left 380 and Top 8.
      /// </summary>
      public void FormShow ( System.Object Sender )
      {
         ResizeSymbolStatusBar.Left = BottomPanel.Width - ResizeSymbolStatusBar.Width;
         ResizeSymbolStatusBar.Top = BottomPanel.Height - ResizeSymbolStatusBar.Height;
         ResizeSymbolPanel.Left = BottomPanel.Width - ResizeSymbolPanel.Width;
         ResizeSymbolPanel.Top = BottomPanel.Height - ResizeSymbolPanel.Height - 12;
         ResizeSymbolPanel2.Left = BottomPanel.Width - ResizeSymbolPanel2.Width - 12;
         ResizeSymbolPanel2.Top = BottomPanel.Height - ResizeSymbolPanel2.Height ;
      }

      /// <summary>
      /// Handed to the frame through SetDblClickEvent; setting ModalResult to mrOk ends ShowModal,
      /// so ShowDlg then returns the row at SelectedRow.
      /// </summary>
      public void DblClickEvent ( System.Object Sender )
      {
         ModalResult = Borland.Vcl.TModalResult.mrOk;
      }

      /// <summary>
      /// A null or empty FHelpTopicId makes this a no-op; ShowDlg also hides the Help button in
      /// that case.
      /// </summary>
      public void HelpButtonClick ( System.Object Sender )
      {
         if ( ! System.String.IsNullOrEmpty ( FHelpTopicId ) )
         {
            HelpSystemUnit.THelpSystem.ShowHelp ( FHelpTopicId );
         }
      }

      /// <summary>
      /// Only the search frame path updates the OK button here. It stays enabled only while
      /// SelectedRow is 0 or more, so a negative SelectedRow cannot be confirmed with OK. With the
      /// plain list frame the button keeps the state ShowDlg gave it.
      /// </summary>
      public void ApplicationEventsIdle ( System.Object Sender, ref System.Boolean Done )
      {
         if ( FSiSearchFrame != null )
         {
            OKButton.Enabled = FSiSearchFrame.SelectedRow >= 0;
         }
      }

      #endregion
      #region property(s)
      #endregion
      #region Compatibility
      #region Fields
      /// <summary>
      /// Set by ShowDlg(SI, Options) according to Options.ShowComboboxSearch: one of these two
      /// fields holds the frame and the other is null.
      /// </summary>
      internal StructuredInfoListviewFrameUnit . TStructuredInfoListviewFrame FSiFrame;
      internal StructuredInfoSearchListviewFrameUnit . TStructuredInfoSearchListviewFrame FSiSearchFrame;
      /// <summary>
      /// Copied from Options.HelpTopicId; null or empty means no help button and no F1 help.
      /// </summary>
      internal System.String FHelpTopicId;
      #endregion
      #region Renamed elements
      /// <summary>
      /// Shortest overload: no columns, no column widths, empty info text and caption, no search
      /// edit. Returns the chosen row or null, like every overload.
      /// </summary>
      public static StructuredInfoUnit . TStructuredInfoRow ShowDlg ( StructuredInfoUnit . TStructuredInfo SI, System.Int32 StartRow, [ In]System.String SortColumnName ) 
      {
         return ShowDlg ( SI, StartRow, new System.String [] {
            }, new System.Int32 [] {
            }, "", SortColumnName, "", false );
      }

      /// <summary>
      /// An empty FormCaption leaves the form's own caption unchanged, because ShowDlg(SI, Options)
      /// sets Caption only for a non-empty value.
      /// </summary>
      public static StructuredInfoUnit . TStructuredInfoRow ShowDlg ( StructuredInfoUnit . TStructuredInfo SI, System.Int32 StartRow, [ In]System.String SortColumnName, [ In]System.String FormCaption ) 
      {
         return ShowDlg ( SI, StartRow, new System.String [] {
            }, new System.Int32 [] {
            }, "", SortColumnName, FormCaption, false );
      }

      public static StructuredInfoUnit . TStructuredInfoRow ShowDlg ( StructuredInfoUnit . TStructuredInfo SI, System.Int32 StartRow, [ In]System.String [ ] Columns, System.Int32 [ ] ColWidthsPercent, [ In]System.String InfoText, [ In]System.String SortColumnName ) 
      {
         // Clones the caller's array so the options built later never share it; a null array is
         // passed on and becomes a zero-length array in SetColWidthsPercent.
         if ( ColWidthsPercent != null )
         {
            ColWidthsPercent = (System.Int32 [])ColWidthsPercent . Clone (  );
         }
         return ShowDlg ( SI, StartRow, Columns, ColWidthsPercent, InfoText, SortColumnName, "", false );
      }

      /// <summary>
      /// ShowSearchEdit reaches only the plain list frame's Init; the combobox search frame path
      /// does not read it.
      /// </summary>
      public static StructuredInfoUnit . TStructuredInfoRow ShowDlg ( StructuredInfoUnit . TStructuredInfo SI, System.Int32 StartRow, [ In]System.String [ ] Columns, System.Int32 [ ] ColWidthsPercent, [ In]System.String InfoText, [ In]System.String SortColumnName, System.Boolean ShowSearchEdit ) 
      {
         if ( ColWidthsPercent != null )
         {
            ColWidthsPercent = (System.Int32 [])ColWidthsPercent . Clone (  );
         }
         return ShowDlg ( SI, StartRow, Columns, ColWidthsPercent, InfoText, SortColumnName, "", ShowSearchEdit );
      }

      public static StructuredInfoUnit . TStructuredInfoRow ShowDlg ( StructuredInfoUnit . TStructuredInfo SI, System.Int32 StartRow, [ In]System.String [ ] Columns, System.Int32 [ ] ColWidthsPercent, [ In]System.String InfoText, [ In]System.String SortColumnName, [ In]System.String FormCaption ) 
      {
         if ( ColWidthsPercent != null )
         {
            ColWidthsPercent = (System.Int32 [])ColWidthsPercent . Clone (  );
         }
         return ShowDlg ( SI, StartRow, Columns, ColWidthsPercent, InfoText, SortColumnName, FormCaption, false );
      }

      /// <summary>
      /// Central positional overload that copies every argument into a fresh TOptions and
      /// delegates. ShowComboboxSearch is forced to false, so every positional overload uses the
      /// plain list frame; the combobox search frame is reached only by calling ShowDlg(SI,
      /// Options) directly. ShowTransferButton keeps its constructor default of true.
      /// </summary>
      public static StructuredInfoUnit . TStructuredInfoRow ShowDlg ( StructuredInfoUnit . TStructuredInfo SI, System.Int32 StartRow, [ In]System.String [ ] Columns, System.Int32 [ ] ColWidthsPercent, [ In]System.String InfoText, [ In]System.String SortColumnName, [ In]System.String FormCaption, System.Boolean ShowSearchEdit ) 
      {
         StructuredInfoListviewFormUnit . TStructuredInfoForm . TOptions Options;
         StructuredInfoUnit . TStructuredInfoRow by = null;
         if ( ColWidthsPercent != null )
         {
            ColWidthsPercent = (System.Int32 [])ColWidthsPercent . Clone (  );
         }
         Options = new StructuredInfoListviewFormUnit . TStructuredInfoForm . TOptions (  );
         try
         {
            Options . StartRow = StartRow;
            Options . SetColumns ( Columns );
            Options . SetColWidthsPercent ( ColWidthsPercent );
            Options . InfoText = InfoText;
            Options . SortColumnName = SortColumnName;
            Options . FormCaption = FormCaption;
            Options . ShowSearchEdit = ShowSearchEdit;
            Options . ShowComboboxSearch = false;
            by = ShowDlg ( SI, Options );
         }
         finally
         {
            // Freed in finally, so the options object is released even if the dialog throws; the
            // returned row does not depend on it.
            Options . Free (  );
         }
         return by;
      }

      /// <summary>
      /// Builds, shows and frees one dialog. The row is read from SI at the frame's SelectedRow
      /// only when ShowModal returns 1 (mrOk); any other result, such as Cancel or closing the
      /// window, returns null.
      /// </summary>
      public static StructuredInfoUnit . TStructuredInfoRow ShowDlg ( StructuredInfoUnit . TStructuredInfo SI, StructuredInfoListviewFormUnit . TStructuredInfoForm . TOptions Options ) 
      {
         TStructuredInfoForm StructuredInfoForm;
         StructuredInfoUnit . TStructuredInfoRow by = null;
         StructuredInfoForm = new TStructuredInfoForm ( null );
         try
         {
            if ( ! System.String.IsNullOrEmpty ( Options . FormCaption ) )
            {
               StructuredInfoForm . Caption = Options . FormCaption;
            }
            StructuredInfoForm . BottomPanel . ParentBackground = false;
            StructuredInfoForm . FHelpTopicId = Options . HelpTopicId;
            // Without a help topic the buttons shift one slot right: OK takes Cancel's old
            // position, Cancel takes Help's, and Help is hidden. OK must read Cancel's Left before
            // Cancel is moved, or both would end up in Help's slot.
            if ( System.String.IsNullOrEmpty ( StructuredInfoForm . FHelpTopicId ) )
            {
               StructuredInfoForm . OKButton . Left = StructuredInfoForm . CancelButton . Left;
               StructuredInfoForm . CancelButton . Left = StructuredInfoForm . HelpButton . Left;
               StructuredInfoForm . HelpButton . Visible = false;
            }
            // With OK hidden, a double-click still sets mrOk and so still returns a row.
            if ( ! Options . ShowTransferButton )
            {
               StructuredInfoForm . OKButton . Visible = false;
            }
            // Combobox search path; the frame is owned by the form, docked into DockPanel by Init,
            // and the form width comes from the frame's GetCalculatedWidth.
            if ( Options . FShowComboboxSearch )
            {
               StructuredInfoForm . FSiFrame = null;
               StructuredInfoForm . FSiSearchFrame = new StructuredInfoSearchListviewFrameUnit . TStructuredInfoSearchListviewFrame ( StructuredInfoForm );
               StructuredInfoForm . FSiSearchFrame . Init ( StructuredInfoForm . DockPanel, SI, Options . StartRow, Options . InfoText, Options . SortColumnName, Options . Columns, Options . ColWidthsPercent );
               StructuredInfoForm . FSiSearchFrame . SetDblClickEvent ( StructuredInfoForm . DblClickEvent );
               StructuredInfoForm . Width = StructuredInfoForm . FSiSearchFrame . GetCalculatedWidth (  );
               // 1 is the VCL value of mrOk; SelectedRow is used directly as an index into SI.
               if ( StructuredInfoForm . ShowModal (  ) == 1 )
               {
                  by = SI [ StructuredInfoForm . FSiSearchFrame . SelectedRow ];
               }
               // Called after the modal loop on both OK and cancel, while the form still exists.
               StructuredInfoForm . FSiSearchFrame . FormHasBeenClosed (  );
            }
            else
            {
               // Plain list frame path, the only one that receives Options.ShowSearchEdit.
               StructuredInfoForm . FSiSearchFrame = null;
               StructuredInfoForm . FSiFrame = new StructuredInfoListviewFrameUnit . TStructuredInfoListviewFrame ( StructuredInfoForm );
               StructuredInfoForm . FSiFrame . Init ( StructuredInfoForm . DockPanel, SI, Options . StartRow, Options . InfoText, Options . SortColumnName, Options . Columns, Options . ColWidthsPercent, Options . ShowSearchEdit );
               StructuredInfoForm . FSiFrame . SetDblClickEvent ( StructuredInfoForm . DblClickEvent );
               StructuredInfoForm . Width = StructuredInfoForm . FSiFrame . GetCalculatedWidth (  );
               if ( StructuredInfoForm . ShowModal (  ) == 1 )
               {
                  by = SI [ StructuredInfoForm . FSiFrame . SelectedRow ];
               }
            }
         }
         finally
         {
            // Runs on every path, including exceptions from Init or ShowModal; the frames were
            // created with the form as owner and are released with it.
            StructuredInfoForm . Free (  );
         }
         return by;
      }
      #endregion
      #endregion
      #region Nested type(s)
      /// <summary>
      /// Settings for ShowDlg(SI, Options). A fresh instance has StartRow 0, null strings and
      /// arrays, and every flag false except ShowTransferButton, which is true.
      /// </summary>
      public class TOptions
      {
         #region Delphi components
         #endregion
         #region Event handler(s)
         #endregion
         #region property(s)
         #region Compatibility
         #region Fields
         internal System.Int32 [ ] FColWidthsPercent;
         internal System.String FSortColumnName;
         internal System.Int32 FStartRow;
         internal System.String [ ] FColumns;
         internal System.String FFormCaption;
         internal System.String FInfoText;
         internal System.Boolean FShowSearchEdit;
         internal System.String FHelpTopicId;
         internal System.Boolean FShowComboboxSearch;
         internal System.Boolean FShowTransferButton;
         #endregion
         #endregion
         #region Normal
         [ Browsable ( false )]
         public System.Int32 StartRow
         {
            get
            {
               return FStartRow;
            }
            set
            {
               FStartRow = value;
            }
         }

         [ Browsable ( false )]
         public System.String SortColumnName
         {
            get
            {
               return FSortColumnName;
            }
            set
            {
               FSortColumnName = value;
            }
         }

         [ Browsable ( false )]
         public System.String FormCaption
         {
            get
            {
               return FFormCaption;
            }
            set
            {
               FFormCaption = value;
            }
         }

         [ Browsable ( false )]
         public System.String InfoText
         {
            get
            {
               return FInfoText;
            }
            set
            {
               FInfoText = value;
            }
         }

         /// <summary>
         /// The setter stores the array reference as given, whereas SetColumns copies it and turns
         /// null into an empty array.
         /// </summary>
         [ Browsable ( false )]
         public System.String [ ] Columns
         {
            get
            {
               return FColumns;
            }
            set
            {
               FColumns = value;
            }
         }

         [ Browsable ( false )]
         public System.Int32 [ ] ColWidthsPercent
         {
            get
            {
               return FColWidthsPercent;
            }
            set
            {
               FColWidthsPercent = value;
            }
         }

         [ Browsable ( false )]
         public System.Boolean ShowSearchEdit
         {
            get
            {
               return FShowSearchEdit;
            }
            set
            {
               FShowSearchEdit = value;
            }
         }

         [ Browsable ( false )]
         public System.Boolean ShowComboboxSearch
         {
            get
            {
               return FShowComboboxSearch;
            }
            set
            {
               FShowComboboxSearch = value;
            }
         }

         [ Browsable ( false )]
         public System.Boolean ShowTransferButton
         {
            get
            {
               return FShowTransferButton;
            }
            set
            {
               FShowTransferButton = value;
            }
         }

         [ Browsable ( false )]
         public System.String HelpTopicId
         {
            get
            {
               return FHelpTopicId;
            }
            set
            {
               FHelpTopicId = value;
            }
         }
         #endregion
         #endregion
         #region Methods
         #region Normal
         /// <summary>
         /// ShowTransferButton defaults to true, so the OK button is shown unless a caller turns it
         /// off.
         /// </summary>
         public TOptions (  )
         {
            FShowTransferButton = true;
         }

         #region Delphi 8 (Add and Remove Using) colides with Alias class
         /// <summary>
         /// Releases the object through the VCL object helper; ShowDlg calls it in a finally block.
         /// </summary>
         public void Free (  )
         {
            Borland.Delphi.TObjectHelper.Free ( this );
         }

         #endregion
         #endregion
         #region Compatibility
         #region Renamed elements
         /// <summary>
         /// Copies element by element into a new array, so later changes to the caller's array do
         /// not reach the options. Null or no arguments give a zero-length array, never null;
         /// thanks to params, SetColumns("A", "B") stores a two-element array.
         /// </summary>
         public void SetColumns ( [ In]params System.String [ ] Value ) 
         {
            Int32 I;
            Int32 Count = ( Value != null ) ? Value . Length : 0;
            FColumns = new String [ Count ];
            for ( I = 0; I < Count; I ++ )
            {
               FColumns [ I ] = Value [ I ];
            }
         }

         /// <summary>
         /// Same copying rule as SetColumns: a new array, zero-length for null input.
         /// </summary>
         public void SetColWidthsPercent ( [ In]params System.Int32 [ ] Value ) 
         {
            Int32 I;
            Int32 Count = ( Value != null ) ? Value . Length : 0;
            FColWidthsPercent = new Int32 [ Count ];
            for ( I = 0; I < Count; I ++ )
            {
               FColWidthsPercent [ I ] = Value [ I ];
            }
         }

         #endregion
         #endregion
         #endregion
      }

      #endregion
   }
}
