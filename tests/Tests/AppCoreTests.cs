using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using DataModelTypes;
using WpfViewFactoryUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 app core: the WPF shell's view creators (TWpfViewFactory.AddFactory/CreateView).</summary>
    public class AppCoreTests
    {
        class Creator : TWpfViewFactory.TCreator
        {
            readonly bool _accept; readonly List<string> _asked; readonly string _name;
            public Creator(string name, bool accept, List<string> asked) { _name = name; _accept = accept; _asked = asked; }
            public override bool CreateView(IMEPModel Model, object Options, IMEPView CurrentView, out IMEPView NewView)
            {
                _asked.Add(_name);
                NewView = CurrentView;
                return _accept;
            }
        }

        [Fact]
        public void CreatorsAreAskedInOrderUntilOneAccepts()
        {
            var asked = new List<string>();
            var creators = new[] { new Creator("a", false, asked), new Creator("b", true, asked), new Creator("c", true, asked) };
            foreach (var c in creators) TWpfViewFactory.AddFactory(c);
            try
            {
                TWpfViewFactory.CreateView(null, null, null);
                Assert.Equal(new[] { "a", "b" }, asked);
                TWpfViewFactory.RemoveFactory(creators[1]);
                asked.Clear();
                TWpfViewFactory.CreateView(null, null, null);
                Assert.Equal(new[] { "a", "c" }, asked);
            }
            finally
            {
                foreach (var c in creators) TWpfViewFactory.RemoveFactory(c);
            }
        }

        /// <summary>Multi-user (TAccessManager): an unshared file allows every topic; a shared one only the user's own or new items.</summary>
        [Fact]
        public void SharedFileGrantsOnlyTheUsersOwnOrNewTopics()
        {
            var am = new ReMultiUser.TAccessManager { OwnerGuid = "me" };
            var mine = new ReMultiUser.TAccessItem(am, "A", "t1", "Me", "me");
            var other = new ReMultiUser.TAccessItem(am, "B", "t2", "Other", "other");
            Assert.True(am.HasAccess("t2"));
            am.ShareGuid = "share";
            Assert.True(am.HasAccess("t1"));
            Assert.False(am.HasAccess("t2"));
            Assert.False(am.HasAccess("t3"));
            other.NewItem = true;
            Assert.True(am.HasAccess("t2"));
            am.Clear();
            Assert.Equal(0, am.Count);
        }
    }

    /// <summary>Work-paper attributes (AuditWpAttributeUnit): written to a stream and read back by the attribute its creator makes for the id.</summary>
    public class WpAttributeTests
    {
        [Fact]
        public void WorkPaperAttributeIsWrittenAndReadBackThroughItsCreator()
        {
            WordProcessorAttributes.IWordProcessorAttribute a = new AuditWpAttributeUnit.TAuditWpAttribute { LangText = " Kassa ", Lang = "SVE", Reference = "A1", FinancialYearIndex = 2 };
            var creator = new AuditWpAttributeUnit.TAuditWpAttributeCreator();
            Assert.Null(creator.CreateWordProcessorAttribute("{other}"));
            var b = creator.CreateWordProcessorAttribute(AuditWpAttributeUnit.TAuditWpAttribute.Id);
            var stream = a.Write();
            stream.Position = 0;
            b.Read(stream);
            var r = (AuditWpAttributeUnit.TAuditWpAttribute)b.GetInstance();
            Assert.Equal(" Kassa ", r.LangText);
            Assert.Equal("A1", r.Reference);
            Assert.Equal(2, r.FinancialYearIndex);
        }
    }

    /// <summary>001's application licence: under the refusing licence stand-in the transaction-analysis add-on stays off.</summary>
    [Collection("Licence")]
    public class AppLicenceTests
    {
        static string Root([CallerFilePath] string f = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(f), "..", ".."));

        [Fact]
        public void TransactionAnalysisAddOnIsOffUnderTheRefusingLicence()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ta-lm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string exe = Path.Combine(dir, "LicenceManagerLauncher.exe");
            File.Copy(Path.Combine(Root(), "stubs", "LicenceManager", "LicenceManagerLauncher.sh"), exe);
            Process.Start("chmod", "+x \"" + exe + "\"").WaitForExit();
            File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TAMaster.ini"), "[Licence]\nPath=" + dir + "\n");
            var ta = new ReCustomerinfoUnit.TTaCustomerInfo("TA", "C10209", "\\Software\\TaTest\\Cert", "\\Software\\TaTest\\Update", "TaTest");
            Assert.False(ta.ApplicationActive);
        }
    }
}
