// A plain stand-in for the parser engine's element model: the interfaces of its elements,
// expressions and statements, with only the members that parts 009, 014 and 019 use. No parser.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DevExpress.SolriNex.StructuralParser {
	public interface IElement {
		string Name { get; }
		string FullName { get; }
		LanguageElementType ElementType { get; }
		IElement Parent { get; }
		IElementCollection Children { get; }
		IEnumerable<IElement> AllChildren { get; }
		ISourceFile FirstFile { get; }
		ISourceFileCollection Files { get; }
		TextRange FirstRange { get; }
		TextRange FirstNameRange { get; }
		ITextRangeCollection Ranges { get; }
		ITextRangeCollection NameRanges { get; }
		IProjectElement Project { get; }
		ISolutionElement Solution { get; }
		ITypeElement ParentType { get; }
		IMemberElement ParentMember { get; }
		IElement ParentMethodOrPropertyOrEvent { get; }
		IMethodElement ParentMethod { get; }
		IPropertyElement ParentProperty { get; }
		IEventElement ParentEvent { get; }
		INamespaceElement ParentNamespace { get; }
		bool InReferencedAssembly { get; }
		IAssemblyModel AssemblyModel { get; }
		bool IsParentedBy(IElement element);
		IElement GetParent(params LanguageElementType[] types);
		IElement Clone();
		IElementCollection FindAllReferences();
		bool IsExternMember();
	}
	public interface IExpression : IElement {
		IElement Resolve(ISourceTreeResolver resolver);
	}
	public interface IStatement : IElement { }
	public interface IMemberElement : IElement {
		MemberVisibility Visibility { get; }
		bool IsStatic { get; }
		bool IsVirtual { get; }
		bool IsAbstract { get; }
		bool IsOverride { get; }
		bool IsNew { get; }
		bool IsExplicitInterfaceMember { get; }
		IExpression NameQualifier { get; }
		IExpressionCollection Implements { get; }
	}
	public interface IGenericElement : IElement {
		bool IsGeneric { get; }
		bool IsActivatedGeneric { get; }
		IGenericElement GenericTemplate { get; }
		ITypeParameterCollection TypeParameters { get; }
	}
	public interface IWithParameters : IElement {
		IParameterElementCollection Parameters { get; }
	}
	public interface IWithSource : IElement {
		IExpression Source { get; }
	}
	public interface IHasQualifier : IElement {
		IExpression Qualifier { get; }
	}
	public interface IHasType : IElement {
		ITypeReferenceExpression Type { get; }
	}
	public interface IHasResolvePoint : IElement {
		IElement ResolvePoint { get; }
	}
	public interface IGenericExpression : IExpression {
		bool IsGeneric { get; }
		ITypeReferenceExpressionCollection TypeArguments { get; }
	}
	public interface ITypeElement : IMemberElement, IGenericElement {
		bool IsTypeParameter { get; }
		ITypeReferenceExpression PrimaryAncestor { get; }
		ITypeReferenceExpressionCollection SecondaryAncestors { get; }
		IMemberElementCollection Members { get; }
		IElement FindMember(string name, IElementFilter filter, bool caseSensitive);
		bool Is(ISourceTreeResolver resolver, string fullName);
		bool DescendsFrom(ITypeElement type);
		bool DescendsFrom(ISourceTreeResolver resolver, ITypeElement type);
	}
	public interface IMethodElement : IMemberElement, IWithParameters, IGenericElement {
		bool IsConstructor { get; }
		bool IsDestructor { get; }
		bool HasImplicitVariable { get; }
		IImplicitVariable ImplicitVariable { get; }
		IExpressionCollection ImplementsExpressions { get; }
		bool IsExtensionMethod(ISourceTreeResolver resolver);
	}
	public interface IMethodPrototypeElement : IMethodElement { }
	public interface IDelegateElement : ITypeElement, IWithParameters {
		ITypeReferenceExpression Type { get; }
		IElementCollection DelegateMethods { get; }
	}
	public interface IClassElement : ITypeElement { }
	public interface IStructElement : ITypeElement { }
	public interface IInterfaceElement : ITypeElement { }
	public interface IModuleElement : ITypeElement { }
	public interface IEnumerationElement : ITypeElement { }
	public interface IArrayTypeElement : ITypeElement {
		IElement BaseType { get; }
	}
	public interface IDynamicTypeElement : ITypeElement { }
	public interface IRefClassElement : IClassElement { }
	public interface IRefStructElement : IStructElement { }
	public interface IValueClassElement : IClassElement { }
	public interface IValueStructElement : IStructElement { }
	public interface IPropertyElement : IMemberElement, IWithParameters {
		bool IsAutoImplemented { get; }
		bool IsIndexed { get; }
		IMethodElement GetMethod { get; }
		IMethodElement SetMethod { get; }
	}
	public interface IEventElement : IMemberElement { }
	public interface IBaseVariable : IMemberElement, IHasType {
		bool IsAspxTag { get; }
		bool IsRunAtServer { get; }
		bool IsTypeDef { get; }
	}
	public interface IFieldElement : IBaseVariable {
		bool IsField { get; }
		bool IsConst { get; }
		bool IsFixedSizeBuffer { get; }
		IElement NodeLink { get; }
	}
	public interface ILocalDeclaration : IBaseVariable {
		bool IsImplicit { get; }
		bool IsReturnedValue { get; }
	}
	public interface IVariableDeclarationStatement : ILocalDeclaration, IStatement {
		IExpression Expression { get; }
		bool IsConst { get; }
		bool IsFixedSizeBuffer { get; }
		bool HasIterationExpression { get; }
		IExpression IterationExpression { get; }
	}
	public interface IImplicitVariable : IBaseVariable {
		IExpression Expression { get; }
	}
	public interface IParameterElement : IBaseVariable {
		bool IsOptional { get; }
		bool IsParamArray { get; }
	}
	public interface ILambdaImplicitlyTypedParam : IParameterElement { }
	public interface IEnumElement : IMemberElement {
		IExpression ValueExpression { get; }
	}
	public interface IAttributeElement : IElement, IHasQualifier {
		IExpressionCollection Arguments { get; }
	}
	public interface ITypeParameter : IElement {
		TypeParameterDirection Direction { get; }
		ITypeParameterConstraintCollection Constraints { get; }
		ITypeReferenceExpression ActivatedType { get; }
	}
	public interface ITypeParameterModifier {
		void SetActivatedType(ITypeReferenceExpression type);
	}
	public interface ITypeParameterConstraint : IElement { }
	public interface INamedTypeParameterConstraint : ITypeParameterConstraint {
		ITypeReferenceExpression TypeReference { get; }
	}
	public interface IClassTypeParameterConstraint : ITypeParameterConstraint { }
	public interface IStructTypeParameterConstraint : ITypeParameterConstraint { }
	public interface INewTypeParameterConstraint : ITypeParameterConstraint { }
	public interface IConstructorInitializerElement : IElement {
		InitializerTarget Target { get; }
		IExpressionCollection Arguments { get; }
	}
	public interface INamespaceElement : IElement {
		ITypeElementCollection Types { get; }
	}
	public interface INamespaceReference : IElement {
		bool IsAlias { get; }
		IExpression Expression { get; }
		IExpression NameExpression { get; }
	}
	public interface IUsingDeclarationStatement : IStatement {
		INamespaceReference NamespaceReference { get; }
	}
	public interface IExternAlias : IElement { }

	public interface IReferenceExpression : IExpression, IWithSource {
		string FullSignature { get; }
		IExpression NameQualifier { get; }
		bool IsMulOperator { get; }
	}
	public interface IElementReferenceExpression : IReferenceExpression, IGenericExpression { }
	public interface IMethodReferenceExpression : IReferenceExpression, IGenericExpression { }
	public interface ITypeReferenceExpression : IReferenceExpression, IGenericExpression {
		TypeReferenceType TypeReferenceType { get; }
		ITypeReferenceExpression BaseType { get; }
		int Rank { get; }
		bool IsArrayType { get; }
		bool IsPointerType { get; }
		bool IsNullable { get; }
		bool IsDynamic { get; }
		bool HasElementType { get; }
		ITypeReferenceExpression GetElementType();
		bool UsesTypeParameters(IGenericElement generic);
	}
	public interface IAnonymousTypeReferenceExpression : ITypeReferenceExpression {
		IElement AnonymousType { get; }
	}
	public interface IArrayTypeReferenceExpression : ITypeReferenceExpression { }
	public interface IThisReferenceExpression : IExpression { }
	public interface IBaseReferenceExpression : IExpression { }
	public interface IQualifiedAliasExpression : IReferenceExpression {
		bool IsGlobal { get; }
	}
	public interface IXmlAttributeReferenceExpression : IReferenceExpression { }
	public interface IXmlElementReferenceExpression : IReferenceExpression { }
	public interface IMemberAccessExpression : IReferenceExpression {
		IElement ParentWith { get; }
	}
	public interface IMethodCallExpression : IExpression, IWithSource {
		IExpressionCollection Arguments { get; }
	}
	public interface IMethodCallStatement : IStatement, IWithSource {
		IExpressionCollection Arguments { get; }
	}
	public interface IIndexerExpression : IExpression, IWithSource {
		IExpressionCollection Arguments { get; }
	}
	public interface IObjectCreationExpression : IExpression {
		ITypeReferenceExpression ObjectType { get; }
		IExpressionCollection Arguments { get; }
		IObjectInitializerExpression ObjectInitializer { get; }
	}
	public interface IArrayCreateExpression : IExpression {
		IExpression BaseType { get; }
		IExpressionCollection Dimensions { get; }
		IArrayInitializerExpression Initializer { get; }
	}
	public interface IArrayInitializerExpression : IExpression {
		IExpressionCollection Initializers { get; }
	}
	public interface IPrimitiveExpression : IExpression {
		PrimitiveType PrimitiveType { get; }
		object Value { get; }
		bool IsNullLiteral { get; }
	}
	public interface IParenthesizedExpression : IExpression {
		IExpression Expression { get; }
	}
	public interface IAssignmentExpression : IExpression {
		IExpression LeftSide { get; }
		IExpression RightSide { get; }
	}
	public interface IUnaryOperatorExpression : IExpression {
		UnaryOperatorType UnaryOperator { get; }
		IExpression Expression { get; }
	}
	public interface IUnaryIncrementExpression : IUnaryOperatorExpression { }
	public interface IUnaryDecrementExpression : IUnaryOperatorExpression { }
	public interface IArgumentDirectionExpression : IExpression {
		ArgumentDirection Direction { get; }
		IExpression Expression { get; }
	}
	public interface IBinaryOperatorExpression : IExpression {
		BinaryOperatorType BinaryOperator { get; }
		IExpression LeftSide { get; }
		IExpression RightSide { get; }
	}
	public interface ILogicalOperationExpression : IBinaryOperatorExpression { }
	public interface IRelationalOperationExpression : IBinaryOperatorExpression { }
	public interface IAnonymousMethodExpression : IExpression, IWithParameters { }
	public interface ILambdaExpression : IAnonymousMethodExpression { }
	public interface ITypeCastExpression : IExpression {
		IExpression TypeReference { get; }
		IExpression Target { get; }
	}
	public interface IConditionalTypeCast : ITypeCastExpression {
		IExpression RightSide { get; }
	}
	public interface ITypeCheckExpression : IExpression { }
	public interface ITypeOfExpression : IExpression { }
	public interface ITypeOfIsExpression : IExpression { }
	public interface ISizeOfExpression : IExpression { }
	public interface IDefaultValueExpression : IExpression {
		ITypeReferenceExpression TypeReference { get; }
	}
	public interface ICheckedExpression : IExpression {
		IExpression Expression { get; }
	}
	public interface IUncheckedExpression : IExpression {
		IExpression Expression { get; }
	}
	public interface IAddressOfExpression : IExpression {
		IExpression Expression { get; }
	}
	public interface IAwaitExpression : IExpression {
		IExpression SourceExpression { get; }
	}
	public interface IConditionalExpression : IExpression {
		IExpression TrueExpression { get; }
		IExpression FalseExpression { get; }
	}
	public interface INullCoalescingExpression : IBinaryOperatorExpression { }
	public interface ILogicalInversionExpression : IUnaryOperatorExpression {
		IExpression Expression { get; }
	}
	public interface IIsNotExpression : IExpression { }
	public interface IMemberInitializerExpression : IExpression {
		IExpression Value { get; }
	}
	public interface IObjectInitializerExpression : IExpression {
		IExpressionCollection Initializers { get; }
	}
	public interface IQueryExpressionBase : IExpression { }
	public interface IQueryExpression : IQueryExpressionBase {
		IExpression Translation { get; }
	}
	public interface IInExpression : IQueryExpressionBase { }
	public interface IIntoExpression : IQueryExpressionBase { }
	public interface IJoinIntoExpression : IQueryExpressionBase { }
	public interface IGetXmlNamespaceOperator : IExpression { }
	public interface IXmlExpression : IExpression { }
	public interface IXmlNode : IElement { }
	public interface IAttributeVariableInitializer : IExpression {
		IExpression LeftSide { get; }
		IExpression RightSide { get; }
	}

	public interface IAssignmentStatement : IStatement {
		IExpression LeftSide { get; }
		IExpression Expression { get; }
	}
	public interface IForStatement : IStatement { }
	public interface IForEachStatement : IStatement { }
	public interface IWhileStatement : IStatement { }
	public interface IDoStatement : IStatement { }
	public interface IWithStatement : IStatement {
		IExpression Expression { get; }
	}
	public interface IUncheckedStatement : IStatement { }
	public interface IUnsafeStatement : IStatement { }
	public interface IRemoveHandlerStatement : IStatement { }

	public interface IHtmlElement : IElement { }
	public interface IHtmlAttribute : IElement {
		string Value { get; }
	}

	public interface ISolutionElement : IElement {
		IEnumerable<IProjectElement> Projects { get; }
	}
	public interface ISourceFile : IElement {
		Hashtable AliasHash { get; }
		SortedList AssemblyList { get; }
		SortedList UsingList { get; }
		string AspPageBaseType { get; }
		LanguageElement ToLanguageElement();
	}
	public interface IProjectElement : IElement {
		string AssemblyName { get; }
		string RootNamespace { get; }
		string[] FriendAssemblyNames { get; }
		bool IsCaseSensitiveLanguage { get; }
		bool HasNativeCompileOptions { get; }
		bool CanUseAspImportedNamespaces { get; }
		StringCollection ImportedNamespaces { get; }
		ProjectSourceModelCache SourceModel { get; }
		bool IsCaseSensitive(IElement start);
		bool IsBuiltInType(IElement start, string name);
		string GetFullTypeName(IElement start, string name);
		StringCollection GetFileImportedNamespaces(ISourceFile file);
		ISourceFileCollection GetAllFiles();
		ISourceFile FindDiskFile(ISourceFile file);
		ISourceFile FindDiskFile(string name);
		FilteredSourceFile[] FilterDiskFiles(string name);
		IElement FindElementByFullName(string fullName);
		IElement FindElementByFullName(string fullName, bool searchInAssemblies, bool useCache, bool caseSensitive);
		IElement FindByFullNameInsideAssemblies(string fullName, bool useCache, bool caseSensitive);
		IElement FindElementInsideDefaultNamespace(string name, bool caseSensitive);
		IElement FindElementInsideNamespace(string namespaceName, string name, bool caseSensitive);
		IElement FindElementInsideParentNamespace(IElement start, string name);
		IElement FindElementInsideIncludes(string path, string name);
		IElementCollection FindAllAssembliesByAlias(string alias);
		IElementCollection FindExtensionMethods(string typeName, string methodName, bool caseSensitive);
		IElementCollection GetModuleMembers(string name);
		IElementCollection FindCssStylesById(ISourceFile file, string id, string name);
		IElementCollection FindCssStylesByClassName(ISourceFile file, string className, string name);
		IElementFilter GetDirectlyVisibleMembersFilter();
	}
	public interface IAssemblyModel {
		System.Reflection.AssemblyName Assembly { get; }
		string[] FriendAssemblyNames { get; }
		IElement FindElementByFullName(string fullName, bool caseSensitive);
		void CompleteElementIfNeeded(IElement element);
	}

	public interface IExpressionCollection : IEnumerable { int Count { get; } IExpression this[int index] { get; } }
	public interface IParameterElementCollection : IEnumerable { int Count { get; } IParameterElement this[int index] { get; } }
	public interface ITypeParameterCollection : IEnumerable { int Count { get; } ITypeParameter this[int index] { get; } }
	public interface ITypeReferenceExpressionCollection : IEnumerable { int Count { get; } ITypeReferenceExpression this[int index] { get; } }
	public interface ITypeParameterConstraintCollection : IEnumerable { int Count { get; } ITypeParameterConstraint this[int index] { get; } }
	public interface IMemberElementCollection : IEnumerable { int Count { get; } IMemberElement this[int index] { get; } int IndexOf(IMemberElement member); IEnumerable<IElement> GetEnumerable(); }
	public interface ITypeElementCollection : IEnumerable { int Count { get; } ITypeElement this[int index] { get; } }
	public interface ISourceFileCollection : IEnumerable { int Count { get; } ISourceFile this[int index] { get; } }
	public interface ITextRangeCollection : IEnumerable { int Count { get; } TextRange this[int index] { get; } }
}
