using System;
using System.Collections.Generic;
using DevExpress.SolriNex.StructuralParser;

namespace DevExpress.SolriNex.StructuralParser
{
	class SearchTask
	{
		private CascadeMemberSearcher _Searcher = null;
		private ITypeElement _Type = null;
		private IMemberElement _Member = null;

		public SearchTask(CascadeMemberSearcher searcher, ITypeElement parentType, IMemberElement member)
		{
			_Searcher = searcher;
			_Type = parentType;
			_Member = member;
		}

		private void RegisterDepengingTasks() 
		{
			Dictionary<ITypeElement, List<IMemberElement>> dependent = _Searcher.FindDependentTypesWithRelatedMembers(_Type, _Member);
			if (dependent == null) return;
			List<IMemberElement> types;
			foreach (ITypeElement Type in dependent.Keys)
			{
				types = dependent[Type];
				if (types == null) continue;
				foreach(IMemberElement Member in types)
					_Searcher.RegisterTask(Type, Member);
			}
		}

		private void RegisterMembers() {
			_Searcher.RegisterMember(_Member);
		}

		private bool AllDescendentsAreExplicit(Dictionary<ITypeElement, List<IMemberElement>> types)
		{
			if (types == null) return false;
			List<IMemberElement> Children;
			foreach(ITypeElement Current in types.Keys)
			{
				if (Current.DescendsFrom(_Type))
				{
					Children = types[Current];
					foreach (IMemberElement Member in Children)
						if (!Member.IsExplicitInterfaceMember) return false;
				}
			}
		
			return true;
		}

		public void Execute()
		{
			if (_Searcher == null || Member == null) return;

			RegisterMembers();
			RegisterDepengingTasks();
		}

		public bool HasOwnMember
		{
			get
			{
				if (Type == null || Member == null) return false;
				return (((IElement)Member).Parent == Type);
			}
		}

		public ITypeElement Type
		{
			get { return _Type; }
		}

		public IMemberElement Member
		{
			get { return _Member; }
		}
	}
}
