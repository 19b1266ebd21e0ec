/*
 * Stores a connection and a Configuracao built from it. The class has no members besides this
 * constructor.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.Services.DrateVioVirtual2.CTeDescacordoPrestServ
{
    public class ConsultaNFe : BaseObject
    {
        private PelvivioConnection Conexao;
        private Configuracao Configuracao;

        public ConsultaNFe(PelvivioConnection pConexao)
        {
            Conexao = pConexao;
            Configuracao = new Configuracao(Conexao);
        }
    }
}
