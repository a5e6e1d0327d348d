/*
 * Adds three required integer columns to PlikiPrzesylek and ties Dokumenty.FirmaNIP to Firmy.Nip
 * through an index and a foreign key. Down undoes these steps in reverse order.
 */
namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;

    public partial class Pliki2 : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need a value; the default of 0 is
            // written into them.
            migrationBuilder.AddColumn<int>(
                name: "OkresPodatkowy",
                table: "PlikiPrzesylek",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "Typ",
                table: "PlikiPrzesylek",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "TypOkresuPodatkowego",
                table: "PlikiPrzesylek",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_FirmaNIP",
                table: "Dokumenty",
                column: "FirmaNIP");

            // A non-null FirmaNIP with no matching Firmy.Nip makes this step fail. Once it exists,
            // Restrict blocks deleting a firm that documents still reference.
            migrationBuilder.AddForeignKey(
                name: "FK_Dokumenty_Firmy_FirmaNIP",
                table: "Dokumenty",
                column: "FirmaNIP",
                principalTable: "Firmy",
                principalColumn: "Nip",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The key is dropped before its index, mirroring Up in reverse.
            migrationBuilder.DropForeignKey(
                name: "FK_Dokumenty_Firmy_FirmaNIP",
                table: "Dokumenty");

            migrationBuilder.DropIndex(
                name: "IX_Dokumenty_FirmaNIP",
                table: "Dokumenty");

            // Dropping these columns discards the values stored in them.
            migrationBuilder.DropColumn(
                name: "OkresPodatkowy",
                table: "PlikiPrzesylek");

            migrationBuilder.DropColumn(
                name: "Typ",
                table: "PlikiPrzesylek");

            migrationBuilder.DropColumn(
                name: "TypOkresuPodatkowego",
                table: "PlikiPrzesylek");
        }
    }
}
