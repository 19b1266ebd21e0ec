using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Trafegus
{
    /// <summary>The shipper that Trafegus is sent (POST embarcador): its record in cadastro by CNPJ.</summary>
    public class EnviarEmbarcador : BaseBLL
    {
        #region Construtores
        public EnviarEmbarcador(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The shipper pEmbarcador as it stands in cadastro; an unknown one is refused before anything is sent.</summary>
        public Types.SolriRa.Trafegus.enviarEmbarcador GerarEnviarEmbarcador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pEmbarcador)
        {
            Types.Cadastro lCadastro;
            Types.SolriRa.Trafegus.enviarEmbarcador lEnvio = Pessoa<Types.SolriRa.Trafegus.enviarEmbarcador>(this.Conexao, pEmbarcador, "Embarcador", out lCadastro);
            lEnvio.cnpj = pEmbarcador;
            return lEnvio;
        }

        /// <summary>The record T of pCodigo as it stands in cadastro (pCadastro): names, address, phone and e-mail; an unknown one (a pNome) is refused before anything is sent.</summary>
        internal static T Pessoa<T>(PelvivioConnection pConexao, string pCodigo, string pNome, out Types.Cadastro pCadastro) where T : Types.SolriRa.Trafegus.Pessoa, new()
        {
            pCadastro = new Cadastro(pConexao).Select(pCodigo);
            if (!pCadastro.HasRow)
                throw new Exception(string.Format("{0} {1} não encontrado no cadastro.", pNome, pCodigo));
            return new T
            {
                razao_social = pCadastro.RazaoSocial,
                nome_fantasia = pCadastro.NomeFantasia,
                endereco = pCadastro.Endereco,
                numero = pCadastro.Numero,
                complemento = pCadastro.Complemento,
                bairro = pCadastro.Bairro,
                cep = pCadastro.Cep.HasValue ? pCadastro.Cep.Value.ToString().PadLeft(8, '0') : null,
                cidade = pCadastro.Cidade,
                uf = pCadastro.Uf,
                telefone = pCadastro.DddFone + pCadastro.FoneSemDdd,
                email = pCadastro.Email
            };
        }
        #endregion
    }
}
