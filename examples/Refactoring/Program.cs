using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.SolriNex.Core;
using DevExpress.SolriNex.StructuralParser;
using DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization;
using DevExpress.ZenmeRix.Platform;

namespace RefactoringExample {
	/// <summary>
	/// The plug-in author's part: a refactoring that qualifies the references a method makes to
	/// members of its class with 'this'. It is available while the method has such a reference.
	/// </summary>
	class QualifyMembersProvider : RefactoringProviderBase {
		class Rules : NormalizationRulesProvider {
			public override IEnumerable<INormalizationRule> Get() {
				yield return new QualificationNormalizationRule();
			}
		}
		readonly Method _Method;
		public QualifyMembersProvider(Method method) {
			_Method = method;
		}
		bool HasUnqualifiedMemberReference() {
			SourceTreeResolver resolver = new SourceTreeResolver();
			foreach (IElement reference in ElementCollector.Collect(_Method, new ElementTypeFilter(typeof(IElementReferenceExpression)))) {
				IElement declaration = resolver.FindFirstDeclaration((IExpression)reference);
				if (((IWithSource)reference).Source == null && declaration != null && declaration.Parent == _Method.Parent)
					return true;
			}
			return false;
		}
		public override RefactoringAvailability GetAvailability() {
			return HasUnqualifiedMemberReference() ? RefactoringAvailability.Available : RefactoringAvailability.NotAvailable;
		}
		public override void Execute() {
			new SourceTreeNormalizer(new Rules(), new CachingNormalizationResolverProvider()).Normalize(_Method);
		}
		public override void Cancel() { }
		public override void ShowRefactoringPreview(Rectangle menuRect) { }
		public override void ShowRefactoringPreview(Rectangle menuRect, out Rectangle[] previewRectangles, out HintSurface hintLegend) {
			previewRectangles = new Rectangle[0];
			hintLegend = null;
		}
		public override void HideRefactoringPreview(Rectangle menuRect) { }
	}

	/// <summary>
	/// Does the IDE host's part: loads a hand-built class (there is no parser), activates the
	/// provider, asks each active provider whether it is available and applies it.
	/// </summary>
	static class Program {
		static string Print(Method method) {
			List<string> lines = new List<string>();
			foreach (IElement element in ElementCollector.Collect(method, new ElementTypeFilter(typeof(IElementReferenceExpression)))) {
				IExpression source = ((IWithSource)element).Source;
				lines.Add((source == null ? string.Empty : source + ".") + element.Name);
			}
			return method.Name + " reads " + string.Join(", ", lines);
		}
		static void Main() {
			SolutionElement solution = new SolutionElement("Demo");
			ProjectElement project = new ProjectElement("Demo");
			solution.AddProject(project);
			SourceFile file = new SourceFile("Counter.cs");
			project.AddFile(file);
			Class counter = new Class("Counter");
			file.AddNode(counter);
			counter.AddNode(new Field("count", new TypeReferenceExpression("int")));
			counter.AddNode(new Field("step", new TypeReferenceExpression("int")));
			// void Next() { count = count + step; }
			Method next = new Method("Next", new TypeReferenceExpression("void"));
			next.AddNode(new Assignment(new ElementReferenceExpression("count"),
				new BinaryOperatorExpression(new ElementReferenceExpression("count"), BinaryOperatorType.Add, new ElementReferenceExpression("step"))));
			counter.AddNode(next);
			file.LayOut();
			ParserServices.SourceModelService = new SourceModelService(solution);
			ParserServices.SourceTreeResolver = new SourceTreeResolver();

			QualifyMembersProvider provider = new QualifyMembersProvider(next);
			provider.Activate();
			Console.WriteLine(Print(next));
			foreach (ProviderBase active in SolriNex.Refactoring.Providers) {
				RefactoringProviderBase refactoring = (RefactoringProviderBase)active;
				Console.WriteLine(refactoring.GetType().Name + ": " + refactoring.GetAvailability());
				if (refactoring.IsAvailable && refactoring.GetExclusiveAvailabilityBehavior() == ExclusiveAvailabilityBehavior.ApplyProvider)
					refactoring.Execute();
			}
			Console.WriteLine(Print(next));
			Console.WriteLine(provider.GetType().Name + ": " + provider.GetAvailability());
			provider.Deactivate();
			Console.WriteLine("active providers: " + SolriNex.Refactoring.Providers.Count);
		}
	}
}
