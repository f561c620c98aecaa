using Solrora.Brirobex.DTL;

namespace Solrora.Brirobex.BLL
{
    /// <summary>
    /// Helpers that check key values as they are typed.
    /// </summary>
    public class Utilitarios : BLLPadrao
    {
        /// <summary>
        /// Recepciona o caracter digitado e verifica se este caractere é especial.
        /// </summary>
        /// <param name="valorDigitado">KeyValue do caracter</param>
        /// <returns>.True. caso exista, false caso não.</returns>
        public static bool AnalisarCaracteresEspeciais(int valorDigitado)
        {
            // Returns true for 33–47, 58–64, 91–96, 123–126 and 128–254. Values up to 32, 127, 255
            // and above are never flagged. Digits 48–57 and letters 65–90 and 97–122 return false.
            if ((valorDigitado > 32 && valorDigitado < 48) ||
                (valorDigitado > 57 && valorDigitado < 65) ||
                (valorDigitado > 90 && valorDigitado < 97) ||
                (valorDigitado > 122 && valorDigitado < 127) ||
                (valorDigitado > 127 && valorDigitado < 255))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Recepciona o caracter digitado e verifica se este caractere é permitido
        /// </summary>
        /// <param name="valorDigitado">KeyValue do caracter</param>
        /// <returns>.True. caso exista, false caso não.</returns>
        public static bool AnalisarAcentos(int valorDigitado)
        {
            // These listed values always return false, before the range check runs.
            switch (valorDigitado)
            {
                case 33:
                    {
                        return false;
                    }
                case 44:
                    {
                        return false;
                    }
                case 46:
                    {
                        return false;
                    }
                case 58:
                    {
                        return false;
                    }
                case 59:
                    {
                        return false;
                    }
                case 94:
                    {
                        return false;
                    }
                case 126:
                    {
                        return false;
                    }
                case 206:
                    {
                        return false;
                    }
                case 234:
                    {
                        return false;// ê é intervalo de números permitidos.
                    }
                case 202:
                    {
                        return false;// Ê é intervalo de números permitidos.
                    }
                case 237:
                    {
                        return false;// í é intervalo de números permitidos.
                    }
                case 205:
                    {
                        return false;// Í é intervalo de números permitidos.
                    }
                case 236:
                    {
                        return false;// ì é intervalo de números permitidos.
                    }
                case 249:
                    {
                        return false;// ù é intervalo de números permitidos.
                    }
                case 217:
                    {
                        return false;// Ù é intervalo de números permitidos.
                    }
                case 204:
                    {
                        return false;// Ì é intervalo de números permitidos.
                    }
                case 251:
                    {
                        return false;// û é intervalo de números permitidos.
                    }
                case 219:
                    {
                        return false;// Û é intervalo de números permitidos.
                    }
                case 250:
                    {
                        return false;// ú é intervalo de números permitidos.
                    }
                case 218:
                    {
                        return false;// Ú é intervalo de números permitidos.
                    }
                case 201:
                    {
                        return false;// É é intervalo de números permitidos.
                    }
                case 233:
                    {
                        return false;// é é intervalo de números permitidos.
                    }
                case 180:
                    {
                        return false;// ´ é intervalo de números permitidos.
                    }
                case 231:
                    {
                        return false;// ç é intervalo de números permitidos.
                    }
                case 199:
                    {
                        return false;// Ç é intervalo de números permitidos.
                    }
                case 227:
                    {
                        return false;// ã é intervalo de números permitidos.
                    }
                case 226:
                    {
                        return false;// â é intervalo de números permitidos.
                    }
                case 195:
                    {
                        return false;// Ã é intervalo de números permitidos.
                    }
                case 194:
                    {
                        return false;// Â é intervalo de números permitidos.
                    }
                case 225:
                    {
                        return false;// á é intervalo de números permitidos.
                    }
                case 224:
                    {
                        return false;// à é intervalo de números permitidos.
                    }
                case 192:
                    {
                        return false;// À é intervalo de números permitidos.
                    }
                case 193:
                    {
                        return false;// Á é intervalo de números permitidos.
                    }
                case 238:
                    {
                        return false;// î é intervalo de números permitidos.
                    }
                case 232:
                    {
                        return false;// è é intervalo de números permitidos.
                    }
                case 200:
                    {
                        return false;// È é intervalo de números permitidos.
                    }
                case 245:
                    {
                        return false;// õ é intervalo de números permitidos.
                    }
                case 213:
                    {
                        return false;// Õ é intervalo de números permitidos.
                    }
                case 244:
                    {
                        return false;// ô é intervalo de números permitidos.
                    }
                case 212:
                    {
                        return false;// Ô é intervalo de números permitidos.
                    }
                case 243:
                    {
                        return false;// ó é intervalo de números permitidos.
                    }
                case 211:
                    {
                        return false;// Ó é intervalo de números permitidos.
                    }
                case 242:
                    {
                        return false;// ò é intervalo de números permitidos.
                    }
                case 210:
                    {
                        return false;// Ò é intervalo de números permitidos.
                    }
            }

            // Unlike AnalisarCaracteresEspeciais, this range stops at 95, so 96 returns false
            // here. Any value in 128–254 that is not listed above returns true.
            if ((valorDigitado > 32 && valorDigitado < 48) ||
                (valorDigitado > 57 && valorDigitado < 65) ||
                (valorDigitado > 90 && valorDigitado < 96) ||
                (valorDigitado > 122 && valorDigitado < 127) ||
                (valorDigitado > 127 && valorDigitado < 255))
            {
                return true;
            }
            return false;
        }
    }
}
