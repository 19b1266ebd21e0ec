using System;

namespace DrateVio.Virtual.Types.Correios
{
    /// <summary>
    /// One address of the postal code table (correios.endereco), as the address lookup returns it.
    /// </summary>
    [Serializable]
    public class RetornoEndereco
    {
        public string CEP { get; set; }
        public string Logradouro { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
    }
}
