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

        /// <summary>The record T of the vehicle pVeiculo as the risk manager's vehicle query gave it (pVeiculoSelect, with Raster's codes of its colour, make and model), its owner and the files of its documents (pDocumentos, null when none are sent).</summary>
        protected static T Veiculo<T>(Configuracao pConfiguracao, string pVeiculo, GerenciamentoRiscoSelectVeiculoRetorno pVeiculoSelect, System.Collections.Generic.List<Types.SolriRa.Raster.Documentos> pDocumentos) where T : Types.SolriRa.Raster.Veiculo, new()
        {
            T lCadastro = Requisicao<T>(pConfiguracao);
            lCadastro.Placa = pVeiculo;
            lCadastro.Frota = pVeiculoSelect.NumeroFrota;
            lCadastro.CPFCNPJProprietario = pVeiculoSelect.NumeroCPFprop;
            lCadastro.AnoFabricacao = pVeiculoSelect.AnoFabricacao;
            lCadastro.Chassi = pVeiculoSelect.NumeroChassi;
            lCadastro.Renavam = pVeiculoSelect.NumeroRenavam == 0 ? null : pVeiculoSelect.NumeroRenavam.ToString();
            lCadastro.Cor = pVeiculoSelect.CodigoExternoCorVeiculo;
            lCadastro.Marca = pVeiculoSelect.CodigoExternoMarca;
            lCadastro.Modelo = pVeiculoSelect.CodigoExternoModelo;
            lCadastro.UFEmplacamento = pVeiculoSelect.UFEmplacamento;
            lCadastro.CodIBGECidadeEmplacamento = pVeiculoSelect.CidadeEmplacamentoCodigoIbge;
            lCadastro.Documentos = pDocumentos;
            return lCadastro;
        }

        /// <summary>The record T of the person pCodigo (CPF/CNPJ) of the register (pPessoa): name, documents, parents, address and phones; an error when he is not there.</summary>
        protected T Pessoa<T>(Configuracao pConfiguracao, int pGrupo, int pEmpresa, int pIdGerenciadoraRisco, string pCodigo, out GerenciamentoRiscoSelectMotoristaRetorno pPessoa) where T : Types.SolriRa.Raster.Pessoa, new()
        {
            pPessoa = new GerenciamentoRisco(this.Conexao).SelectGerenciamentoRiscoMotorista(pGrupo, pEmpresa, pIdGerenciadoraRisco, pCodigo);
            if (string.IsNullOrEmpty(pPessoa.RazaoSocial))
                throw new Exception(string.Format("Cadastro {0} não encontrado.", pCodigo));
            T lCadastro = Requisicao<T>(pConfiguracao);
            lCadastro.Nome = pPessoa.RazaoSocial;
            lCadastro.RG = pPessoa.NumeroRG;
            lCadastro.OrgaoEmissorRG = pPessoa.OrgaoExpedidorRG;
            lCadastro.UFRG = pPessoa.EnderecoEstado;
            lCadastro.DataNascimento = Data(pPessoa.DataNascimento);
            lCadastro.NomeMae = pPessoa.NomeMae;
            lCadastro.NomePai = pPessoa.NomePai;
            lCadastro.Endereco = pPessoa.EnderecoRua;
            lCadastro.Numero = pPessoa.EnderecoNumero;
            lCadastro.Complemento = pPessoa.EnderecoComplemento;
            lCadastro.Bairro = pPessoa.EnderecoBairro;
            lCadastro.CEP = pPessoa.EnderecoCep;
            lCadastro.CodIBGECidade = pPessoa.EnderecoCidadeCodigoIBGE;
            lCadastro.UF = pPessoa.EnderecoEstado;
            lCadastro.FoneDDD = pPessoa.DDDFone1;
            lCadastro.Fone = pPessoa.Fone1;
            lCadastro.CelularDDD = pPessoa.DDDFone2;
            lCadastro.Celular = pPessoa.Fone2;
            return lCadastro;
        }
        #endregion
    }
}
