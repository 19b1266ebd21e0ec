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
            Types.Cadastro lCadastro = new Cadastro(this.Conexao).Select(pEmbarcador);
            if (!lCadastro.HasRow)
                throw new Exception(string.Format("Embarcador {0} não encontrado no cadastro.", pEmbarcador));
            return new Types.SolriRa.Trafegus.enviarEmbarcador
            {
                cnpj = pEmbarcador,
                razao_social = lCadastro.RazaoSocial,
                nome_fantasia = lCadastro.NomeFantasia,
                endereco = lCadastro.Endereco,
                numero = lCadastro.Numero,
                complemento = lCadastro.Complemento,
                bairro = lCadastro.Bairro,
                cep = lCadastro.Cep.HasValue ? lCadastro.Cep.Value.ToString().PadLeft(8, '0') : null,
                cidade = lCadastro.Cidade,
                uf = lCadastro.Uf,
                telefone = lCadastro.DddFone + lCadastro.FoneSemDdd,
                email = lCadastro.Email
            };
        }
        #endregion
    }
}
