/*
 * Adds a GIN index named IX_Komunikaty_SearchVector on the tsvector column SearchVector of the
 * Komunikaty table, so that PostgreSQL full-text matches on that column can use an index instead
 * of scanning every row. Up creates the index and Down drops it by the same name, so the two must
 * stay paired, and the SearchVector column must already exist when Up runs. BuildTargetModel sends
 * nothing to the database. It rebuilds the full EF Core model as it stands after Up: first the
 * properties, keys and indexes of each entity, then the relationships between them in a second
 * pass. EF Core reads that model as this migration's target, so it must agree with what Up leaves
 * in the schema.
 */
using Midero.InvoiceDigitizer.Faktury4U.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using System;

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to F4UContext, so the migrations tooling lists
    /// and applies it only for that context. The Migration attribute supplies the ID that EF Core
    /// sorts migrations by and writes to its history table once Up succeeds. Changing that ID makes
    /// the migration look unapplied to a database that already ran it.
    /// </summary>
    [DbContext(typeof(F4UContext))]
    [Migration("20220630120408_KomunikatyFTS")]
    public class KomunikatyFTS : Migration
    {
        /// <summary>
        /// Up runs when the database is moved forward past this migration. It adds only the index.
        /// The tsvector column must already be present in Komunikaty, otherwise the CREATE INDEX
        /// statement fails.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Npgsql:IndexMethod annotation makes the PostgreSQL provider emit an index USING
            // GIN instead of the default B-tree. A GIN index stores each lexeme of a tsvector as
            // its own entry, which lets @@ full-text matches on SearchVector find rows by word. A
            // B-tree would only compare whole vectors.
            migrationBuilder.CreateIndex(
                name: "IX_Komunikaty_SearchVector",
                table: "Komunikaty",
                column: "SearchVector")
                .Annotation("Npgsql:IndexMethod", "GIN");
        }

        /// <summary>
        /// Down reverses Up when the database is rolled back below this migration. It removes only
        /// the index and leaves the SearchVector column and its data in place. The name and table
        /// must match those used in Up exactly, or the drop fails.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_Komunikaty_SearchVector",
                table: "Komunikaty");
        }

        /// <summary>
        /// BuildTargetModel describes the whole model after this migration, not only the one change
        /// it makes, and it issues no SQL. Entities are declared first with their properties, keys
        /// and indexes, and relationships come afterwards in separate Entity blocks. That order
        /// works because entity types are referred to by name string and resolved once the model is
        /// built.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // IdentityByDefaultColumn is the model-wide default for generated integer keys, so
            // such keys map to GENERATED BY DEFAULT AS IDENTITY columns, which still accept an
            // explicit value on insert. MaxIdentifierLength 63 is PostgreSQL's identifier limit,
            // and EF Core shortens any generated key, index or constraint name longer than that.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .HasAnnotation("ProductVersion", "3.1.25")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Audyt rows carry an identity integer key, a required ObiektId and a required link to
            // UserF4U through User4UId, declared later with cascading delete. Each column used for
            // lookups gets its own single-column B-tree index, and a unique index on Id sits
            // beside the primary key.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Audyt", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<int>("AkcjaId")
                        .HasColumnType("integer");

                    b.Property<DateTime>("DataCzasWykonania")
                        .HasColumnType("timestamp without time zone");

                    // citext is PostgreSQL's case-insensitive text type from the citext extension,
                    // so equality and index lookups ignore letter case: 'Abc' and 'ABC' match each
                    // other. The extension must exist in the database for any citext column to be
                    // created.
                    b.Property<string>("ObiektId")
                        .IsRequired()
                        .HasColumnType("citext");

                    b.Property<string>("Opis")
                        .HasColumnType("citext");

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

            // Id is a uuid key with no value generation, so in this model each BiuroRachunkowe row
            // gets its Id from the code that creates it rather than from the database.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Akronim is required, at most 16 characters long and citext, and its index at
                    // the end of this block is unique. Together these mean that two rows whose
                    // Akronim differs only in case, such as 'ab' and 'AB', cannot coexist.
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

                    // The four limit columns take database defaults when an insert does not supply
                    // a value. As plain arithmetic, 209715200 is 200 × 1048576, and the monthly
                    // 1048576000 is 1000 × 1048576, five times the daily value. The total,
                    // 75497472000, is 72000 × 1048576, seventy-two times the monthly value, and it
                    // exceeds the integer maximum of 2147483647, so it would not fit an integer
                    // column. LimitFirm starts at 5.
                    b.Property<long>("LimitDailyUpload")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasDefaultValue(209715200L);

                    b.Property<int>("LimitFirm")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(5);

                    b.Property<long>("LimitMonthlyUpload")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasDefaultValue(1048576000L);

                    b.Property<long>("LimitTotalUpload")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasDefaultValue(75497472000L);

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

                    // Uwagi is citext with a max length of 2048. citext takes no length modifier,
                    // so the limit is recorded in the model but not enforced by the column type
                    // the way character varying(2048) would enforce it.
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

                    // The Nip index is not unique, so several BiuroRachunkowe rows may share the
                    // same Nip value.
                    b.HasIndex("Nip");

                    b.ToTable("Biura");
                });

            // Each row links one Dokument (DokId) to one WeryfikacjaDokumentow run (WerId) and
            // holds an error code with a required description. Both links are declared further
            // down as required, with cascading delete.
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

                    // The unique (DokId, WerId) index allows at most one row per document per
                    // verification run: a second row for the same pair is rejected, while the same
                    // document may appear in other runs. Because DokId leads this index, it also
                    // serves lookups by document, so only WerId has its own single-column index
                    // above.
                    b.HasIndex("DokId", "WerId")
                        .IsUnique();

                    b.ToTable("BladyWeryfikacjiDokumentow");
                });

            // Dokument is keyed by a uuid supplied by the caller. It holds amounts in Netto, Vat
            // and Brutto and in their Waluta counterparts. All six are nullable numeric with no
            // precision given, so PostgreSQL stores each value exactly, at whatever scale it is
            // written with.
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

                    // DataOperacji falls back to current_timestamp on insert. The column is
                    // timestamp without time zone, so the stored value is the wall-clock time in
                    // the session's time zone, and no offset is kept.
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

                    b.Property<string>("KontrahentAkronim")
                        .HasMaxLength(32)
                        .HasColumnType("citext");

                    b.Property<string>("KontrahentNIP")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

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

                    // Size is bigint with default 0, so a document row inserted without a size
                    // reads back as 0 rather than null.
                    b.Property<long>("Size")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasDefaultValue(0L);

                    // TerminPlatnosci is nullable yet defaults to current_timestamp. The default
                    // applies only when the insert leaves the column out, so an explicit null
                    // stays null.
                    b.Property<DateTime?>("TerminPlatnosci")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValueSql("current_timestamp")
                        .HasColumnType("timestamp without time zone");

                    // TypTransakcji is a smallint, so its values are limited to -32768 through
                    // 32767. It starts at 0 when not supplied.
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

                    // WalutaKod is required text with default 'PLN'. Because the column is not
                    // nullable, an insert that omits it gets 'PLN', while an explicit null is
                    // rejected.
                    b.Property<string>("WalutaKod")
                        .IsRequired()
                        .ValueGeneratedOnAdd()
                        .HasColumnType("text")
                        .HasDefaultValue("PLN");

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

                    // These two-column indexes pair a value with Potwierdzony. A B-tree on
                    // (Brutto, Potwierdzony) serves conditions on Brutto, or on Brutto and
                    // Potwierdzony together, but not on Potwierdzony alone, because rows are
                    // ordered by the first column first. The same holds for the date, Nazwa, Netto
                    // and Vat pairs that follow.
                    b.HasIndex("Brutto", "Potwierdzony");

                    b.HasIndex("DataWplywu", "Potwierdzony");

                    b.HasIndex("DataZobowiazaniaVat", "Potwierdzony");

                    // The (KontrahentAkronim, KontrahentNIP) index and the three-column index
                    // below follow the column order of the composite foreign key to Kontrahent
                    // declared later. Lookups of one counterparty's documents can therefore use
                    // them.
                    b.HasIndex("KontrahentAkronim", "KontrahentNIP");

                    b.HasIndex("Nazwa", "Potwierdzony");

                    b.HasIndex("Netto", "Potwierdzony");

                    b.HasIndex("Vat", "Potwierdzony");

                    b.HasIndex("KontrahentAkronim", "KontrahentNIP", "FirmaNIP");

                    b.ToTable("Dokumenty");
                });

            // Firma is keyed by its Nip string of at most 32 characters and belongs to one
            // BiuroRachunkowe through the required BiuroRachunkoweId. Unlike BiuroRachunkowe, its
            // three upload limit columns carry no database default, so a value must come with
            // every insert.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", b =>
                {
                    b.Property<string>("Nip")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Adres")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    b.Property<Guid>("BiuroRachunkoweId")
                        .HasColumnType("uuid");

                    b.Property<string>("Email")
                        .HasMaxLength(256)
                        .HasColumnType("character varying(256)");

                    b.Property<string>("Komorka")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<long>("LimitDailyUpload")
                        .HasColumnType("bigint");

                    b.Property<long>("LimitMonthlyUpload")
                        .HasColumnType("bigint");

                    b.Property<long>("LimitTotalUpload")
                        .HasColumnType("bigint");

                    // The Nazwa index is not unique, so two firms may share a name. Because Nazwa
                    // is citext, searches on it ignore case.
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

            // Each HasloReset row belongs to one UserF4U and carries a creation time, an expiry
            // time and a required citext Email. The (UserF4UId, DataUtworzenia) index lets one
            // user's rows be found and ordered by creation time. The DataWaznosci index supports
            // selecting rows by expiry, for example those already past it.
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

                    b.HasIndex("DataWaznosci");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("UserF4UId", "DataUtworzenia");

                    b.ToTable("ZadaniaResetuHasla");
                });

            // HistoriaHasel keeps Haslo values per user, each with its creation time, and its rows
            // are deleted along with the user through the cascading relationship below.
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

                    // The unique (UserF4UId, Haslo) index rejects a second row with the same Haslo
                    // value for the same user. Code that appends to this table therefore has to
                    // expect a unique-violation error when a value repeats. Different users may
                    // hold the same value.
                    b.HasIndex("UserF4UId", "Haslo")
                        .IsUnique();

                    b.ToTable("Hasla");
                });

            // Rows go to the NieudaneLogowania table and have no relationship to any other entity.
            // They therefore stay in place when the user or firm named by Login and FirmaNIP is
            // removed.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HistoriaLogowan", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    // FailedAt is marked as generated on add or update and has a CURRENT_TIMESTAMP
                    // default, so EF Core treats the database as the source of its value and reads
                    // it back after saving. The default itself fires only on insert.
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

                    // The (Login, FirmaNIP, FailedAt) index orders rows by login, then firm, then
                    // time. That serves queries such as counting one login's failures within a
                    // firm since a given moment, but not queries by FailedAt alone.
                    b.HasIndex("Login", "FirmaNIP", "FailedAt");

                    b.ToTable("NieudaneLogowania");
                });

            // Komunikat is the entity behind the Komunikaty table that Up indexes. Its Logger,
            // CallSite, Message and Exception columns are citext with no length limit. Level and
            // Logged are bounded character varying, and LoggedTS defaults to CURRENT_TIMESTAMP
            // when an insert omits it.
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

                    // SearchVector holds a tsvector. The GIN index created by Up only speeds up @@
                    // matching against the lexemes already stored in it, and a row whose vector is
                    // null is never matched.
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

                    // This GIN index entry is the model's record of what Up creates. It uses the
                    // same column, the same IX_Komunikaty_SearchVector name under EF Core's
                    // IX_table_column naming convention, and the same GIN method. If either side
                    // changes, the other must change with it.
                    b.HasIndex("SearchVector")
                        .HasAnnotation("Npgsql:IndexMethod", "GIN");

                    b.ToTable("Komunikaty");

                    b.HasComment("Treść komunikatów NLOG wraz z indeksem pełno-tekstowym.");
                });

            // Kontrahent has a three-part key of Akronim, NIP and FirmaNIP, so the same Akronim
            // and NIP can exist once per firm. A row only exists under a Firma, because FirmaNIP
            // is also the required foreign key with cascading delete declared below.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", b =>
                {
                    // Akronim is part of the key and is citext. Within one NIP and FirmaNIP pair,
                    // 'x1' and 'X1' therefore count as the same key, and a second such row is
                    // refused.
                    b.Property<string>("Akronim")
                        .HasMaxLength(32)
                        .HasColumnType("citext");

                    b.Property<string>("NIP")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("FirmaNIP")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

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

                    b.HasKey("Akronim", "NIP", "FirmaNIP");

                    b.HasIndex("Akronim");

                    b.HasIndex("Nazwa");

                    // These indexes start with FirmaNIP, so searches inside one firm by Adres,
                    // Akronim or Nazwa can narrow to that firm first. The (NIP, FirmaNIP) index
                    // covers lookups by NIP with or without the firm.
                    b.HasIndex("FirmaNIP", "Adres");

                    b.HasIndex("FirmaNIP", "Akronim");

                    b.HasIndex("FirmaNIP", "Nazwa");

                    b.HasIndex("NIP", "FirmaNIP");

                    b.HasIndex("Akronim", "NIP", "FirmaNIP")
                        .IsUnique();

                    b.ToTable("Kontrahenci");
                });

            // The composite key (Kod, Data) holds one Kurs per currency code and Data, so a second
            // rate for the same code and date is rejected. Kod is also the foreign key to
            // WalutyKod, so the code must exist there first. Kurs is double precision, so a value
            // such as 4.1234 is stored as the nearest binary fraction, not exactly.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.KursSredniNBPTabelaA", b =>
                {
                    b.Property<string>("Kod")
                        .HasColumnType("text");

                    b.Property<DateTime>("Data")
                        .HasColumnType("timestamp without time zone");

                    b.Property<double>("Kurs")
                        .HasColumnType("double precision");

                    b.HasKey("Kod", "Data");

                    b.HasIndex("Kod", "Data")
                        .IsUnique();

                    b.ToTable("KursySrednieNBPTabelaA");
                });

            // A Notatka may hang off several owners at once, each of them optional: a
            // BiuroRachunkowe, a Firma, a Dokument, a creating UserF4U, and a parent Notatka
            // through QuestionId. The relationships declared further down decide what happens to a
            // note when any of these is deleted.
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

                    // QuestionId points back into this same table, so one note can be the parent
                    // of many others. Its index supports fetching all notes that refer to one
                    // parent.
                    b.Property<int?>("QuestionId")
                        .HasColumnType("integer");

                    // Like the other SearchVector columns, this tsvector gets a GIN index,
                    // declared below, for full-text matching over notes.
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

            // Each PlikPrzesylki row must name a BiuroRachunkowe, a creating UserF4U and a Firma
            // by NIP. All three links are required and restrict deletion, so none of those rows
            // can be removed while a file still refers to it.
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

                    // Size here is a 32-bit integer, so it tops out at 2147483647, whereas
                    // Dokument.Size is bigint.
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

                    // The (BiuroRachunkoweId, FirmaNIP) index serves lookups of one office's
                    // files, optionally narrowed to a firm. FirmaNIP alone has its own index above
                    // for lookups by firm only.
                    b.HasIndex("BiuroRachunkoweId", "FirmaNIP");

                    b.ToTable("PlikiPrzesylek");
                });

            // Role is keyed by the integer rola with no value generation, so in this model each
            // key value is set explicitly. Nazwa is required and limited to 32 characters, and
            // Opis is unbounded text.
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

            // StronaDokumentu rows have a uuid key set by the caller and optional text Content,
            // plus a tsvector SearchVector under a GIN index. Extension defaults to 'jpeg' when an
            // insert omits it.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.StronaDokumentu", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Content")
                        .HasColumnType("text");

                    b.Property<Guid>("DokumentID")
                        .HasColumnType("uuid");

                    b.Property<string>("Extension")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("text")
                        .HasDefaultValue("jpeg");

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

                    // The unique (DokumentID, Numer) index lets each Numer appear only once per
                    // document: a second row with Numer 1 for the same DokumentID is rejected,
                    // while another document may have its own Numer 1. Because DokumentID leads
                    // the index, it also serves fetching all of one document's rows in Numer
                    // order.
                    b.HasIndex("DokumentID", "Numer")
                        .IsUnique();

                    b.ToTable("StronyDokumentow");
                });

            // UserF4U rows belong to one Firma through the required FirmaNIP. When an insert
            // leaves them out, Active defaults to true, Deleted to false and Rola to 0.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<bool>("Active")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(true);

                    b.Property<string>("Adres")
                        .HasMaxLength(256)
                        .HasColumnType("citext");

                    // Created defaults to CURRENT_DATE rather than CURRENT_TIMESTAMP. A row
                    // inserted at 14:30 without a value therefore stores that day's date with a
                    // time of 00:00:00 in this timestamp column.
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
                        .HasColumnType("boolean")
                        .HasDefaultValue(false);

                    b.Property<string>("Email")
                        .HasMaxLength(256)
                        .HasColumnType("citext");

                    b.Property<string>("FirmaNIP")
                        .IsRequired()
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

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
                        .HasColumnType("integer")
                        .HasDefaultValue(0);

                    b.Property<string>("Telefon")
                        .HasMaxLength(32)
                        .HasColumnType("character varying(32)");

                    b.Property<string>("Uwagi")
                        .HasMaxLength(2048)
                        .HasColumnType("citext");

                    b.Property<DateTime?>("ZgodaRODO")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("ZgodaRODOTresc")
                        .HasColumnType("text");

                    b.HasKey("Id");

                    b.HasIndex("FirmaNIP");

                    // The unique (Login, FirmaNIP) index allows the same Login under different
                    // firms but only once within a firm. Login is character varying, not citext,
                    // so 'User1' and 'user1' count as different logins here.
                    b.HasIndex("Login", "FirmaNIP")
                        .IsUnique();

                    b.ToTable("Users");
                });

            // WalutyKod rows are keyed by the text Kod. KursSredniNBPTabelaA rows depend on them
            // through a cascading foreign key declared below, so deleting a code also deletes its
            // rates.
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

            // Each verification run counts DocumentsToVerify, DocumentsVerified and ErrorCount,
            // all starting at 0, and Executed starts as false. Created defaults to CURRENT_DATE,
            // so its time part is midnight, as with UserF4U.Created.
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

                    b.Property<int>("DocumentsToVerify")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(0);

                    b.Property<int>("DocumentsVerified")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(0);

                    b.Property<int>("ErrorCount")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(0);

                    b.Property<bool>("Executed")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false);

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("CreatorId");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.ToTable("Weryfikacje");
                });

            // From here on, each Entity block adds only relationships between entities already
            // declared above. Deleting a UserF4U cascades to its Audyt rows, and because the link
            // is required, every Audyt row must reference an existing user.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Audyt", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "User")
                        .WithMany("AudtAkcji")
                        .HasForeignKey("User4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // A BladWeryfikacjiDokumentu row is removed when either its Dokument or its
            // WeryfikacjaDokumentow is deleted, since both links cascade.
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

            // None of these three relationships sets OnDelete, so they keep EF Core's default for
            // optional links, under which the database neither cascades nor nulls the reference.
            // Deleting a referenced user, firm or counterparty while documents still point at it
            // is refused unless EF Core clears those references first.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("Dokumenty")
                        .HasForeignKey("CreatorId");

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany()
                        .HasForeignKey("FirmaNIP");

                    // The composite key (KontrahentAkronim, KontrahentNIP, FirmaNIP) reuses
                    // FirmaNIP, which also carries the Firma link above, so a document's
                    // counterparty must belong to the same firm as the document. If
                    // KontrahentAkronim or KontrahentNIP is null, PostgreSQL's default MATCH
                    // SIMPLE skips the whole composite check, so a document with no counterparty
                    // is accepted.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", "Kontrahent")
                        .WithMany("Dokumenty")
                        .HasForeignKey("KontrahentAkronim", "KontrahentNIP", "FirmaNIP");
                });

            // Deleting a BiuroRachunkowe cascades to its Firma rows, and from there to their users
            // and counterparties. If a PlikPrzesylki or Dokument row still refers to the office or
            // to one of those firms, its non-cascading link refuses the whole delete.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", "Biuro")
                        .WithMany("Firmy")
                        .HasForeignKey("BiuroRachunkoweId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // A user's password-reset rows are deleted together with the user, and every such row
            // must name an existing user.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HasloReset", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "UserF4U")
                        .WithMany("ZadaniaResetuHasla")
                        .HasForeignKey("UserF4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // History rows follow the same rule: they are required to have a user and are deleted
            // with it.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HistoriaHasel", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "UserF4U")
                        .WithMany("PoprzednieHasla")
                        .HasForeignKey("UserF4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Kontrahent rows cascade from their Firma. A Dokument still pointing at such a
            // counterparty blocks that cascade through its non-cascading link above.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany("Kontrahenci")
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.KursSredniNBPTabelaA", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.WalutyKod", "Waluta")
                        .WithMany("Kursy")
                        .HasForeignKey("Kod")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a BiuroRachunkowe, Dokument or Firma deletes the notes attached to it. The
            // link to the creating user sets no OnDelete, so deleting that user does not cascade
            // to notes.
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

                    // Deleting a parent note sets QuestionId to null in its replies instead of
                    // deleting them, so the replies survive as standalone notes.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", "Question")
                        .WithMany("Odpowiedzi")
                        .HasForeignKey("QuestionId")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            // All three required links use Restrict, so a BiuroRachunkowe, Firma or creating
            // UserF4U cannot be deleted while a PlikPrzesylki row refers to it. This also stops
            // the cascades from office to firm and from firm to user from going through.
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

                    // This second link to UserF4U has no navigation on this side and uses the
                    // optional UserF4UId column and the user's PlikiPrzesylek collection. It is
                    // separate from the Creator link through CreatorId.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", null)
                        .WithMany("PlikiPrzesylek")
                        .HasForeignKey("UserF4UId");
                });

            // Each page must have a Dokument and is deleted together with it.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.StronaDokumentu", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", "Dokument")
                        .WithMany("Strony")
                        .HasForeignKey("DokumentID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Users cascade from their Firma, so deleting a firm deletes its users and, through
            // the cascades above, their Audyt, reset and password history rows.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany("UzytkownicyZewnetrzni")
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting the creating user sets CreatorId to null, so verification runs and their
            // error rows stay in place.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.WeryfikacjaDokumentow", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("WeryfikacjeDokumentow")
                        .HasForeignKey("CreatorId")
                        .OnDelete(DeleteBehavior.SetNull);
                });
        }
    }
}
