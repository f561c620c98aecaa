using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web.UI.WebControls;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalFormatting;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Web;
using DevExpress.ExpressApp.Web.Editors.ASPx;
using DevExpress.ExpressApp.Web.SystemModule;
using DevExpress.ExpressApp.Web.Templates;
using Xunit;

namespace Tests.Xaf.ConditionalFormatting {
    public class Invoice {
        public int Number { get; set; }
        public decimal Total { get; set; }
        public bool Overdue { get; set; }
    }

    public class ConditionalFormattingTests {
        // The view's rules are listed from the highest priority down, so only sorting puts them right.
        const string Model = @"<Application><Views>
  <ListView Id='Invoice_ListView' ModelClass='Tests.Xaf.ConditionalFormatting.Invoice'>
    <ConditionalFormatting>
      <Rule Id='Overdue' Criteria='Overdue = True' Priority='5'><Target Name='BackColor' Color='Red' /></Rule>
      <Rule Id='Any' Criteria='Number &gt; 0' Priority='1'>
        <Target Name='BackColor' Color='Yellow' /><Target Name='ForeColor' Color='Blue' />
      </Rule>
    </ConditionalFormatting>
    <Columns>
      <Column Id='Number' PropertyName='Number' />
      <Column Id='Total' PropertyName='Total'><ConditionalFormatting>
        <Rule Id='Large' Criteria='Total &gt;= 1000' Priority='9'><Target Name='BackColor' Color='Green' /></Rule>
      </ConditionalFormatting></Column>
    </Columns>
  </ListView>
</Views></Application>";

        static WebApplication SetUp() {
            WebApplication application = new WebApplication { ModelDifferences = Model };
            application.Modules.Add(new SystemAspNetModule());
            application.Modules.Add(new ConditionalFormattingModule());
            application.BusinessClassAssemblies.Add(typeof(Invoice).Assembly);
            application.Setup();
            return application;
        }

        [Fact]
        public void ControllerColoursFittingRowsAndCellsByPriority() {
            WebApplication application = SetUp();
            Invoice[] invoices = { new Invoice { Number = 0, Total = 5000 }, new Invoice { Number = 1, Total = 2000, Overdue = true } };
            ListView view = application.CreateListView("Invoice_ListView", invoices);
            List<TableRow> rows = new List<TableRow>();
            view.ControlsCreated += (sender, e) => ((ASPxGridListEditor)view.Editor).Grid.HtmlRowPrepared += (s, args) => rows.Add(args.Row);
            WebWindowTemplate template = new WebWindowTemplate();
            application.CreateFrame(template).SetView(view);
            template.ProcessRequest();

            Assert.Equal(new[] { Color.Empty, Color.Empty, Color.Green }, new[] { rows[0].BackColor, rows[0].Cells[0].BackColor, rows[0].Cells[1].BackColor });
            Assert.Equal(new[] { Color.Red, Color.Red, Color.Green }, new[] { rows[1].BackColor, rows[1].Cells[0].BackColor, rows[1].Cells[1].BackColor });
            Assert.Equal(Color.Blue, rows[1].Cells[1].ForeColor);
            IModelConditionalFormattingTarget target = ((IModelConditionalFormatting)view.Model).ConditionalFormatting["Overdue"]["BackColor"];
            Assert.Equal(new[] { "BackColor", "ForeColor" }, target.TargetNames);
        }

        [Fact]
        public void HigherPriorityRulesWinEachTargetAndLowerOnesFillTheRest() {
            ListView view = SetUp().CreateListView("Invoice_ListView", new Invoice[0]);
            FormattingRuleManager manager = new FormattingRuleManager(view);
            ColorSet overdue = manager.GetColorSet(new Invoice { Number = 1, Overdue = true });
            Assert.Equal(Color.Red, overdue.GetTargetColor(ColorHighlightingTarget.BackColor));
            Assert.Equal(Color.Blue, overdue.GetTargetColor(ColorHighlightingTarget.ForeColor));
            Assert.Equal(Color.Yellow, manager.GetColorSet(new Invoice { Number = 1, Total = 1000 }).GetTargetColor(ColorHighlightingTarget.BackColor));
            Assert.Equal(Color.Green, manager.GetColorSet(new Invoice { Number = 1, Total = 1000, Overdue = true }, "Total").GetTargetColor(ColorHighlightingTarget.BackColor));
            Assert.True(manager.GetColorSet(new Invoice()).IsEmpty);
        }

        [Theory]
        [InlineData("0x00ff00", 255, 0, 255, 0)]
        [InlineData("#80000080", 128, 0, 0, 128)]
        [InlineData("Navy", 255, 0, 0, 128)]
        public void ParseColorReadsHexAndNames(string text, int alpha, int red, int green, int blue) {
            Assert.Equal(Color.FromArgb(alpha, red, green, blue).ToArgb(), FormattingRule.ParseColor(text).ToArgb());
        }
    }
}
