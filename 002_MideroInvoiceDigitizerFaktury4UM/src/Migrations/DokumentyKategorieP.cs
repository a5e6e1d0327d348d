/*
 * Changes the PostgreSQL schema as an EF Core migration. Up adds two nullable category columns of
 * 64 characters and two description columns of 1024 characters to Dokumenty. It indexes only the
 * two categories. It then changes the default of Users.Created from CURRENT_DATE to
 * CURRENT_TIMESTAMP. Down undoes each step in the exact opposite order.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    /// <summary>
    /// What F4UContext sets and Kontrahent-Wersje2 left out: the documents' second and third
    /// category and description with their indexes, and a user's creation time.
    /// </summary>
    [DbContext(typeof(F4UContext))]
    [Migration("20231208110000_Dokumenty-KategorieP")]
    public class DokumentyKategorieP : Migration
    {
        /// <summary>
        /// Database.Migrate runs Up only when this migration's id is not yet in the migrations
        /// history table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing document rows take NULL and need no default value.
            migrationBuilder.AddColumn<string>(name: "KategoriaP1", table: "Dokumenty", maxLength: 64, nullable: true);
            migrationBuilder.AddColumn<string>(name: "KategoriaP2", table: "Dokumenty", maxLength: 64, nullable: true);
            migrationBuilder.AddColumn<string>(name: "OpisP1", table: "Dokumenty", maxLength: 1024, nullable: true);
            migrationBuilder.AddColumn<string>(name: "OpisP2", table: "Dokumenty", maxLength: 1024, nullable: true);
            migrationBuilder.CreateIndex(name: "IX_Dokumenty_KategoriaP1", table: "Dokumenty", column: "KategoriaP1");
            migrationBuilder.CreateIndex(name: "IX_Dokumenty_KategoriaP2", table: "Dokumenty", column: "KategoriaP2");

            // With CURRENT_DATE a new user's Created held midnight of the day; CURRENT_TIMESTAMP
            // keeps the time as well. Only the default changes, so existing rows keep their
            // values.
            migrationBuilder.AlterColumn<DateTime>(
                name: "Created",
                table: "Users",
                nullable: false,
                defaultValueSql: "CURRENT_TIMESTAMP",
                oldClrType: typeof(DateTime),
                oldType: "timestamp without time zone",
                oldDefaultValueSql: "CURRENT_DATE");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Restores the date-only default first, mirroring the last step of Up.
            migrationBuilder.AlterColumn<DateTime>(
                name: "Created",
                table: "Users",
                type: "timestamp without time zone",
                nullable: false,
                defaultValueSql: "CURRENT_DATE",
                oldClrType: typeof(DateTime),
                oldDefaultValueSql: "CURRENT_TIMESTAMP");

            // The indexes go before the columns they cover, reversing the order in which Up
            // created them.
            migrationBuilder.DropIndex(name: "IX_Dokumenty_KategoriaP1", table: "Dokumenty");
            migrationBuilder.DropIndex(name: "IX_Dokumenty_KategoriaP2", table: "Dokumenty");
            migrationBuilder.DropColumn(name: "KategoriaP1", table: "Dokumenty");
            migrationBuilder.DropColumn(name: "KategoriaP2", table: "Dokumenty");
            migrationBuilder.DropColumn(name: "OpisP1", table: "Dokumenty");
            migrationBuilder.DropColumn(name: "OpisP2", table: "Dokumenty");
        }
    }
}
