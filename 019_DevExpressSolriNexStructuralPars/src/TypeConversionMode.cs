namespace DevExpress.SolriNex.StructuralParser
{
	/// <summary>
	/// Byte-sized with explicit values, so values that have been stored or compared stay the same
	/// even if members are reordered.
	/// </summary>
	public enum TypeConversionMode : byte
	{
		ExplicitConversion = 0,
		ImplicitConversion = 1,
		ImplicitAndExplicitConversion = 2,
		ImplicitOrExplicitConversion = 3,
		/// <summary>
		/// Any conversion, implicit or explicit.
		/// </summary>
		AllConversions = 4,
		/// <summary>
		/// Implicit conversions without user-defined operators.
		/// </summary>
		IgnoreOperatorOverloads = 5,
		/// <summary>
		/// Identity and reference conversions only.
		/// </summary>
		ModeSimple = 6,
		/// <summary>
		/// What an assignment allows: implicit conversions, and a constant that fits a narrower
		/// integral type.
		/// </summary>
		AssignmentConversion = 7
	}
}
