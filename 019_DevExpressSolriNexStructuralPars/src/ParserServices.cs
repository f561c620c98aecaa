namespace DevExpress.SolriNex.StructuralParser
{
	/// <summary>
	/// The parser's services, and the Source Model's own service, which the host sets when it
	/// starts.
	/// </summary>
	public class ParserServices : DevExpress.ZenmeRix.Parser.ParserServices
	{
		public static ISourceModelService SourceModelService { get; set; }
	}
}
