

using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Npgsql.EntityFrameworkCore.PostgreSQL;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    public class F4UContext : DbContext
    {
        private readonly ILogger<F4UContext> _logger;



        public DbSet<UserF4U> Users { get; set; }
        public DbSet<BiuroRachunkowe> Biura { get; set; }
        public DbSet<Firma> Firmy { get; set; }
        public DbSet<HistoriaHasel> Hasla { get; set; }
        public DbSet<HistoriaLogowan> NieudaneLogowania { get; set; }
        public DbSet<HasloReset> ZadaniaResetuHasla { get; set; }
        public DbSet<Kontrahent> Kontrahenci { get; set; }
        public DbSet<Role> Role { get; set; }
        public DbSet<Notatka> Notatki { get; set; }

        public DbSet<StronaDokumentu> StronyDokumentow { get; set; }
        public DbSet<Dokument> Dokumenty { get; set; }
        public DbSet<PlikPrzesylki> PlikiPrzesylek { get; set; }
        public DbSet<Komunikat> Komunikaty { get; set; }
        public DbSet<WeryfikacjaDokumentow> Weryfikacje { get; set; }
        public DbSet<WalutyKod> WalutyKod { get; set; }
        public DbSet<KursSredniNBPTabelaA> KursySrednieNBPTabelaA { get; set; }
        public DbSet<BladWeryfikacjiDokumentu> BladyWeryfikacjiDokumentow { get; set; }

        public DbSet<ObrotyFirmy> ObrotyFirm { get; set; }

        public F4UContext(DbContextOptions<F4UContext> options, ILogger<F4UContext> logger = null) : base(options)
        {
            _logger = logger;
        }


        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {

            /*#################################################################################################
             * 
             * Tabela Audyt
             * 
             #################################################################################################*/

            #region Audyt

            modelBuilder.Entity<PlikPrzesylki>()
                .HasIndex(sp => sp.Id)
                .IsUnique();

            modelBuilder.Entity<PlikPrzesylki>()
                .Property(sp => sp.Id)
                .ValueGeneratedOnAdd();

            modelBuilder.Entity<PlikPrzesylki>()
                .HasIndex(sp => sp.Status)
                .IsUnique(false);

            modelBuilder.Entity<PlikPrzesylki>()
                .HasOne<UserF4U>(x => x.Creator)
                .WithMany()
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<PlikPrzesylki>()
                .HasOne<Firma>(x => x.Firma)
                .WithMany(x => x.PlikiPrzesylek)
                .HasForeignKey(x => x.FirmaNIP)
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<PlikPrzesylki>()
                .HasOne<BiuroRachunkowe>(x => x.Biuro)
                .WithMany(x => x.PlikiPrzesylek)
                .HasForeignKey(x => x.BiuroRachunkoweId)
                .OnDelete(DeleteBehavior.Restrict);

            modelBuilder.Entity<PlikPrzesylki>()
                .HasIndex(sp => sp.OryginalnaNazwaPliku)
                .IsUnique(false);

            modelBuilder.Entity<PlikPrzesylki>()
                .HasIndex(sp => sp.DataUtworzenia)
                .IsUnique(false);

            modelBuilder.Entity<PlikPrzesylki>()
                .HasIndex(sp => new { sp.BiuroRachunkoweId, sp.FirmaNIP })
                .IsUnique(false);

            modelBuilder.Entity<PlikPrzesylki>()
                .HasIndex(sp => sp.CreatorId)
                .IsUnique(false);

            #endregion

            /*#################################################################################################
             * 
             * Tabela Kontrahenci
             * 
             #################################################################################################*/

            #region Kontrahent

            modelBuilder.Entity<Kontrahent>()
                .HasKey(knt => new { knt.Akronim, knt.NIP, knt.FirmaNIP, knt.Wersja });

            modelBuilder.Entity<Kontrahent>()
                .HasIndex(knt => new { knt.NIP, knt.FirmaNIP })
                .IsUnique(false);

            modelBuilder.Entity<Kontrahent>()
                .HasIndex(knt => new { knt.Akronim, knt.NIP, knt.FirmaNIP, knt.Wersja })
                .IsUnique(true);

            modelBuilder.Entity<Kontrahent>()
                .HasOne<Firma>(knt => knt.Firma)
                .WithMany(f => f.Kontrahenci)
                .HasForeignKey(knt => knt.FirmaNIP);

            modelBuilder.Entity<Kontrahent>()
                .HasIndex(knt => knt.Akronim)
                .IsUnique(false);

            modelBuilder.Entity<Kontrahent>()
                .HasIndex(knt => knt.Nazwa)
                .IsUnique(false);

            modelBuilder.Entity<Kontrahent>()
                .HasIndex(knt => new { knt.FirmaNIP, knt.Adres });

            modelBuilder.Entity<Kontrahent>()
                .HasIndex(knt => new { knt.FirmaNIP, knt.Akronim });

            modelBuilder.Entity<Kontrahent>()
                .HasIndex(knt => new { knt.FirmaNIP, knt.Nazwa });

            modelBuilder.Entity<Kontrahent>()
                .HasIndex(knt => new { knt.FirmaNIP, knt.Waznosc });

            #endregion

            /*#################################################################################################
             * 
             * Rozliczenia i Hasła
             * 
             #################################################################################################*/

            #region HasloReset

            modelBuilder.Entity<HasloReset>()
                .HasOne(rpass => rpass.UserF4U)
                .WithMany(u => u.ZadaniaResetuHasla)
                .HasForeignKey(nt => nt.UserF4UId)
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired(true);

            modelBuilder.Entity<HasloReset>()
                .HasIndex(pass => new { pass.UserF4UId, pass.DataUtworzenia });

            modelBuilder.Entity<HasloReset>()
                .HasIndex(pass => pass.DataWaznosci);

            modelBuilder.Entity<HasloReset>()
                .HasIndex(pass => pass.Id)
                .IsUnique(true);

            #endregion

            #region HasloPrevious

            modelBuilder.Entity<HistoriaHasel>()
                .HasOne(pass => pass.UserF4U)
                .WithMany(u => u.PoprzednieHasla)
                .HasForeignKey(nt => nt.UserF4UId)
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired(true);

            modelBuilder.Entity<HistoriaHasel>()
                .HasIndex(pass => new { pass.UserF4UId, pass.DataUtworzenia });

            modelBuilder.Entity<HistoriaHasel>()
                .HasIndex(pass => new { pass.UserF4UId, pass.Haslo })
                .IsUnique(true);

            modelBuilder.Entity<HistoriaHasel>()
                .HasIndex(pass => new { pass.Id })
                .IsUnique(true);


            #endregion

            #region HasloAudit

            modelBuilder.Entity<HistoriaLogowan>()
                .HasIndex(pass => new { pass.Login, pass.FirmaNIP, pass.FailedAt })
                .IsUnique(false);

            modelBuilder.Entity<HistoriaLogowan>()
                .Property(pass => pass.FailedAt)
                .HasDefaultValueSql("CURRENT_TIMESTAMP");

            #endregion

            #region UserF4U

            modelBuilder.Entity<UserF4U>()
                .Property(u => u.Active)
                .HasDefaultValue(true);

            modelBuilder.Entity<UserF4U>()
               .Property(u => u.Deleted)
               .HasDefaultValue(false);

            modelBuilder.Entity<UserF4U>()
                .Property(u => u.Rola)
                .HasDefaultValue((int)0);

            modelBuilder.Entity<UserF4U>()
               .Property(u => u.Created)
               .HasDefaultValueSql("CURRENT_TIMESTAMP");

            modelBuilder.Entity<UserF4U>()
                .HasOne(u => u.Firma)
                .WithMany(f => f.UzytkownicyZewnetrzni)
                .HasForeignKey(u => u.FirmaNIP)
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<UserF4U>()
                .HasIndex(u => new { u.Login, u.FirmaNIP })
                .IsUnique(true);

            #endregion

            /*#################################################################################################
             * 
             * Komunikaty
             * 
             #################################################################################################*/

            #region Komunikaty

            modelBuilder.Entity<Komunikat>()
               .Property(u => u.LoggedTS)
               .HasDefaultValueSql("CURRENT_TIMESTAMP");

            modelBuilder.Entity<Komunikat>()
                .HasIndex(k => k.Id)
                .IsUnique(true);

            modelBuilder.Entity<Komunikat>()
                .HasIndex(k => k.CallSite)
                .IsUnique(false);

            modelBuilder.Entity<Komunikat>()
                .HasIndex(k => k.Level)
                .IsUnique(false);

            modelBuilder.Entity<Komunikat>()
                .HasIndex(k => k.Logged)
                .IsUnique(false);

            modelBuilder.Entity<Komunikat>()
                .HasIndex(k => k.LoggedTS)
                .IsUnique(false);

            modelBuilder.Entity<Komunikat>()
                .HasIndex(k => k.Logger)
                .IsUnique(false);


            modelBuilder.Entity<Komunikat>()
           .HasComment("Treść komunikatów NLOG wraz z indeksem pełno-tekstowym.");


            modelBuilder.Entity<Komunikat>()
                .HasIndex(k => k.SearchVector)
                .HasMethod("GIN");

            #endregion

            /*#################################################################################################
             * 
             * Tabela Firmy
             * 
             #################################################################################################*/

            #region Firma

            modelBuilder.Entity<Firma>()
                .Property(x => x.Aktywna)
                .HasDefaultValueSql("true");

            modelBuilder.Entity<Firma>()
                .HasIndex(f => f.Nip)
                .IsUnique(true);

            modelBuilder.Entity<Firma>()
                .HasIndex(f => f.Nazwa)
                .IsUnique(false);

            modelBuilder.Entity<Firma>()
                .HasOne<BiuroRachunkowe>(f => f.Biuro)
                .WithMany(br => br.Firmy)
                .HasForeignKey(f => f.BiuroRachunkoweId)
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<Firma>()
                .HasIndex(f => f.BiuroRachunkoweId)
                .IsUnique(false);

            #endregion

            #region BiuroRachunkowe

            modelBuilder.Entity<BiuroRachunkowe>()
                .HasIndex(br => br.Id)
                .IsUnique(true);

            modelBuilder.Entity<BiuroRachunkowe>()
                .Property(br => br.Id)
                .ValueGeneratedNever();

            modelBuilder.Entity<BiuroRachunkowe>()
                .HasIndex(f => f.Akronim)
                .IsUnique(true);

            modelBuilder.Entity<BiuroRachunkowe>()
                .HasIndex(f => f.Nip)
                .IsUnique(false);

            modelBuilder.Entity<BiuroRachunkowe>()
                .Property(br => br.LimitDailyUpload)
                .HasDefaultValue((long)209715200);  //( 209715200 == 200MB )

            modelBuilder.Entity<BiuroRachunkowe>()
                .Property(br => br.LimitFirm)
                .HasDefaultValue(5);

            modelBuilder.Entity<BiuroRachunkowe>()
                .Property(br => br.LimitMonthlyUpload)
                .HasDefaultValue((long)1048576000);  // ( 1048576000 == 1000MB == 1GB )

            modelBuilder.Entity<BiuroRachunkowe>()
                .Property(br => br.LimitTotalUpload)
                .HasDefaultValue((long)75497472000);    // ( 75497472000 == 72000MB == 72GB == 1000MB przez 72 miesiące )

            #endregion

            /*#################################################################################################
             * 
             * Tabela Dokumenty
             * 
             #################################################################################################*/

            #region StronaDokumentu

            modelBuilder.Entity<StronaDokumentu>()
                .HasIndex(sd => sd.Id)
                .IsUnique(true);

            modelBuilder.Entity<StronaDokumentu>()
                .Property(st => st.Id)
                .ValueGeneratedNever();

            modelBuilder.Entity<StronaDokumentu>()
                .HasIndex(st => new { st.DokumentID, st.Numer })
                .IsUnique(true);

            modelBuilder.Entity<StronaDokumentu>()
                .HasIndex(st => st.SearchVector)
                .HasMethod("GIN");

            modelBuilder.Entity<StronaDokumentu>()
                .Property(st => st.Extension)
                .HasDefaultValue("jpeg");

            modelBuilder.Entity<StronaDokumentu>()
                .HasOne(st => st.Dokument)
                .WithMany(dok => dok.Strony)
                .HasForeignKey(st => st.DokumentID)
                .OnDelete(DeleteBehavior.Cascade);

            #endregion

            /*#################################################################################################
             * 
             * Tabela Notatki
             * 
             #################################################################################################*/

            #region Notatka

            modelBuilder.Entity<Notatka>()
                .HasIndex(n => n.Id)
                .IsUnique(true);

            modelBuilder.Entity<Notatka>()
                .HasOne(n => n.Creator)
                .WithMany(user => user.Notes)
                .HasForeignKey(n => n.CreatorId)
                .IsRequired(false);

            modelBuilder.Entity<Notatka>()
                .HasOne(n => n.Dokument)
                .WithMany(dok => dok.Notatki)
                .HasForeignKey(n => n.DokumentId)
                .IsRequired(false)
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<Notatka>()
                .HasOne(n => n.Biuro)
                .WithMany()
                .HasForeignKey(n => n.BiuroRachunkoweId)
                .IsRequired(false)
                .OnDelete(DeleteBehavior.Cascade);

            modelBuilder.Entity<Notatka>()
                .HasOne(n => n.Firma)
                .WithMany()
                .HasForeignKey(n => n.FirmaNIP)
                .IsRequired(false)
                .OnDelete(DeleteBehavior.NoAction);

            modelBuilder.Entity<Notatka>()
                .HasOne(n => n.Question)
                .WithMany(n => n.Odpowiedzi)
                .HasForeignKey(n1 => n1.QuestionId)
                .IsRequired(false)
                .OnDelete(DeleteBehavior.SetNull);

            modelBuilder.Entity<Notatka>()
                .HasIndex(n => n.Created);

            modelBuilder.Entity<Notatka>()
                .HasIndex(n => n.CreatorId);

            modelBuilder.Entity<Notatka>()
                .HasIndex(n => n.CreatorInvDigId);

            modelBuilder.Entity<Notatka>()
                .HasIndex(n => n.DokumentId);

            modelBuilder.Entity<Notatka>()
                .HasIndex(n => n.QuestionId);

            modelBuilder.Entity<Notatka>()
                .HasIndex(st => st.SearchVector)
                .HasMethod("GIN");

            #endregion

            #region Dokument

            modelBuilder.Entity<Dokument>()                             //Indeksy jednokolumnowe
               .HasIndex(dok => dok.Id)
               .IsUnique(true);

            modelBuilder.Entity<Dokument>()
                .Property(dok => dok.Id)
                .ValueGeneratedNever();

            modelBuilder.Entity<Dokument>()
                .HasOne(dok => dok.Creator)
                .WithMany(user => user.Dokumenty)
                .HasForeignKey(dok => dok.CreatorId)
                .IsRequired(false);

            modelBuilder.Entity<Dokument>()
                .HasOne(dok => dok.Kontrahent)
                .WithMany(knt => knt.Dokumenty)
                .HasForeignKey(dok => new { dok.KontrahentAkronim, dok.KontrahentNIP, dok.FirmaNIP, dok.KontrahentWersja })
                .IsRequired(false);

            modelBuilder.Entity<Dokument>()
                .HasOne(dok => dok.Firma)
                .WithMany()
                .HasForeignKey(dok => dok.FirmaNIP)
                .IsRequired(false);

            modelBuilder.Entity<Dokument>()
                .Property(dok => dok.TypTransakcji)
                .HasDefaultValue((short)0);

            modelBuilder.Entity<Dokument>()
               .Property(dok => dok.WalutaKod)
               .IsRequired(true)
               .HasDefaultValue("PLN");

            modelBuilder.Entity<Dokument>()
                .Property(dok => dok.Kategoria)
                .HasMaxLength(64);

            modelBuilder.Entity<Dokument>()
                .Property(dok => dok.KategoriaP1)
                .HasMaxLength(64);

            modelBuilder.Entity<Dokument>()
                .Property(dok => dok.KategoriaP2)
                .HasMaxLength(64);

            modelBuilder.Entity<Dokument>()
                .Property(dok => dok.Opis)
                .HasMaxLength(1024);

            modelBuilder.Entity<Dokument>()
                .Property(dok => dok.OpisP1)
                .HasMaxLength(1024);

            modelBuilder.Entity<Dokument>()
                .Property(dok => dok.OpisP2)
                .HasMaxLength(1024);

            modelBuilder.Entity<Dokument>()
               .Property(dok => dok.DataOperacji)
               .HasDefaultValueSql("CURRENT_TIMESTAMP");

            modelBuilder.Entity<Dokument>()
               .Property(dok => dok.TerminPlatnosci)
               .HasDefaultValueSql("CURRENT_TIMESTAMP");

            modelBuilder.Entity<Dokument>()
                .Property(dok => dok.Size)
                .HasDefaultValue((long)0);

            /*#################################################################################################
             * 
             * Indeksy na treść
             * 
             #################################################################################################*/

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.FirmaNIP);

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => new { dok.Brutto, dok.Potwierdzony });

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => new { dok.Netto, dok.Potwierdzony });

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => new { dok.Vat, dok.Potwierdzony });

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.BruttoWaluta);

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.NettoWaluta);

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.VatWaluta);

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.WalutaKod);

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.CreatorId);

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => new { dok.DataWplywu, dok.Potwierdzony });

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => new { dok.DataZobowiazaniaVat, dok.Potwierdzony });

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.KontrahentNIP);

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => new { dok.KontrahentAkronim, dok.KontrahentNIP });

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => new { dok.Nazwa, dok.Potwierdzony });

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.UploadDate);

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.KodBladu);

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.Kategoria);

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.KategoriaP1);

            modelBuilder.Entity<Dokument>()
                .HasIndex(dok => dok.KategoriaP2);

            #endregion

            /*#################################################################################################
             * 
             * Tabela Audyt
             * 
             #################################################################################################*/

            #region Audyt Write

            modelBuilder.Entity<Audyt>()                             //Indeksy jednokolumnowe
               .HasIndex(au => au.Id)
               .IsUnique(true);

            modelBuilder.Entity<Audyt>()
               .HasIndex(au => au.AkcjaId)
               .IsUnique(false);

            modelBuilder.Entity<Audyt>()
               .HasIndex(au => au.DataCzasWykonania)
               .IsUnique(false);

            modelBuilder.Entity<Audyt>()
               .HasIndex(au => au.User4UId)
               .IsUnique(false);

            modelBuilder.Entity<Audyt>()
               .HasIndex(au => au.ObiektId)
               .IsUnique(false);


            modelBuilder.Entity<Audyt>()
               .HasOne<UserF4U>(au => au.User)
               .WithMany(user => user.AudtAkcji)
               .HasForeignKey(st => st.User4UId)
               .OnDelete(DeleteBehavior.Cascade);

            #endregion

            /*#################################################################################################
             * 
             * Tabela Weryfikacja Dokumentów
             * (w)ykrywanie->(b)łędów
             * 
             #################################################################################################*/


            #region Weryfikacje Błędy Write

            var us = modelBuilder.Entity<BladWeryfikacjiDokumentu>();     //Skrócona nazwa dla zapisu fluent-a


            us.HasIndex(bd => new { bd.DokId, bd.WerId })
                .IsUnique(true);

            us.HasOne<WeryfikacjaDokumentow>(bd => bd.Weryfikacja)
                .WithMany(wer => wer.Blady)
                .HasForeignKey(bd => bd.WerId)
                .OnDelete(DeleteBehavior.Cascade);

            us.HasIndex(bd => bd.WerId);

            us.HasOne<Dokument>(bd => bd.Dokument)
                .WithMany(dok => dok.BladyWeryfikacji)
                .HasForeignKey(bd => bd.DokId)
                .OnDelete(DeleteBehavior.Cascade);

            us.HasIndex(bd => bd.KodBladu);

            #endregion

            #region Weryfikacje Write

            var wu = modelBuilder.Entity<WeryfikacjaDokumentow>();        //Skrócona nazwa dla zapisu fluent-a


            wu.HasIndex(wd => wd.Id)
                .IsUnique(true);

            wu.HasIndex(wd => wd.Created)
                .IsUnique(false);

            wu.HasIndex(wd => wd.CreatorId)
                .IsUnique(false);

            wu.Property(wd => wd.Created)
                .HasDefaultValueSql("CURRENT_DATE");

            wu.Property(wd => wd.DocumentsVerified)
                .HasDefaultValue(0);

            wu.Property(wd => wd.DocumentsToVerify)
                .HasDefaultValue(0);

            wu.Property(wd => wd.ErrorCount)
                .HasDefaultValue(0);

            wu.Property(wd => wd.Executed)
                .HasDefaultValue(false);

            wu.HasOne<UserF4U>(wd => wd.Creator)
                .WithMany(user => user.WeryfikacjeDokumentow)
                .HasForeignKey(wd => wd.CreatorId)
                .OnDelete(DeleteBehavior.SetNull);

            #endregion

            #region Waluty

            modelBuilder.Entity<WalutyKod>()
                .HasKey(w => w.Kod);

            modelBuilder.Entity<WalutyKod>()
                .HasIndex(w => w.Kod)
                .IsUnique(true);

            modelBuilder.Entity<KursSredniNBPTabelaA>()                 //Nie jest to tabela dokumentów nr 1
                .HasKey(w => new { w.Kod, w.Data });                    //lecz kursy ograniczamy do tabeli A

            modelBuilder.Entity<KursSredniNBPTabelaA>()
                .HasIndex(w => new { w.Kod, w.Data })
                .IsUnique(true);

            modelBuilder.Entity<KursSredniNBPTabelaA>()
                .HasOne<WalutyKod>(w => w.Waluta)
                .WithMany(w => w.Kursy)
                .OnDelete(DeleteBehavior.Cascade);

            #endregion

            #region Views

            modelBuilder.Entity<ObrotyFirmy>().HasNoKey().ToView("ObrotyFirmy");

            #endregion

        }
    }
}
