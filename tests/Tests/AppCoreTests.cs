using System.Collections.Generic;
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
    }
}
