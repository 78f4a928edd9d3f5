// Stand-in for NHunspell (not served by NuGet): hands its calls on to WeCantSpell.Hunspell (NuGet).
using System;
using System.Collections.Generic;
using System.Linq;
using WeCantSpell.Hunspell;

namespace NHunspell
{
    public class Hunspell : IDisposable
    {
        readonly WordList words;
        public Hunspell(string affFile, string dictFile) { words = WordList.CreateFromFiles(dictFile, affFile); }
        public bool Spell(string word) => word.Trim().Length == 0 || words.Check(word); // Hunspell takes an empty word as right
        public List<string> Suggest(string word) => words.Suggest(word).ToList();
        public void Dispose() { }
    }
}
