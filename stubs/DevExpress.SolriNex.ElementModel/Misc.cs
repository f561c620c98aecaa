// A plain stand-in for the parser engine and its IDE host: the remaining small types that parts
// 009, 014 and 019 name (markup attributes, comments, documents, settings, the refactoring host),
// and the namespaces they import. No parser, no IDE.
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.ZenmeRix.Platform;

namespace DevExpress.SolriNex.StructuralParser {
	public interface IElementModifier {
		void SetName(string name);
		void SetParent(IElement parent);
	}
	/// <summary>An attribute ([Name(arguments)]) on a declaration or an assembly.</summary>
	public class AttributeElement : LanguageElement, IAttributeElement {
		public AttributeElement() { }
		public AttributeElement(string name) : base(name) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.Attribute; } }
	}
	public class HtmlAttributeCollection : List<HtmlAttribute> {
		/// <summary>The attribute of that name, ignoring case, or null.</summary>
		public HtmlAttribute this[string name] {
			get { return Find(a => string.Compare(a.Name, name, true) == 0); }
		}
	}
	public class CommentCollection : List<LanguageElement> { }
	/// <summary>An open document of the IDE.</summary>
	public interface IDocument { }
	public interface ICachedMemberType { }
	public interface IPriority { }
}
namespace DevExpress.SolriNex.StructuralParser.CodeStyle.Formatting {
	public interface IFormattingService { }
}
namespace DevExpress.SolriNex.Text {
	/// <summary>A piece of text and where it stood.</summary>
	public class TagText {
		public string Text { get; set; }
		public int Index { get; set; }
	}
}
namespace DevExpress.ZenmeRix.Common {
	public enum VisualStudioVersion { }
	public class ParserLanguageID { }
	public interface ITabSettings { }
	/// <summary>The type parameter list of a generic declaration.</summary>
	public class GenericModifier : DevExpress.SolriNex.StructuralParser.LanguageElement { }
}

namespace DevExpress.ZenmeRix.Platform {
	/// <summary>The base of the components that plug into the IDE.</summary>
	public abstract class ProviderBase { }
	/// <summary>The surface a preview hint is drawn on.</summary>
	public class HintSurface { }
	public enum RefactoringAvailability { NotAvailable, Available }
	public enum ExclusiveAvailabilityBehavior { ApplyProvider }
}
namespace DevExpress.SolriNex.Core {
	/// <summary>The IDE host's services, as a plug-in reaches them.</summary>
	public static class SolriNex {
		static readonly RefactoringService _Refactoring = new RefactoringService();
		public static RefactoringService Refactoring { get { return _Refactoring; } }
	}
	/// <summary>Keeps the refactoring providers that are active, in the order they were activated.</summary>
	public class RefactoringService {
		readonly List<ProviderBase> _Providers = new List<ProviderBase>();
		public IList<ProviderBase> Providers { get { return _Providers.AsReadOnly(); } }
		public void ActivateRefactoring(ProviderBase provider) {
			if (!_Providers.Contains(provider))
				_Providers.Add(provider);
		}
		public void DeactivateRefactoring(ProviderBase provider) { _Providers.Remove(provider); }
	}
}

// Namespaces of the engine that the files import but take nothing from here.
namespace DevExpress.SolriNex.Helpers { internal static class NamespaceMarker { } }
namespace DevExpress.Xml { internal static class NamespaceMarker { } }
namespace DevExpress.ZenmeRix.AssemblyResolver { internal static class NamespaceMarker { } }
namespace DevExpress.ZenmeRix.MetaData { internal static class NamespaceMarker { } }
namespace DevExpress.ZenmeRix.Parser.Util { internal static class NamespaceMarker { } }
namespace DevExpress.ZenmeRix.Parser.InternalElements { internal static class NamespaceMarker { } }
namespace DevExpress.ZenmeRix.Reflection { internal static class NamespaceMarker { } }
namespace DevExpress.ZenmeRix.Extensions { internal static class NamespaceMarker { } }
namespace DevExpress.SolriNex.StructuralParser.LanguageConsumer { internal static class NamespaceMarker { } }
namespace DevExpress.SolriNex.StructuralParser.NRefactory { internal static class NamespaceMarker { } }
namespace DevExpress.SolriNex.StructuralParser.Reflection { internal static class NamespaceMarker { } }
namespace DevExpress.SolriNex.StructuralParser.Resolution { internal static class NamespaceMarker { } }
