/*
 * Fills one settings object for sending an electronic document: the issuing state and its IBGE
 * code, layout version, web service URL, schema folder, certificate serial, proxy, contingency
 * flags and issuing environment. There are three public ways to load it: by batch (group, company,
 * UF, type, batch number), by a single document or event, or by branch (optionally through an
 * access key). Each path reads state parameters first, then company and unit settings, and only
 * then picks the URL, because the URL choice depends on Contingencia, ModalidadeContingencia and
 * AmbienteEmissao set by those earlier steps. Every query goes through the one connection given to
 * the constructor. The static CriarConfiguracaoPadrao factories choose the document type and
 * service before calling a loader.
 */
namespace DrateVio.Virtual.Services.DrateVioVirtual2
{
    using System;
    using System.IO;
    using Types;
    using BLL;
    using DAL;
    using OpenAccess;

    /// <summary>
    /// Inherits the stored values for environment, URL, version, certificate serial and proxy from
    /// ConfiguracaoIntegracao and also exposes them through the IConfiguracao interface. One
    /// instance is meant to be filled by one Carregar call; the loaders overwrite members but do
    /// not clear ones a previous load set, such as UFTransmissao or ServicoVirtualContigencia.
    /// </summary>
    public class Configuracao : ConfiguracaoIntegracao, Types.DrateVioVirtual2.IConfiguracao
    {
        /// <summary>
        /// Connection handed to every BLL lookup and to WriteLineLog; it is set once in the
        /// constructor and never replaced.
        /// </summary>
        private PelvivioConnection conexao;
        /// <summary>
        /// Becomes true only as the last statement of a load, so any exception thrown on the way
        /// leaves it false even though some properties may already hold new values.
        /// </summary>
        private bool carregado;

        public Configuracao(PelvivioConnection pConexao)
        {
            this.conexao = pConexao;
        }

        /// <summary>
        /// Read-only view of the carregado flag; callers can use it to tell whether a load ran to
        /// its end.
        /// </summary>
        public bool Carregado
        {
            get { return this.carregado; }
        }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        public int Filial { get; set; }

        public int Unidade { get; set; }

        public int CodigoIBGEEstado { get; set; }

        /// <summary>
        /// Set only by the batch loader when the document type is DesacordoPrestacaoServico; it
        /// then holds the IBGE code read from the first two characters of the access key.
        /// </summary>
        public int CodigoIBGEEstadoTransmissao { get; set; }

        public string UF { get; set; }

        /// <summary>
        /// Filled in the same DesacordoPrestacaoServico case, and in that case the state
        /// parameters, layout version and batch compression setting are read for this UF and not
        /// for UF.
        /// </summary>
        public string UFTransmissao { get; set; }

        /// <summary>
        /// Comes from Estado_ParametroDocumentoEletronico.VersaoLayout for the type and state, a
        /// separate lookup from Versao, which is taken from the parameter row.
        /// </summary>
        public string VersaoProjeto { get; set; }

        public Types.Enums.ServicoDocumentoEletronico ServicoDocumentoEletronico { get; set; }

        /// <summary>
        /// Built as the application directory joined with "DrateVioVirtual2", the document code
        /// from DocumentoLote.SiglaDocumento, and "Schema"; for a code X this is
        /// &lt;app&gt;/DrateVioVirtual2/X/Schema.
        /// </summary>
        public string DiretorioSchema { get; set; }

        #region IConfiguracaoDocumentoEletronico Members

        /// <summary>
        /// After a load this holds the resolved type: for an event, the type of the original
        /// document, not EventoDocumentoEletronico.
        /// </summary>
        public Types.Enums.TipoDocumento TipoDocumento { get; set; }

        /// <summary>
        /// Taken from the unit parameters with GetValueOrDefault, so a null column gives 0; the
        /// fixed-value branch for ManifestacaoDestinatario and DesacordoPrestacaoServico leaves it
        /// untouched.
        /// </summary>
        public int DiferenciadorNumeroPadrao { get; set; }

        /// <summary>
        /// Read from the branch (Filial) row; the batch and document loaders always set it, but the
        /// branch loader skips it when an access key is passed.
        /// </summary>
        public string CnpjEmissor { get; set; }

        /// <summary>
        /// True only when a proxy object exists, its address is not blank and its port is above 0;
        /// an address with port 0 gives false.
        /// </summary>
        public bool PossuiConfiguracaoProxy
        {
            get { return this.Proxy != null && !string.IsNullOrWhiteSpace(this.Proxy.Endereco) && this.Proxy.Porta > 0; }
        }

        /// <summary>
        /// Fixed at 2 for every instance, whatever was loaded.
        /// </summary>
        public int NumeroTentativasTransmissao
        {
            get { return 2; }
        }

        /// <summary>
        /// Set to true when the request concerns an event, either by type in the batch loader or in
        /// the EventoDocumentoEletronico case of CarregarPorDocumento; nothing here sets it back to
        /// false.
        /// </summary>
        public bool RegistroEvento { get; set; }

        /// <summary>
        /// URL selection checks this for the value 1, together with ModalidadeContingencia equal to
        /// 2, before looking up a virtual contingency service.
        /// </summary>
        public int Contingencia { get; set; }

        /// <summary>
        /// Nullable: the IxlaNor unit loader can leave null here, while the Dratevio loader stores
        /// 0 instead; a null compares unequal to 2, so both lead away from the contingency service
        /// lookup.
        /// </summary>
        public int? ModalidadeContingencia { get; set; }

        /// <summary>
        /// Filled by CarregarEstadoConfiguracao from the state configuration row, or 2 when the
        /// state has no row.
        /// </summary>
        public int compactararquivolotenfe { get; set; }

        /// <summary>
        /// Holds the contingency service code when one was selected: from the service row in the
        /// batch loader, or the code passed in to the branch loader.
        /// </summary>
        public string ServicoVirtualContigencia { get; set; }

        /// <summary>
        /// Chooses the source table for the certificate and proxy: IxlaNor when the flag is set,
        /// otherwise Dratevio. Both paths set the same two members.
        /// </summary>
        private void CarregarConfiguracaoEmpresa(int pGrupo, int pEmpresa, bool pIxlaNor = false)
        {
            if (pIxlaNor)
            {
                this.CarregarConfiguracaoEmpresaIxlaNor(pGrupo, pEmpresa);
            }
            else
            {
                this.CarregarConfiguracaoEmpresaDratevio(pGrupo, pEmpresa);
            }
        }

        /// <summary>
        /// Reads only the certificate serial and the four proxy columns for the group and company,
        /// and throws when no row exists.
        /// </summary>
        private void CarregarConfiguracaoEmpresaIxlaNor(int pGrupo, int pEmpresa)
        {
            var empresaConfiguracao = new BLL.IxlaNor.Empresa_Configuracao(this.conexao)
                .AddColumn(Types.IxlaNor.Enums.Columns.Empresa_Configuracao.NumeroSerialCertificadoDigital)
                .AddColumn(Types.IxlaNor.Enums.Columns.Empresa_Configuracao.EnderecoServidorProxy)
                .AddColumn(Types.IxlaNor.Enums.Columns.Empresa_Configuracao.PortaServidorProxy)
                .AddColumn(Types.IxlaNor.Enums.Columns.Empresa_Configuracao.UsuarioServidorProxy)
                .AddColumn(Types.IxlaNor.Enums.Columns.Empresa_Configuracao.SenhaServidorProxy)
                .Select(pGrupo, pEmpresa);

            if (!empresaConfiguracao.HasRow)
                throw new Exception("Não foi possível localizar as configurações da empresa " + pEmpresa + " no IxlaNor.");

            // The serial is copied even when it is empty; only the proxy is conditional.
            this.SerialCertificadoDigital = empresaConfiguracao.NumeroSerialCertificadoDigital;
            // A proxy is built only when the address is not blank and the port is present;
            // otherwise Proxy keeps whatever it held, which PossuiConfiguracaoProxy then judges.
            if (empresaConfiguracao.EnderecoServidorProxy.IsNotNullOrWhiteSpace() && empresaConfiguracao.PortaServidorProxy.HasValue)
                this.Proxy = new Util.Structs.ProxySettings(
                    empresaConfiguracao.EnderecoServidorProxy,
                    empresaConfiguracao.PortaServidorProxy.Value,
                    empresaConfiguracao.UsuarioServidorProxy,
                    empresaConfiguracao.SenhaServidorProxy
                );
        }

        /// <summary>
        /// Same steps as the IxlaNor variant but against the Dratevio Empresa_Configuracao table,
        /// with a message naming Dratevio when the row is missing.
        /// </summary>
        private void CarregarConfiguracaoEmpresaDratevio(int pGrupo, int pEmpresa)
        {
            var empresaConfiguracao = new BLL.Empresa_Configuracao(this.conexao)
                .AddColumn(Types.Enums.Columns.Empresa_Configuracao.NumeroSerialCertificadoDigital)
                .AddColumn(Types.Enums.Columns.Empresa_Configuracao.EnderecoServidorProxy)
                .AddColumn(Types.Enums.Columns.Empresa_Configuracao.PortaServidorProxy)
                .AddColumn(Types.Enums.Columns.Empresa_Configuracao.UsuarioServidorProxy)
                .AddColumn(Types.Enums.Columns.Empresa_Configuracao.SenhaServidorProxy)
                .Select(pGrupo, pEmpresa);

            if (!empresaConfiguracao.HasRow)
                throw new Exception("Não foi possível localizar as configurações da empresa " + pEmpresa + " no Dratevio.");

            this.SerialCertificadoDigital = empresaConfiguracao.NumeroSerialCertificadoDigital;
            if (empresaConfiguracao.EnderecoServidorProxy.IsNotNullOrWhiteSpace() && empresaConfiguracao.PortaServidorProxy.HasValue)
                this.Proxy = new Util.Structs.ProxySettings(
                    empresaConfiguracao.EnderecoServidorProxy,
                    empresaConfiguracao.PortaServidorProxy.Value,
                    empresaConfiguracao.UsuarioServidorProxy,
                    empresaConfiguracao.SenhaServidorProxy
                );
        }

        /// <summary>
        /// Dispatches unit-level settings (contingency, number differentiator, fallback
        /// environment) to the IxlaNor or Dratevio tables.
        /// </summary>
        private void CarregarConfiguracaoUnidade(int pGrupo, int pEmpresa, int pFilial, int pUnidade, Types.Enums.TipoDocumento pTipoDocumento, bool pIxlaNor = false)
        {
            if (pIxlaNor)
            {
                this.CarregarConfiguracaoUnidadeIxlaNor(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento);
            }
            else
            {
                this.CarregarConfiguracaoUnidadeDratevio(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento);
            }
        }

        /// <summary>
        /// On the IxlaNor side only ManifestoEletronico has unit parameters; for every other type
        /// nothing is read, so Contingencia, ModalidadeContingencia and DiferenciadorNumeroPadrao
        /// keep their earlier values.
        /// </summary>
        private void CarregarConfiguracaoUnidadeIxlaNor(int pGrupo, int pEmpresa, int pFilial, int pUnidade, Types.Enums.TipoDocumento pTipoDocumento)
        {
            switch (pTipoDocumento)
            {
                case Types.Enums.TipoDocumento.ManifestoEletronico:
                    this.CarregarConfiguracaoManifestoEletronico(pGrupo, pEmpresa, pFilial, pUnidade, pTipoDocumento);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Loads contingency and number settings from the IxlaNor manifest parameter table for the
        /// given unit; the type argument is not used in the query.
        /// </summary>
        private void CarregarConfiguracaoManifestoEletronico(int pGrupo, int pEmpresa, int pFilial, int pUnidade, Types.Enums.TipoDocumento pTipoDocumento)
        {
            var unidadeConfiguracao = new BLL.IxlaNor.ManifestoEletronico_Parametro(this.conexao)
                .AddColumn(Types.IxlaNor.Enums.Columns.ManifestoEletronico_Parametro.ContingenciaDocumentoEletronico)
                .AddColumn(Types.IxlaNor.Enums.Columns.ManifestoEletronico_Parametro.ModalidadeContingencia)
                .AddColumn(Types.IxlaNor.Enums.Columns.ManifestoEletronico_Parametro.DiferenciadorNumeroPadrao)
                .AddColumn(Types.IxlaNor.Enums.Columns.ManifestoEletronico_Parametro.EmitirDocumentoEletronico)
                .Select(pGrupo, pEmpresa, pFilial, pUnidade);

            if (!unidadeConfiguracao.HasRow)
                throw new Exception("Não foi possível localizar os parâmetros de manifesto eletrônico para a unidade " + pUnidade + ".");

            // The modality is copied as the nullable it is read as, unlike the Dratevio loader.
            this.Contingencia = unidadeConfiguracao.ContingenciaDocumentoEletronico;
            this.ModalidadeContingencia = unidadeConfiguracao.ModalidadeContingencia;
            this.DiferenciadorNumeroPadrao = unidadeConfiguracao.DiferenciadorNumeroPadrao.GetValueOrDefault();

            // The environment from the parameter row is used only as a fallback: when the caller
            // already set AmbienteEmissao from the batch or document, it is not 0 and stays as it
            // is. Here EmitirDocumentoEletronico equal to the number 1 gives Producao, any other
            // value Homologacao.
            if (this.AmbienteEmissao == 0)
                this.AmbienteEmissao = unidadeConfiguracao.EmitirDocumentoEletronico == 1 ? Types.Enums.Ambiente.Producao : Types.Enums.Ambiente.Homologacao;
        }

        /// <summary>
        /// For the Dratevio tables the unit parameters are keyed by unit and document type.
        /// </summary>
        private void CarregarConfiguracaoUnidadeDratevio(int pGrupo, int pEmpresa, int pFilial, int pUnidade, Types.Enums.TipoDocumento pTipoDocumento)
        {
            // These two types get fixed values and return before any query: Contingencia 2 and
            // modality 0, so the later check for Contingencia 1 and modality 2 can never choose a
            // contingency service for them, and the fallback environment below is not applied.
            switch (pTipoDocumento)
            {
                case Types.Enums.TipoDocumento.ManifestacaoDestinatario:
                case Types.Enums.TipoDocumento.DesacordoPrestacaoServico:
                    this.Contingencia = 2;
                    this.ModalidadeContingencia = 0;
                    return;
            }

            var unidadeConfiguracao = new BLL.Unidade_Parametro(this.conexao)
                .AddColumn(Types.Enums.Columns.Unidade_Parametro.ContingenciaDocumentoEletronico)
                .AddColumn(Types.Enums.Columns.Unidade_Parametro.ModalidadeContingenciaProducao)
                .AddColumn(Types.Enums.Columns.Unidade_Parametro.DiferenciadorNumeroPadrao)
                .AddColumn(Types.Enums.Columns.Unidade_Parametro.EmitirDocumentoEletronico)
                .Select(pGrupo, pEmpresa, pFilial, pUnidade, (int)pTipoDocumento);

            // A missing parameter row for the unit and type stops the load with an exception
            // naming the unit.
            if (!unidadeConfiguracao.HasRow)
                throw new Exception("Não foi possível localizar os parâmetros da unidade " + pUnidade + ".");

            this.Contingencia = unidadeConfiguracao.ContingenciaDocumentoEletronico;
            // The modality is stored as 0 when the column is null, so later checks against 2 see a
            // number and not null. The IxlaNor branch keeps the null as it is.
            this.ModalidadeContingencia = unidadeConfiguracao.ModalidadeContingencia ?? 0;
            this.DiferenciadorNumeroPadrao = unidadeConfiguracao.DiferenciadorNumeroPadrao.GetValueOrDefault();

            // Same fallback as the IxlaNor loader, but this column is compared to the string "1".
            if (this.AmbienteEmissao == 0)
                this.AmbienteEmissao = unidadeConfiguracao.EmitirDocumentoEletronico == "1" ? Types.Enums.Ambiente.Producao : Types.Enums.Ambiente.Homologacao;
        }

        /// <summary>
        /// Reads the batch compression setting for a state; the batch loader passes the
        /// transmission UF for DesacordoPrestacaoServico and the issuer UF otherwise.
        /// </summary>
        private void CarregarEstadoConfiguracao(string pPais, string pSigla)
        {
            var estadoConfiguracao = new BLL.Estado_Configuracao(this.conexao)
                .AddColumn(Types.Enums.Columns.Estado_Configuracao.CompactararquivoloteNFe)
                .Select(pPais, pSigla);

            // With no configuration row the value 2 is used instead of failing the load.
            if (!estadoConfiguracao.HasRow)
            {
                this.compactararquivolotenfe = 2;
            }
            else
            {
                this.compactararquivolotenfe = estadoConfiguracao.CompacTarArquivoLoteNFe;
            }
        }

        /// <summary>
        /// Loads settings for a stored batch. Steps run in this order: resolve the real document
        /// type, read the state and its parameters, read company settings, read the batch row for
        /// branch, unit and environment, read unit settings, then choose the URL, build the schema
        /// folder, check the host, and read the branch CNPJ.
        /// </summary>
        public void Carregar(int pGrupo, int pEmpresa, string pUF, Types.Enums.TipoDocumento pTipoDocumento, long pNumeroLote, Types.Enums.ServicoDocumentoEletronico pServicoDocumentoEletronico, bool pIxlanor = false)
        {
            var tipoDocumento = pTipoDocumento;
            // For an event batch the type is swapped for the original document's type, which is
            // then used for the state parameters, the schema folder and the unit settings.
            if (tipoDocumento == Types.Enums.TipoDocumento.EventoDocumentoEletronico)
            {
                this.RegistroEvento = true;
                tipoDocumento = BLL.DocumentoEletronicoEventoRegistrado.TipoDocumentoOriginal(this.conexao, pGrupo, pEmpresa, pUF, pNumeroLote);
            }

            // The state is looked up under country "BRA"; a missing or zero IBGE code stops the
            // load.
            var estado = BLL.Estado.Select(this.conexao, "BRA", pUF);
            if (!estado.CodigoIBGE.HasValue || estado.CodigoIBGE == 0)
                throw new Exception(string.Format("Código do IBGE da Estado {0} não informado.", pUF));

            // The schema folder code is derived from the resolved type, not from the event type.
            var vDiretorioEmissao = BLL.DocumentoEletronicoLote.SiglaDocumento(tipoDocumento);

            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.CodigoIBGEEstado = estado.CodigoIBGE.Value;
            this.UF = estado.Sigla;
            this.ServicoDocumentoEletronico = pServicoDocumentoEletronico;
            this.TipoDocumento = tipoDocumento;

            // Declared outside the branch because both branches fill it and the URL choice after
            // the batch read needs its production and homologation URLs.
            Types.Estado_ParametroDocumentoEletronico parametroEstado = null;

            // A service disagreement is sent to the state encoded in the disagreed document's
            // access key, which may differ from the batch UF.
            if (tipoDocumento == Types.Enums.TipoDocumento.DesacordoPrestacaoServico)
            {
                // The registered event for this batch supplies the sequence of the disagreement
                // record.
                var eventoRegistrado = new BLL.DocumentoEletronicoEventoRegistrado(conexao).SelectByLote(pGrupo, pEmpresa, pUF, pNumeroLote);
                if (!eventoRegistrado.HasRow)
                    throw new Exception("Evento registrado não encontrado.");

                // NumeroSequenciaDocumento.Value requires the event to carry a sequence; the
                // disagreement row itself must exist or the load stops.
                var desacordoPrestacaoServico = new BLL.desaCordoPrestacaoServico(this.conexao).Select(eventoRegistrado.NumeroSequenciaDocumento.Value);
                if (!desacordoPrestacaoServico.HasRow)
                    throw new Exception(string.Format("Desacordo de sequência {0} não encontrado.", eventoRegistrado.NumeroSequenciaDocumento.Value));

                // The first two characters of the access key are parsed as the state's IBGE
                // number; a key starting with "41" gives 41, which the next lookup uses as an IBGE
                // code.
                var UF = Convert.ToInt32(desacordoPrestacaoServico.ChaveAcesso.Substring(0, 2));

                var estadoTransmissao = BLL.Estado.Select(this.conexao, UF);
                if (!estadoTransmissao.CodigoIBGE.HasValue || estadoTransmissao.CodigoIBGE == 0)
                    throw new Exception(string.Format("Não encontrado estado de código do IBGE {0}.", UF.ToString()));

                this.UFTransmissao = estadoTransmissao.Sigla;
                this.CodigoIBGEEstadoTransmissao = estadoTransmissao.CodigoIBGE.Value;

                // State parameters, and from them Versao and later the URL, come from the
                // transmission state in this case.
                parametroEstado = BLL.Estado_ParametroDocumentoEletronico.Select(this.conexao, "BRA", this.UFTransmissao, (int)tipoDocumento, (int)pServicoDocumentoEletronico);
                if (!parametroEstado.HasRow)
                    throw new Exception(string.Format("Não foi possível obter a URL do WebService pois os Parâmetros de Documento Eletrônico da UF {0} não estão preenchidos.", this.UFTransmissao));

                this.Versao = parametroEstado.VersaoLayout;
                this.VersaoProjeto = BLL.Estado_ParametroDocumentoEletronico.VersaoLayout(conexao, this.UFTransmissao, tipoDocumento);

                this.CarregarEstadoConfiguracao("BRA", this.UFTransmissao);
            }
            else
            {
                // Every other type uses the parameters of the batch UF.
                parametroEstado = BLL.Estado_ParametroDocumentoEletronico.Select(this.conexao, "BRA", this.UF, (int)tipoDocumento, (int)pServicoDocumentoEletronico);
                if (!parametroEstado.HasRow)
                    throw new Exception(string.Format("Não foi possível obter a URL do WebService pois os Parâmetros de Documento Eletrônico da UF {0} não estão preenchidos.", pUF));

                this.Versao = parametroEstado.VersaoLayout;
                this.VersaoProjeto = BLL.Estado_ParametroDocumentoEletronico.VersaoLayout(conexao, this.UF, tipoDocumento);

                this.CarregarEstadoConfiguracao("BRA", this.UF);
            }

            // Company settings are read before the batch row, so a missing company configuration
            // fails the load before any batch query.
            this.CarregarConfiguracaoEmpresa(pGrupo, pEmpresa, pIxlanor);

            // The batch is selected with the type passed in (which can still be
            // EventoDocumentoEletronico), while this.TipoDocumento already holds the resolved type
            // used later.
            using (var loteDe = new BLL.DocumentoEletronicoLote(this.conexao))
            {
                var lote = loteDe
                    .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.Filial)
                    .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.Unidade)
                    .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.AmbienteEmissao)
                    .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.ServicoVirtualContingencia)
                    .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.DtInc)
                    .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.NumeroSequenciaDocumento)

                .Select(pGrupo, pEmpresa, pUF, (int)pTipoDocumento, pNumeroLote);

                // Branch and unit are known only from the batch row; the unit settings below
                // depend on them.
                this.Filial = lote.Filial;
                this.Unidade = lote.Unidade;
                // The batch environment is set before the unit settings are read, so their
                // fallback applies only when this conversion gives 0.
                this.AmbienteEmissao = lote.AmbienteEmissao.EnumValueOf<Types.Enums.Ambiente>();
                this.CarregarConfiguracaoUnidade(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.TipoDocumento, pIxlanor);

                // URL choice: Contingencia 1 with modality 2 on a CTe or NFe uses the open virtual
                // contingency service; Contingencia 1 with any other modality or type, and any
                // other Contingencia value, uses the state parameter URL for the current
                // environment.
                if (this.Contingencia == 1)
                {
                    if (this.ModalidadeContingencia == 2 && (this.TipoDocumento == Types.Enums.TipoDocumento.ConhecimentoEletronico || this.TipoDocumento == Types.Enums.TipoDocumento.NotaFiscal))
                    {
                        using (var contingenciaDE = new BLL.DocumentoEletronicoContingencia(this.conexao))
                        {
                            // Looks up the open contingency record for the group, company, branch
                            // and type; without one the load is logged and stopped.
                            var docContingenciaMenorData = contingenciaDE
                                .AddColumn(Types.Enums.Columns.DocumentoEletronicoContingencia.dt_inc)
                                .AddColumn(Types.Enums.Columns.DocumentoEletronicoContingencia.ServicoVirtualContingencia)
                                .SelectContingenciaAberta(pGrupo, pEmpresa, this.Filial, (int)this.TipoDocumento);

                            if (docContingenciaMenorData == null)
                            {
                                this.conexao.WriteLineLog("Processo Abortado! Contingência SVC habilitada nos parametros do documento e não foi encontrada configurações em aberto.", OpenAccess.TipoMensagemLog.Erro);
                                throw new Exception("Processo Abortado! Contingência SVC habilitada nos parametros do documento e não foi encontrada configurações em aberto.");
                            }

                            using (var servicoContingenciaServicoDE = new BLL.ServicoVirtualContingencia_Servico(this.conexao))
                            {
                                // The service row is chosen by the code stored on the open
                                // contingency record plus the type and service; the code is kept
                                // in ServicoVirtualContigencia.
                                var servicoContingenciaServico = servicoContingenciaServicoDE
                                    .AddColumn(Types.Enums.Columns.ServicoVirtualContingencia_Servico.Codigo)
                                    .AddColumn(Types.Enums.Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoHomologacao)
                                    .AddColumn(Types.Enums.Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoProducao)
                                    .Select(docContingenciaMenorData.ServicoVirtualContingencia, (int)this.TipoDocumento, (int)pServicoDocumentoEletronico);

                                this.ServicoVirtualContigencia = servicoContingenciaServico.Codigo;
                                // Production takes the production URL of the service, any other
                                // environment the homologation URL.
                                this.UrlWebService = this.AmbienteEmissao == Types.Enums.Ambiente.Producao ? servicoContingenciaServico.URLWebServiceDocumentoEletronicoProducao : servicoContingenciaServico.URLWebServiceDocumentoEletronicoHomologacao;
                            }

                            // An empty URL from the service row stops the load, so UrlWebService
                            // is never left empty on this branch.
                            if (string.IsNullOrEmpty(this.UrlWebService))
                            {
                                this.conexao.WriteLineLog("Processo Abortado! Não foi possível obter, url do webservice de contingência SVC.", TipoMensagemLog.Erro);
                                throw new Exception("Processo Abortado! Não foi possível obter, url do webservice de contingência SVC.");
                            }
                        }
                    }
                    else
                        this.UrlWebService = this.AmbienteEmissao == Types.Enums.Ambiente.Producao ? parametroEstado.URLWebServiceDocumentoEletronicoProducao : parametroEstado.URLWebServiceDocumentoEletronicoHomologacao;
                }
                else
                    this.UrlWebService = this.AmbienteEmissao == Types.Enums.Ambiente.Producao ? parametroEstado.URLWebServiceDocumentoEletronicoProducao : parametroEstado.URLWebServiceDocumentoEletronicoHomologacao;

            }
            // The schema folder is set only after the URL step, so a failure above leaves it unset
            // for this load.
            this.DiretorioSchema = Path.Combine(Ambiente.AppDirectory.FullName, "DrateVioVirtual2", vDiretorioEmissao, "Schema");
            this.conexao.WriteLineLog(string.Format("Carrega Informações do Lote: {0} - Tipo documento: {1} - Ambiente: {2}", pNumeroLote, tipoDocumento, this.AmbienteEmissao), OpenAccess.TipoMensagemLog.Erro);
            // This check runs after the URL has been chosen, so a production load inside DrateVio
            // fails even when every lookup succeeded.
            if (this.AmbienteEmissao == Types.Enums.Ambiente.Producao && Ambiente.RunInDrateVio())
            {
                this.conexao.WriteLineLog("Emissão em ambiente de produção não é permitido na DrateVio. Utilize o ambiente de homologação.", OpenAccess.TipoMensagemLog.Erro);
                throw new Exception("Emissão em ambiente de produção não é permitido na DrateVio. Utilize o ambiente de homologação.");
            }

            // The branch CNPJ is read last, keyed by the branch taken from the batch row.
            var filialUF = new BLL.Filial(this.conexao)
                .AddColumn(Types.Enums.Columns.Filial.Cnpj)
                .Select(this.Grupo, this.Empresa, this.Filial);

            this.CnpjEmissor = filialUF.Cnpj;

            // Reached only when no check above threw.
            this.carregado = true;
        }

        /// <summary>
        /// Loads settings for one document, or for an event by sequence. The case for the type
        /// supplies the issuing UF, the batch number and the environment; the rest follows the
        /// batch loader's steps but always with the Dratevio company table.
        /// </summary>
        public void CarregarPorDocumento(Types.Enums.TipoDocumento pTipoDocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpjCpfCodigoEmissor, int pDiferenciadorNumero, int pSerie, long pNumero, Types.Enums.ServicoDocumentoEletronico pServicoDocumentoEletronico)
        {
            // Filled by the chosen case; the default case throws, so uf is set before the state
            // lookup.
            string uf = null;
            // Stays 0 for manifests and events, since only the CTe and NFe cases read a batch
            // number; a null batch column also gives 0.
            long loteNumero = 0;

            // Replaced only for events, by the type stored on the event row.
            var tipoDocumento = pTipoDocumento;
            switch (pTipoDocumento)
            {
                // Convert.ToInt32 on the long number raises OverflowException for values above
                // Int32.MaxValue, so numbers that large cannot be loaded by this case.
                case Types.Enums.TipoDocumento.ConhecimentoEletronico:
                    var conhecimento = new BLL.Conhecimento(this.conexao)
                        .AddColumn(Types.Enums.Columns.Conhecimento.UfEmissorCTe)
                        .AddColumn(Types.Enums.Columns.Conhecimento.AmbienteEmissaoCTe)
                        .AddColumn(Types.Enums.Columns.Conhecimento.NumeroLoteCTe)
                        .Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, Convert.ToInt32(pNumero));

                    if (!conhecimento.HasRow)
                        throw new Exception("CTe de número " + pNumero.ToString() + " não encontrado.");

                    uf = conhecimento.UfEmissorCTe;
                    loteNumero = (conhecimento.NumeroLoteCTe.HasValue ? conhecimento.NumeroLoteCTe.Value : 0);
                    // The document's own environment is set here, before unit settings, so the
                    // unit fallback for AmbienteEmissao does not override it unless the value
                    // converts to 0.
                    this.AmbienteEmissao = conhecimento.AmbienteEmissaoCTe.Value.EnumValueOf<Types.Enums.Ambiente>();
                    break;

                // Unlike CTe and MDFe, the NFe row is keyed also by the issuer CNPJ/CPF/code
                // passed in.
                case Types.Enums.TipoDocumento.NotaFiscal:
                    var notaFiscal = new BLL.NotaFiscalSaida(this.conexao)
                        .AddColumn(Types.Enums.Columns.NotaFiscalSaida.UfEmissorNFe)
                        .AddColumn(Types.Enums.Columns.NotaFiscalSaida.NumeroloteNFe)
                        .AddColumn(Types.Enums.Columns.NotaFiscalSaida.AmbienteEmissaoNFe)
                        .Select(pGrupo, pEmpresa, pFilial, pUnidade, pCnpjCpfCodigoEmissor, pDiferenciadorNumero, pSerie, Convert.ToInt32(pNumero));
                    if (!notaFiscal.HasRow)
                        throw new Exception("NFe de número " + pNumero.ToString() + " não encontrado.");
                    uf = notaFiscal.UfEmissorNFe;
                    loteNumero = (notaFiscal.NumeroLoteNFe.HasValue ? notaFiscal.NumeroLoteNFe.Value : 0);
                    this.AmbienteEmissao = notaFiscal.AmbienteEmissaoNFe.Value.EnumValueOf<Types.Enums.Ambiente>();
                    break;

                // The manifest case reads no batch number, so loteNumero stays 0.
                case Types.Enums.TipoDocumento.ManifestoEletronico:
                    var documentoEletronico = new BLL.ManifestoEletronico(this.conexao)
                        .AddColumn(Types.Enums.Columns.ManifestoEletronico.UfEmissorMDFe)
                        .AddColumn(Types.Enums.Columns.ManifestoEletronico.AmbienteEmissaoMDFe)
                        .Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, Convert.ToInt32(pNumero));

                    if (!documentoEletronico.HasRow)
                        throw new Exception("MDFe de número " + pNumero.ToString() + " não encontrado.");

                    uf = documentoEletronico.UfEmissorMDFe;
                    this.AmbienteEmissao = documentoEletronico.AmbienteEmissaoMDFe.Value.EnumValueOf<Types.Enums.Ambiente>();
                    break;

                // For events pNumero is the event sequence, not a document number.
                case Types.Enums.TipoDocumento.EventoDocumentoEletronico:
                    var eventoRegistrado = new BLL.DocumentoEletronicoEventoRegistrado(conexao)
                        .AddColumn(Types.Enums.Columns.DocumentoEletronicoEventoRegistrado.GrupoDocumento)
                        .AddColumn(Types.Enums.Columns.DocumentoEletronicoEventoRegistrado.EmpresaDocumento)
                        .AddColumn(Types.Enums.Columns.DocumentoEletronicoEventoRegistrado.FilialDocumento)
                        .AddColumn(Types.Enums.Columns.DocumentoEletronicoEventoRegistrado.UnidadeDocumento)
                        .AddColumn(Types.Enums.Columns.DocumentoEletronicoEventoRegistrado.UfEmissorDocumento)
                        .AddColumn(Types.Enums.Columns.DocumentoEletronicoEventoRegistrado.AmbienteEmissao)
                        .AddColumn(Types.Enums.Columns.DocumentoEletronicoEventoRegistrado.TipoDocumento)
                        .Select(pNumero);

                    if (!eventoRegistrado.HasRow)
                        throw new Exception("Evento de sequência " + (pNumero).ToString() + " não encontrado.");

                    uf = eventoRegistrado.UfEmissorDocumento;
                    this.AmbienteEmissao = eventoRegistrado.AmbienteEmissao.EnumValueOf<Types.Enums.Ambiente>();
                    this.RegistroEvento = true;
                    // The event's original document type drives the state parameters, schema
                    // folder and unit settings from here on.
                    tipoDocumento = eventoRegistrado.TipoDocumento.Value.EnumValueOf<Types.Enums.TipoDocumento>();
                    // Zero identifiers are filled from the event row; the event path in
                    // Carregar(args) passes zeros for all four, so all come from the event.
                    // Non-zero values passed in are kept.
                    if (pGrupo == 0)
                        pGrupo = eventoRegistrado.GrupoDocumento.Value;
                    if (pEmpresa == 0)
                        pEmpresa = eventoRegistrado.EmpresaDocumento.Value;
                    if (pFilial == 0)
                        pFilial = eventoRegistrado.FilialDocumento.Value;
                    if (pUnidade == 0)
                        pUnidade = eventoRegistrado.UnidadeDocumento.Value;
                    break;

                default:
                    throw new Exception("Não foi possível Carregar as Configurações. Tipo de documento não implementado.");
            }

            // The state must exist under "BRA" with a non-zero IBGE code.
            var estado = BLL.Estado.Select(this.conexao, "BRA", uf);
            if (!estado.CodigoIBGE.HasValue || estado.CodigoIBGE == 0)
                throw new Exception(string.Format("Código do IBGE da Estado {0} não informado.", uf));

            // State parameters are keyed by the resolved type and the requested service; the row
            // supplies Versao and both URLs.
            Types.Estado_ParametroDocumentoEletronico parametroEstado = BLL.Estado_ParametroDocumentoEletronico.Select(this.conexao, "BRA", uf, (int)tipoDocumento, (int)pServicoDocumentoEletronico);
            if (!parametroEstado.HasRow)
                throw new Exception(string.Format("Não foi possível obter a URL do WebService pois os Parâmetros de Documento Eletrônico da UF {0} ", uf));

            var vDiretorioEmissao = BLL.DocumentoEletronicoLote.SiglaDocumento(tipoDocumento);

            // Identifiers are stored before the branch, company and unit lookups that read them
            // back from these properties.
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.CodigoIBGEEstado = estado.CodigoIBGE.Value;
            this.UF = estado.Sigla;
            this.Versao = parametroEstado.VersaoLayout;
            this.VersaoProjeto = BLL.Estado_ParametroDocumentoEletronico.VersaoLayout(conexao, this.UF, tipoDocumento);
            this.ServicoDocumentoEletronico = pServicoDocumentoEletronico;
            this.TipoDocumento = tipoDocumento;
            this.DiretorioSchema = Path.Combine(Ambiente.AppDirectory.FullName, "DrateVioVirtual2", vDiretorioEmissao, "Schema");

            // Besides the CNPJ, this row's UF is used below as the key for the batch lookup in the
            // contingency branch.
            var filialUF = new BLL.Filial(this.conexao)
                .AddColumn(Types.Enums.Columns.Filial.Cnpj)
                .AddColumn(Types.Enums.Columns.Filial.Uf)
                .Select(this.Grupo, this.Empresa, this.Filial);

            this.CnpjEmissor = filialUF.Cnpj;

            // This always uses the Dratevio company table (false). The IxlaNor tables are never
            // read on this path.
            this.CarregarConfiguracaoEmpresa(pGrupo, pEmpresa, false);
            // Unit settings are read after the document's environment is set, so their fallback
            // applies only if that environment is 0.
            this.CarregarConfiguracaoUnidade(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.TipoDocumento);
            this.CarregarEstadoConfiguracao("BRA", this.UF);

            // Only when Contingencia is 1, modality 2 and the resolved type is CTe or NFe is a
            // virtual contingency service looked up; every other combination uses the state
            // parameter URL.
            if (this.Contingencia == 1 && this.ModalidadeContingencia == 2 && (this.TipoDocumento == Types.Enums.TipoDocumento.ConhecimentoEletronico || this.TipoDocumento == Types.Enums.TipoDocumento.NotaFiscal))
            {
                // The batch is read to obtain its DtInc, which selects the contingency record; it
                // is keyed by the branch UF and the batch number found above.
                using (var lote = new BLL.DocumentoEletronicoLote(this.conexao))
                {
                    var loteDocumento = lote
                      .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.Filial)
                      .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.Unidade)
                      .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.AmbienteEmissao)
                      .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.ServicoVirtualContingencia)
                      .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.DtInc)
                      .AddColumn(Types.Enums.Columns.DocumentoEletronicoLote.NumeroSequenciaDocumento)

                      .Select(pGrupo, pEmpresa, filialUF.Uf, (int)tipoDocumento, loteNumero);

                    using (var contingenciaDE = new BLL.DocumentoEletronicoContingencia(this.conexao))
                    {
                        // Unlike the batch loader, the contingency record is selected by date (the
                        // batch's DtInc) and not as the open record.
                        var docContingenciaMenorData = contingenciaDE
                            .AddColumn(Types.Enums.Columns.DocumentoEletronicoContingencia.ServicoVirtualContingencia)
                            .Select(pGrupo, pEmpresa, this.Filial, (int)tipoDocumento, Convert.ToDateTime(loteDocumento.DtInc));

                        using (var servicoContingenciaServicoDE = new BLL.ServicoVirtualContingencia_Servico(this.conexao))
                        {
                            var servicoContingenciaServico = servicoContingenciaServicoDE
                                .AddColumn(Types.Enums.Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoHomologacao)
                                .AddColumn(Types.Enums.Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoProducao)
                                .Select(docContingenciaMenorData.ServicoVirtualContingencia, (int)tipoDocumento, (int)pServicoDocumentoEletronico);

                            this.UrlWebService = this.AmbienteEmissao == Types.Enums.Ambiente.Producao ? servicoContingenciaServico.URLWebServiceDocumentoEletronicoProducao : servicoContingenciaServico.URLWebServiceDocumentoEletronicoHomologacao;
                        }

                        // An empty service URL is logged and stops the load.
                        if (string.IsNullOrEmpty(this.UrlWebService))
                        {
                            this.conexao.WriteLineLog("Não foi possível obter, url do webservice de contingência SVC.", TipoMensagemLog.Erro);
                            throw new Exception("Não foi possível obter, url do webservice de contingência SVC.");
                        }
                    }
                }
            }
            else
            {
                // Homologation is used for any environment other than Producao.
                this.UrlWebService = this.AmbienteEmissao == Types.Enums.Ambiente.Producao ? parametroEstado.URLWebServiceDocumentoEletronicoProducao : parametroEstado.URLWebServiceDocumentoEletronicoHomologacao;
            }

            // Set only after the URL is chosen; any exception above leaves Carregado false.
            this.carregado = true;
        }

        /// <summary>
        /// Chooses a loader from what the argument container specifies, checking batch, then
        /// document, then event; the first true flag wins.
        /// </summary>
        public void Carregar(Types.DrateVioVirtual2.ArgumentContainter args, Types.Enums.ServicoDocumentoEletronico pServicoDocumentoEletronico)
        {
            // The batch overload is called without the IxlaNor flag, so the Dratevio tables are
            // used.
            if (args.LoteEspecificado)
            {
                // Calls the batch overload without pIxlanor, so the Dratevio (not IxlaNor)
                // tables are used.
                this.Carregar(
                    args.Lote.Grupo,
                    args.Lote.Empresa,
                    args.Lote.UF,
                    args.Lote.TipoDocumento,
                    args.Lote.NumeroLote,
                    pServicoDocumentoEletronico
                );
            }
            else if (args.DocumentoEspecificado)
            {
                // The document type comes from the container itself, not from the Documento part.
                this.CarregarPorDocumento(
                    args.TipoDocumento,
                    args.Documento.Grupo,
                    args.Documento.Empresa,
                    args.Documento.Filial,
                    args.Documento.Unidade,
                    args.Documento.CnpjEmissor,
                    args.Documento.DiferenciadorNumero,
                    args.Documento.Serie,
                    args.Documento.Numero,
                    pServicoDocumentoEletronico
                );
            }
            else if (args.EventoEspecificado)
            {
                // Zeros for group, company, branch and unit make CarregarPorDocumento take all
                // four from the event row; the sequence travels in the number parameter.
                this.CarregarPorDocumento(
                    Types.Enums.TipoDocumento.EventoDocumentoEletronico,
                    0,
                    0,
                    0,
                    0,
                    null,
                    0,
                    0,
                    args.Evento.Sequencia,
                    pServicoDocumentoEletronico
                );
            }
            else
            {
                // Reached when none of the three flags is set.
                throw new NotImplementedException("Não foi possível encontrar um forma de carregar as configurações.");
            }
        }

        /// <summary>
        /// Shortcut that always loads unit 1 with no contingency service code and no access key.
        /// </summary>
        public void Carregar(Types.Enums.TipoDocumento pTipodocumento, int pGrupo, int pEmpresa, int pFilial, Types.Enums.ServicoDocumentoEletronico pServicoDocumentoEletronico)
        {
            this.Carregar(pTipodocumento, pGrupo, pEmpresa, pFilial, 1, pServicoDocumentoEletronico);
        }

        /// <summary>
        /// Loads settings for a branch rather than for a stored batch or document. An access key,
        /// when given, decides the state and forces Producao; a contingency service code, when
        /// given for CTe or NFe, decides the URL ahead of the unit's contingency settings.
        /// </summary>
        public void Carregar(Types.Enums.TipoDocumento pTipodocumento, int pGrupo, int pEmpresa, int pFilial, int pUnidade, Types.Enums.ServicoDocumentoEletronico pServicoDocumentoEletronico, string pServicoVirtualContingencia = "", string pChaveAcesso = "")
        {
            Types.Estado estadoFilial = null;
            var ufFilial = string.Empty;

            // Without a key the branch row supplies both the issuer CNPJ and the UF; with a key,
            // CnpjEmissor is not set by this method.
            if (string.IsNullOrEmpty(pChaveAcesso))
            {
                var filialUF = new BLL.Filial(this.conexao)
                    .AddColumn(Types.Enums.Columns.Filial.Cnpj)
                    .AddColumn(Types.Enums.Columns.Filial.Uf)
                    .Select(pGrupo, pEmpresa, pFilial);

                this.CnpjEmissor = filialUF.Cnpj;

                ufFilial = filialUF.Uf;
                estadoFilial = BLL.Estado.Select(this.conexao, "BRA", ufFilial);
            }
            else
            {
                // The first two characters of the key are read as the state's IBGE number, so the
                // key must have at least two characters.
                estadoFilial = BLL.Estado.Select(this.conexao, Convert.ToInt32(pChaveAcesso.Substring(0, 2)));
                ufFilial = estadoFilial.Sigla;
                // Producao is set before the unit settings, so their fallback for AmbienteEmissao
                // does not apply on this path unless ManifestacaoDestinatario changes it below.
                this.AmbienteEmissao = Types.Enums.Ambiente.Producao;
            }

            // Both ways must end in a state with a non-zero IBGE code.
            if (!estadoFilial.CodigoIBGE.HasValue || estadoFilial.CodigoIBGE == 0)
                throw new Exception(string.Format("Código do IBGE da Estado {0} não informado.", ufFilial));

            // For recipient manifestation the environment comes from the branch parameters. Since
            // the Dratevio unit loader returns early for this type, this is the only place that
            // sets it on the keyless path.
            if (pTipodocumento == Types.Enums.TipoDocumento.ManifestacaoDestinatario)
            {
                var parametroFilial = BLL.Filial_Parametro.Select(conexao, pGrupo, pEmpresa, pFilial, (int)pTipodocumento);
                if (!parametroFilial.HasRow)
                    throw new Exception(string.Format("Parâmetros da Filial {0} não foram informados.", pFilial));

                // The message uses this.TipoDocumento, which is not yet assigned for this load at
                // this point.
                if (!parametroFilial.EmitirManifestacaoDestinatario.HasValue)
                    throw new Exception(string.Format("Tipo de documento {0} não configurado para Manifestação de Destinatário .", this.TipoDocumento));

                // Only 1 and 2 pass; any other stored number stops the load before it is converted
                // to Ambiente.
                if (!parametroFilial.EmitirManifestacaoDestinatario.Value.In(1, 2))
                    throw new Exception(string.Format("Valor \"{0}\" é inválido para o campo Ambiente de Emissão, dos Parâmetros de Filial.", parametroFilial.EmitirManifestacaoDestinatario.Value));

                this.AmbienteEmissao = parametroFilial.EmitirManifestacaoDestinatario.Value.EnumValueOf<Types.Enums.Ambiente>();
            }

            // State parameters are keyed by the UF found above and by the given type and service.
            var parametroEstado = BLL.Estado_ParametroDocumentoEletronico.Select(this.conexao, "BRA", ufFilial, (int)pTipodocumento, (int)pServicoDocumentoEletronico);
            if (!parametroEstado.HasRow)
                throw new Exception(string.Format("Não foi possível obter a URL do WebService pois os Parâmetros de Documento Eletrônico da UF {0} ", ufFilial));

            var vDiretorioEmissao = BLL.DocumentoEletronicoLote.SiglaDocumento(pTipodocumento);

            // The identifiers are stored before the company and unit settings, which read them
            // back from these properties.
            this.Grupo = pGrupo;
            this.Empresa = pEmpresa;
            this.Filial = pFilial;
            this.Unidade = pUnidade;
            this.CodigoIBGEEstado = estadoFilial.CodigoIBGE.Value;
            this.UF = estadoFilial.Sigla;
            this.Versao = parametroEstado.VersaoLayout;
            this.VersaoProjeto = BLL.Estado_ParametroDocumentoEletronico.VersaoLayout(conexao, ufFilial, pTipodocumento);
            this.ServicoDocumentoEletronico = pServicoDocumentoEletronico;
            this.TipoDocumento = pTipodocumento;
            this.DiretorioSchema = Path.Combine(Ambiente.AppDirectory.FullName, "DrateVioVirtual2", vDiretorioEmissao, "Schema");
            // IxlaNor is never selected here, so the company settings always come from the
            // Dratevio tables.
            this.CarregarConfiguracaoEmpresa(pGrupo, pEmpresa);
            // Unit settings for ManifestacaoDestinatario and DesacordoPrestacaoServico come from
            // the fixed values, without a query.
            this.CarregarConfiguracaoUnidade(this.Grupo, this.Empresa, this.Filial, this.Unidade, this.TipoDocumento);
            // The batch compression setting is read for the issuer UF.
            this.CarregarEstadoConfiguracao("BRA", this.UF);

            // A contingency code given by the caller is honoured only for CTe and NFe; for other
            // types, or when it is empty, the unit's Contingencia and modality decide.
            if (!string.IsNullOrEmpty(pServicoVirtualContingencia)
                && (this.TipoDocumento == Types.Enums.TipoDocumento.ConhecimentoEletronico || this.TipoDocumento == Types.Enums.TipoDocumento.NotaFiscal))
            {
                // "00" selects the regular state URL even when the unit is set for contingency.
                if (pServicoVirtualContingencia == "00")
                {
                    this.UrlWebService = this.AmbienteEmissao == Types.Enums.Ambiente.Producao ? parametroEstado.URLWebServiceDocumentoEletronicoProducao : parametroEstado.URLWebServiceDocumentoEletronicoHomologacao;
                }
                else
                {
                    // Any other code is stored and used directly as the service key, without
                    // looking up an open contingency record.
                    this.ServicoVirtualContigencia = pServicoVirtualContingencia;
                    using (var servicoContingenciaServicoDE = new BLL.ServicoVirtualContingencia_Servico(this.conexao))
                    {
                        var servicoContingenciaServico = servicoContingenciaServicoDE
                            .AddColumn(Types.Enums.Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoHomologacao)
                            .AddColumn(Types.Enums.Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoProducao)
                            .Select(pServicoVirtualContingencia, (int)pTipodocumento, (int)pServicoDocumentoEletronico);

                        this.UrlWebService = this.AmbienteEmissao == Types.Enums.Ambiente.Producao ? servicoContingenciaServico.URLWebServiceDocumentoEletronicoProducao : servicoContingenciaServico.URLWebServiceDocumentoEletronicoHomologacao;
                    }

                    if (string.IsNullOrEmpty(this.UrlWebService))
                    {
                        this.conexao.WriteLineLog("Não foi possível obter, url do webservice de contingência SVC.", TipoMensagemLog.Erro);
                        throw new Exception("Não foi possível obter, url do webservice de contingência SVC.");
                    }
                }
            }
            else if (this.Contingencia == 1 && this.ModalidadeContingencia == 2 && (this.TipoDocumento == Types.Enums.TipoDocumento.ConhecimentoEletronico || this.TipoDocumento == Types.Enums.TipoDocumento.NotaFiscal))
            {
                // Unit contingency set to 1 with modality 2: the contingency record is chosen by
                // today's date.
                using (var contingenciaDE = new BLL.DocumentoEletronicoContingencia(this.conexao))
                {
                    var docContigenciaHoje = contingenciaDE
                      .AddColumn(Types.Enums.Columns.DocumentoEletronicoContingencia.ServicoVirtualContingencia)

                      .Select(pGrupo, pEmpresa, this.Filial, (int)pTipodocumento, Convert.ToDateTime(DateTime.Today));

                    using (var servicoContingenciaServicoDE = new BLL.ServicoVirtualContingencia_Servico(this.conexao))
                    {
                        var servicoContingenciaServico = servicoContingenciaServicoDE
                            .AddColumn(Types.Enums.Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoHomologacao)
                            .AddColumn(Types.Enums.Columns.ServicoVirtualContingencia_Servico.URLWebServiceDocumentoEletronicoProducao)
                            .Select(docContigenciaHoje.ServicoVirtualContingencia, (int)pTipodocumento, (int)pServicoDocumentoEletronico);

                        this.UrlWebService = this.AmbienteEmissao == Types.Enums.Ambiente.Producao ? servicoContingenciaServico.URLWebServiceDocumentoEletronicoProducao : servicoContingenciaServico.URLWebServiceDocumentoEletronicoHomologacao;
                    }

                    // An empty URL from the service row is logged and stops the load.
                    if (string.IsNullOrEmpty(this.UrlWebService))
                    {
                        this.conexao.WriteLineLog("Não foi possível obter, url do webservice de contingência SVC.", TipoMensagemLog.Erro);
                        throw new Exception("Não foi possível obter, url do webservice de contingência SVC.");
                    }
                }
            }
            else
            {
                // Regular case: the state URL for production or homologation.
                this.UrlWebService = this.AmbienteEmissao == Types.Enums.Ambiente.Producao ? parametroEstado.URLWebServiceDocumentoEletronicoProducao : parametroEstado.URLWebServiceDocumentoEletronicoHomologacao;
            }

            // Set only after the URL step; an earlier exception leaves Carregado false.
            this.carregado = true;
        }

        #endregion

        /// <summary>
        /// Builds and loads a configuration from an access key alone: the model in the key picks
        /// the document table, the row found by the key gives group, company and branch, and the
        /// five-argument Carregar finishes with unit 1.
        /// </summary>
        public static Types.DrateVioVirtual2.IConfiguracao CriarConfiguracaoPadrao(PelvivioConnection pConexao, string pChaveAcesso)
        {
            var configuracao = new Configuracao(pConexao);
            // Characters 20 and 21 of the key are read as the model, so the key must be at least
            // 22 characters long.
            var modelo = pChaveAcesso.Substring(20, 2);

            // The code maps "55" to NotaFiscal with NFeAutorizacao, "57" to ConhecimentoEletronico
            // with CTeRecepcao and "58" to ManifestoEletronico with MDFeRecepcao; any other model
            // throws NotImplementedException.
            switch (modelo)
            {
                case "55":
                    var notaFiscal = new BLL.NotaFiscalSaida(pConexao)
                        .AddColumn(Types.Enums.Columns.NotaFiscalSaida.Grupo)
                        .AddColumn(Types.Enums.Columns.NotaFiscalSaida.Empresa)
                        .AddColumn(Types.Enums.Columns.NotaFiscalSaida.Filial)
                        .SelectByChaveAcesso(pChaveAcesso);

                    // The key is not passed on, so the state and CNPJ come from the branch row,
                    // not from the key.
                    configuracao.Carregar(Types.Enums.TipoDocumento.NotaFiscal, notaFiscal.Grupo, notaFiscal.Empresa, notaFiscal.Filial, Types.Enums.ServicoDocumentoEletronico.NFeAutorizacao);
                    break;

                case "57":
                    var ce = new BLL.Conhecimento(pConexao)
                        .AddColumn(Types.Enums.Columns.Conhecimento.Grupo)
                        .AddColumn(Types.Enums.Columns.Conhecimento.Empresa)
                        .AddColumn(Types.Enums.Columns.Conhecimento.Filial)
                        .SelectByChaveAcesso(pChaveAcesso);

                    configuracao.Carregar(Types.Enums.TipoDocumento.ConhecimentoEletronico, ce.Grupo, ce.Empresa, ce.Filial, Types.Enums.ServicoDocumentoEletronico.CTeRecepcao);
                    break;

                case "58":
                    var manifesto = new BLL.ManifestoEletronico(pConexao)
                        .AddColumn(Types.Enums.Columns.ManifestoEletronico.Grupo)
                        .AddColumn(Types.Enums.Columns.ManifestoEletronico.Empresa)
                        .AddColumn(Types.Enums.Columns.ManifestoEletronico.Filial)
                        .SelectByChaveAcesso(pChaveAcesso);

                    configuracao.Carregar(Types.Enums.TipoDocumento.ManifestoEletronico, manifesto.Grupo, manifesto.Empresa, manifesto.Filial, Types.Enums.ServicoDocumentoEletronico.MDFeRecepcao);
                    break;

                default:
                    throw new NotImplementedException(string.Format("Modelo de Documento {0} não homologado no metodo [PegarConfiguracao] da Classe [Services.DrateVioVirtual2.Configuracao].", modelo));
            }

            // Returned through the interface, so the explicit members below are the ones callers
            // see for environment, URL, version and serial.
            return configuracao;
        }

        /// <summary>
        /// Builds and loads a configuration for a stored batch, picking the service from the
        /// document type: NFeAutorizacao, CTeRecepcao or MDFeRecepcao. Any other type throws before
        /// anything is read.
        /// </summary>
        public static Types.DrateVioVirtual2.IConfiguracao CriarConfiguracaoPadrao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, string pUF, Types.Enums.TipoDocumento pTipoDocumento, long pNumeroLote)
        {
            var configuracao = new Configuracao(pConexao);

            Types.Enums.ServicoDocumentoEletronico servicoDocumentoEletronico;
            switch (pTipoDocumento)
            {
                case Types.Enums.TipoDocumento.NotaFiscal:
                    servicoDocumentoEletronico = Types.Enums.ServicoDocumentoEletronico.NFeAutorizacao;
                    break;
                case Types.Enums.TipoDocumento.ConhecimentoEletronico:
                    servicoDocumentoEletronico = Types.Enums.ServicoDocumentoEletronico.CTeRecepcao;
                    break;
                case Types.Enums.TipoDocumento.ManifestoEletronico:
                    servicoDocumentoEletronico = Types.Enums.ServicoDocumentoEletronico.MDFeRecepcao;
                    break;
                default:
                    throw new NotImplementedException(string.Format("Tipo de Documento {0} não homologado no metodo [PegarConfiguracao] da Classe [Services.DrateVioVirtual2.Configuracao].", (int)pTipoDocumento));
            }

            // The batch loader is called without the IxlaNor flag, so the Dratevio tables supply
            // company and unit settings.
            configuracao.Carregar(pGrupo, pEmpresa, pUF, pTipoDocumento, pNumeroLote, servicoDocumentoEletronico);

            return configuracao;
        }
        #region IConfiguracao explicit implementation

        /// <summary>
        /// Forwards the interface member to the inherited AmbienteEmissao, so reads and writes
        /// through either route change the same value.
        /// </summary>
        Types.Enums.Ambiente Types.DrateVioVirtual2.IConfiguracao.AmbienteEmissao
        {
            get
            {
                return base.AmbienteEmissao;
            }
            set
            {
                base.AmbienteEmissao = value;
            }
        }
        /// <summary>
        /// Forwards to the inherited UrlWebService that the loaders fill.
        /// </summary>
        string Types.DrateVioVirtual2.IConfiguracao.UrlWebService
        {
            get
            {
                return base.UrlWebService;
            }
            set
            {
                base.UrlWebService = value;
            }
        }
        /// <summary>
        /// Forwards to the inherited Versao, which the loaders take from the state parameter row.
        /// </summary>
        string Types.DrateVioVirtual2.IConfiguracao.Versao
        {
            get
            {
                return base.Versao;
            }
            set
            {
                base.Versao = value;
            }
        }
        /// <summary>
        /// Forwards to the inherited SerialCertificadoDigital, filled by the company settings
        /// loaders.
        /// </summary>
        string Types.DrateVioVirtual2.IConfiguracao.SerialCertificadoDigital
        {
            get
            {
                return base.SerialCertificadoDigital;
            }
            set
            {
                base.SerialCertificadoDigital = value;
            }
        }
        #endregion
    }
}
