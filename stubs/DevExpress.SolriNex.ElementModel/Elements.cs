// A plain stand-in for the parser engine's element model: the full model's elements (files,
// namespaces, types, members, statements and expressions), built by hand since there is no parser.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace DevExpress.SolriNex.StructuralParser.LanguageElements {
	/// <summary>The root of the full model, under the name the resolver tells it by.</summary>
	public abstract class LanguageElement : BaseElement {
		protected LanguageElement() { }
		protected LanguageElement(string name) : base(name) { }
	}
	public class ThisReferenceExpression : StructuralParser.Expression, IThisReferenceExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		public override LanguageElementType ElementType { get { return LanguageElementType.ThisReferenceExpression; } }
		public override string ToString() { return "this"; }
	}
}

namespace DevExpress.SolriNex.StructuralParser {
	public abstract class LanguageElement : LanguageElements.LanguageElement {
		protected LanguageElement() { }
		protected LanguageElement(string name) : base(name) { }
		/// <summary>A deep copy: a new element of the same kind, filled by CloneDataFrom.</summary>
		public virtual BaseElement Clone(ElementCloneOptions options) {
			LanguageElement result = (LanguageElement)Activator.CreateInstance(GetType(), true);
			result.CloneDataFrom(this, options);
			return result;
		}
		protected virtual void CloneDataFrom(BaseElement source, ElementCloneOptions options) { CopyDataFrom(source, options); }
		protected override BaseElement CloneElement() { return Clone(new ElementCloneOptions()); }
		public virtual int GetImageIndex() { return 0; }
		protected virtual int ThisMaintenanceComplexity { get { return 0; } }
		/// <summary>This node's share plus that of every node beneath it.</summary>
		public int MaintenanceComplexity {
			get {
				int result = ThisMaintenanceComplexity;
				foreach (BaseElement node in Nodes)
					if (node is LanguageElement)
						result += ((LanguageElement)node).MaintenanceComplexity;
				return result;
			}
		}
	}
	public class LanguageElementCollection : List<LanguageElement> { }
	public abstract class CodeElement : LanguageElement {
		protected CodeElement() { }
		protected CodeElement(string name) : base(name) { }
	}

	#region statements
	public class Statement : CodeElement, IStatement {
		public override LanguageElementType ElementType { get { return LanguageElementType.Statement; } }
	}
	/// <summary>A statement that holds a block of statements.</summary>
	public class ParentingStatement : Statement { }
	/// <summary>A statement that holds a single statement or block.</summary>
	public class ParentToSingleStatement : ParentingStatement { }
	/// <summary>Adds or removes an event handler: the event expression and the handler's address.</summary>
	public class HandlerStatement : Statement {
		public HandlerStatement() { }
		public HandlerStatement(Expression expression, Expression address) {
			Expression = expression;
			SetPart("Address", address);
		}
		public IExpression Address { get { return GetPart("Address") as IExpression; } }
	}
	public class Assignment : Statement, IAssignmentStatement {
		public Assignment() { }
		public Assignment(Expression leftSide, Expression expression) {
			SetLeftSide(leftSide);
			SetExpression(expression);
		}
		public void SetLeftSide(Expression leftSide) { LeftSide = leftSide; }
		public void SetExpression(Expression expression) { Expression = expression; }
		public override LanguageElementType ElementType { get { return LanguageElementType.Assignment; } }
	}
	public class MethodCall : Statement, IMethodCallStatement {
		public MethodCall() { }
		public MethodCall(Expression source) { Source = source; }
		public override LanguageElementType ElementType { get { return LanguageElementType.MethodCall; } }
	}
	public class Return : Statement {
		public Return() { }
		public Return(Expression expression) { Expression = expression; }
		public override LanguageElementType ElementType { get { return LanguageElementType.Return; } }
	}
	#endregion

	#region members and types
	public abstract class Member : CodeElement, IMemberElement {
		protected Member() { }
		protected Member(string name) : base(name) { }
	}
	public abstract class BaseVariable : Member, IBaseVariable {
		protected BaseVariable() { }
		protected BaseVariable(string name, TypeReferenceExpression type) : base(name) { Type = type; }
	}
	/// <summary>A local declaration; InitializedVariable is one with an initial value.</summary>
	public class Variable : BaseVariable, IVariableDeclarationStatement {
		public Variable() { }
		public Variable(string name, TypeReferenceExpression type) : base(name, type) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.Variable; } }
	}
	public class InitializedVariable : Variable {
		public InitializedVariable() { }
		public InitializedVariable(string name, TypeReferenceExpression type, Expression expression) : base(name, type) { Expression = expression; }
		public override LanguageElementType ElementType { get { return LanguageElementType.InitializedVariable; } }
	}
	public class Param : BaseVariable, IParameterElement {
		public Param() { }
		public Param(string name, TypeReferenceExpression type) : base(name, type) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.Parameter; } }
	}
	public class Field : BaseVariable, IFieldElement {
		public Field() { }
		public Field(string name, TypeReferenceExpression type) : base(name, type) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.Field; } }
	}
	public class Method : Member, IMethodElement {
		public Method() { }
		public Method(string name, TypeReferenceExpression returnType) : base(name) { Type = returnType; }
		public void AddParameter(Param parameter) { AddPart("Parameter", parameter); }
		public override LanguageElementType ElementType { get { return IsConstructor ? LanguageElementType.Constructor : LanguageElementType.Method; } }
	}
	public class TypeDeclaration : Member, ITypeElement {
		public TypeDeclaration() { }
		public TypeDeclaration(string name) : base(name) { }
		public void AddSecondaryAncestor(TypeReferenceExpression ancestor) { AddPart("SecondaryAncestor", ancestor); }
	}
	public class Class : TypeDeclaration, IClassElement {
		public Class() { }
		public Class(string name) : base(name) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.Class; } }
	}
	public class Interface : TypeDeclaration, IInterfaceElement {
		public Interface() { }
		public Interface(string name) : base(name) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.Interface; } }
	}
	public class Namespace : LanguageElement, INamespaceElement {
		public Namespace() { }
		public Namespace(string name) : base(name) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.Namespace; } }
	}
	/// <summary>A using directive: the namespace it imports, or an alias for a namespace or type.</summary>
	public class NamespaceReference : LanguageElement, INamespaceReference {
		public NamespaceReference() { }
		public NamespaceReference(Expression expression) : base(expression.FullSignature) { Expression = expression; }
		public NamespaceReference(string alias, Expression expression) : this(expression) {
			Name = alias;
			SetPart("NameExpression", new ElementReferenceExpression(alias));
		}
		public bool IsAlias { get { return NameExpression != null; } }
		public IExpression NameExpression { get { return GetPart("NameExpression") as IExpression; } }
		public override LanguageElementType ElementType { get { return LanguageElementType.NamespaceReference; } }
	}
	public class AliasDeclaration : LanguageElement {
		public AliasDeclaration() { }
		public AliasDeclaration(string name, IExpression expression) : base(name) { Expression = expression == null ? null : (IExpression)expression.Clone(); }
		public override LanguageElementType ElementType { get { return LanguageElementType.AliasImport; } }
	}
	public class ExternAliasDeclaration : LanguageElement {
		public ExternAliasDeclaration() { }
		public ExternAliasDeclaration(string name, IElementCollection references) : base(name) { References = references; }
		public IElementCollection References { get; set; }
		public override LanguageElementType ElementType { get { return LanguageElementType.AliasImport; } }
	}
	#endregion

	#region expressions
	public class Expression : LanguageElement, IExpression {
		public Expression() { }
		protected Expression(string name) : base(name) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.Expression; } }
	}
	public abstract class ReferenceExpressionBase : Expression, IReferenceExpression {
		protected ReferenceExpressionBase() { }
		protected ReferenceExpressionBase(string name) : base(name) { }
		protected ReferenceExpressionBase(string name, SourceRange range) : base(name) { Range = range; }
		public override string FullSignature { get { return Source == null ? Name : Source.Name + "." + Name; } }
	}
	public class ElementReferenceExpression : ReferenceExpressionBase, IElementReferenceExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		public ElementReferenceExpression() { }
		public ElementReferenceExpression(string name) : base(name) { }
		public ElementReferenceExpression(string name, SourceRange range) : base(name, range) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.ElementReferenceExpression; } }
	}
	public class QualifiedElementReference : ElementReferenceExpression {
		public QualifiedElementReference() { }
		public QualifiedElementReference(string name, SourceRange range) : base(name, range) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.QualifiedElementReference; } }
	}
	public class MethodReferenceExpression : ReferenceExpressionBase, IMethodReferenceExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		public MethodReferenceExpression() { }
		public MethodReferenceExpression(string name) : base(name) { }
		public MethodReferenceExpression(string name, SourceRange range) : base(name, range) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.MethodReferenceExpression; } }
	}
	public class TypeReferenceExpression : ReferenceExpressionBase, ITypeReferenceExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		public TypeReferenceExpression() { }
		public TypeReferenceExpression(string name) : base(name) { }
		/// <summary>An array of typeRef with the given rank.</summary>
		public TypeReferenceExpression(TypeReferenceExpression typeRef, int rank) : base(typeRef == null ? null : typeRef.Name + "[]") {
			TypeReferenceType = TypeReferenceType.Array;
			Rank = rank;
			BaseType = typeRef;
		}
		public override LanguageElementType ElementType { get { return LanguageElementType.TypeReferenceExpression; } }
	}
	public class ThisReferenceExpression : LanguageElements.ThisReferenceExpression { }
	public class PrimitiveExpression : Expression, IPrimitiveExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		object _Value;
		public PrimitiveExpression() { }
		public PrimitiveExpression(object value) : base(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)) { _Value = value; }
		public object Value { get { return _Value; } }
		public PrimitiveType PrimitiveType { get { return _Value == null ? PrimitiveType.@null : PrimitiveTypeUtils.ToPrimitiveType(_Value.GetType().FullName); } }
		public override bool IsNullLiteral { get { return _Value == null; } }
		public override LanguageElementType ElementType { get { return LanguageElementType.PrimitiveExpression; } }
		public override string ToString() { return _Value is string ? "\"" + _Value + "\"" : _Value == null ? "null" : Name; }
	}
	public class MethodCallExpression : Expression, IMethodCallExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		public MethodCallExpression() { }
		public MethodCallExpression(Expression source) { Source = source; }
		public override LanguageElementType ElementType { get { return LanguageElementType.MethodCallExpression; } }
	}
	public class BinaryOperatorExpression : Expression, IBinaryOperatorExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		public BinaryOperatorExpression() { }
		public BinaryOperatorExpression(Expression left, BinaryOperatorType op, Expression right) {
			LeftSide = left;
			BinaryOperator = op;
			RightSide = right;
		}
		public override LanguageElementType ElementType { get { return LanguageElementType.BinaryOperatorExpression; } }
	}
	/// <summary>An increment or decrement (prefix or postfix) or a sign applied to its Expression.</summary>
	public class UnaryOperatorExpression : Expression, IUnaryOperatorExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		public UnaryOperatorExpression() { }
		public UnaryOperatorExpression(Expression expression, UnaryOperatorType op, bool postfix) {
			Expression = expression;
			UnaryOperator = op;
			IsPostfix = postfix;
		}
		public bool IsPostfix { get; set; }
		public override LanguageElementType ElementType {
			get {
				if (UnaryOperator != UnaryOperatorType.Increment && UnaryOperator != UnaryOperatorType.Decrement)
					return LanguageElementType.Expression;
				return IsPostfix ? LanguageElementType.PostfixOperator : LanguageElementType.PrefixOperator;
			}
		}
	}
	public class ObjectCreationExpression : Expression, IObjectCreationExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		public ObjectCreationExpression() { }
		public ObjectCreationExpression(TypeReferenceExpression type) { ObjectType = type; }
		public override LanguageElementType ElementType { get { return LanguageElementType.ObjectCreationExpression; } }
	}
	/// <summary>A C++/CLI gcnew expression.</summary>
	public class ManagedObjectCreationExpression : ObjectCreationExpression { }
	#endregion

	#region files and markup
	public class SourceFile : LanguageElement, ISourceFile {
		readonly SortedList _UsingList = new SortedList();
		readonly SortedList _AssemblyList = new SortedList();
		readonly Hashtable _AliasHash = new Hashtable();
		readonly StringCollection _IncludedScriptFiles = new StringCollection();
		IProjectElement _Project;
		public SourceFile() { }
		public SourceFile(string name) : base(name) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.File; } }
		public override string FullName { get { return Name; } }
		public override ISourceFile FirstFile { get { return this; } }
		public override IProjectElement Project { get { return _Project; } }
		public void SetProject(IProjectElement project) { _Project = project; }
		public SortedList UsingList { get { return _UsingList; } }
		public SortedList AssemblyList { get { return _AssemblyList; } }
		public Hashtable AliasHash { get { return _AliasHash; } }
		public StringCollection IncludedScriptFiles { get { return _IncludedScriptFiles; } }
		public string AspPageBaseType { get; set; }
		public bool IsAspFile { get { return Name != null && (Name.EndsWith(".aspx", StringComparison.OrdinalIgnoreCase) || Name.EndsWith(".ascx", StringComparison.OrdinalIgnoreCase)); } }
		public LanguageElement ToLanguageElement() { return this; }
		/// <summary>The innermost element whose range holds the point.</summary>
		public LanguageElement GetNodeAt(SourcePoint point) {
			LanguageElement result = null;
			LanguageElement current = this;
			while (current != null) {
				LanguageElement next = null;
				foreach (BaseElement node in current.Nodes)
					if (node is LanguageElement && node.Range.Contains(point)) {
						next = (LanguageElement)node;
						break;
					}
				if (next != null)
					result = next;
				current = next;
			}
			return result;
		}
		public LanguageElement FindChildByElementType(LanguageElementType type) {
			foreach (BaseElement node in Nodes)
				if (node.ElementType == type)
					return node as LanguageElement;
			return null;
		}
	}
	public class HtmlElement : LanguageElement, IHtmlElement {
		public HtmlElement() { }
		public HtmlElement(string name) : base(name) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.HtmlElement; } }
		public HtmlAttributeCollection Attributes {
			get {
				HtmlAttributeCollection result = new HtmlAttributeCollection();
				foreach (BaseElement node in Nodes)
					if (node is HtmlAttribute)
						result.Add((HtmlAttribute)node);
				return result;
			}
		}
	}
	public class HtmlAttribute : LanguageElement, IHtmlAttribute {
		public HtmlAttribute() { }
		public HtmlAttribute(string name, string value) : base(name) { Value = value; }
		public string Value { get; set; }
		public override LanguageElementType ElementType { get { return LanguageElementType.HtmlAttribute; } }
	}
	/// <summary>An ASP.NET page directive (&lt;%@ Page ... %&gt;) with its attributes.</summary>
	public class PageDirective : HtmlElement {
		public override LanguageElementType ElementType { get { return LanguageElementType.Page; } }
	}
	#endregion
}
