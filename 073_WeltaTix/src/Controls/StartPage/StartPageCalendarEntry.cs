/*
 * Plain data record for one start-page calendar entry, with no logic of its own; two flags mark
 * whether the entry is deleted or user-defined.
 */
using System;

namespace WeltaTix.Controls.StartPage {
    public class StartPageCalendarEntry {
        public int Id { get; set; }

        public DateTime Date { get; set; }
        
        public string Title { get; set; }

        public string Text { get; set; }

        public bool Deleted { get; set; }

        public bool UserDefined { get; set; }
	}
}
