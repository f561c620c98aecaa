namespace DradaDor.Projeto.Parada
{
    /// <summary>
    /// Holds GPS values as text, exactly as received, with no numeric parsing.
    /// </summary>
    public class DadosGPS
    {
         public string Latitude { get; set; }

         public string Longitude { get; set; }

         public string LatHemisferio { get; set; }

         public string LongHemisferio { get; set; }

         public string OverGnd { get; set; }

    }
}
