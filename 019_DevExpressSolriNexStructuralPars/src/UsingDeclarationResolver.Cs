using System;
using DevExpress.SolriNex.Common;
using DevExpress.SolriNex.StructuralParser;

namespace DevExpress.SolriNex.StructuralParser {
	/// <summary>
	/// <c>UsingDeclarationResolver</c> &#8212; 
	/// implements a using clause resolver
 	/// </summary>
	public class UsingDeclarationResolver {
		private ISourceTreeResolver _Resolver = null;
		private bool _ResolveUsingNamespace;
		/// <summary>
		/// <c>UsingDeclarationResolver</c> &#8212; 
		/// Constructor
		/// </summary>
		public UsingDeclarationResolver() {
			ResolveUsingNamespace = false;
		}
		private IElement ResolveAliasUsingDeclaration(INamespaceReference reference, IElement expression, string name, bool caseSensitive) {
			if (reference == null)
				return null;
			if (String.Compare(((IElement)reference).Name, name, !caseSensitive) != 0)
				return null;
			return Resolver.ResolveExpression(reference.Expression);
		}

		private void CompleteElement(IElement element)
		{
			if (element == null) return;
			IAssemblyModel AssemblyModel = element.AssemblyModel;
			if (AssemblyModel != null) AssemblyModel.CompleteElementIfNeeded(element);
		}
		private IElement ResolveUsingDeclaration(INamespaceReference reference, IElement expression, string name, bool caseSensitive) {
			if (reference == null)
				return null;
			if (reference.IsAlias)
				return ResolveAliasUsingDeclaration(reference, expression, name, caseSensitive);
			IExpression referenceExpression = reference.Expression;
			if (referenceExpression == null)
				return null;
			IWithSource withSourceSomething = referenceExpression as IWithSource;
			if ((withSourceSomething != null) && (String.Compare(((IElement)referenceExpression).Name, name, !caseSensitive) == 0))
				referenceExpression = withSourceSomething.Source;
			else
				if (!ResolveUsingNamespace)
					return null;
			IElement sourceElement = Resolver.ResolveExpression(referenceExpression);
			if (sourceElement == null)
				return null;
			IElement result = FindElementInContext(sourceElement, name, caseSensitive);

			CompleteElement(result);
			if (result != null)
				return result;
			return null;
		}
		private IElement FindElementInContext(IElement context, string name, bool caseSensitive) {
			if (context == null)
				return null;
			IElementCollection elements = context.Children;
			return elements.FindElementByFullName(name, caseSensitive);
		}
		private IElement FindInUsingDeclaration(IElement start, IElement expression, string name, bool caseSensitive) {
			IElementFilter[] filters = {ElementFilters.Method, ElementFilters.Property, ElementFilters.Type, ElementFilters.Namespace};
			ComplexOrFilter stopFilter = new ComplexOrFilter(filters);
			return FindInUsingDeclaration(start, expression, name, caseSensitive, stopFilter);
		}
		private IElement FindInUsingDeclaration(IElement start, IElement expression, string name, bool caseSensitive, IElementFilter stopFilter) {
			UsingDeclarationFilter filter = new UsingDeclarationFilter();
			UpwardTreeEnumerator ut = new UpwardTreeEnumerator(start, filter);
			while (ut.MoveNext()) {
				IElement current = ut.Current;
				if ((stopFilter != null) && (stopFilter.Apply(current)))
					break;
				IElement result = ResolveUsing(current, expression, name, caseSensitive);
				if (result != null)
					return result;
			}
			return null;
		}
		private IElement FindInFileLevelUsingDeclaration(IElement start, IElement expression, string name, bool caseSensitive)
		{
			IProjectElement Project = start.Project;
			if (Project == null) return null;
			ISourceFile File = start.FirstFile;
			if (File == null) return null;
			File = Project.FindDiskFile(File);
			if (File == null) return null;
			ProjectSourceModelCache Model = Project.SourceModel as ProjectSourceModelCache;
			if (Model == null || Model.FileTables == null) return null;
			FileReferencesCache References = Model.FileTables[File] as FileReferencesCache;
			if (References == null) return null;
			SourceRange Position = (SourceRange)start.FirstRange;
			IElementCollection UsingStatements = References.LiteElements;
			for (int i = UsingStatements.Count - 1; i >= 0; i--)
			{
				IElement Current = UsingStatements[i];
				if (((SourceRange)Current.FirstRange).End > Position.Start) continue;
				IElement result = ResolveUsing(Current, expression, name, caseSensitive);
				if (result != null) return result;
			}
			return null;
		}
		/// <summary>
		/// <c>ResolveUsing</c> &#8212; 
		/// Attempts to resolve name using one using declaration (current)
		/// </summary>
		/// <param name="start">&#8212; Using declaration</param>
		/// <param name="expression">&#8212; qualifier expression for the name or null for normal resolving</param>
		/// <param name="name">&#8212; variable or type or method name to resolve using current using clause</param>
		public IElement ResolveUsing(IElement start, IElement expression, string name) {
			return ResolveUsing(start, expression, name, true);
		}
		/// <summary>
		/// <c>ResolveUsing</c> &#8212; 
		/// Attempts to resolve name using one using declaration (current)
		/// </summary>
		/// <param name="start">&#8212; Using declaration</param>
		/// <param name="expression">&#8212; qualifier expression for the name or null for normal resolving</param>
		/// <param name="name">&#8212; variable or type or method name to resolve using current using clause</param>
		/// <param name="caseSensitive">&#8212; should the resolver be case sensitive</param>
		public IElement ResolveUsing(IElement start, IElement expression, string name, bool caseSensitive) {
			INamespaceReference reference = null;
			IUsingDeclarationStatement usingStatement = start as IUsingDeclarationStatement;
			if (usingStatement != null)
				reference = usingStatement.NamespaceReference;
			else
				reference = start as INamespaceReference;
			if (reference == null)
				return null;
			if (expression != null) {
				// check if expression is set and is under using declaration itself
				// if so - no using resolution
				SourceRange usingRange = (SourceRange)start.FirstNameRange;
				SourceRange exprRange = (SourceRange)expression.FirstNameRange;
				if (usingRange.Contains(exprRange))
					return null;
					
				if (expression.IsParentedBy(start))
					return null;
			}
			// try using declaration
			IElement result = ResolveUsingDeclaration(reference, expression, name, caseSensitive);
			if (result != null)
				return result;
			return null;
		}
		/// <summary>
		/// <c>Resolve</c> &#8212; 
		/// Resolves name using using declarations case-sensitively with fallback expression
		/// </summary>
		/// <param name="start">&#8212; starting position for search (neares using declaration to this element will be consulted first)</param>
		/// <param name="expression">&#8212; qualifier expression that was resolved to populate completion Base Data</param>
		/// <param name="name">&#8212; search name</param>
		public IElement Resolve(IElement start, IElement expression, string name) {
			return FindInUsingDeclaration(start, expression, name, true);
		}
		/// <summary>
		/// <c>ResolveFileLevel</c> &#8212; 
		/// Tries resolving element using the file level using declarations
		/// placed before it
		/// </summary>
		public IElement ResolveFileLevel(IElement start, IElement expression, string name)
		{
			return FindInFileLevelUsingDeclaration(start, expression, name, true);
		}
		/// <summary>
		/// <c>Resolver</c> &#8212; 
		/// Current resolver, used for resolution
		/// </summary>
		public ISourceTreeResolver Resolver {
			get {
				if (_Resolver == null)
					_Resolver = ParserServices.SourceTreeResolver;
				return _Resolver;
			}
		}
		/// <summary>
		/// <c>ResolveUsingNamespace</c> &#8212; 
		/// Should the other namespaces be completed using their namespaces instead of fuly qualified names
		/// </summary>
		public bool ResolveUsingNamespace{
			get { return _ResolveUsingNamespace; }
			set { _ResolveUsingNamespace = value; }
		}
	}
}
