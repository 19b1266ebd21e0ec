/*
 * Maps one parameter of a service. Each row is identified by the pair codigoservico and
 * nomeparametro.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuickConfigParametro.Entidades
{
    [Table("gerenciamentoservico_parametro", Schema = "manutencao")]
    public class gerenciamentoservico_parametro
    {
        /// <summary>
        /// The code supplies key values, not the database. Column Order fixes the key order, so
        /// Find must receive (codigoservico, nomeparametro) in that order.
        /// </summary>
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
        /// Only the key parts have mapping rules; the other properties map by name, and the form
        /// compares formatoparametro to codes as text.
        /// </summary>
        public string descricaoparametro { get; set; }

        [Required(ErrorMessage = "O campo formatoparametro não foi definido.")]
        public int formatoparametro { get; set; }

        public string valorparametro { get; set; }

        public int visivel { get; set; }
        public int lista { get; set; }
    }
}
