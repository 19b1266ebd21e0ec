/*
 * Implements the Documento print hooks for the ValePedagio document type. listaNaoImpresso reads
 * records from BLL.ValePedagio from a start date on and converts them to DocumentoImpressao items.
 * geraParametros turns one item into named report parameters. buscaParametroImpressao reads the
 * form name and author from the unit's ValePedagio_Parametro row. marcaComoImpresso flags a record
 * by its key and number. Each item must carry a diferenciadorNumero, because every path that reads
 * it uses .Value.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Util.Structs.WebRPT;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.Services.FennoNia
{
    public class ValePedagio : Documento
    {
        /// <summary>
        /// Sets the inherited tipoDocumento field to TypeDocPrint.ValePedagio; the constructor sets
        /// no other state.
        /// </summary>
        public ValePedagio()
        {
            tipoDocumento = TypeDocPrint.ValePedagio;
        }

        /// <summary>
        /// Logs the inputs at Debug level, then builds eight Param entries whose values are the
        /// ints rendered with ToString. The report names differ from the argument names: for
        /// example, pNumeroSequenciaInicial goes out as SequenciaInicial and pUsuario as
        /// Usuarioemissor.
        /// </summary>
        List<Param> generateParameters(int pGrupo, int pEmpresa, int pFilial, int pUnidade,
            int pDiferenciadorSequencia, int pNumeroSequenciaInicial, int pNumeroSequenciaFinal, int pUsuario)
        {
            Conexao.WriteLineLog($"ATENÇÃO: Gerando os parametros do relatório" +
                $"Grupo: {pGrupo} Empresa: {pEmpresa} Filial: {pFilial} Unidade: {pUnidade} DiferenciadorNumero: {pDiferenciadorSequencia} NumeroSequenciaInicial: {pNumeroSequenciaInicial} NumeroSequenciaFinal: {pNumeroSequenciaFinal} Usuario: {pUsuario}", TipoMensagemLog.Debug);

            return new List<Param>() {
    new Param(){Nome="Grupo", Value = pGrupo.ToString()},
    new Param(){Nome="Empresa", Value = pEmpresa.ToString()},
    new Param(){Nome="Filial", Value = pFilial.ToString()},
    new Param(){Nome="Unidade", Value = pUnidade.ToString()},
    new Param(){Nome="DiferenciadorSequencia", Value = pDiferenciadorSequencia.ToString()},
    new Param(){Nome="SequenciaInicial", Value = pNumeroSequenciaInicial.ToString()},
    new Param(){Nome="SequenciaFinal", Value = pNumeroSequenciaFinal.ToString()},
    new Param(){Nome="Usuarioemissor", Value = pUsuario.ToString()}};
        }

        public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string cnpj, int pTipoDocumento)
        {
            ParametroImpressao returnValue = new ParametroImpressao();
            // Looks up the print parameter row by grupo, empresa, filial and unidade.
            var param = new BLL.IxlaNor.ValePedagio_Parametro(pConexao).Select(pGrupo, pEmpresa,
                pFilial, pUnidade);
            // With no row, the form name stays null and the author falls back to 1. That is the
            // same author used when the row exists but autorFormulario is null, so a row with form
            // X and a null author gives (X, 1).
            if (param.HasRow)
            {
                returnValue.nomeformulario = param.NomeFormulario;
                returnValue.autorformulario = param.autorFormulario ?? 1;//nulo default 1
            }
            else
            {
                returnValue.nomeformulario = null;
                returnValue.autorformulario = 1;//nulo default 1
            }

            return returnValue;
        }

        /// <summary>
        /// The log line already reads diferenciadorNumero.Value, so a null value throws
        /// InvalidOperationException before anything is flagged. The record is identified by the
        /// four key values, diferenciadorNumero and numeroInicial.
        /// </summary>
        public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog($"ATENÇÃO: Gerando os parametros do relatório" +
                $"Grupo: {pObject.grupo} Empresa: {pObject.empresa} Filial: {pObject.filial} Unidade: {pObject.unidade} DiferenciadorNumero: {pObject.diferenciadorNumero.Value} Numero: {pObject.numeroInicial} ", TipoMensagemLog.Debug);
            new BLL.ValePedagio().marcaComoImpresso(pConexao,
                pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.numeroInicial);
        }

        /// <summary>
        /// Delegates to generateParameters, passing the numeroInicial to numeroFinal range and the
        /// issuing user.
        /// </summary>
        public override List<Param> geraParametros(DocumentoImpressao pObject)
        {
            Conexao.WriteLineLog($"ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.Debug);
            return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade,
                pObject.diferenciadorNumero.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.usuario);
        }

        /// <summary>
        /// Fetches records from BLL.ValePedagio for the unit key from pApartirDe on, then converts
        /// them with DocumentoImpressao.converte into the returned list.
        /// </summary>
        public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
        {
            Conexao.WriteLineLog($"ATENÇÃO: Listando documentos não impressos" + $"Grupo: {pGrupo} Empresa: {pEmpresa} Filial: {pFilial} Unidade: {pUnidade} Data Busca: {pApartirDe} ", TipoMensagemLog.Debug);
            return new DocumentoImpressao().converte(new BLL.ValePedagio().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
        }

        /// <summary>
        /// Returns false in every case, after constructing a Maintenance.EDIWS with this
        /// connection.
        /// </summary>
        public override bool salvarPDF(PelvivioConnection pConexao)
        {
            new Maintenance.EDIWS(pConexao, "EDIWS", "WebService", null);
            return false;
        }
        #region Não utilizado
        /// <summary>
        /// This document type does not support label parameters, so any call throws
        /// NotSupportedException.
        /// </summary>
        public override IDictionary<string, object> geraParametrosEtiquetas(DocumentoImpressao pObject)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
