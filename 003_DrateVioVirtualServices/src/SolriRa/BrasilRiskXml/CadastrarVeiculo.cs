/*
 * Builds the BrasilRisk profile-analysis Veiculo object from the vehicle's risk-management record,
 * which is loaded by plate through BLL.GerenciamentoRisco on the stored connection. Plate,
 * registration, make, tracker and origin data are copied directly. The owner fields depend on
 * whether the owner's document number looks like an individual's or a company's.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.SolriRa.BrasilRisk.AnalisePerfil;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.SolriRa;
using System;

namespace DrateVio.Virtual.Services.SolriRa.BrasilRiskXml
{
    public class CadastrarVeiculo
    {
        private PelvivioConnection conexao;
        public CadastrarVeiculo(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        public WS.SolriRa.BrasilRisk.AnalisePerfil.Veiculo GerarCadastrarVeiculo(Configuracao pConfiguracao,
            int pGrupo,
            int pEmpresa,
            int pIdGerenciadoraRisco,
            string pVeiculo)
        {
            WS.SolriRa.BrasilRisk.AnalisePerfil.Veiculo ve = new WS.SolriRa.BrasilRisk.AnalisePerfil.Veiculo();

            GerenciamentoRiscoSelectVeiculoRetorno gerenciamentoRisco = new BLL.GerenciamentoRisco(conexao).SelectGerenciamentoRiscoVeiculo(pGrupo, pEmpresa, pIdGerenciadoraRisco, pVeiculo);

            //DADOS (PLACA, RENAVAM, CHASSI E ANO FAB)
            ve.Placa = gerenciamentoRisco.NumeroPlaca;
            ve.Renavam = gerenciamentoRisco.NumeroRenavam;
            ve.Chassi = gerenciamentoRisco.NumeroChassi;
            ve.AnoFabricacao = gerenciamentoRisco.AnoFabricacao;

            //DADOS (MARCA, MODELO E COR)
            ve.Marca = gerenciamentoRisco.Marca;
            ve.Modelo = gerenciamentoRisco.Modelo;
            ve.Cor = gerenciamentoRisco.Cor;

            //DADOS (EMPRESA E RASTREADORES)
            ve.StatusEquipamentoRastreamento = gerenciamentoRisco.StatusEquipamentoRastreador;
            ve.NumeroTerminal = gerenciamentoRisco.NumeroAntena;

            //DADOS NAO OBRIGATÓRIO (CARRETA)
            ve.TipoCarreta = gerenciamentoRisco.CodigoExternoCaracteristicaVeiculo;
            // Trailer plate and registration are always sent as null; only the trailer type code
            // is filled.
            ve.PlacaCarreta = null;
            ve.RenavamCarreta = null;

            // DEMAIS DADOS (Proprietario)
            ve.TipoProprietario = ((gerenciamentoRisco.NumeroCPFprop.Length == 11) ? TipoProprietario.Fisica : TipoProprietario.Juridica);
            ve.ProprietarioNome = gerenciamentoRisco.NomeProp;
            ve.ProprietarioCNPJ_CPF = Convert.ToDouble(gerenciamentoRisco.NumeroCPFprop);
            // An individual owner gets the identity number, and a company owner gets the state
            // registration, in the same field.
            if (ve.TipoProprietario == TipoProprietario.Fisica)
                ve.ProprietarioIE_RG = gerenciamentoRisco.NumeroIdentidadeProp;
            else
                ve.ProprietarioIE_RG = gerenciamentoRisco.InscricaoEstadualProp;
            ve.ProprietarioRG_UF = gerenciamentoRisco.CodigoExternoUFExpedIdentidadeProp;
            ve.ProprietarioDataNascimento = gerenciamentoRisco.DataNascimentoProp;
            ve.ProprietarioNomeMae = gerenciamentoRisco.NomeMaeProp;

            // TAGS OPCIONAIS
            ve.TecnologiaRastreamento = gerenciamentoRisco.CodigoExternoEmpresaRastreamento;
            ve.TipoVeiculo = gerenciamentoRisco.CodigoExternoTipoVeiculo;
            ve.CnpjEmpresaDeVinculo = gerenciamentoRisco.CnpjEmpresaSolicitante;

            // tags novas
            ve.CidadeOrigem = gerenciamentoRisco.CodigoExternoCidadeEmplacamento;
            ve.EstadoOrigem = gerenciamentoRisco.CodigoExternoUFEmplacamento;

            return ve;
        }
    }
}
