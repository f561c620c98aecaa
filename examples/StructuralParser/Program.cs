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
			method.AddNode(Call("Send", Ref("order")));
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
			method.AddNode(Call("Send", Ref("step")));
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
			calculator.AddNode(total);
			calculator.AddNode(clamp);
			calculator.AddNode(copy);
			calculator.AddNode(NewMethod("Send", "value"));
			file.LayOut();
			ParserServices.SourceModelService = new SourceModelService(solution);
			ParserServices.SourceTreeResolver = new SourceTreeResolver();

			Normalize("default rules", total, new DefaultNormalizationRulesProvider(), new CachingNormalizationResolverProvider());
			Normalize("block rules", clamp, new BlockNormalizationRulesProvider(), new BlockNormalizationResolverProvider());
			Normalize("consolidation rules", copy, new ConsolidationNormalizationRulesProvider(), new CachingNormalizationResolverProvider());
		}
	}
}
