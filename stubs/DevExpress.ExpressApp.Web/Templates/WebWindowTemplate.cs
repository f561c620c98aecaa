// Stands in for the application framework's web window template and the page that holds it: each
// request makes a new page around the template, with the view's controls created anew, and runs
// ASP.NET's page life cycle (init, load, PreRender, render) over it, giving the page's HTML.
using System.IO;
using System.Web;
using System.Web.UI;
using DevExpress.ExpressApp.Templates;

namespace DevExpress.ExpressApp.Web.Templates {
    public class WebWindowTemplate : Control, IFrameTemplate {
        View view;

        public void SetView(View view) {
            this.view = view;
        }
        public string ProcessRequest() {
            Controls.Clear();
            if(view != null)
                Controls.Add((Control)view.CreateControls());
            StringWriter writer = new StringWriter();
            HttpContext context = new HttpContext(new HttpRequest("Default.aspx", "http://localhost/Default.aspx", ""), new HttpResponse(writer));
            ((IHttpHandler)new TemplatePage(this)).ProcessRequest(context);
            context.Response.Flush();
            Parent.Controls.Remove(this);
            return writer.ToString();
        }
        class TemplatePage : Page {
            readonly WebWindowTemplate template;

            public TemplatePage(WebWindowTemplate template) {
                this.template = template;
            }
            protected override void FrameworkInitialize() {
                base.FrameworkInitialize();
                Controls.Add(template);
            }
            /// <summary>
            /// The page has no form tag; its editors render without one.
            /// </summary>
            public override void VerifyRenderingInServerForm(Control control) {
            }
        }
    }
}
