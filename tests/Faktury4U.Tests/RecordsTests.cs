/*
 * Round-trips the Faktury4U entities through a freshly migrated PostgreSQL database. Each test
 * writes with one context from Db.Migrated and reads back with a second from Db.Context, so every
 * check sees stored values, not tracked objects. The helper factories build an office, a company
 * under it, a user of that company, and a file linked to the user, company and office. The first
 * test checks relationships, database defaults and the ObrotyFirm totals; the second checks
 * defaults, a unique violation and the two kinds of delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Midero.InvoiceDigitizer.Faktury4U.Models;
using Midero.InvoiceDigitizer.Faktury4U.Models.Info;
using Npgsql;
using Xunit;

public class RecordsTests
{
    static BiuroRachunkowe Biuro(string akronim) => new BiuroRachunkowe { Id = Guid.NewGuid(), Akronim = akronim, Nazwa1 = "Biuro " + akronim };

    static Firma Firma(string nip, BiuroRachunkowe biuro) => new Firma { Nip = nip, Nazwa = "Firma " + nip, Biuro = biuro };

    static UserF4U User(string login, Firma firma) => new UserF4U { Id = Guid.NewGuid(), Login = login, Nazwa = "Jan " + login, Firma = firma, Haslo = "", HasloWygasa = DateTime.Today, Creator = "test" };

    /// <summary>
    /// The file's office is taken from the company, so both point at the same office. idUserId is a
    /// fresh Guid that is unrelated to Creator.
    /// </summary>
    static PlikPrzesylki Plik(UserF4U user, Firma firma) => new PlikPrzesylki { Id = Guid.NewGuid(), OryginalnaNazwaPliku = "faktura.pdf", DataUtworzenia = DateTime.Today, idUserId = Guid.NewGuid(), Size = 1024, Creator = user, Firma = firma, Biuro = firma.Biuro };

    [Fact]
    public void StoresEachRecordWithItsRelationships()
    {
        // Kept outside the first context so the second one can look up the same document.
        Guid dokId = Guid.NewGuid();
        using (var ctx = Db.Migrated("f4u_records"))
        {
            var biuro = Biuro("BR");
            var firma = Firma("1111111111", biuro);
            var user = User("jan", firma);
            var kontrahent = new Kontrahent { Akronim = "ACME", NIP = "2222222222", Firma = firma, Nazwa = "Acme", Wersja = 3 };
            var dokument = new Dokument
            {
                Id = dokId, Firma = firma, Creator = user, Kontrahent = kontrahent, Netto = 100, Vat = 23, Brutto = 123, DataWplywu = DateTime.Today,
                Strony = new List<StronaDokumentu> { new StronaDokumentu { Id = Guid.NewGuid(), Numer = 1, Content = "FAKTURA" } },
                Notatki = new List<Notatka> { new Notatka { Content = "Sprawdzić", Creator = user, Firma = firma, Created = DateTime.Now, Modified = DateTime.Now } },
            };
            ctx.Add(dokument);
            // A second document from the same company, which the totals at the end must add in.
            ctx.Add(new Dokument { Id = Guid.NewGuid(), Firma = firma, Netto = 10, Vat = 2, Brutto = 12 });
            ctx.Add(new WeryfikacjaDokumentow { Creator = user, DocumentsToVerify = 1, Blady = new List<BladWeryfikacjiDokumentu> { new BladWeryfikacjiDokumentu { Dokument = dokument, OpisBladu = "Brak NIP", KodBladu = 7 } } });
            ctx.Add(Plik(user, firma));
            ctx.Add(new Audyt { AkcjaId = 1, ObiektId = dokId.ToString(), User = user, DataCzasWykonania = DateTime.Now });
            ctx.Add(new WalutyKod { Kod = "EUR", Nazwa = "Euro", Aktywna = true, Kursy = new List<KursSredniNBPTabelaA> { new KursSredniNBPTabelaA { Data = DateTime.Today, Kurs = 4.25 } } });
            ctx.Add(new Komunikat { Message = "Start", Level = "Info" });
            ctx.Add(new Role { rola = (int)SystemRole.Admin, Nazwa = "Admin" });
            ctx.Add(new HistoriaHasel { UserF4U = user, Haslo = "$2b$10$x", DataUtworzenia = DateTime.Now });
            ctx.Add(new HasloReset { UserF4U = user, Email = "jan@example.com", DataUtworzenia = DateTime.Now, DataWaznosci = DateTime.Now.AddHours(1) });
            ctx.Add(new HistoriaLogowan { Login = "jan", FirmaNIP = firma.Nip });
            // One SaveChanges stores the whole graph; EF orders the inserts so that referenced
            // rows come first.
            ctx.SaveChanges();
        }

        using (var ctx = Db.Context("f4u_records"))
        {
            // The reading context is built without lazy loading, so each navigation checked below
            // has to be loaded with Include.
            var dok = ctx.Dokumenty.Include(d => d.Strony).Include(d => d.Notatki).Include(d => d.BladyWeryfikacji).ThenInclude(b => b.Weryfikacja)
                .Include(d => d.Kontrahent).Include(d => d.Firma).ThenInclude(f => f.Biuro).Single(d => d.Id == dokId);
            Assert.Equal("FAKTURA", dok.Strony.Single().Content);
            // Extension was never set, so "jpeg" can only be a default.
            Assert.Equal("jpeg", dok.Strony.Single().Extension);
            Assert.Equal("Sprawdzić", dok.Notatki.Single().Content);
            Assert.Equal(7, dok.BladyWeryfikacji.Single().KodBladu);
            Assert.Equal(1, dok.BladyWeryfikacji.Single().Weryfikacja.DocumentsToVerify);
            // Wersja is unsigned, hence 3u.
            Assert.Equal(3u, dok.Kontrahent.Wersja);
            Assert.Equal("BR", dok.Firma.Biuro.Akronim);
            // A document's currency defaults to PLN, an office's limits to the database's.
            Assert.Equal("PLN", dok.WalutaKod);
            Assert.Equal(5, dok.Firma.Biuro.LimitFirm);
            Assert.Equal(209715200, dok.Firma.Biuro.LimitDailyUpload);

            var user = ctx.Users.Include(u => u.PoprzednieHasla).Include(u => u.ZadaniaResetuHasla).Include(u => u.AudtAkcji).Single();
            Assert.True(user.Active);
            // The User helper sets no role, so Rola is stored as 0.
            Assert.Equal(0, user.Rola);
            Assert.Single(user.PoprzednieHasla);
            Assert.Single(user.ZadaniaResetuHasla);
            Assert.Equal(dokId.ToString(), user.AudtAkcji.Single().ObiektId);

            var plik = ctx.PlikiPrzesylek.Include(p => p.Creator).Include(p => p.Firma).Include(p => p.Biuro).Single();
            var info = new PlikPrzesylkiInfo(plik);
            // The values come from the loaded navigations: office acronym "BR", the company name
            // "Firma " plus NIP, and the user's Nazwa "Jan jan".
            Assert.Equal(new[] { "BR", "Firma 1111111111", "Jan jan" }, new[] { info.BiuroAkronim, info.FirmaNazwa, info.CreatorName });
            Assert.Equal(plik.idUserId, info.IDUserId);

            var obroty = ctx.ObrotyFirm.Single();
            // These are sums over both documents: net 100 + 10 = 110, VAT 23 + 2 = 25, gross 123 +
            // 12 = 135.
            Assert.Equal(new decimal?[] { 110, 25, 135 }, new[] { obroty.Netto, obroty.Vat, obroty.Brutto });

            Assert.Equal(4.25, ctx.KursySrednieNBPTabelaA.Include(k => k.Waluta).Single().Waluta.Kursy.Single().Kurs);
            // Neither timestamp was set before saving, so a non-default value must come from the
            // database on insert.
            Assert.NotEqual(default(DateTime), ctx.Komunikaty.Single().LoggedTS);
            Assert.NotEqual(default(DateTime), ctx.NieudaneLogowania.Single().FailedAt);
            Assert.Equal("Admin", ctx.Role.Find((int)SystemRole.Admin).Nazwa);
        }
    }

    [Fact]
    public void DeleteAndUniqueRules()
    {
        // Office A's company gets a file and a user; office B's company gets neither.
        using (var ctx = Db.Migrated("f4u_rules"))
        {
            var zPlikiem = Firma("3333333333", Biuro("A"));
            var user = User("anna", zPlikiem);
            user.Active = false;
            ctx.Add(Plik(user, zPlikiem));
            var bezPlikow = Biuro("B");
            ctx.Add(Firma("4444444444", bezPlikow));
            // A counterparty keeps several versions under one acronym and NIP.
            for (uint wersja = 0; wersja < 2; wersja++)
                ctx.Add(new Kontrahent { Akronim = "ACME", NIP = "2222222222", FirmaNIP = zPlikiem.Nip, Nazwa = "Acme " + wersja, Wersja = wersja });
            ctx.SaveChanges();
            // A user stored as inactive still starts active: the database's default.
            Assert.True(ctx.Users.AsNoTracking().Single().Active);

            // This is a second user with the same login, "anna", in the same company, so saving
            // must fail as a unique violation.
            ctx.Add(User("anna", zPlikiem));
            var unique = Assert.Throws<DbUpdateException>(() => ctx.SaveChanges());
            Assert.Equal(PostgresErrorCodes.UniqueViolation, ((PostgresException)unique.InnerException).SqlState);
        }

        using (var ctx = Db.Context("f4u_rules"))
        {
            // Deleting office B takes its company with it, so Find returns null.
            ctx.Biura.Remove(ctx.Biura.Single(b => b.Akronim == "B"));
            ctx.SaveChanges();
            Assert.Null(ctx.Firmy.Find("4444444444"));

            // This company still has the file, the user and the counterparty versions saved above,
            // and at least one of them makes PostgreSQL refuse the delete as a foreign-key
            // violation.
            ctx.Firmy.Remove(ctx.Firmy.Find("3333333333"));
            var restrict = Assert.Throws<DbUpdateException>(() => ctx.SaveChanges());
            Assert.Equal(PostgresErrorCodes.ForeignKeyViolation, ((PostgresException)restrict.InnerException).SqlState);
        }
    }
}
