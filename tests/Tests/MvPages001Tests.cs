using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using AuditMvViewUnit;
using AuditStorageUnit;
using Borland.Vcl;
using MvEndlessControlUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's document pages as the program opens them (the tree item executed, 073's view manager making the shown
    /// model's view: TAuditMvView with the page registered for the document, InitGui): every Mv control on the page and in the
    /// frames inside it reaches a model of the kind it shows through its Address (the .dfm's, or the page's code's).</summary>
    [Collection("Licence")]
    public class MvPages001Tests
    {
        /// <summary>The document of the file's tree whose form data is of this model class, opened as the user opens it (073's
        /// ViewManager.ShowView): its view, whose Gui is the page.</summary>
        internal static TAuditMvView Open(TAuditStorageUnit s, string model)
        {
            Audit001.Item(s, model).Execute();
            return (TAuditMvView)Shown();
        }

        /// <summary>073's ViewManager.ShowView of the model the program shows: the model's manager makes its view, which opens.</summary>
        internal static DataModelTypes.IMEPView Shown()
        {
            var m = Host001.Form.Model;
            var view = m.GetModelManagerInterface().CreateView(null, m, Host001.Form.ShownOptions, null);
            view.SetModel(m, Host001.Form.ShownOptions);
            view.ViewOpen();
            return view;
        }

        /// <summary>073's ViewManager.CloseView: the page is done and freed.</summary>
        internal static void Close(TAuditMvView view) => ((DataModelTypes.IMEPView)view).ViewClose(DataModelTypes.TViewResult.vrNone);

        /// <summary>The user types the text into the field (an edit knows it was changed) and leaves it.</summary>
        internal static void Type(TWinControl field, string text)
        {
            field.DoEnter();
            field.Text = text;
            if (field is TCustomEdit edit) edit.Modified = true;
            field.DoExit();
        }

        /// <summary>The user clicks the grid's cell twice: the first click makes it the current cell, the second shows its
        /// column's control there, bound to the cell and focused (the grid's in-place editor).</summary>
        internal static void EditCell(TMvEndless grid, int col, int row)
        {
            TRect r = grid.CellRect(col, row);
            for (int click = 0; click < 2; click++)
                typeof(TMvEndless).GetMethod("MouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { TMouseButton.mbLeft, TShiftState.None, (r.Left + r.Right) / 2, (r.Top + r.Bottom) / 2 });
        }

        /// <summary>The user presses a key in the grid (Enter: the next cell, past the last cell a new row; Insert; Delete).</summary>
        internal static void Press(TMvEndless grid, ushort key) => grid.KeyDown(ref key, TShiftState.None);

        /// <summary>The Mv controls owned by the root and by the components it owns (frames inside it), with their view and
        /// address: a grid's column control is addressed from its column (the model there is a column of the control's kind).</summary>
        internal static IEnumerable<string> Unbound(Component root)
        {
            var columns = new Dictionary<object, string>();
            var all = Owned(root).ToList();
            foreach (var grid in all.OfType<TMvEndless>())
                for (int i = 0; i < grid.Columns.Count; i++)
                    if (grid.Columns[i].Control != null) columns[grid.Columns[i].Control] = (string)typeof(TMvEndless).GetMethod("GetColumnAddr", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { i });
            foreach (var c in all)
            {
                var address = c.GetType().GetProperty("Address", typeof(string));
                if (address == null || !(c is MvViewUnit.IMvControl || c is TBaseMvLabel) || !Shown(c, root, columns.ContainsKey(c))) continue;
                var view = (MvViewUnit.TView)Field(c, "FView");
                string name = TComponentHelper.get_Name(c), a = columns.TryGetValue(c, out var col) ? col : (string)address.GetValue(c);
                TMd md = view == null || string.IsNullOrEmpty(a) ? null : view.GetModel(view.ConcatAddress(a));
                if (columns.ContainsKey(c)) md = md is TColMd ? (TMd)Field(md, "FDefaultValue") : null;
                if (md == null || !Shows(c, md)) yield return name + " '" + a + "' -> " + (md?.GetType().Name ?? "none");
            }
        }

        /// <summary>Whether the page shows the control for this document: it (a grid's column control: its grid) and each control it
        /// sits in, up to the page, is visible and enabled, and none is a tab sheet other than its page control's active one. A page
        /// that serves several documents (the company description) shows each document on its own sheet and hides or disables the
        /// parts a document's model lacks; the controls there are bound to the other documents' elements.</summary>
        static bool Shown(Component c, Component root, bool column)
        {
            for (var ctl = c as TControl; ctl != null && ctl != root; ctl = ctl.Parent)
                if ((ctl != c || !column) && (!ctl.Visible || !ctl.Enabled) || ctl is TTabSheet sheet && sheet.PageControl != null && sheet.PageControl.ActivePage != sheet) return false;
            return true;
        }

        static IEnumerable<Component> Owned(Component root)
        {
            for (int i = 0; i < TComponentHelper.get_ComponentCount(root); i++)
            {
                var c = TComponentHelper.get_Components(root, i);
                yield return c;
                foreach (var inner in Owned(c)) yield return inner;
            }
        }

        static object Field(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
                if (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly) is FieldInfo f) return f.GetValue(o);
            return null;
        }

        /// <summary>The models each control reads and writes (015 MvModelViewControlsUnit).</summary>
        static bool Shows(Component c, TMd md)
        {
            switch (c)
            {
                case TMvEndless _: return md is TCustomGridMd;
                case TMvCheckBox _: return md is TBoolMd || md is TStrMd;
                case TBooleanMvComboBox _: return md is TBoolMd;
                case TIntMvEdit _: return md is TIntMd;
                case TFloatMvEdit _: return md is TFloatMd;
                case TDateMvEdit _: return md is TDateMd;
                case TMvDateTimePicker _: return md is TDateMd || md is TStrMd;
                case TNumericMvLabel _: return md is TIntMd || md is TFloatMd;
                case TBaseMvLabel _: return md is TFldMd;
                default: return md is TStrMd; // edits, memos, combo boxes, pickers, buttons
            }
        }

        /// <summary>Each page class of the tree, by a document it is registered for.</summary>
        public static IEnumerable<object[]> Pages => new[]
        {
            nameof(MvFundamentalDataUnit.TMvFundamentalDataModel),
            nameof(MvCompanyDescriptionUnit.TMvMaterialityNumberModel),
            nameof(MvDocumentationGuideUnit.TMvDocumentationGuideModel),
            nameof(MvStartPlanningHeadUnit.TMvStartPlanningHeadModel),
            nameof(MvPlanningUnit.TMvEngagementLetterModel),
            nameof(MvPlanningUnit.TMvRelationLetterModel),
            nameof(MvPlanningUnit.TMvEventsAndObservationsPlanningModel),
            nameof(MvPlanningUnit.TMvEventsAndObservationsPlanning2Model),
            nameof(MvPlanningUnit.TMvInstructionsPlanningModel),
            nameof(MvPlanningUnit.TMvPreparationMeetingModel),
            nameof(MvIncommingBalanceUnit.TMvIncommingBalanceModel),
            nameof(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model),
            nameof(MvAnalysisHeadUnit.TMvAnalysisHeadModel),
            nameof(MvAptaTestUnit.TMvAptaTestModel),
            nameof(MvRoutineDescriptionUnit.TMvRoutineDescriptionHeadModel),
            nameof(MvClosingAuditCheckListUnit.TMvClosingAuditHeadModel),
            nameof(MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel),
            nameof(MvCompanyDescriptionUnit.TBusinessDescriptionModel),
            nameof(MvCompanyDescriptionUnit.TOwnerManagementDescriptionModel),
            nameof(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel),
            nameof(MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel),
            nameof(MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel),
            nameof(MvCompanyDescriptionUnit.TMvKeyRatioModel),
            nameof(MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel),
            nameof(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel),
            nameof(AuditReportSveDocumentUnit.TMvAuditReportSveModel),
            nameof(MvDiagram_AnalysisUnit.TMvDiagram_AnalysisHead_Model),
            nameof(MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel),
        }.Select(m => new object[] { m });

        static IEnumerable<MvNavigationTreeUnit.TMvFormItemMd> FormItems(TMd md) => Enumerable.Range(0, md.ModelCount()).Select(md.GetModel)
            .SelectMany(m => (m is MvNavigationTreeUnit.TMvFormItemMd f ? new[] { f } : new MvNavigationTreeUnit.TMvFormItemMd[0]).Concat(FormItems(m)));

        /// <summary>Every page of a new Swedish file's tree opens as the user opens it (a document of each page's form data class:
        /// its page made and shown), and closes (each document's form data is made in Navigation001Tests).</summary>
        [Fact]
        public void EveryPageOfANewFilesTreeOpens()
        {
            var s = Audit001.NewAppFile();
            var failed = new List<string>();
            foreach (var item in FormItems(s.GetTreeModel(true)).GroupBy(i => i.AuditFormMdStr).Select(g => g.First()).ToList())
                try
                {
                    item.Execute();
                    var m = Host001.Form.Model;
                    var view = m.GetModelManagerInterface().CreateView(null, m, Host001.Form.ShownOptions, null);
                    view.SetModel(m, Host001.Form.ShownOptions);
                    view.ViewOpen();
                    Close((TAuditMvView)view);
                }
                catch (System.Exception e) { failed.Add(item.AuditFormMdStr + " " + item.Caption + ": " + e.GetType().Name + " " + e.Message); }
            Assert.Empty(failed);
        }

        [Theory]
        [MemberData(nameof(Pages))]
        public void PageOpensWithEachMvControlBound(string model)
        {
            var s = Audit001.NewAppFile();
            Assert.Empty(Unbound(Open(s, model).Gui));
        }
    }
}
