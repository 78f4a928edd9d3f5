/*
 * Keeps a panel's focus walk away from chosen child controls. Excluded and DontFocus each test a
 * control first with CheckColl against an editable string list, then with FindClass against a
 * default class list. Local_FindNextControl walks the panel's tab order in a circle and returns
 * the first control that can take focus and that DontFocus lets through. The two default class
 * lists are streamed through DefineProperties rather than as normal properties, and Destroy frees
 * all four lists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using EnterPanel;
using EnterPanel.Units;

namespace EnterPanel
{
	[TUnitName("EnterPanel")]
	public partial class TEnterPanel : TPanel
	{
	   internal Boolean FEnterToTab;
	   internal TStringList FExcludeClasses;
	   internal TStringList FDontFocusClasses;
	   internal TClassList FDefaultExcludeClasses, FDefaultDontFocusClasses;

  /// <summary>
  /// True when CheckColl matches the control against ExcludeClasses, or FindClass finds it in the
  /// default list, which holds TButton after construction.
  /// </summary>
  internal Boolean Excluded(TWinControl Ctrl)
	{
	Boolean TEnterPanelExcluded=false;
	TEnterPanelExcluded=(this.CheckColl(Ctrl,this.FExcludeClasses)
	 || FDefaultExcludeClasses.FindClass(Ctrl));
	return TEnterPanelExcluded;
  }

  /// <summary>
  /// Same test against the don't-focus lists; if neither list matches, an unchecked radio button
  /// still counts as don't-focus, while a checked one may take focus.
  /// </summary>
  internal Boolean DontFocus(TWinControl Ctrl)
  {
	Boolean TEnterPanelDontFocus=false;
	TEnterPanelDontFocus=(this.CheckColl(Ctrl,this.FDontFocusClasses)
	 || FDefaultDontFocusClasses.FindClass(Ctrl));
	if ((!TEnterPanelDontFocus) && (Ctrl is TRadioButton))
   //Radiobuttons that are not checked should not get the focus
	TEnterPanelDontFocus=(!((TRadioButton)Ctrl).Checked);
	return TEnterPanelDontFocus;
  }

  /// <summary>
  /// Example with tab list [A,B,C] and CurControl B (index 1): it tries C, then A, then B, and
  /// stops at StartIndex. So the current control is tried last, and null comes back when nothing
  /// qualifies or the list is empty.
  /// </summary>
  internal TWinControl Local_FindNextControl(TWinControl CurControl)
  {
	int i=0;
	int StartIndex=0;
	TList TabList=null;
	TWinControl Result=null;
	TabList=new TList();
	try
	{
	 GetTabOrderList(TabList);
	 if (TabList.Count > 0)
	 {
	  StartIndex=TabList.IndexOf(CurControl);
	  // A control not in the list starts the search at index 0 and ends at the last entry.
	  if (StartIndex == -1)
	   StartIndex=TabList.Count-1;
	  i=StartIndex;
	  do
	  {
	   i++;
	   if (i == TabList.Count)
		i=0;
	   CurControl=TabList.get_Items(i) as TWinControl;
	   // The first control passing both checks ends the loop.
	   if (CurControl.CanFocus() && !DontFocus(CurControl))
		Result=CurControl;
	  } while (Result == null && i != StartIndex);
	 }//End of TabList.Count-Test
	}
	finally
	{
	 // The list is freed in finally, so it is released even when GetTabOrderList or a check
	 // throws.
	 TabList.Free();
	}
	return Result;
  }

  internal void SetExcludeClasses([In] TStringList Value)
  {
	// Assign copies the strings into the panel's own list, so the caller keeps its list and the
	// panel keeps its field.
	this.FExcludeClasses.Assign(Value);
  }

  internal void SetDontFocusClasses([In] TStringList Value)
  {
	this.FDontFocusClasses.Assign(Value);
  }

  /// <summary>
  /// Adds two streamed properties, DefaultExclude and DefaultDontFocus, read and written by the
  /// class lists; the value from GetAnythingNotUsed is passed as the flag that decides whether they
  /// are written.
  /// </summary>
  protected internal override void DefineProperties(TFiler Filer)
  {
	base.DefineProperties(Filer);
	Filer.DefineProperty("DefaultExclude",this.FDefaultExcludeClasses.ReadData,
	 this.FDefaultExcludeClasses.WriteData,this.FDefaultExcludeClasses.GetAnythingNotUsed());
	Filer.DefineProperty("DefaultDontFocus",this.FDefaultDontFocusClasses.ReadData,
	 this.FDefaultDontFocusClasses.WriteData,this.FDefaultDontFocusClasses.GetAnythingNotUsed());
  }

  /// <summary>
  /// Defaults: EnterToTab is on, buttons are excluded, and frames, scroll boxes and panels are
  /// never focus targets.
  /// </summary>
  public TEnterPanel(System.ComponentModel.Component AOwner) : base(AOwner)
  {
	FEnterToTab=true;
	FExcludeClasses=new TStringList();
	FDefaultExcludeClasses=new TClassList(TButton.RttiInfo);
	FDontFocusClasses=new TStringList();
	FDefaultDontFocusClasses=new TClassList(TFrame.RttiInfo,TScrollBox.RttiInfo,
	 TPanel.RttiInfo);
  }

  /// <summary>
  /// Disposed_ makes a second call do nothing. Each field goes through an Object temporary because
  /// FreeAndNil takes an Object by ref, and the nil result is written back.
  /// </summary>
  public override void Destroy()
  {
	if (!Disposed_)
	{
	 Object tempLocal_FExcludeClasses=this.FExcludeClasses;
     	SysUtils.FreeAndNil(ref tempLocal_FExcludeClasses);
	 this.FExcludeClasses=(TStringList)tempLocal_FExcludeClasses;
	 Object tempLocal_FDefaultExcludeClasses=this.FDefaultExcludeClasses;
     	SysUtils.FreeAndNil(ref tempLocal_FDefaultExcludeClasses);
	 this.FDefaultExcludeClasses=(TClassList)tempLocal_FDefaultExcludeClasses;
	 Object tempLocal_FDontFocusClasses=this.FDontFocusClasses;
     	SysUtils.FreeAndNil(ref tempLocal_FDontFocusClasses);
	 this.FDontFocusClasses=(TStringList)tempLocal_FDontFocusClasses;
	 Object tempLocal_FDefaultDontFocusClasses=this.FDefaultDontFocusClasses;
     	SysUtils.FreeAndNil(ref tempLocal_FDefaultDontFocusClasses);
	 this.FDefaultDontFocusClasses=(TClassList)tempLocal_FDefaultDontFocusClasses;
	 base.Destroy();
	 Disposed_=true;
	}
  }

  public TClassList get_DefaultExcludeClasses() { return FDefaultExcludeClasses; }

  public void set_DefaultExcludeClasses(TClassList Value)
  {
	FDefaultExcludeClasses=Value;
  }

  public Boolean stored_DefaultExcludeClasses()
  {
	// False keeps normal property streaming from writing this list; DefineProperties writes it
	// instead.
	return false;
  }

  [Browsable(true)]
  public TStringList ExcludeClasses {
   get { return this.FExcludeClasses; }
   [param: In] set { this.SetExcludeClasses(value); }
  }

  public TClassList get_DefaultDontFocusClasses() { return FDefaultDontFocusClasses; }

  public void set_DefaultDontFocusClasses(TClassList Value)
  {
	FDefaultDontFocusClasses=Value;
  }

  public Boolean stored_DefaultDontFocusClasses()
  {
	return false;
  }

  [Browsable(true)]
  public TStringList DontFocusClasses {
   get { return this.FDontFocusClasses; }
   [param: In] set { this.SetDontFocusClasses(value); }
  }

  [DefaultValue((short)(-1))]
  [Browsable(true)]
  public Boolean EnterToTab {
   get { return this.FEnterToTab; }
   set { this.FEnterToTab=value; }
  }
 }//End of TEnterPanel.
}
