/*
 * Entity model for one row that ties an integer action id and a text object id to a required user
 * Guid and a timestamp; the User navigation is left out of Newtonsoft.Json output.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    public class Audyt
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 Id { get; set; }

        [Required]
        public Int32 AkcjaId { get; set; }

        /// <summary>
        /// The citext column type makes PostgreSQL compare and index this value case-insensitively.
        /// </summary>
        [Required, Column(TypeName = "citext")]
        public String ObiektId { get; set; }

        [Required]
        public Guid User4UId { get; set; }

        [JsonIgnore]
        public UserF4U User { get; set; }

        [Required]
        public DateTime DataCzasWykonania { get; set; }

        [Column(TypeName = "citext")]
        public String Opis { get; set; }
    }
}
