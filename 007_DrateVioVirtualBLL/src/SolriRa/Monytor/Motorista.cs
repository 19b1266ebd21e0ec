/*
 * Builds the driver requests for the risk manager's web service. The first is a lookup that
 * carries only the CPF. The second is a full record copied field by field from the risk manager's
 * driver query. Both take the client's code and password from pConfiguracao.LoginWS. Only the
 * record also carries the user. The returned objects are only built here; nothing in this file
 * sends them.
 */
using System;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.Monytor
{
    /// <summary>
    /// The driver requests of Monytor's web service: a lookup by CPF (FindDriver) and the driver's
    /// record (SavePeople), with the client's code and credentials of the configuration.
    /// </summary>
    public class Motorista : BaseBLL
    {
        #region Construtores
        public Motorista(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.Monytor.FindDriver GerarFindDriver(Configuracao pConfiguracao, string pMotorista)
        {
            // The lookup carries no user, only the client's code and password with the CPF exactly
            // as given.
            return new Types.SolriRa.Monytor.FindDriver { Empresa = pConfiguracao.LoginWS.CodigoCliente, Senha = pConfiguracao.LoginWS.Senha, Motorista = pMotorista };
        }

        /// <summary>The driver's record as the risk manager's driver query gives it (GerenciamentoRisco.SelectGerenciamentoRiscoMotorista).</summary>
        public Types.SolriRa.Monytor.SavePeople GerarSavePeople(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pMotorista)
        {
            // Reads the driver's row by group, company, manager id and CPF. The fields below are
            // copied from it with no check that a row was found.
            GerenciamentoRiscoSelectMotoristaRetorno lMotorista = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRiscoMotorista(pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            Types.SolriRa.Monytor.SavePeople lSavePeople = new Types.SolriRa.Monytor.SavePeople();
            lSavePeople.Empresa = pConfiguracao.LoginWS.CodigoCliente;
            lSavePeople.Usuario = pConfiguracao.LoginWS.Usuario;
            lSavePeople.Senha = pConfiguracao.LoginWS.Senha;
            lSavePeople.CPF = pMotorista;
            lSavePeople.Motoristas = lMotorista.RazaoSocial;
            lSavePeople.TipoMotorista = lMotorista.CodigoExternoPerfilProfissional;
            lSavePeople.RG = lMotorista.NumeroRG;
            lSavePeople.OrgaoExpedidor = lMotorista.OrgaoExpedidorRG;
            lSavePeople.Expedicao = lMotorista.DataEmissaoDocumento;
            lSavePeople.Nascimento = lMotorista.DataNascimento;
            lSavePeople.Mae = lMotorista.NomeMae;
            lSavePeople.Pai = lMotorista.NomePai;
            lSavePeople.Logradouro = lMotorista.EnderecoRua;
            int lNumero;
            // The street number is text in the register. Only a whole number is sent, so "12A" or
            // an empty value leaves Numero at its default.
            if (int.TryParse(lMotorista.EnderecoNumero, out lNumero))
                lSavePeople.Numero = lNumero;
            lSavePeople.Complemento = lMotorista.EnderecoComplemento;
            lSavePeople.Bairro = lMotorista.EnderecoBairro;
            lSavePeople.CEP = lMotorista.EnderecoCep;
            lSavePeople.Cidade = lMotorista.CodigoExternoCidade;
            lSavePeople.UF = lMotorista.EnderecoEstado;
            // Each phone joins its area code and number as text, e.g. "11" and "987654321" give
            // "11987654321". A null part adds nothing to the join.
            lSavePeople.Fone = lMotorista.DDDFone1 + lMotorista.Fone1;
            lSavePeople.Celular = lMotorista.DDDFone2 + lMotorista.Fone2;
            lSavePeople.CNH = lMotorista.NumeroCNH;
            // A zero CNH registration stands for none, so it is sent as null instead of "0".
            lSavePeople.RegistroCNH = lMotorista.NumeroRegistroCNH == 0 ? null : lMotorista.NumeroRegistroCNH.ToString();
            lSavePeople.Categoria = lMotorista.CategoriaCNH;
            lSavePeople.Vencimento = lMotorista.DataVencimentoCNH;
            return lSavePeople;
        }
        #endregion
    }
}
