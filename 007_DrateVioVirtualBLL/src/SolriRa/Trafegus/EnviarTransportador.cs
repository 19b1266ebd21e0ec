using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Trafegus
{
    /// <summary>The transporter, or a vehicle's owner, that Trafegus is sent (POST transportador): its record in cadastro by CNPJ/CPF.</summary>
    public class EnviarTransportador : BaseBLL
    {
        #region Construtores
        public EnviarTransportador(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>The transporter pTransportador as it stands in cadastro (a person when its document has 11 digits); an unknown one is refused.</summary>
        public Types.SolriRa.Trafegus.enviarTransportador GerarEnviarTransportador(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pTransportador)
        {
            Types.Cadastro lCadastro = new Cadastro(this.Conexao).Select(pTransportador);
            if (!lCadastro.HasRow)
                throw new Exception(string.Format("Transportador {0} não encontrado no cadastro.", pTransportador));
            return new Types.SolriRa.Trafegus.enviarTransportador
            {
                documento = pTransportador,
                tipo_pessoa = pTransportador.Length == 11 ? "F" : "J",
                razao_social = lCadastro.RazaoSocial,
                nome_fantasia = lCadastro.NomeFantasia,
                rntrc = lCadastro.NumeroRntrc,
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
