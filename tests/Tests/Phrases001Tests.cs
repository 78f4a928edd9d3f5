using System.IO;
using SentenceHandlerUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 phrase library (TSentenceHandler): the user's phrases saved in the user folder and loaded back in order.</summary>
    [Collection("Licence")]
    public class Phrases001Tests
    {
        [Fact]
        public void UserPhrasesAreSavedAndLoadedBackSortedByCategoryAndDescription()
        {
            Audit001.NewFile();
            string dir = Path.GetDirectoryName(Audit001.Temp("x"));
            var h = new TSentenceHandler();
            h.UserList.Add("Planering", "Risk", "Lager", "Lagret är övervärderat.");
            h.UserList.Add("Planering", "Bank", "Saldo", "Banksaldot är avstämt.");
            h.Save(dir);
            Assert.False(h.UserList.Changed);

            var read = new TSentenceHandler();
            read.Load(true, dir);
            Assert.Equal(2, read.UserList.Count);
            Assert.Equal("Banksaldot är avstämt.", read.UserList[0].Text);
            Assert.Equal("Lager", read.UserList[1].Description);
            Assert.True(read.UserList.CanBeChanged);
        }

        /// <summary>A phrase deleted in the phrase editor (its Delete button removes the selected phrase, TSentenceList.Remove) is
        /// gone from the user's file after the save at the program's end.</summary>
        [Fact]
        public void PhraseDeletedInTheEditorIsGoneAfterTheSave()
        {
            Audit001.NewFile();
            string dir = Path.GetDirectoryName(Audit001.Temp("x"));
            var h = new TSentenceHandler();
            h.UserList.Add("Planering", "Risk", "Lager", "Lagret är övervärderat.");
            h.UserList.Add("Planering", "Bank", "Saldo", "Banksaldot är avstämt.");
            h.Save(dir);
            h.UserList.Remove(h.UserList[0]);
            h.Save(dir);

            var read = new TSentenceHandler();
            read.Load(true, dir);
            Assert.Equal(1, read.UserList.Count);
            Assert.Equal("Lager", read.UserList[0].Description);
        }

        /// <summary>A save that cannot write the user's file (a folder of its name stands there) leaves the phrases changed, so
        /// they are saved again.</summary>
        [Fact]
        public void UserPhrasesStayChangedWhenTheirFileCannotBeWritten()
        {
            Audit001.NewFile();
            string dir = Path.GetDirectoryName(Audit001.Temp("x"));
            Directory.CreateDirectory(Path.Combine(dir, "StdUserSentence.ssx"));
            var h = new TSentenceHandler();
            h.UserList.Add("Planering", "Risk", "Lager", "Lagret är övervärderat.");
            Assert.ThrowsAny<System.Exception>(() => h.Save(dir));
            Assert.True(h.UserList.Changed);
        }

        [Fact]
        public void PhraseWithoutStageIsLoadedUnderOtherSections()
        {
            Audit001.NewFile();
            string file = Audit001.Temp("StdUserSentence.ssx");
            File.WriteAllText(file, "<?xml version=\"1.0\"?><sentence-template><sentence><category>Kassa</category><description>A</description><text>Kassan är inventerad.</text></sentence></sentence-template>");
            var h = new TSentenceHandler();
            h.Load(false, Path.GetDirectoryName(file));
            Assert.Equal("Övriga avsnitt", h.UserList[0].Stage);
            Assert.False(h.UserList.CanBeChanged);
        }
    }
}
