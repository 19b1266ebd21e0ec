using System;
using System.Collections.Generic;
using System.Globalization;
using DrateVio.Virtual.OpenAccess;

namespace DrateVio.Virtual.BLL
{
    /// <summary>Configurações de uma filial (colunas de filial): o fuso horário (fusohorario, ex. "-03:00"), a pasta de retorno da NFS-e.</summary>
    public class Filial_Configuracao : BaseBLL
    {
        #region Construtores
        public Filial_Configuracao(PelvivioConnection pConexao) : base(pConexao)
        {
        }
        #endregion

        #region Métodos
        /// <summary>Pede uma coluna ao próximo Select (sem nenhuma, todas).</summary>
        public Filial_Configuracao AddColumn(Enum pColuna)
        {
            this.AdicionarColuna(pColuna);
            return this;
        }

        /// <summary>As configurações da filial; novas quando ela não existe.</summary>
        public Types.Filial_Configuracao Select(int pGrupo, int pEmpresa, int pFilial)
        {
            return this.ConsultarUm<Types.Filial_Configuracao>("select " + this.ListaColunas() + " from filial where grupo = @grupo and empresa = @empresa and codigo = @filial",
                Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial));
        }
        #endregion

        #region Métodos estáticos
        /// <summary>
        /// A data e hora pDataHora (agora quando nula) no horário local da filial (a unidade segue o
        /// fuso da sua filial; sem fuso gravado vale o do servidor), como texto: "yyyy-MM-dd" quando
        /// pData é 1, "HH:mm:ss" quando pHora é 1, separados por espaço, e o fuso ("-03:00") quando
        /// pFuso é 1.
        /// </summary>
        public static string Fnc_Define_HorarioLocal(PelvivioConnection pConexao, int pGrupo, int pEmpresa, int pFilial, int pUnidade, DateTime? pDataHora, int pData, int pHora, int pFuso)
        {
            object lFuso;
            using (var lConfiguracao = new Filial_Configuracao(pConexao))
                lFuso = lConfiguracao.Escalar("select fusohorario from filial where grupo = @grupo and empresa = @empresa and codigo = @filial",
                    Parametro("grupo", pGrupo), Parametro("empresa", pEmpresa), Parametro("filial", pFilial));

            DateTimeOffset lAgora = pDataHora.HasValue ? new DateTimeOffset(pDataHora.Value) : DateTimeOffset.Now;
            TimeSpan lDeslocamento;
            string lTexto = lFuso as string;
            if (!string.IsNullOrWhiteSpace(lTexto) && TimeSpan.TryParse(lTexto.Trim().TrimStart('+'), CultureInfo.InvariantCulture, out lDeslocamento))
                lAgora = lAgora.ToOffset(lDeslocamento);

            var lPartes = new List<string>();
            if (pData == 1)
                lPartes.Add(lAgora.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            if (pHora == 1)
                lPartes.Add(lAgora.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
            string lRetorno = string.Join(" ", lPartes);
            if (pFuso == 1)
                lRetorno += lAgora.ToString("zzz", CultureInfo.InvariantCulture);
            return lRetorno;
        }
        #endregion
    }
}
