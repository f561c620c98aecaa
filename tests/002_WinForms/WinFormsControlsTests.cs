using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Tests.WinForms {
    // The behaviour of the WinForms controls that the program's list and edit windows rest on,
    // set up as their InitializeComponent does.
    public class WinFormsControlsTests {
        public class Language {
            public int IdIdioma { get; set; }
            public string NmIdioma { get; set; }
        }

        static (Form, GridControl, GridView) ShowGrid() {
            var grid = new GridControl();
            var view = new GridView();
            var id = new GridColumn { FieldName = "IdIdioma", Name = "idIdioma" };
            var name = new GridColumn { FieldName = "NmIdioma", Caption = "Idioma", Visible = true, VisibleIndex = 0 };
            ((ISupportInitialize)grid).BeginInit();
            ((ISupportInitialize)view).BeginInit();
            grid.MainView = view;
            view.Columns.AddRange(new[] { id, name });
            view.GridControl = grid;
            view.SortInfo.AddRange(new[] { new GridColumnSortInfo(name, ColumnSortOrder.Ascending) });
            ((ISupportInitialize)grid).EndInit();
            ((ISupportInitialize)view).EndInit();
            var form = new Form();
            form.Controls.Add(grid);
            form.Show();
            return (form, grid, view);
        }

        [Fact]
        public void GridShowsVisibleColumnsOfItsRowsSortedAndAnswersTheFocusedRow() {
            var (form, grid, view) = ShowGrid();
            using (form) {
                Assert.Equal(int.MinValue, view.FocusedRowHandle);
                Assert.Null(view.GetFocusedRowCellValue("IdIdioma"));

                var languages = new List<Language> {
                    new Language { IdIdioma = 7, NmIdioma = "Português" },
                    new Language { IdIdioma = 3, NmIdioma = "English" },
                    new Language { IdIdioma = 5, NmIdioma = "Español" } };
                grid.DataSource = languages;
                var table = grid.Controls.OfType<DataGridView>().Single();
                Assert.Equal(new[] { "Idioma" }, table.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(new object[] { "English", "Español", "Português" }, table.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(3, view.RowCount);
                Assert.Equal(0, view.FocusedRowHandle);
                Assert.Equal(3, view.GetFocusedRowCellValue("IdIdioma"));

                view.FocusedRowHandle = 2;
                Assert.Same(languages[0], view.GetRow(2));
                Assert.Equal(7, view.GetFocusedRowCellValue("IdIdioma"));
                Assert.Equal(1, view.GetRowHandle(2));
                Assert.Equal(5, view.GetRowCellValue(view.GetRowHandle(2), "IdIdioma"));
                view.FocusedRowHandle = 9;
                Assert.Equal(2, view.FocusedRowHandle);
                view.Columns["NmIdioma"].Caption = "Language";
                Assert.Equal("Language", table.Columns[0].HeaderText);
                Assert.Equal(2, view.FocusedRowHandle);

                // A DataTable is followed as its rows change.
                var data = new DataTable();
                data.Columns.Add("IdIdioma", typeof(int));
                data.Columns.Add("NmIdioma", typeof(string));
                data.Rows.Add(1, "Zulu");
                grid.DataSource = data;
                data.Rows.Add(2, "Alemão");
                Assert.Equal(2, view.RowCount);
                Assert.Equal(2, view.GetRowCellValue(0, "IdIdioma"));
                Assert.Equal("Alemão", table.Rows[0].Cells[0].Value);
            }
        }

        [Fact]
        public void BarItemsAreToolStripItemsThatRaiseItemClickAndToggle() {
            using (var form = new Form())
            using (var container = new Container()) {
                var manager = new BarManager(container);
                var bar = new Bar { DockStyle = BarDockStyle.Top };
                var add = new BarButtonItem { Caption = "Incluir" };
                var hidden = new BarButtonItem { Caption = "Usuários", Visibility = BarItemVisibility.Never };
                var draw = new BarCheckItem { Caption = "Desenho" };
                var top = new BarDockControl();
                ((ISupportInitialize)manager).BeginInit();
                manager.Bars.Add(bar);
                manager.DockControls.Add(top);
                manager.DockControls.Add(new BarDockControl());
                manager.Form = form;
                bar.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(add), new LinkPersistInfo(hidden), new LinkPersistInfo(draw, true) });
                var clicked = new List<BarItem>();
                add.ItemClick += (s, e) => clicked.Add(e.Item);
                draw.ItemClick += (s, e) => clicked.Add(e.Item);
                int drawChanges = 0;
                draw.CheckedChanged += (s, e) => drawChanges++;
                form.Controls.Add(top);
                ((ISupportInitialize)manager).EndInit();
                form.Show();

                var strip = top.Controls.OfType<ToolStrip>().Single();
                Assert.Equal(DockStyle.Top, top.Dock);
                Assert.True(top.Height > 0);
                ToolStripItem Link(BarItem item) => strip.Items.Cast<ToolStripItem>().Single(i => i.Tag == item);
                Link(add).PerformClick();
                Assert.Equal(new BarItem[] { add }, clicked);
                Assert.False(Link(hidden).Available);
                hidden.Visibility = BarItemVisibility.Always;
                Assert.True(Link(hidden).Available);

                Link(draw).PerformClick();
                Assert.True(draw.Checked);
                Assert.True(((ToolStripButton)Link(draw)).Checked);
                Assert.Equal(new BarItem[] { add, draw }, clicked);
                draw.Checked = false;
                Assert.False(((ToolStripButton)Link(draw)).Checked);
                Assert.Equal(2, drawChanges);

                add.Caption = "Add";
                add.SuperTip = new DevExpress.Utils.SuperToolTip();
                add.SuperTip.Items.Add("Incluir idioma");
                Assert.Equal("Add", Link(add).Text);
                Assert.Equal("Incluir idioma", Link(add).ToolTipText);
            }
        }

        [Fact]
        public void LookUpEditKeepsItsValueUntilTheRowsArriveAndFollowsTheChoice() {
            using (var form = new Form()) {
                var lookUp = new LookUpEdit();
                lookUp.Properties.DisplayMember = "NmIdioma";
                lookUp.Properties.ValueMember = "IdIdioma";
                form.Controls.Add(lookUp);
                form.Show();
                var changes = new List<object>();
                lookUp.EditValueChanged += (s, e) => changes.Add(lookUp.EditValue);

                lookUp.EditValue = 5;
                lookUp.Properties.DataSource = new List<Language> {
                    new Language { IdIdioma = 3, NmIdioma = "English" },
                    new Language { IdIdioma = 5, NmIdioma = "Español" } };
                Assert.Equal("Español", lookUp.Text);

                lookUp.SelectedIndex = 0;
                Assert.Equal(3, lookUp.EditValue);
                Assert.Equal(new object[] { 5, 3 }, changes);

                var combo = new ComboBoxEdit();
                combo.Properties.Items.AddRange(new object[] { "1", "2" });
                combo.EditValue = "3";
                Assert.Equal(-1, combo.SelectedIndex);
                combo.Properties.Items.Add("3");
                Assert.Equal(2, combo.SelectedIndex);
                Assert.Equal("3", combo.SelectedItem);
            }
        }
    }
}
