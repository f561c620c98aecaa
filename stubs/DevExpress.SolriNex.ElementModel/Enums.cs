// A plain stand-in for the parser engine's element model: the kinds and flags of its elements,
// with the values that parts 009, 014 and 019 name (and the element kinds the stand-in's own
// elements take). No parser.
namespace DevExpress.SolriNex.StructuralParser {
	public enum LanguageElementType {
		Unresolved, File, Namespace, NamespaceReference, AliasImport, UsingStatement, Class, Struct, StructDeclaration,
		Interface, Module, Delegate, TypeParameter, Method, MethodPrototype, Constructor, Destructor, Property, Event,
		Field, ExternalField, Variable, InitializedVariable, ConstVar, VolatileVar, ConstVolatileVar, Parameter,
		Attribute, AttributeExpression, AttributeInitializer, Annotation, Statement, Assignment, MethodCall, Return,
		WithStatement, RemoveHandler, Unchecked, UnsafeStatement, Expression, ElementReferenceExpression,
		QualifiedElementReference, MethodReferenceExpression, TypeReferenceExpression, ThisReferenceExpression,
		PrimitiveExpression, MethodCallExpression, ObjectCreationExpression, BinaryOperatorExpression,
		AssignmentExpression, PrefixOperator, PostfixOperator, ExtensionElementReferenceExpression, LambdaExpression,
		LambdaFunctionExpression, QueryExpression, HtmlElement, HtmlAttribute, Page
	}
	public enum PrimitiveType {
		Unknown, Void, Boolean, Char, String, SByte, Byte, Int16, UInt16, Int32, UInt32, Int64, UInt64, Integer, Float,
		Double, Decimal, DateTime, IntPtr, UIntPtr, Object, UntypedObject, @null
	}
	public enum BinaryOperatorType {
		None, Add, Subtract, Multiply, Divide, Modulus, LeftShift, RightShift, BitwiseAnd, BitwiseOr, ExclusiveOr,
		LogicalAnd, Equality, InEquality, Addition, ConcatenateOperator
	}
	public enum UnaryOperatorType { None, Plus, Negate, Increment, Decrement }
	public enum MemberVisibility { None, Default, Private, Protected, Internal, ProtectedInternal, Public }
	public enum ArgumentDirection { In, Ref, Out }
	public enum TypeReferenceType { None, Array, Pointer }
	public enum InitializerTarget { This, Base }
	public enum AttributeSyffixAppendOptions { DoNotAppend, AppendIfAbsent, Always }
	public enum TypeParameterDirection { Invariant, In, Out }
	public enum SourceFileBuildAction { None, Compile, Content }
}
