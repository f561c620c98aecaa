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
    /// checksums to the device. The closing four-byte CRC is the usual CRC-32 (polynomial
    /// 0x04C11DB7, reflected, start and final XOR 0xFFFFFFFF), also written high byte first: the
    /// files name no other four-byte check.
    /// </remarks>
    public static class ManipuladorArquivo
    {
        private static readonly uint[] TabelaCRC = CriarTabelaCRC();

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
        /// CRC-32 of every byte given, as four bytes, high byte first.
        /// </summary>
        public static byte[] CalculaCRC(byte[] dados)
        {
            uint crc = 0xFFFFFFFF;

            foreach (byte dado in dados)
                crc = TabelaCRC[(crc ^ dado) & 0xFF] ^ (crc >> 8);

            return ConverteInteiroBytes(crc ^ 0xFFFFFFFF, 4);
        }

        private static uint[] CriarTabelaCRC()
        {
            uint[] tabela = new uint[256];

            for (uint i = 0; i < 256; i++)
            {
                uint valor = i;
                for (int bit = 0; bit < 8; bit++)
                    valor = (valor & 1) != 0 ? 0xEDB88320 ^ (valor >> 1) : valor >> 1;
                tabela[i] = valor;
            }

            return tabela;
        }
    }
}
