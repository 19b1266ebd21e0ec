using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Raster
{
    /// <summary>
    /// What Raster's request builders share: a request with the environment of the
    /// configuration ("Producao", any other "Homologacao"), its login and the XML answer; and
    /// Raster's forms of codes and dates.
    /// </summary>
    public abstract class BaseRaster : BaseBLL
    {
        #region Construtores
        protected BaseRaster(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Protegidos
        protected static T Requisicao<T>(Configuracao pConfiguracao) where T : Types.SolriRa.Raster.Requisicao, new()
        {
            T lRequisicao = new T();
            lRequisicao.Ambiente = pConfiguracao.AmbienteIntegracao == Types.Enums.Ambiente.Producao ? "Producao" : "Homologacao";
            lRequisicao.Login = pConfiguracao.LoginWS.Usuario;
            lRequisicao.Senha = pConfiguracao.LoginWS.Senha;
            lRequisicao.TipoRetorno = "XML";
            return lRequisicao;
        }

        /// <summary>A number Raster gave (an SM's or pre-SM's code); an error when there is none, since the request could name nothing.</summary>
        protected static int Codigo(string pCodigo, string pNome)
        {
            int lCodigo;
            if (!int.TryParse(pCodigo, out lCodigo))
                throw new Exception(string.Format("{0} sem código na Raster.", pNome));
            return lCodigo;
        }

        /// <summary>A date as Raster takes it (dd/MM/yyyy); null when there is none.</summary>
        protected static string Data(DateTime? pData)
        {
            return pData.HasValue && pData.Value != DateTime.MinValue ? pData.Value.ToString("dd/MM/yyyy") : null;
        }

        /// <summary>A date and time as Raster takes it (dd/MM/yyyy HH:mm:ss); null when there is none.</summary>
        protected static string DataHora(DateTime? pData)
        {
            return pData.HasValue && pData.Value != DateTime.MinValue ? pData.Value.ToString("dd/MM/yyyy HH:mm:ss") : null;
        }

        /// <summary>The person pCodigo (CPF/CNPJ) of the register; an error when he is not there.</summary>
        protected GerenciamentoRiscoSelectMotoristaRetorno Pessoa(int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pCodigo)
        {
            GerenciamentoRiscoSelectMotoristaRetorno lPessoa = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRiscoMotorista(pGrupo, pEmpresa, pIdGerenciadoraRisco, pCodigo);
            if (string.IsNullOrEmpty(lPessoa.RazaoSocial))
                throw new Exception(string.Format("Cadastro {0} não encontrado.", pCodigo));
            return lPessoa;
        }
        #endregion
    }
}
