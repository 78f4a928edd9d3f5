/*
 * Lays out a numbered or bulleted list whose items hold paragraphs and nested lists. getHeightDpi
 * must run first: for each item it records the item's label in prevLevelNumbers and hands the item
 * its indent and label text. It also caches the heights that printToReport, canSplitVert and
 * splitVert rely on. Nested lists receive their level and the parent labels through setListLevels,
 * so combined labels such as "3.2" can be built.
 */
using System;

namespace Cyvevia.Engines.ReportCompiler {
 namespace AjReport {
  using Graphics = System.Drawing.Graphics; 
  using MessageBox = System.Windows.Forms.MessageBox; 
  using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons; 
  using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon; 
  using System.Drawing;
  using System.Collections;

  public partial class AjList : AjPrintObjectInterface {
	  internal AjFontTemplate fontTemplate;
      /// <summary>
      /// Holds one label per nesting level, indexed by listLevel - 1, so listLevel must stay
      /// between 1 and MAX_LEVELS.
      /// </summary>
      internal string[] prevLevelNumbers = new string[5];
	  internal int sequence = 0;
	  internal int heightOfImagePT = 5;
	  internal string numFormat = "1";
	  internal string numPrefix = "";
	  internal string numSuffix = "";
	  internal int listLevel = 1;
	  internal int displayLevels = 1;
	  internal System.Collections.ArrayList listItems;
	  internal double indentLeftCm = 0;
	  internal double spaceToTextCm = 0.7;
	  internal bool hardPageBreakBeforeObject = false;
	  internal double heightDpi = 0;
	
      public virtual bool HardPageBreakBeforeObject {
		  get {
			  return hardPageBreakBeforeObject;
		  }
		  set {
			  this.hardPageBreakBeforeObject = value;
		  }
		  
	  }
	
      private string FormatedLevelNumbers {
		  get {
			  string s = "";
			  // Joins up to displayLevels labels, with the deepest level last. E.g. listLevel 2,
			  // displayLevels 2 and labels "3","2" give "3.2", which prefix and suffix then wrap.
			  for (int i = 0; i < displayLevels && listLevel - i - 1 > -1; i++) {
				  s = prevLevelNumbers[listLevel - i - 1] + (i > 0 ? "." : "") + s;
			  }
			  return numPrefix + s + numSuffix;
		  }
		  
	  }

	  public virtual int Sequence {
		  get {
			  return sequence;
		  }
		  
		  // Bullet sequences switch the list font to the one carrying the bullet glyph; the square
		  // case leaves the generic family unchanged.
		  set {
			  sequence = value;
			  if (value == AjList.CIRCLE_SEQUENCE) {
				  FontName = "Symbol";
				  GenericFontFamily = "roman";
			  } else if (value == AjList.SQUARE_SEQUENCE)
				  FontName = "Wingdings";
		  }
		  
	  }
	
	  public virtual AjFontTemplate FontTemplate {
		  get {
			  return fontTemplate;
		  }
		  
	  }

	  public virtual string GenericFontFamily {
		  get {
			  return fontTemplate.GenericFontFamily;
		  }
		  
		  set {
			  fontTemplate.GenericFontFamily = value;
		  }
		  
	  }

	  public virtual string FontName {
		  get {
			  return fontTemplate.FontName;
		  }
		  
		  set {
			  fontTemplate.FontName = value;
		  }
		  
	  }


	  public virtual int FontSize {
		  get {
			  return fontTemplate.FontSize;
		  }
		  
		  set {
			  fontTemplate.FontSize = value;
		  }
		  
	  }
	
	  public virtual string NumFormat {
		  get {
			  return numFormat;
		  }
		  
		  set {
			  numFormat = value;
		  }
		  
	  }
	
	  public virtual string NumPrefix {
		  get {
			  return numPrefix;
		  }
		  
		  set {
			  numPrefix = value;
		  }
		  
	  }


	  public virtual string NumSuffix {
		  get {
			  return numSuffix;
		  }
		  
		  set {
			  numSuffix = value;
		  }
		  
	  }

	  public virtual int DisplayLevels {
		  get {
			  return displayLevels;
		  }
		  
		  set {
			  displayLevels = value;
		  }
		  
	  }


      public virtual AjFontTemplate.FontState Bold {
		  get {
			  return fontTemplate.Bold;
		  }
	  }
	
      public virtual AjFontTemplate.FontState Italic {
          get
          {
			  return fontTemplate.Italic;
		  }
	  }
	
	  public const int NUMBER_SEQUENCE = 0;
	  
	  public const int CIRCLE_SEQUENCE = 1;
	  
	  public const int SQUARE_SEQUENCE = 2;

	  public const int MAX_LEVELS = 5;

	  public virtual double IndentLeftCm {
		  get {
			  return indentLeftCm;
		  }
		  
		  set {
			  indentLeftCm = value;
		  }
		  
	  }

	  public virtual double SpaceToTextCm {
		  get {
			  return spaceToTextCm;
		  }
		  
		  set {
			  spaceToTextCm = value;
		  }
		  
	  }
	
      public AjList() {
	      listItems = new System.Collections.ArrayList();
		  fontTemplate = new AjFontTemplate(null);
	  }
	  
	  public virtual void  addListItem(AjListItem listItem) {
		  listItems.Add(listItem);
		  listItem.parentList = this;
	  }
	  
	  public const System.String BETWEEN_LEVEL=".";
	  
	  private string padChar(char c, int howMany) {
		  string romTalStr = "";
		  
		  for (; howMany > 0; howMany--)
			  romTalStr += System.Convert.ToString(c);
		  return romTalStr;
	  }
	  
	  /// <summary>
	  /// Letters repeat instead of carrying: 0 gives "A", 25 gives "Z", 26 gives "AA" and 27 gives
	  /// "BB".
	  /// </summary>
	  private string formatFieldType_A(int number) { 
		  return padChar((char) (65 + number % 26), number / 26 + 1);
	  }
	  
	  private string formatFieldType_a(int number) {
		  return padChar((char) (97 + number % 26), number / 26 + 1);
	  }
	  
	  /// <summary>
	  /// Only the number sequence produces labels. Format "1" is decimal, and "A"/"a" give letters
	  /// from the zero-based item number. Any other format, or a bullet sequence, gives an empty
	  /// string.
	  /// </summary>
	  private string getLevelString(int itemNo) {
		  if (sequence == AjList.NUMBER_SEQUENCE)
			  if (numFormat == "1")
				  return System.Convert.ToString(itemNo);
			  else if (numFormat == "A")
				  return formatFieldType_A(itemNo - 1);
			  else if (numFormat == "a")
				  return formatFieldType_a(itemNo - 1);
			  else return "";

		  return "";
	  }
	
	  public virtual double getHeightDpi(Graphics g, double leftCm, double widthCm, int page, int noOfPages) {
		  heightDpi = 0;
		  for (int i = 0; i < listItems.Count; i++) {
			  // The current item's label is written before the item is formatted, so nested lists
			  // copy a label array that already includes it.
			  prevLevelNumbers[listLevel - 1] = getLevelString(i + 1);
			  ((AjListItem) listItems[i]).setIndentAndFormats(indentLeftCm, spaceToTextCm, sequence, fontTemplate.FontSize, FormatedLevelNumbers, listLevel, prevLevelNumbers);
			  heightDpi += ((AjListItem) listItems[i]).getHeightDpi(g, leftCm, widthCm, page, noOfPages);
		  }

		  return heightDpi;
	  }
	
	  public virtual void  setAttributes(bool on, int attributes) {
		  fontTemplate.setAttributes(on, attributes);
	  }
	  
	  public virtual bool canSplitVert(double heightDpi) {
		  // Splitting is only possible when at least the first item fits in the remaining height.
		  return listItems.Count > 0 && ((AjListItem) listItems[0]).heightDpi < heightDpi;
	  }
	  
	  public virtual bool getKeepWithNext() {
		  return false;
	  }
	
	  public virtual double printToReport(Graphics g, double leftCm, double topDpi, double widthCm, int page, int noOfPages) {
		  for (int i = 0; i < listItems.Count; i++)
			  topDpi += ((AjListItem) listItems[i]).printToReport(g, leftCm, topDpi, widthCm, page, noOfPages);
		  // Returns the height cached by getHeightDpi, not the sum just printed.
		  return heightDpi;
	  }
	  
	  internal virtual void  setListLevels(int level, System.String[] prevLevelNumbers) {
		  listLevel = level;
		  // Copies the parent's labels one by one, so this list can overwrite its own level
		  // without changing the parent's array.
		  for (int i = 0; i < prevLevelNumbers.Length; i++)
			  this.prevLevelNumbers[i] = prevLevelNumbers[i];
	  }
	  
      public virtual AjPrintObjectInterface splitVert(int heightDpi) {
		  if (this.heightDpi > heightDpi) {
			  double accum_height = 0;
			  int i;
			  AjListItem obj;
			  // The new list starts with constructor defaults; addListItem below makes it the
			  // parent of the moved items.
			  AjList newList = new AjList();
			  for (i = 0; i < listItems.Count; i++) {
				  obj = (AjListItem)listItems[i];
				  // Items are kept while the running total stays strictly below the limit. E.g.
				  // heights 100, 150 and 200 with limit 300 keep two items (250) and move the
				  // third.
				  if (accum_height + obj.heightDpi < heightDpi)
					  accum_height += obj.heightDpi;
				  else {
					  break;
				  }
			  }
			  this.heightDpi = accum_height;
			  
			  // RemoveAt shifts the next item into slot i, so i stays fixed until the tail is
			  // moved.
			  while (i < listItems.Count) {
				  object o = listItems[i];
				  listItems.RemoveAt(i);
				  newList.addListItem((AjListItem)o);
			  }
			  
			  return newList;
		  } else {
			  return null;
		  }
	  }
	  

	  public virtual System.Collections.IEnumerator getlistItemsIterator() {
		  return listItems.GetEnumerator();
	  }
  } // public class AjList
 } // namespace AjReport  
} // namespace Cyvevia.Engines.ReportCompiler
