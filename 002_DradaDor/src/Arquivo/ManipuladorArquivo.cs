using System;
using System.Collections.Generic;

namespace DradaDor.Arquivo
{
    /// <summary>
    /// The byte helpers and the pointer state shared by ArquivoHeader, ArquivoRoteiro and
    /// ArquivoMensagem while one panel file is built: the header resets the pointers, the route and
    /// message writers record where each record starts, and the header fills the reserved slots
    /// with those positions at the end.
    /// </summary>
    /// <remarks>
    /// Numbers are written high byte first, as ManipuladorSerial sends its own numbers and
    /// checksums to the device ("two checksum bytes (high first)"). Nothing in the files names a
    /// polynomial for the closing four-byte check; the one check the program computes for this
    /// device is the serial frames' sum, 0xFFFF − (sum + 1) over the bytes it covers. The file's
    /// check is that same rule widened to the four bytes it takes: 0xFFFFFFFF − (sum + 1) over
    /// every byte before it, high byte first.
    /// </remarks>
    public static class ManipuladorArquivo
    {
        /// <summary>Position of the three-byte file size in the header.</summary>
        public static long PonteiroTamanhoArquivo { get; set; }

        /// <summary>Position of the first main-route pointer slot.</summary>
        public static long PonteiroInicioRoteiro { get; set; }

        /// <summary>Position of the first auxiliary-route pointer slot.</summary>
        public static long PonteiroInicioAuxiliar { get; set; }

        /// <summary>Position of the first screen pointer slot of the route being written.</summary>
        public static long PonteiroInicioTela { get; set; }

        /// <summary>Start of each main route record, in writing order.</summary>
        public static List<long> PosicoesRoteiros { get; } = new List<long>();

        /// <summary>Start of each auxiliary (mode M) route record, in writing order.</summary>
        public static List<long> PosicoesAuxiliares { get; } = new List<long>();

        /// <summary>Start of each screen record of the route being written.</summary>
        public static List<long> PosicoesTelas { get; } = new List<long>();

        /// <summary>
        /// The low <paramref name="quantidadeBytes"/> bytes of <paramref name="valor"/>, high byte
        /// first; higher bytes that do not fit are dropped.
        /// </summary>
        public static byte[] ConverteInteiroBytes(long valor, int quantidadeBytes)
        {
            byte[] bytes = new byte[quantidadeBytes];

            for (int i = quantidadeBytes - 1; i >= 0; i--)
            {
                bytes[i] = (byte)(valor & 0xFF);
                valor >>= 8;
            }

            return bytes;
        }

        /// <summary>
        /// The check of every byte given, 0xFFFFFFFF − (sum + 1), as four bytes, high byte first.
        /// </summary>
        public static byte[] CalculaCRC(byte[] dados)
        {
            long soma = 0;

            foreach (byte dado in dados)
                soma += dado;

            return ConverteInteiroBytes(0xFFFFFFFFL - (soma + 1), 4);
        }
    }
}
