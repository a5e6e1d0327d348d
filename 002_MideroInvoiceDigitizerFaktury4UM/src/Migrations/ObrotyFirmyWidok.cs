using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    /// <summary>
    /// The view "ObrotyFirmy" that F4UContext.ObrotyFirm reads: for each company, the sums of its
    /// documents' Netto, Vat and Brutto.
    /// </summary>
    [DbContext(typeof(F4UContext))]
    [Migration("20231208120000_ObrotyFirmy")]
    public class ObrotyFirmyWidok : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(@"CREATE VIEW ""ObrotyFirmy"" AS
SELECT ""FirmaNIP"", SUM(""Netto"") AS ""Netto"", SUM(""Vat"") AS ""Vat"", SUM(""Brutto"") AS ""Brutto""
FROM ""Dokumenty"" WHERE ""FirmaNIP"" IS NOT NULL GROUP BY ""FirmaNIP""");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(@"DROP VIEW ""ObrotyFirmy""");
        }
    }
}
