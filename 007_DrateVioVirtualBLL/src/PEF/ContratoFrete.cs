using System.Collections.Generic;
using System.Linq;
using DrateVio.Virtual.OpenAccess;
using Enums = DrateVio.Virtual.Types.Enums;
using PEFEnums = DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.BLL.PEF
{
    /// <summary>The freight contracts paid electronically (PEF) and what their administrators' integrations need of them.</summary>
    public class ContratoFrete : BaseBLL
    {
        #region Construtores
        private ContratoFrete(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Situacao
        /// <summary>The situations a caller names as the operation it loads a contract for (CarregarDadosGenericos's pOperacao).</summary>
        public static class Situacao
        {
            public const int DestravarManual = 0;
        }
        #endregion

        #region Métodos estáticos
        /// <summary>The administrator's web service address for the operation in the environment; null when none is set.</summary>
        public static string PegaUrlWebService(PelvivioConnection pConexao, PEFEnums.Adiministradora pAdministradora, Enums.Ambiente pAmbiente, PEFEnums.Operacao pOperacao)
        {
            return new AdministradoraPEF_URLWebService(pConexao).PegaUrlWebService(pAdministradora, pAmbiente, pOperacao);
        }

        /// <summary>The contract's state in the system for the trip state the administrator reports (see AdministradoraPEF_Situacao).</summary>
        public static PEFEnums.CodigoSituacaoDrateVio ObterSituacaoInterna(PelvivioConnection pConexao, string pSituacaoAdministradora, PEFEnums.Adiministradora pAdministradora, string pVersao)
        {
            return (PEFEnums.CodigoSituacaoDrateVio)new AdministradoraPEF_Situacao(pConexao).ObterSituacaoInterna("ContratoFrete", pSituacaoAdministradora, pAdministradora, pVersao);
        }
        /// <summary>
        /// The contract pSequenciaPEF of the company as every administrator's integration sends it:
        /// its record (pagamentoeletronicofrete, found through DAL.PagamentoEletronicoFrete), its
        /// parties' records (a party the contract does not name stays null; a trailer owner, payer or
        /// payee of the advance it does not name is an empty participant), its options, origin and
        /// destination, documents with their invoices, manifests, freight items, instalments and
        /// payments (pagamentoeletronicofrete_informacoespagto; one it does not describe is empty);
        /// null when the company has no such contract. pOperacao, the operation the caller loads it
        /// for, changes nothing in what is loaded.
        /// </summary>
        public static Types.PEF.PEF CarregarDadosGenericos(PelvivioConnection pConexao, int pGrupo, int pEmpresa, long pSequenciaPEF, int pOperacao = 0)
        {
            if (new DAL.PagamentoEletronicoFrete(pConexao).Select(pGrupo, pEmpresa, pSequenciaPEF).Sequencia == 0)
                return null;
            using (var lContrato = new ContratoFrete(pConexao))
                return lContrato.Carregar(pGrupo, pEmpresa, pSequenciaPEF);
        }

        /// <summary>The contracts of the company that the user issued and that wait to be sent to their administrator.</summary>
        public static List<long> CarregarTransmissoesPendentes(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pCodigoUsuario)
        {
            return CarregarPendentes(pConexao, "transmissaopendente", pGrupo, pEmpresa, pCodigoUsuario);
        }

        /// <summary>The contracts of the company that the user issued and whose rectification waits to be sent.</summary>
        public static List<long> CarregarRetificacoesPendentes(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pCodigoUsuario)
        {
            return CarregarPendentes(pConexao, "retificacaopendente", pGrupo, pEmpresa, pCodigoUsuario);
        }

        /// <summary>
        /// Checks an administrator's answer for the contract: every error message it holds is stored as
        /// a return of the contract (pagamentoeletronicofrete_retorno) for the step pTipoProcessamento,
        /// and the call fails with the answer's full message when there is any. MensagemCompleta is
        /// filled from the messages when the answer has none.
        /// </summary>
        public static void ValidarRetornoAdministradora(Types.PEF.RetornoWSAdministradora pRetorno, PelvivioConnection pConexao, PEFEnums.TipoProcessamento pTipoProcessamento, int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            if (string.IsNullOrEmpty(pRetorno.MensagemCompleta))
                pRetorno.MensagemCompleta = string.Join(" ", pRetorno.Mensagens.Select(m => m.Descricao));
            List<Types.PEF.MensagemRetorno> lErros = pRetorno.Mensagens.Where(m => TiposErro.Contains(m.Tipo)).ToList();
            foreach (Types.PEF.MensagemRetorno lErro in lErros)
                PagamentoEletronicoFrete_Retorno.Gravar(pConexao, pGrupo, pEmpresa, pSequenciaPEF, pTipoProcessamento,
                    string.IsNullOrEmpty(lErro.CodigoErroAdministradora) ? lErro.Descricao : lErro.CodigoErroAdministradora + " - " + lErro.Descricao);
            if (lErros.Count > 0)
                throw new System.Exception(pRetorno.MensagemCompleta);
        }

        /// <summary>
        /// Applies an administrator's answer to the contract pArgumentos names: with pValidar it is
        /// first checked (ValidarRetornoAdministradora); then the trip id, CIOT (ours and the administrator's own code) and protocols that the
        /// answer brings are written on the contract (what it leaves empty stays as it was): its NumeroProtocolo is the protocol of the
        /// step pTipoProcessamento, a cancellation's (or interruption's), a closing's or else the opening's.
        /// </summary>
        public static void ProcessarRetornoAdministradora(PelvivioConnection pConexao, Types.PEF.ArgumentContainter pArgumentos, PEFEnums.TipoProcessamento pTipoProcessamento, Types.PEF.RetornoWSAdministradora pRetorno, bool pValidar = true)
        {
            if (pValidar)
                ValidarRetornoAdministradora(pRetorno, pConexao, pTipoProcessamento, pArgumentos.Grupo, pArgumentos.Empresa, pArgumentos.SequenciaPEF);
            System.Func<string, object> lValor = v => string.IsNullOrEmpty(v) ? null : v;
            bool lCancelamento = EtapasCancelamento.Contains(pTipoProcessamento), lEncerramento = EtapasEncerramento.Contains(pTipoProcessamento);
            using (var lContrato = new ContratoFrete(pConexao))
                lContrato.Executar(
                    @"update pagamentoeletronicofrete set idviagemadministradora = coalesce(@idviagem, idviagemadministradora), numerociot = coalesce(@ciot, numerociot),
                             numerociotadministradorapef = coalesce(@ciotadministradora, numerociotadministradorapef),
                             numeroprotocoloabertura = coalesce(@abertura, numeroprotocoloabertura), numeroprotocolocancelamento = coalesce(@cancelamento, numeroprotocolocancelamento),
                             numeroprotocoloencerramento = coalesce(@encerramento, numeroprotocoloencerramento), motivocancelamento = coalesce(@motivo, motivocancelamento)
                       where grupo = @grupo and empresa = @empresa and sequencia = @sequencia",
                    Parametro("idviagem", lValor(pRetorno.IdViagemAdministradora)), Parametro("ciot", lValor(pRetorno.NumeroCIOT)), Parametro("ciotadministradora", lValor(pRetorno.NumeroCIOTAdministradoraPef)),
                    Parametro("abertura", lCancelamento || lEncerramento ? null : lValor(pRetorno.NumeroProtocolo)),
                    Parametro("cancelamento", lValor(pRetorno.NumeroProtocoloCancelamento) ?? (lCancelamento ? lValor(pRetorno.NumeroProtocolo) : null)),
                    Parametro("encerramento", lValor(pRetorno.NumeroProtocoloEncerramento) ?? (lEncerramento ? lValor(pRetorno.NumeroProtocolo) : null)), Parametro("motivo", lValor(pArgumentos.MotivoCancelamento)),
                    Parametro("grupo", pArgumentos.Grupo), Parametro("empresa", pArgumentos.Empresa), Parametro("sequencia", pArgumentos.SequenciaPEF));
        }

        /// <summary>The kinds of administrator message that make an answer a failure.</summary>
        private static readonly PEFEnums.TipoMensagemRetorno[] TiposErro =
        {
            PEFEnums.TipoMensagemRetorno.Erro, PEFEnums.TipoMensagemRetorno.ErroAdministradora, PEFEnums.TipoMensagemRetorno.ErroProcessamento,
            PEFEnums.TipoMensagemRetorno.ErroSemRetorno, PEFEnums.TipoMensagemRetorno.Excecao, PEFEnums.TipoMensagemRetorno.Falha,
            PEFEnums.TipoMensagemRetorno.Rejeitado, PEFEnums.TipoMensagemRetorno.Reprovado
        };

        /// <summary>The steps that cancel (or interrupt) a contract and those that close it, whose answer's NumeroProtocolo is that step's protocol.</summary>
        private static readonly PEFEnums.TipoProcessamento[] EtapasCancelamento =
        {
            PEFEnums.TipoProcessamento.CancelarViagem, PEFEnums.TipoProcessamento.InterromperViagem, PEFEnums.TipoProcessamento.CANCELAMENTO, PEFEnums.TipoProcessamento.CancelarOperacaoTransporte
        };
        private static readonly PEFEnums.TipoProcessamento[] EtapasEncerramento =
        {
            PEFEnums.TipoProcessamento.FinalizarFrete, PEFEnums.TipoProcessamento.EncerrarViagem, PEFEnums.TipoProcessamento.ENCERRAMENTO,
            PEFEnums.TipoProcessamento.ENCERRARCIOT, PEFEnums.TipoProcessamento.EncerrarOperacaoTransporte
        };
        #endregion

        #region Métodos Privados
        private Types.PEF.PEF Carregar(int pGrupo, int pEmpresa, long pSequenciaPEF)
        {
            var lChave = new[] { Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF) };
            Types.PEF.PEF lPef = this.ConsultarUm<Types.PEF.PEF>(
                @"select grupo, empresa, sequencia as sequenciapef, filial, unidade, administradora, coalesce(integracao, 0) as integracao, coalesce(agregado, false) as agregado,
                         coalesce(ixlanor, 0) as ixlanor, idviagemadministradora, numerociot, numerociotadministradorapef, dtvencimentociot, cnpjfilialmatriz, cnpjfilialcontratante,
                         placaveiculo, placacarreta1, placacarreta2, placacarreta3, categoriaveiculo, tipocarga, dtprevisaosaida, dtprevisaochegada,
                         coalesce(pesototalcarga, 0) as pesototalcarga, coalesce(freteretorno, 0) as freteretorno, coalesce(valortotalfrete, 0) as valortotalfrete,
                         coalesce(valortotalinss, 0) as valortotalinss, coalesce(valortotalirrf, 0) as valortotalirrf, coalesce(valortotalsestsenat, 0) as valortotalsestsenat,
                         coalesce(valortotalpedagio, 0) as valortotalpedagio, coalesce(valortotaltarifasaque, 0) as valortotaltarifasaque,
                         coalesce(valortotaltarifatransferencia, 0) as valortotaltarifatransferencia, coalesce(qtdtransacaotarifasaque, 0) as qtdtransacaotarifasaque,
                         coalesce(qtdtransacaotarifatransferencia, 0) as qtdtransacaotarifatransferencia, numerocartao_contratado, numerocartao_motorista,
                         bloquearnaoequiparado, cargadestinacaocomercial, veiculoaltodesempenho, efreteemissaogratuita, enviarcomposicaoadministradora,
                         cepretorno, distanciaretorno, extensaotrajeto, tipoembalagemefrete, numerocartaovalepedagio
                    from pagamentoeletronicofrete where grupo = @grupo and empresa = @empresa and sequencia = @sequencia", lChave);

            Dictionary<string, string> lPartes = this.Consultar<Parte>(
                @"select p.papel, p.codigo from pagamentoeletronicofrete f,
                         lateral (values ('contratado', f.contratado), ('contratante', f.contratante), ('motorista', f.motorista),
                                         ('proprietarioveiculo', f.proprietarioveiculo), ('remetente', f.remetente), ('destinatario', f.destinatario),
                                         ('contratadoresponsavel', f.contratadoresponsavel), ('proprietariocarreta1', f.proprietariocarreta1),
                                         ('proprietariocarreta2', f.proprietariocarreta2), ('proprietariocarreta3', f.proprietariocarreta3),
                                         ('pagadorfrete', f.pagadorfrete), ('favorecidoadiantamento', f.favorecidoadiantamento)) p(papel, codigo)
                   where f.grupo = @grupo and f.empresa = @empresa and f.sequencia = @sequencia and p.codigo is not null",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF)).ToDictionary(p => p.Papel, p => p.Codigo);
            var lCadastro = new Cadastro(this.Conexao);
            System.Func<string, Types.Cadastro> lParte = pPapel => lPartes.ContainsKey(pPapel) ? lCadastro.Select(lPartes[pPapel]) : null;
            lPef.Contratado = lParte("contratado");
            lPef.Contratante = lParte("contratante");
            lPef.Motorista = lParte("motorista");
            lPef.ProprietarioVeiculo = lParte("proprietarioveiculo");
            lPef.Remetente = lParte("remetente");
            lPef.Destinatario = lParte("destinatario");
            lPef.ContratadoResponsavel = lParte("contratadoresponsavel");
            // The administrators read a participant's Codigo to know whether there is one: one the contract does not name is an empty participant.
            System.Func<string, Types.PEF.ParticipantePEF> lParticipante = pPapel => lPartes.ContainsKey(pPapel)
                ? this.ConsultarUm<Types.PEF.ParticipantePEF>("select * from cadastro where codigo = @codigo", Parametro("codigo", lPartes[pPapel])) : new Types.PEF.ParticipantePEF();
            lPef.ProprietarioCarreta1 = lParticipante("proprietariocarreta1");
            lPef.ProprietarioCarreta2 = lParticipante("proprietariocarreta2");
            lPef.ProprietarioCarreta3 = lParticipante("proprietariocarreta3");
            lPef.PagadorFrete = lParticipante("pagadorfrete");
            lPef.FavorecidoAdiantamento = lParticipante("favorecidoadiantamento");

            System.Func<string, Types.EnderecoGenerico> lEndereco = pPonta => this.ConsultarUm<Types.EnderecoGenerico>(
                "select cep" + pPonta + " as cep, cidade" + pPonta + " as cidade, codigoibgecidade" + pPonta + " as codigoibgecidade, uf" + pPonta
                + " as uf from pagamentoeletronicofrete where grupo = @grupo and empresa = @empresa and sequencia = @sequencia",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF));
            lPef.EnderecoOrigem = lEndereco("origem");
            lPef.EnderecoDestino = lEndereco("destino");

            List<DocumentoPEF> lDocumentos = this.Consultar<DocumentoPEF>(
                "select * from pagamentoeletronicofrete_documento where grupo = @grupo and empresa = @empresa and sequencia = @sequencia order by iddocumento",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF));
            List<NotaFiscalPEF> lNotas = this.Consultar<NotaFiscalPEF>(
                "select * from pagamentoeletronicofrete_notafiscal where grupo = @grupo and empresa = @empresa and sequencia = @sequencia order by iddocumento, idnotafiscal",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF));
            foreach (DocumentoPEF lDocumento in lDocumentos)
                lDocumento.NotasFiscais = lNotas.Where(n => n.IdDocumento == lDocumento.IdDocumento).ToList<Types.PEF.NotaFiscal>();
            lPef.Documentos = lDocumentos.ToList<Types.PEF.Documento>();

            lPef.Manifestos = this.Consultar<Types.DUV>(
                "select * from pagamentoeletronicofrete_manifesto where grupo = @grupo and empresa = @empresa and sequencia = @sequencia order by filial, unidade, diferenciadornumero, serie, numerosequencia",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF));
            lPef.FreteItem = this.Consultar<Types.PEF.FreteItem>(
                "select tipo, valor from pagamentoeletronicofrete_freteitem where grupo = @grupo and empresa = @empresa and sequencia = @sequencia order by iditem",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF));

            lPef.Parcelas = this.Consultar<Types.PEF.Parcela>(
                "select * from pagamentoeletronicofrete_parcela where grupo = @grupo and empresa = @empresa and sequencia = @sequencia order by idparcelapef",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF));

            // The administrators read these without a check: a payment the contract does not describe is an empty one.
            List<InformacoesPagto> lPagamentos = this.Consultar<InformacoesPagto>(
                "select * from pagamentoeletronicofrete_informacoespagto where grupo = @grupo and empresa = @empresa and sequencia = @sequencia",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("sequencia", pSequenciaPEF));
            System.Func<string, int, Types.PEF.InformacoesPagtoParcela> lPagamento = (pDestino, pParcela) =>
                lPagamentos.FirstOrDefault(i => i.Destino == pDestino && i.IdParcelaPEF == pParcela) ?? new Types.PEF.InformacoesPagtoParcela();
            lPef.InformacoesContratado = lPagamento("contratado", 0);
            lPef.InformacoesSaldoFrete = lPagamento("saldo", 0);
            lPef.InformacoesAdiantamentoFrete = lPagamento("adiantamento", 0);
            foreach (Types.PEF.Parcela lParcela in lPef.Parcelas)
                lParcela.InformacoesPagto = lPagamento("parcela", lParcela.IDParcelaPEF);
            return lPef;
        }

        private static List<long> CarregarPendentes(PelvivioConnection pConexao, string pPendencia, int pGrupo, int pEmpresa, int pCodigoUsuario)
        {
            using (var lContrato = new ContratoFrete(pConexao))
                return lContrato.Consultar<long>(
                    "select sequencia from pagamentoeletronicofrete where grupo = @grupo and empresa = @empresa and usuarioemissor = @usuario and coalesce("
                    + pPendencia + ", false) order by sequencia",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("usuario", pCodigoUsuario));
        }

        /// <summary>A document of the contract with its number among them (its invoices are found by it).</summary>
        private class DocumentoPEF : Types.PEF.Documento
        {
            public int IdDocumento { get; set; }
        }

        /// <summary>An invoice of a document of the contract.</summary>
        private class NotaFiscalPEF : Types.PEF.NotaFiscal
        {
            public int IdDocumento { get; set; }
        }

        /// <summary>A payment of the contract (Destino) or of its instalment IdParcelaPEF (Destino "parcela").</summary>
        private class InformacoesPagto : Types.PEF.InformacoesPagtoParcela
        {
            public string Destino { get; set; }
            public int IdParcelaPEF { get; set; }
        }

        private class Parte
        {
            public string Papel { get; set; }
            public string Codigo { get; set; }
        }
        #endregion
    }
}
