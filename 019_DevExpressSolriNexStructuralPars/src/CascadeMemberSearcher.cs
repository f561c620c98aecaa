/*
 * Finds every member tied to a given member through overriding, hiding rules and interface
 * implementation, across both base and derived types. FindMembers starts from the member's
 * declaring type and registers one search task. It then runs the task list in order, and the list
 * may grow while it runs. FindDependentTypesWithRelatedMembers collects, for a type and member,
 * the matching members in base types (searching up), in descendants (searching down) and among
 * sibling explicit implementations. Tasks are keyed by generic template and snapshot form, so each
 * type/member pair gets at most one task, and found members gather without duplicates in _Members.
 * All per-search state is cleared when FindMembers ends, and the SearchTarget given at
 * construction changes how explicit interface implementations and implemented-member names are
 * treated.
 */
using System;
using System.Collections.Generic;
using DevExpress.ZenmeRix.Parser;
namespace DevExpress.SolriNex.StructuralParser {
	public class CascadeMemberSearcher {
		/// <summary>
		/// Up means the candidate type is a base of the member's type, Down means it is a
		/// descendant; this decides which side gets its generic form activated and which hiding
		/// rules apply.
		/// </summary>
		enum CheckDirection {
			Up,
			Down
		}
		SourceTreeResolver _Resolver;
		CacheDescendantsSearcher _DescendantSearcher;
		/// <summary>
		/// Tasks per type, keyed by snapshot form, then by member; GetTask looks here to tell
		/// whether a type/member pair was already registered.
		/// </summary>
		Dictionary<ITypeElement, Dictionary<IMemberElement, SearchTask>> _TaskMap;
		/// <summary>
		/// Tasks in registration order; ProcessTasks runs them in this order.
		/// </summary>
		List<SearchTask> _TaskList;
		/// <summary>
		/// Used as a set, with key and value the same member; its keys become the result of
		/// FindMembers.
		/// </summary>
		Dictionary<IMemberElement, IMemberElement> _Members;
		/// <summary>
		/// Descendants per type, so each type's descendants are searched at most once per search.
		/// </summary>
		Dictionary<ITypeElement, ITypeElement[]> _DescendantsCashe;
		SearchTarget _Target;

		/// <summary>
		/// Defaults to the Renaming target.
		/// </summary>
		public CascadeMemberSearcher()
			: this(SearchTarget.Renaming) {
		}
		public CascadeMemberSearcher(SearchTarget target) {
			this._Target = target;
			// A single resolver is shared by the descendant searcher and every lookup in this
			// class.
			_Resolver = new SourceTreeResolver(new SourceTreeResolverOptions());
			_DescendantSearcher = new CacheDescendantsSearcher(_Resolver);
			_TaskMap = new Dictionary<ITypeElement, Dictionary<IMemberElement, SearchTask>>();
			_TaskList = new List<SearchTask>();
			_Members = new Dictionary<IMemberElement, IMemberElement>();
			_DescendantsCashe = new Dictionary<ITypeElement, ITypeElement[]>();
		}
		/// <summary>
		/// Count is read again on every pass, so tasks appended while earlier tasks execute are
		/// also run; the loop ends once no new tasks were added.
		/// </summary>
		void ProcessTasks() {
			for(int i = 0; i < _TaskList.Count; i++) {
				SearchTask task = _TaskList[i];
				task.Execute();
			}
		}
		/// <summary>
		/// Maps a constructed generic type to its template, or returns the type unchanged; a
		/// template that is not an ITypeElement yields null through the cast.
		/// </summary>
		static ITypeElement TakeGenericTemplate(ITypeElement type) {
			if(type != null && type.GenericTemplate != null)
				return type.GenericTemplate as ITypeElement;
			return type;
		}
		/// <summary>
		/// Maps a member of a constructed generic type to the member at the same position in the
		/// template, e.g. Members[2] of List&lt;int&gt; maps to Members[2] of the template. When
		/// the index is missing or past the template's members, the member itself is returned.
		/// </summary>
		static IMemberElement TakeGenericTemplate(IMemberElement member) {
			if(member == null)
				return member;
			ITypeElement parentType = member.Parent as ITypeElement;
			if(parentType == null || parentType.GenericTemplate == null)
				return member;
			ITypeElement template = parentType.GenericTemplate as ITypeElement;
			if(template == null)
				return member;
			int index = parentType.Members.IndexOf(member);
			if(index < 0 || index > template.Members.Count - 1)
				return member;
			return template.Members[index];
		}
		IMemberElement FindMatchingMember(ITypeElement type, IMemberElement member, bool checkExplicitMembers) {
			return FindMatchingMember(type, null, member, null, checkExplicitMembers);
		}
		/// <summary>
		/// Copies the type's members into a fresh collection and asks the resolver which of them
		/// match the member, passing implementedMemberName on. SelectMatchingMember then picks one
		/// of them or none.
		/// </summary>
		IMemberElement FindMatchingMember(ITypeElement type, ITypeElement targetType, IMemberElement member, string implementedMemberName, bool checkExplicitMembers)
		{
			if (type == null)
				return null;
			IElementCollection matchingMembers = new IElementCollection();
			matchingMembers.AddRange(type.Members);
			matchingMembers = Resolver.FindMatchingMembers(matchingMembers, member, implementedMemberName, true, checkExplicitMembers);
			return SelectMatchingMember(matchingMembers, targetType, member, checkExplicitMembers);
		}
		/// <summary>
		/// The first non-explicit match becomes the result. Without checkExplicitMembers the scan
		/// stops at the first member, which yields null if that member is explicit. With it,
		/// scanning goes on, and an explicit member that implements the target interface replaces
		/// the result and ends the scan. The target interface is targetType when that is an
		/// interface, else the member's declaring interface. Example: with matches [Foo, IBar.Foo]
		/// and target IBar, the result is IBar.Foo.
		/// </summary>
		IMemberElement SelectMatchingMember(IElementCollection matchingMembers, ITypeElement targetType, IMemberElement member, bool checkExplicitMembers)
		{
			IInterfaceElement targetInterface = targetType as IInterfaceElement;
			if (targetInterface == null)
				targetInterface = member.Parent as IInterfaceElement;
			IMemberElement result = null;
			if (matchingMembers != null && matchingMembers.Count > 0){
				for (int i = 0; i < matchingMembers.Count; i++){
					IMemberElement matchingMember = matchingMembers[i] as IMemberElement;
					if (matchingMember != null){
						if (result == null && !matchingMember.IsExplicitInterfaceMember)
							result = matchingMember;
						if (!checkExplicitMembers)
							break;
						if (matchingMember.IsExplicitInterfaceMember && targetInterface != null && ImplementsInterfaceExplicitly(targetInterface, matchingMember)) {
							result = matchingMember;
							break;
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Breadth-first walk over the type and its base types: catalog is the queue and passTypes
		/// keeps a type reached through several paths from being visited twice. With stopAfterFirst
		/// the walk ends at the nearest type holding a match.
		/// </summary>
		IMemberElement[] FindAllMatchingMembersInHierarchy(ITypeElement type, IMemberElement member, bool checkExplicitMembers, bool stopAfterFirst) {
			List<IMemberElement> result = new List<IMemberElement>();
			List<ITypeElement> catalog = new List<ITypeElement>();
			Dictionary<ITypeElement, ITypeElement> passTypes = new Dictionary<ITypeElement, ITypeElement>();
			catalog.Add(type);
			passTypes.Add(type, type);
			for(int cycle = 0; cycle < catalog.Count; cycle++) {
				ITypeElement currentItem = catalog[cycle];
				IMemberElement matchingMember = FindMatchingMember(currentItem, member, checkExplicitMembers);
				if(matchingMember != null){
					result.Add(matchingMember);
					if (stopAfterFirst)
						break;
				}
				ITypeElement[] currentBaseTypes = Resolver.ResolveBaseTypes(currentItem);
				if(currentBaseTypes != null) {
					foreach(ITypeElement baseType in currentBaseTypes) {
						if (!passTypes.ContainsKey(baseType)) {
							catalog.Add(baseType);
							passTypes.Add(baseType, baseType);
						}
					}
				}
			}
			return result.ToArray();
		}
		IMemberElement FindFirstMatchingMemberInHierarchy(ITypeElement type, IMemberElement member, bool checkExplicitMembers) {
			IMemberElement[] matchingMembers = FindAllMatchingMembersInHierarchy(type, member, checkExplicitMembers, true);
			if(matchingMembers == null || matchingMembers.Length == 0)
				return null;
			return matchingMembers[0];
		}
		/// <summary>
		/// An Implements entry is either a type reference itself or a member reference such as
		/// IFoo.Bar, whose Source holds the type part; any other expression, including null, yields
		/// null.
		/// </summary>
		ITypeElement GetTypeFromImplemet(IExpression expr) {
			IExpression src = null;
			if(expr is ITypeReferenceExpression)
				src = expr;
			else {
				IReferenceExpression reference = expr as IReferenceExpression;
				if(reference != null)
					src = reference.Source;
			}
			if(src == null)
				return null;
			return Resolver.ResolveExpression(src) as ITypeElement;
		}
		/// <summary>
		/// Only qualified member references, those with a Source, are resolved to their
		/// declaration.
		/// </summary>
		IMemberElement GetMemberFromImplemet(IExpression expr) {
			IReferenceExpression reference = expr as IReferenceExpression;
			if(reference == null)
				return null;
			IExpression source = reference.Source;
			if(source == null)
				return null;
			return Resolver.GetDeclaration(reference) as IMemberElement;
		}
		ITypeElement[] GetTypesFromImplements(IEnumerable<IExpression> list) {
			if(list == null)
				return new ITypeElement[] {};
			List<ITypeElement> result = new List<ITypeElement>();
			foreach(IExpression expr in list) {
				ITypeElement type = GetTypeFromImplemet(expr);
				if(type != null)
					result.Add(type);
			}
			return result.ToArray();
		}
		IMemberElement[] GetMembersFromImplements(IEnumerable<IExpression> list) {
			if(list == null)
				return new IMemberElement[] {};
			List<IMemberElement> result = new List<IMemberElement>();
			foreach(IExpression expr in list) {
				IMemberElement type = GetMemberFromImplemet(expr);
				if(type != null)
					result.Add(type);
			}
			return result.ToArray();
		}
		ITypeElement[] GetTypesFromImplements(IMemberElement member) {
			if(member == null)
				return new ITypeElement[] {};
			IEnumerable<IExpression> implementes = GetImplemets(member);
			return GetTypesFromImplements(implementes);
		}
		IMemberElement[] GetMembersFromImplements(IMemberElement member) {
			if(member == null)
				return new ITypeElement[] {};
			IEnumerable<IExpression> implementes = GetImplemets(member);
			return GetMembersFromImplements(implementes);
		}
		IExpression FindImplementerInList(IEnumerable<IExpression> list, ITypeElement typeToFind, out ITypeElement activatedType) {
			return FindImplementerInList(list, typeToFind, true, out activatedType);
		}
		/// <summary>
		/// Returns the first entry whose type is the same declaration as typeToFind or, if
		/// canBeDescendant is set, derives from it. activatedType receives the type resolved from
		/// that entry, which for a generic ancestor is its constructed form. Because the list is
		/// scanned in order, its order decides which entry wins.
		/// </summary>
		IExpression FindImplementerInList(IEnumerable<IExpression> list, ITypeElement typeToFind, bool canBeDescendant, out ITypeElement activatedType) {
			activatedType = null;
			if(list == null || typeToFind == null)
				return null;
			foreach (IExpression expr in list) {
				ITypeElement type = GetTypeFromImplemet(expr);
				if (type != null) {
					bool success = LiteModelUtils.DeclarationsMatch(Resolver, typeToFind, type);
					if(!success)
						if(canBeDescendant)
							success = type.DescendsFrom(Resolver, typeToFind);
					if(success) {
						activatedType = type;
						return expr;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Lazily yields nothing when the member or its Implements is null.
		/// </summary>
		IEnumerable<IExpression> GetImplemets(IMemberElement member) {
			if(member != null && member.Implements != null) {
				foreach(IExpression expr in member.Implements)
					yield return expr;
			}
		}
		/// <summary>
		/// Only an exact match of the interface counts here; interfaces derived from it are
		/// ignored.
		/// </summary>
		bool ImplementsInterfaceExplicitly(IInterfaceElement interfaceElement, IMemberElement member) {
			ITypeElement activeType;
			IExpression implementer = FindImplementerInList(GetImplemets(member), interfaceElement, false, out activeType);
			return implementer != null;
		}
		/// <summary>
		/// True when the member's declaring type is the same declaration as type.
		/// </summary>
		bool TypeContainsMember(ITypeElement type, IMemberElement member) {
			if(type == null || member == null)
				return false;
			ITypeElement memberType = member.Parent as ITypeElement;
			return memberType != null && LiteModelUtils.DeclarationsMatch(Resolver, memberType, type);
		}
		/// <summary>
		/// Applies only between two classes. A member declared in type itself links up only if it
		/// is an override, while a member found through another type passes.
		/// </summary>
		bool CanRegisterAsMemberInBaseClass(ITypeElement type, ITypeElement baseType, IMemberElement member) {
			if(member == null)
				return false;
			bool res = !(baseType is IInterfaceElement) && !(type is IInterfaceElement);
			if(!res)
				return false;
			bool matches = TypeContainsMember(type, member);
			if(matches)
				return member.IsOverride;
			return true;
		}
		bool CanRegisterAsMemberInBaseInterface(ITypeElement type, ITypeElement baseType, IMemberElement member) {
			IInterfaceElement baseTypeAsInterface = baseType as IInterfaceElement;
			if(baseTypeAsInterface == null)
				return false;
			return true;
		}
		bool CanRegisterAsMemberInDerivedClass(ITypeElement type, ITypeElement derivedType, IMemberElement member) {
			if(derivedType is IInterfaceElement)
				return false;
			return true;
		}
		bool CanRegisterAsMemberInDerivedInterface(ITypeElement type, ITypeElement derivedType, IMemberElement member) {
			if(!(derivedType is IInterfaceElement))
				return false;
			return true;
		}
		/// <summary>
		/// The primary ancestor comes first and may be null; GetTypeFromImplemet turns a null entry
		/// into null, so FindImplementerInList skips it.
		/// </summary>
		IEnumerable<IExpression> GetAncestors(ITypeElement type) {
			if(type != null) {
				yield return type.PrimaryAncestor;
				foreach(IExpression expr in type.SecondaryAncestors)
					yield return expr;
			}
		}
		/// <summary>
		/// Used when searching down. If the member's declaring type is generic, the ancestor of
		/// type that names it, e.g. Base&lt;int&gt; for Derived : Base&lt;int&gt;, is found. The
		/// member at the same index in that constructed type is returned. Example: Members[1] of
		/// Base&lt;T&gt; becomes Members[1] of Base&lt;int&gt;.
		/// </summary>
		IMemberElement ActivateMemberIfNeeded(ITypeElement type, IMemberElement member) {
			if(type == null || member == null)
				return member;
			ITypeElement memberType = GetParentType(member);
			if(memberType == null || !memberType.IsGeneric)
				return member;
			if(type == null)
				return member;
			ITypeElement activeType;
			IExpression implementer = FindImplementerInList(GetAncestors(type), memberType, false, out activeType);
			if(implementer == null)
				return member;
			int index = memberType.Members.IndexOf(member);
			if(index < 0 || index > activeType.Members.Count - 1)
				return member;
			return activeType.Members[index];
		}
		/// <summary>
		/// Used when searching up: a generic base type is replaced by the constructed form that the
		/// member's declaring type names among its ancestors, which may also be a descendant of it.
		/// </summary>
		ITypeElement ActivateTypeIfNeeded(ITypeElement type, IMemberElement member) {
			if(type == null || member == null)
				return type;
			if(!type.IsGeneric)
				return type;
			ITypeElement memberType = GetParentType(member);
			if(memberType == null)
				return type;
			ITypeElement activeType;
			IExpression implementer = FindImplementerInList(GetAncestors(memberType), type, out activeType);
			if(implementer == null)
				return type;
			return activeType;
		}
		/// <summary>
		/// Decides whether member, which must be declared in memberType, starts its own chain
		/// instead of continuing baseMember's. A member of an interface always does, while a class
		/// member matched against an interface member never does. Any other class member does so
		/// unless it is abstract, virtual or override.
		/// </summary>
		bool IsNew(ITypeElement baseMemberType, IMemberElement baseMember, ITypeElement memberType, IMemberElement member) {
			if(member == null || baseMember == null)
				return false;
			bool match = TypeContainsMember(memberType, member);
			if(!match)
				return false;
			if(baseMemberType == null || memberType == null)
				return false;
			if(memberType is IInterfaceElement)
				return true;
			if(baseMemberType is IInterfaceElement)
				return false;
			return (!member.IsAbstract) && (!member.IsVirtual) && (!member.IsOverride);
		}
		/// <summary>
		/// Adjusts the raw match for direction-specific rules and returns null when the pair should
		/// not be registered.
		/// </summary>
		IMemberElement CorrectMatchingMember(CheckDirection checkDirection, ITypeElement memberType, IMemberElement member, ITypeElement matchingMemberType, IMemberElement matchingMember) {
			if(memberType == null || member == null || matchingMemberType == null)
				return member;
			switch(checkDirection) {
				case CheckDirection.Down:
				{
					// Down: a derived type without its own match still inherits the member, unless
					// it is a class and the member is private. A derived match that hides the
					// member is replaced by the member itself.
					if(matchingMember == null) {
						if(matchingMemberType is IInterfaceElement || member.Visibility != MemberVisibility.Private)
							matchingMember = member;
					} else if(IsNew(memberType, member, matchingMemberType, matchingMember))
						matchingMember = member;
					break;
				}
				case CheckDirection.Up:
				{
					// Up: if the base type has no direct match, the nearest match in its hierarchy
					// is used, ignoring explicit members, and its declaring type becomes the
					// matching type.
					if(matchingMember == null) {
						matchingMember = FindFirstMatchingMemberInHierarchy(matchingMemberType, member, false);
						if(matchingMember != null)
							matchingMemberType = GetParentType(matchingMember);
					}
					if(matchingMember != null) {
						// A member that hides the base match breaks the link, unless both sides
						// are interfaces.
						if(IsNew(matchingMemberType, matchingMember, memberType, member)) {
							bool bothIsInterfaces = matchingMemberType is IInterfaceElement && memberType is IInterfaceElement;
							if(!bothIsInterfaces)
								matchingMember = null;
						} else {
							// An implicit class member matched to an interface member is dropped
							// when the class also holds an explicit implementation of it, since
							// that explicit member is the one that implements the interface.
							bool isMemberInterfaceBased = !member.IsExplicitInterfaceMember && !(memberType is IInterfaceElement) && matchingMemberType is IInterfaceElement;
							if(isMemberInterfaceBased) {
								IMemberElement explicitMember = FindMatchingMember(memberType, matchingMember, true);
								if(explicitMember != null && explicitMember.IsExplicitInterfaceMember)
									matchingMember = null;
							}
						}
					}
					break;
				}
			}
			// The lookup uses template forms, as RegisterTask keys tasks; an existing task means
			// the pair is already covered, so returning null stops it being registered twice.
			if(matchingMember != null) {
				ITypeElement matchingMemberTypeTemplate = TakeGenericTemplate(matchingMemberType);
				IMemberElement matchingMemberTemplate = TakeGenericTemplate(matchingMember);
				SearchTask matchingMemberTask = GetTask(matchingMemberTypeTemplate, matchingMemberTemplate);
				if(matchingMemberTask != null)
					return null;
			}
			return matchingMember;
		}
		bool SupportsImplicitImplementationRename(IElement element) {
			if(element == null)
				return false;
			string id = ParserServices.LanguageService.GetLanguageID(element);
			return ParserServices.LanguageService.SupportsImplicitImplementationRename(id);
		}
		/// <summary>
		/// Activates generics by direction, finds and corrects the match, and records it under the
		/// template of the active type. Only the first member recorded for a type is kept, yet the
		/// template member is returned even when it was not recorded.
		/// </summary>
		IMemberElement RegisterMatchingMember(Dictionary<ITypeElement, IMemberElement> list, CheckDirection checkDirection, ITypeElement memberType, IMemberElement member, ITypeElement type, string implementedMemberName, bool checkExplicitMembers) {
			if(memberType == null || type == null || member == null)
				return null;
			IMemberElement activeMember = member;
			ITypeElement activeType = type;
			switch(checkDirection) {
				case CheckDirection.Up: {
					activeType = ActivateTypeIfNeeded(type, member);
					break;
				}
				case CheckDirection.Down: {
					activeMember = ActivateMemberIfNeeded(type, member);
					break;
				}
			}
			ITypeElement memberTypeToCheck = null;
			// Outside renaming, when the language cannot rename implicit implementations, the
			// member's own type is passed as the target so explicit implementations of it are
			// preferred.
			if(_Target != SearchTarget.Renaming && !SupportsImplicitImplementationRename(member))
				memberTypeToCheck = memberType;
			IMemberElement matchingMember = FindMatchingMember(activeType, memberTypeToCheck, activeMember, implementedMemberName, checkExplicitMembers);
			matchingMember = CorrectMatchingMember(checkDirection, memberType, activeMember, activeType, matchingMember);
			if(matchingMember == null)
				return null;
			ITypeElement typeTemplate = TakeGenericTemplate(activeType);
			IMemberElement matchingMemberTemplate = TakeGenericTemplate(matchingMember);
			if(typeTemplate != null && matchingMemberTemplate != null && !list.ContainsKey(typeTemplate))
				list.Add(typeTemplate, matchingMemberTemplate);
			return matchingMemberTemplate;
		}
		/// <summary>
		/// For an explicit implementation such as void IFoo.Bar(), each interface named in
		/// Implements is resolved and its matching member is registered, searching up.
		/// </summary>
		Dictionary<ITypeElement, IMemberElement> GetExplicitInterfacesWithDepengingMembers(ITypeElement type, IMemberElement member) {
			Dictionary<ITypeElement, IMemberElement> result = new Dictionary<ITypeElement, IMemberElement>();
			IExpressionCollection implements = member.Implements;
			if(implements == null)
				return result;
			for(int i = 0, count = implements.Count; i < count; i++) {
				IReferenceExpression reference = implements[i] as IReferenceExpression;
				if(reference == null)
					continue;
				IExpression source = reference.Source;
				if(source == null)
					continue;
				IInterfaceElement interfaceElement = Resolver.ResolveExpression(source) as IInterfaceElement;
				if(interfaceElement != null) {
					if(CanRegisterAsMemberInBaseInterface(type, interfaceElement, member)) {
						// For DeclarationChange and Navigation the name written after the
						// interface is matched; other targets pass null.
						string targetMemberName = _Target == SearchTarget.DeclarationChange || _Target == SearchTarget.Navigation ? reference.Name : null;
						RegisterMatchingMember(result, CheckDirection.Up, type, member, interfaceElement, targetMemberName, false);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Returns the widest container known for the element: solution, then project, then its
		/// first file, or null.
		/// </summary>
		IElement GetScope(IElement element) {
			if(element == null)
				return null;
			IElement result = element.Solution;
			if(result != null)
				return result;
			result = element.Project;
			if(result != null)
				return result;
			if(element.Files == null || element.Files.Count == 0)
				return null;
			return element.Files[0];
		}
		/// <summary>
		/// A null result from the descendant searcher is cached as well, so later calls return null
		/// without searching again.
		/// </summary>
		ITypeElement[] GetDescendants(ITypeElement type) {
			if(type == null)
				return null;
			ITypeElement[] res;
			if(_DescendantsCashe.TryGetValue(type, out res))
				return res;
			res = _DescendantSearcher.GetDescendants(type);
			_DescendantsCashe.Add(type, res);
			return res;
		}
		/// <summary>
		/// Finds the other explicit members of type that match the interface members this explicit
		/// member implements, using each implemented member's name. The member itself is excluded.
		/// </summary>
		IMemberElement[] GetRelatedExplicitMembers(ITypeElement type, IMemberElement member) {
			if(member == null || !member.IsExplicitInterfaceMember)
				return new IMemberElement[] {};
			IMemberElement[] implements = GetMembersFromImplements(member);
			if(implements == null)
				return new IMemberElement[] {};
			IElementCollection members = new IElementCollection();
			members.AddRange(type.Members);
			List<IMemberElement> result = new List<IMemberElement>();
			foreach(IMemberElement implement in implements) {
				IElementCollection matchingMembers = Resolver.FindMatchingMembers(members, implement, implement.Name, true, true);
				if(matchingMembers != null) {
					foreach(IMemberElement matchingMember in matchingMembers) {
						if(matchingMember != null && matchingMember.IsExplicitInterfaceMember && !LiteModelUtils.DeclarationsMatch(_Resolver, member, matchingMember))
							result.Add(matchingMember);
					}
				}
			}
			return result.ToArray();
		}
		/// <summary>
		/// Applies only to explicit members declared in type itself, and never when renaming. An
		/// empty array still adds an entry here, but merging an empty array adds nothing to the
		/// result.
		/// </summary>
		Dictionary<ITypeElement, IMemberElement[]> GetActiveTypeWithDepengingMembers(ITypeElement type, IMemberElement member) {
			Dictionary<ITypeElement, IMemberElement[]> result = new Dictionary<ITypeElement, IMemberElement[]>();
			if(type == null || member == null)
				return result;
			if(!member.IsExplicitInterfaceMember)
				return result;
			ITypeElement memberType = member.Parent as ITypeElement;
			if(memberType == null || !LiteModelUtils.DeclarationsMatch(_Resolver, type, memberType, false))
				return result;
			if(_Target == SearchTarget.Renaming)
				return result;
			IMemberElement[] relatedExplicitMembers = GetRelatedExplicitMembers(type, member);
			if(relatedExplicitMembers != null)
				result.Add(type, relatedExplicitMembers);
			return result;
		}
		/// <summary>
		/// Explicit members link up only through the interfaces they name. When renaming in a
		/// language that cannot rename implicit implementations, they link to nothing. Other
		/// members are checked against each resolved direct base type, either as a class base or as
		/// an interface base.
		/// </summary>
		Dictionary<ITypeElement, IMemberElement> GetBaseTypesWithDepengingMembers(ITypeElement type, IMemberElement member) {
			Dictionary<ITypeElement, IMemberElement> result = new Dictionary<ITypeElement, IMemberElement>();
			if(type == null || member == null)
				return result;
			string id;
			if(member.IsExplicitInterfaceMember) {
				id = DevExpress.ZenmeRix.Parser.ParserServices.LanguageService.GetLanguageID(member);
				if(_Target == SearchTarget.Renaming && !DevExpress.ZenmeRix.Parser.ParserServices.LanguageService.SupportsImplicitImplementationRename(id))
					return result;
				return GetExplicitInterfacesWithDepengingMembers(type, member);
			}
			ITypeElement[] baseTypes = Resolver.ResolveBaseTypes(type);
			if(baseTypes == null)
				return result;
			foreach(ITypeElement baseType in baseTypes) {
				if(baseType != null) {
					if(CanRegisterAsMemberInBaseClass(type, baseType, member) || CanRegisterAsMemberInBaseInterface(type, baseType, member))
						RegisterMatchingMember(result, CheckDirection.Up, type, member, baseType, null, false);
				}
			}
			return result;
		}
		/// <summary>
		/// Explicit members have no links downward.
		/// </summary>
		Dictionary<ITypeElement, IMemberElement> GetDerivedTypesWithDepengingMembers(ITypeElement type, IMemberElement member) {
			Dictionary<ITypeElement, IMemberElement> result = new Dictionary<ITypeElement, IMemberElement>();
			if(type == null || member == null || member.IsExplicitInterfaceMember)
				return result;
			ITypeElement[] descendants = GetDescendants(type);
			if(descendants == null)
				return result;
			foreach(ITypeElement derivedType in descendants) {
				if(derivedType != null) {
					if(CanRegisterAsMemberInDerivedClass(type, derivedType, member)) {
						string id = DevExpress.ZenmeRix.Parser.ParserServices.LanguageService.GetLanguageID(member);
						// Derived classes also consider explicit members, unless the start is an
						// interface being renamed in a language without implicit-implementation
						// rename.
						bool checkExplicitMembers = !(type is IInterfaceElement) || _Target != SearchTarget.Renaming || DevExpress.ZenmeRix.Parser.ParserServices.LanguageService.SupportsImplicitImplementationRename(id);
						RegisterMatchingMember(result, CheckDirection.Down, type, member, derivedType, null, checkExplicitMembers);
					} else if(CanRegisterAsMemberInDerivedInterface(type, derivedType, member))
						RegisterMatchingMember(result, CheckDirection.Down, type, member, derivedType, null, false);
				}
			}
			return result;
		}
		/// <summary>
		/// Tasks are stored under snapshot types, so a miss on the given type is retried with its
		/// snapshot counterpart.
		/// </summary>
		Dictionary<IMemberElement, SearchTask> GetAnalyzedMembers(ITypeElement type) {
			if(type == null)
				return null;
			Dictionary<IMemberElement, SearchTask> tasks;
			if(_TaskMap.TryGetValue(type, out tasks))
				return tasks;
			ITypeElement cachedType = LiteModelUtils.FindElementInSnapshotStructure(type) as ITypeElement;
			if(cachedType != null && _TaskMap.TryGetValue(cachedType, out tasks))
				return tasks;
			return null;
		}
		SearchTask GetTaskForMember(Dictionary<IMemberElement, SearchTask> tasks, IMemberElement member) {
			if(tasks == null || member == null)
				return null;
			SearchTask task;
			if(tasks.TryGetValue(member, out task))
				return task;
			IMemberElement cachedMember = TakeMemberFromCache(member);
			if(cachedMember != null && tasks.TryGetValue(cachedMember, out task))
				return task;
			return null;
		}
		/// <summary>
		/// Falls back to the member itself when it has no snapshot counterpart.
		/// </summary>
		IMemberElement TakeMemberFromCache(IMemberElement member) {
			if(member == null)
				return null;
			IMemberElement result = LiteModelUtils.FindElementInSnapshotStructure(member) as IMemberElement;
			if(result != null)
				return result;
			return member;
		}
		IElement TakeTypeFromCache(IElement element) {
			if(element == null)
				return null;
			ITypeElement res = LiteModelUtils.FindElementInSnapshotStructure(element) as ITypeElement;
			if(res != null)
				element = res;
			return element;
		}
		/// <summary>
		/// Keys are converted to snapshot form so that the given and snapshot forms of a type reach
		/// the same entry.
		/// </summary>
		Dictionary<IMemberElement, SearchTask> RegisterTaskList(ITypeElement type) {
			type = TakeTypeFromCache(type) as ITypeElement;
			if(type == null)
				return null;
			Dictionary<IMemberElement, SearchTask> tasks;
			if(!_TaskMap.TryGetValue(type, out tasks)) {
				tasks = new Dictionary<IMemberElement, SearchTask>();
				_TaskMap.Add(type, tasks);
			}
			return tasks;
		}
		/// <summary>
		/// Returns null when the member already has a task, so that callers add only new tasks to
		/// the task list.
		/// </summary>
		SearchTask RegisterTask(Dictionary<IMemberElement, SearchTask> tasks, ITypeElement type, IMemberElement member) {
			type = TakeTypeFromCache(type) as ITypeElement;
			member = TakeMemberFromCache(member);
			if(tasks == null || type == null || member == null)
				return null;
			SearchTask task;
			if(tasks.TryGetValue(member, out task))
				return null;
			SearchTask newTask = new SearchTask(this, type, member);
			tasks.Add(member, newTask);
			return newTask;
		}
		SearchTask GetTask(ITypeElement type, IMemberElement member) {
			Dictionary<IMemberElement, SearchTask> tasks = GetAnalyzedMembers(type);
			return GetTaskForMember(tasks, member);
		}
		/// <summary>
		/// Appends to the type's list and creates the list on first use; the same member may be
		/// added twice.
		/// </summary>
		void MergeMember(Dictionary<ITypeElement, List<IMemberElement>> list, ITypeElement type, IMemberElement member) {
			if(list == null || type == null || member == null)
				return;
			List<IMemberElement> members;
			if(!list.TryGetValue(type, out members)) {
				members = new List<IMemberElement>();
				list.Add(type, members);
			}
			members.Add(member);
		}
		void MergeCollections(Dictionary<ITypeElement, List<IMemberElement>> main, Dictionary<ITypeElement, IMemberElement> additional) {
			foreach(KeyValuePair<ITypeElement, IMemberElement> pair in additional) {
				MergeMember(main, pair.Key, pair.Value);
			}
		}
		/// <summary>
		/// Null arrays are skipped, and an empty array creates no entry.
		/// </summary>
		void MergeCollections(Dictionary<ITypeElement, List<IMemberElement>> main, Dictionary<ITypeElement, IMemberElement[]> additional) {
			if(main == null || additional == null)
				return;
			foreach(KeyValuePair<ITypeElement, IMemberElement[]> pair in additional) {
				ITypeElement type = pair.Key;
				IMemberElement[] members = pair.Value;
				if(members != null) {
					foreach(IMemberElement member in members) {
						MergeMember(main, type, member);
					}
				}
			}
		}
		/// <summary>
		/// The search works on snapshot members, so the caller's own instance replaces its snapshot
		/// counterpart. It is added even when filtering removed that counterpart.
		/// </summary>
		void ReplaceLiteDeclaration(List<IMemberElement> result, IMemberElement member, IMemberElement liteMember) {
			if(result == null || member == null)
				return;
			if(result.Contains(member))
				return;
			if(liteMember != null && result.Contains(liteMember))
				result.Remove(liteMember);
			result.Add(member);
		}
		/// <summary>
		/// Keeps members outside referenced assemblies, or all of them when checkReferencedAssembly
		/// is set, and only those inside scope when a scope is given.
		/// </summary>
		List<IMemberElement> FilterMembers(List<IMemberElement> members, bool checkReferencedAssembly, LanguageElement scope) {
			if(members == null)
				return null;
			List<IMemberElement> result = new List<IMemberElement>();
			foreach(IMemberElement member in members) {
				if(checkReferencedAssembly || !member.InReferencedAssembly) {
					if(scope == null || member.IsParentedBy(scope))
						result.Add(member);
				}
			}
			return result;
		}
		/// <summary>
		/// Runs in FindMembers' finally block, so every search starts from empty state.
		/// </summary>
		void ClearData() {
			_TaskMap.Clear();
			_TaskList.Clear();
			_Members.Clear();
			_DescendantsCashe.Clear();
		}
		/// <summary>
		/// Falls back to resolving the name qualifier when the member has no parent type.
		/// </summary>
		ITypeElement GetParentType(IMemberElement member) {
			if(member == null)
				return null;
			if(member.ParentType != null)
				return member.ParentType;
			if(member.NameQualifier != null)
				return Resolver.FindFirstDeclaration(member.NameQualifier) as ITypeElement;
			return null;
		}
		/// <summary>
		/// Results are merged in this order: sibling explicit members, base types, derived types. A
		/// type reached in several ways gathers members from all of them.
		/// </summary>
		internal Dictionary<ITypeElement, List<IMemberElement>> FindDependentTypesWithRelatedMembers(ITypeElement type, IMemberElement member) {
			Dictionary<ITypeElement, List<IMemberElement>> result = new Dictionary<ITypeElement, List<IMemberElement>>();
			if(type == null || member == null)
				return result;
			Dictionary<ITypeElement, IMemberElement[]> activeTypes = GetActiveTypeWithDepengingMembers(type, member);
			MergeCollections(result, activeTypes);
			Dictionary<ITypeElement, IMemberElement> baseTypes = GetBaseTypesWithDepengingMembers(type, member);
			MergeCollections(result, baseTypes);
			Dictionary<ITypeElement, IMemberElement> derivedTypes = GetDerivedTypesWithDepengingMembers(type, member);
			MergeCollections(result, derivedTypes);
			return result;
		}
		internal SearchTask RegisterTask(ITypeElement type, IMemberElement member) {
			if(type == null || member == null)
				return null;
			// Converting to the template makes all constructed forms of a generic type share one
			// task.
			type = TakeGenericTemplate(type);
			if(type == null)
				return null;
			SearchTask task = GetTask(type, member);
			if(task != null)
				return null;
			Dictionary<IMemberElement, SearchTask> tasks = RegisterTaskList(type);
			if(tasks == null)
				return null;
			SearchTask newTask = RegisterTask(tasks, type, member);
			if(newTask != null)
				_TaskList.Add(newTask);
			return newTask;
		}
		/// <summary>
		/// Checks both the given and the snapshot form, so each member is stored once, under its
		/// snapshot form.
		/// </summary>
		internal void RegisterMember(IMemberElement member) {
			if(member == null)
				return;
			if(_Members.ContainsKey(member))
				return;
			IMemberElement cachedMember = TakeMemberFromCache(member);
			if(cachedMember != null)
				member = cachedMember;
			if(_Members.ContainsKey(member))
				return;
			_Members.Add(member, member);
		}
		public IMemberElement[] FindMembers(IMemberElement member) {
			return FindMembers(member, null);
		}
		public IMemberElement[] FindMembers(IMemberElement member, LanguageElement scope) {
			return FindMembers(member, false, scope);
		}
		public IMemberElement[] FindMembers(IMemberElement member, bool checkReferencedAssembly, LanguageElement scope) {
			if(member == null)
				return new IMemberElement[0];
			// Resolution is bracketed by BeginResolve and EndResolve, and the finally block also
			// clears state when the search throws.
			Resolver.BeginResolve();
			try {
				IMemberElement cachedMember = TakeMemberFromCache(member);
				ITypeElement type = GetParentType(cachedMember);
				RegisterTask(type, cachedMember);
				ProcessTasks();
				List<IMemberElement> res = new List<IMemberElement>();
				res.AddRange(_Members.Keys);
				res = FilterMembers(res, checkReferencedAssembly, scope);
				ReplaceLiteDeclaration(res, member, cachedMember);
				return res.ToArray();
			} finally {
				Resolver.EndResolve();
				ClearData();
			}
		}
		/// <summary>
		/// Runs a full search that includes referenced assemblies and reports whether any member
		/// found lives in one.
		/// </summary>
		public bool InReferencedAssembly(IMemberElement target, LanguageElement scope) {
			if(target == null)
				return false;
			IMemberElement[] matchingMembers = FindMembers(target, true, scope);
			if(matchingMembers == null || matchingMembers.Length == 0)
				return false;
			foreach(IMemberElement matchingMember in matchingMembers) {
				if(matchingMember.InReferencedAssembly)
					return true;
			}
			return false;
		}
		public bool InReferencedAssembly(IMemberElement target) {
			return InReferencedAssembly(target, null);
		}
		internal SourceTreeResolver Resolver {
			get { return _Resolver; }
		}
	}
}
