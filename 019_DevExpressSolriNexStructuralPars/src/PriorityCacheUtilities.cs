/*
 * Delegate returning a bool from a cached member type, a priority and a current time.
 */
namespace DevExpress.SolriNex.StructuralParser {
	public delegate bool MembersReleaseCriteria(ICachedMemberType type, IPriority priority, long currentTime);
}
