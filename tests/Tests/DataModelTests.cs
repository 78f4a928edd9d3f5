using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Borland.Vcl;
using DataModelTypes;
using PelviZo;
using TalnoVan;
using Xunit;

namespace Tests
{
  /// <summary>Part 057: model-manager factory, storage units and their manager, the view manager, view navigation.</summary>
  public class DataModelTests
  {
    public class Mgr : TorvaVio.TMEPModelManager
    {
      public int Inits;
      protected override IMEPView CreateView(Component AOwner, IMEPModel Model, object Options, IMEPView CurrentView) => new View();
      protected override void Init(IMEPModelManagerInitializator i) { Inits++; i?.InitModelManager(this); }
      public void Add(IMEPModel m) => AddModel(m);
    }
    class Creator : NorteTo.IMEPModelManagerCreator { public IMEPModelManager CreateModelManager() => new Mgr(); }
    class Init : IMEPModelManagerInitializator { public List<object> Seen = new List<object>(); public void InitModelManager(object s) => Seen.Add(s); }
    public class View : TWinControl, IMEPView
    {
      public static int Open, Closed; public object Model;
      public View() : base(null) { }
      public object GetInstance() => this;
      public void Embed(TWinControl Container) => RenmeNo.TMEPView.Embed(this, Container);
      public void Disembed() => RenmeNo.TMEPView.Disembed(this);
      public object GetModel() => Model;
      public void SetModel(object aModel, object aOptions) => Model = aModel;
      public void ViewOpen() => Open++;
      public void ViewClose(TViewResult r) => Closed++;
      public void SaveDataToModel() { }
      public void AddObserver(IMEPViewObserver o) { }
      public void RemoveObserver(IMEPViewObserver o) { }
      public void FreeInterface(out object o) => o = this;
      public void ModelNotification(object Sender, int Command, object Value) { }
    }

    static DataModelTests() { NorteTo.TMEPModelManagerFactory.RegisterModelManager(typeof(Mgr), new Creator()); }

    [Fact]
    public void FactoryCreatesRegisteredManagersOnly()
    {
      Assert.IsType<Mgr>(NorteTo.TMEPModelManagerFactory.CreateModelManager(typeof(Mgr)));
      Assert.ThrowsAny<Exception>(() => NorteTo.TMEPModelManagerFactory.RegisterModelManager(typeof(Mgr), new Creator()));
      Assert.ThrowsAny<Exception>(() => NorteTo.TMEPModelManagerFactory.CreateModelManager(typeof(View)));
    }

    [Fact]
    public void StorageUnitManagerHoldsUnitsWithOneManagerPerClass()
    {
      var init = new Init();
      TMEPStorageUnit unit = TMEPStorageUnitManager.GetInstance().InsertStorageUnit(init);
      Assert.Same(unit, TMEPStorageUnitManager.GetInstance().FindStorageUnit(unit.Id));
      var mgr = (Mgr)unit.InsertModelManager(typeof(Mgr));
      Assert.Same(mgr, unit.InsertModelManager(typeof(Mgr)));
      Assert.Equal(1, mgr.Inits);
      Assert.Equal(new object[] { mgr }, init.Seen);
      Assert.Same(unit, mgr.StorageUnit);
      var model = new CYVEVIAModelUnit.TMEPModel(mgr);
      mgr.Add(model);
      Assert.False(unit.GetAnythingChanged());
      model.AnythingChanged = true;
      Assert.True(unit.GetAnythingChanged());
      unit.ResetAnythingChanged();
      Assert.False(model.AnythingChanged);
      unit.DeleteModelManager(typeof(Mgr));
      Assert.Null(unit.FindModelManager(typeof(Mgr)));
      TMEPStorageUnitManager.GetInstance().DeleteStorageUnit(unit.Id);
      Assert.Null(TMEPStorageUnitManager.GetInstance().FindStorageUnit(unit.Id));
    }

    [Fact]
    public void StorageUnitIsWrittenAsEntryAndReadBackIntoANewUnit()
    {
      var init = new Init();
      var unit = new TMEPStorageUnit(init, false);
      string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cyv");
      var writers = new TInterfaceList();
      writers.Add(unit);
      StorageManagerUnit.TStorageManager.SaveFile(writers, new StorageTypes.TStorageMetaData(), file, null, null);
      int before = TMEPStorageUnitManager.GetInstance().StorageUnitsCount;
      StorageManagerUnit.TStorageManager.LoadFile(file, null, init);
      // the entry reads its children into a unit it inserts for the initializator, and ends that unit's reading
      Assert.Equal(before + 1, TMEPStorageUnitManager.GetInstance().StorageUnitsCount);
      Assert.Equal((TStorageUnitState)0, TMEPStorageUnitManager.GetInstance()[before].State);
      StorageManagerUnit.TStorageManager.LoadFile(file, null, unit);
      Assert.Equal((TStorageUnitState)0, unit.State);
      TMEPStorageUnitManager.GetInstance().DeleteAll();
    }

    [Fact]
    public void ComponentKeepsTheCurrentStorageUnit()
    {
      var c = new CYVEVIAStorageUnitManagerComponentUnit.TMEPStorageUnitManagerComponent(null);
      Assert.Null(c.GetCurrentStorageUnit(false));
      TMEPStorageUnit unit = c.GetCurrentStorageUnit(true);
      Assert.Same(unit, c.GetCurrentStorageUnit(false));
      c.DeleteStorageUnit(unit.Id);
      Assert.Null(c.GetCurrentStorageUnit(false));
    }

    [Fact]
    public void ViewManagerShowsAndClosesTheManagersView()
    {
      var vm = new ValsaRen.TMEPViewManager(null);
      var model = new CYVEVIAModelUnit.TMEPModel(new Mgr());
      int open = View.Open, closed = View.Closed;
      vm.ShowView(model, null);
      Assert.Same(model, vm.Model);
      Assert.Same(vm, ((View)vm.View).Parent);
      Assert.Equal(open + 1, View.Open);
      vm.ShowView(model, null);
      Assert.Equal(closed + 1, View.Closed);
      vm.CloseView(TViewResult.vrOk);
      Assert.Null(vm.View);
      Assert.Equal(0, ValsaRen.TMEPViewManager.ModalCount());
    }

    class Nav : ViewNavigatorUnit.TViewNavigator
    {
      public string Name; public List<string> Went; public bool Gone;
      public override bool IsValid() => !Gone;
      public override bool Equal(ViewNavigatorUnit.TViewNavigator v) => ((Nav)v).Name == Name;
      public override void Go(ValsaRen.TMEPViewManager vm) => Went.Add(Name);
    }

    [Fact]
    public void NavigatorHistoryStepsBackAndForward()
    {
      var went = new List<string>();
      var list = new ViewNavigatorUnit.TViewNavigatorList(new ValsaRen.TMEPViewManager(null));
      foreach (var n in new[] { "a", "b", "c" }) list.InsertItem(new Nav { Name = n, Went = went });
      Assert.False(list.NextEnabled);
      list.Prev(); list.Prev();
      Assert.False(list.PrevEnabled);
      list.InsertItem(new Nav { Name = "d", Went = went });
      Assert.False(list.NextEnabled);
      list.Prev();
      Assert.Equal(new[] { "b", "a", "a" }, went);
    }

    [Fact]
    public void NavigatorTakesANewItemAfterTheEntriesBeforeTheCursorWentInvalid()
    {
      var went = new List<string>();
      var list = new ViewNavigatorUnit.TViewNavigatorList(new ValsaRen.TMEPViewManager(null));
      var a = new Nav { Name = "a", Went = went };
      list.InsertItem(a);
      list.InsertItem(new Nav { Name = "b", Went = went });
      list.Prev();
      a.Gone = true; // the view it led to is closed: the history drops it and stands before b
      Assert.True(list.NextEnabled);
      list.InsertItem(new Nav { Name = "c", Went = went });
      Assert.False(list.NextEnabled);
      Assert.False(list.PrevEnabled);
    }
  }
}
