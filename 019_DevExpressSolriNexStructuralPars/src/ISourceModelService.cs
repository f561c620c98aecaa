using System;
using System.Collections.Specialized;
using System.ComponentModel;
using DevExpress.SolriNex.Text;
using EnvDTE;
using DevExpress.SolriNex.Common;

namespace DevExpress.SolriNex.StructuralParser
{
	/// <summary>
	/// Use this interface to access services provided by the Source Model subsystem.
	/// To obtain the service, call the SolriNex.Source.GetService(Type) method.
	/// </summary>
	public interface ISourceModelService
	{
		// Housekeeping
        /// <summary>
        /// Determines whether the specified element is in the macro call.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <returns>
        /// 	<c>True</c> if the specified element is in the macro call; otherwise, <c>False</c>.
        /// </returns>
        bool InMacroCall(LanguageElement element);
        /// <summary>
        /// FarCache changed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void OnFarCacheChanged();
        /// <summary>
        /// Reloads the project defines.
        /// </summary>
        /// <param name="project">The project.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ReloadProjectDefines(ProjectElement project);
        /// <summary>
        /// FarCache in sync.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void OnFarCacheInSync();
        /// <summary>
        /// Called after cache element updated.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="fileName">Name of the file.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void OnAfterCacheElementUpdate(ProjectElement project, string fileName);
        /// <summary>
        /// Called before cache element updated.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="fileName">Name of the file.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void OnBeforeCacheElementUpdate(ProjectElement project, string fileName);
        /// <summary>
        /// Called when project item loaded.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="fileName">Name of the file.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void OnProjectItemLoaded(ProjectElement project, string fileName);
        /// <summary>
        /// Called when project item parsed.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="fileName">Name of the file.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void OnProjectItemParsed(ProjectElement project, string fileName);
        /// <summary>
        /// Called after preprocess macro.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="document">The document.</param>
        /// <param name="aElement">A element.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void OnAfterPreprocessMacro(string fileName, IDocument document, LanguageElement aElement);
		// Source Tree access
        /// <summary>
        /// Gets the types.
        /// </summary>
        /// <param name="element">The element.</param>
        LanguageElementCollection GetTypes(LanguageElement element);
        /// <summary>
        /// Gets the types.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="findRecursive">if set to <c>true</c> [find recursive].</param>
        LanguageElementCollection GetTypes(LanguageElement element, bool findRecursive);
        /// <summary>
        /// Gets the namespaces.
        /// </summary>
        /// <param name="element">The element.</param>
        LanguageElementCollection GetNamespaces(LanguageElement element);
        /// <summary>
        /// Gets the namespaces.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="findRecursive">if set to <c>true</c> [find recursive].</param>
        LanguageElementCollection GetNamespaces(LanguageElement element, bool findRecursive);
        /// <summary>
        /// Gets the types or namespaces.
        /// </summary>
        /// <param name="element">The element.</param>
        LanguageElementCollection GetTypesOrNamespaces(LanguageElement element);
        /// <summary>
        /// Gets the types or namespaces.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="findRecursive">if set to <c>true</c> [find recursive].</param>
        LanguageElementCollection GetTypesOrNamespaces(LanguageElement element, bool findRecursive);
        /// <summary>
        /// Gets the members.
        /// </summary>
        /// <param name="element">The element.</param>
        LanguageElementCollection GetMembers(LanguageElement element);
        /// <summary>
        /// Gets the members.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="findRecursive">if set to <c>true</c> [find recursive].</param>
        LanguageElementCollection GetMembers(LanguageElement element, bool findRecursive);
        /// <summary>
        /// Finds the element.
        /// </summary>
        /// <param name="elements">The elements.</param>
        /// <param name="name">The name.</param>
        LanguageElement FindElement(LanguageElementCollection elements, string name);
        /// <summary>
        /// Finds the element by full name.
        /// </summary>
        /// <param name="elements">The elements.</param>
        /// <param name="fullName">The full name.</param>
        LanguageElement FindElementByFullName(LanguageElementCollection elements, string fullName);
        /// <summary>
        /// Finds the elements.
        /// </summary>
        /// <param name="elements">The elements.</param>
        /// <param name="name">The name.</param>
        LanguageElementCollection FindElements(LanguageElementCollection elements, string name);
        /// <summary>
        /// Finds the member.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="name">The name.</param>
        LanguageElement FindMember(LanguageElement element, string name);
        /// <summary>
        /// Finds the members.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="name">The name.</param>
        LanguageElementCollection FindMembers(LanguageElement element, string name);
        /// <summary>
        /// Finds the type.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        ITypeElement FindType(string typeName);
        /// <summary>
        /// Finds the type.
        /// </summary>
        /// <param name="typeToFind">The type to find.</param>
        /// <param name="startNode">The start node.</param>
        ITypeElement FindType(string typeToFind, LanguageElement startNode);
        /// <summary>
        /// Finds the type or namespace.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="name">The name.</param>
        LanguageElement FindTypeOrNamespace(LanguageElement element, string name);
        /// <summary>
        /// Finds the type or namespace.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="name">The name.</param>
        /// <param name="recursive">if set to <c>true</c> [recursive].</param>
        LanguageElement FindTypeOrNamespace(LanguageElement element, string name, bool recursive);
        /// <summary>
        /// Finds the element by location.
        /// </summary>
        /// <param name="elements">The elements.</param>
        /// <param name="location">The location.</param>
        LanguageElement FindElementByLocation(LanguageElementCollection elements, string location);
        /// <summary>
        /// Finds the namespace by location.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="location">The location.</param>
        Namespace FindNamespaceByLocation(LanguageElement element, string location);
        /// <summary>
        /// Finds the type or namespace by location.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="location">The location.</param>
        LanguageElement FindTypeOrNamespaceByLocation(LanguageElement element, string location);
        /// <summary>
        /// Gets the comments.
        /// </summary>
        /// <param name="element">The element.</param>
        CommentCollection GetComments(CodeElement element);
        /// <summary>
        /// Gets the expression in range.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="range">The range.</param>
        Expression GetExpressionInRange(LanguageElement element, SourceRange range);
        /// <summary>
        /// Gets the declaration.
        /// </summary>
        /// <param name="element">The element.</param>
        IElement GetDeclaration(IElement element);
        /// <summary>
        /// Gets the declaration.
        /// </summary>
        /// <param name="element">The element.</param>
        /// <param name="restore">if set to <c>true</c> restore.</param>
        IElement GetDeclaration(IElement element, bool restore);
        /// <summary>
        /// Gets the declaration.
        /// </summary>
        /// <param name="start">The start.</param>
        /// <param name="identifier">The identifier.</param>
        IElement GetDeclaration(IElement start, string identifier);
        /// <summary>
        /// Gets the declaration.
        /// </summary>
        /// <param name="start">The start.</param>
        /// <param name="identifier">The identifier.</param>
        /// <param name="restore">if set to <c>true</c> restore.</param>
        IElement GetDeclaration(IElement start, string identifier, bool restore);
        /// <summary>
        /// Gets the base types.
        /// </summary>
        /// <param name="element">The element.</param>
        ITypeElement[] GetBaseTypes(ITypeElement element);
        /// <summary>
        /// Gets all base types.
        /// </summary>
        /// <param name="element">The element.</param>
        ITypeElement[] GetAllBaseTypes(ITypeElement element);
        /// <summary>
        /// Gets the name of the project configuration.
        /// </summary>
        /// <param name="project">The project.</param>
        string GetProjectConfigurationName(ProjectElement project);
        /// <summary>
        /// Strips the namespace.
        /// </summary>
        /// <param name="typeFullName">Full name of the type.</param>
        string StripNamespace(string typeFullName);
        /// <summary>
        /// Gets the asp imported namespaces.
        /// </summary>
        /// <param name="project">The project.</param>
        StringCollection GetAspImportedNamespaces(ProjectElement project);
        /// <summary>
        /// Gets the build action.
        /// </summary>
        /// <param name="fileNode">The file node.</param>
        SourceFileBuildAction GetBuildAction(SourceFile fileNode);
		// Property Unification Support
        /// <summary>
        /// Gets the storage.
        /// </summary>
        /// <param name="solution">The solution.</param>
        /// <param name="page">The page.</param>
        IDecoupledStorage GetStorage(SolutionElement solution, string page);
        /// <summary>
        /// Gets the storage.
        /// </summary>
        /// <param name="solution">The solution.</param>
        /// <param name="category">The category.</param>
        /// <param name="page">The page.</param>
        IDecoupledStorage GetStorage(SolutionElement solution, string category, string page);
        /// <summary>
        /// Gets the storage.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="page">The page.</param>
        IDecoupledStorage GetStorage(ProjectElement project, string page);
        /// <summary>
        /// Gets the storage.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <param name="category">The category.</param>
        /// <param name="page">The page.</param>
        IDecoupledStorage GetStorage(ProjectElement project, string category, string page);
		// Active items
        /// <summary>
        /// Gets the active project.
        /// </summary>
        /// <value>The active project.</value>
        ProjectElement ActiveProject { get; }
        // Solutions
        /// <summary>
        /// Gets the active solution.
        /// </summary>
        /// <value>The active solution.</value>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use ActiveSolution instead.")]
        SolutionElement SolutionNode { get; }
        /// <summary>
        /// Gets the active solution.
        /// </summary>
        /// <value>The active solution.</value>
        SolutionElement ActiveSolution { get; }
        /// <summary>
        /// Gets a value indicating whether use postponed parsing.
        /// </summary>
        /// <value>
        /// 	<c>True</c> if use postponed parsing; otherwise, <c>False</c>.
        /// </value>
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool UsePostponedParsing { get; }
	}
}
