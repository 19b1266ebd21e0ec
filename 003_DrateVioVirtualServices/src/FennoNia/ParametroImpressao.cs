/*
 * Holds the print settings a document class resolves for one document type: printer, form name and
 * author, paper orientation, size, report version and binary, and whether a PDF is stored. Convert
 * fills printer, form name and orientation from a unit parameter record, choosing which columns to
 * read by the record's own TipoDocumento. Every other member keeps whatever value it already had.
 */
using System;
using DrateVio.Virtual.Types;

namespace DrateVio.Virtual.Services.FennoNia
{
    public class ParametroImpressao
    {
        public string impressora { get; set; }
        public int autorformulario { get; set; }
        public string nomeformulario { get; set; }
        public int orientacaoPapel { get; set; }
        public int altura { get; set; }
        public int largura { get; set; }
        public int versaoRPTDocumentoEletronico { get; set; }
        public Byte[] rPTDocumentoEletronicoBinario { get; set; }
        public bool armazenarPDF { get; set; }
        /// <summary>
        /// A null record changes nothing. NotaFiscalServico and CTE read the same plain columns,
        /// and PagamentoEletronicoFrete reads its PEF form and orientation columns. Every other
        /// type, NotaFiscalSaida included, reads the electronic-document columns. autorformulario
        /// is never set here.
        /// </summary>
        public void Convert(Unidade_Parametro uniPar)
        {
            if (uniPar != null)
            {
                if (uniPar.TipoDocumento == (int)TipoDocumento.NotaFiscalServico)
                {
                    this.impressora = uniPar.NomeImpressoraDocumento;
                    this.nomeformulario = uniPar.NomeFormulario;
                    this.orientacaoPapel = uniPar.OrientacaoPapel;
                }
                else if (uniPar.TipoDocumento == (int)TipoDocumento.CTE)
                {
                    this.impressora = uniPar.NomeImpressoraDocumento;
                    this.nomeformulario = uniPar.NomeFormulario;
                    this.orientacaoPapel = uniPar.OrientacaoPapel;
                }
                else if (uniPar.TipoDocumento == (int)TipoDocumento.PagamentoEletronicoFrete)
                {
                    // The printer still comes from the plain column; only the form and orientation
                    // use the PEF-specific ones.
                    this.impressora = uniPar.NomeImpressoraDocumento;
                    this.nomeformulario = uniPar.NomeFormularioPEF;
                    this.orientacaoPapel = (int)uniPar.OrientacaoPapelPEF;
                }
                else
                {
                    this.impressora = uniPar.NomeImpressoraDocumentoEletronico;
                    this.nomeformulario = uniPar.NomeFormularioDocumentoEletronico;
                    this.orientacaoPapel = uniPar.OrientacaoFormularioDocumentoEletronico;
                }
            }
        }
    }
}
