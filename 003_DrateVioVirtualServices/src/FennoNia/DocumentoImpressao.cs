/*
 * Carries one print request in a single shape, whatever business record it came from. It holds the
 * unit key (grupo, empresa, filial, unidade), the document's identification and number range, the
 * issuing user and the queue ids. Overloads of converte map conhecimentos, manifestos, invoices,
 * WMS queue rows, afretamentos, vale-pedágio, electronic freight payments and print-queue rows
 * into it, each with its own type code, and list overloads apply them item by item. Documento
 * subclasses such as Manifesto and DocumentoGenerico read these fields to build report parameters
 * and to mark the source as printed.
 */
namespace DrateVio.Virtual.Services.FennoNia
{
    using DrateVio.Virtual.Types;
    using DrateVio.Virtual.Types.Arquivo;
    using System.Collections.Generic;

    public class DocumentoImpressao
    {
        // <summary>
        // Identificador único
        // </summary>
        public long idFilaImpresao { get; set; }

        /// <summary>
        /// Id of the document row inside the print queue. DocumentoGenerico passes it with
        /// idFilaImpresao to read the stored parameters and to mark the row printed. It stays 0 for
        /// objects built from business records rather than queue rows.
        /// </summary>
        public long idFilaImpresaoDocumento { get; set; }

        /// <summary>
        /// Código do Documento
        /// </summary>
        public int tipoDocumento { get; set; }

        /// <summary>
        /// Código Fixo para Todos os Objetos da Empresa
        /// </summary>
        public int grupo { get; set; }

        /// <summary>
        /// Código da Empresa
        /// </summary>
        public int empresa { get; set; }

        /// <summary>
        /// Código da Filial
        /// </summary>
        public int filial { get; set; }

        /// <summary>
        /// Código da Unidade
        /// </summary>
        public int unidade { get; set; }

        /// <summary>
        /// CPF/CNPJ ou Código Gerado pelo Sistema
        /// </summary>
        public string cnpjCpfCodigo { get; set; }

        /// <summary>
        /// Diferenciador Número Alfanumérico ou Numérico Gerado pelo sistema
        /// </summary>
        public int? diferenciadorNumero { get; set; }

        /// <summary>
        /// Série Alfanumérico ou Numérico
        /// </summary>
        public int? serie { get; set; }

        /// <summary>
        /// Número Inicial
        /// </summary>
        public int numeroInicial { get; set; }

        /// <summary>
        /// Número Final
        /// </summary>
        public int numeroFinal { get; set; }

        /// <summary>
        /// Número de Separação de Impressão, para separar cada execução
        /// </summary>
        public int numeroSeparacao { get; set; }

        /// <summary>
        /// Usuario que Está Emitindo a Impressão
        /// </summary>
        public int usuario { get; set; }

        /// <summary>
        /// Campo de Integracão de Emissão Eletrônica, 
        /// Verificando se o documento já foi emitido eletronicamente, e ir no BD buscar o XML
        /// </summary>
        public int emissaoEletronica { get; set; }

        /// <summary>
        /// Campo de Pesquisa por WMS , caso o documento ja foi validado
        /// </summary>
        public int? validado { get; set; }

        /// <summary>
        /// Campo de Pesquisa por WMS , caso o documento ja foi criada uma sequencia de pallete
        /// </summary>
        public int? sequenciapallet { get; set; }

        /// <summary>
        /// DtEmissão
        /// </summary>
        public System.DateTime? dtEmissao { get; set; }

        /// <summary>
        /// Código da Fila de Impressao
        /// </summary>
        public long idFilaImpressao { get; set; }

        /// <summary>
        /// Chave de Acesso
        /// </summary>
        public string chaveAcesso { get; set; }

        /// <summary>
        /// Starts validado at 0 rather than null, so objects built by the business-record converte
        /// overloads, which never set it except the WMS one, report 0. sequenciapallet stays null
        /// here.
        /// </summary>
        public DocumentoImpressao()
        {
            validado = 0;
        }

        /// <summary>
        /// Builds from a print-queue row by reading .Value on TipoDocumento, Grupo, Empresa,
        /// Filial, Unidade and NumeroSequencia, so a row missing any of these throws
        /// InvalidOperationException. converte(FilaImpressao_Documento) turns the same gaps into 0
        /// instead.
        /// </summary>
        public DocumentoImpressao(FilaImpressao_Documento doc)
        {
            this.idFilaImpresao = doc.idFilaImpressao;
            this.idFilaImpresaoDocumento = doc.id;
            this.tipoDocumento = doc.TipoDocumento.Value;
            this.grupo = doc.Grupo.Value;
            this.empresa = doc.Empresa.Value;
            this.filial = doc.Filial.Value;
            this.unidade = doc.Unidade.Value;
            this.cnpjCpfCodigo = doc.CnpjCpfCodigo; ;
            this.diferenciadorNumero = doc.DiferenciadorNumero;
            this.serie = doc.Serie;
            // The queue row holds one sequence number, so the range starts and ends on it:
            // NumeroSequencia 150 gives numeroInicial = numeroFinal = 150.
            this.numeroInicial = doc.NumeroSequencia.Value;
            this.numeroFinal = doc.NumeroSequencia.Value;
            this.usuario = doc.Usuario;
            this.emissaoEletronica = doc.EmissaoEletronica;
            // A missing separation number, validation flag or pallet sequence becomes 0, while
            // DiferenciadorNumero and Serie are copied as read, null included.
            this.numeroSeparacao = doc.NumeroSeparacao.HasValue ? doc.NumeroSeparacao.Value : 0;
            this.dtEmissao = doc.DtEmissao;
            // Both queue-id properties receive the same value, so code reading either one sees
            // this queue.
            this.idFilaImpressao = doc.idFilaImpressao;
            this.chaveAcesso = doc.ChaveAcesso;
            this.validado = doc.validado.HasValue ? doc.validado.Value : 0;
            this.sequenciapallet = doc.SequenciaPallet.HasValue ? doc.SequenciaPallet.Value : 0;
        }

        /// <summary>
        /// Each list overload builds a fresh DocumentoImpressao per item and calls the
        /// single-record converte of the matching type. Output keeps input order, an empty list
        /// gives an empty list, and the instance the call is made on is left unchanged.
        /// </summary>
        public IList<DocumentoImpressao> converte(IList<Types.Conhecimento> conhecimento)
        {
            IList<DocumentoImpressao> documentos = new List<DocumentoImpressao>();
            foreach (var doc in conhecimento)
                documentos.Add(new DocumentoImpressao().converte(doc));

            return documentos;
        }

        public IList<DocumentoImpressao> converte(IList<Types.Manifesto> manifesto)
        {
            IList<DocumentoImpressao> documentos = new List<DocumentoImpressao>();
            foreach (var doc in manifesto)
                documentos.Add(new DocumentoImpressao().converte(doc));

            return documentos;
        }

        public IList<DocumentoImpressao> converte(IList<Types.ManifestoEletronico> manifestoEletronico)
        {
            IList<DocumentoImpressao> documentos = new List<DocumentoImpressao>();
            foreach (var doc in manifestoEletronico)
                documentos.Add(new DocumentoImpressao().converte(doc));

            return documentos;
        }

        public IList<DocumentoImpressao> converte(IList<Types.PagamentoEletronicoFrete> pagamentoEletronicoFrete)
        {
            IList<DocumentoImpressao> documentos = new List<DocumentoImpressao>();
            foreach (var doc in pagamentoEletronicoFrete)
                documentos.Add(new DocumentoImpressao().converte(doc));

            return documentos;
        }

        public IList<DocumentoImpressao> converte(IList<Types.NotaFiscalSaida> notaFiscalSaida)
        {
            IList<DocumentoImpressao> documentos = new List<DocumentoImpressao>();
            foreach (var doc in notaFiscalSaida)
                documentos.Add(new DocumentoImpressao().converte(doc));

            return documentos;
        }


        public IList<DocumentoImpressao> converte(IList<Types.NotaFiscalServico> notaFiscalServico)
        {
            IList<DocumentoImpressao> documentos = new List<DocumentoImpressao>();
            foreach (var doc in notaFiscalServico)
                documentos.Add(new DocumentoImpressao().converte(doc));

            return documentos;
        }

        /// <summary>
        /// WMS rows go through converte(WMS_Fila), the only business-record mapping that fills
        /// validado and sequenciapallet.
        /// </summary>
        public IList<DocumentoImpressao> converte(IList<WMS_Fila> wmsFila)
        {
            IList<DocumentoImpressao> documentos = new List<DocumentoImpressao>();
            foreach (var doc in wmsFila)
                documentos.Add(new DocumentoImpressao().converte(doc));

            return documentos;
        }

        public IList<DocumentoImpressao> converte(IList<Types.Afretamento> afretamento)
        {
            IList<DocumentoImpressao> documentos = new List<DocumentoImpressao>();
            foreach (var doc in afretamento)
                documentos.Add(new DocumentoImpressao().converte(doc));

            return documentos;
        }

        public IList<DocumentoImpressao> converte(IList<Types.ValePedagio> valepedagio)
        {
            IList<DocumentoImpressao> documentos = new List<DocumentoImpressao>();
            foreach (var doc in valepedagio)
                documentos.Add(new DocumentoImpressao().converte(doc));

            return documentos;
        }

        /// <summary>
        /// Queue rows here go through converte(FilaImpressao_Documento), so missing values become 0
        /// instead of throwing as the constructor does.
        /// </summary>
        public IList<DocumentoImpressao> converte(IList<FilaImpressao_Documento> afretamento)
        {
            IList<DocumentoImpressao> documentos = new List<DocumentoImpressao>();
            foreach (var doc in afretamento)
                documentos.Add(new DocumentoImpressao().converte(doc));

            return documentos;
        }

        /// <summary>
        /// For a conhecimento, the freight payer's document goes into cnpjCpfCodigo and
        /// emissaoEletronica is copied from the record. The user is read through
        /// CodigoUsuario.Value, as in most overloads below.
        /// </summary>
        public DocumentoImpressao converte(Types.Conhecimento conhecimento)
        {
            return new DocumentoImpressao()
            {
                tipoDocumento = 6,

                grupo = conhecimento.Grupo,
                empresa = conhecimento.Empresa,
                filial = conhecimento.Filial,
                unidade = conhecimento.Unidade,
                cnpjCpfCodigo = conhecimento.CnpjCpfCodigoPagadorFrete,
                diferenciadorNumero = conhecimento.DiferenciadorNumero,
                serie = conhecimento.Serie,
                numeroInicial = conhecimento.Numero,
                numeroFinal = conhecimento.Numero,
                numeroSeparacao = 0,
                usuario = conhecimento.CodigoUsuario.Value,
                emissaoEletronica = conhecimento.EmissaoEletronica
            };
        }

        /// <summary>
        /// Uses type code 23, the same code Manifesto's constructor sets, so the two must change
        /// together. No CNPJ is carried and emissaoEletronica is fixed at 1.
        /// </summary>
        public DocumentoImpressao converte(Types.Manifesto manifesto)
        {
            return new DocumentoImpressao()
            {
                tipoDocumento = 23,

                grupo = manifesto.Grupo,
                empresa = manifesto.Empresa,
                filial = manifesto.Filial,
                unidade = manifesto.Unidade,
                cnpjCpfCodigo = null,
                diferenciadorNumero = manifesto.DiferenciadorNumero,
                serie = manifesto.Serie,
                
                numeroInicial = manifesto.Numero,
                numeroFinal = manifesto.Numero,
                numeroSeparacao = 0,

                usuario = manifesto.CodigoUsuario.Value,
                emissaoEletronica = 1
            };
        }

        /// <summary>
        /// Electronic manifests map like Manifesto but with type code 142; both leave cnpjCpfCodigo
        /// null and set emissaoEletronica to 1.
        /// </summary>
        public DocumentoImpressao converte(Types.ManifestoEletronico manifestoEletronico)
        {
            return new DocumentoImpressao()
            {
                tipoDocumento = 142,

                grupo = manifestoEletronico.Grupo,
                empresa = manifestoEletronico.Empresa,
                filial = manifestoEletronico.Filial,
                unidade = manifestoEletronico.Unidade,
                cnpjCpfCodigo = null,
                diferenciadorNumero = manifestoEletronico.DiferenciadorNumero,
                serie = manifestoEletronico.Serie,

                numeroInicial = manifestoEletronico.Numero,
                numeroFinal = manifestoEletronico.Numero,
                numeroSeparacao = 0,

                usuario = manifestoEletronico.CodigoUsuario.Value,
                emissaoEletronica = 1
            };
        }

        /// <summary>
        /// Electronic freight payments have no diferenciador or série here, so both are 0.
        /// Sequencia is narrowed with an (int) cast and used as both ends of the range.
        /// </summary>
        public DocumentoImpressao converte(Types.PagamentoEletronicoFrete pagamentoEletronicoFrete)
        {
            return new DocumentoImpressao()
            {
                tipoDocumento = 133,

                grupo = pagamentoEletronicoFrete.Grupo,
                empresa = pagamentoEletronicoFrete.Empresa,
                filial = pagamentoEletronicoFrete.Filial,
                unidade = pagamentoEletronicoFrete.Unidade,
                cnpjCpfCodigo = null,
                diferenciadorNumero = 0,
                serie = 0,

                numeroInicial = (int)pagamentoEletronicoFrete.Sequencia,
                numeroFinal = (int)pagamentoEletronicoFrete.Sequencia,
                numeroSeparacao = 0,

                usuario = pagamentoEletronicoFrete.CodigoUsuario.Value,
                emissaoEletronica = 1
            };
        }

        /// <summary>
        /// A service invoice copies its own CnpjCpfCodigo and EmissaoEletronica, with both range
        /// ends at Numero.
        /// </summary>
        public DocumentoImpressao converte(Types.NotaFiscalServico notaFiscalServico)
        {
            return new DocumentoImpressao()
            {
                tipoDocumento = 10,

                grupo = notaFiscalServico.Grupo,
                empresa = notaFiscalServico.Empresa,
                filial = notaFiscalServico.Filial,
                unidade = notaFiscalServico.Unidade,
                cnpjCpfCodigo = notaFiscalServico.CnpjCpfCodigo,
                diferenciadorNumero = notaFiscalServico.DiferenciadorNumero,
                serie = notaFiscalServico.Serie,
                numeroInicial = notaFiscalServico.Numero,
                numeroFinal = notaFiscalServico.Numero,

                numeroSeparacao = 0,
                usuario = notaFiscalServico.CodigoUsuario.Value,
                emissaoEletronica = notaFiscalServico.EmissaoEletronica
            };
        }

        /// <summary>
        /// An outgoing invoice keys on the issuer's document, CnpjCpfCodigoEmissor, rather than on
        /// a payer or customer.
        /// </summary>
        public DocumentoImpressao converte(Types.NotaFiscalSaida notaFiscalSaida)
        {
            return new DocumentoImpressao()
            {
                tipoDocumento = 12,

                grupo = notaFiscalSaida.Grupo,
                empresa = notaFiscalSaida.Empresa,
                filial = notaFiscalSaida.Filial,
                unidade = notaFiscalSaida.Unidade,
                cnpjCpfCodigo = notaFiscalSaida.CnpjCpfCodigoEmissor,
                diferenciadorNumero = notaFiscalSaida.DiferenciadorNumero,
                serie = notaFiscalSaida.Serie,
                numeroInicial = notaFiscalSaida.Numero,
                numeroFinal = notaFiscalSaida.Numero,

                numeroSeparacao = 0,
                usuario = notaFiscalSaida.CodigoUsuario.Value,
                emissaoEletronica = notaFiscalSaida.EmissaoEletronica
            };
        }

        /// <summary>
        /// Série is fixed at 0, the number is narrowed with (int), and the diferenciador comes from
        /// DiferenciadorNumerosip.
        /// </summary>
        public DocumentoImpressao converte(WMS_Fila wmsFila)
        {
            var returno = new DocumentoImpressao()
            {
                tipoDocumento = 119,
                grupo = wmsFila.Grupo,
                empresa = wmsFila.Empresa,
                filial = wmsFila.Filial,
                unidade = wmsFila.Unidade,
                cnpjCpfCodigo = wmsFila.CnpjCpfCodigoClienteWMS,
                diferenciadorNumero = wmsFila.DiferenciadorNumerosip,
                serie = 0,
                numeroInicial = (int)wmsFila.Numero,
                numeroFinal = (int)wmsFila.Numero
            };

            // Optional WMS values (NumeroSeparacaosip, validado, SequenciaPallet) become 0 when
            // null. The recorded user is the executing user, read through Usuarioexecutor.Value.
            returno.numeroSeparacao = wmsFila.NumeroSeparacaosip != null ? wmsFila.NumeroSeparacaosip.Value : 0;
            returno.usuario = wmsFila.Usuarioexecutor.Value;
            returno.emissaoEletronica = 1;
            returno.validado = wmsFila.validado != null ? wmsFila.validado.Value : 0;
            returno.sequenciapallet = wmsFila.SequenciaPallet != null ? wmsFila.SequenciaPallet.Value : 0;
            return returno;
        }

        /// <summary>
        /// An afretamento carries the vehicle's document as cnpjCpfCodigo and its emitting user.
        /// Série is fixed at 0 and emissaoEletronica at 1.
        /// </summary>
        public DocumentoImpressao converte(Types.Afretamento afretamento)
        {
            return new DocumentoImpressao()
            {
                tipoDocumento = 24,

                grupo = afretamento.Grupo,
                empresa = afretamento.Empresa,
                filial = afretamento.Filial,
                unidade = afretamento.Unidade,
                cnpjCpfCodigo = afretamento.CnpjCpfCodigoVeiculo,
                diferenciadorNumero = afretamento.DiferenciadorNumero,
                serie = 0,

                numeroInicial = afretamento.Numero,
                numeroFinal = afretamento.Numero,

                numeroSeparacao = 0,
                usuario = afretamento.UsuarioEmissor.Value,
                emissaoEletronica = 1
            };
        }

        /// <summary>
        /// Vale-pedágio takes its diferenciador and range from its sequence fields and copies
        /// IntegracaoAdministradora into emissaoEletronica.
        /// </summary>
        public DocumentoImpressao converte(Types.ValePedagio valepedagio)
        {
            return new DocumentoImpressao()
            {
                tipoDocumento = 76,

                grupo = valepedagio.Grupo,
                empresa = valepedagio.Empresa,
                filial = valepedagio.Filial,
                unidade = valepedagio.Unidade,
                cnpjCpfCodigo = null,
                diferenciadorNumero = valepedagio.DiferenciadorSequencia,
                serie = 0,

                numeroInicial = valepedagio.Sequencia,
                numeroFinal = valepedagio.Sequencia,

                numeroSeparacao = 0,
                usuario = valepedagio.UsuarioEmissor.Value,
                emissaoEletronica = valepedagio.IntegracaoAdministradora
            };
        }

        /// <summary>
        /// Same mapping as the queue-row constructor but null-tolerant: missing type, unit key,
        /// diferenciador, sequence or separation become 0 and Serie stays null if absent. validado
        /// keeps the 0 from the default constructor and sequenciapallet stays null.
        /// </summary>
        public DocumentoImpressao converte(FilaImpressao_Documento filaImpressao_Documento)
        {
            var returno = new DocumentoImpressao();
            returno.tipoDocumento = filaImpressao_Documento.TipoDocumento ?? 0;
            returno.grupo = filaImpressao_Documento.Grupo ?? 0;
            returno.empresa = filaImpressao_Documento.Empresa ?? 0;
            returno.filial = filaImpressao_Documento.Filial ?? 0;
            returno.unidade = filaImpressao_Documento.Unidade ?? 0;

            returno.cnpjCpfCodigo = filaImpressao_Documento.CnpjCpfCodigo;
            returno.diferenciadorNumero = filaImpressao_Documento.DiferenciadorNumero ?? 0;
            returno.serie = filaImpressao_Documento.Serie;
            // A row without NumeroSequencia yields the range 0..0.
            returno.numeroInicial = filaImpressao_Documento.NumeroSequencia ?? 0;
            returno.numeroFinal = filaImpressao_Documento.NumeroSequencia ?? 0;
            returno.numeroSeparacao = filaImpressao_Documento.NumeroSeparacao ?? 0;
            returno.usuario = filaImpressao_Documento.Usuario;
            returno.emissaoEletronica = filaImpressao_Documento.EmissaoEletronica;
            returno.idFilaImpresao = filaImpressao_Documento.idFilaImpressao;
            returno.idFilaImpresaoDocumento = filaImpressao_Documento.id;
            returno.idFilaImpressao = filaImpressao_Documento.idFilaImpressao;
            returno.dtEmissao = filaImpressao_Documento.DtEmissao;
            returno.chaveAcesso = filaImpressao_Documento.ChaveAcesso;

            return returno;
        }

        /// <summary>
        /// Builds a name from the type, unit key and first number only. Type 23, grupo 1, empresa
        /// 2, filial 3, unidade 4 and number 150 give "T23G1E2F3U4N150", so documents differing
        /// only in série, diferenciador or range end share a name.
        /// </summary>
        public string nomeArquivo()
        {
            return string.Format("T{0}G{1}E{2}F{3}U{4}N{5}", tipoDocumento, grupo, empresa, filial, unidade, numeroInicial);    
        }

        /// <summary>
        /// Text for log lines such as the one in Manifesto.geraParametros. It shows numeroInicial
        /// only, and a null cnpjCpfCodigo, diferenciadorNumero or serie prints as empty.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Tipo Documento: {0} Grupo: {1} Empresa: {2} Filial: {3} Unidade: {4} CnpfCpfCodigo: {5} DiferenciadorNumero: {6} Serie: {7} Numero: {8} Usuario: {9}", tipoDocumento, grupo, empresa, filial, unidade, cnpjCpfCodigo, diferenciadorNumero, serie, numeroInicial, usuario);            
        }
    }
}
