/*
 * Turns the system's records into the dictionaries PagBem expects. Participante reads a
 * registration on the instance's connection and maps it to a party. Viagem maps a contract to a
 * trip with its plates and instalments. Digitos reduces phone numbers to digits. Optional values
 * that are absent become null entries rather than missing keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.BLL.PEF.PagBem
{
    /// <summary>
    /// How PagBem's REST service (JSON) takes a party, a vehicle and a trip: requests are
    /// dictionaries, so the keys are the JSON fields sent.
    /// </summary>
    public abstract class BasePagBem : BaseBLL
    {
        /// <summary>The registration pCodigo as a PagBem party (document, names, contacts, address, RNTRC).</summary>
        protected Dictionary<string, object> Participante(string pCodigo)
        {
            // Reads through this instance's connection; a null result and an empty Codigo both
            // count as not found.
            Types.Cadastro lCadastro = new Cadastro(this.Conexao).Select(pCodigo);
            if (lCadastro == null || string.IsNullOrEmpty(lCadastro.Codigo))
                throw new Exception(string.Format("Cadastro {0} não encontrado.", pCodigo));
            // nomeFantasia falls back to the corporate name when empty. The CEP is padded to eight
            // digits, so 1310100 becomes "01310100". The city's IBGE code comes from a custom
            // field of the registration.
            return new Dictionary<string, object>()
            {
                { "cpfCnpj", lCadastro.Codigo },
                { "nome", lCadastro.RazaoSocial },
                { "nomeFantasia", string.IsNullOrEmpty(lCadastro.NomeFantasia) ? lCadastro.RazaoSocial : lCadastro.NomeFantasia },
                { "rntrc", lCadastro.NumeroRntrc },
                { "rg", lCadastro.Identidade },
                { "dataNascimento", lCadastro.DtNascimento.HasValue ? lCadastro.DtNascimento.Value.ToString("yyyy-MM-dd") : null },
                { "email", lCadastro.Email },
                { "telefone", Digitos(lCadastro.DddFone, lCadastro.FoneSemDdd) },
                { "celular", Digitos(lCadastro.DddCelular, lCadastro.CelularSemDdd) },
                { "endereco", new Dictionary<string, object>()
                    {
                        { "cep", lCadastro.Cep.HasValue ? lCadastro.Cep.Value.ToString("00000000") : null },
                        { "logradouro", lCadastro.Endereco },
                        { "numero", lCadastro.Numero },
                        { "complemento", lCadastro.Complemento },
                        { "bairro", lCadastro.Bairro },
                        { "codigoIbge", lCadastro.GetCustomFieldValue<string>("CidadeCodigoIBGE") }
                    }
                }
            };
        }

        /// <summary>The contract as a PagBem trip: parties, vehicles, dates, load, values and instalments.</summary>
        protected static Dictionary<string, object> Viagem(Types.PEF.PEF pPef)
        {
            // numeroCliente joins group, company and contract sequence, so 1, 2 and 345 give
            // "1-2-345". An absent party or address gives a null field instead of throwing. Dates
            // go without a time zone. placas keeps only the non-empty plates in
            // tractor-then-trailers order, so a tractor with one trailer sends two entries. A null
            // Parcelas list sends an empty array.
            return new Dictionary<string, object>()
            {
                { "numeroCliente", string.Format("{0}-{1}-{2}", pPef.Grupo, pPef.Empresa, pPef.SequenciaPEF) },
                { "cnpjContratante", pPef.CnpjFilialContratante },
                { "cpfCnpjContratado", pPef.Contratado == null ? null : pPef.Contratado.Codigo },
                { "cpfMotorista", pPef.Motorista == null ? null : pPef.Motorista.Codigo },
                { "cpfCnpjDestinatario", pPef.Destinatario == null ? null : pPef.Destinatario.Codigo },
                { "placas", new[] { pPef.PlacaVeiculo, pPef.PlacaCarreta1, pPef.PlacaCarreta2, pPef.PlacaCarreta3 }.Where(p => !string.IsNullOrEmpty(p)).ToArray() },
                { "codigoIbgeOrigem", pPef.EnderecoOrigem == null ? null : pPef.EnderecoOrigem.CodigoIbgeCidade },
                { "codigoIbgeDestino", pPef.EnderecoDestino == null ? null : pPef.EnderecoDestino.CodigoIbgeCidade },
                { "dataInicio", pPef.DtPrevisaoSaida.HasValue ? pPef.DtPrevisaoSaida.Value.ToString("yyyy-MM-ddTHH:mm:ss") : null },
                { "dataFim", pPef.DtPrevisaoChegada.HasValue ? pPef.DtPrevisaoChegada.Value.ToString("yyyy-MM-ddTHH:mm:ss") : null },
                { "pesoCarga", pPef.PesoTotalCarga },
                { "valorFrete", pPef.ValorTotalFrete },
                { "valorPedagio", pPef.ValorTotalPedagio },
                { "valorINSS", pPef.ValorTotalINSS },
                { "valorIRRF", pPef.ValorTotalIRRF },
                { "valorSestSenat", pPef.ValorTotalSestSenat },
                { "parcelas", (pPef.Parcelas ?? new List<Types.PEF.Parcela>()).Select(p => new Dictionary<string, object>()
                    {
                        { "numero", p.IDParcelaPEF }, { "tipo", p.TipoCalculo.ToString() }, { "valor", p.Valor }, { "dataVencimento", p.DtVencimento.ToString("yyyy-MM-dd") }
                    }).ToArray() }
            };
        }

        /// <summary>
        /// Joins area code and number and keeps only the digits, so "(11)" and "9 8765-4321" give
        /// "11987654321".
        /// </summary>
        protected static string Digitos(string pDdd, string pNumero)
        {
            // Without a number the phone is reported as absent, even when an area code exists.
            if (string.IsNullOrEmpty(pNumero))
                return null;
            // A null area code is treated as empty, so the number alone is kept.
            return new string(((pDdd ?? "") + pNumero).Where(char.IsDigit).ToArray());
        }
    }
}
