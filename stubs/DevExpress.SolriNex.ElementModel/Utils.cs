// A plain stand-in for the parser engine's helpers that parts 009, 014 and 019 call: lookups by
// name over element trees, primitive types, type comparison, XAML and ASPX naming. It reads no
// assembly metadata and has no parser; what needs either answers "none".
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.SolriNex.Common.Collections;
using DevExpress.ZenmeRix.Parser;

namespace DevExpress.SolriNex.StructuralParser {
	public static class LiteModelUtils {
		/// <summary>The name an element is looked up by.</summary>
		public static string GetSignaturePart(IElement element) { return element == null ? null : element.Name; }
		public static string GetSignaturePart(IElement element, bool withQualifier) { return GetSignaturePart(element); }
		public static string GetSignaturePart(IElement element, bool withQualifier, bool withTypeArguments) { return GetSignaturePart(element); }
		public static bool HasGenericNameSeparator(string name) { return name != null && (name.IndexOf('`') >= 0 || name.IndexOf('<') >= 0); }
		public static bool IsCaseSensitive(IElement element) { return ParserServices.IsCaseSensitiveLanguage(element); }
		public static bool NamesMatch(string first, string second, bool caseSensitive) { return string.Compare(first, second, !caseSensitive) == 0; }
		public static bool NamesMatch(IElement element, string name) { return element != null && NamesMatch(element.Name, name, IsCaseSensitive(element)); }
		public static bool NamesMatch(IElement element, string name, bool caseSensitive) { return element != null && NamesMatch(element.Name, name, caseSensitive); }
		public static bool NamesMatch(IElement element, string name, bool caseSensitive, bool useTypeArguments) { return NamesMatch(element, name, caseSensitive); }
		/// <summary>A parameter matches an argument that names it (name: value).</summary>
		public static bool NamesMatch(IParameterElement parameter, IExpression argument, bool caseSensitive) {
			return parameter != null && argument != null && NamesMatch(parameter.Name, argument.Name, caseSensitive);
		}
		public static IElementCollection FindElements(IEnumerable elements, string name) { return FindElements(elements, name, true); }
		public static IElementCollection FindElements(IEnumerable elements, string name, bool caseSensitive) {
			IElementCollection result = new IElementCollection();
			if (elements != null)
				foreach (IElement element in elements)
					if (NamesMatch(element, name, caseSensitive))
						result.Add(element);
			return result;
		}
		public static IElementCollection FindElements(IEnumerable elements, string name, bool caseSensitive, bool useTypeArguments) { return FindElements(elements, name, caseSensitive); }
		public static IElement FindElement(IEnumerable elements, string name, bool caseSensitive) {
			IElementCollection found = FindElements(elements, name, caseSensitive);
			return found.Count == 0 ? null : found[0];
		}
		public static ICollection GetMembers(ITypeElement type) { return type == null ? new IElementCollection() : (ICollection)type.Members; }
		public static IElementCollection FindMembers(IElementCollection elements, string name, bool caseSensitive, bool genericName) { return FindElements(elements, name, caseSensitive); }
		public static IElementCollection FindMembers(ITypeElement type, string name, bool caseSensitive, bool genericName) { return type == null ? null : FindElements(type.Members, name, caseSensitive); }
		public static IMemberElementCollection FindMembers(ISourceTreeResolver resolver, ITypeElement type, string name, IElementFilter filter, bool withBaseTypes) {
			MemberElementCollection result = new MemberElementCollection();
			List<ITypeElement> types = new List<ITypeElement> { type };
			if (withBaseTypes && resolver != null && type != null)
				types.AddRange(resolver.ResolveAllBaseTypes(type) ?? new ITypeElement[0]);
			foreach (ITypeElement current in types)
				if (current != null)
					foreach (IMemberElement member in current.Members)
						if (NamesMatch(member, name, IsCaseSensitive(member)) && (filter == null || filter.Apply(member)) && !result.Contains(member))
							result.Add(member);
			return result;
		}
		public static IElementCollection FindFields(ITypeElement type, string name, bool caseSensitive, bool genericName) {
			return ElementFilters.Field.Apply(FindMembers(type, name, caseSensitive, genericName));
		}
		/// <summary>The type or namespace of that name directly inside a file, namespace or type.</summary>
		public static IElement FindTypeOrNamespace(IElement scope, string name, bool withNested, bool caseSensitive) {
			if (scope == null)
				return null;
			foreach (IElement child in scope.Children)
				if (ElementFilters.IsTypeOrNamespace(child) && NamesMatch(child, name, caseSensitive))
					return child;
			return null;
		}
		public static IElement FindTypeOrNamespaceInParents(IElement scope, string name, bool caseSensitive) {
			for (IElement current = scope; current != null; current = current.Parent) {
				IElement result = FindTypeOrNamespace(current, name, false, caseSensitive);
				if (result != null)
					return result;
			}
			return null;
		}
		public static IElement FindTypeOrNamespaceByLocation(ISourceFile file, string fullName, bool caseSensitive) {
			if (file == null || fullName == null)
				return null;
			IElement current = file;
			foreach (string part in fullName.Split('.')) {
				current = FindTypeOrNamespace(current, part, false, caseSensitive);
				if (current == null)
					return null;
			}
			return current;
		}
		/// <summary>The nearest local or parameter of that name declared before start, walking out
		/// through the enclosing blocks to the member.</summary>
		public static IElement FindLocalDeclaration(IElement start, string name, SiblingHelper siblingHelper) {
			if (start == null || name == null)
				return null;
			bool caseSensitive = IsCaseSensitive(start);
			IElement child = start;
			for (IElement parent = start.Parent; parent != null; child = parent, parent = parent.Parent) {
				IElementCollection siblings = parent.Children;
				for (int i = siblings.IndexOf(child) - 1; i >= 0; i--)
					if (ElementFilters.IsLocal(siblings[i]) && NamesMatch(siblings[i], name, caseSensitive))
						return siblings[i];
				IWithParameters withParameters = parent as IWithParameters;
				if (withParameters != null)
					foreach (IParameterElement parameter in withParameters.Parameters)
						if (NamesMatch(parameter, name, caseSensitive))
							return parameter;
				if (ElementFilters.IsMember(parent))
					return null;
			}
			return null;
		}
		public static IElement FindFieldDeclaration(IElement reference) {
			IElementReferenceExpression expression = reference as IElementReferenceExpression;
			if (expression == null || expression.ParentType == null)
				return null;
			return FindElement(FindFields(expression.ParentType, expression.Name, IsCaseSensitive(expression), false), expression.Name, IsCaseSensitive(expression));
		}
		public static bool IsTypeDeclaration(IElement element) { return element is ITypeElement; }
		public static bool IsNamespace(IElement element) { return element is INamespaceElement; }
		public static bool IsEnumElement(IElement element) { return element is IEnumElement; }
		public static bool IsStaticMember(IElement element) { return element is IMemberElement && ((IMemberElement)element).IsStatic; }
		/// <summary>True when the element is, or lies in, one of the type's ancestor references
		/// (its base type list), which names are resolved outside the type.</summary>
		public static bool IsAncestorForType(ITypeElement type, IElement element) {
			if (type == null || element == null)
				return false;
			List<ITypeReferenceExpression> ancestors = new List<ITypeReferenceExpression> { type.PrimaryAncestor };
			foreach (ITypeReferenceExpression ancestor in type.SecondaryAncestors)
				ancestors.Add(ancestor);
			foreach (ITypeReferenceExpression ancestor in ancestors)
				if (ancestor != null && (ancestor == element || element.IsParentedBy(ancestor)))
					return true;
			return false;
		}
		public static string GetSimpleName(IProjectElement project, IElement element) { return element == null ? null : element.Name; }
		public static string GetSimpleElementTypeName(IElement element) {
			IHasType typed = element as IHasType;
			return typed == null || typed.Type == null ? null : typed.Type.Name;
		}
		public static ITypeReferenceExpression GetElementType(IElement element) { IHasType typed = element as IHasType; return typed == null ? null : typed.Type; }
		public static string GetGlobalNamespaceName(string import, ISourceFile file) { return import; }
		/// <summary>A type reference that names the type (or the type that a reference names).</summary>
		public static ITypeReferenceExpression CreateTypeReferenceExpression(IElement type) {
			if (type == null)
				return null;
			ITypeReferenceExpression reference = type as ITypeReferenceExpression;
			return reference != null ? (ITypeReferenceExpression)reference.Clone() : new LiteTypeReferenceExpression(type.FullName);
		}
		/// <summary>An array type reference of the array type element given.</summary>
		public static IArrayTypeReferenceExpression CreateTypeReferenceExpression(IElement arrayType, bool expandable) {
			IArrayTypeElement array = arrayType as IArrayTypeElement;
			LiteTypeReferenceExpression element = array == null ? null : CreateTypeReferenceExpression(array.BaseType) as LiteTypeReferenceExpression;
			return element == null ? null : new LiteArrayTypeReferenceExpression(element, 1);
		}
		public static ITypeReferenceExpression CreateTypeReferenceExpression(IElement type, bool expandable, bool withTypeArguments) { return CreateTypeReferenceExpression(type); }
		public static ITypeReferenceExpression CreateTypeReferenceExpression(IElement start, string typeName, bool expandable, bool withTypeArguments) {
			LiteTypeReferenceExpression result = new LiteTypeReferenceExpression(typeName);
			result.SetParent(start);
			return result;
		}
		public static IElement CreateArrayType(ITypeElement source, int rank) {
			if (source == null)
				return null;
			LiteTypeReferenceExpression element = new LiteTypeReferenceExpression(source.FullName);
			return new LiteArrayTypeReferenceExpression(element, (ushort)rank);
		}
		/// <summary>A copy of the element in its own tree: the light model has one model already.</summary>
		public static IElement ReduceToCommonType(IElement element) { return element; }
		public static IElement FindElementInSnapshotStructure(IElement element) { return element; }
		public static IElementCollection GetConstructorsFromType(ISourceTreeResolver resolver, IElement type) {
			ITypeElement typeElement = type as ITypeElement;
			return typeElement == null ? new IElementCollection() : ElementCollector.Filter(typeElement.Members, new PredicateElementFilter(ElementFilters.IsConstructor));
		}
		public static IElement GetDefaultConstructor(ISourceTreeResolver resolver, IElement type) {
			foreach (IMethodElement constructor in GetConstructorsFromType(resolver, type))
				if (constructor.Parameters.Count == 0)
					return constructor;
			return null;
		}
		public static bool DeclarationsMatch(ISourceTreeResolver resolver, IElement first, IElement second) {
			if (first == null || second == null)
				return false;
			if (first == second)
				return true;
			if (first.FullName != second.FullName)
				return false;
			IWithParameters firstWith = first as IWithParameters, secondWith = second as IWithParameters;
			return firstWith == null || secondWith == null || SignatureHelper.SignaturesMatch(resolver, firstWith, secondWith, false);
		}
		public static bool DeclarationsMatch(ISourceTreeResolver resolver, IElement first, IElement second, bool ignoreInterfaceName) { return DeclarationsMatch(resolver, first, second); }
		public static IElementCollection GetImplicitTypes(ISourceTreeResolver resolver, IElement type) { return new IElementCollection(); }
		public static IElement GetNullableElementType(ISourceTreeResolver resolver, IElement type) { return null; }
		public static IResolvingCache GetResolvingCache() { return null; }
		public static bool SignatureContainsTypeArguments(string fullSignature) { return fullSignature != null && fullSignature.IndexOf('<') >= 0; }
		public static bool HasGenericOuterClasses(ITypeReferenceExpression typeReference) { return typeReference != null && typeReference.Source is ITypeReferenceExpression && ((ITypeReferenceExpression)typeReference.Source).IsGeneric; }
		public static string GetSignatureWithTypeArguments(ITypeReferenceExpression typeReference) { return typeReference == null ? null : typeReference.FullSignature; }
		/// <summary>A method group is a method reference not called: the reference itself.</summary>
		public static IExpression GetMethodGroupReference(IExpression expression) {
			return expression is IMethodReferenceExpression || expression is IElementReferenceExpression ? expression : null;
		}
		public static bool IsExplicitImplementer(IExpression expression) { IMemberElement member; return IsExplicitImplementer(expression, out member); }
		public static bool IsExplicitImplementer(IExpression expression, out IMemberElement member) {
			member = expression == null ? null : expression.Parent as IMemberElement;
			return member != null && member.NameQualifier == expression;
		}
		public static bool IsInterfaceImplementedMember(IMemberElement member, ISourceTreeResolver resolver) { return member != null && member.Implements.Count > 0; }
		/// <summary>Late binding is Visual Basic's; C# references are bound early.</summary>
		public static bool IsLateBindingReference(ISourceTreeResolver resolver, IExpression expression) { return ParserServices.IsInVisualBasic(expression); }
		public static bool IsDelegateCreationExpression(ISourceTreeResolver resolver, IObjectCreationExpression expression) { return GetDelegateTypeFromCreationExpression(resolver, expression) != null; }
		public static IElement GetDelegateTypeFromCreationExpression(ISourceTreeResolver resolver, IObjectCreationExpression expression) {
			return expression == null || resolver == null ? null : resolver.ResolveExpression(expression.ObjectType) as IDelegateElement;
		}
		public static bool IsIdHtmlAttribute(IHtmlAttribute attribute) { return attribute != null && string.Compare(attribute.Name, "id", true) == 0; }
		public static bool IsCssClassHtmlAttribute(IHtmlAttribute attribute) { return attribute != null && string.Compare(attribute.Name, "class", true) == 0; }
	}

	public static class SourceModelUtils {
		const string STR_Xmlns = "xmlns";
		const string STR_XamlNamespace = "http://schemas.microsoft.com/winfx/2006/xaml";
		public static IResolvingCache CreateResolvingCache() { return new ResolvingCache(); }
		/// <summary>The block a local belongs to: its scope.</summary>
		public static IElement GetParent(IElement local) { return local == null ? null : local.Parent; }
		/// <summary>The elements beneath element (not itself) that pass the filter, in tree order.</summary>
		public static IEnumerable<IElement> GetElementEnumerator(IElement element, IElementFilter filter) {
			return ElementCollector.CollectElements(element == null ? null : element.Children, filter);
		}
		static bool HasExtension(ISourceFile file, params string[] extensions) {
			if (file == null || file.Name == null)
				return false;
			foreach (string extension in extensions)
				if (file.Name.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
					return true;
			return false;
		}
		public static bool IsXamlFile(ISourceFile file) { return HasExtension(file, ".xaml"); }
		public static bool IsAspxFile(ISourceFile file) { return HasExtension(file, ".aspx", ".ascx", ".master"); }
		/// <summary>"xmlns" declares the default namespace (empty prefix); "xmlns:p" declares prefix p.</summary>
		public static bool IsXamlXmlnsName(string name, out string qualifier) {
			qualifier = null;
			if (name == null)
				return false;
			if (name == STR_Xmlns) {
				qualifier = string.Empty;
				return true;
			}
			if (!name.StartsWith(STR_Xmlns + ":"))
				return false;
			qualifier = name.Substring(STR_Xmlns.Length + 1);
			return true;
		}
		/// <summary>The prefix of a tag name ("local" of "local:Gauge"), or empty for none.</summary>
		public static string GetXamlQualifierFromName(HtmlElement element) {
			if (element == null || element.Name == null)
				return string.Empty;
			int colon = element.Name.IndexOf(':');
			return colon < 0 ? string.Empty : element.Name.Substring(0, colon);
		}
		public static string GetXamlNameWithoutQualifier(string name) {
			if (name == null)
				return null;
			int colon = name.IndexOf(':');
			return colon < 0 ? name : name.Substring(colon + 1);
		}
		/// <summary>The attribute name of x:Class in the file, with the prefix its XAML namespace is mapped to.</summary>
		public static string GetXamlClassQualifiedName(SourceFile file) {
			if (file == null)
				return null;
			foreach (HtmlAttribute attribute in new ElementEnumerable(file, LanguageElementType.HtmlAttribute, true)) {
				string qualifier;
				if (attribute.Value == STR_XamlNamespace && IsXamlXmlnsName(attribute.Name, out qualifier))
					return qualifier.Length == 0 ? "Class" : qualifier + ":Class";
			}
			return null;
		}
		/// <summary>C++ access operators (:: and ->) read as dots.</summary>
		public static string ReplaceAccessOperators(string name) { return name == null ? null : name.Replace("::", ".").Replace("->", "."); }
		/// <summary>Drops the verbatim marker of an identifier (@class is class).</summary>
		public static string CleanUpName(string name) { return name == null ? null : name.TrimStart('@'); }
		public static bool IsGlobalReferenceExpression(IReferenceExpression reference) { return reference != null && reference.Name == "global" && reference.Source == null; }
		/// <summary>Visual Basic's Option Strict, Explicit and Infer; C# has none of them off.</summary>
		public static bool IsStrictOptionOff(IElement element) { return false; }
		public static bool IsExplicitOptionOff(IElement element) { return false; }
		public static bool IsInferOptionOff(IElement element) { return false; }
	}

	public static class DeclarationTester {
		public static bool DeclarationIsValid(IElement element) { return element != null && !string.IsNullOrEmpty(element.Name); }
		/// <summary>The reference lies in the local's block, after the local is declared.</summary>
		public static bool IsSuitableForLocalReference(ILocalDeclaration local, IElement reference) {
			if (local == null || reference == null)
				return false;
			IElement scope = SourceModelUtils.GetParent(local);
			if (scope != null && !reference.IsParentedBy(scope))
				return false;
			SourceRange localRange = local.FirstNameRange, referenceRange = reference.FirstNameRange;
			return localRange.IsEmpty || referenceRange.IsEmpty || localRange.Start <= referenceRange.Start || reference.IsParentedBy(local);
		}
	}

	public static class PrimitiveTypeUtils {
		static readonly string[,] Names = {
			{ "void", "System.Void" }, { "bool", "System.Boolean" }, { "char", "System.Char" }, { "string", "System.String" },
			{ "sbyte", "System.SByte" }, { "byte", "System.Byte" }, { "short", "System.Int16" }, { "ushort", "System.UInt16" },
			{ "int", "System.Int32" }, { "uint", "System.UInt32" }, { "long", "System.Int64" }, { "ulong", "System.UInt64" },
			{ "float", "System.Single" }, { "double", "System.Double" }, { "decimal", "System.Decimal" }, { "object", "System.Object" }
		};
		static readonly PrimitiveType[] Types = {
			PrimitiveType.Void, PrimitiveType.Boolean, PrimitiveType.Char, PrimitiveType.String, PrimitiveType.SByte, PrimitiveType.Byte,
			PrimitiveType.Int16, PrimitiveType.UInt16, PrimitiveType.Int32, PrimitiveType.UInt32, PrimitiveType.Int64, PrimitiveType.UInt64,
			PrimitiveType.Float, PrimitiveType.Double, PrimitiveType.Decimal, PrimitiveType.Object
		};
		/// <summary>The full name of a C# keyword type (int is System.Int32); any other name as it is.</summary>
		public static string GetFullTypeName(string typeName) {
			for (int i = 0; i < Types.Length; i++)
				if (Names[i, 0] == typeName)
					return Names[i, 1];
			return typeName;
		}
		public static string GetFullTypeName(PrimitiveType type) {
			int index = Array.IndexOf(Types, type == PrimitiveType.Integer ? PrimitiveType.Int32 : type == PrimitiveType.UntypedObject ? PrimitiveType.Object : type);
			return index < 0 ? "System." + type : Names[index, 1];
		}
		public static PrimitiveType ToPrimitiveType(string fullName) {
			for (int i = 0; i < Types.Length; i++)
				if (Names[i, 1] == fullName || Names[i, 0] == fullName)
					return Types[i];
			if (fullName == "System.DateTime")
				return PrimitiveType.DateTime;
			return PrimitiveType.Unknown;
		}
		public static PrimitiveType ToPrimitiveType(IElement type) { return type == null ? PrimitiveType.Unknown : ToPrimitiveType(type.FullName); }
		public static bool IsPrimitiveType(string fullName) { return ToPrimitiveType(fullName) != PrimitiveType.Unknown; }
		public static bool IsIntegerType(PrimitiveType type) { return type >= PrimitiveType.SByte && type <= PrimitiveType.Integer; }
		static int Rank(PrimitiveType type) { return type == PrimitiveType.Char ? (int)PrimitiveType.UInt16 : (int)type; }
		/// <summary>The wider of two numeric types, as binary numeric promotion gives it (at least int).</summary>
		public static PrimitiveType Promote(PrimitiveType first, PrimitiveType second) {
			if (first == PrimitiveType.String || second == PrimitiveType.String)
				return PrimitiveType.String;
			PrimitiveType result = Rank(first) >= Rank(second) ? first : second;
			return Rank(result) < (int)PrimitiveType.Int32 ? PrimitiveType.Int32 : result;
		}
		public static PrimitiveType PromoteType(IElement type) { return Promote(ToPrimitiveType(type), PrimitiveType.Int32); }
		public static PrimitiveType PromoteTypes(IElement first, IElement second) { return Promote(ToPrimitiveType(first), ToPrimitiveType(second)); }
		public static bool IsInt(decimal value) { return value >= int.MinValue && value <= int.MaxValue; }
		public static bool IsLong(decimal value) { return value >= long.MinValue && value <= long.MaxValue; }
		public static bool IsULong(decimal value) { return value >= 0 && value <= ulong.MaxValue; }
		/// <summary>The types a literal of this value fits, narrowest first.</summary>
		public static List<PrimitiveType> GetPrimitiveTypes(object value) {
			List<PrimitiveType> result = new List<PrimitiveType>();
			if (value == null)
				return result;
			PrimitiveType own = ToPrimitiveType(value.GetType().FullName);
			if (!IsIntegerType(own)) {
				result.Add(own);
				return result;
			}
			decimal number = Convert.ToDecimal(value);
			if (IsInt(number))
				result.Add(PrimitiveType.Int32);
			if (number >= 0 && number <= uint.MaxValue)
				result.Add(PrimitiveType.UInt32);
			if (IsLong(number))
				result.Add(PrimitiveType.Int64);
			if (IsULong(number))
				result.Add(PrimitiveType.UInt64);
			return result;
		}
		public static List<PrimitiveType> GetBinaryOperatorPossibleTypes(object value, PrimitiveType type) {
			List<PrimitiveType> result = GetPrimitiveTypes(value);
			if (!result.Contains(type))
				result.Add(type);
			return result;
		}
	}

	public static class SignatureHelper {
		/// <summary>The same number of parameters, of the same type names, in order.</summary>
		public static bool SignaturesMatch(ISourceTreeResolver resolver, IWithParameters first, IWithParameters second, bool ignoreInterfaceName) {
			if (first == null || second == null || first.Parameters.Count != second.Parameters.Count)
				return false;
			for (int i = 0; i < first.Parameters.Count; i++) {
				ITypeReferenceExpression firstType = first.Parameters[i].Type, secondType = second.Parameters[i].Type;
				if ((firstType == null) != (secondType == null) || (firstType != null && firstType.Name != secondType.Name))
					return false;
			}
			return true;
		}
		public static bool IsParameterListEmpty(IParameterElementCollection parameters) { return parameters == null || parameters.Count == 0; }
		public static IElement FindMatchingMethod(ISourceTreeResolver resolver, IExpression methodGroup, IElementCollection methods, IDelegateElement delegateType, bool exact) {
			if (methods == null || delegateType == null)
				return null;
			foreach (IElement method in methods)
				if (SignaturesMatch(resolver, method as IWithParameters, delegateType, false))
					return method;
			return null;
		}
	}
	public static class ParametersHelper {
		public static IElementCollection GetOptionalParameters(IWithParameters member) {
			if (member == null)
				return null;
			IElementCollection result = new IElementCollection();
			foreach (IParameterElement parameter in member.Parameters)
				if (parameter.IsOptional)
					result.Add(parameter);
			return result;
		}
	}
	public static class QualifiedExpressionHelper {
		/// <summary>A qualified reference whose every qualifier is a plain reference (A.B.C).</summary>
		public static bool HasCleanReferences(IExpression expression) {
			for (IExpression current = expression; current != null; current = current is IWithSource ? ((IWithSource)current).Source : null)
				if (!(current is IReferenceExpression))
					return false;
			return true;
		}
	}
	public static class DefaultValueGenerator {
		public static bool IsValueType(ITypeElement type) { return type is IStructElement || type is IEnumerationElement; }
	}
	public static class TypeInferenceHelper {
		public static ITypeReferenceExpression CreateTypeReference(ITypeParameter typeParameter) { return typeParameter == null ? null : new LiteTypeReferenceExpression(typeParameter.Name); }
		public static IElement ResolveExpression(ISourceTreeResolver resolver, IExpression expression) { return resolver == null ? null : resolver.ResolveExpression(expression); }
		public static IDelegateElement GetLambdaDelegate(ISourceTreeResolver resolver, ITypeReferenceExpression type) { return resolver == null ? null : resolver.ResolveType(type) as IDelegateElement; }
		public static IElementCollection GetMethodsForMethodGroupReference(ISourceTreeResolver resolver, IExpression methodGroup, IDelegateElement delegateType) {
			IElementCollection result = new IElementCollection();
			IElement method = resolver == null ? null : resolver.ResolveExpression(methodGroup);
			if (method is IMethodElement)
				result.Add(method);
			return result;
		}
		public static bool IsImplicitlyTypedLambdaExpression(IAnonymousMethodExpression lambda) { return lambda is ILambdaExpression && HasUntypedParameters(lambda); }
		public static bool IsImplicitlyTypedAnonymousMethod(IAnonymousMethodExpression lambda) { return lambda != null && !(lambda is ILambdaExpression) && HasUntypedParameters(lambda); }
		static bool HasUntypedParameters(IAnonymousMethodExpression lambda) {
			foreach (IParameterElement parameter in lambda.Parameters)
				if (parameter.Type == null)
					return true;
			return false;
		}
		/// <summary>The expression of the lambda's first return statement, or its body expression.</summary>
		public static IExpression InferLambdaOrAnonymousMethodReturnTypeExpression(IAnonymousMethodExpression lambda) {
			if (lambda == null)
				return null;
			foreach (IElement child in lambda.Children)
				if (child is IExpression && !(child is IParameterElement))
					return (IExpression)child;
			return null;
		}
		public static bool InferLambdaOrAnonymousMethodHasUnhandledThrow(IAnonymousMethodExpression lambda) { return false; }
		public static IList<ITypeReferenceExpression> GetParameterTypes(IParameterElementCollection parameters) {
			List<ITypeReferenceExpression> result = new List<ITypeReferenceExpression>();
			foreach (IParameterElement parameter in parameters)
				result.Add(parameter.Type);
			return result;
		}
		public static IAnonymousMethodExpression ActivateLambdaExpression(IAnonymousMethodExpression lambda, IList<ITypeReferenceExpression> parameterTypes) { return lambda; }
	}
	/// <summary>Generic activation: replacing type parameters with type arguments. The stand-in's
	/// trees are not generic, so an element is its own activation.</summary>
	public static class GenericElementActivator {
		public static IElement ActivateGenericElementIfNeeded(ISourceTreeResolver resolver, IElement element, IExpression expression) { return element; }
		public static IElement ActivateGenericElementIfNeeded(IElement element, IExpression expression) { return element; }
		public static IElement ActivateGenericElementIfNeeded(ITypeElement element, ITypeReferenceExpressionCollectionImpl typeArguments) { return element; }
		public static IElementCollection ActivateGenericElements(ISourceTreeResolver resolver, IElementCollection elements, IExpression expression) { return elements; }
		public static IElementCollection ActivateGenericElements(ISourceTreeResolver resolver, IElementCollection elements, IExpression expression, IExpressionCollection arguments) { return elements; }
		public static IMemberElement ActivateMemberIfNeeded(ISourceTreeResolver resolver, IMemberElement member, ITypeElement type, ITypeReferenceExpressionCollectionImpl typeArguments, IExpression expression) { return member; }
	}
	public class ITypeReferenceExpressionCollectionImpl : TypeReferenceExpressionCollection { }
	/// <summary>Operators: a user-defined operator of an operand's type; this model declares none, so a
	/// binary operator answers nothing (the resolver's own rules choose) and a unary one its operand's type.</summary>
	public class OperatorResolver {
		public OperatorResolver(ISourceTreeResolver resolver) { }
		public IElement ResolveBinaryOperator(IBinaryOperatorExpression expression, IElement left, IElement right) { return null; }
		public IElement ResolveUnaryOperator(IUnaryOperatorExpression expression, IElement type) { return type; }
	}
	public class LambdaInferenceResult {
		public ITypeReferenceExpression LambdaType { get; set; }
		public Hashtable LambdaParameters { get; set; }
	}
	/// <summary>Infers a lambda's delegate type from the parameter it is passed to; with no call site, nothing.</summary>
	public class LambdaExpressionInference {
		public LambdaExpressionInference(ISourceTreeResolver resolver) { }
		public LambdaInferenceResult Resolve(IAnonymousMethodExpression expression) { return null; }
	}
	public class TypeInference {
		/// <summary>The type all the expressions share, or null when they differ.</summary>
		public ITypeReferenceExpression InferBestCommonType(ISourceTreeResolver resolver, IExpressionCollection expressions) {
			IElement first = null;
			foreach (IExpression expression in expressions) {
				IElement type = resolver.ResolveExpression(expression);
				if (type == null || (first != null && type.FullName != first.FullName))
					return null;
				first = type;
			}
			return LiteModelUtils.CreateTypeReferenceExpression(first);
		}
	}
	public static class MemberWithParametersSearcher {
		public static IElementCollection FilterByContext(ISourceTreeResolver resolver, IExpression expression, IElementCollection members) { return members; }
		public static IElement FindDelegateInContext(ISourceTreeResolver resolver, IExpression expression) { return null; }
	}
	/// <summary>Visual Basic's My.Forms; none in C#.</summary>
	public static class MyFormsResolver {
		public static IElementCollection ResolveMyFormsProperty(ISourceTreeResolver resolver, IElement type, string name) { return null; }
	}
	/// <summary>Namespaces that an ASP.NET tag prefix registers; none without a page's Register directives.</summary>
	public static class AspxNamespaceHelper {
		public static IEnumerable<NamespaceInfo> GetNamespacesForElement(IElement element) { return new NamespaceInfo[0]; }
		public static SourceFile GetTagPrefixSrcFile(IElement element) { return null; }
	}

	/// <summary>A pair of values, compared by both.</summary>
	public struct Tuple<T1, T2> {
		public readonly T1 Item1;
		public readonly T2 Item2;
		public Tuple(T1 item1, T2 item2) { Item1 = item1; Item2 = item2; }
	}
	public static class Tuple {
		public static Tuple<T1, T2> New<T1, T2>(T1 item1, T2 item2) { return new Tuple<T1, T2>(item1, item2); }
	}
}

namespace DevExpress.SolriNex.Common.Collections {
	/// <summary>A CLR namespace and the assembly it is in (null for any).</summary>
	public class NamespaceInfo {
		public NamespaceInfo(string name, string assemblyName) {
			NamespaceName = name;
			AssemblyName = assemblyName;
		}
		public string NamespaceName { get; private set; }
		public string AssemblyName { get; private set; }
		public override string ToString() { return AssemblyName == null ? NamespaceName : NamespaceName + ", " + AssemblyName; }
	}
}
