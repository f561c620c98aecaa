/*
 * Internal check kind for the caret position: Controller, Action or None.
 */
namespace DevExpress.SolriNex.StructuralParser
{
	internal enum MvcCaretPositionCheckType
	{
		Controller,
		Action,
		None
	}
}
