using System.Globalization;

namespace DrateVio.Helpers.Extensions
{
    /// <summary>Formatação de valores para os XML enviados aos órgãos.</summary>
    public static class DecimalExtensions
    {
        /// <summary>O valor com pDecimais casas, ponto como separador decimal e sem separador de milhar (ex.: 1234.50).</summary>
        public static string ToXmlValue(this decimal pValor, int pDecimais = 2)
        {
            return pValor.ToString("F" + pDecimais, CultureInfo.InvariantCulture);
        }
    }
}
