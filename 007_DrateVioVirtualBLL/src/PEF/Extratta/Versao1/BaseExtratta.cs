using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.BLL.PEF.Extratta.Versao1
{
    /// <summary>
    /// What every request to Extratta (version 1, JSON) carries and how it sends a party: the
    /// application's CNPJ (the company's head office) and its token, the party's document, names,
    /// address and phones. Requests are dictionaries, so the keys are the JSON fields sent.
    /// </summary>
    public abstract class BaseExtratta : BaseBLL
    {
        protected static Dictionary<string, object> Requisicao(string pCnpjAplicacao, string pToken)
        {
            return new Dictionary<string, object>() { { "CNPJAplicacao", pCnpjAplicacao }, { "Token", pToken }, { "CNPJEmpresa", pCnpjAplicacao } };
        }

        protected static Dictionary<string, object> Requisicao(Types.PEF.PEF pPef, Types.ConfiguracaoIntegracaoAdministradora pConfiguracao)
        {
            Dictionary<string, object> lRequisicao = Requisicao(pPef.CnpjFilialMatriz, pConfiguracao.Login.Senha);
            lRequisicao["IdViagem"] = pPef.IDViagemAdministradora;
            return lRequisicao;
        }

        /// <summary>The party pCodigo: pCadastro when given, else its registration.</summary>
        protected Types.Cadastro Cadastro(string pCodigo, Types.Cadastro pCadastro)
        {
            Types.Cadastro lCadastro = pCadastro ?? new BLL.Cadastro(this.Conexao).Select(pCodigo);
            if (lCadastro == null || string.IsNullOrEmpty(lCadastro.Codigo))
                throw new Exception(string.Format("Cadastro {0} não encontrado.", pCodigo));
            return lCadastro;
        }

        /// <summary>The party's document, names, e-mail, phones and address into pRequisicao.</summary>
        protected static void Participante(Dictionary<string, object> pRequisicao, Types.Cadastro pCadastro)
        {
            pRequisicao["CPFCNPJ"] = pCadastro.Codigo;
            pRequisicao["RazaoSocial"] = pCadastro.RazaoSocial;
            pRequisicao["NomeFantasia"] = string.IsNullOrEmpty(pCadastro.NomeFantasia) ? pCadastro.RazaoSocial : pCadastro.NomeFantasia;
            pRequisicao["Email"] = pCadastro.Email;
            pRequisicao["Telefone"] = Digitos(pCadastro.DddFone, pCadastro.FoneSemDdd);
            pRequisicao["Celular"] = Digitos(pCadastro.DddCelular, pCadastro.CelularSemDdd);
            pRequisicao["CEP"] = pCadastro.Cep.HasValue ? pCadastro.Cep.Value.ToString("00000000") : null;
            pRequisicao["Endereco"] = pCadastro.Endereco;
            pRequisicao["Numero"] = pCadastro.Numero;
            pRequisicao["Complemento"] = pCadastro.Complemento;
            pRequisicao["Bairro"] = pCadastro.Bairro;
            pRequisicao["IBGECidade"] = pCadastro.GetCustomFieldValue<string>("CidadeCodigoIBGE");
        }

        /// <summary>The digits of area code and number together; null without a number.</summary>
        protected static string Digitos(string pDdd, string pNumero)
        {
            if (string.IsNullOrEmpty(pNumero))
                return null;
            return new string(((pDdd ?? "") + pNumero).Where(char.IsDigit).ToArray());
        }
    }
}
