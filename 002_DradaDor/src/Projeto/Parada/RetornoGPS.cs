namespace DradaDor.Projeto.Parada
{
    /// <summary>
    /// Each coordinate is split into degrees, minutes, seconds and fraction, with its hemisphere
    /// letter.
    /// </summary>
    public class RetornoGPS {
        public int LatGraus { get; set; }
        public int LatMinutos { get; set; } 
        public int LatSegundos { get; set; }
        public int LatFracao { get; set; }
        public char LatHemisferio { get; set; }

        public int LongGraus { get; set; }
        public int LongMinutos { get; set; }
        public int LongSegundos { get; set; }
        public int LongFracao { get; set; }
        public char LongHemisferio { get; set; }

        public int Direcao { get; set; }
        
    }
}
