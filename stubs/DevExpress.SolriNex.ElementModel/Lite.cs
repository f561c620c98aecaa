// A plain stand-in for the parser engine's light element model: the small elements that the
// resolver makes for implicit declarations and metadata (types, members, type references,
// primitives), over the same base as the full model. No parser.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace DevExpress.SolriNex.StructuralParser {
	public interface IElementVisitor { }

	public abstract class LiteElement : BaseElement {
		protected LiteElement() { }
		protected LiteElement(string name) : base(name) { }
		public virtual int ImageIndex { get { return 0; } }
		/// <summary>A copy of the same kind, filled by CloneDataFrom.</summary>
		public virtual LiteElement Clone(ElementCloneOptions options) {
			LiteElement result = (LiteElement)Activator.CreateInstance(GetType(), true);
			result.CloneDataFrom(this, options);
			return result;
		}
		protected override BaseElement CloneElement() { return Clone(new ElementCloneOptions()); }
		protected virtual void CloneDataFrom(LiteElement source, ElementCloneOptions options) { CopyDataFrom(source, options); }
		public virtual void ReplaceChild(LiteElement oldElement, LiteElement newElement) { ReplaceNode(oldElement, newElement); }
		protected virtual IEnumerable<IElement> GetAllChildren() { return AllChildren; }
		protected virtual void Accept(IElementVisitor visitor) { }
		/// <summary>Writes the name; ReadData reads it back in the same order.</summary>
		public virtual void WriteData(BinaryWriter writer) { writer.Write(Name ?? string.Empty); }
		public virtual void ReadData(BinaryReader reader) { Name = reader.ReadString(); }
		/// <summary>Places the element in a file at the given ranges.</summary>
		public void AddLocation(SourceFile file, TextRange range, TextRange nameRange) {
			if (Parent == null && file != null)
				SetParent(file);
			Range = range;
			NameRange = nameRange;
		}
	}
	/// <summary>An element read from an assembly's metadata.</summary>
	public abstract class LiteMetaDataElement : LiteElement {
		protected LiteMetaDataElement() { }
		protected LiteMetaDataElement(string name) : base(name) { }
		public override bool InReferencedAssembly { get { return true; } }
	}
	public class LiteMetaDataTypeElement : LiteMetaDataElement, ITypeElement {
		readonly LanguageElementType _ElementType = LanguageElementType.Class;
		public LiteMetaDataTypeElement() { }
		public LiteMetaDataTypeElement(string name) : base(name) { }
		public LiteMetaDataTypeElement(string name, LanguageElementType elementType) : base(name) { _ElementType = elementType; }
		public override LanguageElementType ElementType { get { return _ElementType; } }
	}

	public class LiteMemberElement : LiteElement, IMemberElement {
		public LiteMemberElement() { }
		public LiteMemberElement(string name) : base(name) { }
	}
	public class LiteTypeElement : LiteMemberElement, ITypeElement {
		public LiteTypeElement() { }
		public LiteTypeElement(string name) : base(name) { }
		public void SetPrimaryAncestor(LiteTypeReferenceExpression type) { PrimaryAncestor = type; }
		public void AddSecondaryAncestor(LiteTypeReferenceExpression type) { AddPart("SecondaryAncestor", type); }
		public void AddMember(LiteMemberElement member) { AddNode(member); }
		/// <summary>True when the two are one type, or one is the generic template of the other.</summary>
		public static bool CheckSameTypeReferenceOrGenericTemplate(ITypeElement first, ITypeElement second) {
			if (first == null || second == null)
				return false;
			return first == second || first.GenericTemplate == second || second.GenericTemplate == first;
		}
	}
	public class LiteClassElement : LiteTypeElement, IClassElement {
		public LiteClassElement() { }
		public LiteClassElement(string name) : base(name) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.Class; } }
	}
	public class LiteStructElement : LiteTypeElement, IStructElement {
		public LiteStructElement() { }
		public LiteStructElement(string name) : base(name) { }
		public override LanguageElementType ElementType { get { return LanguageElementType.Struct; } }
	}
	/// <summary>The type of an anonymous object creation; its members are the initialized properties.</summary>
	public class LiteAnonymousTypeElement : LiteTypeElement, IClassElement {
		public override LanguageElementType ElementType { get { return LanguageElementType.Class; } }
	}
	/// <summary>The dynamic type, which resolves any member.</summary>
	public class LiteDynamicTypeElement : LiteTypeElement, IDynamicTypeElement {
		public LiteDynamicTypeElement() : base("dynamic") { }
		public override LanguageElementType ElementType { get { return LanguageElementType.Class; } }
	}
	public class LitePropertyElement : LiteMemberElement, IPropertyElement {
		public LitePropertyElement() { }
		public LitePropertyElement(string name, LiteTypeReferenceExpressionWrapper type) : base(name) { Type = type == null ? null : type.TypeReference; }
		public override LanguageElementType ElementType { get { return LanguageElementType.Property; } }
	}
	public class LiteConstFieldElement : LiteMemberElement, IFieldElement {
		public override bool IsConst { get { return true; } }
		public override LanguageElementType ElementType { get { return LanguageElementType.Field; } }
	}
	public class LiteVariableDeclarationStatement : LiteMemberElement, IVariableDeclarationStatement {
		public LiteVariableDeclarationStatement() { }
		public LiteVariableDeclarationStatement(string name, LiteTypeReferenceExpression type) : base(name) { Type = type; }
		public override LanguageElementType ElementType { get { return LanguageElementType.Variable; } }
	}
	/// <summary>The methods of one name that a method group reference stands for.</summary>
	public class LiteMethodGroupElement : LiteElement {
		readonly IElementCollection _Methods = new IElementCollection();
		public IElementCollection Methods { get { return _Methods; } }
		public void AddElements(IElementCollection methods) { _Methods.AddRange(methods); }
	}
	/// <summary>A namespace that an alias stands for, gathering every namespace of that name.</summary>
	public class LiteAliasNamespaceElement : LiteElement, INamespaceElement {
		readonly List<INamespaceElement> _Namespaces = new List<INamespaceElement>();
		public LiteAliasNamespaceElement() { }
		public LiteAliasNamespaceElement(string name) : base(name) { }
		public void AddNamespace(INamespaceElement ns) { _Namespaces.Add(ns); }
		public IList<INamespaceElement> Namespaces { get { return _Namespaces; } }
		public override LanguageElementType ElementType { get { return LanguageElementType.Namespace; } }
	}
	public class LiteTypeParameterConstraintElement : LiteElement, ITypeParameterConstraint { }

	public class LiteTypeReferenceExpression : LiteElement, ITypeReferenceExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		public LiteTypeReferenceExpression() { }
		public LiteTypeReferenceExpression(string name) : base(name) { }
		public ITypeReferenceExpression CreateArrayReference(int rank) { return new LiteArrayTypeReferenceExpression(this, (ushort)rank); }
		public override LanguageElementType ElementType { get { return LanguageElementType.TypeReferenceExpression; } }
	}
	public class LiteArrayTypeReferenceExpression : LiteTypeReferenceExpression, IArrayTypeReferenceExpression {
		public LiteArrayTypeReferenceExpression() { }
		public LiteArrayTypeReferenceExpression(LiteTypeReferenceExpression type, ushort rank) : base(type == null ? null : type.Name + "[]") {
			TypeReferenceType = TypeReferenceType.Array;
			Rank = rank;
			if (type != null)
				BaseType = (ITypeReferenceExpression)type.Clone();
		}
	}
	public class LitePointerTypeReferenceExpression : LiteTypeReferenceExpression {
		public LitePointerTypeReferenceExpression() { TypeReferenceType = TypeReferenceType.Pointer; }
	}
	/// <summary>A type reference together with the type it was found to resolve to.</summary>
	public class LiteTypeReferenceExpressionWrapper {
		readonly LiteTypeReferenceExpression _TypeReference;
		public LiteTypeReferenceExpressionWrapper(LiteTypeReferenceExpression typeReference) { _TypeReference = typeReference; }
		public LiteTypeReferenceExpression TypeReference { get { return _TypeReference; } }
		public IElement ResolvedType { get; set; }
	}
	public class LitePrimitiveExpression : LiteElement, IPrimitiveExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		object _Value;
		public LitePrimitiveExpression() { }
		public LitePrimitiveExpression(object value) : base(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)) { _Value = value; }
		public object Value { get { return _Value; } }
		public PrimitiveType PrimitiveType { get { return _Value == null ? PrimitiveType.@null : PrimitiveTypeUtils.ToPrimitiveType(_Value.GetType().FullName); } }
		public override bool IsNullLiteral { get { return _Value == null; } }
		public override LanguageElementType ElementType { get { return LanguageElementType.PrimitiveExpression; } }
	}
	public class LiteThisReferenceExpression : LiteElement, IThisReferenceExpression {
		public override IElement Resolve(ISourceTreeResolver resolver) { return resolver.Resolve(this); }
		public override LanguageElementType ElementType { get { return LanguageElementType.ThisReferenceExpression; } }
	}
	public class LiteExpressionCollection : ExpressionCollection {
		public void AddRange(IExpressionCollection expressions) {
			foreach (IExpression expression in expressions)
				Add(expression);
		}
	}
	public static class EmptyLiteElements {
		public static readonly ITypeParameterConstraintCollection EmptyITypeParameterConstraintCollection = new TypeParameterConstraintCollection();
	}
}
