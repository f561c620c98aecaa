using System;
using System.IO;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalFormatting;
using DevExpress.ExpressApp.Web;
using DevExpress.ExpressApp.Web.SystemModule;
using DevExpress.ExpressApp.Web.Templates;

// Does the application's part for the conditional formatting module: a web application with the
// module, its business classes and its model (Model.xafml, which holds the formatting rules),
// showing the orders' list view; prints the page's HTML, with the colours each row and cell got.
//   mono ConditionalFormattingExample.exe
namespace ConditionalFormattingExample {
    class Program {
        static int Main() {
            WebApplication application = new WebApplication();
            application.Modules.Add(new SystemAspNetModule());
            application.Modules.Add(new ConditionalFormattingModule());
            application.BusinessClassAssemblies.Add(typeof(Order).Assembly);
            application.ModelDifferences = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Model.xafml"));
            application.Setup();

            Customer customer = new Customer { Name = "Example Ltd." };
            Order[] orders = {
                new Order { Number = 1, Customer = customer, Status = OrderStatus.Open, Total = 250m },
                new Order { Number = 2, Customer = customer, Status = OrderStatus.Late, Total = 80m },
                new Order { Number = 3, Customer = customer, Status = OrderStatus.Late, Total = 1200m },
                new Order { Number = 4, Customer = customer, Status = OrderStatus.Closed, Total = 5000m },
                new Order { Number = 5, Status = OrderStatus.Open, Total = 10m },
            };
            WebWindowTemplate template = new WebWindowTemplate();
            application.CreateFrame(template).SetView(application.CreateListView("Order_ListView", orders));
            Console.WriteLine(template.ProcessRequest());
            return 0;
        }
    }

    public enum OrderStatus { Open, Late, Closed }

    public class Order {
        public int Number { get; set; }
        public Customer Customer { get; set; }
        public OrderStatus Status { get; set; }
        public decimal Total { get; set; }
    }

    [System.ComponentModel.DefaultProperty("Name")]
    public class Customer {
        public string Name { get; set; }
    }
}
