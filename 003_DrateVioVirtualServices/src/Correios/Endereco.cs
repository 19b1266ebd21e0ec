/*
 * Exposes address lookups as a thin pass-through: each method builds a new BLL.Correios.Endereco
 * and returns its matching Procurar or BuscarPorCEP result unchanged, so this class keeps no state
 * between calls.
 */
using DrateVio.Virtual.Types.Correios;
using System.Collections.Generic;
using DrateVio.Virtual.BLL.Correios; 

namespace DrateVio.Virtual.Services.Correios
{
    public class Endereco
    {
        public List<RetornoEndereco> Procurar(string pEnderecoOuCEP)
        {
            return new BLL.Correios.Endereco().Procurar(pEnderecoOuCEP);
        }

        public List<RetornoEndereco> Procurar(string pUF, string pCidade, string pBairro, string pEndereco, int? pNumeroEndereco)
        {
            return new BLL.Correios.Endereco().Procurar(pUF, pCidade, pBairro, pEndereco, pNumeroEndereco);
        }

        public RetornoEndereco BuscarPorCEP(string pCEP)
        {
            return new BLL.Correios.Endereco().BuscarPorCEP(pCEP);
        }
    }
}
