/*
 * Supplies the type 6 specifics to the generic Documento print flow. It builds the report
 * parameter list from a DocumentoImpressao, lists unprinted documents since a date, marks one as
 * printed, reads the form name and author from the per-unit parameter table, and decides whether
 * PDFs are stored. Most of the data work is delegated to BLL.Conhecimento and
 * BLL.IxlaNor.Conhecimento_Parametro. This class converts their results into the shapes the base
 * class expects and logs each step through the base connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DrateVio.Virtual.BLL;
using DrateVio.Virtual.DAL;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.Arquivo;
using DrateVio.Virtual.Util;
using DrateVio.Virtual.Util.Structs.WebRPT;
using DrateVio.Virtual.Services.Maintenance;
using DrateVio.Virtual.Types;
using System.Xml.Serialization;
using DrateVio.Virtual.BLL.Arquivo;

namespace DrateVio.Virtual.Services.FennoNia
{
	/// <summary>
	/// Print handler for document type 6, which FennoNia2 maps to this class.
	/// </summary>
	public class Conhecimento : Documento
	{
		public Conhecimento()
			: base()
		{
			// The type code is assigned through the type name, so it is shared state on Documento
			// rather than a field of this instance.
			Documento.tipoDocumento = 6;
		}

		private List<Param> generateParameters(int grupo, int empresa, int filial, int unidade, int diferenciadorNumero, int serie, int numeroSequenciaInicial, int numeroSequenciaFinal, int usuario)
		{
			base.Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} NumeroSequenciaInicial: {6} NumeroSequenciaFinal: {7} Usuario: {8}", new object[] { grupo, empresa, filial, unidade, diferenciadorNumero, serie, numeroSequenciaInicial, numeroSequenciaFinal, usuario }), TipoMensagemLog.Debug);

			List<Param> parameters = new List<Param>() {
                new Param(){ Nome= "Grupo", Value = grupo.ToString()},
                new Param(){ Nome= "Empresa", Value = empresa.ToString()},
                new Param(){ Nome= "Filial", Value = filial.ToString()},
                new Param(){ Nome= "Unidade", Value = unidade.ToString()},
                new Param(){ Nome= "Diferenciador", Value = diferenciadorNumero.ToString()},
                new Param(){ Nome= "Serie", Value = serie.ToString()},
                new Param(){ Nome= "Numeroinicial", Value = numeroSequenciaInicial.ToString()},
                new Param(){ Nome= "Numerofinal", Value = numeroSequenciaFinal.ToString()},
                new Param(){ Nome= "Usuario", Value = usuario.ToString()},
                new Param(){ Nome= "Dacteimpressa", Value = "Todos"}
            };

			return parameters;
		}

		public override void marcaComoImpresso(PelvivioConnection pConexao, DocumentoImpressao pObject)
		{
			base.Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} DiferenciadorNumero: {4} Serie: {5} Numero: {6} ", new object[] { pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial }), TipoMensagemLog.Debug);

			// diferenciadorNumero and serie are nullable and read with .Value, so a
			// DocumentoImpressao missing either throws InvalidOperationException before anything
			// is marked; only numeroInicial identifies the document here, and the range end is not
			// used.
			new BLL.Conhecimento().marcaComoImpresso(pConexao, pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial);
		}

		public override List<Param> geraParametros(DocumentoImpressao pObject)
		{
			base.Conexao.WriteLineLog("ATENÇÃO: Gerando os parametros do relatório" + pObject.ToString(), TipoMensagemLog.Debug);

			// The same nullable rule as in marcaComoImpresso applies, and the list from
			// generateParameters is returned unchanged.
			return generateParameters(pObject.grupo, pObject.empresa, pObject.filial, pObject.unidade, pObject.diferenciadorNumero.Value, pObject.serie.Value, pObject.numeroInicial, pObject.numeroFinal, pObject.usuario);
		}

		public override IList<DocumentoImpressao> listaNaoImpresso(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime pApartirDe)
		{
			base.Conexao.WriteLineLog("ATENÇÃO: Listando documentos não impressos"
				 + String.Format("Grupo: {0} Empresa: {1} Filial: {2} Unidade: {3} Data Busca: {4} ", pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe), TipoMensagemLog.Debug);

			// Rows that BLL.Conhecimento finds from pApartirDe onward are converted into
			// DocumentoImpressao items for the caller.
			return new DocumentoImpressao().converte(new BLL.Conhecimento().porDocumentoImpressao(pConexao, pGrupo, pEmpresa, pFilial, pUnidade, pApartirDe));
		}

		public override ParametroImpressao buscaParametroImpressao(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, string pCnpj, int pTipoDocumento)
		{
			ParametroImpressao parametro = new ParametroImpressao();

			Types.IxlaNor.Conhecimento_Parametro cp = new BLL.IxlaNor.Conhecimento_Parametro(pConexao).Select(pGrupo, pEmpresa, pFilial, pUnidade);

			if (cp.HasRow)
			{
				parametro.nomeformulario = cp.NomeFormulario;
				// A missing author falls back to 1, so autorformulario is always set; when no
				// parameter row exists the form name is null and the author is also 1.
				parametro.autorformulario = (cp.autorFormulario == null ? 1 : (int)cp.autorFormulario);
			}
			else
			{
				parametro.nomeformulario = null;
				parametro.autorformulario = 1;
			}

			return parametro;
		}

		public override bool salvarPDF(PelvivioConnection pConexao)
		{
			EDIWS ws = new EDIWS(pConexao, "EDIWS", "WebService", null);

			// The PDF-storage decision is read from the EDIWS WebService settings on every call,
			// not cached.
			return ws.ArmazenarPDFCTE;
		}

		public override IDictionary<string, object> geraParametrosEtiquetas(DocumentoImpressao pObject)
		{
			// Label parameters are not available for this type, so any caller asking for them gets
			// NotSupportedException.
			throw new NotSupportedException();
		}
	}
}
