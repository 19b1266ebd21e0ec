/*
 * Builds Monisat's driver record. It reads the driver through GerenciamentoRisco on this object's
 * connection, then copies the login, the CPF and the queried personal, licence and address fields
 * onto the record. Dates become dd/MM/yyyy text. A licence registration number of 0 is sent as
 * null. Each phone is its area code joined directly to the number.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Monisat
{
    /// <summary>
    /// Monisat's driver record, from the risk manager's driver query (GerenciamentoRisco.SelectGerenciamentoRiscoMotorista); dates go as dd/MM/yyyy.
    /// </summary>
    public class CadastroMotorista : BaseBLL
    {
        #region Construtores
        public CadastroMotorista(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.Monisat.CadastroMotorista GerarCadastroMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pMotorista)
        {
            // The driver query is keyed by group, company, risk-manager id and CPF, and its result
            // is used without any check.
            GerenciamentoRiscoSelectMotoristaRetorno lMotorista = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRiscoMotorista(pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            Types.SolriRa.Monisat.CadastroMotorista lCadastro = new Types.SolriRa.Monisat.CadastroMotorista();
            lCadastro.usuario = pConfiguracao.LoginWS.Usuario;
            lCadastro.senha = pConfiguracao.LoginWS.Senha;
            lCadastro.cpf = pMotorista;
            lCadastro.nome = lMotorista.RazaoSocial;
            lCadastro.perfil = lMotorista.CodigoExternoPerfilProfissional;
            lCadastro.rg = lMotorista.NumeroRG;
            lCadastro.orgaoExpedidorRg = lMotorista.OrgaoExpedidorRG;
            // The format is applied without an explicit culture, so '/' is written as the current
            // culture's date separator.
            lCadastro.dataNascimento = lMotorista.DataNascimento.ToString("dd/MM/yyyy");
            lCadastro.nomeMae = lMotorista.NomeMae;
            lCadastro.nomePai = lMotorista.NomePai;
            lCadastro.cnh = lMotorista.NumeroCNH;
            // A registration number of 0 is sent as null, meaning none. For example, 12345 becomes
            // "12345".
            lCadastro.registroCnh = lMotorista.NumeroRegistroCNH == 0 ? null : lMotorista.NumeroRegistroCNH.ToString();
            lCadastro.categoriaCnh = lMotorista.CategoriaCNH;
            lCadastro.validadeCnh = lMotorista.DataVencimentoCNH.ToString("dd/MM/yyyy");
            lCadastro.ufCnh = lMotorista.CodigoExternoUFCNH;
            lCadastro.logradouro = lMotorista.EnderecoRua;
            lCadastro.numero = lMotorista.EnderecoNumero;
            lCadastro.complemento = lMotorista.EnderecoComplemento;
            lCadastro.bairro = lMotorista.EnderecoBairro;
            lCadastro.cep = lMotorista.EnderecoCep;
            lCadastro.cidade = lMotorista.CodigoExternoCidade;
            lCadastro.uf = lMotorista.EnderecoEstado;
            // The area code and number are concatenated with no separator. For example, "11" and
            // "1234" give "111234".
            lCadastro.telefone = lMotorista.DDDFone1 + lMotorista.Fone1;
            // The mobile number comes from the second phone pair in the same way.
            lCadastro.celular = lMotorista.DDDFone2 + lMotorista.Fone2;
            return lCadastro;
        }
        #endregion
    }
}
