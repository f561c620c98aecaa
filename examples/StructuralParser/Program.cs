using System;
using DevExpress.SolriNex.StructuralParser;
using DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization;

namespace StructuralParserExample {
	/// <summary>
	/// Does the host's part for the structural parser: builds a small solution by hand (there is no
	/// parser), registers the Source Model's services, then normalizes methods with the default,
	/// block and consolidation rule sets, printing each before and after, and resolves a local in
	/// nested scopes and a XAML tag through its namespace prefix.
	/// </summary>
	static class Program {
		static TypeReferenceExpression Int() { return new TypeReferenceExpression("int"); }
		static ElementReferenceExpression Ref(string name) { return new ElementReferenceExpression(name); }
		static BinaryOperatorExpression Op(Expression left, BinaryOperatorType op, Expression right) { return new BinaryOperatorExpression(left, op, right); }
		static Method NewMethod(string name, params string[] parameters) {
			Method method = new Method(name, Int());
			foreach (string parameter in parameters)
				method.AddParameter(new Param(parameter, Int()));
			return method;
		}
		static ObjectCreationExpression New(string type, Expression argument) {
			ObjectCreationExpression result = new ObjectCreationExpression(new TypeReferenceExpression(type));
			result.AddArgument(argument);
			return result;
		}
		static MethodCall Call(string method, Expression argument) {
			MethodCall result = new MethodCall(new MethodReferenceExpression(method));
			result.AddArgument(argument);
			return result;
		}
		/// <summary>
		/// int Total(int price, int count) { Order order; int total; int subtotal = price * count;
		/// int unused = 1; total = subtotal + rate; order = new Order(total); Send(order);
		/// return total; }
		/// </summary>
		static Method BuildTotal() {
			Method method = NewMethod("Total", "price", "count");
			method.AddNode(new Variable("order", new TypeReferenceExpression("Order")));
			method.AddNode(new Variable("total", Int()));
			method.AddNode(new InitializedVariable("subtotal", Int(), Op(Ref("price"), BinaryOperatorType.Multiply, Ref("count"))));
			method.AddNode(new InitializedVariable("unused", Int(), new PrimitiveExpression(1)));
			method.AddNode(new Assignment(Ref("total"), Op(Ref("subtotal"), BinaryOperatorType.Add, Ref("rate"))));
			method.AddNode(new Assignment(Ref("order"), New("Order", Ref("total"))));
			SendOrder = Call("Send", Ref("order"));
			method.AddNode(SendOrder);
			method.AddNode(new Return(Ref("total")));
			return method;
		}
		/// <summary>
		/// int Clamp(int value) { int value = 0; int step = value; value++; Send(step); return step; }
		/// The local value shadows the parameter, and step is read after value changes.
		/// </summary>
		static Method BuildClamp() {
			Method method = NewMethod("Clamp", "value");
			method.AddNode(new InitializedVariable("value", Int(), new PrimitiveExpression(0)));
			method.AddNode(new InitializedVariable("step", Int(), Ref("value")));
			Statement increment = new Statement();
			increment.Expression = new UnaryOperatorExpression(Ref("value"), UnaryOperatorType.Increment, true);
			method.AddNode(increment);
			SendStep = Call("Send", Ref("step"));
			method.AddNode(SendStep);
			method.AddNode(new Return(Ref("step")));
			return method;
		}
		static void Normalize(string title, Method method, NormalizationRulesProvider rules, INormalizationResolverProvider resolver) {
			Console.WriteLine("== " + title);
			Console.Write(Printer.Print(method));
			Console.WriteLine("-- normalized:");
			IElement result = new SourceTreeNormalizer(rules, resolver).Normalize(method);
			Console.Write(Printer.Print(result));
		}
		/// <summary>
		/// void Scopes(int x) { int a = 1; { int b = a; { int c = b + x; } } }
		/// </summary>
		static BinaryOperatorExpression Sum;
		static MethodCall SendOrder, SendStep;
		static Method BuildScopes() {
			Method method = NewMethod("Scopes", "x");
			method.AddNode(new InitializedVariable("a", Int(), new PrimitiveExpression(1)));
			ParentingStatement middle = new ParentingStatement();
			method.AddNode(middle);
			middle.AddNode(new InitializedVariable("b", Int(), Ref("a")));
			ParentingStatement inner = new ParentingStatement();
			middle.AddNode(inner);
			Sum = Op(Ref("b"), BinaryOperatorType.Add, Ref("x"));
			inner.AddNode(new InitializedVariable("c", Int(), Sum));
			return method;
		}
		static string Describe(IElement element) {
			return element == null ? "(none)" : element.ElementType + " " + element.FullName + (element.Parent == null ? string.Empty : " in " + element.Parent.ElementType + " " + element.Parent.Name).TrimEnd();
		}
		static void Dump(LanguageElement element, int indent) {
			Console.WriteLine(new string(' ', indent * 2) + element + " (" + element.ElementType + ", image " + element.GetImageIndex() + ", complexity " + element.MaintenanceComplexity + ")");
			foreach (BaseElement node in element.Nodes)
				Dump((LanguageElement)node, indent + 1);
		}
		static void Main() {
			SolutionElement solution = new SolutionElement("Demo");
			ProjectElement project = new ProjectElement("Demo");
			solution.AddProject(project);
			SourceFile file = new SourceFile("Calculator.cs");
			project.AddFile(file);
			Namespace ns = new Namespace("Demo");
			file.AddNode(ns);
			Class calculator = new Class("Calculator");
			ns.AddNode(calculator);
			calculator.AddNode(new Field("rate", Int()));
			Method total = BuildTotal(), clamp = BuildClamp(), copy = BuildTotal();
			copy.Name = "TotalCopy";
			calculator.AddNode(total);
			calculator.AddNode(clamp);
			calculator.AddNode(copy);
			ns.AddNode(new Class("Order"));
			calculator.AddNode(NewMethod("Send", "value"));
			Method sendOrder = new Method("Send", Int());
			sendOrder.AddParameter(new Param("order", new TypeReferenceExpression("Order")));
			calculator.AddNode(sendOrder);
			Method scopes = BuildScopes();
			calculator.AddNode(scopes);
			// A second file: controls in their own namespace, mapped to an XML namespace.
			SourceFile controls = new SourceFile("Controls.cs");
			project.AddFile(controls);
			AttributeElement xmlns = new AttributeElement("XmlnsDefinition");
			xmlns.AddArgument(new PrimitiveExpression("http://demo/controls"));
			xmlns.AddArgument(new PrimitiveExpression("Demo.Controls"));
			controls.AddNode(xmlns);
			Namespace controlsNamespace = new Namespace("Demo");
			controls.AddNode(controlsNamespace);
			Namespace controlsInner = new Namespace("Controls");
			controlsNamespace.AddNode(controlsInner);
			controlsInner.AddNode(new Class("Gauge"));
			controlsInner.AddNode(new Class("Dial"));
			// An interface, a class that implements it and one derived from that.
			Interface control = new Interface("IControl");
			Method draw = NewMethod("Draw");
			control.AddNode(draw);
			controlsInner.AddNode(control);
			Class button = new Class("Button");
			button.AddSecondaryAncestor(new TypeReferenceExpression("IControl"));
			button.AddNode(new Method("Draw", Int()) { IsVirtual = true });
			controlsInner.AddNode(button);
			Class toggle = new Class("Toggle");
			toggle.PrimaryAncestor = new TypeReferenceExpression("Button");
			toggle.AddNode(new Method("Draw", Int()) { IsOverride = true });
			controlsInner.AddNode(toggle);
			// A XAML file using them through a clr-namespace prefix and an XML namespace prefix.
			SourceFile xaml = new SourceFile("MainWindow.xaml");
			project.AddFile(xaml);
			HtmlElement window = new HtmlElement("Window");
			xaml.AddNode(window);
			window.AddNode(new HtmlAttribute("xmlns:local", "clr-namespace:Demo.Controls"));
			window.AddNode(new HtmlAttribute("xmlns:ctl", "http://demo/controls"));
			HtmlElement gauge = new HtmlElement("local:Gauge"), dial = new HtmlElement("ctl:Dial");
			window.AddNode(gauge);
			window.AddNode(dial);
			// A file that imports Demo.Controls with a using directive.
			SourceFile panel = new SourceFile("Panel.cs");
			project.AddFile(panel);
			panel.AddNode(new NamespaceReference(new ElementReferenceExpression("Controls") { Source = Ref("Demo") }));
			Class panelClass = new Class("Panel");
			panel.AddNode(panelClass);
			ElementReferenceExpression gaugeReference = Ref("Gauge");
			panelClass.AddNode(new Field("main", new TypeReferenceExpression("Gauge")));
			foreach (SourceFile each in new SourceFile[] { file, controls, xaml, panel })
				each.LayOut();
			ParserServices.SourceModelService = new SourceModelService(solution);
			ParserServices.SourceTreeResolver = new SourceTreeResolver();

			Normalize("default rules", total, new DefaultNormalizationRulesProvider(), new CachingNormalizationResolverProvider());
			Normalize("block rules", clamp, new BlockNormalizationRulesProvider(), new BlockNormalizationResolverProvider());
			Normalize("consolidation rules", copy, new ConsolidationNormalizationRulesProvider(), new CachingNormalizationResolverProvider());

			Console.WriteLine("== statement nodes: unsafe { unchecked { RemoveHandler Clicked, AddressOf OnClick } }, and a clone");
			UnsafeStatement unsafeBlock = new UnsafeStatement();
			Unchecked uncheckedBlock = new Unchecked();
			unsafeBlock.AddNode(uncheckedBlock);
			uncheckedBlock.AddNode(new RemoveHandler(Ref("Clicked"), Ref("OnClick")));
			LanguageElement clone = (LanguageElement)unsafeBlock.Clone();
			Dump(unsafeBlock, 0);
			Dump(clone, 0);
			Console.WriteLine("the clone shares no node: " + (clone.Nodes[0] != unsafeBlock.Nodes[0]));

			SourceTreeResolver resolver = (SourceTreeResolver)ParserServices.SourceTreeResolver;
			Console.WriteLine("== expression types and overloads");
			Console.WriteLine("the type of b + x is " + Describe(resolver.ResolveExpression(Sum)));
			foreach (MethodCall call in new[] { SendOrder, SendStep }) {
				IMethodElement send = (IMethodElement)resolver.GetDeclaration(call);
				Console.WriteLine(Printer.Print(call).Trim() + " calls Send(" + send.Parameters[0].Type.Name + " " + send.Parameters[0].Name + ")");
			}
			Console.WriteLine("== locals in nested scopes");
			Console.WriteLine("b + x: b is " + Describe(resolver.FindLocalDeclaration(Sum.LeftSide)) + ", x is " + Describe(resolver.FindFirstDeclaration(Sum.RightSide)));
			Console.WriteLine("== XAML tags through their namespace prefixes");
			Console.WriteLine("local:Gauge is " + Describe(resolver.FindTypeOrNamespace(gauge)));
			Console.WriteLine("ctl:Dial is " + Describe(resolver.FindTypeOrNamespace(dial)));
			Console.WriteLine("== using directives");
			Console.WriteLine("Gauge in Panel.cs is " + Describe(new UsingDeclarationResolver { ResolveUsingNamespace = true }.Resolve(panelClass, null, "Gauge")));
			Console.WriteLine("== members that a rename of IControl.Draw cascades to");
			foreach (IMemberElement member in new CascadeMemberSearcher().FindMembers(draw))
				Console.WriteLine(Describe(member));
			Console.WriteLine("== dependencies");
			System.Collections.Generic.List<string> namespaces;
			foreach (IElement member in DevExpress.SolriNex.StructuralParser.CodeAnalysis.DependencyResolver.GetReferencedMembers(total, out namespaces))
				Console.WriteLine("referenced by Total: " + Describe(member));
			foreach (IElement member in DevExpress.SolriNex.StructuralParser.CodeAnalysis.DependencyResolver.GetDependentMembers((IMemberElement)calculator.Nodes[0], out namespaces))
				Console.WriteLine("dependent on rate: " + Describe(member));
		}
	}
}
