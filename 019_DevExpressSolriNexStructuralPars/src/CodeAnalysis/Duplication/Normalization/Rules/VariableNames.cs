namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis.Duplication.Normalization.Rules {
	/// <summary>
	/// Hands out the canonical names the renaming rules give variables: a prefix and a number,
	/// skipping the names of the members of the type the member is in.
	/// </summary>
	public class VariableNames {
		public const string LocalPrefix = "local";
		public const string ParameterPrefix = "param";
		readonly string _Prefix;
		readonly IElement _Member;
		int _Next;
		public VariableNames(string prefix, IElement member) {
			_Prefix = prefix;
			_Member = member;
		}
		bool IsTaken(string name) {
			ITypeElement type = _Member == null ? null : _Member.ParentType;
			if (type != null)
				foreach (IMemberElement member in type.Members)
					if (member.Name == name)
						return true;
			return false;
		}
		public string Next() {
			string name;
			do
				name = _Prefix + _Next++;
			while (IsTaken(name));
			return name;
		}
	}
}
