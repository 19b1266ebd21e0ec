/*
 * Builds a driver's full record for the manager from the risk manager's driver query. A quick part
 * holds documents, birth, city, phones and profile. It is wrapped in a full part with parents,
 * address and personal references. The RG issuer's code and the references come from two further
 * queries on the manager's mapping tables. The country is Brazil's code for that manager. A driver
 * whose name is empty in the query stops the build with an exception.
 */
using System;
using System.Collections.Generic;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.SolriRa;

namespace DrateVio.Virtual.BLL.SolriRa.OpenTech
{
    /// <summary>
    /// The record of a driver for OpenTech (sgrGerarPessoaFisicaV4 and its quick form): his
    /// documents, birth, parents, address and phones as the risk manager's driver query gives
    /// them (GerenciamentoRisco.SelectGerenciamentoRiscoMotorista), with OpenTech's codes of his
    /// city, state, profile and RG's issuer; his contacts in the register (cadastro_contato) are
    /// his personal references, none when he has no contact.
    /// </summary>
    public class CadastroMotorista : BaseOpenTech
    {
        #region Construtores
        public CadastroMotorista(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos Públicos
        public Types.SolriRa.OpenTech.CadastroMotoristaCompleto GerarCadastroMotorista(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pMotorista)
        {
            GerenciamentoRiscoSelectMotoristaRetorno lMotorista = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRiscoMotorista(pGrupo, pEmpresa, pIdGerenciadoraRisco, pMotorista);
            // An empty name is taken to mean the driver is not registered. The message names the
            // CPF that was given.
            if (string.IsNullOrEmpty(lMotorista.RazaoSocial))
                throw new Exception(string.Format("Motorista {0} não cadastrado.", pMotorista));
            int lPais = this.CodigoPaisBrasil(pIdGerenciadoraRisco);

            Types.SolriRa.OpenTech.CadastroMotorista lRapido = new Types.SolriRa.OpenTech.CadastroMotorista();
            lRapido.ChaveAcesso = pConfiguracao.LoginWS.ChaveOpenTech;
            lRapido.CdPas = pConfiguracao.LoginWS.CodigoPasOpentech;
            lRapido.CdCliente = pConfiguracao.LoginWS.CodigoClienteOpentech;
            lRapido.CdPaisOrigem = lPais;
            lRapido.NumDpNacionalidade = lPais;
            // The RG issuer is matched by description against the manager's list, ignoring case.
            // No match gives 0.
            lRapido.NumDocOrgExp = Codigo(Convert.ToString(this.Escalar(
                "select codigoorgaogerenciadora from gerenciadorarisco_orgaoemissorrg where idgerenciadorarisco = @id and upper(descricao) = upper(@orgao) limit 1",
                Parametro("id", pIdGerenciadoraRisco), Parametro("orgao", lMotorista.OrgaoExpedidorRG))));
            lRapido.NumDocUF = Codigo(lMotorista.CodigoExternoUF);
            lRapido.DtDocEmissao = Data(lMotorista.DataEmissaoDocumento);
            lRapido.DtDocVencCNH = Data(lMotorista.DataVencimentoCNH);
            // The CPF is a number, so it is padded to eleven digits, e.g. 1234567890 gives
            // "01234567890".
            lRapido.StrDocCPF = lMotorista.NumeroCPF.ToString("00000000000");
            lRapido.StrDocRG = lMotorista.NumeroRG;
            lRapido.StrDocNrCNH = lMotorista.NumeroCNH;
            lRapido.StrDocCategoria = lMotorista.CategoriaCNH;
            // A zero CNH registration stands for none and goes as null.
            lRapido.StrDocNrRegistro = lMotorista.NumeroRegistroCNH == 0 ? null : lMotorista.NumeroRegistroCNH.ToString();
            lRapido.DtDpNascimento = Data(lMotorista.DataNascimento);
            lRapido.StrDpNome = lMotorista.RazaoSocial;
            lRapido.NumEndCidade = Codigo(lMotorista.CodigoExternoCidade);
            lRapido.DDD1 = lMotorista.DDDFone1;
            lRapido.StrEndFone1 = lMotorista.Fone1;
            lRapido.DDD2 = lMotorista.DDDFone2;
            lRapido.StrEndFone2 = lMotorista.Fone2;
            lRapido.DtContratacao = Data(lMotorista.DataContratacao);
            lRapido.CdProfis = Codigo(lMotorista.CodigoExternoPerfilProfissional);

            Types.SolriRa.OpenTech.CadastroMotoristaCompleto lCompleto = new Types.SolriRa.OpenTech.CadastroMotoristaCompleto();
            lCompleto.cadastroMotRapido = lRapido;
            // The profession repeats the profile code already set in the quick part.
            lCompleto.numDpProfissao = lRapido.CdProfis;
            lCompleto.strDpMae = lMotorista.NomeMae;
            lCompleto.strDpPai = lMotorista.NomePai;
            lCompleto.strEndRua = lMotorista.EnderecoRua;
            lCompleto.strEndNumero = lMotorista.EnderecoNumero;
            lCompleto.strEndComplemento = lMotorista.EnderecoComplemento;
            lCompleto.strEndBairro = lMotorista.EnderecoBairro;
            lCompleto.strEndCEP = lMotorista.EnderecoCep;
            // Each contact of the driver, in item order, becomes a reference. The relationship is
            // matched by description to the manager's types, and its code is stripped of
            // non-digits. An unmatched code, or one left empty after stripping, gives null.
            List<Types.SolriRa.OpenTech.ReferenciaPessoal> lReferencias = this.Consultar<Types.SolriRa.OpenTech.ReferenciaPessoal>(
                @"select c.nome as strnome, nullif(regexp_replace(t.codigotiporelacionamento, '\D', '', 'g'), '')::int4 as numtprelacionamento,
                         c.dddfone as strddd1, c.fonesemddd as strfone1, c.dddcelular as strddd2, c.celularsemddd as strfone2
                    from cadastro_contato c
                    left join gerenciadorarisco_tiporelacionamento t on t.idgerenciadorarisco = @id and upper(t.descricao) = upper(c.relacionamento)
                   where c.codigo = @motorista order by c.item", Parametro("id", pIdGerenciadoraRisco), Parametro("motorista", pMotorista));
            // A driver with no contacts gets null rather than an empty list.
            lCompleto.Referencias = lReferencias.Count > 0 ? lReferencias : null;
            return lCompleto;
        }
        #endregion
    }
}
