using System.Collections.Generic;

namespace DrateVio.Virtual.Util.Structs.WebRPT
{
    /// <summary>Um relatório RPT (nome, conteúdo e caminho), o banco que ele lê e as impressões pedidas.</summary>
    public class Rpt
    {
        #region Propriedades
        public string Nome { get; set; }
        public byte[] arquivoRPT { get; set; }
        public string caminhoRPT { get; set; }
        public ConexaoBD conexaoBD { get; set; }
        public List<ImpItem> ImpList { get; set; }
        #endregion
    }
}
