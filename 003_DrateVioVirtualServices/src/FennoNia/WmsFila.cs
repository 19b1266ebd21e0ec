/*
 * Implements the Documento print hooks for the WmsFila document type. listaNaoImpresso reads
 * records from BLL.WMS_Fila from a start date on and converts them to DocumentoImpressao items.
 * geraParametros maps one item to named report parameters. marcaComoImpresso passes the item's
 * key, separation number, validado flag and user back to BLL.WMS_Fila. buscaParametroImpressao
 * takes printer and form from the client's WMS link setup first and falls back to the unit's label
 * setup. To build parameters, an item must carry diferenciadorNumero, serie, sequenciapallet and
 * validado, because each is read with .Value.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types;
using DrateVio.Virtual.Util.Structs.WebRPT;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DrateVio.Virtual.Services.FennoNia
{
    public class WmsFila : Documento
    {
        /// <summary>
        /// Sets the inherited tipoDocumento field to TypeDocPrint.WmsFilaPedido.
        /// </summary>
        public WmsFila()
        {
            tipoDocumento = TypeDocPrint.WmsFilaPedido;
        }

        /// <summary>
        /// Logs the inputs, then returns nine Param entries, each value rendered with ToString. The
        /// entries are keyed by grupo, empresa, filial, unidade, diferenciador, separation number,
        /// user, pallet sequence and validado.
        /// </summary>
        List<Param> generateParameters(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int serie,
            int numeroSequenciaInicial, int numeroSequenciaFinal, int numeroSeparacao, int usuario, int sequenciapallet, int validado)
        {
            Conexao.WriteLineLog($"ATENÇÃO: Gerando os parametros do relatório" +
                $"Grupo: {grupo} Empresa: {empresa} Filial: {filial} Unidade: {unidade} DiferenciadorNumero: {diferenciadorNumero} Serie: {serie} NumeroSequenciaInicial: {numeroSequenciaInicial} NumeroSequenciaFinal: {numeroSequenciaFinal} Usuario: {usuario}", TipoMensagemLog.Debug);

            return new List<Param>() { 
    new Param(){Nome = "Grupo", Value =grupo.ToString()},
    new Param(){Nome = "Empresa", Value =empresa.ToString()},
    new Param(){Nome = "Filial", Value =filial.ToString()},
    new Param(){Nome = "Unidade", Value =unidade.ToString()},
    new Param(){Nome = "Diferenciadornumero", Value = diferenciadorNumero.ToString()},
    new Param(){Nome = "Numeroseparacao", Value = numeroSeparacao.ToString()},
    new Param(){Nome = "Usuario", Value =usuario.ToString()},
    new Param(){Nome = "Sequenciapallet", Value =sequenciapallet.ToString()},
    new Param(){Nome = "Validado", Value =validado.ToString()}
};
        }

        /// <summary>
        /// Here the record is identified by numeroSeparacao rather than numeroInicial, and validado
        /// and usuario are passed along to the BLL call. The log line prints diferenciadorNumero
        /// directly, so a null value only throws later, at .Value, after the log line is written.
        /// </summary>
        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog($"ATENÇÃO: Gerando os parametros do relatório" +
                $"Grupo: {pObject.grupo} Empresa: {pObject.empresa} Filial: {pObject.filial} Unidade: {pObject.unidade} DiferenciadorNumero: {pObject.diferenciadorNumero} Serie: {pObject.serie} Numero: {pObject.numeroSeparacao} ", TipoMensagemLog.Debug);

            new BLL.WMS_Fila().marcaComoImpresso(pConexao,
            pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.numeroSeparacao, pObject.validado, pObject.usuario);
        }

        /// <summary>
        /// Every nullable field read here with .Value must be set, or InvalidOperationException is
        /// thrown. For example, an item with a null serie fails before any parameter is built.
        /// </summary>
        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog($"ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.Debug);
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade,
                pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.numeroSeparacao,
                pObject.usuario, pObject.sequenciapallet.Value, pObject.validado.Value);
        }

        /// <summary>
        /// Fetches records from BLL.WMS_Fila for the unit key from pApartirDe on, then converts
        /// them with DocumentoImpressao.converte into the returned list.
        /// </summary>
        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            Conexao.WriteLineLog($"ATENÇÃO: Listando documentos não impressos" + $"Grupo: {pGrupo} Empresa: {pEmpresa} Filial: {pFilial} Unidade: {pUnidade} Data Busca: {pApartirDe} ", TipoMensagemLog.Debug);
            return new DocumentoImpressao().converte(new BLL.WMS_Fila().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
        }

        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpj, int pTipoDocumento)
        {
            ParametroImpressao returnValue = new ParametroImpressao();
            BLL.WMS_Fila tBLL = new BLL.WMS_Fila();
            // Takes the first client WMS link row that matches the unit key, CNPJ and document
            // type; FirstOrDefault yields null when none match.
            Cadastro_Vinculo_WMS tResults = new BLL.Cadastro_Vinculo_WMS()
                .configuracaoClienteWMS(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pCnpj, pTipoDocumento)
                .FirstOrDefault();

            // The row is used only when its separation-volume form name has non-whitespace text. A
            // name of three spaces, for example, is skipped and leaves nomeformulario unset here.
            if (tResults != null && !string.IsNullOrEmpty(tResults.NomeFormularioEtiquetaSeparacaoVolume) && !string.IsNullOrWhiteSpace(tResults.NomeFormularioEtiquetaSeparacaoVolume))
            {
                returnValue.impressora = tResults.NomeImpressoraEtiquetaSeparacaoVolume;
                returnValue.nomeformulario = tResults.NomeFormularioEtiquetaSeparacaoVolume;
                // Paper orientation is fixed at 1 whenever a form is taken, in both stages.
                returnValue.orientacaoPapel = 1;
            }

            // Falls back to the unit label setup when the client stage set no form name. If
            // neither source is found, the result carries no printer, form or orientation set by
            // this method.
            if (string.IsNullOrEmpty(returnValue.nomeformulario))
            {
                var tParam = new BLL.WMS_ConfiguracaoEtiqueta();
                // FirstOrDefault gives null when the unit has no label setup, and then no
                // values are taken from it.
                var lConfig = tParam.configuracaoUnidade(pConexao, pGrupo, pEmpresa, pFilial, pUnidade).FirstOrDefault();
                if (lConfig != null)
                {
                    returnValue.impressora = lConfig.NomeImpressoraEtiquetaSeparacaoVolume;
                    returnValue.nomeformulario = lConfig.NomeFormularioEtiquetaSeparacaoVolume;
                    returnValue.orientacaoPapel = 1;
                }
            }

            return returnValue;
        }
        /// <summary>
        /// Returns false in every case.
        /// </summary>
        public override bool salvarPDF(PelvivioConnection pConexao)
        {
            return false;
        }
        /// <summary>
        /// This document type does not support label parameters, so any call throws
        /// NotSupportedException.
        /// </summary>
        public override IDictionary<string, object> geraParametrosEtiquetas(DocumentoImpressao pObject)
        {
            throw new NotSupportedException();
        }
    }
}
