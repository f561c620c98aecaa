using System;
using System.Collections.Generic;

namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis {
	/// <summary>
	/// Compares the types the resolver finds: identity, and the implicit (widening) and explicit
	/// (narrowing) conversions between them. Type references are resolved first.
	/// </summary>
	public static class TypeComparer {
		const string STR_Object = "System.Object";
		/// <summary>
		/// Each numeric type with the types it converts to implicitly.
		/// </summary>
		static readonly Dictionary<string, string> _ImplicitNumeric = new Dictionary<string, string> {
			{ "System.SByte", "Int16 Int32 Int64 Single Double Decimal" },
			{ "System.Byte", "Int16 UInt16 Int32 UInt32 Int64 UInt64 Single Double Decimal" },
			{ "System.Int16", "Int32 Int64 Single Double Decimal" },
			{ "System.UInt16", "Int32 UInt32 Int64 UInt64 Single Double Decimal" },
			{ "System.Char", "UInt16 Int32 UInt32 Int64 UInt64 Single Double Decimal" },
			{ "System.Int32", "Int64 Single Double Decimal" },
			{ "System.UInt32", "Int64 UInt64 Single Double Decimal" },
			{ "System.Int64", "Single Double Decimal" },
			{ "System.UInt64", "Single Double Decimal" },
			{ "System.Single", "Double" },
			{ "System.Double", "" },
			{ "System.Decimal", "" }
		};
		static IElement GetType(ISourceTreeResolver resolver, IElement type) {
			ITypeReferenceExpression reference = type as ITypeReferenceExpression;
			if (reference != null && resolver != null)
				return resolver.ResolveType(reference);
			return type;
		}
		static bool IsNumeric(IElement type) {
			return type != null && _ImplicitNumeric.ContainsKey(type.FullName);
		}
		static bool HasImplicitNumericConversion(IElement from, IElement to) {
			string targets;
			if (from == null || to == null || !_ImplicitNumeric.TryGetValue(from.FullName, out targets))
				return false;
			return Array.IndexOf(targets.Split(' '), to.Name) >= 0 && to.FullName == "System." + to.Name;
		}
		/// <summary>
		/// From a type to its base types and interfaces, or to object.
		/// </summary>
		static bool HasReferenceConversion(ISourceTreeResolver resolver, IElement from, IElement to) {
			if (to.FullName == STR_Object)
				return true;
			ITypeElement fromType = from as ITypeElement;
			ITypeElement toType = to as ITypeElement;
			if (fromType == null || toType == null || resolver == null)
				return false;
			ITypeElement[] baseTypes = resolver.ResolveAllBaseTypes(fromType);
			if (baseTypes != null)
				foreach (ITypeElement baseType in baseTypes)
					if (TypesAreEqual(resolver, baseType, toType))
						return true;
			return false;
		}
		/// <summary>
		/// An integral constant whose value fits the target type.
		/// </summary>
		static bool IsFittingConstant(IExpression argument, IElement to) {
			IPrimitiveExpression primitive = argument as IPrimitiveExpression;
			if (primitive == null || primitive.Value == null || !IsNumeric(to) || !PrimitiveTypeUtils.IsIntegerType(primitive.PrimitiveType))
				return false;
			try {
				Convert.ChangeType(primitive.Value, System.Type.GetType(to.FullName));
				return true;
			}
			catch (OverflowException) {
				return false;
			}
		}
		public static bool TypesAreEqual(ISourceTreeResolver resolver, IElement first, IElement second) {
			first = GetType(resolver, first);
			second = GetType(resolver, second);
			if (first == null || second == null)
				return false;
			return first == second || first.FullName == second.FullName;
		}
		public static bool HasImplicitConversion(ISourceTreeResolver resolver, IElement from, IElement to) {
			from = GetType(resolver, from);
			to = GetType(resolver, to);
			if (from == null || to == null)
				return false;
			return TypesAreEqual(resolver, from, to) || HasImplicitNumericConversion(from, to) || HasReferenceConversion(resolver, from, to);
		}
		/// <summary>
		/// An explicit conversion that may lose information: the reverse of an implicit numeric
		/// conversion, between two numeric types, or from a type down to one derived from it.
		/// </summary>
		public static bool HasNarrowingConversion(ISourceTreeResolver resolver, IElement from, IElement to) {
			from = GetType(resolver, from);
			to = GetType(resolver, to);
			if (from == null || to == null || HasImplicitConversion(resolver, from, to))
				return false;
			return (IsNumeric(from) && IsNumeric(to)) || HasImplicitConversion(resolver, to, from);
		}
		public static bool HasConversion(ISourceTreeResolver resolver, IElement from, IElement to, TypeConversionMode mode) {
			return HasConversion(resolver, from, to, null, mode);
		}
		public static bool HasConversion(ISourceTreeResolver resolver, IElement from, IElement to, IExpression argument, TypeConversionMode mode) {
			from = GetType(resolver, from);
			to = GetType(resolver, to);
			if (from == null || to == null)
				return false;
			if (TypesAreEqual(resolver, from, to))
				return true;
			switch (mode) {
				case TypeConversionMode.ModeSimple:
					return HasReferenceConversion(resolver, from, to);
				case TypeConversionMode.ImplicitConversion:
				case TypeConversionMode.IgnoreOperatorOverloads:
					return HasImplicitConversion(resolver, from, to);
				case TypeConversionMode.AssignmentConversion:
					return HasImplicitConversion(resolver, from, to) || IsFittingConstant(argument, to);
				case TypeConversionMode.ExplicitConversion:
					return HasNarrowingConversion(resolver, from, to);
				default:
					return HasImplicitConversion(resolver, from, to) || HasNarrowingConversion(resolver, from, to);
			}
		}
		/// <summary>
		/// Comparing enums gives bool, subtracting one from another gives the underlying int, and
		/// any other operation keeps the enum type.
		/// </summary>
		public static IElement ResolveBinaryOperatorWithEnumsType(ISourceTreeResolver resolver, BinaryOperatorType op, IExpression left, IExpression right) {
			if (resolver == null || left == null || right == null)
				return null;
			IElement leftType = resolver.ResolveExpression(left);
			IElement rightType = resolver.ResolveExpression(right);
			if (op == BinaryOperatorType.Equality || op == BinaryOperatorType.InEquality)
				return resolver.Resolve(left, PrimitiveType.Boolean);
			if (op == BinaryOperatorType.Subtract && leftType is IEnumerationElement && rightType is IEnumerationElement)
				return resolver.Resolve(left, PrimitiveType.Int32);
			return leftType is IEnumerationElement ? leftType : rightType;
		}
	}
}
