/*
 * Works against PostgreSQL through two separate F4UContext instances. The first applies the
 * migrations and refreshes Npgsql's type list. It then builds one linked set of entities inside
 * RunDeadlockSafe.CallTransaction and saves the set with a single SaveChangesAsync. Only the new
 * file's id passes to the second context. That context reads the file back from the database with
 * its creator, company and office, and prints it. It also prints the company's turnover from the
 * ObrotyFirmy view and the counts of offices and documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using Midero.InvoiceDigitizer.Faktury4U.Models;
using Midero.InvoiceDigitizer.Faktury4U.Models.Info;
using Midero.InvoiceDigitizer.Models.DB;
using Npgsql;

// Example of the Faktury4U data model: it migrates the database, stores an office with its
// company, user, counterparty, document and uploaded file in one deadlock-safe transaction, and
// prints what it reads back. Each run adds another set.
// Usage: Faktury4UExample.exe [connection string, default $F4U_CONNECTION or the local server]
static class Program
{
    static async Task Main(string[] args)
    {
        string connection = args.Length > 0 ? args[0]
            : Environment.GetEnvironmentVariable("F4U_CONNECTION") ?? "Host=127.0.0.1;Port=54329;Username=postgres;Database=f4u";
        var options = new DbContextOptionsBuilder<F4UContext>().UseNpgsql(connection).Options;

        Guid plikId;
        using (var ctx = new F4UContext(options))
        {
            // Applies pending migrations, among them the ObrotyFirmy view queried at the end.
            ctx.Database.Migrate();
            // Npgsql learns the types the migrations made (citext) on its next connection.
            var db = (NpgsqlConnection)ctx.Database.GetDbConnection();
            db.Open();
            db.ReloadTypes();
            // Closed again so that EF Core opens and closes the connection itself for the work
            // that follows.
            db.Close();

            // The lambda works on the context c that it is handed and returns the file id, which
            // outlives this using block.
            plikId = await RunDeadlockSafe.CallTransaction(async c =>
            {
                // n numbers this run's set from the offices already stored: with 3 offices, n is
                // 4, giving BIURO4, NIP 5250000004 and login jan4.
                int n = c.Biura.Count() + 1;
                var biuro = new BiuroRachunkowe { Id = Guid.NewGuid(), Akronim = "BIURO" + n, Nazwa1 = "Biuro", Nazwa2 = "Rachunkowe", Nazwa3 = "nr " + n };
                var firma = new Firma { Nip = (5250000000L + n).ToString(), Nazwa = "Firma " + n, Biuro = biuro };
                var account = new User { Id = Guid.NewGuid(), Login = "jan" + n, FirstName = "Jan", LastName = "Kowalski", Email = "jan" + n + "@example.com", Enabled = true, RoleType = RoleType.FV | RoleType.User };
                // The UserF4U reuses the account's Id, and the file's idUserId below points at the
                // same account.
                var user = new UserF4U { Id = account.Id, Firma = firma, Haslo = "", Creator = "example" };
                user.Aktualizuj(account);
                var kontrahent = new Kontrahent { Akronim = "ACME", NIP = "1234567890", Firma = firma, Nazwa = "ACME sp. z o.o." };
                // The amounts scale with n, so run 4 stores netto 400, vat 92 and brutto 492.
                var dokument = new Dokument
                {
                    Id = Guid.NewGuid(), Firma = firma, Creator = user, Kontrahent = kontrahent, Nazwa = "FV " + n + "/2026",
                    Netto = 100m * n, Vat = 23m * n, Brutto = 123m * n, DataWplywu = DateTime.Today,
                    Strony = new List<StronaDokumentu> { new StronaDokumentu { Id = Guid.NewGuid(), Numer = 1, Content = "Faktura VAT" } },
                    Notatki = new List<Notatka> { new Notatka { Content = "Do sprawdzenia", Creator = user, Created = DateTime.Now, Modified = DateTime.Now } },
                };
                var plik = new PlikPrzesylki { Id = Guid.NewGuid(), OryginalnaNazwaPliku = "faktura" + n + ".pdf", DataUtworzenia = DateTime.Now, Size = 2048, idUserId = account.Id, Creator = user, Firma = firma, Biuro = biuro };
                // Only the document and the file are added directly. The office, company, user,
                // counterparty, page and note are reachable through their navigations, so EF Core
                // inserts them too.
                c.AddRange(dokument, plik);
                await c.SaveChangesAsync();
                return plik.Id;
            }, ctx, NullLogger.Instance);
        }

        using (var ctx = new F4UContext(options))
        {
            // A fresh context, so every value comes from the database and not from the first
            // context's tracker. Include loads the creator, company and office that the lines
            // below print.
            var plik = ctx.PlikiPrzesylek.Include(p => p.Creator).Include(p => p.Firma).Include(p => p.Biuro).Single(p => p.Id == plikId);
            var info = new PlikPrzesylkiInfo(plik);
            Console.WriteLine($"file: {info.OryginalnaNazwaPliku} {info.Size} B, office {info.BiuroAkronim}, company {info.FirmaNIP} {info.FirmaNazwa}, by {info.CreatorName}, account {info.IDUserId}");
            // Single needs exactly one row, and the view groups by FirmaNIP, so it holds one row
            // per company.
            var obroty = ctx.ObrotyFirm.Single(o => o.FirmaNIP == plik.FirmaNIP);
            Console.WriteLine($"turnover of {obroty.FirmaNIP}: netto {obroty.Netto}, vat {obroty.Vat}, brutto {obroty.Brutto}");
            // SystemRole is a Flags enum, so combined bits print as comma-separated names.
            Console.WriteLine($"user: {plik.Creator.Nazwa}, role {(SystemRole)plik.Creator.Rola}");
            Console.WriteLine($"office: {plik.Biuro.NazwaPelna()}");
            Console.WriteLine($"offices: {ctx.Biura.Count()}, documents: {ctx.Dokumenty.Count()}");
        }
    }
}
