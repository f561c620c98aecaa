using System.Collections.Generic;
using System.Linq;
using DevExpress.SolriNex.StructuralParser;
using Xunit;

namespace Tests.Analysis.StructuralParser {
    /// <summary>
    /// The resolver's services are static, so the tests that set them run one at a time.
    /// </summary>
    [CollectionDefinition("Analysis", DisableParallelization = true)]
    public class AnalysisCollection { }

    /// <summary>
    /// Builds small trees by hand, loads them as the host does and prints them on one line.
    /// </summary>
    static class Model {
        public static TypeReferenceExpression Int() { return new TypeReferenceExpression("int"); }
        public static ElementReferenceExpression Ref(string name) { return new ElementReferenceExpression(name); }
        public static PrimitiveExpression Value(object value) { return new PrimitiveExpression(value); }
        public static BinaryOperatorExpression Add(Expression left, Expression right) { return new BinaryOperatorExpression(left, BinaryOperatorType.Add, right); }
        public static Statement Increment(string name) {
            return new Statement { Expression = new UnaryOperatorExpression(Ref(name), UnaryOperatorType.Increment, true) };
        }
        public static MethodCall Call(string method, params Expression[] arguments) {
            MethodCall call = new MethodCall(new MethodReferenceExpression(method));
            foreach (Expression argument in arguments)
                call.AddArgument(argument);
            return call;
        }
        public static Method Method(string name, string[] parameters, params LanguageElement[] body) {
            Method method = new Method(name, Int());
            foreach (string parameter in parameters)
                method.AddParameter(new Param(parameter, Int()));
            foreach (LanguageElement statement in body)
                method.AddNode(statement);
            return method;
        }
        /// <summary>
        /// A solution of one project with one file holding the elements, laid out, with the
        /// Source Model's services registered.
        /// </summary>
        public static SourceFile Load(string fileName, params LanguageElement[] elements) {
            SolutionElement solution = new SolutionElement("Demo");
            ProjectElement project = new ProjectElement("Demo");
            solution.AddProject(project);
            SourceFile file = new SourceFile(fileName);
            project.AddFile(file);
            foreach (LanguageElement element in elements)
                file.AddNode(element);
            file.LayOut();
            ParserServices.SourceModelService = new SourceModelService(solution);
            ParserServices.SourceTreeResolver = new SourceTreeResolver();
            return file;
        }
        /// <summary>
        /// namespace Demo { class C { int rate; members } }
        /// </summary>
        public static Class LoadClass(params Member[] members) {
            Namespace demo = new Namespace("Demo");
            Class type = new Class("C");
            demo.AddNode(type);
            type.AddNode(new Field("rate", Int()));
            foreach (Member member in members)
                type.AddNode(member);
            Load("C.cs", demo);
            return type;
        }
        public static string Print(IElement element) {
            if (element is IMethodElement)
                return "(" + string.Join(", ", ((IMethodElement)element).Parameters.Cast<IElement>().Select(p => p.Name)) + ") { " + Body(element) + "}";
            if (element is IVariableDeclarationStatement) {
                IExpression value = ((IVariableDeclarationStatement)element).Expression;
                return "var " + element.Name + (value == null ? "" : " = " + Print(value)) + ";";
            }
            if (element is IAssignmentStatement)
                return Print(((IAssignmentStatement)element).LeftSide) + " = " + Print(((IAssignmentStatement)element).Expression) + ";";
            if (element is IMethodCallStatement || element is IMethodCallExpression)
                return Print(((IWithSource)element).Source) + "(" + string.Join(", ", ((BaseElement)element).Arguments.Cast<IElement>().Select(Print)) + ")" + (element is IStatement ? ";" : "");
            if (element is Return)
                return "return " + Print(((Return)element).Expression) + ";";
            if (element is Statement)
                return element is ParentingStatement ? "{ " + Body(element) + "}" : Print(((Statement)element).Expression) + ";";
            if (element is IBinaryOperatorExpression)
                return "(" + Print(((IBinaryOperatorExpression)element).LeftSide) + " + " + Print(((IBinaryOperatorExpression)element).RightSide) + ")";
            if (element is UnaryOperatorExpression)
                return Print(((UnaryOperatorExpression)element).Expression) + "++";
            IExpression source = element is IReferenceExpression ? ((IReferenceExpression)element).Source : null;
            return (source == null ? "" : Print(source) + ".") + element;
        }
        static string Body(IElement element) {
            return string.Concat(((BaseElement)element).Nodes.Where(n => n.Part == null).Select(n => Print(n) + " "));
        }
    }
}
