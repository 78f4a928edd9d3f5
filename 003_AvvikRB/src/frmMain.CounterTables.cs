/*
 * Adds an empty part to the frmMain user control and declares three static counting dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VIBlend.WinForms.Controls;
using VIBlend.Utilities;


namespace AvvikRB
{
    public partial class frmMain : UserControl
    {


    }

}



#region Varib

internal class CounterTables
{
    /// <summary>
    /// Nothing here creates these dictionaries, so they stay null until other code assigns them.
    /// </summary>
    static internal Dictionary<string, int> FirstCounts;
    static internal Dictionary<string, int> SecondCounts;
    static internal Dictionary<string, int> ThirdCounts;
}
#endregion varib
