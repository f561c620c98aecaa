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
		ImplicitOrExplicitConversion = 3
	}
}
