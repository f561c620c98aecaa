/*
 * Decides whether call arguments fit method parameters, and which of two parameter types is the
 * better match, for overload resolution over parsed source trees. Callers find arguments by
 * position or by name, resolve their types through an ISourceTreeResolver, and test them against
 * parameter types with TypeComparer. When a direct conversion fails, constant numeric expressions
 * are folded into values, so a literal or a const can also be tried as other numeric types.
 * Lambdas and method groups are checked against delegate signatures, and implicitly typed lambdas
 * are first bound through a LambdaActivator. Parameter type resolution turns on assembly search in
 * the resolver's options for the duration of the call and then restores the old setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Xml;
using DevExpress.ZenmeRix.Parser;
using DevExpress.ZenmeRix.Parser.Util;
using DevExpress.SolriNex.Common;
using DevExpress.SolriNex.StructuralParser.CodeAnalysis;

namespace DevExpress.SolriNex.StructuralParser
{

  /// <summary>
  /// Static-only helper; the private constructor below keeps it from being instantiated.
  /// </summary>
  public sealed class ArgumentsHelper
  {
    
    private ArgumentsHelper() { }

    /// <summary>
    /// Scans every argument for a named-argument initializer whose left side is a reference
    /// matching name. It returns the whole initializer, not its right side, so callers get the same
    /// node kind they would get positionally. It returns null for a null or empty name, a null
    /// collection or no match; the first match wins.
    /// </summary>
    static IExpression FindArgumentByName(string name, IExpressionCollection arguments, bool stripDirection)
    {
      if (name == null || name == string.Empty || arguments == null)
        return null;
      for (int i = 0; i < arguments.Count; i++)
      {
        IExpression arg = GetArgumentExpression(arguments[i], stripDirection);
        if (arg != null && arg is IAttributeVariableInitializer)
        {
          IAttributeVariableInitializer attr = arg as IAttributeVariableInitializer;
          if (attr.LeftSide != null && attr.LeftSide is IElementReferenceExpression)
          {
            IElementReferenceExpression reference = attr.LeftSide as IElementReferenceExpression;
            if (LiteModelUtils.NamesMatch(reference, name))
              return arg;
          }
        }
      }
      return null;
    }

    /// <summary>
    /// With stripDirection set, an argument wrapped in a direction expression is unwrapped to its
    /// inner expression; any other argument is returned unchanged.
    /// </summary>
    static IExpression GetArgumentExpression(IExpression argument, bool stripDirection)
    {
      if (argument == null)
        return null;
      if (stripDirection && argument is IArgumentDirectionExpression)
        return ((IArgumentDirectionExpression) argument).Expression;
      return argument;
    }

    /// <summary>
    /// The old SearchInAssemblies value is saved and restored in finally, so the resolver's options
    /// are the same after the call even if resolution throws. For a params array the element type
    /// is resolved, so for params int[] the result is int; if that parameter has no type, the
    /// result is null.
    /// </summary>
    public static IElement ResolveElementType(ISourceTreeResolver resolver, IParameterElement param)
    {
      if (resolver == null)
        return null;
      bool oldSearchInAssemblies = resolver.Options.SearchInAssemblies;
      resolver.Options.SearchInAssemblies = true;
      try
      {
        if (param.IsParamArray)
        {
          ITypeReferenceExpression type = param.Type;
          if (type == null)
            return null;
          if (type.IsArrayType)
            type = type.BaseType;
          return resolver.ResolveType(type);
        }
        else
          return resolver.ResolveElementType(param);
      }
      finally
      {
        resolver.Options.SearchInAssemblies = oldSearchInAssemblies;
      }
    }
    /// <summary>
    /// Memoizes per-parameter resolution in a caller-owned Hashtable keyed by the parameter
    /// element. ContainsKey is used rather than a null check, so a parameter that resolved to null
    /// is cached as null and is not resolved again.
    /// </summary>
    static IElement ResolveElementType(ISourceTreeResolver resolver, Hashtable typesCache, IParameterElement param)
    {
      if (typesCache == null)
        return ResolveElementType(resolver, param);
      IElement result = null;
      if (typesCache.ContainsKey(param))
        result = typesCache[param] as IElement;
      else
      {
        result = ResolveElementType(resolver, param);
        typesCache.Add(param, result);
      }
      return result;
    }

    #region IsTypeParameter

    /// <summary>
    /// True as soon as any one of the given type references uses a type parameter of generic; an
    /// empty collection gives false.
    /// </summary>
    static bool UsesTypeParameters(IGenericElement generic, ITypeReferenceExpressionCollection types)
    {
      foreach (ITypeReferenceExpression type in types)
      {
        if (type.UsesTypeParameters(generic))
          return true;
      }
      return false;
    }
    /// <summary>
    /// Compares by plain name only, so a T declared by generic matches any reference spelled T;
    /// non-generic or null elements never match.
    /// </summary>
    static bool ContainsTypeParameter(IGenericElement generic, string name)
    {
      if (generic == null || !generic.IsGeneric)
        return false;
      foreach (ITypeParameter parameter in generic.TypeParameters)
      {
        if (parameter.Name == name)
          return true;
      }
      return false;
    }
    #endregion


    #region GetMinimumTypeForPrimitive

    /// <summary>
    /// Works out which primitive types a binary expression can have, from the candidate type lists
    /// of its two sides. Arithmetic keeps the types both sides share, so lists {Int32, Int64} and
    /// {Int64, Double} give {Int64}. Bitwise operators do the same and then drop Float, Double and
    /// Decimal. Shifts need Int32 among the right side's types and keep only the left side's Int32,
    /// UInt32, Int64 and UInt64. Any other operator yields an empty list.
    /// </summary>
    static List<PrimitiveType> GetTypeBinaryExpression(BinaryOperatorType binaryOperator, List<PrimitiveType> leftSideTypes, List<PrimitiveType> rightSideTypes)
    {
      List<PrimitiveType> resultTypes = new List<PrimitiveType>();

      switch (binaryOperator)
      {
        case BinaryOperatorType.Add:
        case BinaryOperatorType.Divide:
        case BinaryOperatorType.Modulus:
        case BinaryOperatorType.Multiply:
        case BinaryOperatorType.Subtract:

          foreach (PrimitiveType type1 in leftSideTypes)
          {
            if (rightSideTypes.Contains(type1))
              resultTypes.Add(type1);
          }
          break;

        case BinaryOperatorType.BitwiseAnd:
        case BinaryOperatorType.BitwiseOr:
        case BinaryOperatorType.ExclusiveOr:

          foreach (PrimitiveType type2 in leftSideTypes)
          {
            if (rightSideTypes.Contains(type2))
              resultTypes.Add(type2);
          }
          if (resultTypes.Contains(PrimitiveType.Float))
            resultTypes.Remove(PrimitiveType.Float);
          if (resultTypes.Contains(PrimitiveType.Double))
            resultTypes.Remove(PrimitiveType.Double);
          if (resultTypes.Contains(PrimitiveType.Decimal))
            resultTypes.Remove(PrimitiveType.Decimal);
          break;

        case BinaryOperatorType.LeftShift:
        case BinaryOperatorType.RightShift:

          if (rightSideTypes.Contains(PrimitiveType.Int32))
          {
            if (leftSideTypes.Contains(PrimitiveType.Int32))
              resultTypes.Add(PrimitiveType.Int32);
            if (leftSideTypes.Contains(PrimitiveType.UInt32))
              resultTypes.Add(PrimitiveType.UInt32);

            if (leftSideTypes.Contains(PrimitiveType.Int64))
              resultTypes.Add(PrimitiveType.Int64);
            if (leftSideTypes.Contains(PrimitiveType.UInt64))
              resultTypes.Add(PrimitiveType.UInt64);
          }
          break;
      }
      return resultTypes;
    }
    /// <summary>
    /// Folds one binary operator over two constant values. Both must be decimal or both double; a
    /// mixed pair or any other type returns null.
    /// </summary>
    static object GetResultBinaryExpression(BinaryOperatorType binaryOperator, object leftValue, object rightValue)
    {
      bool useDecimal = false;
      bool useLong = false;
      bool useULong = false;
      bool shift = false;
      decimal leftDecimal = 0, rightDecimal = 0;
      double leftDouble = 0, rightDouble = 0;
      long leftLong = 0, rightLong = 0;
      ulong leftULong = 0, rightULong = 0;
      int shiftBit = 0;

      if (leftValue is decimal && rightValue is decimal)
      {
        useDecimal = true;
        leftDecimal = (decimal)leftValue;
        rightDecimal = (decimal)rightValue;
      }
      else if (leftValue is double && rightValue is double)
      {
        leftDouble = (double)leftValue;
        rightDouble = (double)rightValue;
      }
      else
        return null;

      // A decimal pair that fits long enables the long path, and one that fits ulong enables the
      // ulong path; both can be set at once, and the bitwise cases test long first.
      if (useDecimal)
      {
        if (PrimitiveTypeUtils.IsLong(leftDecimal) && PrimitiveTypeUtils.IsLong(rightDecimal))
        {
          useLong = true;
          leftLong = (long)leftDecimal;
          rightLong = (long)rightDecimal;
        }
        if (PrimitiveTypeUtils.IsULong(leftDecimal) && PrimitiveTypeUtils.IsULong(rightDecimal))
        {
          useULong = true;
          leftULong = (ulong)leftDecimal;
          rightULong = (ulong)rightDecimal;
        }
      }
      if (useLong || useULong)
      {
        if (PrimitiveTypeUtils.IsInt(rightDecimal))
          shiftBit = (int)rightDecimal;
      }
      // Arithmetic keeps the operands' own type: 7 and 2 as decimals give 3.5 for Divide and 1 for
      // Modulus. A zero decimal divisor throws from the decimal operators, while doubles follow
      // IEEE rules. Bitwise results are converted back to decimal, so 6 & 3 gives 2m; for doubles,
      // or decimals outside the long and ulong ranges, they return null.
      switch (binaryOperator)
      {
        case BinaryOperatorType.Add:
          if (!useDecimal)
            return leftDouble + rightDouble;
          return leftDecimal + rightDecimal;
        case BinaryOperatorType.Subtract:
          if (!useDecimal)
            return leftDouble - rightDouble;
          return leftDecimal - rightDecimal;
        case BinaryOperatorType.Multiply:
          if (!useDecimal)
            return leftDouble * rightDouble;
          return leftDecimal * rightDecimal;
        case BinaryOperatorType.Divide:
          if (!useDecimal)
            return leftDouble / rightDouble;
          return leftDecimal / rightDecimal;
        case BinaryOperatorType.Modulus:
          if (!useDecimal)
            return leftDouble % rightDouble;
          return leftDecimal % rightDecimal;
        case BinaryOperatorType.BitwiseAnd:
          if (useLong)
            return (decimal)(leftLong & rightLong);
          if (useULong)
            return (decimal)(leftULong & rightULong);
          return null;
        case BinaryOperatorType.BitwiseOr:
          if (useLong)
            return (decimal)(leftLong | rightLong);
          if (useULong)
            return (decimal)(leftULong | rightULong);
          return null;
        case BinaryOperatorType.ExclusiveOr:
          if (useLong)
            return (decimal)(leftLong ^ rightLong);
          if (useULong)
            return (decimal)(leftULong ^ rightULong);
          return null;
        case BinaryOperatorType.RightShift:
          if (!shift || (!useLong && !useULong))
            return null;
          if (!useLong)
            return leftULong >> shiftBit;
          else
            return leftLong >> shiftBit;
        case BinaryOperatorType.LeftShift:
          if (!shift || (!useLong && !useULong))
            return null;
          if (!useLong)
            return leftULong << shiftBit;
          else
            return leftLong << shiftBit;
      }
      
      return null;
    }

    static IPrimitiveExpression ReplaceBinaryOperatorForPrimitive(IExpression expression)
    {
      if (expression is IPrimitiveExpression)
        return (IPrimitiveExpression)expression;

      if (expression is IBinaryOperatorExpression)
      {
        IBinaryOperatorExpression binary = (IBinaryOperatorExpression)expression;
        IPrimitiveExpression left = ReplaceBinaryOperatorForPrimitive(binary.LeftSide);
        IPrimitiveExpression right = ReplaceBinaryOperatorForPrimitive(binary.RightSide);
        if (left == null || right == null)
          return null;
        object value = GetResultBinaryExpression(binary.BinaryOperator, left.Value, right.Value);
        return new LitePrimitiveExpression(value);
      }
      return null;
    }

    /// <summary>
    /// Recursively collects the possible primitive types of an expression. Binary nodes combine
    /// their sides through GetTypeBinaryExpression, and literals ask PrimitiveTypeUtils for every
    /// type their value allows. Anything else is resolved to a single type by full name. A binary
    /// node with a missing side, a null expression or an unresolvable one yields an empty list.
    /// </summary>
    static List<PrimitiveType> GetPartBinaryExpressionType(ISourceTreeResolver resolver, IExpression expression)
    {
      List<PrimitiveType> resultTypes = new List<PrimitiveType>();
      IBinaryOperatorExpression binary = expression as IBinaryOperatorExpression;
      if (binary != null)
      {
        IExpression leftSide = binary.LeftSide;
        IExpression rightSide = binary.RightSide;
        if (leftSide == null || rightSide == null)
          return resultTypes;
        List<PrimitiveType> leftSideTypes = GetPartBinaryExpressionType(resolver, leftSide);
        List<PrimitiveType> rightSideTypes = GetPartBinaryExpressionType(resolver, rightSide);
        if (leftSideTypes == null || rightSideTypes == null)
          return resultTypes;
        return GetTypeBinaryExpression(binary.BinaryOperator, leftSideTypes, rightSideTypes);
      }
      IPrimitiveExpression primitiveExpression = expression as IPrimitiveExpression;
      if (primitiveExpression != null)
        return PrimitiveTypeUtils.GetBinaryOperatorPossibleTypes(primitiveExpression.Value, primitiveExpression.PrimitiveType);

      if (expression == null)
        return resultTypes;
      IElement type = resolver.ResolveExpression(expression);
      if (type == null)
        return resultTypes;
      PrimitiveType t = PrimitiveTypeUtils.ToPrimitiveType(type.FullName);
      resultTypes.Add(t);

      // An Int32 operand that is a constant with a value in range may also be treated as UInt32,
      // which widens the choices for mixed signed and unsigned arithmetic.
      if (t == PrimitiveType.Int32)
        AppendTypesWithUIntForConstExpression(resultTypes, expression, resolver);

      return resultTypes;
    }
    /// <summary>
    /// Adds UInt32 only when the expression refers to a constant whose folded value is a decimal
    /// from 0 to int.MaxValue. A non-decimal value makes the unboxing cast throw, and the empty
    /// catch swallows it, so the list is left unchanged.
    /// </summary>
    static void AppendTypesWithUIntForConstExpression(List<PrimitiveType> types, IExpression expression, ISourceTreeResolver resolver)
    {
      if (expression == null || resolver == null)
        return;
      IExpression constInitializationExpression = GetConstInitializationExpression(resolver, expression);
      if (constInitializationExpression == null)
        return;
      object value = GetConstValue(resolver, constInitializationExpression);
      if (value == null)
        return;
      try
      {
        decimal dec = (decimal)value;
        if ((dec >= 0) && (dec <= int.MaxValue))
          types.Add(PrimitiveType.UInt32);
      }
      catch
      {
      }
    }
    /// <summary>
    /// True only when the whole tree bottoms out in literals: binary and unary operators recurse
    /// into their operands, and references recurse into their const initializer. A reference
    /// without a const declaration, or any other node kind, gives false.
    /// </summary>
    static bool IsOnlyWithPrimitiveBinaryExpression(ISourceTreeResolver resolver, IExpression expression)
    {
      if (expression == null)
        return false;

      if (expression is IPrimitiveExpression)
        return true;

      if (expression is IBinaryOperatorExpression)
      {
        IBinaryOperatorExpression binary = (IBinaryOperatorExpression)expression;

        // A named-argument initializer counts as a binary node, but only its value side matters;
        // the left side is the parameter name.
        if (binary is IAttributeVariableInitializer)
          return IsOnlyWithPrimitiveBinaryExpression(resolver, binary.RightSide);

        return IsOnlyWithPrimitiveBinaryExpression(resolver, binary.LeftSide) && 
          IsOnlyWithPrimitiveBinaryExpression(resolver, binary.RightSide);
      }

      if (expression is IUnaryOperatorExpression)
        return IsOnlyWithPrimitiveBinaryExpression(resolver, ((IUnaryOperatorExpression)expression).Expression);

      if (expression is IElementReferenceExpression)
      {
        IExpression refExpression = GetConstInitializationExpression(resolver, expression);
        if (refExpression != null)
          return IsOnlyWithPrimitiveBinaryExpression(resolver, refExpression);
      }
      return false;
    }

    /// <summary>
    /// Evaluates a constant expression to a boxed value, following references to const, local const
    /// and enum declarations. Unary minus negates decimal and double values, unary plus passes the
    /// value through, and every other unary operator gives null. Binary nodes are folded by
    /// GetResultBinaryExpression. Anything not foldable gives null.
    /// </summary>
    static object GetConstValue(ISourceTreeResolver resolver, IExpression expression)
    {
      if (expression is IPrimitiveExpression)
        return ((IPrimitiveExpression)expression).Value;

      if (expression is IElementReferenceExpression)
      {
        IExpression constInitializationExpression = GetConstInitializationExpression(resolver, expression);
        if (constInitializationExpression == null)
          return null;
        return GetConstValue(resolver, constInitializationExpression);
      }

      if (expression is IUnaryOperatorExpression)
      {
        IUnaryOperatorExpression unary = (IUnaryOperatorExpression)expression;
        object value = GetConstValue(resolver, unary.Expression);
        if (value == null)
          return value;

        switch (unary.UnaryOperator)
        {
          // A negated value that is neither decimal nor double breaks out of the switch and falls
          // through to the final null.
          case UnaryOperatorType.Negate:
            if (value is decimal)
              return -(decimal)value;
            if (value is double)
              return -(double)value;
            break;
          case UnaryOperatorType.Plus:
            return value;
          default:
            return null;
        }
      }

      if (expression is IBinaryOperatorExpression)
      {
        IBinaryOperatorExpression binary = (IBinaryOperatorExpression)expression;
        object leftValue = GetConstValue(resolver, binary.LeftSide);
        object rightValue = GetConstValue(resolver, binary.RightSide);
        if (leftValue != null && rightValue != null)
          return GetResultBinaryExpression(binary.BinaryOperator, leftValue, rightValue);
      }
      return null;
    }

    /// <summary>
    /// Computes the implicit value of an enum member with no explicit initializer by walking its
    /// siblings in declaration order. The counter restarts from each earlier member's literal value
    /// and adds one per member. Example: for A, B = 5, C the walk gives A 0 then 1, B 5 then 6, so
    /// C is 6. If the member is not found among its parent's members, the result is null.
    /// </summary>
    static IExpression GetEnumElementValueExpression(IEnumElement enumElement)
    {
      if (enumElement == null)
        return null;

      ITypeElement parentType = enumElement.ParentType;
      if (parentType == null)
        return null;

      IMemberElementCollection members = parentType.Members;
      if (members == null || members.Count == 0)
        return null;

      decimal currentValue = 0;
      bool found = false;

      foreach (IMemberElement member in members)
      {
        IEnumElement currentElement = member as IEnumElement;
        if (currentElement != null)
        {
          if (currentElement == enumElement)
          {
            found = true;
            break;
          }
          IPrimitiveExpression primitive = currentElement.ValueExpression as IPrimitiveExpression;
          if (primitive != null)
          {
            try
            {
              currentValue = (decimal)primitive.Value;
            }
            catch
            {
              continue;
            }
          }
          currentValue++;
        }
      }

      if (found)
        return new LitePrimitiveExpression(currentValue);
      else
        return null;
    }

    /// <summary>
    /// Finds the expression a reference's declaration is initialized with, but only for const
    /// fields, const locals and enum members. Enum members without an explicit value get a computed
    /// literal. Any other declaration, or an unresolved one, gives null.
    /// </summary>
    static IExpression GetConstInitializationExpression(ISourceTreeResolver resolver, IExpression reference)
    {
      if (reference == null)
        return null;

      IElement refElement = resolver.FindFirstDeclaration(reference);
      if (refElement == null)
        return null;

      if (refElement is LiteConstFieldElement)
        return ((LiteConstFieldElement)refElement).Expression;

      if (refElement is IVariableDeclarationStatement)
      {
        IVariableDeclarationStatement variable = (IVariableDeclarationStatement)refElement;
        if (variable.IsConst)
          return variable.Expression;
      }
      else if (refElement is IEnumElement)
      {
        IEnumElement enumElement = (IEnumElement)refElement;
        IExpression enumElementValueExpression = enumElement.ValueExpression;
        if (enumElementValueExpression != null)
          return enumElementValueExpression;

        return GetEnumElementValueExpression(enumElement);
      }

      return null;
    }

    /// <summary>
    /// Resolves every primitive type that PrimitiveTypeUtils says the literal's value allows, so
    /// one literal can produce several candidate types. Types the resolver cannot produce are
    /// skipped, and the result is an empty collection, never null.
    /// </summary>
    internal static IElementCollection GetMinimumArgumentTypesForPrimitive(ISourceTreeResolver resolver, IPrimitiveExpression primitiveExpression)
    {
      IElementCollection result = new IElementCollection();
      if (resolver == null || primitiveExpression == null)
        return result;

      List<PrimitiveType> primitiveTypes = PrimitiveTypeUtils.GetPrimitiveTypes(primitiveExpression.Value);
      if (primitiveTypes == null || primitiveTypes.Count == 0)
        return result;

      foreach (PrimitiveType item in primitiveTypes)
      {
        IElement outputType = resolver.Resolve(primitiveExpression, item);
        if (outputType != null)
          result.Add(outputType);
      }

      return result;
    }
    /// <summary>
    /// Only casts to int or long are looked through: the candidate types then come from the cast's
    /// operand, with the cast's type still passed on. Every other cast yields an empty collection.
    /// </summary>
    static IElementCollection GetMinimumArgumentTypesForTypeCast(ISourceTreeResolver resolver, ITypeCastExpression typeCastExpression, IElement type)
    {
      IElementCollection result = new IElementCollection();
      if (resolver == null || typeCastExpression == null || type == null)
        return result;

      PrimitiveType outputType = PrimitiveTypeUtils.ToPrimitiveType(type.FullName);
      if (outputType != PrimitiveType.Int32 && outputType != PrimitiveType.Int64)
        return result;

      return GetMinimumArgumentTypes(resolver, typeCastExpression.Target, type);
    }
    /// <summary>
    /// For a reference typed int or long to a constant with a decimal value, lists the other types
    /// that value could take. An int constant is treated as a literal of the same value. A long
    /// constant yields Int64, plus UInt64 when the value is zero or more.
    /// </summary>
    static IElementCollection GetMinimumArgumentTypesForReference(ISourceTreeResolver resolver, IElementReferenceExpression referenceExpression, IElement type)
    {
      IElementCollection result = new IElementCollection();
      if (resolver == null || referenceExpression == null || type == null)
        return result;

      PrimitiveType outputType = PrimitiveTypeUtils.ToPrimitiveType(type.FullName);
      if (outputType != PrimitiveType.Int32 && outputType != PrimitiveType.Int64)
        return result;

      IExpression constInitializationExpression = GetConstInitializationExpression(resolver, referenceExpression);
      if (constInitializationExpression == null)
        return result;

      object value = GetConstValue(resolver, constInitializationExpression);
      if (value == null || !(value is decimal))
        return result;

      if (outputType == PrimitiveType.Int32)
      {
        LitePrimitiveExpression primitive = new LitePrimitiveExpression(value);
        result.AddRange(GetMinimumArgumentTypesForPrimitive(resolver, primitive));
      }
      else
      {
        result.Add(resolver.Resolve(referenceExpression, outputType));
        decimal dec = (decimal)value;
        if ((dec >= 0) && (dec <= ulong.MaxValue))
          result.Add(resolver.Resolve(referenceExpression, PrimitiveType.UInt64));
      }
      return result;
    }
    /// <summary>
    /// A tree made only of literals and constants is folded into one value and treated as a
    /// literal. Otherwise, each primitive type the operand types allow is resolved against the
    /// whole expression.
    /// </summary>
    static IElementCollection GetMinimumArgumentTypesForBinary(ISourceTreeResolver resolver, IBinaryOperatorExpression binaryExpression)
    {
      IElementCollection result = new IElementCollection();
      if (resolver == null || binaryExpression == null)
        return result;

      if (IsOnlyWithPrimitiveBinaryExpression(resolver, binaryExpression))
      {
        object value = GetConstValue(resolver, binaryExpression);
        if (value == null)
          return result;
        LitePrimitiveExpression primitive = new LitePrimitiveExpression(value);
        return GetMinimumArgumentTypesForPrimitive(resolver, primitive);
      }

      List<PrimitiveType> partBinaryExpressionType = GetPartBinaryExpressionType(resolver, binaryExpression);
      foreach (PrimitiveType type in partBinaryExpressionType)
        result.Add(resolver.Resolve(binaryExpression, type));

      return result;
    }
    /// <summary>
    /// Only a unary expression that folds to a constant produces candidates, taken from the folded
    /// value.
    /// </summary>
    static IElementCollection GetMinimumArgumentTypesForUnary(ISourceTreeResolver resolver, IUnaryOperatorExpression unaryExpression)
    {
      IElementCollection result = new IElementCollection();
      if (resolver == null || unaryExpression == null)
        return result;

      object value = GetConstValue(resolver, unaryExpression);
      if (value == null)
        return result;

      LitePrimitiveExpression primitive = new LitePrimitiveExpression(value);
      result.AddRange(GetMinimumArgumentTypesForPrimitive(resolver, primitive));

      return result;
    }
    /// <summary>
    /// Dispatches on the argument's node kind to list the types a constant-valued argument could be
    /// converted from, beyond its declared type. Parentheses are unwrapped recursively. Null input
    /// gives null, and any other node kind gives an empty collection.
    /// </summary>
    static IElementCollection GetMinimumArgumentTypes(ISourceTreeResolver resolver, IExpression argument, IElement argumentType)
    {
      if (resolver == null || argument == null)
        return null;

      IElementCollection result = new IElementCollection();
      if (argument is IPrimitiveExpression)
        return GetMinimumArgumentTypesForPrimitive(resolver, (IPrimitiveExpression)argument);
      if (argument is IElementReferenceExpression)
        return GetMinimumArgumentTypesForReference(resolver, (IElementReferenceExpression)argument, argumentType);
      if (argument is ITypeCastExpression)
        return GetMinimumArgumentTypesForTypeCast(resolver, (ITypeCastExpression)argument, argumentType);
      if (argument is IBinaryOperatorExpression)
        return GetMinimumArgumentTypesForBinary(resolver, (IBinaryOperatorExpression)argument);
      if (argument is IUnaryOperatorExpression)
        return GetMinimumArgumentTypesForUnary(resolver, (IUnaryOperatorExpression)argument);
      if (argument is IParenthesizedExpression)
        return GetMinimumArgumentTypes(resolver, ((IParenthesizedExpression)argument).Expression, argumentType);
      return result;
    }
    #endregion GetMinimumTypeForPrimitive

    #region CheckLamdaConversion

    /// <summary>
    /// Parameter counts must match, except that a Visual Basic lambda written with no parameters is
    /// accepted for any delegate arity. Visual Basic parameters only need a conversion under mode;
    /// other languages require equal types position by position, and a null delegate parameter
    /// fails.
    /// </summary>
    static bool CheckLamdaParameters(ISourceTreeResolver resolver, IParameterElementCollection parameters, IAnonymousMethodExpression lambda, TypeConversionMode mode)
    {
      if (resolver == null || parameters == null || lambda == null)
        return false;
      IParameterElementCollection lambdaParameters = lambda.Parameters;
      int lambdaParametersCount = (lambdaParameters == null ? 0 : lambdaParameters.Count);
      int paramsCount = parameters.Count;
      bool isVB = ParserServices.IsInVisualBasic(lambda);
      if (paramsCount != lambdaParametersCount)
      {
        if (lambdaParametersCount != 0 || !isVB)
          return false;
        else
          return true;
      }

      for (int i = 0; i < paramsCount; i++)
      {
        IParameterElement first = parameters[i];

        if (first == null)
          return false;

        ITypeReferenceExpression firstType = first.Type;
        ITypeReferenceExpression secondType = lambdaParameters[i].Type;

        bool isConversion;

        if (isVB)
          isConversion = CodeAnalysis.TypeComparer.HasConversion(resolver, (IElement)firstType, (IElement)secondType, mode);
        else
          isConversion = CodeAnalysis.TypeComparer.TypesAreEqual(resolver, first.Type, secondType);

        if (!isConversion)
          return false;
      }
      return true;
    }
    /// <summary>
    /// Memoizes the inferred type of a lambda's return expression in the resolver's ResolvingCache
    /// when it is one; otherwise it infers the type on every call.
    /// </summary>
    static IElement GetLambdaReturnType(ISourceTreeResolver resolver, IExpression returnExpression)
    {
      ResolvingCache cache = resolver.GetResolvingCache() as ResolvingCache;
      if (cache == null)
        return TypeInferenceHelper.ResolveExpression(resolver, returnExpression);

      IElement result = cache.GetLambdaReturnType(returnExpression);
      if (result != null)
        return result;

      result = TypeInferenceHelper.ResolveExpression(resolver, returnExpression);
      cache.AddLambdaReturnType(returnExpression, result);

      return result;
    }
    /// <summary>
    /// Sees through any number of parentheses, so (null) and ((null)) both count as the null
    /// literal.
    /// </summary>
    static bool IsNullPrimitiveExpression(IExpression expr)
    {
      if (expr == null)
        return false;

      IPrimitiveExpression primitiveExpr = (expr as IPrimitiveExpression);

      if (primitiveExpr != null)
        return primitiveExpr.IsNullLiteral;

      IParenthesizedExpression parenthesized = (expr as IParenthesizedExpression);
      return (parenthesized != null) ? IsNullPrimitiveExpression(parenthesized.Expression) : false;
    }
    /// <summary>
    /// Checks a lambda's return against the delegate's return type. partialMatch is set where a
    /// void delegate accepts a lambda whose value is ignored or cannot be resolved. A missing
    /// return expression fits a void delegate, or any delegate if the lambda ends in an unhandled
    /// throw. A lambda that returns another lambda is checked recursively against the delegate type
    /// of this return type.
    /// </summary>
    static bool CheckLambdaReturnType(ISourceTreeResolver resolver, ITypeReferenceExpression type, IAnonymousMethodExpression lambda, LambdaActivator activator, TypeConversionMode mode, out bool partialMatch)
    {
      partialMatch = false;
      if (resolver == null || lambda == null)
        return false;

      IExpression returnTypeExpression = TypeInferenceHelper.InferLambdaOrAnonymousMethodReturnTypeExpression(lambda);
      if (returnTypeExpression == null)
        return type == null || ElementFilters.IsVoidTypeRef(type) || TypeInferenceHelper.InferLambdaOrAnonymousMethodHasUnhandledThrow(lambda);

      IAnonymousMethodExpression innerLambda = returnTypeExpression as IAnonymousMethodExpression;
      if (innerLambda != null)
      {
        IDelegateElement lambdaType = TypeInferenceHelper.GetLambdaDelegate(resolver, type);
        if (lambdaType == null)
          return false;

        return HasLambdaConversion(resolver, lambdaType, innerLambda, activator, mode, out partialMatch);
      }

      IElement lambdaReturnType = GetLambdaReturnType(resolver, returnTypeExpression);
      if (lambdaReturnType == null)
      {
        if (type == null || ElementFilters.IsVoidTypeRef(type))
        {
          partialMatch = true;
          return true;
        }
      }

      // A void-typed result only fits a void delegate; the null-literal check keeps a returned
      // null from being taken as void.
      if (ElementFilters.IsVoidType(lambdaReturnType as ITypeElement) && !IsNullPrimitiveExpression(returnTypeExpression))
        return type == null || ElementFilters.IsVoidTypeRef(type);

      if (CodeAnalysis.TypeComparer.HasConversion(resolver, lambdaReturnType, type, mode))
        return true;

      // Reached when the value does not convert: a void delegate still accepts the lambda, flagged
      // as a partial match.
      if (type == null || ElementFilters.IsVoidTypeRef(type))
      {
        partialMatch = true;
        return true;
      }

      // A returned method group can still match when it converts to the delegate type of this
      // return type.
      IExpression methodGroupReference = LiteModelUtils.GetMethodGroupReference(returnTypeExpression);
      if (methodGroupReference != null
          && HasMethodGroupConversion(resolver, TypeInferenceHelper.GetLambdaDelegate(resolver, type), methodGroupReference))
      {
        return true;
      }

      return false;
    }

    #endregion CheckLamdaConversion

    #region HasConversion


    /// <summary>
    /// True only for System.SByte, System.UInt16, System.UInt32 and System.UInt64;
    /// CompareElementTypes uses it to decide when the built-in ordering below applies.
    /// </summary>
    static bool IsSignedNumericType(string type)
    {
      if (string.IsNullOrEmpty(type))
        return false;
      return type == "System.SByte" || type == "System.UInt16" || type == "System.UInt32" || type == "System.UInt64";
    }

    /// <summary>
    /// True when the first type is a signed integer and the second is an unsigned type of the same
    /// or larger size. Example: Int32 with UInt32 or UInt64 is true, and Int64 with UInt32 is
    /// false.
    /// </summary>
    static bool IsBestBuiltInTypeConversion(string firstType, string secondType)
    {
      if (string.IsNullOrEmpty(firstType) || string.IsNullOrEmpty(secondType))
        return false;
      if (firstType == "System.SByte")
        return (secondType == "System.Byte" || secondType == "System.UInt16" || secondType == "System.UInt32" || secondType == "System.UInt64");
      if (firstType == "System.Int16")
        return (secondType == "System.UInt16" || secondType == "System.UInt32" || secondType == "System.UInt64");
      if (firstType == "System.Int32")
        return (secondType == "System.UInt32" || secondType == "System.UInt64");
      else
        return (firstType == "System.Int64" && secondType == "System.UInt64");
    }

    #endregion HasConversion

    #region CompareTypes

    /// <summary>
    /// Returns 1 when the pair is a signed-to-unsigned pair from IsBestBuiltInTypeConversion, -1
    /// for the reverse order, and 0 otherwise. Example: Int32 against UInt32 gives 1.
    /// </summary>
    static int CompareBuiltInTypes(IElement firstType, IElement secondType)
    {
      if (firstType == null || secondType == null)
        return 0;
      if (IsBestBuiltInTypeConversion(firstType.FullName, secondType.FullName))
        return 1;
      if (IsBestBuiltInTypeConversion(secondType.FullName, firstType.FullName))
        return -1;
      return 0;
    }

    /// <summary>
    /// A delegate that returns a value ranks ahead of a void one: -1 when only the first returns a
    /// value, 1 when only the second does. When both do, their return types are compared; when both
    /// are void, the result is 0.
    /// </summary>
    static int CompareDelegateTypes(ISourceTreeResolver resolver, IDelegateElement firstDelegateType, IDelegateElement secondDelegateType)
    {
      if (resolver == null || firstDelegateType == null || secondDelegateType == null)
        return 0;

      ITypeReferenceExpression firstReturnType = firstDelegateType.Type;
      ITypeReferenceExpression secondReturnType = secondDelegateType.Type;
      bool first = firstReturnType != null && !ElementFilters.IsVoidTypeRef(firstReturnType);
      bool second = secondReturnType != null && !ElementFilters.IsVoidTypeRef(secondReturnType);
      if (first && !second)
        return -1;
      if (second && !first)
        return 1;
      if (first && second)
        return CompareElementTypes(resolver, firstReturnType, secondReturnType);
      return 0;
    }

    #endregion CompareTypes

    /// <summary>
    /// For a named argument the lambda is looked for on its value side; null means the argument is
    /// not a lambda.
    /// </summary>
    internal static IAnonymousMethodExpression GetLambdaExpressionFromArgument(IExpression argument)
    {
      IExpression target  = argument is IAttributeVariableInitializer ? ((IAttributeVariableInitializer) argument).RightSide : argument;
      return target as IAnonymousMethodExpression;
    }

    internal static bool HasLambdaConversion(ISourceTreeResolver resolver, IDelegateElement delegateType, IAnonymousMethodExpression lambda, LambdaActivator activator)
    {
      return HasLambdaConversion(resolver, delegateType, lambda, activator, TypeConversionMode.ModeSimple);
    }
    internal static bool HasLambdaConversion(ISourceTreeResolver resolver, IDelegateElement delegateType, IAnonymousMethodExpression lambda, LambdaActivator activator, TypeConversionMode mode)
    {
      bool partialMatch;
      return HasLambdaConversion(resolver, delegateType, lambda, activator, mode, out partialMatch);
    }

    /// <summary>
    /// implicitlyTyped is taken from the lambda as passed, before the activator replaces it.
    /// Implicitly typed lambdas skip the parameter check and are only tested on their return type.
    /// Both checks must pass, and partialMatch comes from the return check.
    /// </summary>
    internal static bool HasLambdaConversion(ISourceTreeResolver resolver, IDelegateElement delegateType, IAnonymousMethodExpression lambda, LambdaActivator activator, TypeConversionMode mode, out bool partialMatch)
    {
      partialMatch = false;
      if (resolver == null || delegateType == null || lambda == null)
        return false;

      bool implicitlyTyped = TypeInferenceHelper.IsImplicitlyTypedAnonymousMethod(lambda);
      IParameterElementCollection signatureParameters = delegateType.Parameters;
      ITypeReferenceExpression signatureReturnType = delegateType.Type;

      if (TypeInferenceHelper.IsImplicitlyTypedLambdaExpression(lambda))
        lambda = activator.Invoke(lambda, delegateType);

      if (!implicitlyTyped && !CheckLamdaParameters(resolver, signatureParameters, lambda, mode))
        return false;
      if (!CheckLambdaReturnType(resolver, signatureReturnType, lambda, activator, mode, out partialMatch))
        return false;

      return true;
    }

    /// <summary>
    /// Collects the group's candidate methods for the delegate and looks for one whose signature
    /// matches. Extension calls are allowed only when CanBeExtensionMethodCall says the qualifier
    /// permits them.
    /// </summary>
    internal static bool HasMethodGroupConversion(ISourceTreeResolver resolver, IDelegateElement delegateType, IExpression methodGroupReference)
    {
      if (resolver == null || delegateType == null || methodGroupReference == null)
        return false;

      IElementCollection methods = TypeInferenceHelper.GetMethodsForMethodGroupReference(resolver, methodGroupReference, delegateType);
      if (methods == null || methods.Count == 0)
        return false;
      return SignatureHelper.FindMatchingMethod(resolver, methodGroupReference, methods, delegateType, CanBeExtensionMethodCall(resolver, methodGroupReference)) != null;
    }

    /// <summary>
    /// Tries the argument's resolved type first. When that fails and useMinMatch is set, a
    /// late-bound reference is accepted outright. After that, each candidate type from
    /// GetMinimumArgumentTypes is tried. Example: an int constant whose value fits other numeric
    /// types can then match a parameter of one of those types.
    /// </summary>
    internal static bool HasParamConversion(ISourceTreeResolver resolver, IElement parameterType, IElement argumentType, IExpression argument, bool useMinMatch, TypeConversionMode mode)
    {
      if (resolver == null || parameterType == null)
        return false;

      if (TypeComparer.HasConversion(resolver, argumentType, parameterType, argument, mode))
        return true;

      if (argument == null || !useMinMatch)
        return false;
      if (LiteModelUtils.IsLateBindingReference(resolver, argument))
        return true;

      IElementCollection firstElements = GetMinimumArgumentTypes(resolver, argument, argumentType);
      if (firstElements == null || firstElements.Count == 0)
        return false;
      foreach (IElement first in firstElements)
      {
        if (TypeComparer.HasConversion(resolver, first, parameterType, argument, mode))
          return true;
      }
      return false;
    }

    #region CanBeExtensionMethodCall

    /// <summary>
    /// True when the expression is qualified by a source that resolves to a value, or to a
    /// non-static type. Unqualified or unresolvable expressions, and static types, give false.
    /// </summary>
    public static bool CanBeExtensionMethodCall(ISourceTreeResolver resolver, IExpression expression)
    {
      IWithSource withSource = expression as IWithSource;
      if (withSource == null)
        return false;
      IElement expressionSourceElement = resolver.ResolveExpression(withSource.Source);
      if (expressionSourceElement == null)
        return false;
      ITypeElement typeElement = expressionSourceElement as ITypeElement;
      if (typeElement == null)
        return true;
      return !typeElement.IsStatic;
    }

    #endregion CanBeExtensionMethodCall

    #region Expressions

    public static IElement ResolveExpression(ISourceTreeResolver resolver, IExpression expression)
    {
      return ResolveExpression(resolver, expression, false);
    }
    /// <summary>
    /// Expressions that wrap a method group reference are resolved through that reference.
    /// </summary>
    public static IElement ResolveExpression(ISourceTreeResolver resolver, IExpression expression, bool resolveMethodGroup)
    {
      if (resolver == null || expression == null)
        return null;
      IExpression methodGroupReference = LiteModelUtils.GetMethodGroupReference(expression);
      if (methodGroupReference == null)
        return resolver.ResolveExpression(expression, resolveMethodGroup);
      else
        return resolver.ResolveExpression(methodGroupReference, resolveMethodGroup);
    }

    public static Hashtable ResolveArgumentTypes(ISourceTreeResolver resolver, IExpressionCollection arguments)
    {
      return ResolveArgumentTypes(resolver, arguments, true);
    }
    public static Hashtable ResolveArgumentTypes(ISourceTreeResolver resolver, IExpressionCollection arguments, bool resolveLambda)
    {
      return ResolveArgumentTypes(resolver, arguments, resolveLambda, false);
    }
    public static Hashtable ResolveArgumentTypes(ISourceTreeResolver resolver, IExpressionCollection arguments, bool resolveLambda, bool resolveMethodGroup)
    {
      bool hasUnresolvedArguments;
      return ResolveArgumentTypes(resolver, arguments, resolveLambda, resolveMethodGroup, out hasUnresolvedArguments);
    }
    /// <summary>
    /// Maps each argument expression to its resolved type. When resolveLambda is false, lambda
    /// arguments are stored with a null value, so they are present as keys. Arguments that fail to
    /// resolve are left out and set hasUnresolvedArguments. Hashtable.Add throws if the same
    /// expression object appears twice.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static Hashtable ResolveArgumentTypes(ISourceTreeResolver resolver, IExpressionCollection arguments, bool resolveLambda, bool resolveMethodGroup, out bool hasUnresolvedArguments)
    {
      hasUnresolvedArguments = false;
      Hashtable result = new Hashtable();
      if (arguments == null || arguments.Count == 0)
        return result;
      int count = arguments.Count;
      for (int i = 0; i < count; i++)
      {
        IExpression argument = arguments[i];
        if (!resolveLambda && GetLambdaExpressionFromArgument(argument) != null)
        {
          result.Add(argument, null);
          continue;
        }
        IElement argumentType = ResolveExpression(resolver, argument, resolveMethodGroup);
        if (argumentType != null)
          result.Add(argument, argumentType);
        else
          hasUnresolvedArguments = true;
      }
      return result;
    }

    #endregion Expressions

    #region GetArguments(IMethodReferenceExpression expression)
    /// <summary>
    /// Climbs to the nearest enclosing call, either a statement or an expression, and returns its
    /// arguments, or null when there is no such call.
    /// </summary>
    public static IExpressionCollection GetArguments(IMethodReferenceExpression expression)
    {
      if (expression == null)
        return null;
      IElement parent = ((IElement)expression).GetParent(LanguageElementType.MethodCall, LanguageElementType.MethodCallExpression);
      if (parent == null)
        return null;

      if (parent is IMethodCallStatement)
        return ((IMethodCallStatement)parent).Arguments;
      if (parent is IMethodCallExpression)
        return ((IMethodCallExpression)parent).Arguments;
      return null;
    }
    #endregion GetArguments(IMethodReferenceExpression expression)

    #region GetArgument

    public static IExpression GetArgument(IExpressionCollection arguments, int paramNumber, string paramName)
    {
      return GetArgument(arguments, paramNumber, paramName, true);
    }
    public static IExpression GetArgument(IExpressionCollection arguments, int paramNumber, IElement element, bool stripDirection)
    {
      string paramName = LiteModelUtils.GetSignaturePart(element);
      return GetArgument(arguments, paramNumber, paramName, stripDirection);
    }
    /// <summary>
    /// Takes the argument at paramNumber first. If that position is out of range, empty or holds a
    /// named argument, it searches by paramName instead. Example: for f(1, b: 2), asking for
    /// position 1 finds the named b argument and then looks up paramName.
    /// </summary>
    public static IExpression GetArgument(IExpressionCollection arguments, int paramNumber, string paramName, bool stripDirection)
    {
      if (arguments == null)
        return null;
      IExpression result = null;
      if (paramNumber >= 0 && paramNumber < arguments.Count)
        result = GetArgumentExpression(arguments[paramNumber], stripDirection);
      if (result == null || result is IAttributeVariableInitializer)
        result = FindArgumentByName(paramName, arguments, stripDirection);
      return result;
    }
    #endregion GetArgument

    #region HasConversion

    /// <summary>
    /// Tests conversion from the first parameter's type to the second's, using element types for
    /// params arrays.
    /// </summary>
    public static bool HasConversion(ISourceTreeResolver resolver, IParameterElement first, IParameterElement second, TypeConversionMode mode)
    {
      if (resolver == null || first == null || second == null)
        return false;
      IElement firstType = ResolveElementType(resolver, first);
      IElement secondType = ResolveElementType(resolver, second);
      return TypeComparer.HasConversion(resolver, firstType, secondType, mode);
    }
    /// <summary>
    /// Tests conversion from the expression's type to the parameter's type; the expression is
    /// resolved through any method group reference.
    /// </summary>
    public static bool HasConversion(ISourceTreeResolver resolver, IParameterElement aParam, IExpression expr, TypeConversionMode mode)
    {
      if (resolver == null || aParam == null || expr == null)
        return false;
      IElement paramType = ResolveElementType(resolver, aParam);
      IElement exprType = ResolveExpression(resolver, expr);
      return TypeComparer.HasConversion(resolver, exprType, paramType, mode);
    }

    /// <summary>
    /// Minimum-type matching is used whenever an argument expression is supplied.
    /// </summary>
    public static bool HasParamConversion(ISourceTreeResolver resolver, IParameterElement parameter, IElement argumentType, IExpression argument, TypeConversionMode mode)
    {
      return HasParamConversion(resolver, parameter, argumentType, argument, argument != null, mode);
    }
    /// <summary>
    /// For a params parameter the element type is tried first, so one int argument matches params
    /// int[]; the full array type is then tried, so an int[] argument also matches.
    /// </summary>
    public static bool HasParamConversion(ISourceTreeResolver resolver, IParameterElement parameter, IElement argumentType, IExpression argument, bool useMinMatch, TypeConversionMode mode)
    {
      if (resolver == null || parameter == null)
        return false;
      IElement parameterType = ResolveElementType(resolver, parameter);
      if (HasParamConversion(resolver, parameterType, argumentType, argument, useMinMatch, mode))
        return true;
      if (parameter.IsParamArray)
      {
        parameterType = resolver.ResolveType(parameter.Type);
        if (HasParamConversion(resolver, parameterType, argumentType, argument, useMinMatch, mode))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Tests an already resolved type against the parameter's type, with params arrays reduced to
    /// their element type.
    /// </summary>
    public static bool HasParamConversion(ISourceTreeResolver resolver, IParameterElement parameter, IElement type, TypeConversionMode mode)
    {
      if (resolver == null || parameter == null || type == null)
        return false;
      IElement parameterType = ResolveElementType(resolver, parameter);
      return TypeComparer.HasConversion(resolver, type, parameterType, mode);
    }
    #endregion HasConversion

    #region CompareTypes

    /// <summary>
    /// Negative means the first parameter's type is the better match, positive means the second is,
    /// and 0 means neither ranks higher or a type is missing.
    /// </summary>
    public static int CompareTypes(ISourceTreeResolver resolver, IParameterElement firstParam, IParameterElement secondParam)
    {
      if (resolver == null || firstParam == null || secondParam == null)
        return 0;
      IElement firstType = ResolveElementType(resolver, firstParam);
      IElement secondType = ResolveElementType(resolver, secondParam);
      return CompareElementTypes(resolver, firstType, secondType);
    }
    /// <summary>
    /// Same as the overload above, but resolved parameter types are stored in the caller's cache; a
    /// null cache falls back to uncached resolution.
    /// </summary>
    public static int CompareTypes(ISourceTreeResolver resolver, Hashtable typesCache, IParameterElement firstParam, IParameterElement secondParam)
    {
      if (resolver == null || firstParam == null || secondParam == null)
        return 0;
      if (typesCache == null)
        return CompareTypes(resolver, firstParam, secondParam);
      IElement firstType = ResolveElementType(resolver, typesCache, firstParam);
      IElement secondType = ResolveElementType(resolver, typesCache, secondParam);
      return CompareElementTypes(resolver, firstType, secondType);
    }
    public static int CompareParameterType(ISourceTreeResolver resolver, IParameterElement firstParam, IElement secondType)
    {
      if (resolver == null || firstParam == null || secondType == null)
        return 0;
      IElement firstParamType = ResolveElementType(resolver, firstParam);
      return CompareElementTypes(resolver, firstParamType, secondType);
    }

    /// <summary>
    /// Equal full names mean a tie for non-generic types; for generic ones TypeComparer must also
    /// find the types equal. A type that converts implicitly to the other ranks first: -1 for the
    /// first, 1 for the second. Example: Int32 against Int64 gives -1. Failing that, the built-in
    /// numeric rule applies when either type is SByte or unsigned. Otherwise two delegates are
    /// compared by return type, and anything else ties at 0.
    /// </summary>
    public static int CompareElementTypes(ISourceTreeResolver resolver, IElement firstType, IElement secondType)
    {
      if (resolver == null || firstType == null || secondType == null)
        return 0;

      IGenericElement firstGenericType = firstType as IGenericElement;
      IGenericElement secondGenericType = secondType as IGenericElement;
      bool useFullName = ((firstGenericType == null || !firstGenericType.IsGeneric) && (secondGenericType == null || !secondGenericType.IsGeneric));

      if (firstType.FullName == secondType.FullName)
      {
        if ((useFullName) || TypeComparer.TypesAreEqual(resolver, firstType, secondType))
          return 0;
      }

      if (TypeComparer.HasImplicitConversion(resolver, firstType, secondType))
        return -1;
      if (TypeComparer.HasImplicitConversion(resolver, secondType, firstType))
        return 1;

      if (IsSignedNumericType(firstType.FullName) || IsSignedNumericType(secondType.FullName))
        return CompareBuiltInTypes(firstType, secondType);

      IDelegateElement firstDelegateType = firstType as IDelegateElement;
      IDelegateElement secondDelegateType = secondType as IDelegateElement;
      if ((firstDelegateType == null) || (secondDelegateType == null))
        return 0;
      return CompareDelegateTypes(resolver, firstDelegateType, secondDelegateType);
    }

    #endregion CompareTypes

    #region IsTypeParameter

    /// <summary>
    /// Walks the type's arguments and its BaseType chain; at the innermost reference the plain name
    /// is checked against generic's type parameters. Example: with generic declaring T,
    /// List&lt;T&gt; is true through its type argument.
    /// </summary>
    public static bool UsesTypeParameters(ITypeReferenceExpression type, IGenericElement generic)
    {
      if (type == null)
        return false;
      if (type.IsGeneric && UsesTypeParameters(generic, type.TypeArguments))
        return true;
      if (type.BaseType == null)
        return ContainsTypeParameter(generic, type.Name);
      return UsesTypeParameters(type.BaseType, generic);
    }

    /// <summary>
    /// Only a bare name counts: references with a base type, type arguments or an element type are
    /// never a type parameter here.
    /// </summary>
    public static bool IsTypeParameter(ITypeReferenceExpression reference, IGenericElement generic)
    {
      if (generic == null || reference == null)
        return false;
      if (reference.BaseType != null)
        return false;
      if (reference.IsGeneric || reference.HasElementType)
        return false;
      return ContainsTypeParameter(generic, reference.Name);
    }

    #endregion IsTypeParameter
  }
}
