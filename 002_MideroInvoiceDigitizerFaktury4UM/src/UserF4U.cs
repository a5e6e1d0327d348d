using Midero.InvoiceDigitizer.Models.DB;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// Users are kept active and undeleted from construction; Aktualizuj can later turn them off.
    /// </summary>
    public class UserF4U
    {
        /// <summary>
        /// Konstruktor klasy `UserF4U`
        /// </summary>
        public UserF4U()
        {
            // Notes starts as an empty set so items can be added before it is loaded from the
            // database.
            Notes = new HashSet<Notatka>();
            Active = true;
            Deleted = false;
        }

        [Required]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Identyfikator firmy, dla której użytkownik pracuje. Rola użytkownika warunkuje uprawienienia użytkownika względem tej firmy: np. użytkownik może wystawiać faktury.
        /// </summary>
        [Required]
        [MaxLength(32)]
        public string FirmaNIP { get; set; }

        /// <summary>
        /// Login użytkownika. Powinien być równy numerowi NIP firmy
        /// </summary>
        [Required]
        [MaxLength(256)]
        public string Login { get; set; }

        /// <summary>
        /// Rola użytkownika, decyduje o jego możliwościach działania w systemie. Np. maksymalny limit środków na koncie.
        /// </summary>
        [Required]
        public int Rola { get; set; }

        [Required]
        [MaxLength(256)] // tag: user.fullname.maxlength
        [Column(TypeName = "citext")]
        public string Nazwa { get; set; }
        
        [Required]
        public bool Active { get; set; }
        
        [Required]
        public bool Deleted { get; set; }

        [MaxLength(32)]
        public string Telefon { get; set; }

        [MaxLength(32)]
        public string Komorka { get; set; }

        [MaxLength(256)]
        [Column(TypeName="citext")]
        public string Email { get; set; }

        [MaxLength(256)]
        [Column(TypeName = "citext")]
        public string Adres { get; set; }

        [MaxLength(2048)]
        [Column(TypeName = "citext")]
        public string Uwagi { get; set; }

        [JsonIgnore]
        public Firma Firma { get; set; }

        /// <summary>
        /// Hasło w postaci zahashowanej, wynik algorytmu BCrypt.Net
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(256)]
        public string Haslo { get; set; }

        /// <summary>
        /// Data przedawnienia hasła
        /// </summary>
        [Required]
        public DateTime HasloWygasa { get; set; }

        /// <summary>
        /// Data utworzenia konta
        /// </summary>
        [Required]
        public DateTime Created { get; set; }

        /// <summary>
        /// Data akceptacji zgód RODO
        /// </summary>
        public DateTime? ZgodaRODO { get; set; }

        /// <summary>
        /// Treść zgody RODO zaakceptowanej przez użytkownika
        /// </summary>
        public string ZgodaRODOTresc { get; set; }

        [Required]
        [MaxLength(256)]
        public string Creator { get; set; }

        [JsonIgnore]
        public ICollection<Notatka> Notes { get; set; }

        [JsonIgnore]
        public ICollection<HistoriaHasel> PoprzednieHasla { get; set; }

        [JsonIgnore]
        public ICollection<HasloReset> ZadaniaResetuHasla { get; set; }

        [JsonIgnore]
        public ICollection<Dokument> Dokumenty { get; set; }

        [JsonIgnore]
        public ICollection<Audyt> AudtAkcji { get; set; }

        [JsonIgnore]
        public ICollection<PlikPrzesylki> PlikiPrzesylek { get; set; }

        [JsonIgnore]
        public ICollection<WeryfikacjaDokumentow> WeryfikacjeDokumentow { get; set; }

        /// <summary>
        /// Wylicza rolę systemową na podstawie ról użytkownika z bazy
        /// </summary>
        /// <param name="iduser">Model z bazy</param>
        /// <returns>Rola systemowa</returns>
        public static int GetRola(User iduser)
        {
            // Flags are combined with bitwise OR, so a user holding several account roles keeps
            // every matching system role.
            int role = 0;

            if (iduser.RoleType.HasFlag(RoleType.FV)) // wystawianie i przesyłanie faktur
            {
                // Assigned rather than OR-ed, which is harmless only because this is the first
                // check and role is still zero.
                role = (int)SystemRole.FV;
            }
            if (iduser.RoleType.HasFlag(RoleType.Support)) // skanowanie i indexowanie
            {
                role = role | (int)SystemRole.Support;
            }
            if (iduser.RoleType.HasFlag(RoleType.GM)) // obsługa systemu
            {
                role = role | (int)SystemRole.Staff;
            }
            if (iduser.RoleType.HasFlag(RoleType.SpoolImport))
            {
                role = role | (int)SystemRole.SpoolImport;
            }
            // Klient is granted when the account has no KlientId, either null or Guid.Empty, not
            // when it has one.
            if (iduser.KlientId == null || iduser.KlientId == Guid.Empty) // wprowadzanie i korygowanie dokumentów
            {
                role = role | (int)SystemRole.Klient;
            }
            if (iduser.RoleType.HasFlag(RoleType.Admin)) // rola administratora
            {
                role = role | (int)SystemRole.Admin;
            }
            if (iduser.RoleType.HasFlag(RoleType.User))
            {
                role = role | (int)SystemRole.User;
            }

            return role;
        }

        public void Aktualizuj(User idudata)
        {
            // A null record or one with a different Id only deactivates this user and copies no
            // other field.
            if (idudata == null || Id != idudata.Id)
            {
                Active = false;
            }
            else
            {

                Active = idudata.Enabled;
                Deleted = idudata.Deleted;
                Email = idudata.Email;
                // With no password date on the account, expiry is set three months after the
                // current local time, so each refresh without a date pushes it forward again.
                HasloWygasa = idudata.DatePassword ?? DateTime.Now.AddMonths(3);
                Nazwa = idudata.GetFullName();
                // Rola is recomputed from the account roles on every refresh, so any value set
                // directly is overwritten.
                Rola = GetRola(idudata);
                Login = idudata.Login;
            }
        }
    }
}
