/*
 * Holds four boolean resolver settings and reads or writes them under the "General" section of a
 * decoupled storage, using the constants as keys and defaults. The constructor applies defaults,
 * so a new instance is usable without Load. Only ResolveAliases defaults to false.
 */
namespace DevExpress.SolriNex.StructuralParser {
	public class SourceTreeResolverOptions : ISourceTreeResolverOptions {
		const string STR_General = "General";
		const string STR_SearchInAssemblies = "SearchInAssemblies";
		const string STR_CacheElementsFromAssemblies = "CacheElementsFromAssemblies";
		const string STR_ResolveAliases = "ResolveAliases";
		const string STR_CanCreateLateBindingVariableDeclaration = "CanCreateLateBindingVariableDeclaration";
		const bool BOOL_SearchInAssembliesDefault = true;
		const bool BOOL_CacheElementsFromAssembliesDefault = true;
		const bool BOOL_ResolveAliases = false;
		const bool BOOL_CanCreateLateBindingVariableDeclaration = true;
		bool _SearchInAssemblies;
		bool _CacheElementsFromAssemblies;
		bool _ResolveAliases;
		bool _CanCreateLateBindingVariableDeclaration;
		public SourceTreeResolverOptions() {
			ResetToDefaults();
		}

		/// <summary>
		/// Each key missing from storage falls back to its own default; a null storage leaves the
		/// current values untouched.
		/// </summary>
		public void Load(IDecoupledStorage storage) {
			if(storage == null)
				return;
			_SearchInAssemblies = storage.ReadBoolean(STR_General, STR_SearchInAssemblies, BOOL_SearchInAssembliesDefault);
			_CacheElementsFromAssemblies = storage.ReadBoolean(STR_General, STR_CacheElementsFromAssemblies, BOOL_CacheElementsFromAssembliesDefault);
			_ResolveAliases = storage.ReadBoolean(STR_General, STR_ResolveAliases, BOOL_ResolveAliases);
			_CanCreateLateBindingVariableDeclaration = storage.ReadBoolean(STR_General, STR_CanCreateLateBindingVariableDeclaration, BOOL_CanCreateLateBindingVariableDeclaration);
		}

		public void Save(IDecoupledStorage storage) {
			if(storage == null)
				return;
			storage.WriteBoolean(STR_General, STR_SearchInAssemblies, _SearchInAssemblies);
			storage.WriteBoolean(STR_General, STR_CacheElementsFromAssemblies, _CacheElementsFromAssemblies);
			storage.WriteBoolean(STR_General, STR_ResolveAliases, _ResolveAliases);
			storage.WriteBoolean(STR_General, STR_CanCreateLateBindingVariableDeclaration, _CanCreateLateBindingVariableDeclaration);
		}
		public void ResetToDefaults() {
			_SearchInAssemblies = BOOL_SearchInAssembliesDefault;
			_CacheElementsFromAssemblies = BOOL_CacheElementsFromAssembliesDefault;
			_ResolveAliases = BOOL_ResolveAliases;
			_CanCreateLateBindingVariableDeclaration = BOOL_CanCreateLateBindingVariableDeclaration;
		}

		/// <summary>
		/// Returns a new instance on every access, so changes made through one access are not seen
		/// by the next.
		/// </summary>
		public static SourceTreeResolverOptions Default { get { return new SourceTreeResolverOptions(); } }
		public bool SearchInAssemblies { get { return _SearchInAssemblies; } set { _SearchInAssemblies = value; } }
		public bool CacheElementsFromAssemblies { get { return _CacheElementsFromAssemblies; } set { _CacheElementsFromAssemblies = value; } }
		public bool ResolveAliases { get { return _ResolveAliases; } set { _ResolveAliases = value; } }
		public bool CanCreateLateBindingVariableDeclaration { get { return _CanCreateLateBindingVariableDeclaration; } set { _CanCreateLateBindingVariableDeclaration = value; } }
	}
}
