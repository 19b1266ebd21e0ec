/*
 * Maps one allowed value of a list parameter. The value is part of the key, so each service and
 * parameter can hold a given value only once.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuickConfigParametro.Entidades
{
    [Table("gerenciamentoservico_parametro_lista", Schema = "manutencao")]
    public class gerenciamentoservico_parametro_lista
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int codigoservico { get; set; }

        [Key]
        [Column(Order = 1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Display(Name = "Nome parâmetro")]
        public string nomeparametro { get; set; }

        /// <summary>
        /// Third key part, so Find would need codigoservico, nomeparametro and this value in that
        /// order.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public string valorparametro { get; set; }
    }
}
