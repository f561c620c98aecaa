/*
 * Byte-sized combinable flags marking a local as Implicit, ReturnValue, or both.
 */
using System;
namespace DevExpress.SolriNex.StructuralParser
{
	[Flags]
	internal enum LocalDeclarationFlags : byte
	{
		None = 0,
		Implicit = 1, 
		ReturnValue = 2
	}
}
