// A plain stand-in for the parser engine's element model: the common base of every element.
// An element has a name, a parent, ordered child nodes (each plays a named part in its parent,
// such as "Source" or "Parameter", or none for plain body nodes) and source ranges. The members of
// the element interfaces that the stand-in's elements implement live here, so that the full model
// (LanguageElement) and the light model (LiteElement) share them. No parser: trees are built by hand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.ZenmeRix.Parser;

namespace DevExpress.SolriNex.StructuralParser {
	public class ElementCloneOptions { }

	public abstract class BaseElement : IElement, IElementModifier {
		string _Name;
		IElement _Parent;
		string _Part;
		readonly List<BaseElement> _Nodes = new List<BaseElement>();
		SourceRange _Range, _NameRange;

		protected BaseElement() { }
		protected BaseElement(string name) { _Name = name; }

		#region tree
		/// <summary>The part this node plays in its parent; null for a plain child node.</summary>
		public string Part { get { return _Part; } }
		public IList<BaseElement> Nodes { get { return _Nodes.AsReadOnly(); } }
		public void AddNode(IElement child) { AddPart(null, child); }
		public void AddPart(string part, IElement child) { InsertPart(_Nodes.Count, part, child); }
		public void InsertPart(int index, string part, IElement child) {
			BaseElement node = (BaseElement)child;
			if (node._Parent is BaseElement)
				((BaseElement)node._Parent)._Nodes.Remove(node);
			node._Parent = this;
			node._Part = part;
			_Nodes.Insert(index, node);
		}
		public void RemoveNode(IElement child) {
			BaseElement node = child as BaseElement;
			if (node != null && _Nodes.Remove(node))
				node._Parent = null;
		}
		/// <summary>Puts newChild where oldChild stands, in the same part.</summary>
		public void ReplaceNode(IElement oldChild, IElement newChild) {
			int index = _Nodes.IndexOf((BaseElement)oldChild);
			if (index < 0)
				return;
			string part = _Nodes[index]._Part;
			RemoveNode(oldChild);
			InsertPart(index, part, newChild);
		}
		protected BaseElement GetPart(string part) {
			foreach (BaseElement node in _Nodes)
				if (node._Part == part)
					return node;
			return null;
		}
		protected void SetPart(string part, IElement value) {
			BaseElement old = GetPart(part);
			if (old != null && value != null)
				ReplaceNode(old, value);
			else if (old != null)
				RemoveNode(old);
			else if (value != null)
				AddPart(part, value);
		}
		protected C GetParts<C, T>(string part) where C : List<T>, new() {
			C result = new C();
			foreach (BaseElement node in _Nodes)
				if (node._Part == part && node is T)
					result.Add((T)(object)node);
			return result;
		}
		public virtual void SetParent(IElement parent) { _Parent = parent; }
		public virtual void SetName(string name) { _Name = name; }
		protected IElement FindParent(Predicate<IElement> match) {
			for (IElement current = Parent; current != null; current = current.Parent)
				if (match(current))
					return current;
			return null;
		}
		/// <summary>Copies the element's own data (name, ranges, flags, values) from source, and a
		/// clone of every child node.</summary>
		protected void CopyDataFrom(BaseElement source, ElementCloneOptions options) {
			for (Type type = GetType(); type != typeof(object); type = type.BaseType)
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!field.IsInitOnly && field.Name != "_Parent" && field.Name != "_Part" && field.DeclaringType.IsInstanceOfType(source))
						field.SetValue(this, field.GetValue(source));
			foreach (BaseElement node in source._Nodes)
				AddPart(node._Part, node.Clone());
		}
		protected abstract BaseElement CloneElement();
		/// <summary>Gives this element and every element beneath it a range in tree order, one
		/// line each, as a parser would from source; hand-built trees have none.</summary>
		public void LayOut() {
			int line = 1;
			LayOut(ref line);
		}
		void LayOut(ref int line) {
			int start = line++;
			foreach (BaseElement node in _Nodes)
				node.LayOut(ref line);
			_Range = new SourceRange(start, 1, line - 1, 2);
			_NameRange = new SourceRange(start, 1, start, 2);
		}
		#endregion

		#region IElement
		public virtual string Name { get { return _Name; } set { _Name = value; } }
		public virtual string FullName {
			get {
				IElement parent = Parent;
				if ((parent is INamespaceElement || parent is ITypeElement) && !string.IsNullOrEmpty(parent.FullName))
					return parent.FullName + "." + Name;
				return Name;
			}
		}
		public virtual LanguageElementType ElementType { get { return LanguageElementType.Unresolved; } }
		public IElement Parent { get { return _Parent; } }
		public IElementCollection Children {
			get {
				IElementCollection result = new IElementCollection();
				foreach (BaseElement node in _Nodes)
					result.Add(node);
				return result;
			}
		}
		public IEnumerable<IElement> AllChildren { get { return Children; } }
		public SourceRange Range { get { return _Range; } set { _Range = value; } }
		public SourceRange NameRange { get { return _NameRange.IsEmpty ? _Range : _NameRange; } set { _NameRange = value; } }
		public TextRange FirstRange { get { return _Range; } }
		public TextRange FirstNameRange { get { return NameRange; } }
		public ITextRangeCollection Ranges { get { return new TextRangeCollection { _Range }; } }
		public ITextRangeCollection NameRanges { get { return new TextRangeCollection { NameRange }; } }
		public virtual ISourceFile FirstFile { get { return this as ISourceFile ?? FindParent(e => e is ISourceFile) as ISourceFile; } }
		public ISourceFileCollection Files {
			get {
				SourceFileCollection result = new SourceFileCollection();
				if (FirstFile != null)
					result.Add(FirstFile);
				return result;
			}
		}
		public virtual IProjectElement Project {
			get { return FirstFile == null || FirstFile == this ? FindParent(e => e is IProjectElement) as IProjectElement : FirstFile.Project; }
		}
		public virtual ISolutionElement Solution { get { return Project == null ? null : Project.Solution; } }
		public ITypeElement ParentType { get { return FindParent(e => e is ITypeElement) as ITypeElement; } }
		public IMemberElement ParentMember { get { return FindParent(ElementFilters.IsMember) as IMemberElement; } }
		public IElement ParentMethodOrPropertyOrEvent { get { return FindParent(e => e is IMethodElement || e is IPropertyElement || e is IEventElement); } }
		public IMethodElement ParentMethod { get { return FindParent(e => e is IMethodElement) as IMethodElement; } }
		public IPropertyElement ParentProperty { get { return FindParent(e => e is IPropertyElement) as IPropertyElement; } }
		public IEventElement ParentEvent { get { return FindParent(e => e is IEventElement) as IEventElement; } }
		public INamespaceElement ParentNamespace { get { return FindParent(e => e is INamespaceElement) as INamespaceElement; } }
		public virtual bool InReferencedAssembly { get { return false; } }
		public virtual IAssemblyModel AssemblyModel { get { return null; } }
		public bool IsParentedBy(IElement element) { return element != null && FindParent(e => e == element) != null; }
		public IElement GetParent(params LanguageElementType[] types) { return FindParent(e => Array.IndexOf(types, e.ElementType) >= 0); }
		public IElement Clone() { return CloneElement(); }
		/// <summary>The references to this declaration in the tree it belongs to, in tree order.</summary>
		/// <summary>C++ extern declarations; none here.</summary>
		public bool IsExternMember() { return false; }
		public IElementCollection FindAllReferences() {
			IElement root = this;
			while (root.Parent != null)
				root = root.Parent;
			IElementCollection result = new IElementCollection();
			result.AddRange(new ReferenceSearcher(ParserServices.SourceTreeResolver).FindLiteReferences(root, this, -1));
			return result;
		}
		#endregion

		#region members, types and variables
		public virtual MemberVisibility Visibility { get; set; }
		public virtual bool IsStatic { get; set; }
		public virtual bool IsVirtual { get; set; }
		public virtual bool IsAbstract { get; set; }
		public virtual bool IsOverride { get; set; }
		public virtual bool IsNew { get; set; }
		public virtual bool IsConst { get; set; }
		public bool IsVolatile { get; set; }
		public bool IsConstVolatile { get; set; }
		public virtual bool IsExplicitInterfaceMember { get { return NameQualifier != null; } }
		public IExpression NameQualifier { get { return GetPart("NameQualifier") as IExpression; } set { SetPart("NameQualifier", value); } }
		public IExpressionCollection Implements { get { return GetParts<ExpressionCollection, IExpression>("Implements"); } }
		public IExpressionCollection ImplementsExpressions { get { return Implements; } }
		public bool IsGeneric { get { return TypeParameters.Count > 0 || TypeArguments.Count > 0; } }
		public virtual bool IsActivatedGeneric { get { return GenericTemplate != null; } }
		public IGenericElement GenericTemplate { get; set; }
		public ITypeParameterCollection TypeParameters { get { return GetParts<TypeParameterCollection, ITypeParameter>("TypeParameter"); } }
		public ITypeReferenceExpressionCollection TypeArguments { get { return GetParts<TypeReferenceExpressionCollection, ITypeReferenceExpression>("TypeArgument"); } }
		public IParameterElementCollection Parameters { get { return GetParts<ParameterElementCollection, IParameterElement>("Parameter"); } }
		public ITypeReferenceExpression Type { get { return GetPart("Type") as ITypeReferenceExpression; } set { SetPart("Type", value); } }
		public virtual bool IsTypeParameter { get; set; }
		public ITypeReferenceExpression PrimaryAncestor { get { return GetPart("PrimaryAncestor") as ITypeReferenceExpression; } set { SetPart("PrimaryAncestor", value); } }
		public ITypeReferenceExpressionCollection SecondaryAncestors { get { return GetParts<TypeReferenceExpressionCollection, ITypeReferenceExpression>("SecondaryAncestor"); } }
		public IMemberElementCollection Members {
			get {
				MemberElementCollection result = new MemberElementCollection();
				foreach (BaseElement node in _Nodes)
					if (node._Part == null && ElementFilters.IsMember(node))
						result.Add((IMemberElement)node);
				return result;
			}
		}
		public IElement FindMember(string name, IElementFilter filter, bool caseSensitive) {
			foreach (IMemberElement member in Members)
				if (string.Compare(member.Name, name, !caseSensitive) == 0 && (filter == null || filter.Apply(member)))
					return member;
			return null;
		}
		public bool Is(ISourceTreeResolver resolver, string fullName) { return FullName == fullName; }
		public bool DescendsFrom(ITypeElement type) { return DescendsFrom(ParserServices.SourceTreeResolver, type); }
		public bool DescendsFrom(ISourceTreeResolver resolver, ITypeElement type) {
			ITypeElement self = this as ITypeElement;
			if (resolver == null || self == null || type == null)
				return false;
			ITypeElement[] bases = resolver.ResolveAllBaseTypes(self);
			if (bases != null)
				foreach (ITypeElement baseType in bases)
					if (baseType != self && baseType.FullName == type.FullName)
						return true;
			return false;
		}
		public virtual bool IsConstructor { get; set; }
		public virtual bool IsDestructor { get; set; }
		public IImplicitVariable ImplicitVariable { get; set; }
		public bool HasImplicitVariable { get { return ImplicitVariable != null; } }
		public virtual bool IsExtensionMethod(ISourceTreeResolver resolver) { return false; }
		public virtual bool IsAutoImplemented { get; set; }
		public bool IsIndexed { get { return Parameters.Count > 0; } }
		public IMethodElement GetMethod { get { return FindMember("get", null, true) as IMethodElement; } }
		public IMethodElement SetMethod { get { return FindMember("set", null, true) as IMethodElement; } }
		public virtual bool IsAspxTag { get; set; }
		public virtual bool IsRunAtServer { get; set; }
		public virtual bool IsTypeDef { get; set; }
		public virtual bool IsField { get { return ElementType == LanguageElementType.Field; } }
		public virtual bool IsFixedSizeBuffer { get; set; }
		public IElement NodeLink { get; set; }
		public virtual bool IsImplicit { get; set; }
		public virtual bool IsReturnedValue { get; set; }
		public virtual bool IsOptional { get; set; }
		public virtual bool IsParamArray { get; set; }
		public IExpression IterationExpression { get { return GetPart("IterationExpression") as IExpression; } set { SetPart("IterationExpression", value); } }
		public bool HasIterationExpression { get { return IterationExpression != null; } }
		public ITypeParameterConstraintCollection Constraints { get { return GetParts<TypeParameterConstraintCollection, ITypeParameterConstraint>("Constraint"); } }
		public virtual ITypeReferenceExpression ActivatedType { get; set; }
		public ITypeElementCollection Types {
			get {
				TypeElementCollection result = new TypeElementCollection();
				foreach (BaseElement node in _Nodes)
					if (node is ITypeElement)
						result.Add((ITypeElement)node);
				return result;
			}
		}
		#endregion

		#region expressions and statements
		/// <summary>The type or declaration the expression stands for; each kind of expression asks
		/// the resolver's own overload for it.</summary>
		public virtual IElement Resolve(ISourceTreeResolver resolver) { return null; }
		public IExpression Source { get { return GetPart("Source") as IExpression; } set { SetPart("Source", value); } }
		public IExpression Qualifier { get { return Source; } set { Source = value; } }
		public IExpression Expression { get { return GetPart("Expression") as IExpression; } set { SetPart("Expression", value); } }
		public IExpression LeftSide { get { return GetPart("LeftSide") as IExpression; } set { SetPart("LeftSide", value); } }
		public IExpression RightSide { get { return GetPart("RightSide") as IExpression; } set { SetPart("RightSide", value); } }
		public IExpressionCollection Arguments { get { return GetParts<ExpressionCollection, IExpression>("Argument"); } }
		public void AddArgument(IExpression argument) { AddPart("Argument", argument); }
		public virtual string FullSignature { get { return Name; } }
		public virtual bool IsMulOperator { get { return false; } }
		public ITypeReferenceExpression ObjectType { get { return GetPart("ObjectType") as ITypeReferenceExpression; } set { SetPart("ObjectType", value); } }
		public IObjectInitializerExpression ObjectInitializer { get { return GetPart("ObjectInitializer") as IObjectInitializerExpression; } }
		public virtual bool IsNullLiteral { get { return false; } }
		public virtual BinaryOperatorType BinaryOperator { get; set; }
		public virtual UnaryOperatorType UnaryOperator { get; set; }
		public virtual ArgumentDirection Direction { get; set; }
		public virtual TypeReferenceType TypeReferenceType { get; set; }
		public virtual int Rank { get; set; }
		public ITypeReferenceExpression BaseType { get { return GetPart("BaseType") as ITypeReferenceExpression; } set { SetPart("BaseType", value); } }
		public bool IsArrayType { get { return TypeReferenceType == TypeReferenceType.Array; } }
		public bool IsPointerType { get { return TypeReferenceType == TypeReferenceType.Pointer; } }
		public virtual bool IsNullable { get; set; }
		public virtual bool IsDynamic { get; set; }
		public bool HasElementType { get { return BaseType != null; } }
		public ITypeReferenceExpression GetElementType() { return BaseType; }
		public bool UsesTypeParameters(IGenericElement generic) {
			if (generic == null)
				return false;
			foreach (ITypeParameter parameter in generic.TypeParameters)
				if (parameter.Name == Name)
					return true;
			foreach (ITypeReferenceExpression argument in TypeArguments)
				if (argument.UsesTypeParameters(generic))
					return true;
			return false;
		}
		#endregion

		public override string ToString() { return Name ?? ElementType.ToString(); }
	}

	public class ExpressionCollection : List<IExpression>, IExpressionCollection { }
	public class ParameterElementCollection : List<IParameterElement>, IParameterElementCollection { }
	public class TypeParameterCollection : List<ITypeParameter>, ITypeParameterCollection { }
	public class TypeReferenceExpressionCollection : List<ITypeReferenceExpression>, ITypeReferenceExpressionCollection { }
	public class TypeParameterConstraintCollection : List<ITypeParameterConstraint>, ITypeParameterConstraintCollection { }
	public class MemberElementCollection : List<IMemberElement>, IMemberElementCollection {
		public IEnumerable<IElement> GetEnumerable() { foreach (IMemberElement member in this) yield return member; }
	}
	public class TypeElementCollection : List<ITypeElement>, ITypeElementCollection { }
	public class SourceFileCollection : List<ISourceFile>, ISourceFileCollection { }
	public class TextRangeCollection : List<TextRange>, ITextRangeCollection { }
}
