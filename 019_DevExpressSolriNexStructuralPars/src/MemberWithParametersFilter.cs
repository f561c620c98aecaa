using System.Collections;

namespace DevExpress.SolriNex.StructuralParser {
  /// <summary>
  /// The filter the resolver builds for members that take parameters: a member must take as many
  /// arguments as given, with their ref and out directions, and then, unless overload resolution
  /// is skipped, take their types, as MembersByArgumentTypesFilter judges among the candidates.
  /// </summary>
  public class MemberWithParametersFilter : ElementFilterBase {
    private ISourceTreeResolver _Resolver;
    private IExpressionCollection _Arguments;
    private bool _CheckDirections;
    public MemberWithParametersFilter(ISourceTreeResolver resolver, IExpressionCollection arguments, bool checkDirections) {
      _Resolver = resolver;
      _Arguments = arguments;
      _CheckDirections = checkDirections;
    }

    private bool HasFittingParameters(IElement element) {
      if (!(element is IWithParameters))
        return false;
      return !_CheckDirections || new ParamsCountAndDirectionFilter(_Arguments).Apply(element);
    }

    private MembersByArgumentTypesFilter CreateTypesFilter(IElementCollection candidates) {
      MembersByArgumentTypesFilter filter = new MembersByArgumentTypesFilter(_Resolver, _Arguments);
      filter.Members = candidates;
      filter.MinMatchTable = new Hashtable();
      filter.CheckExtensionMethod = CheckExtensionMethod;
      filter.ArgumentCanBeUnresolved = ArgumentCanBeUnresolved;
      return filter;
    }

    public override bool Apply(IElement element) {
      if (!HasFittingParameters(element))
        return false;
      return SkipOverloadResolution || CreateTypesFilter(new IElementCollection(element)).Apply(element);
    }

    public override IElementCollection Apply(IElementCollection elements) {
      IElementCollection candidates = new IElementCollection();
      if (elements != null)
        foreach (IElement element in elements)
          if (HasFittingParameters(element))
            candidates.Add(element);
      if (SkipOverloadResolution || candidates.Count == 0)
        return candidates;
      MembersByArgumentTypesFilter typesFilter = CreateTypesFilter(candidates);
      IElementCollection result = new IElementCollection();
      foreach (IElement candidate in candidates)
        if (typesFilter.Apply(candidate))
          result.Add(candidate);
      return result;
    }

    public bool SkipOverloadResolution { get; set; }
    public bool CheckExtensionMethod { get; set; }
    public bool ArgumentCanBeUnresolved { get; set; }
  }
}
