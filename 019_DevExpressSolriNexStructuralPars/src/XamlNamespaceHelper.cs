/*
 * Finds the CLR namespaces that a XAML element's prefix maps to. GetNamespacesForElement first
 * locates the containing XAML file and the markup element: directly, through an attribute's
 * parent, or by the node at the element's start point. It then takes that element's prefix and
 * scans the file's attributes for xmlns declarations with the same prefix. Each matching value is
 * resolved either as a literal clr-namespace string or by looking up the URI in the project's
 * source model and in each referenced assembly.
 */
using System;
using System.Collections.Generic;
using DevExpress.SolriNex.Common.Collections;

namespace DevExpress.SolriNex.StructuralParser {
	internal static class XamlNamespaceHelper {

		private static SourceFile GetXamlFile(IElement element) {
			if (element == null) return null;
			ISourceFile @file = element.FirstFile;
			if (!SourceModelUtils.IsXamlFile(@file)) return null;
			return @file.ToLanguageElement() as SourceFile;
		}

		/// <summary>
		/// Only the first range is consulted; a null or empty collection, or an empty first range,
		/// yields SourcePoint.Empty.
		/// </summary>
		private static SourcePoint GetFirstStartPoint(ITextRangeCollection range) {
			if (range == null || range.Count == 0) return SourcePoint.Empty;
			SourceRange FirstRange = range[0].ToSourceRange();
			if (FirstRange.IsEmpty) return SourcePoint.Empty;
			return FirstRange.Start;
		}

		/// <summary>
		/// Prefers the name range so the lookup lands on the tag name, and falls back to the full
		/// ranges when there is none.
		/// </summary>
		private static SourcePoint GetElementStartPoint(IElement element) {
			if (element == null) return SourcePoint.Empty;
			SourcePoint Result = GetFirstStartPoint(element.NameRanges);
			if (!Result.IsEmpty) return Result;
			return GetFirstStartPoint(element.Ranges);
		}

		/// <summary>
		/// Example: "clr-namespace:My.Controls;assembly=MyLib" gives name My.Controls and assembly
		/// MyLib, and without the assembly part the assembly stays null. Any other form yields
		/// null, so the caller falls back to URI lookup.
		/// </summary>
		private static NamespaceInfo GetClrNamespace(string clrString) {
			if (String.IsNullOrEmpty(clrString)) return null;
			string[] parts = clrString.Split(';');
			if (!parts[0].StartsWith("clr-namespace:")) return null;

			string[] namespaceParts = parts[0].Split(':');
			string name = namespaceParts[1];
			string assembly = null;
			if (parts.Length > 1 && parts[1].StartsWith("assembly=")) {
				string[] asmParts = parts[1].Split('=');
				assembly = asmParts[1];
			}
			return new NamespaceInfo(name, assembly);
		}

		/// <summary>
		/// The compiled assembly model's xmlns map wins, and the referenced source project is asked
		/// only when that map is missing.
		/// </summary>
		private static IEnumerable<NamespaceInfo> GetNamespaces(AssemblyReference assembly, string xmlns) {
			if (assembly == null) return null;

			AssemblyModelBase Model = assembly.AssemblyModel;

			if (Model != null && Model.XmlNamespaces != null)
				return Model.XmlNamespaces[xmlns];
			if (assembly.SourceProject != null && assembly.SourceProject.SourceModel != null)
				return assembly.SourceProject.SourceModel.GetXmlNamespaces(xmlns);

			return null;
		}

		/// <summary>
		/// Never returns null. A clr-namespace value short-circuits; otherwise project-level
		/// matches come before each assembly's, and duplicates are kept.
		/// </summary>
		private static IList<NamespaceInfo> GetNamespaces(SourceFile file, string xmlns) {
			List<NamespaceInfo> Result = new List<NamespaceInfo>();

			if (file == null || String.IsNullOrEmpty(xmlns)) return Result;

			NamespaceInfo ClrNamespace = GetClrNamespace(xmlns);
			if (ClrNamespace != null) {
				Result.Add(ClrNamespace);
				return Result;
			}

			if (file.Project == null) return Result;
			
			ProjectSourceModelCache Model = file.Project.SourceModel as ProjectSourceModelCache;
			if (Model == null) return Result;

			IEnumerable<NamespaceInfo> FileNameSpaces = Model.GetXmlNamespaces(xmlns);
			if (FileNameSpaces != null) Result.AddRange(FileNameSpaces);

			if (Model.Assemblies == null) return Result;
			IEnumerable<NamespaceInfo> asmNamespaces;
			foreach (AssemblyReference Assembly in Model.Assemblies) {
				asmNamespaces = GetNamespaces(Assembly, xmlns);
				if (asmNamespaces != null) Result.AddRange(asmNamespaces);
			}

			return Result;
		}

		/// <summary>
		/// Deferred iterator: none of the lookups run until the result is enumerated.
		/// </summary>
		public static IEnumerable<NamespaceInfo> GetNamespacesForElement(IElement element) {
			if (element == null) yield break;

			SourceFile xamlFile = GetXamlFile(element);
			if (xamlFile == null) yield break;

			HtmlElement htmlElement = GetHtmlElement(xamlFile, element);
			if (htmlElement == null) yield break;

			string qualifier = SourceModelUtils.GetXamlQualifierFromName(htmlElement);
			foreach (HtmlAttribute attr in new ElementEnumerable(xamlFile, LanguageElementType.HtmlAttribute, true)) {
				string attrQualifier;
				if (!SourceModelUtils.IsXamlXmlnsName(attr.Name, out attrQualifier)) continue;
				// Case-sensitive comparison of the element's prefix with the prefix the
				// declaration binds.
				if (String.Compare(qualifier, attrQualifier, false) != 0) continue;
				foreach (NamespaceInfo ni in GetNamespaces(xamlFile, attr.Value)) {
					yield return ni;
				}
			}
		}

		public static HtmlElement GetHtmlElement(SourceFile file, IElement element) {
			if (element == null) return null;
			HtmlElement Result = element as HtmlElement;
			if (Result != null) return Result;
			HtmlAttribute Attribute = element as HtmlAttribute;
			if (Attribute != null) return Attribute.Parent as HtmlElement;

			// Elements that are neither markup elements nor attributes are mapped back to the
			// parsed file by position.
			SourcePoint pt = GetElementStartPoint(element);
			if (pt.IsEmpty) return null;

			if (file == null) return null;

			LanguageElement languageElement = file.GetNodeAt(pt);
			if (languageElement == null) return null;

			Result = languageElement as HtmlElement;
			if (Result != null) return Result;
			Attribute = languageElement as HtmlAttribute;
			if (Attribute != null) return Attribute.Parent as HtmlElement;
			return null;
		}
	}
}
