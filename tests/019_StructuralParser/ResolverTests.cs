using System.Collections.Generic;
using System.Linq;
using DevExpress.SolriNex.StructuralParser;
using DevExpress.SolriNex.StructuralParser.CodeAnalysis;
using Xunit;
using static Tests.Analysis.StructuralParser.Model;

namespace Tests.Analysis.StructuralParser {
    [Collection("Analysis")]
    public class ResolverTests {
        static SourceTreeResolver Resolver { get { return (SourceTreeResolver)ParserServices.SourceTreeResolver; } }

        [Fact]
        public void ExpressionTypesOverloadsAndBaseTypesResolveAgainstTheCoreLibrary() {
            Method sendNumber = Method("Send", new[] { "value" });
            Method sendText = new Method("Send", Int());
            sendText.AddParameter(new Param("value", new TypeReferenceExpression("string")));
            MethodCall number = Call("Send", Value(1)), text = Call("Send", Value("x"));
            BinaryOperatorExpression sum = Add(Ref("rate"), Value(2)), wide = Add(Ref("rate"), Ref("m")), joined = Add(Ref("rate"), Ref("label"));
            BinaryOperatorExpression product = new BinaryOperatorExpression(Ref("rate"), BinaryOperatorType.Multiply, Ref("d"));
            BinaryOperatorExpression same = new BinaryOperatorExpression(Value("a"), BinaryOperatorType.Equality, Value("b"));
            Class type = LoadClass(new Field("m", new TypeReferenceExpression("long")), new Field("d", new TypeReferenceExpression("double")), new Field("label", new TypeReferenceExpression("string")),
                sendText, sendNumber, Method("M", new string[0], text, number, new Return(sum), new Return(wide), new Return(product), new Return(joined), new Return(same)));
            Assert.Equal(new[] { "System.Int32", "System.Int64", "System.Double", "System.String", "System.Boolean" }, new[] { sum, wide, product, joined, same }.Select(e => Resolver.ResolveExpression(e).FullName));
            Assert.Same(sendNumber, Resolver.GetDeclaration(number));
            Assert.Same(sendText, Resolver.GetDeclaration(text));
            Assert.Equal(new[] { "System.Object" }, Resolver.ResolveAllBaseTypes(type).Select(t => t.FullName));
        }
        /// <summary>
        /// "!x" as a parser gives it: a unary expression that the resolver resolves by its own overload.
        /// </summary>
        class LogicalInversion : UnaryOperatorExpression, ILogicalInversionExpression {
            public LogicalInversion(Expression operand) : base(operand, UnaryOperatorType.None, false) { }
            public override IElement Resolve(ISourceTreeResolver resolver) { return ((SourceTreeResolver)resolver).Resolve(this); }
        }
        [Fact]
        public void ALogicalInversionResolvesThroughItsOperand() {
            LogicalInversion inversion = new LogicalInversion(Ref("on"));
            LoadClass(new Field("on", new TypeReferenceExpression("bool")), Method("M", new string[0], new Return(inversion)));
            Assert.Equal("System.Boolean", Resolver.ResolveExpression(inversion).FullName);
        }
        [Fact]
        public void ALocalIsFoundThroughNestedScopesButNotFromASiblingBlock() {
            // M(x) { var a = 1; { var b = a; { var c = b + x; } } { Send(b); } }
            ElementReferenceExpression b = Ref("b"), x = Ref("x"), outside = Ref("b");
            ParentingStatement middle = new ParentingStatement(), inner = new ParentingStatement(), sibling = new ParentingStatement();
            middle.AddNode(new InitializedVariable("b", Int(), Ref("a")));
            middle.AddNode(inner);
            inner.AddNode(new InitializedVariable("c", Int(), Add(b, x)));
            sibling.AddNode(Call("Send", outside));
            Method method = Method("M", new[] { "x" }, new InitializedVariable("a", Int(), Value(1)), middle, sibling);
            LoadClass(method);
            Assert.Same(middle.Nodes[0], Resolver.FindLocalDeclaration(b));
            Assert.Same(method.Parameters[0], Resolver.FindFirstDeclaration(x));
            Assert.Null(Resolver.FindLocalDeclaration(outside));
            // Within a resolve session the locals of the method come from its local declaration cache.
            Resolver.BeginResolve();
            try {
                Assert.Same(middle.Nodes[0], Resolver.FindLocalDeclaration(b));
                Assert.Null(Resolver.FindLocalDeclaration(outside));
            }
            finally {
                Resolver.EndResolve();
            }
        }
        [Fact]
        public void AXamlPrefixMapsToItsClrNamespaceOrToTheNamespacesAnXmlnsDefinitionNames() {
            AttributeElement definition = new AttributeElement("XmlnsDefinition");
            definition.AddArgument(Value("http://demo/controls"));
            definition.AddArgument(Value("Demo.Controls"));
            Namespace demo = new Namespace("Demo"), controls = new Namespace("Controls");
            demo.AddNode(controls);
            Class gauge = new Class("Gauge");
            controls.AddNode(gauge);
            SourceFile code = Load("Controls.cs", definition, demo);
            HtmlElement window = new HtmlElement("Window"), byClr = new HtmlElement("local:Gauge"), byUri = new HtmlElement("ctl:Gauge"), unmapped = new HtmlElement("other:Gauge");
            window.AddNode(new HtmlAttribute("xmlns:local", "clr-namespace:Demo.Controls;assembly=Demo"));
            window.AddNode(new HtmlAttribute("xmlns:ctl", "http://demo/controls"));
            window.AddNode(byClr);
            window.AddNode(byUri);
            window.AddNode(unmapped);
            SourceFile xaml = new SourceFile("Main.xaml");
            xaml.AddNode(window);
            ((ProjectElement)code.Project).AddFile(xaml);
            xaml.LayOut();
            Assert.Same(gauge, Resolver.FindTypeOrNamespace(byClr));
            Assert.Same(gauge, Resolver.FindTypeOrNamespace(byUri));
            Assert.Null(Resolver.FindTypeOrNamespace(unmapped));
        }
        [Fact]
        public void AUsingDirectiveImportsTheTypesOfItsNamespace() {
            Namespace demo = new Namespace("Demo"), controls = new Namespace("Controls");
            demo.AddNode(controls);
            Class gauge = new Class("Gauge"), panel = new Class("Panel");
            controls.AddNode(gauge);
            Load("Panel.cs", demo, new NamespaceReference(new ElementReferenceExpression("Controls") { Source = Ref("Demo") }), panel);
            Assert.Same(gauge, new UsingDeclarationResolver { ResolveUsingNamespace = true }.Resolve(panel, null, "Gauge"));
            Assert.Null(new UsingDeclarationResolver().Resolve(panel, null, "Gauge"));
        }
        [Fact]
        public void ACascadeFromAnInterfaceMemberReachesItsImplementationsAndOverrides() {
            Interface control = new Interface("IControl");
            Method draw = Method("Draw", new string[0]);
            control.AddNode(draw);
            Class button = new Class("Button"), toggle = new Class("Toggle"), other = new Class("Other");
            button.AddSecondaryAncestor(new TypeReferenceExpression("IControl"));
            button.AddNode(new Method("Draw", Int()) { IsVirtual = true });
            toggle.PrimaryAncestor = new TypeReferenceExpression("Button");
            toggle.AddNode(new Method("Draw", Int()) { IsOverride = true });
            other.AddNode(new Method("Draw", Int()));
            Load("Controls.cs", control, button, toggle, other);
            Assert.Equal(new[] { "IControl.Draw", "Button.Draw", "Toggle.Draw" },
                new CascadeMemberSearcher().FindMembers(draw).Select(m => m.Parent.Name + "." + m.Name));
        }
        [Fact]
        public void AMemberDependsOnTheMembersOfItsTypeItReferences() {
            Method send = Method("Send", new[] { "value" });
            Method total = Method("Total", new[] { "a" }, Call("Send", Add(Ref("a"), Ref("rate"))));
            LoadClass(total, send);
            List<string> namespaces;
            Assert.Equal(new[] { "Send", "rate" }, DependencyResolver.GetReferencedMembers(total, out namespaces).Select(m => m.Name).OrderBy(n => n, System.StringComparer.Ordinal));
            Assert.Equal(new[] { "System", "Demo" }, namespaces);
            DependencyResolver.ClearCache();
        }
    }
}
