/*
 * Checks model rules without a database. It covers how UserF4U.GetRola turns an account's RoleType
 * flags and KlientId into SystemRole bits, which fields Aktualizuj copies and when it only
 * deactivates, and what PlikPrzesylkiInfo, DostepnePliki and BiuroRachunkowe.NazwaPelna produce.
 */
using System;
using Midero.InvoiceDigitizer.Faktury4U.Models;
using Midero.InvoiceDigitizer.Faktury4U.Models.Info;
using Midero.InvoiceDigitizer.Models.DB;
using Xunit;

public class ModelRulesTests
{
    [Fact]
    public void RoleTypesGiveSystemRoles()
    {
        var account = new User { KlientId = Guid.NewGuid() };
        // An account with a client id and no role flags maps to 0.
        Assert.Equal(0, UserF4U.GetRola(account));

        // Each flag maps to the system role of the same name, except GM, which maps to Staff.
        var pairs = new[]
        {
            (RoleType.FV, SystemRole.FV), (RoleType.Support, SystemRole.Support), (RoleType.GM, SystemRole.Staff),
            (RoleType.SpoolImport, SystemRole.SpoolImport), (RoleType.Admin, SystemRole.Admin), (RoleType.User, SystemRole.User),
        };
        foreach (var (roleType, systemRole) in pairs)
        {
            account.RoleType = roleType;
            Assert.Equal((int)systemRole, UserF4U.GetRola(account));
        }

        account.RoleType = RoleType.Support | RoleType.Admin;
        Assert.Equal((int)(SystemRole.Support | SystemRole.Admin), UserF4U.GetRola(account));
        // A null or empty KlientId adds the Klient bit to the mapped flags, so Support|Admin
        // becomes Support|Admin|Klient in both cases.
        account.KlientId = null;
        Assert.Equal((int)(SystemRole.Support | SystemRole.Admin | SystemRole.Klient), UserF4U.GetRola(account));
        account.KlientId = Guid.Empty;
        Assert.Equal((int)(SystemRole.Support | SystemRole.Admin | SystemRole.Klient), UserF4U.GetRola(account));
    }

    [Fact]
    public void AktualizujCopiesTheSameAccountOnly()
    {
        var account = new User
        {
            Id = Guid.NewGuid(), Login = "anna", FirstName = "Anna", LastName = "Nowak", Email = "anna@example.com",
            Enabled = true, DatePassword = new DateTime(2027, 1, 31), KlientId = Guid.NewGuid(), RoleType = RoleType.FV,
        };
        var user = new UserF4U { Id = account.Id };

        user.Aktualizuj(account);

        // Nazwa joins the first and last names, and Rola is the FV role mapped from RoleType.
        Assert.Equal(new object[] { "anna", "Anna Nowak", "anna@example.com", true, false, new DateTime(2027, 1, 31), (int)SystemRole.FV },
            new object[] { user.Login, user.Nazwa, user.Email, user.Active, user.Deleted, user.HasloWygasa, user.Rola });

        account.DatePassword = null;
        user.Aktualizuj(account);
        // A null DatePassword sets expiry to about three months from now. The one-minute window
        // covers the time between the call and the check.
        Assert.InRange(user.HasloWygasa, DateTime.Now.AddMonths(3).AddMinutes(-1), DateTime.Now.AddMonths(3));

        // For an account with another Id, or for no account at all, the user is only deactivated
        // and its Login is left as it was.
        var other = new UserF4U { Id = Guid.NewGuid(), Login = "jan" };
        other.Aktualizuj(account);
        Assert.False(other.Active);
        Assert.Equal("jan", other.Login);
        user.Aktualizuj(null);
        Assert.False(user.Active);
        Assert.Equal("anna", user.Login);
    }

    [Fact]
    public void ListingInfo()
    {
        var plik = new PlikPrzesylki { Id = Guid.NewGuid(), FirmaNIP = "1111111111", OryginalnaNazwaPliku = "a.pdf", idUserId = Guid.NewGuid(), Size = 10 };
        var info = new PlikPrzesylkiInfo(plik, "BR", "Firma", "Jan");
        Assert.Equal(new[] { "BR", "Firma", "Jan", "1111111111", "a.pdf" }, new[] { info.BiuroAkronim, info.FirmaNazwa, info.CreatorName, info.FirmaNIP, info.OryginalnaNazwaPliku });
        Assert.Equal(plik.idUserId, info.IDUserId);

        var pliki = new DostepnePliki { Zakup = 1, Inne = 2, Wszystkie = 3 };
        // Sprzedaż was never set, so it shows 0. The keys keep this fixed order, and Clear zeroes
        // all four.
        Assert.Equal("{Zakup=1,Sprzedaż=0,Inne=2,Wszystkie=3}", pliki.ToString());
        pliki.Clear();
        Assert.Equal("{Zakup=0,Sprzedaż=0,Inne=0,Wszystkie=0}", pliki.ToString());

        // The missing Nazwa2 leaves its place empty between two spaces, and an office with no
        // names gives an empty string.
        Assert.Equal("A  C", new BiuroRachunkowe { Nazwa1 = "A", Nazwa3 = "C" }.NazwaPelna());
        Assert.Equal("", new BiuroRachunkowe().NazwaPelna());
    }
}
