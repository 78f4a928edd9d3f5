/*
 * Counts the running processes that share this executable's name and belong to the current Windows
 * user, by asking WMI for each process's owner. Any exception is shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
using System.Management;



namespace AvvikRB
{
    static class Program
    {
        

        /// <summary> 
        /// Started appen 
        /// </summary> 
        [STAThread]
        static void Main(string[] args)
        {

            try
            { 
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // The name comes from the entry assembly's file name without its extension, so the
                // current instance is normally among the matches.
                Process[] DCAProcesses = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location));
                string winUser = Convert.ToString(WindowsIdentity.GetCurrent().Name);
                String[] word = winUser.Split('\\');
                String UserID = word[word.Length - 1];
                String UserNy = "";
                int i = 0;
                foreach (Process process in DCAProcesses)
                {
                    ObjectQuery sq = new ObjectQuery("Select * From Win32_Process where ProcessId='" + process.Id + "'");
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher(sq);
                    foreach (System.Management.ManagementObject oReturn in searcher.Get())
                    {
                        String[] sReturn = new String[2];
                        // GetOwner puts the owner's user name first and the domain second; only
                        // the user name is compared, without regard to case.
                        oReturn.InvokeMethod("GetOwner", sReturn);

                        UserNy = sReturn[0].ToString();
                        if (UserID.ToLower().Equals(UserNy.ToLower()))
                            i++;
                        // A process id matches at most one WMI object, so the loop stops after the
                        // first result.
                        break;
                    }
                }
            }

            catch (Exception ak)
            { 
                MessageBox.Show(ak.Message);
            }


        }
                   
    

    }


    

}
