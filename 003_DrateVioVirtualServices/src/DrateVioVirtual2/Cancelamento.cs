/*
 * Cancels an electronic fiscal document by choosing, from the numeric document type, which
 * cancellation-event sender to use. For CT-e and NF-e, a business object first checks whether the
 * document may be cancelled. If it may not, the method stops with a failure result carrying that
 * check's message. MDF-e goes straight to sending. Each helper is created in a using block on the
 * same connection, so it is disposed before the method returns. Any other type gets a failure
 * result naming the type.
 */
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Types.Enums;
using DrateVio.Virtual.Types.DrateVioVirtual2;
using DrateVio.Virtual.Services.DrateVioVirtual2;
using TipoDocumento = DrateVio.Virtual.Types.Enums.TipoDocumento;

namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    /// <summary>
    /// Métodos relacionados ao Cancelamento de NF-e, CT-e e MDF-e.
    /// </summary>
    public class Cancelamento : BLL.BaseBLL
    {
        /// <summary>
        /// Web-service access key kept from the constructor; of the three senders only the NF-e one
        /// receives it.
        /// </summary>
        private string chaveAcessoWebService;

        public Cancelamento(PelvivioConnection pConexao, string pChaveAcessoWebService, int pGrupo, int pEmpresa)
            : base(pConexao)
        {    
            chaveAcessoWebService = pChaveAcessoWebService;   
        }

        public RetornoDrateVioVirtual2Simples DocumentoEletronico(int pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissorDocumento
           , int pDiferenciadorNumero, int pSerie, int pNumero, int pCodigoUsuario, string pJustificativa)
        {
            // The raw integer becomes the enum before dispatch, so both the switch and the default
            // message's description work on the enum value.
            TipoDocumento tipoDocumento = pTipoDocumento.EnumValueOf<TipoDocumento>();
            switch (tipoDocumento)
            {
                case TipoDocumento.CTe:
                    using (DrateVio.Virtual.BLL.Conhecimento Conhecimento = new DrateVio.Virtual.BLL.Conhecimento(this.Conexao))
                    {
                        // The "C" argument selects the cancel check of the shared
                        // cancel/delete/alter integrity routine; a null or empty result means the
                        // CT-e may be cancelled.
                        string mensagemIntegridade = Conhecimento.ConhecimentoIntegridadeCancelarDeletarAlterar("C", pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero,
                          pSerie, pNumero, pCodigoUsuario);
                        if (!string.IsNullOrEmpty(mensagemIntegridade))
                        {
                            return new RetornoDrateVioVirtual2Simples(false, "Processo Abortado! " + mensagemIntegridade);
                        }
                    }
                    // Reached only after the integrity helper has been disposed; the sender's
                    // result is returned as is, so this case never falls through.
                    using (CTe.RecepcaoEvento recepcaoEvento = new CTe.RecepcaoEvento(this.Conexao))
                    {
                        return recepcaoEvento.EnviarCancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissorDocumento, pDiferenciadorNumero, pSerie,
                         pNumero, pCodigoUsuario, pJustificativa);
                    }
                case TipoDocumento.NFe:
                    using (DrateVio.Virtual.BLL.NotaFiscalSaida NotaFiscalSaida = new DrateVio.Virtual.BLL.NotaFiscalSaida(this.Conexao))
                    {
                        // Unlike the CT-e check, the NF-e check also receives the issuer
                        // CNPJ/CPF/code.
                        string mensagemIntegridade = NotaFiscalSaida.NotaFiscalSaidaIntegridadeCancelarDeletarAlterar("C", pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissorDocumento,
                            pDiferenciadorNumero, pSerie, pNumero, pCodigoUsuario);
                        if (!string.IsNullOrEmpty(mensagemIntegridade))
                        {
                            return new RetornoDrateVioVirtual2Simples(false, "Processo Abortado! " + mensagemIntegridade);
                        }
                    }
                    using (NFe.RecepcaoEvento recepcaoEvento = new NFe.RecepcaoEvento(this.Conexao, chaveAcessoWebService))
                    {
                        return recepcaoEvento.EnviarCancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissorDocumento, pDiferenciadorNumero, pSerie, pNumero,
                        pCodigoUsuario, pJustificativa);
                    }
                case TipoDocumento.MDFe:
                    // MDF-e has no integrity check here; the cancellation is sent directly.
                    using (MDFe.RecepcaoEvento recepcaoEvento = new MDFe.RecepcaoEvento(this.Conexao))
                    {
                        return recepcaoEvento.EnviarCancelamento(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissorDocumento, pDiferenciadorNumero, pSerie, pNumero,
                        pCodigoUsuario, pJustificativa);
                    }
                // Reached for any type other than CT-e, NF-e and MDF-e; no database or network
                // work is done.
                default:
                    return new RetornoDrateVioVirtual2Simples(false, "Cancelamento não Homologado para o tipo de documento " + tipoDocumento.DescriptionOf() + ".");
            }
        }

    }
}
