using System.Collections.Generic;
using System.Text;
using DevExpress.SolriNex.StructuralParser;

namespace StructuralParserExample {
	/// <summary>
	/// Writes a hand-built tree as C#, the host's view of it.
	/// </summary>
	static class Printer {
		public static string Print(IElement element) {
			StringBuilder text = new StringBuilder();
			Print(element, 0, text);
			return text.ToString();
		}
		static void Line(StringBuilder text, int indent, string line) {
			text.Append(new string(' ', indent * 2)).AppendLine(line);
		}
		static void Block(IElement element, int indent, StringBuilder text) {
			foreach (BaseElement node in ((BaseElement)element).Nodes)
				if (node.Part == null)
					Print(node, indent, text);
		}
		static void Print(IElement element, int indent, StringBuilder text) {
			if (element is INamespaceElement) {
				Line(text, indent, "namespace " + element.Name + " {");
				Block(element, indent + 1, text);
				Line(text, indent, "}");
			}
			else if (element is ITypeElement) {
				Line(text, indent, "class " + element.Name + " {");
				Block(element, indent + 1, text);
				Line(text, indent, "}");
			}
			else if (element is IMethodElement) {
				IMethodElement method = (IMethodElement)element;
				List<string> parameters = new List<string>();
				foreach (IParameterElement parameter in method.Parameters)
					parameters.Add(parameter.Type.Name + " " + parameter.Name);
				Line(text, indent, ((BaseElement)method).Type.Name + " " + method.Name + "(" + string.Join(", ", parameters) + ") {");
				Block(element, indent + 1, text);
				Line(text, indent, "}");
			}
			else if (element is IBaseVariable) {
				IBaseVariable variable = (IBaseVariable)element;
				IVariableDeclarationStatement local = element as IVariableDeclarationStatement;
				string value = local != null && local.Expression != null ? " = " + Expression(local.Expression) : string.Empty;
				Line(text, indent, variable.Type.Name + " " + variable.Name + value + ";");
			}
			else if (element is IAssignmentStatement)
				Line(text, indent, Expression(((IAssignmentStatement)element).LeftSide) + " = " + Expression(((IAssignmentStatement)element).Expression) + ";");
			else if (element is IMethodCallStatement)
				Line(text, indent, Call((IWithSource)element, ((IMethodCallStatement)element).Arguments) + ";");
			else if (element is Return)
				Line(text, indent, "return " + Expression(((Return)element).Expression) + ";");
			else if (element is Statement && ((Statement)element).Expression != null)
				Line(text, indent, Expression(((Statement)element).Expression) + ";");
			else
				Block(element, indent, text);
		}
		static string Call(IWithSource call, IExpressionCollection arguments) {
			List<string> list = new List<string>();
			foreach (IExpression argument in arguments)
				list.Add(Expression(argument));
			return Expression(call.Source) + "(" + string.Join(", ", list) + ")";
		}
		static string Call(IObjectCreationExpression creation) {
			List<string> list = new List<string>();
			foreach (IExpression argument in creation.Arguments)
				list.Add(Expression(argument));
			return creation.ObjectType.Name + "(" + string.Join(", ", list) + ")";
		}
		static readonly Dictionary<BinaryOperatorType, string> Operators = new Dictionary<BinaryOperatorType, string> {
			{ BinaryOperatorType.Add, "+" }, { BinaryOperatorType.Subtract, "-" }, { BinaryOperatorType.Multiply, "*" },
			{ BinaryOperatorType.Divide, "/" }
		};
		static string Expression(IExpression expression) {
			if (expression is IBinaryOperatorExpression) {
				IBinaryOperatorExpression binary = (IBinaryOperatorExpression)expression;
				return "(" + Expression(binary.LeftSide) + " " + Operators[binary.BinaryOperator] + " " + Expression(binary.RightSide) + ")";
			}
			if (expression is UnaryOperatorExpression) {
				UnaryOperatorExpression unary = (UnaryOperatorExpression)expression;
				string op = unary.UnaryOperator == UnaryOperatorType.Increment ? "++" : "--";
				return unary.IsPostfix ? Expression(unary.Expression) + op : op + Expression(unary.Expression);
			}
			if (expression is IObjectCreationExpression)
				return "new " + Call((IObjectCreationExpression)expression);
			if (expression is IMethodCallExpression)
				return Call((IWithSource)expression, ((IMethodCallExpression)expression).Arguments);
			if (expression is IReferenceExpression && ((IReferenceExpression)expression).Source != null)
				return Expression(((IReferenceExpression)expression).Source) + "." + expression.Name;
			return expression.ToString();
		}
	}
}
