/*
 * Builds the start page from four sources: link buttons read from numbered resource strings, an
 * information feed and a calendar fetched from a SOAP web service with a cached copy in a temp
 * folder, and the most-recently-used file list. Links, information and calendar are built whenever
 * the DataContext changes, and that DataContext must be a StartViewModel. The recent-file list is
 * rebuilt whenever the shared list changes. Calendar entries from the service are merged with
 * user-defined entries and deleted ids kept in the current user's registry, and edits are written
 * back there before the panel is redrawn. Scrolling is deferred: handlers set
 * calendarRestoreTopIndex, and the next LayoutUpdated pass scrolls to that row.
 */
using Cyvevia.Storage.Mru;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using System.Xml;
using Microsoft.Win32;

namespace WeltaTix.View {
  /// <summary>
  /// Interaction logic for StartView.xaml
  /// </summary>
  public partial class StartView : UserControl {

    public StartView() {
      this.InitializeComponent();

      // Any change to the shared MRU list triggers a full rebuild of the recent-file grid, not an
      // incremental update.
      MruList.Instance.CollectionChanged += new NotifyCollectionChangedEventHandler(this.MruList_CollectionChanged);
    }

    /// <summary>
    /// Sent as the system identifier with both the information and the calendar web service
    /// requests.
    /// </summary>
    string SystemId = "{00000000-0000-0000-0000-000000000000}";

    // Handle start page buttons visibility
    private void InitButtons() {
      // Requires a StartViewModel DataContext whose BureauCatalogueCommand is a
      // Commands.BureauCatalogueCommand. The clients row is made taller when the bureau button is
      // shown and shorter when it is collapsed.
      if ((((this.DataContext as ViewModel.StartViewModel).BureauCatalogueCommand as Commands.BureauCatalogueCommand).Visibility == Visibility.Visible)) {
        openFileInBureauButton.Visibility = Visibility.Visible;
        clientsRowDefinition.Height = new System.Windows.GridLength(162);
      } else {
        openFileInBureauButton.Visibility = Visibility.Collapsed;
        clientsRowDefinition.Height = new System.Windows.GridLength(138);
      }
    }

    // Populate Links
    class LinkData {
      /// <summary>
      /// One link assembled from the resource strings that share the same number; Num fixes its
      /// position in the list.
      /// </summary>
      public int Num { get; set; }
      public string Title { get; set; }
      public string Hint { get; set; }
      public string Url { get; set; }
      public string IconName { get; set; }
    }

    /// <summary>
    /// Builds one link button per non-empty resource string named StartView_Link_Title_ followed by
    /// a number, taking the hint, URL and icon from the strings with that same number. For example,
    /// StartView_Link_Title_3 gives num 3 (the text after the 21-character prefix) and reads
    /// StartView_Link_Hint_3, StartView_Link_Url_3 and StartView_Link_Icon_3. Keys whose suffix is
    /// not an integer are skipped.
    /// </summary>
    private void PopulateLinks() {
      List<LinkData> links = new List<LinkData>();
      var resMan = Properties.Resources.ResourceManager;
      // With tryParents, a culture that has no resource set of its own falls back to the nearest
      // parent culture's set.
      var resSet = resMan.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, createIfNotExists: true, tryParents: true);
      foreach (System.Collections.DictionaryEntry res in resSet){
        string key = res.Key.ToString();
        if (key.StartsWith("StartView_Link_Title_")) {
          string title = res.Value.ToString();
          if (!string.IsNullOrEmpty(title)) {
            int num;
            if (int.TryParse(key.Substring(21), out num)) {
              string hint = resSet.GetString("StartView_Link_Hint_"+num.ToString());
              string url = resSet.GetString("StartView_Link_Url_" + num.ToString());
              // A revision placeholder in the URL is replaced by the major and minor version
              // numbers joined together, so version 5.2 turns Revision/XXXX/ into Revision/52/.
              // Every XXXX in the URL is replaced. A placeholder at index 0 is left as is.
              int revIx = url.IndexOf(@"Revision/XXXX/");
              if (revIx > 0) {
                string s1 = App.auditApp.Version.Internal.MajorVersion.ToString();
                string s2 = App.auditApp.Version.Internal.MinorVersion.ToString();
                url = url.Replace("XXXX", s1 + s2);
              }
              string icon = resSet.GetString("StartView_Link_Icon_" + num.ToString());
              links.Add(new LinkData() { Num = num, Title = title, Hint = hint, Url = url, IconName = icon });
            }
          }
        }
      }
      // Sorting by Num puts the buttons in numeric order, whatever order the resource set
      // enumerates its keys in.
      links.Sort((LinkData l1, LinkData l2) => {
        return l1.Num.CompareTo(l2.Num);
      });
      foreach (LinkData l in links)
        AddLink(l.Title, l.Hint, l.Url, l.IconName);
      // The links row is sized to the panel's vertical margins plus 24 per button. With margins of
      // 8 and 8 and five links, it gets a height of 136.
      linksRowDefinition.Height = new System.Windows.GridLength(linksStackPanel.Margin.Top + linksStackPanel.Margin.Bottom + links.Count * 24);
    }


    // Populate Information
    XmlDocument informationXml = null;

    /// <summary>
    /// Fetches the information feed only on the first call; later calls reuse informationXml and
    /// just rebuild the panel. A successful download is also saved as Information.xml in the temp
    /// folder, and any failure falls back to that saved copy. If neither is available, the document
    /// stays empty: no items are added and no last-update notice is shown.
    /// </summary>
    private void PopulateInformation() {
      string tempPath = GetTempPath() + "Information.xml";
      if (informationXml==null){
        informationXml = new XmlDocument();
        try{
          // The version's dots are replaced with the current culture's decimal separator because
          // float.TryParse reads with the current culture. Under a comma culture, 5.2 becomes 5,2
          // and parses as 5.2. A string that still fails to parse is sent as 0.
          string s=App.auditApp.Version.Internal.ToString().Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
          float internalVersion;
          if (!float.TryParse(s, out internalVersion))
            internalVersion = 0;
          var akReg = GetAkRegClient();
          informationXml.LoadXml(akReg.GetStartPageInformation(Properties.Resources.StartView_WebService_Language, SystemId, internalVersion));
          informationXml.Save(tempPath);
        }catch{
          if (File.Exists(tempPath))
            informationXml.Load(tempPath);
        }
      }
      infoStackPanel.Children.Clear();
      string groupTitle = "";
      // Items are read in document order across all groups. An item whose group title differs from
      // the previous item's gets that title as its header. For group A with two items and group B
      // with one, the panel holds header A, a plain item, then header B.
      foreach (XmlNode itemNode in informationXml.SelectNodes("/Information/Group/Item")){
        string title = "";
        if (itemNode.Attributes["Title"] != null)
          title = itemNode.Attributes["Title"].Value;
        Controls.StartPage.StartPageItem.Category icon = Controls.StartPage.StartPageItem.Category.Information;
        // Type defaults to Information; only the exact values Warning and Error change it.
        if (itemNode.Attributes["Type"] != null)
          if (itemNode.Attributes["Type"].Value.Equals("Warning"))
            icon = Controls.StartPage.StartPageItem.Category.Warning;
          else if (itemNode.Attributes["Type"].Value.Equals("Error"))
            icon = Controls.StartPage.StartPageItem.Category.Error;
        string text = itemNode.InnerText;
        string link = "";
        if (itemNode.Attributes["Link"] != null)
          link = itemNode.Attributes["Link"].Value;
        if (!groupTitle.Equals(itemNode.ParentNode.Attributes["Title"].Value))
          AddInfo(groupTitle = itemNode.ParentNode.Attributes["Title"].Value, icon, title, text, link);
        else
          AddInfo(icon, title, text, link);
      }
      XmlNode infoNode = informationXml.SelectSingleNode("/Information");
      if (infoNode != null && infoNode.Attributes["LastUpdate"] != null) {
        string dateTime = infoNode.Attributes["LastUpdate"].Value;
        DateTime lastUpdateDate;
        if (DateTime.TryParse(dateTime, out lastUpdateDate)) {
          noticeTextBlock.Text = Properties.Resources.StartView_LastUpdated + " ";
          // A LastUpdate value containing T is treated as a date-time and shown with its time;
          // otherwise only the date is shown. The notice label appears only when the value parses.
          if (dateTime.Contains("T"))
            noticeTextBlock.Text += lastUpdateDate.ToShortDateString() + " " + lastUpdateDate.ToShortTimeString();
          else
            noticeTextBlock.Text += lastUpdateDate.ToShortDateString();
          noticeLabel.Visibility = Visibility.Visible;
        }
      }
    }


    /// <summary>
    /// Only absolute http or https URLs are opened. Any other link text, including an empty one, is
    /// silently ignored.
    /// </summary>
    private void infoLinkClick(object sender, string url) {
      Uri uri;
      if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
        return;
      Commands.StartUrlCommand linkCommand = new Commands.StartUrlCommand("");
      linkCommand.Execute(url);
    }

    // Populate recent Files

    private void MruList_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
      // Rebuilds the grid from the whole list on every change, so the row order always matches
      // MruList.Instance.
      recentGrid.Children.Clear();
      foreach (MruFile item in MruList.Instance)
        this.AddRecentFile(item);
    }

    /// <summary>
    /// Requires a StartViewModel DataContext. Each row gets its own RecentFileItemViewModel
    /// carrying the model's MruFileCommand, which replaces the row's own DataContext.
    /// </summary>
    public void AddRecentFile(MruFile File) {
      Controls.StartPage.StartPageRecentFileItem item = new Controls.StartPage.StartPageRecentFileItem();
      item.DataContext = new Controls.StartPage.RecentFileItemViewModel(File, (this.DataContext as ViewModel.StartViewModel).MruFileCommand);
      this.recentGrid.Children.Add(item);
    }

    private void AddLink(string Title, string Hint, string Url, string IconName) {
      Controls.StartPage.StartPageButton linkButton = new Controls.StartPage.StartPageButton();
      linkButton.Text = Title;
      linkButton.ToolTip = Hint;
      if (!string.IsNullOrEmpty(IconName)) {
        try {
          // Icon names are resolved as pack URIs inside the assembly named in the URI, so a
          // leading slash is added when it is missing. An icon that cannot be loaded leaves the
          // button without one.
          if (!IconName.StartsWith("/"))
            IconName = "/" + IconName;
          Uri iconUri = new System.Uri("pack://application:,,,/WkAudit;component" + IconName);
          BitmapImage iconImage = new BitmapImage(iconUri);
          linkButton.Icon = iconImage;
        }
        catch { }
      }
      // The button runs StartUrlCommand with the URL as its parameter, and StartPageButton checks
      // CanExecute before executing it.
      linkButton.Command = (this.DataContext as ViewModel.StartViewModel).StartUrlCommand;
      linkButton.CommandParameter = Url;
      linksStackPanel.Children.Add(linkButton);
    }

    Controls.StartPage.StartPageItem AddInfo(Controls.StartPage.StartPageItem.Category Icon, string Title, string Text, string Link) {
      Controls.StartPage.StartPageItem item = new Controls.StartPage.StartPageItem();
      item.Icon = Icon;
      item.Title = Title;
      item.Text = Text;
      item.Link = Link;
      // Only items with a link get the handler. The delegate type selects the infoLinkClick
      // overload that takes the URL string.
      if (!string.IsNullOrEmpty(Link))
        item.LinkClick += infoLinkClick;
      infoStackPanel.Children.Add(item);
      return item;
    }

    Controls.StartPage.StartPageItem AddInfo(string GroupTitle, Controls.StartPage.StartPageItem.Category Icon, string Title, string Text, string Link) {
      // Adds the item as usual and then sets its header; group headers are set only through this
      // overload.
      Controls.StartPage.StartPageItem item = AddInfo(Icon, Title, Text, Link);
      item.GroupTitle = GroupTitle;
      return item;
    }


    #region Calendar
    // Calendar
    int calendarTopIndex = -1;
    /// <summary>
    /// Index in calendarStackPanel of the row to scroll to on the next layout pass; -1 means no
    /// scroll is pending.
    /// </summary>
    int calendarRestoreTopIndex = -1;
    /// <summary>
    /// Merged list of service and user-defined entries. Deleted entries stay in it with Deleted
    /// set, so SaveCalendar can still record their ids.
    /// </summary>
    List<Controls.StartPage.StartPageCalendarEntry> calendarEntries = new List<Controls.StartPage.StartPageCalendarEntry>();
    /// <summary>
    /// Non-null once the calendar has been loaded. PopulateCalendar then skips loading and merging
    /// and only re-sorts and redraws calendarEntries, which is how changes made in memory survive a
    /// redraw.
    /// </summary>
    XmlDocument calendarXml = null;

    private void PopulateCalendar() {

      string tempPath = GetTempPath() + "Calendar.xml";
      // Get calendar from web service or local file
      if (calendarXml == null) {
        calendarXml = new XmlDocument();
        try {
          // The inner catch covers the download and falls back to the saved Calendar.xml. The
          // outer catch silently ends parsing at the first entry that fails and keeps the entries
          // parsed before it.
          try {
            var akReg = GetAkRegClient();
            calendarXml.LoadXml(akReg.GetStartPageCalendar(Properties.Resources.StartView_WebService_Language, SystemId));
            calendarXml.Save(tempPath);
          }
          catch {
            if (File.Exists(tempPath))
              calendarXml.Load(tempPath);
          }
          // Parse calendar xml into calendarEntries
          foreach (XmlNode calendarEntryNode in calendarXml.SelectNodes("/Calendar/CalendarEntry")) {
            Controls.StartPage.StartPageCalendarEntry e = new Controls.StartPage.StartPageCalendarEntry();
            if (calendarEntryNode.Attributes["Date"] != null)
              e.Date = XmlConvert.ToDateTime(calendarEntryNode.Attributes["Date"].Value, XmlDateTimeSerializationMode.Utc);
            // Entries without a parsable Id keep 0, and SaveCalendar records only ids above 0 as
            // deleted.
            int id = 0;
            if (calendarEntryNode.Attributes["Id"] != null)
              int.TryParse(calendarEntryNode.Attributes["Id"].Value, out id);
            e.Id = id;
            if (calendarEntryNode.Attributes["Title"] != null)
              e.Title = calendarEntryNode.Attributes["Title"].Value;
            e.Text = calendarEntryNode.InnerText;
            calendarEntries.Add(e);
          }
        }
        catch { }
        // Get userdefined and deleted calendar entries from registry
        RegistryKey regKey = Registry.CurrentUser.OpenSubKey(Properties.Resources.StartView_RegCalendarSection, false);
        if (regKey != null) {
          object regValue = regKey.GetValue(Properties.Resources.StartView_RegUserDefinedDeletedEntries);
          if (regValue != null) {
            // Deleted ids are stored with each id wrapped in asterisks, such as *12**15*. Matching
            // on *id* keeps id 1 from matching inside *12*.
            string deletedIds = regValue.ToString();
            foreach (Controls.StartPage.StartPageCalendarEntry e in calendarEntries) {
              if (deletedIds.Contains("*" + e.Id.ToString() + "*"))
                e.Deleted = true;
            }
          }
          regValue = regKey.GetValue(Properties.Resources.StartView_RegUserDefinedCount);
          if (regValue != null) {
            int count = 0;
            int.TryParse(regValue.ToString(), out count);
            // User-defined entries are read from the values named with the prefix plus 0 up to
            // count-1, and a missing value is skipped. Each value holds a 10-character yyyy-MM-dd
            // date, a space, the title, and optionally = and the text, so the tail Meeting=Room 2
            // gives title Meeting and text Room 2. The title ends at the first =, so the text may
            // contain = but the title cannot. These entries keep Id 0.
            for (int i = 0; i < count; i++) {
              regValue = regKey.GetValue(Properties.Resources.StartView_RegUserDefinedPrefix + i.ToString());
              if (regValue != null) {
                string data = regValue.ToString();
                Controls.StartPage.StartPageCalendarEntry e = new Controls.StartPage.StartPageCalendarEntry();
                e.UserDefined = true;
                e.Date = XmlConvert.ToDateTime(data.Substring(0, 10), XmlDateTimeSerializationMode.Utc);
                if (data.Contains("=")) {
                  e.Title = data.Substring(11, data.IndexOf("=") - 11);
                  e.Text = data.Substring(data.IndexOf("=") + 1); 
                }
                else
                  e.Title = data.Substring(11);
                calendarEntries.Add(e);
              }
            }
          }
        }
      }

      // Sorting runs on every call, so entries added or re-dated in memory move to their place
      // before the panel is rebuilt.
      calendarEntries.Sort((Controls.StartPage.StartPageCalendarEntry e1, Controls.StartPage.StartPageCalendarEntry e2) => {
        return e1.Date.CompareTo(e2.Date);
      });
      // Add calendar entries to the vieuw
      calendarStackPanel.Children.Clear();
      // recentDate starts at DateTime's default, which is earlier than any entry, so the first
      // shown entry always gets a date header. After that, a new header starts wherever the date
      // changes. Each new group moves calendarTopIndex to itself while the previous group's date
      // is before today, so the index ends at the first group dated today or later. With groups
      // for yesterday, today and tomorrow, it stops at today's header; if every group is in the
      // past, it points to the last group.
      DateTime recentDate = new DateTime();
      foreach (Controls.StartPage.StartPageCalendarEntry e in calendarEntries) {
        if (!e.Deleted) {
          if (!e.Date.Equals(recentDate)) {
            if (recentDate < DateTime.Now.Date)
              calendarTopIndex = calendarStackPanel.Children.Count;
            recentDate = e.Date;
            AddCalendarEntry(e.Date, e.Id, e.Title, e.Text, e);
          }
          else
            AddCalendarEntry(e.Id, e.Title, e.Text, e);
        }
      }
      // Asks the next layout pass to scroll to that top group.
      calendarRestoreTopIndex = calendarTopIndex;
    }

    /// <summary>
    /// After a resize, the next layout pass scrolls back to the row that was at the top, which the
    /// layout handler keeps current in calendarTopIndex.
    /// </summary>
    private void calendarScrollViewer_SizeChanged(object sender, SizeChangedEventArgs e) {
      calendarRestoreTopIndex = calendarTopIndex;
    }

    /// <summary>
    /// Rewrites the whole registry section from calendarEntries. All values are deleted first. Each
    /// non-deleted user-defined entry is then stored under the prefix plus a running count (0, 1, 2
    /// and so on) as the yyyy-MM-dd date, a space, the title, = and the text, followed by the count
    /// and the deleted-id string. Deleted entries without an id are simply dropped.
    /// </summary>
    void SaveCalendar() {
      RegistryKey regKey = Registry.CurrentUser.OpenSubKey(Properties.Resources.StartView_RegCalendarSection, true);
      if (regKey == null)
        regKey = Registry.CurrentUser.CreateSubKey(Properties.Resources.StartView_RegCalendarSection);
      // Delete all entries
      foreach (string name in regKey.GetValueNames())
        regKey.DeleteValue(name);
      // Insert new 
      int count = 0;
      string deletedIds = "";
      for (int i = 0; i < calendarEntries.Count; i++) {
        Controls.StartPage.StartPageCalendarEntry e = calendarEntries[i];
        if (e.Deleted) {
          if (e.Id > 0)
            deletedIds += "*" + e.Id.ToString() + "*";
        }
        else if (e.UserDefined) {
          // An edited service entry still has its id but is now user-defined. Its id is listed as
          // deleted so the service copy is hidden on the next load, while the edited copy is
          // restored from the registry.
          if (e.Id > 0)
            deletedIds += "*" + e.Id.ToString() + "*";
          regKey.SetValue(Properties.Resources.StartView_RegUserDefinedPrefix + count.ToString(), e.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)+" "+e.Title+"="+e.Text);
          count++;
        }
      }
      regKey.SetValue(Properties.Resources.StartView_RegUserDefinedCount, count.ToString());
      // Because every value was removed above, skipping this write also clears any earlier
      // deleted-id list.
      if (!string.IsNullOrEmpty(deletedIds))
        regKey.SetValue(Properties.Resources.StartView_RegUserDefinedDeletedEntries, deletedIds);
    }


    /// <summary>
    /// Builds a calendar row without an icon. Data keeps the entry so the edit, delete and GotoDate
    /// code can reach it from the panel child, and a right click opens the calendar context menu.
    /// </summary>
    private Controls.StartPage.StartPageItem AddCalendarEntry(int Id, string Title, string Text, Controls.StartPage.StartPageCalendarEntry Data) {
      Controls.StartPage.StartPageItem item = new Controls.StartPage.StartPageItem();
      item.Icon = Controls.StartPage.StartPageItem.Category.None;
      item.Title = Title;
      item.Text = Text;
      item.Data = Data;
      item.MouseRightButtonUp += calendarRightClick;
      calendarStackPanel.Children.Add(item);
      return item;
    }

    private Controls.StartPage.StartPageItem AddCalendarEntry(DateTime Date, int Id, string Title, string Text, Controls.StartPage.StartPageCalendarEntry Data) {
      Controls.StartPage.StartPageItem item = AddCalendarEntry(Id, Title, Text, Data);
      // Only the first row of each date gets a header, formatted with the resource date format.
      item.GroupTitle = Date.ToString(Properties.Resources.StartView_CalendarGroupDateFormat);
      return item;
    }


    /// <summary>
    /// Works on the date-sorted panel, so the first row dated on or after the target is the
    /// earliest such row. The actual scroll happens in the next LayoutUpdated pass. If every row is
    /// earlier than the target, nothing changes.
    /// </summary>
    void GotoDate(DateTime Date) {
      for (int i = 0; i < calendarStackPanel.Children.Count; i++) {
        Controls.StartPage.StartPageItem item = calendarStackPanel.Children[i] as Controls.StartPage.StartPageItem;
        Controls.StartPage.StartPageCalendarEntry d = item.Data as Controls.StartPage.StartPageCalendarEntry;
        if (d.Date >= Date) {
          calendarRestoreTopIndex = i;
          return;
        }
      }
    }

    private void GoToDate_Click(object sender, RoutedEventArgs e) {
      // The dialog starts at the current date and time.
      DateTime date = DateTime.Now;
      if (Controls.StartPage.StartPageGotoDateDlg.ShowDlg(ref date))
        GotoDate(date);
    }

    private void AddCalendarEntry_Click(object sender, RoutedEventArgs e) {
      DateTime date=DateTime.Now;
      string title = "";
      string entry = "";
      if (Controls.StartPage.StartPageCalendarEntryDlg.ShowDlg(ref date, ref title, ref entry)) {
        Controls.StartPage.StartPageCalendarEntry d = new Controls.StartPage.StartPageCalendarEntry();
        d.Date = date;
        d.Title = title;
        d.Text = entry;
        d.UserDefined = true;
        // New entries have Id 0, so only the registry holds them. PopulateCalendar redraws from
        // the in-memory list without reloading it.
        calendarEntries.Add(d);
        SaveCalendar();
        PopulateCalendar();
        GotoDate(date);
      }
    }

    Controls.StartPage.StartPageItem calendarSelectedItem = null;

    private void EditCalendarEntry_Click(object sender, RoutedEventArgs e) {
      if (calendarSelectedItem != null) {
        Controls.StartPage.StartPageCalendarEntry d = calendarSelectedItem.Data as Controls.StartPage.StartPageCalendarEntry;
        DateTime date = d.Date;
        string title = d.Title;
        string entry = d.Text;
        if (Controls.StartPage.StartPageCalendarEntryDlg.ShowDlg(ref date, ref title, ref entry)) {

          d.Title = title;
          d.Text = entry;
          // Marking the entry user-defined makes SaveCalendar store it and, for a service entry,
          // hide the original by its id.
          d.UserDefined = true;

          // With an unchanged date the row keeps its place, so its text blocks are updated in
          // place. A new date needs a re-sort and a full redraw, followed by a scroll to the new
          // date.
          if (d.Date.Equals(date)) {
            SaveCalendar();
            calendarSelectedItem.titleTextBlock.Text = title;
            calendarSelectedItem.textTextBlock.Text = entry;
          }
          else {
            d.Date = date;
            SaveCalendar();
            PopulateCalendar();
            GotoDate(date);
          }
        }
      }
    }

    private void DeleteCalendarEntryClick(object sender, RoutedEventArgs e) {
      if (calendarSelectedItem != null) {
        Controls.StartPage.StartPageCalendarEntry d = calendarSelectedItem.Data as Controls.StartPage.StartPageCalendarEntry;
        if (MessageBox.Show(string.Format(WeltaTix.Properties.Resources.StartView_DeleteCalendarEntryText,d.Title), Properties.Resources.StartView_DeleteCalendarEntryCaption, MessageBoxButton.YesNo) == MessageBoxResult.Yes) {
          // The entry is flagged rather than removed, so SaveCalendar can still record a service
          // entry's id as deleted.
          d.Deleted = true;
          SaveCalendar();
          PopulateCalendar();
          GotoDate(DateTime.Now);
        }
      }
    }

    private void infoLinkClick(object sender, MouseButtonEventArgs e) {

    }

    private void calendarRightClick(object sender, MouseButtonEventArgs e) {
      // The menu items at positions 3 and 4 are enabled only when the sender is a StartPageItem.
      // Marking the event handled stops it from reaching other right-click handlers.
      calendarSelectedItem = sender as Controls.StartPage.StartPageItem;
      ContextMenu contextMenu = this.Resources["calendarContextMenu"] as ContextMenu;
      (contextMenu.Items[3] as MenuItem).IsEnabled = calendarSelectedItem != null;
      (contextMenu.Items[4] as MenuItem).IsEnabled = calendarSelectedItem != null;
      contextMenu.PlacementTarget = calendarSelectedItem;
      contextMenu.IsOpen = true;
      e.Handled = true;
    }
    #endregion



    #region Web service

    /// <summary>
    /// Builds a new client for each request, with 3-second open, close, send and receive timeouts.
    /// The requests run from the DataContextChanged handler, so an unreachable service holds up the
    /// view for roughly these timeouts before the cached copies are used.
    /// </summary>
    WeltaTix.AkRegService.AkRegClient GetAkRegClient() {
      BasicHttpBinding binding = new BasicHttpBinding();
      binding.OpenTimeout = new TimeSpan(0, 0, 3);  // Times out after 3 seconds
      binding.CloseTimeout = new TimeSpan(0, 0, 3);
      binding.SendTimeout = new TimeSpan(0, 0, 3);
      binding.ReceiveTimeout = new TimeSpan(0, 0, 3);
      EndpointAddress address = new EndpointAddress("http://webservices.example/AkReg/AkRegService.dll/soap/IAkReg");
      return new WeltaTix.AkRegService.AkRegClient(binding, address);
    }

    #endregion


    #region Path, version
    /// <summary>
    /// Returns the system temp path with a trailing backslash, plus a subfolder named per web
    /// service language, and creates that folder if needed. Cached feeds for different languages
    /// therefore do not overwrite each other.
    /// </summary>
    string GetTempPath() {
      string path = Path.GetTempPath();
      if (!path.EndsWith(@"\"))
        path += @"\";
      path += @"Solritia Dalnovik "+ Properties.Resources.StartView_WebService_Language +@"\";
      Directory.CreateDirectory(path);
      return path;
    }
    #endregion



    /// <summary>
    /// Runs every population step on each DataContext change, and each step needs the DataContext
    /// to be a StartViewModel. The information feed and the calendar are loaded only the first time
    /// and just redrawn afterwards.
    /// </summary>
    private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
      InitButtons();
      PopulateLinks();
      PopulateCalendar();
      PopulateInformation();
    }

    /// <summary>
    /// Performs the deferred scroll. When a valid restore index is pending, the viewer scrolls that
    /// row's top to the top of the view, the index becomes calendarTopIndex and the request is
    /// cleared. Otherwise it recomputes calendarTopIndex as the first row whose top is at or below
    /// the current scroll offset, so a later resize can restore it. If every row is above that
    /// offset, the index equals the child count and no restore happens.
    /// </summary>
    private void calendarStackPanel_LayoutUpdated(object sender, EventArgs e) {
      if (calendarStackPanel.Children.Count>0) {
        if ((calendarRestoreTopIndex >= 0) && (calendarRestoreTopIndex <= calendarStackPanel.Children.Count - 1)) {
          Controls.StartPage.StartPageItem child = calendarStackPanel.Children[calendarRestoreTopIndex] as Controls.StartPage.StartPageItem;
          double topOffset = child.TranslatePoint(new Point(), calendarStackPanel).Y;
          calendarScrollViewer.ScrollToVerticalOffset(topOffset);
          calendarTopIndex = calendarRestoreTopIndex;
          calendarRestoreTopIndex = -1;
        }
        else {
          calendarTopIndex = 0;
          while (calendarTopIndex < calendarStackPanel.Children.Count) {
            Controls.StartPage.StartPageItem child = calendarStackPanel.Children[calendarTopIndex] as Controls.StartPage.StartPageItem;
            double topOffset = child.TranslatePoint(new Point(), calendarStackPanel).Y;
            if (topOffset >= calendarScrollViewer.VerticalOffset) {
              break;
            }
            calendarTopIndex++;
          }
        }
      }
    }

  }
}
