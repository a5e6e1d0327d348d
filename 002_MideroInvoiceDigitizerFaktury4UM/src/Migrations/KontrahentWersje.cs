/*
 * Adds a version number to Kontrahenci so that several rows can share the same Akronim, NIP and
 * FirmaNIP, and carries that number into the composite foreign key from Dokumenty. Up works in a
 * fixed order. It first removes the foreign key, primary key and index that depend on the old
 * three-column identity. It then adds the new columns, rebuilds the key and indexes on four
 * columns, fills in existing document links, and only then recreates the foreign key. Down undoes
 * the same steps in reverse dependency order. BuildTargetModel describes the whole F4UContext
 * model as it stands once Up has run.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Midero.InvoiceDigitizer.Faktury4U.Models;

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    /// <summary>
    /// The DbContext attribute binds this migration to F4UContext. The Migration attribute gives
    /// the identifier EF Core sorts migrations by and records in its migrations history table once
    /// Up has run; changing it makes the migration look unapplied to every database that already
    /// ran it.
    /// </summary>
    [DbContext(typeof(F4UContext))]
    [Migration("20231207152201_Kontrahent-Wersje")]
    public class KontrahentWersje : Migration
    {
        /// <summary>
        /// Each step depends on the one before. PostgreSQL will not drop PK_Kontrahenci while a
        /// foreign key still references it, and a new foreign key needs a primary key or unique
        /// constraint on exactly the referenced columns. So the foreign key goes first and comes
        /// back last.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The name ends in a tilde because EF Core shortens identifiers to the 63-character
            // limit set in BuildTargetModel. Drop and re-add must use this exact string, or
            // PostgreSQL will not find the constraint.
            migrationBuilder.DropForeignKey(
                name: "FK_Dokumenty_Kontrahenci_KontrahentAkronim_KontrahentNIP_Firma~",
                table: "Dokumenty");

            // Dropped only after the foreign key above, since that constraint depends on this key.
            migrationBuilder.DropPrimaryKey(
                name: "PK_Kontrahenci",
                table: "Kontrahenci");

            // The old three-column index on Dokumenty is replaced by a four-column one further
            // down, so only one of the two exists afterwards.
            migrationBuilder.DropIndex(
                name: "IX_Dokumenty_KontrahentAkronim_KontrahentNIP_FirmaNIP",
                table: "Dokumenty");

            // Adding a NOT NULL column needs a value for existing rows, so every Kontrahenci row
            // present at this point gets Wersja 0. The new key and the document backfill below
            // both rely on that.
            migrationBuilder.AddColumn<int>(
                name: "Wersja",
                table: "Kontrahenci",
                nullable: false,
                defaultValue: 0);

            // Also NOT NULL, so existing rows get 0. The column later gets its own index together
            // with FirmaNIP.
            migrationBuilder.AddColumn<short>(
                name: "Waznosc",
                table: "Kontrahenci",
                nullable: false,
                defaultValue: (short)0);

            // Nullable, so documents with no Kontrahent link keep a null here. Under PostgreSQL's
            // default MATCH SIMPLE rule, a composite foreign key with any null column is not
            // checked at all.
            migrationBuilder.AddColumn<int>(
                name: "KontrahentWersja",
                table: "Dokumenty",
                nullable: true);

            // The key now spans four columns, so rows such as ('A', '123', 'F', 0) and ('A',
            // '123', 'F', 1) can coexist; on the old three-column key the second would have
            // collided with the first.
            migrationBuilder.AddPrimaryKey(
                name: "PK_Kontrahenci",
                table: "Kontrahenci",
                columns: new[] { "Akronim", "NIP", "FirmaNIP", "Wersja" });

            // The unique index takes Wersja in too, so a counterparty can keep several versions.
            migrationBuilder.DropIndex(
                name: "IX_Kontrahenci_Akronim_NIP_FirmaNIP",
                table: "Kontrahenci");

            // Unique on the same four columns as the new primary key, matching the unique index
            // BuildTargetModel lists for Kontrahent.
            migrationBuilder.CreateIndex(
                name: "IX_Kontrahenci_Akronim_NIP_FirmaNIP_Wersja",
                table: "Kontrahenci",
                columns: new[] { "Akronim", "NIP", "FirmaNIP", "Wersja" },
                unique: true);

            // Supports lookups of one Firma's Kontrahenci filtered or sorted by Waznosc.
            migrationBuilder.CreateIndex(
                name: "IX_Kontrahenci_FirmaNIP_Waznosc",
                table: "Kontrahenci",
                columns: new[] { "FirmaNIP", "Waznosc" });

            // Covers the four columns of the new foreign key in the order the constraint lists
            // them, so joins and checks from Dokumenty to Kontrahenci can use one index.
            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_KontrahentAkronim_KontrahentNIP_FirmaNIP_Kontrahe~",
                table: "Dokumenty",
                columns: new[] { "KontrahentAkronim", "KontrahentNIP", "FirmaNIP", "KontrahentWersja" });

            // After the column was added, existing documents that named a Kontrahent had
            // KontrahentWersja null, and with a null column the new foreign key would not check
            // them. Setting it to 0 points each document at the row it linked to before, because
            // every old Kontrahenci row received Wersja 0 above. For example, a document with
            // ('A', '123', 'F') now references ('A', '123', 'F', 0). Identifiers are quoted
            // because PostgreSQL folds unquoted names to lower case.
            migrationBuilder.Sql("UPDATE public.\"Dokumenty\" SET \"KontrahentWersja\" = 0 WHERE \"KontrahentAkronim\" IS NOT NULL");

            // Restrict makes PostgreSQL refuse to delete a Kontrahenci row, or change its key,
            // while any Dokumenty row still references that exact version. The constraint is
            // checked against existing rows when it is added, and the backfill above makes those
            // rows match.
            migrationBuilder.AddForeignKey(
                name: "FK_Dokumenty_Kontrahenci_KontrahentAkronim_KontrahentNIP_Firma~",
                table: "Dokumenty",
                columns: new[] { "KontrahentAkronim", "KontrahentNIP", "FirmaNIP", "KontrahentWersja" },
                principalTable: "Kontrahenci",
                principalColumns: new[] { "Akronim", "NIP", "FirmaNIP", "Wersja" },
                onDelete: ReferentialAction.Restrict);
        }

        /// <summary>
        /// The foreign key and primary key go first for the same dependency reasons as in Up.
        /// Columns that belong to the four-column key can only be dropped after the key itself.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Dokumenty_Kontrahenci_KontrahentAkronim_KontrahentNIP_Firma~",
                table: "Dokumenty");

            // Dropped before Wersja is removed, since Wersja is one of its columns.
            migrationBuilder.DropPrimaryKey(
                name: "PK_Kontrahenci",
                table: "Kontrahenci");

            // Index added by Up; it has to go before the Waznosc column is dropped below.
            migrationBuilder.DropIndex(
                name: "IX_Kontrahenci_FirmaNIP_Waznosc",
                table: "Kontrahenci");

            // Removes the four-column document index; the old three-column one is recreated
            // further down.
            migrationBuilder.DropIndex(
                name: "IX_Dokumenty_KontrahentAkronim_KontrahentNIP_FirmaNIP_Kontrahe~",
                table: "Dokumenty");

            // Removes the four-column unique index before its Wersja column goes.
            migrationBuilder.DropIndex(
                name: "IX_Kontrahenci_Akronim_NIP_FirmaNIP_Wersja",
                table: "Kontrahenci");

            // After this, all versions of one Kontrahent share the same three key values. The
            // AddPrimaryKey below therefore succeeds only if no two remaining rows have equal
            // Akronim, NIP and FirmaNIP.
            migrationBuilder.DropColumn(
                name: "Wersja",
                table: "Kontrahenci");

            migrationBuilder.DropColumn(
                name: "Waznosc",
                table: "Kontrahenci");

            // Dropping the column discards every version number stored on documents. From here on,
            // a document links by Akronim, NIP and FirmaNIP alone.
            migrationBuilder.DropColumn(
                name: "KontrahentWersja",
                table: "Dokumenty");

            // Restores the three-column key that the foreign key at the end of Down references.
            migrationBuilder.AddPrimaryKey(
                name: "PK_Kontrahenci",
                table: "Kontrahenci",
                columns: new[] { "Akronim", "NIP", "FirmaNIP" });

            migrationBuilder.CreateIndex(
                name: "IX_Kontrahenci_Akronim_NIP_FirmaNIP",
                table: "Kontrahenci",
                columns: new[] { "Akronim", "NIP", "FirmaNIP" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_KontrahentAkronim_KontrahentNIP_FirmaNIP",
                table: "Dokumenty",
                columns: new[] { "KontrahentAkronim", "KontrahentNIP", "FirmaNIP" });

            // Recreated last because it needs the restored primary key, with Restrict as in Up.
            migrationBuilder.AddForeignKey(
                name: "FK_Dokumenty_Kontrahenci_KontrahentAkronim_KontrahentNIP_Firma~",
                table: "Dokumenty",
                columns: new[] { "KontrahentAkronim", "KontrahentNIP", "FirmaNIP" },
                principalTable: "Kontrahenci",
                principalColumns: new[] { "Akronim", "NIP", "FirmaNIP" },
                onDelete: ReferentialAction.Restrict);
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // IdentityByDefaultColumn makes integer keys marked ValueGeneratedOnAdd into identity
            // columns that still accept explicit values. MaxIdentifierLength 63 matches
            // PostgreSQL's identifier limit and is why several constraint names here are cut off
            // with a tilde.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .HasAnnotation("ProductVersion", "3.1.25")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Audyt rows have an identity Id and point to one UserF4U through User4UId. The
            // relationship block near the end makes that link required, with cascade delete.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Audyt", b =>
                {
                    // Identity column under the strategy set above; the database assigns the value
                    // on insert and EF reads it back.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<int>("AkcjaId")
                        .HasColumnType("integer");

                    b.Property<DateTime>("DataCzasWykonania")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("ObiektId")
                        .IsRequired()
                        .HasColumnType("citext");

                    b.Property<string>("Opis")
                        .HasColumnType("citext");

                    // Required uuid link to UserF4U. The property is spelled User4UId, unlike the
                    // UserF4UId used by HasloReset and HistoriaHasel.
                    b.Property<Guid>("User4UId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("AkcjaId");

                    b.HasIndex("DataCzasWykonania");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("ObiektId");

                    b.HasIndex("User4UId");

                    b.ToTable("Audyt");
                });

            // BiuroRachunkowe maps to the Biura table. Its Guid Id has no value generation
            // configured, so the code must set Id before saving.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Akronim is citext and carries a unique index, so uniqueness ignores case:
                    // 'ABC' and 'abc' cannot both exist.
                    b.Property<string>("Akronim")
                        .IsRequired()
                        .HasMaxLength(16)
                        .HasColumnType("citext");

                    b.Property<bool>("Aktywne")
                        .HasColumnType("boolean");

                    b.Property<string>("Email")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    b.Property<string>("InvoiceDigitizerUrl")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    b.Property<string>("KodPocztowy")
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)");

                    b.Property<string>("Komorka")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Kraj")
                        .HasMaxLength(80)
                        .HasColumnType("character varying(80)");

                    b.Property<string>("KrajIso")
                        .HasMaxLength(2)
                        .HasColumnType("character varying(2)");

                    // The column default applies when EF leaves the property out of an INSERT,
                    // which it does while the value is still the CLR default of 0.
                    b.Property<long>("LimitDailyUpload")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(209715200L)
                        .HasColumnType("bigint");

                    b.Property<int>("LimitFirm")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(5)
                        .HasColumnType("integer");

                    // The monthly default is five times the daily one: 1048576000 / 209715200 = 5.
                    b.Property<long>("LimitMonthlyUpload")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1048576000L)
                        .HasColumnType("bigint");

                    // The total default is 72 times the monthly one: 75497472000 / 1048576000 =
                    // 72.
                    b.Property<long>("LimitTotalUpload")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(75497472000L)
                        .HasColumnType("bigint");

                    b.Property<string>("Miejscowosc")
                        .HasMaxLength(80)
                        .HasColumnType("character varying(80)");

                    b.Property<string>("Nazwa1")
                        .HasMaxLength(80)
                        .HasColumnType("character varying(80)");

                    b.Property<string>("Nazwa2")
                        .HasMaxLength(80)
                        .HasColumnType("character varying(80)");

                    b.Property<string>("Nazwa3")
                        .HasMaxLength(80)
                        .HasColumnType("character varying(80)");

                    b.Property<string>("Nip")
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)");

                    b.Property<string>("NrDomu")
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)");

                    b.Property<string>("NrLokalu")
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)");

                    b.Property<string>("Pesel")
                        .HasMaxLength(20)
                        .HasColumnType("character varying(20)");

                    b.Property<string>("Poczta")
                        .HasMaxLength(80)
                        .HasColumnType("character varying(80)");

                    b.Property<string>("Telefon")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Ulica")
                        .HasMaxLength(80)
                        .HasColumnType("character varying(80)");

                    // The column type is given explicitly as citext, so the 2048 length is a model
                    // constraint only and does not bound the column the way character varying
                    // does.
                    b.Property<string>("Uwagi")
                        .HasMaxLength(2048)
                        .HasColumnType("citext");

                    b.Property<string>("Wojewodztwo")
                        .HasMaxLength(80)
                        .HasColumnType("character varying(80)");

                    b.HasKey("Id");

                    b.HasIndex("Akronim")
                        .IsUnique();

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("Nip");

                    b.ToTable("Biura");
                });

            // One row per verification error, pointing to a Dokument through DokId and to a
            // WeryfikacjaDokumentow through WerId; both links are required and cascade on delete.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.BladWeryfikacjiDokumentu", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<Guid>("DokId")
                        .HasColumnType("uuid");

                    b.Property<int>("KodBladu")
                        .HasColumnType("integer");

                    b.Property<string>("OpisBladu")
                        .IsRequired()
                        .HasColumnType("citext");

                    b.Property<int>("WerId")
                        .HasColumnType("integer");

                    b.HasKey("Id");

                    b.HasIndex("KodBladu");

                    b.HasIndex("WerId");

                    // At most one error row per document within one WeryfikacjaDokumentow; a
                    // second row with the same (DokId, WerId) pair is rejected.
                    b.HasIndex("DokId", "WerId")
                        .IsUnique();

                    b.ToTable("BladyWeryfikacjiDokumentow");
                });

            // Dokument uses FirmaNIP both for its own Firma link and as one column of its
            // Kontrahent link. The two links share that column, so a document can only reference
            // Kontrahenci rows whose FirmaNIP equals its own.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal?>("Brutto")
                        .HasColumnType("numeric");

                    b.Property<decimal?>("BruttoWaluta")
                        .HasColumnType("numeric");

                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid");

                    // When EF leaves the property out of the INSERT, PostgreSQL fills in
                    // current_timestamp, which is the start time of the transaction.
                    b.Property<DateTime>("DataOperacji")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValueSql("current_timestamp")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime>("DataWplywu")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime>("DataZobowiazaniaVat")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("FirmaNIP")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Kategoria")
                        .HasMaxLength(64)
                        .HasColumnType("character varying(64)");

                    b.Property<int?>("KodBladu")
                        .HasColumnType("integer");

                    b.Property<string>("KodBladuOpis")
                        .HasColumnType("text");

                    // Same citext type as Kontrahent.Akronim, so the foreign key compares acronyms
                    // case-insensitively, just as the key does.
                    b.Property<string>("KontrahentAkronim")
                        .HasMaxLength(32)
                        .HasColumnType("citext");

                    b.Property<string>("KontrahentNIP")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    // Together with the three columns around it, this picks one Kontrahenci row.
                    // While it is null, the foreign key is not checked.
                    b.Property<int?>("KontrahentWersja")
                        .HasColumnType("integer");

                    b.Property<string>("Nazwa")
                        .HasMaxLength(128)
                        .HasColumnType("character varying(128)");

                    b.Property<decimal?>("Netto")
                        .HasColumnType("numeric");

                    b.Property<decimal?>("NettoWaluta")
                        .HasColumnType("numeric");

                    b.Property<int>("Numer")
                        .HasColumnType("integer");

                    b.Property<string>("Opis")
                        .HasMaxLength(1024)
                        .HasColumnType("character varying(1024)");

                    b.Property<bool>("Potwierdzony")
                        .HasColumnType("boolean");

                    // Zero is stored when EF leaves the value out, which happens while it holds
                    // the CLR default of 0 anyway.
                    b.Property<long>("Size")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(0L)
                        .HasColumnType("bigint");

                    // Nullable but still defaulted. A null left in the entity makes EF leave the
                    // column out, so the stored value is the insert time rather than null.
                    b.Property<DateTime?>("TerminPlatnosci")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValueSql("current_timestamp")
                        .HasColumnType("timestamp without time zone");

                    // TypTransakcji is smallint, read as a C# short, and stores 0 when unset.
                    b.Property<short>("TypTransakcji")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue((short)0)
                        .HasColumnType("smallint");

                    b.Property<DateTime>("UploadDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<decimal?>("Vat")
                        .HasColumnType("numeric");

                    b.Property<decimal?>("VatWaluta")
                        .HasColumnType("numeric");

                    // Required, with a text default. EF leaves a null value out of the insert, so
                    // such a document is stored with 'PLN'.
                    b.Property<string>("WalutaKod")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue("PLN")
                        .HasColumnType("text");

                    b.HasKey("Id");

                    b.HasIndex("BruttoWaluta");

                    b.HasIndex("CreatorId");

                    b.HasIndex("FirmaNIP");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("Kategoria");

                    b.HasIndex("KodBladu");

                    b.HasIndex("KontrahentNIP");

                    b.HasIndex("NettoWaluta");

                    b.HasIndex("UploadDate");

                    b.HasIndex("VatWaluta");

                    b.HasIndex("WalutaKod");

                    // The composite indexes from here on pair a filter or sort column with
                    // Potwierdzony, for queries that narrow on both.
                    b.HasIndex("Brutto", "Potwierdzony");

                    b.HasIndex("DataWplywu", "Potwierdzony");

                    b.HasIndex("DataZobowiazaniaVat", "Potwierdzony");

                    // Two-column index kept alongside the four-column one below; both lead with
                    // KontrahentAkronim and KontrahentNIP.
                    b.HasIndex("KontrahentAkronim", "KontrahentNIP");

                    b.HasIndex("Nazwa", "Potwierdzony");

                    b.HasIndex("Netto", "Potwierdzony");

                    b.HasIndex("Vat", "Potwierdzony");

                    // Matches the index created in Up, in the same column order as the foreign
                    // key.
                    b.HasIndex("KontrahentAkronim", "KontrahentNIP", "FirmaNIP", "KontrahentWersja");

                    b.ToTable("Dokumenty");
                });

            // Firma is keyed by its Nip string, which the other tables store as FirmaNIP with the
            // same character varying(32) type.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", b =>
                {
                    b.Property<string>("Nip")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Adres")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    // The default is raw SQL text evaluated by PostgreSQL, unlike the typed
                    // HasDefaultValue calls elsewhere.
                    b.Property<bool>("Aktywna")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValueSql("true")
                        .HasColumnType("boolean");

                    b.Property<Guid>("BiuroRachunkoweId")
                        .HasColumnType("uuid");

                    b.Property<string>("Email")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    b.Property<string>("Komorka")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    // Unlike on BiuroRachunkowe, the three Firma limits have no database default,
                    // so the value EF sends is stored as is.
                    b.Property<long>("LimitDailyUpload")
                        .HasColumnType("bigint");

                    b.Property<long>("LimitMonthlyUpload")
                        .HasColumnType("bigint");

                    b.Property<long>("LimitTotalUpload")
                        .HasColumnType("bigint");

                    b.Property<string>("Nazwa")
                        .IsRequired()
                        .HasMaxLength(64)
                        .HasColumnType("citext");

                    b.Property<string>("Telefon")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Uwagi")
                        .HasMaxLength(2048)
                        .HasColumnType("citext");

                    b.Property<Guid?>("idOfficeId")
                        .HasColumnType("uuid");

                    b.HasKey("Nip");

                    b.HasIndex("BiuroRachunkoweId");

                    b.HasIndex("Nazwa");

                    b.HasIndex("Nip")
                        .IsUnique();

                    b.ToTable("Firmy");
                });

            // HasloReset rows are stored in ZadaniaResetuHasla. Each is tied to one UserF4U and
            // carries a creation time and an expiry time.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HasloReset", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataUtworzenia")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime>("DataWaznosci")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Email")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("citext");

                    b.Property<Guid>("UserF4UId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    // Supports finding rows by their DataWaznosci time.
                    b.HasIndex("DataWaznosci");

                    b.HasIndex("Id")
                        .IsUnique();

                    // Supports per-user lookups ordered or filtered by DataUtworzenia.
                    b.HasIndex("UserF4UId", "DataUtworzenia");

                    b.ToTable("ZadaniaResetuHasla");
                });

            // HistoriaHasel keeps Haslo values per user in the Hasla table.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HistoriaHasel", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<DateTime>("DataUtworzenia")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Haslo")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    b.Property<Guid>("UserF4UId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("UserF4UId", "DataUtworzenia");

                    // A user cannot have the same Haslo value stored twice; inserting an equal
                    // (UserF4UId, Haslo) pair fails.
                    b.HasIndex("UserF4UId", "Haslo")
                        .IsUnique();

                    b.ToTable("Hasla");
                });

            // HistoriaLogowan maps to NieudaneLogowania and stores a Login, a FirmaNIP and a time
            // per row, with no foreign keys in this model.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HistoriaLogowan", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    // Marked as generated on add and on update, so EF neither inserts nor updates
                    // this property from code and reads the database value back. The
                    // CURRENT_TIMESTAMP default fills it at insert.
                    b.Property<DateTime>("FailedAt")
                        .ValueGeneratedOnAddOrUpdate()
                        .HasDefaultValueSql("CURRENT_TIMESTAMP")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("FirmaNIP")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Login")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    b.HasKey("Id");

                    // The column order lets a query fix Login and FirmaNIP and then scan a
                    // FailedAt range.
                    b.HasIndex("Login", "FirmaNIP", "FailedAt");

                    b.ToTable("NieudaneLogowania");
                });

            // Komunikat rows map to Komunikaty, and the table carries a comment stored in the
            // database.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Komunikat", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<string>("Application")
                        .HasMaxLength(200)
                        .HasColumnType("character varying(200)");

                    b.Property<string>("CallSite")
                        .HasColumnType("citext");

                    b.Property<string>("Exception")
                        .HasColumnType("citext");

                    b.Property<string>("Level")
                        .HasMaxLength(100)
                        .HasColumnType("character varying(100)");

                    b.Property<string>("Logged")
                        .HasMaxLength(50)
                        .HasColumnType("character varying(50)");

                    // LoggedTS is filled by the database at insert, while Logged is a separate
                    // string of at most 50 characters.
                    b.Property<DateTime>("LoggedTS")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValueSql("CURRENT_TIMESTAMP")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Logger")
                        .HasColumnType("citext");

                    b.Property<string>("Message")
                        .HasColumnType("citext");

                    b.Property<string>("Nadawca")
                        .HasMaxLength(300)
                        .HasColumnType("character varying(300)");

                    // A tsvector column for PostgreSQL full-text search; the GIN index below lets
                    // such searches use an index.
                    b.Property<NpgsqlTypes.NpgsqlTsVector>("SearchVector")
                        .HasColumnType("tsvector");

                    b.HasKey("Id");

                    b.HasIndex("CallSite");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("Level");

                    b.HasIndex("Logged");

                    b.HasIndex("LoggedTS");

                    b.HasIndex("Logger");

                    b.HasIndex("SearchVector")
                        .HasAnnotation("Npgsql:IndexMethod", "GIN");

                    b.ToTable("Komunikaty");

                    b.HasComment("Treść komunikatów NLOG wraz z indeksem pełno-tekstowym.");
                });

            // The four key properties come first, in key order. The foreign key from Dokument has
            // to list its columns in this same order.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", b =>
                {
                    // citext, so two acronyms that differ only in case count as the same key
                    // value.
                    b.Property<string>("Akronim")
                        .HasMaxLength(32)
                        .HasColumnType("citext");

                    b.Property<string>("NIP")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("FirmaNIP")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    // No value generation, so the code chooses each version number; rows that
                    // existed before Up hold 0.
                    b.Property<int>("Wersja")
                        .HasColumnType("integer");

                    b.Property<string>("Adres")
                        .HasMaxLength(256)
                        .HasColumnType("citext");

                    b.Property<string>("Email")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    b.Property<string>("KodPocztowy")
                        .HasMaxLength(24)
                        .HasColumnType("character varying(24)");

                    b.Property<string>("Komorka")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Kraj")
                        .HasMaxLength(64)
                        .HasColumnType("character varying(64)");

                    b.Property<string>("KrajISO")
                        .HasMaxLength(4)
                        .HasColumnType("character varying(4)");

                    b.Property<string>("Nazwa")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("citext");

                    b.Property<string>("Telefon")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Uwagi")
                        .HasMaxLength(2048)
                        .HasColumnType("citext");

                    // smallint maps to a C# short, as the AddColumn<short> call in Up does.
                    b.Property<short>("Waznosc")
                        .HasColumnType("smallint");

                    // This key order must match the principal column order in Up's AddForeignKey
                    // and in the Dokument relationship below.
                    b.HasKey("Akronim", "NIP", "FirmaNIP", "Wersja");

                    b.HasIndex("Akronim");

                    b.HasIndex("Nazwa");

                    b.HasIndex("FirmaNIP", "Adres");

                    b.HasIndex("FirmaNIP", "Akronim");

                    b.HasIndex("FirmaNIP", "Nazwa");

                    // The same index Up creates as IX_Kontrahenci_FirmaNIP_Waznosc.
                    b.HasIndex("FirmaNIP", "Waznosc");

                    // Finds every Akronim and version recorded for one NIP within one Firma.
                    b.HasIndex("NIP", "FirmaNIP");

                    // Unique index over the key columns, created in Up as
                    // IX_Kontrahenci_Akronim_NIP_FirmaNIP_Wersja.
                    b.HasIndex("Akronim", "NIP", "FirmaNIP", "Wersja")
                        .IsUnique();

                    b.ToTable("Kontrahenci");
                });

            // One Kurs per Kod and Data, since both form the key; Kod also links to WalutyKod.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.KursSredniNBPTabelaA", b =>
                {
                    b.Property<string>("Kod")
                        .HasColumnType("text");

                    b.Property<DateTime>("Data")
                        .HasColumnType("timestamp without time zone");

                    // Kurs is double precision, so stored values are binary floating point rather
                    // than exact decimals like the numeric amounts on Dokument.
                    b.Property<double>("Kurs")
                        .HasColumnType("double precision");

                    b.HasKey("Kod", "Data");

                    b.HasIndex("Kod", "Data")
                        .IsUnique();

                    b.ToTable("KursySrednieNBPTabelaA");
                });

            // A Notatka can point to a BiuroRachunkowe, a Dokument, a Firma, a creating UserF4U
            // and another Notatka. Each of these links is optional.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<Guid?>("BiuroRachunkoweId")
                        .HasColumnType("uuid");

                    b.Property<string>("Content")
                        .IsRequired()
                        .HasColumnType("citext");

                    b.Property<DateTime>("Created")
                        .HasColumnType("timestamp without time zone");

                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid");

                    b.Property<Guid?>("CreatorInvDigId")
                        .HasColumnType("uuid");

                    b.Property<Guid?>("DokumentId")
                        .HasColumnType("uuid");

                    b.Property<bool>("ExpectAnsware")
                        .HasColumnType("boolean");

                    b.Property<string>("FirmaNIP")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<bool>("IsArgent")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPublic")
                        .HasColumnType("boolean");

                    b.Property<DateTime>("Modified")
                        .HasColumnType("timestamp without time zone");

                    // QuestionId points to another Notatka in the same table. The relationship
                    // block sets it to null when that Notatka is deleted.
                    b.Property<int?>("QuestionId")
                        .HasColumnType("integer");

                    b.Property<NpgsqlTypes.NpgsqlTsVector>("SearchVector")
                        .HasColumnType("tsvector");

                    b.HasKey("Id");

                    b.HasIndex("BiuroRachunkoweId");

                    b.HasIndex("Created");

                    b.HasIndex("CreatorId");

                    b.HasIndex("CreatorInvDigId");

                    b.HasIndex("DokumentId");

                    b.HasIndex("FirmaNIP");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("QuestionId");

                    b.HasIndex("SearchVector")
                        .HasAnnotation("Npgsql:IndexMethod", "GIN");

                    b.ToTable("Notatki");
                });

            // PlikPrzesylki rows belong to one BiuroRachunkowe and one Firma and have one required
            // creator. All three of these links use Restrict.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.PlikPrzesylki", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<Guid>("BiuroRachunkoweId")
                        .HasColumnType("uuid");

                    b.Property<Guid>("CreatorId")
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataUtworzenia")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("FirmaNIP")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<int>("OkresPodatkowy")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("OryginalnaDataModyfikacji")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("OryginalnaNazwaPliku")
                        .IsRequired()
                        .HasColumnType("citext");

                    b.Property<DateTime?>("OstatnioUdostepniony")
                        .HasColumnType("timestamp without time zone");

                    // Size is an int here, while Dokument.Size is a bigint.
                    b.Property<int>("Size")
                        .HasColumnType("integer");

                    b.Property<int>("Status")
                        .HasColumnType("integer");

                    b.Property<int>("Typ")
                        .HasColumnType("integer");

                    b.Property<int>("TypOkresuPodatkowego")
                        .HasColumnType("integer");

                    b.Property<Guid?>("UserF4UId")
                        .HasColumnType("uuid");

                    b.Property<string>("Uwagi")
                        .HasColumnType("citext");

                    b.Property<Guid?>("idUserId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("CreatorId");

                    b.HasIndex("DataUtworzenia");

                    b.HasIndex("FirmaNIP");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("OryginalnaNazwaPliku");

                    b.HasIndex("Status");

                    b.HasIndex("UserF4UId");

                    // Leading with BiuroRachunkoweId lets a query filter by BiuroRachunkowe alone
                    // or by both columns.
                    b.HasIndex("BiuroRachunkoweId", "FirmaNIP");

                    b.ToTable("PlikiPrzesylek");
                });

            // Role is keyed by the int rola with no value generation, so the code supplies each
            // key value.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Role", b =>
                {
                    b.Property<int>("rola")
                        .HasColumnType("integer");

                    b.Property<string>("Nazwa")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Opis")
                        .HasColumnType("text");

                    b.HasKey("rola");

                    b.ToTable("Role");
                });

            // StronaDokumentu holds one numbered page per Dokument, with its Content and a
            // tsvector.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.StronaDokumentu", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Content")
                        .HasColumnType("text");

                    b.Property<Guid>("DokumentID")
                        .HasColumnType("uuid");

                    // When EF leaves Extension out of the insert, the database stores 'jpeg'.
                    b.Property<string>("Extension")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue("jpeg")
                        .HasColumnType("text");

                    b.Property<int>("Numer")
                        .HasColumnType("integer");

                    b.Property<bool>("Pusta")
                        .HasColumnType("boolean");

                    b.Property<NpgsqlTypes.NpgsqlTsVector>("SearchVector")
                        .HasColumnType("tsvector");

                    b.HasKey("Id");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("SearchVector")
                        .HasAnnotation("Npgsql:IndexMethod", "GIN");

                    // Numer is unique only within one Dokument: page 1 of two different documents
                    // does not collide.
                    b.HasIndex("DokumentID", "Numer")
                        .IsUnique();

                    b.ToTable("StronyDokumentow");
                });

            // UserF4U maps to Users and belongs to exactly one Firma through the required
            // FirmaNIP.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<bool>("Active")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(true)
                        .HasColumnType("boolean");

                    b.Property<string>("Adres")
                        .HasMaxLength(256)
                        .HasColumnType("citext");

                    // CURRENT_DATE yields a date, so the timestamp stored here has a midnight time
                    // part.
                    b.Property<DateTime>("Created")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValueSql("CURRENT_DATE")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Creator")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    b.Property<bool>("Deleted")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(false)
                        .HasColumnType("boolean");

                    b.Property<string>("Email")
                        .HasMaxLength(256)
                        .HasColumnType("citext");

                    b.Property<string>("FirmaNIP")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    // Same type and length as HistoriaHasel.Haslo, so a value fits in either
                    // column.
                    b.Property<string>("Haslo")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    b.Property<DateTime>("HasloWygasa")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Komorka")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Login")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    b.Property<string>("Nazwa")
                        .IsRequired()
                        .HasMaxLength(256)
                        .HasColumnType("citext");

                    b.Property<int>("Rola")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(0)
                        .HasColumnType("integer");

                    b.Property<string>("Telefon")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Uwagi")
                        .HasMaxLength(2048)
                        .HasColumnType("citext");

                    // Nullable, so a user row can exist with no ZgodaRODO time recorded.
                    b.Property<DateTime?>("ZgodaRODO")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("ZgodaRODOTresc")
                        .HasColumnType("text");

                    b.HasKey("Id");

                    b.HasIndex("FirmaNIP");

                    // Login is unique per Firma, not across all firms: the same Login may exist
                    // once for each FirmaNIP.
                    b.HasIndex("Login", "FirmaNIP")
                        .IsUnique();

                    b.ToTable("Users");
                });

            // WalutyKod is keyed by the Kod text, and KursSredniNBPTabelaA rows reference it.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.WalutyKod", b =>
                {
                    b.Property<string>("Kod")
                        .HasColumnType("text");

                    b.Property<bool>("Aktywna")
                        .HasColumnType("boolean");

                    b.Property<string>("Nazwa")
                        .HasColumnType("text");

                    b.HasKey("Kod");

                    b.HasIndex("Kod")
                        .IsUnique();

                    b.ToTable("WalutyKod");
                });

            // WeryfikacjaDokumentow keeps counters that start at 0 and an Executed flag that
            // starts false. Created uses CURRENT_DATE, as on UserF4U.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.WeryfikacjaDokumentow", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<DateTime>("Created")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValueSql("CURRENT_DATE")
                        .HasColumnType("timestamp without time zone");

                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid");

                    // DocumentsToVerify, DocumentsVerified and ErrorCount each start at 0 in the
                    // database when EF leaves them out.
                    b.Property<int>("DocumentsToVerify")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(0)
                        .HasColumnType("integer");

                    b.Property<int>("DocumentsVerified")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(0)
                        .HasColumnType("integer");

                    b.Property<int>("ErrorCount")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(0)
                        .HasColumnType("integer");

                    b.Property<bool>("Executed")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(false)
                        .HasColumnType("boolean");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("CreatorId");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.ToTable("Weryfikacje");
                });

            // The blocks from here on only add foreign keys between the entities described above.
            // A block for an entity already listed extends it rather than redefining it.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Audyt", b =>
                {
                    // Deleting a UserF4U cascades to its Audyt rows.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "User")
                        .WithMany("AudtAkcji")
                        .HasForeignKey("User4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting either the Dokument or the WeryfikacjaDokumentow removes the matching error
            // rows.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.BladWeryfikacjiDokumentu", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", "Dokument")
                        .WithMany("BladyWeryfikacji")
                        .HasForeignKey("DokId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.WeryfikacjaDokumentow", "Weryfikacja")
                        .WithMany("Blady")
                        .HasForeignKey("WerId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // The Creator and Firma links here are optional and set no delete behavior in this
            // block.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("Dokumenty")
                        .HasForeignKey("CreatorId");

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany()
                        .HasForeignKey("FirmaNIP");

                    // The four foreign-key columns line up one to one with Kontrahent's key
                    // (Akronim, NIP, FirmaNIP, Wersja); reordering either list breaks the mapping.
                    // In the database this constraint is Restrict, as added in Up.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", "Kontrahent")
                        .WithMany("Dokumenty")
                        .HasForeignKey("KontrahentAkronim", "KontrahentNIP", "FirmaNIP", "KontrahentWersja");
                });

            // Deleting a BiuroRachunkowe cascades to its Firmy.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", "Biuro")
                        .WithMany("Firmy")
                        .HasForeignKey("BiuroRachunkoweId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HasloReset", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "UserF4U")
                        .WithMany("ZadaniaResetuHasla")
                        .HasForeignKey("UserF4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HistoriaHasel", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "UserF4U")
                        .WithMany("PoprzednieHasla")
                        .HasForeignKey("UserF4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a Firma cascades to its Kontrahenci. PostgreSQL still refuses that delete
            // while a Dokumenty row references one of those Kontrahenci versions, because that
            // constraint is Restrict.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany("Kontrahenci")
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a WalutyKod removes all of its KursSredniNBPTabelaA rows.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.KursSredniNBPTabelaA", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.WalutyKod", "Waluta")
                        .WithMany("Kursy")
                        .HasForeignKey("Kod")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting the BiuroRachunkowe, Dokument or Firma that a Notatka points to also
            // deletes the Notatka.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", "Biuro")
                        .WithMany()
                        .HasForeignKey("BiuroRachunkoweId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("Notes")
                        .HasForeignKey("CreatorId");

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", "Dokument")
                        .WithMany("Notatki")
                        .HasForeignKey("DokumentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany()
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade);

                    // SetNull keeps answers when their question Notatka is deleted and clears
                    // their QuestionId instead.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", "Question")
                        .WithMany("Odpowiedzi")
                        .HasForeignKey("QuestionId")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            // Restrict on all three required links means a BiuroRachunkowe, UserF4U or Firma
            // cannot be deleted while a PlikPrzesylki row references it.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.PlikPrzesylki", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", "Biuro")
                        .WithMany("PlikiPrzesylek")
                        .HasForeignKey("BiuroRachunkoweId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany()
                        .HasForeignKey("CreatorId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany("PlikiPrzesylek")
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // A second, optional link to UserF4U with no navigation on this side. It fills
                    // UserF4U.PlikiPrzesylek and is separate from Creator.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U")
                        .WithMany("PlikiPrzesylek")
                        .HasForeignKey("UserF4UId");
                });

            // Deleting a Dokument cascades to its pages.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.StronaDokumentu", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", "Dokument")
                        .WithMany("Strony")
                        .HasForeignKey("DokumentID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a Firma cascades to its users, and from them on to their Audyt, HasloReset
            // and HistoriaHasel rows.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany("UzytkownicyZewnetrzni")
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting the creating UserF4U keeps the WeryfikacjaDokumentow row and sets its
            // CreatorId to null.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.WeryfikacjaDokumentow", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("WeryfikacjeDokumentow")
                        .HasForeignKey("CreatorId")
                        .OnDelete(DeleteBehavior.SetNull);
                });
#pragma warning restore 612, 618
        }
    }
}
