/*
 * Checks the whole migration chain on a fresh database. After Db.Migrated, every name in All is
 * applied in order and the ObrotyFirm query runs and comes back empty. Migrating down to the first
 * migration leaves only that one, going to InitialDatabase removes them all, and migrating again
 * restores the full list.
 */
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Xunit;

public class MigrationTests
{
    /// <summary>
    /// All ten migrations, in the order they are applied, which is their timestamp order. A
    /// migration added to the project must be appended here, or the equality checks fail.
    /// </summary>
    static readonly string[] All =
    {
        "20220530170151_Initial", "20220601173929_Pliki2", "20220627144311_Notatki2", "20220628144937_HaslaDlugie",
        "20220630120408_KomunikatyFTS", "20220707160132_FirmyAktywne", "20231207152201_Kontrahent-Wersje",
        "20231207173233_Kontrahent-Wersje2", "20231208110000_Dokumenty-KategorieP", "20231208120000_ObrotyFirmy",
    };

    [Fact]
    public void MigrateBuildsAndRevertsTheSchema()
    {
        using (var ctx = Db.Migrated("f4u_migrations"))
        {
            Assert.Equal(All, ctx.Database.GetAppliedMigrations());
            Assert.Empty(ctx.ObrotyFirm.ToList());

            var migrator = ctx.GetService<IMigrator>();
            migrator.Migrate(All[0]);
            Assert.Equal(All.Take(1), ctx.Database.GetAppliedMigrations());
            migrator.Migrate(Migration.InitialDatabase);
            Assert.Empty(ctx.Database.GetAppliedMigrations());

            ctx.Database.Migrate();
            Assert.Equal(All, ctx.Database.GetAppliedMigrations());
        }
    }
}
