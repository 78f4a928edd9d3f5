/*
 * Help system that maps topic IDs using a topic list loaded lazily from the arr file. ShowHelp
 * resolves a topic to a URL, records an analytics event and opens that URL inside the help file
 * through the Windows Forms Help class.
 */
using System.Windows.Forms;
using HelpSystemTopicIDCodingClasses;

namespace WeltaTix.Classes
{
    internal class HelpSystemMsHtmlHelp : HelpSystemUnit.IHelpSystem
    {
        private string _helpFileName;
        private string _arrFileName;
        private TTopicIDList topicIDList;

        public HelpSystemMsHtmlHelp(string helpFileName, string arrFileName)
        {
            _helpFileName = helpFileName;
            _arrFileName = arrFileName;
        }

        private TTopicIDList getTopicIdList()
        {
            // The list is built on the first call and then reused; failures during loading surface
            // to whichever method triggered the load.
            if (topicIDList == null)
            {
                topicIDList = new TTopicIDList(_arrFileName);
            }

            return topicIDList;
        }

        public int GetMapNumber(string aTopicID)
        {
            return getTopicIdList().GetMapNumber(aTopicID);
        }

        public void ShowHelp(string aTopicID)
        {
            // Any exception from the lookup, the analytics call or the help display is discarded,
            // so a help request never throws.
            try
            {
                string url = getTopicIdList().GetUrl(aTopicID);
                ELDETEC.Analytics.AnalyticsService.SendSingleEvent("PageHelpCommand");
                System.Windows.Forms.Help.ShowHelp(null, _helpFileName, url);
            }
            catch {}
        }
    }
}
