/*
 * Decides whether a call's argument expressions can bind to an element's parameters, for use as a
 * filter over candidate members. Argument types are resolved once at construction, or supplied by
 * the caller, into a table keyed by argument expression. Apply then walks the parameters in order
 * and binds each argument by position or name. Lambdas, method groups and implicitly typed locals
 * holding lambdas each get their own conversion check, with a last fallback to the parameter types
 * of a base or interface method. The optional MinMatchTable, Members, CheckExtensionMethod and
 * ArgumentCanBeUnresolved settings adjust how strictly each argument is matched.
 */
using System.Collections;
using System.Collections.Generic;
using DevExpress.SolriNex.StructuralParser.CodeAnalysis;
using DevExpress.ZenmeRix.Common;

namespace DevExpress.SolriNex.StructuralParser {
  /// <summary>
  /// IElementFilter implementation that finds members with argument types matching the specified arguments.
  /// </summary>
  public class MembersByArgumentTypesFilter : ElementFilterBase {
    /// <summary>
    /// Every constructor rejects null here, so later resolution calls can use it without checks.
    /// </summary>
    private ISourceTreeResolver _Resolver;
    private IExpressionCollection _Arguments;
    /// <summary>
    /// Maps each argument expression to its resolved IElement type; a missing entry reads as null
    /// and sends CompareParamTypes into its unresolved-argument path.
    /// </summary>
    private Hashtable _ArgumentTypes;
    private TypeConversionMode _Mode;
    /// <summary>
    /// Per-argument cache of the CanUseMinMatch decision, supplied by the caller; while it is null,
    /// CanUseMinMatch returns false without scanning anything.
    /// </summary>
    private Hashtable _MinMatchTable;
    /// <summary>
    /// Candidate members that CanUseMinMatch enumerates; it must be assigned whenever MinMatchTable
    /// is set.
    /// </summary>
    private IElementCollection _Members;
    private bool _CheckExtensionMethod;
    private bool _ArgumentCanBeUnresolved;
    /// <summary>
    /// Uses assignment conversion as the default matching strictness.
    /// </summary>
    public MembersByArgumentTypesFilter(ISourceTreeResolver resolver, IExpressionCollection arguments)
      : this(resolver, arguments, TypeConversionMode.AssignmentConversion) {
    }

    /// <summary>
    /// Holds one activated lambda per lambda and delegate pair, so checking many candidate members
    /// re-types the same lambda only once per delegate.
    /// </summary>
    private LambaInfoCache _LambdaCache = new LambaInfoCache();

    public MembersByArgumentTypesFilter(ISourceTreeResolver resolver, IExpressionCollection arguments, TypeConversionMode mode) {
      if (resolver == null)
        throw new System.ArgumentNullException("resolver");
      _Resolver = resolver;
      _Arguments = arguments;
      // Types are resolved once here instead of once for every member passed to Apply.
      _ArgumentTypes = ArgumentsHelper.ResolveArgumentTypes(_Resolver, arguments);
      _Mode = mode;
    }

    /// <summary>
    /// Reuses a type table the caller already built. If argumentTypes is null, CompareParamTypes
    /// accepts any member whose parameter collection is non-null.
    /// </summary>
    public MembersByArgumentTypesFilter(ISourceTreeResolver resolver, IExpressionCollection arguments, Hashtable argumentTypes, TypeConversionMode mode) {
      if (resolver == null)
        throw new System.ArgumentNullException("resolver");
      _Resolver = resolver;
      _Arguments = arguments;
      _ArgumentTypes = argumentTypes;
      _Mode = mode;
    }

    /// <summary>
    /// Forwards to the public overload and drops its partial-match result.
    /// </summary>
    private bool HasLambdaConversion(ISourceTreeResolver resolver, IParameterElement parameter, IAnonymousMethodExpression lambda, TypeConversionMode mode) {
      bool partialMatch;
      return HasLambdaConversion(parameter, lambda, mode, out partialMatch);
    }
    private bool HasMethodGroupConversion(ISourceTreeResolver resolver, IParameterElement parameter, IExpression methodGroupReference) {
      if (resolver == null || parameter == null || methodGroupReference == null)
        return false;
      // For a params array this yields the element type, so the delegate is looked up on that
      // element type.
      ITypeReferenceExpression parameterType = GetParameterType(parameter);
      if (parameterType == null)
        return false;

      IDelegateElement delegateElement = TypeInferenceHelper.GetLambdaDelegate(resolver, parameterType);
      return ArgumentsHelper.HasMethodGroupConversion(resolver, delegateElement, methodGroupReference);
    }

    /// <summary>
    /// Returns true for null and for assignments, increments, decrements, calls and method
    /// references, which are expressions that can stand as statements.
    /// </summary>
    private bool CanBeUsedForVoidType(IExpression expr) {
      if (expr == null)
        return true;
      return (expr is IAssignmentExpression || expr is IUnaryIncrementExpression || expr is IUnaryDecrementExpression || expr is IMethodCallExpression || expr is IMethodReferenceExpression);
    }

    private IExpression GetInnerExpression(IExpression expr) {
      if (expr == null)
        return null;
      // Records the parentheses already unwrapped, so a cyclic expression tree stops instead of
      // recursing forever.
      Hashtable expressions = new Hashtable(); // Used to avoid recursion!
      return GetInnerExpression(expressions, expr);
    }

    /// <summary>
    /// For ((x)), the outer and inner parentheses are each recorded and unwrapped, and x is
    /// returned. A parenthesis with no inner expression is returned as it is.
    /// </summary>
    private IExpression GetInnerExpression(Hashtable expressions, IExpression expr) {
      if (expr == null)
        return null;
      if (expressions.ContainsKey(expr))
        return expr;
      IParenthesizedExpression parenthesizedExpression = expr as IParenthesizedExpression;
      if (parenthesizedExpression != null) {
        IExpression innerExpression = parenthesizedExpression.Expression;
        if (innerExpression == null)
          return parenthesizedExpression;
        expressions.Add(parenthesizedExpression, null);
        return GetInnerExpression(expressions, innerExpression);
      }
      return expr;
    }

    /// <summary>
    /// Min match is allowed only when no member in Members has a parameter bound to this argument
    /// whose type equals the argument's resolved type exactly. An exact match on any candidate
    /// therefore turns the looser matching off for that argument. The answer is cached per
    /// argument.
    /// </summary>
    private bool CanUseMinMatch(IExpression argument, int argumentIndex) {
      if (argument == null || _MinMatchTable == null)
        return false;
      object cacheResult = _MinMatchTable[argument];
      if (cacheResult != null)
        return (bool)cacheResult;
      bool canUseMinMatch = true;
      foreach (IElement element in _Members) {
        IWithParameters withParameters = element as IWithParameters;
        if (withParameters == null)
          continue;
        IParameterElementCollection parameters = withParameters.Parameters;
        if (parameters == null || parameters.Count == 0)
          continue;
        int parameterCount = parameters.Count;
        for (int index = 0; index < parameterCount; index++) {
          IParameterElement parameter = parameters[index];
          IExpression argumentToCheck = ArgumentsHelper.GetArgument(_Arguments, index, parameter.Name);
          // Only parameters that GetArgument binds to this same argument, by index or by name,
          // take part in the comparison.
          if (argument != argumentToCheck)
            continue;
          IElement argumentType = _ArgumentTypes[argument] as IElement;
          if (TypeComparer.TypesAreEqual(_Resolver, argumentType, parameter.Type)) {
            canUseMinMatch = false;
            break;
          }
        }
      }
      // Caches the result under the argument so that later members reuse it; a second Add for the
      // same key does not happen because a cached value returns early.
      _MinMatchTable.Add(argument, canUseMinMatch);
      return canUseMinMatch;
    }

    private bool CompareParamTypes(IParameterElementCollection parameters, IExpressionCollection arguments, Hashtable argumentTypes, TypeConversionMode mode) {
      if (parameters == null)
        return false;
      if (argumentTypes == null)
        return true;
      // A member with an empty parameter list matches a call with no arguments at once.
      if (SignatureHelper.IsParameterListEmpty(parameters)) {
        if (arguments == null || arguments.Count == 0)
          return true;
      }
      for (int i = 0; i < parameters.Count; i++) {
        IParameterElement parameter = parameters[i];
        if (parameter == null)
          return false;
        // The first optional parameter ends the check with success, so the parameters after it are
        // not examined.
        if (parameter.IsOptional)
          return true;
        string paramName = LiteModelUtils.GetSignaturePart(parameter);
        IExpression argument = ArgumentsHelper.GetArgument(arguments, i, paramName, false);
        // A parameter with no bound argument is acceptable only when it is a params array.
        if (argument == null)
          return parameter.IsParamArray;

        TypeConversionMode conversionMode = mode;
        // With CheckExtensionMethod set, the first parameter is checked with implicit conversion
        // rather than the configured mode.
        if (i == 0 && CheckExtensionMethod)
          conversionMode = TypeConversionMode.ImplicitConversion;

        // Strips parentheses first, so an argument written as (x => x) is still recognised as a
        // lambda.
        IExpression innerExpression = GetInnerExpression(argument);
        IAnonymousMethodExpression lambda = ArgumentsHelper.GetLambdaExpressionFromArgument(innerExpression);
        if (lambda != null) {
          if (!HasLambdaConversion(_Resolver, parameter, lambda, conversionMode))
            return false;
        }
        else {
          IElement argType = argumentTypes[argument] as IElement;
          // When the type is unresolved, the argument is tried in turn as a method group and then
          // as a local variable holding a lambda. Only after both fail is it skipped or checked
          // with a null type.
          if (argType == null) {
            // This may be a method group, by some chance...
            IExpression methodGroupReference = LiteModelUtils.GetMethodGroupReference(argument);
            if (methodGroupReference != null && HasMethodGroupConversion(_Resolver, parameter, methodGroupReference))
              continue;
            // This covers an implicitly typed local such as f = x => x * 2 being passed as the
            // argument; the lambda it holds decides the match.
            IImplicitVariable implicitVariable = _Resolver.FindLocalDeclaration(argument) as IImplicitVariable;
            if (implicitVariable != null) {
              IAnonymousMethodExpression varLambda = GetInnerExpression(implicitVariable.Expression) as IAnonymousMethodExpression;
              if (varLambda != null) {
                if (HasLambdaConversion(_Resolver, parameter, varLambda, conversionMode))
                  continue;
						    else
						      return false;
              }
            }
            // With ArgumentCanBeUnresolved set, an argument whose type still cannot be resolved is
            // accepted; otherwise it reaches the conversion check with a null type.
            if (_ArgumentCanBeUnresolved)
              continue;
          }
          // A failed direct conversion is retried against the matching parameter type of a base or
          // interface method before the member is rejected.
          if (!ArgumentsHelper.HasParamConversion(_Resolver, parameter, argType, argument, CanUseMinMatch(argument, i), conversionMode)
            && !CompareParamFromBaseMember(conversionMode, parameter, argType, argument))
            return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Applies when the argument's type is declared by a method or generic modifier, for example a
    /// type parameter. The owning method must be an override or implement an interface member. The
    /// parameter of that method whose name matches the argument gives an index, and the base
    /// method's parameter at that index is tested instead.
    /// </summary>
    bool CompareParamFromBaseMember(TypeConversionMode mode, IParameterElement parameter, IElement type, IExpression argument) {
      if (type == null || parameter == null || argument == null)
        return false;
      IElement parent = type.Parent;
      if (parent == null || !(parent is IMethodElement || parent is GenericModifier))
        return false;
      IMethodElement m1 = type.ParentMethod;
      if (m1 == null)
        return false;

      bool hasExplicitInterface = m1.ImplementsExpressions != null && m1.ImplementsExpressions.Count > 0;
      bool isInterfaceMember = false;

      if (!m1.IsOverride) {
        isInterfaceMember = m1.IsExplicitInterfaceMember || hasExplicitInterface || LiteModelUtils.IsInterfaceImplementedMember(m1 as IMemberElement, _Resolver);
        if (!isInterfaceMember)
          return false;
      }
      int musterParamIndex = -1;
      IParameterElementCollection m1Params = m1.Parameters;
      if (m1Params == null || m1Params.Count == 0)
        return false;
      for (int i = 0; i < m1Params.Count; i++) {
        IParameterElement param = m1Params[i];
        if (param == null)
          continue;
        // Names are compared case-sensitively only when the argument's language is case-sensitive.
        if (LiteModelUtils.NamesMatch(param, argument, ParserServices.IsCaseSensitiveLanguage(argument))) {
          musterParamIndex = i;
          break;
        }
      }
      if (musterParamIndex < 0)
        return false;
      IMethodElement realMethod = null;
      // Without an implements clause the resolver's base member is used; otherwise the declaration
      // of the first implemented member is used.
      if (!hasExplicitInterface) {
        IMemberElement bm = _Resolver.GetBaseMember(m1 as IMemberElement);
        realMethod = bm as IMethodElement;
      }
      else
        realMethod = _Resolver.GetDeclaration(m1.ImplementsExpressions[0]) as IMethodElement;
      if (realMethod == null || realMethod.Parameters.Count < 0)
        return false;
      IParameterElement baseMethodParam = realMethod.Parameters[musterParamIndex];
      if (baseMethodParam == null)
        return false;
      return ArgumentsHelper.HasParamConversion(_Resolver, parameter, baseMethodParam.Type, argument, mode);
    }

    /// <summary>
    /// Elements without parameters never pass the filter.
    /// </summary>
    public override bool Apply(IElement element) {
      if (element == null)
        return false;
      if (!(element is IWithParameters))
        return false;
      IWithParameters withParams = (IWithParameters)element;
      return CompareParamTypes(withParams.Parameters, _Arguments, _ArgumentTypes, _Mode);
    }

    /// <summary>
    /// Binds the lambda's parameters to the delegate's parameter types. With no delegate the lambda
    /// is returned unchanged and nothing is cached.
    /// </summary>
    private IAnonymousMethodExpression ActivateLambda(IAnonymousMethodExpression lambda, IDelegateElement delegateElement) {
      if (delegateElement == null)
        return lambda;
      Tuple<IAnonymousMethodExpression, IDelegateElement> key = Tuple.New(lambda, delegateElement);
      if (_LambdaCache.ContainsKey(key))
        return _LambdaCache[key];
      IAnonymousMethodExpression lambdaResult = (TypeInferenceHelper.ActivateLambdaExpression(lambda,
        TypeInferenceHelper.GetParameterTypes(delegateElement.Parameters)) as IAnonymousMethodExpression);
      _LambdaCache.Add(key, lambdaResult);
      return lambdaResult;
    }


    private ITypeReferenceExpression GetParameterType(IParameterElement parameter) {
      if (parameter == null)
        return null;
      ITypeReferenceExpression parameterType = parameter.Type;
      if (parameterType == null)
        return null;
      if (parameter.IsParamArray)
        return parameterType.BaseType;
      return parameterType;
    }

    /// <summary>
    /// When the parameter type is not a delegate, only Visual Basic lambdas can still match, and
    /// only if the parameter type is the resolved system delegate type. The partialMatch value
    /// comes from ArgumentsHelper and is false on every early return.
    /// </summary>
    public bool HasLambdaConversion(IParameterElement parameter, IAnonymousMethodExpression lambda, TypeConversionMode mode, out bool partialMatch) {
      partialMatch = false;
      if (_Resolver == null || parameter == null || lambda == null)
        return false;
      ITypeReferenceExpression decayedParameterType = GetParameterType(parameter);
      if (decayedParameterType == null)
        return false;

      IDelegateElement delegateElement = TypeInferenceHelper.GetLambdaDelegate(_Resolver, decayedParameterType);
      if (delegateElement == null) {
        if (!ParserServices.IsInVisualBasic(lambda))
          return false;
        return _Resolver.GetDeclaration(decayedParameterType) == _Resolver.ResolveSystemDelegateType(lambda);
      }
      return ArgumentsHelper.HasLambdaConversion(_Resolver, delegateElement, lambda, new LambdaActivator(ActivateLambda), mode, out partialMatch);
    }

    /// <summary>
    /// Must be set together with Members for min-match decisions to take effect.
    /// </summary>
    public Hashtable MinMatchTable {
      get { return _MinMatchTable; }
      set { _MinMatchTable = value; }
    }

    public IElementCollection Members {
      get { return _Members; }
      set { _Members = value; }
    }

    /// <summary>
    /// Set this when the members are extension methods whose first parameter receives the call's
    /// target.
    /// </summary>
    public bool CheckExtensionMethod {
      get { return _CheckExtensionMethod; }
      set { _CheckExtensionMethod = value; }
    }

    public TypeConversionMode Mode {
      get { return _Mode; }
      set { _Mode = value; }
    }

    /// <summary>
    /// Lets arguments whose types cannot be resolved pass instead of being checked with a null
    /// type.
    /// </summary>
    public bool ArgumentCanBeUnresolved {
      get { return _ArgumentCanBeUnresolved; }
      set { _ArgumentCanBeUnresolved = value; }
    }
    /// <summary>
    /// Caches activated lambdas, keyed by the original lambda and the delegate it was activated
    /// against.
    /// </summary>
    class LambaInfoCache : Dictionary<Tuple<IAnonymousMethodExpression, IDelegateElement>, IAnonymousMethodExpression> { }
  }
}
