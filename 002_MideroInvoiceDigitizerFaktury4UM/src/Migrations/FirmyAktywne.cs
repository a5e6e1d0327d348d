/*
 * Adds a required boolean Aktywna column to the Firmy table, fills every existing row with true,
 * and removes the column again on rollback. EF Core runs Up when it applies the migration and Down
 * when it reverts to the previous one. It records the migration ID in the history table, so each
 * migration runs at most once per database. BuildTargetModel restates the whole F4UContext model
 * as it stands once Up has run: every entity's columns, keys, indexes and relationships, with
 * Firma now carrying Aktywna. EF Core reads it as this migration's target model, so it must stay
 * in step with Up.
 */
namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    using System;
    using Midero.InvoiceDigitizer.Faktury4U.Models;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
    using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

    /// <summary>
    /// The DbContext attribute binds this migration to F4UContext, so only that context's migrator
    /// picks it up. The Migration attribute supplies the ID stored in the migrations history table.
    /// EF Core orders migrations by sorting these IDs as strings, which is why the numeric prefix
    /// comes first.
    /// </summary>
    [DbContext(typeof(F4UContext))]
    [Migration("20220707160132_FirmyAktywne")]
    public class FirmyAktywne : Migration
    {
        /// <summary>
        /// PostgreSQL rejects adding a NOT NULL column to a table that already holds rows unless a
        /// default gives those rows a value. The default declared below is therefore what lets this
        /// ALTER TABLE succeed on a populated Firmy table.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // defaultValueSql places the literal SQL true in the column's DEFAULT clause, so every
            // existing firm becomes active and any later insert that omits the column also gets
            // true. nullable: false makes the column NOT NULL.
            migrationBuilder.AddColumn<bool>(
                name: "Aktywna",
                table: "Firmy",
                nullable: false,
                defaultValueSql: "true");
        }

        /// <summary>
        /// Dropping the column discards every stored Aktywna value. Reapplying Up later marks all
        /// firms active again and does not restore the earlier flags.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No index or key in the model below covers Aktywna, so the column can be dropped
            // without removing anything first.
            migrationBuilder.DropColumn(
                name: "Aktywna",
                table: "Firmy");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // These annotations apply to the whole model. Integer keys that carry the identity
            // strategy become GENERATED BY DEFAULT AS IDENTITY columns, which still accept
            // explicitly supplied values. 63 is PostgreSQL's identifier length limit, and EF Core
            // uses it to shorten the names it builds for keys, indexes and constraints.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .HasAnnotation("ProductVersion", "3.1.25")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Each Audyt row has an identity Id, an action number, a timestamp, the affected
            // object's ID as text and the acting user. Every non-key column used for lookups gets
            // its own single-column index. The user relationship is declared further down with
            // cascade delete.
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
                    // so equality tests and index lookups on ObiektId ignore case. The extension
                    // must be installed in the database before this column type can exist.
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

            // BiuroRachunkowe maps to the Biura table. Its Guid key has no value generation, so
            // the application must assign Id before inserting.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Akronim is citext and has a unique index (below), so acronyms are unique
                    // regardless of case: inserting "abc" after "ABC" violates the index.
                    // HasMaxLength(16) remains model metadata only, because plain citext carries
                    // no length limit and the database does not enforce it.
                    b.Property<string>("Akronim")
                        .IsRequired()
                        .HasColumnType("citext")
                        .HasMaxLength(16);

                    b.Property<bool>("Aktywne")
                        .HasColumnType("boolean");

                    b.Property<string>("Email")
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.Property<string>("InvoiceDigitizerUrl")
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.Property<string>("KodPocztowy")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("Komorka")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Kraj")
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

                    b.Property<string>("KrajIso")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);

                    // The four limit columns are ValueGeneratedOnAdd with a database default. On
                    // insert, EF Core omits a limit whose property still holds the CLR default 0,
                    // and the column default applies instead. Saving a new office with
                    // LimitDailyUpload = 0 therefore stores 209715200, not 0. A zero limit can
                    // only be stored by a later update, which writes the value as given.
                    b.Property<long>("LimitDailyUpload")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasDefaultValue(209715200L);

                    // LimitFirm follows the same rule: a new office saved with LimitFirm unset or
                    // set to 0 gets 5 from the database default.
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
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

                    b.Property<string>("Nazwa1")
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

                    b.Property<string>("Nazwa2")
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

                    b.Property<string>("Nazwa3")
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

                    b.Property<string>("Nip")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("NrDomu")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("NrLokalu")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("Pesel")
                        .HasColumnType("character varying(20)")
                        .HasMaxLength(20);

                    b.Property<string>("Poczta")
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

                    b.Property<string>("Telefon")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Ulica")
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

                    // Uwagi follows the same pattern as Akronim: the 2048 length is metadata only,
                    // because the citext column is unbounded.
                    b.Property<string>("Uwagi")
                        .HasColumnType("citext")
                        .HasMaxLength(2048);

                    b.Property<string>("Wojewodztwo")
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

                    b.HasKey("Id");

                    // Apart from the primary key, Akronim is the only unique column here. Nip has
                    // an index for lookups but no uniqueness, so two offices may share a Nip.
                    b.HasIndex("Akronim")
                        .IsUnique();

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("Nip");

                    b.ToTable("Biura");
                });

            // BladWeryfikacjiDokumentu maps to BladyWeryfikacjiDokumentow and stores an identity
            // Id, a document, a verification run, an error code and a required description. Both
            // foreign keys cascade (see the relationship block below), so deleting either the
            // document or the run removes the error rows.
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

                    // The unique pair allows one error row per document per verification run.
                    // Recording a second error for the same DokId and WerId fails with a unique
                    // violation, while the same document may carry errors from several runs.
                    b.HasIndex("DokId", "WerId")
                        .IsUnique();

                    b.ToTable("BladyWeryfikacjiDokumentow");
                });

            // Dokument maps to Dokumenty. Its six amount columns are nullable numeric with no
            // precision or scale, so PostgreSQL keeps each value at whatever scale it was written
            // with.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", b =>
                {
                    // The key has no value generation, so callers must set Id before saving.
                    // StronaDokumentu, BladWeryfikacjiDokumentu and Notatka refer to documents by
                    // this Guid.
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<decimal?>("Brutto")
                        .HasColumnType("numeric");

                    b.Property<decimal?>("BruttoWaluta")
                        .HasColumnType("numeric");

                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid");

                    // When the property still holds default(DateTime), EF Core leaves DataOperacji
                    // out of the insert and the database fills it with current_timestamp. Any
                    // other value is written as given.
                    b.Property<DateTime>("DataOperacji")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("timestamp without time zone")
                        .HasDefaultValueSql("current_timestamp");

                    b.Property<DateTime>("DataWplywu")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime>("DataZobowiazaniaVat")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("FirmaNIP")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Kategoria")
                        .HasColumnType("character varying(64)")
                        .HasMaxLength(64);

                    b.Property<int?>("KodBladu")
                        .HasColumnType("integer");

                    b.Property<string>("KodBladuOpis")
                        .HasColumnType("text");

                    b.Property<string>("KontrahentAkronim")
                        .HasColumnType("citext")
                        .HasMaxLength(32);

                    b.Property<string>("KontrahentNIP")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Nazwa")
                        .HasColumnType("character varying(128)")
                        .HasMaxLength(128);

                    b.Property<decimal?>("Netto")
                        .HasColumnType("numeric");

                    b.Property<decimal?>("NettoWaluta")
                        .HasColumnType("numeric");

                    b.Property<int>("Numer")
                        .HasColumnType("integer");

                    b.Property<string>("Opis")
                        .HasColumnType("character varying(1024)")
                        .HasMaxLength(1024);

                    b.Property<bool>("Potwierdzony")
                        .HasColumnType("boolean");

                    b.Property<long>("Size")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasDefaultValue(0L);

                    // TerminPlatnosci is nullable but also has a database default, and null is the
                    // CLR default for a nullable property. Inserting a document with no payment
                    // date therefore stores the insert time instead of NULL; a NULL can only be
                    // reached through a later update.
                    b.Property<DateTime?>("TerminPlatnosci")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("timestamp without time zone")
                        .HasDefaultValueSql("current_timestamp");

                    b.Property<short>("TypTransakcji")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("smallint")
                        .HasDefaultValue((short)0);

                    b.Property<DateTime>("UploadDate")
                        .HasColumnType("timestamp without time zone");

                    b.Property<decimal?>("Vat")
                        .HasColumnType("numeric");

                    b.Property<decimal?>("VatWaluta")
                        .HasColumnType("numeric");

                    // WalutaKod is required and defaults to PLN in the database. A new document
                    // saved with WalutaKod null has the column left out of the INSERT, so it is
                    // stored as PLN rather than rejected.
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

                    // Several composite indexes pair a value column with Potwierdzony. A query
                    // that filters on both the value and the confirmation flag can then use a
                    // single index. PostgreSQL can also use such an index for the leading column
                    // alone, but not for Potwierdzony alone.
                    b.HasIndex("Brutto", "Potwierdzony");

                    b.HasIndex("DataWplywu", "Potwierdzony");

                    b.HasIndex("DataZobowiazaniaVat", "Potwierdzony");

                    // This index and the three-column index below both lead with the foreign-key
                    // columns that point at Kontrahent's composite key.
                    b.HasIndex("KontrahentAkronim", "KontrahentNIP");

                    b.HasIndex("Nazwa", "Potwierdzony");

                    b.HasIndex("Netto", "Potwierdzony");

                    b.HasIndex("Vat", "Potwierdzony");

                    b.HasIndex("KontrahentAkronim", "KontrahentNIP", "FirmaNIP");

                    b.ToTable("Dokumenty");
                });

            // Firma maps to Firmy and is keyed by its Nip string with no generated value. The Nip
            // must be set on insert, and it is the value that every FirmaNIP column in other
            // tables refers to. Changing a firm's Nip means changing a primary key that many
            // tables reference.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", b =>
                {
                    b.Property<string>("Nip")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Adres")
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    // This property matches the column added by Up. Because it is
                    // ValueGeneratedOnAdd with a SQL default, inserting a new firm with Aktywna =
                    // false leaves the column out and the database stores true. An inactive firm
                    // has to be inserted first and then updated to false.
                    b.Property<bool>("Aktywna")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValueSql("true");

                    b.Property<Guid>("BiuroRachunkoweId")
                        .HasColumnType("uuid");

                    b.Property<string>("Email")
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.Property<string>("Komorka")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    // Unlike the office limits, the firm's three limits have no default, so
                    // whatever value the entity holds, including 0, is written on insert.
                    b.Property<long>("LimitDailyUpload")
                        .HasColumnType("bigint");

                    b.Property<long>("LimitMonthlyUpload")
                        .HasColumnType("bigint");

                    b.Property<long>("LimitTotalUpload")
                        .HasColumnType("bigint");

                    b.Property<string>("Nazwa")
                        .IsRequired()
                        .HasColumnType("citext")
                        .HasMaxLength(64);

                    b.Property<string>("Telefon")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Uwagi")
                        .HasColumnType("citext")
                        .HasMaxLength(2048);

                    b.Property<Guid?>("idOfficeId")
                        .HasColumnType("uuid");

                    b.HasKey("Nip");

                    b.HasIndex("BiuroRachunkoweId");

                    b.HasIndex("Nazwa");

                    b.HasIndex("Nip")
                        .IsUnique();

                    b.ToTable("Firmy");
                });

            // HasloReset maps to ZadaniaResetuHasla. Its indexes serve range queries on
            // DataWaznosci and per-user queries ordered by DataUtworzenia.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HasloReset", b =>
                {
                    // The Guid Id is ValueGeneratedOnAdd with no SQL default, so EF Core creates a
                    // new Guid on the client when the entity is added.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    b.Property<DateTime>("DataUtworzenia")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime>("DataWaznosci")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Email")
                        .IsRequired()
                        .HasColumnType("citext")
                        .HasMaxLength(256);

                    b.Property<Guid>("UserF4UId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("DataWaznosci");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("UserF4UId", "DataUtworzenia");

                    b.ToTable("ZadaniaResetuHasla");
                });

            // HistoriaHasel maps to Hasla and stores one row per Haslo value per user, together
            // with its creation time.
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
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.Property<Guid>("UserF4UId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("UserF4UId", "DataUtworzenia");

                    // The unique (UserF4UId, Haslo) index rejects a second row with the same Haslo
                    // string for the same user, while different users may hold identical values.
                    // The comparison is exact because Haslo is character varying, not citext.
                    b.HasIndex("UserF4UId", "Haslo")
                        .IsUnique();

                    b.ToTable("Hasla");
                });

            // HistoriaLogowan maps to NieudaneLogowania and stores a login, a firm NIP and a time.
            // It has no foreign keys, so its rows survive deletion of the matching user or firm
            // and are not checked against existing logins. The single index leads with Login, then
            // FirmaNIP, then FailedAt, which matches lookups of one login in one firm over a time
            // range.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HistoriaLogowan", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    // The model marks FailedAt as generated by the database on both insert and
                    // update. The CURRENT_TIMESTAMP default supplies its value when a row is
                    // inserted without it. No trigger is declared here, so the default is the only
                    // database-side source of the value.
                    b.Property<DateTime>("FailedAt")
                        .ValueGeneratedOnAddOrUpdate()
                        .HasColumnType("timestamp without time zone")
                        .HasDefaultValueSql("CURRENT_TIMESTAMP");

                    b.Property<string>("FirmaNIP")
                        .IsRequired()
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.HasKey("Id");

                    b.HasIndex("Login", "FirmaNIP", "FailedAt");

                    b.ToTable("NieudaneLogowania");
                });

            // Komunikat maps to Komunikaty and stores log entries: application, level, logger,
            // message, exception and call site. Logged is kept as text of up to 50 characters, and
            // LoggedTS is a timestamp filled by CURRENT_TIMESTAMP when it is omitted on insert.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Komunikat", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<string>("Application")
                        .HasColumnType("character varying(200)")
                        .HasMaxLength(200);

                    b.Property<string>("CallSite")
                        .HasColumnType("citext");

                    b.Property<string>("Exception")
                        .HasColumnType("citext");

                    b.Property<string>("Level")
                        .HasColumnType("character varying(100)")
                        .HasMaxLength(100);

                    b.Property<string>("Logged")
                        .HasColumnType("character varying(50)")
                        .HasMaxLength(50);

                    b.Property<DateTime>("LoggedTS")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("timestamp without time zone")
                        .HasDefaultValueSql("CURRENT_TIMESTAMP");

                    b.Property<string>("Logger")
                        .HasColumnType("citext");

                    b.Property<string>("Message")
                        .HasColumnType("citext");

                    b.Property<string>("Nadawca")
                        .HasColumnType("character varying(300)")
                        .HasMaxLength(300);

                    // SearchVector is a PostgreSQL tsvector for full-text matching with the @@
                    // operator against a tsquery. The model gives it no default or computed
                    // expression.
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

                    // The GIN index method suits tsvector columns: @@ searches can consult the
                    // index instead of scanning every row. Notatka and StronaDokumentu use the
                    // same pattern.
                    b.HasIndex("SearchVector")
                        .HasAnnotation("Npgsql:IndexMethod", "GIN");

                    b.ToTable("Komunikaty");

                    // HasComment becomes a COMMENT ON TABLE in PostgreSQL, so the text is visible
                    // through the database catalog.
                    b.HasComment("Treść komunikatów NLOG wraz z indeksem pełno-tekstowym.");
                });

            // Kontrahent maps to Kontrahenci and has no surrogate key. A contractor is identified
            // by Akronim, NIP and the owning FirmaNIP together, so the same acronym and NIP can
            // exist once under each firm.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", b =>
                {
                    b.Property<string>("Akronim")
                        .HasColumnType("citext")
                        .HasMaxLength(32);

                    b.Property<string>("NIP")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("FirmaNIP")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Adres")
                        .HasColumnType("citext")
                        .HasMaxLength(256);

                    b.Property<string>("Email")
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.Property<string>("KodPocztowy")
                        .HasColumnType("character varying(24)")
                        .HasMaxLength(24);

                    b.Property<string>("Komorka")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Kraj")
                        .HasColumnType("character varying(64)")
                        .HasMaxLength(64);

                    b.Property<string>("KrajISO")
                        .HasColumnType("character varying(4)")
                        .HasMaxLength(4);

                    b.Property<string>("Nazwa")
                        .IsRequired()
                        .HasColumnType("citext")
                        .HasMaxLength(256);

                    b.Property<string>("Telefon")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Uwagi")
                        .HasColumnType("citext")
                        .HasMaxLength(2048);

                    // Key columns are implicitly NOT NULL. Because Akronim is citext, "ABC" and
                    // "abc" with the same NIP and FirmaNIP count as the same key, while NIP and
                    // FirmaNIP compare exactly. Dokument's three-column foreign key lists its
                    // columns in this same order.
                    b.HasKey("Akronim", "NIP", "FirmaNIP");

                    b.HasIndex("Akronim");

                    b.HasIndex("Nazwa");

                    b.HasIndex("FirmaNIP", "Adres");

                    b.HasIndex("FirmaNIP", "Akronim");

                    b.HasIndex("FirmaNIP", "Nazwa");

                    b.HasIndex("NIP", "FirmaNIP");

                    b.HasIndex("Akronim", "NIP", "FirmaNIP")
                        .IsUnique();

                    b.ToTable("Kontrahenci");
                });

            // KursSredniNBPTabelaA maps to KursySrednieNBPTabelaA and holds one Kurs, stored as
            // double precision, per currency code per date.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.KursSredniNBPTabelaA", b =>
                {
                    b.Property<string>("Kod")
                        .HasColumnType("text");

                    b.Property<DateTime>("Data")
                        .HasColumnType("timestamp without time zone");

                    b.Property<double>("Kurs")
                        .HasColumnType("double precision");

                    // The composite key (Kod, Data) allows a single rate per code and timestamp.
                    // Data is timestamp without time zone, so two values on the same day with
                    // different times count as different keys. Kod is also the foreign key to
                    // WalutyKod, so a rate can only be stored for a code already present there.
                    b.HasKey("Kod", "Data");

                    b.HasIndex("Kod", "Data")
                        .IsUnique();

                    b.ToTable("KursySrednieNBPTabelaA");
                });

            // Notatka maps to Notatki. Every link it holds (office, creator, document, firm,
            // question) is optional, so a note may hang off any combination of them. The
            // relationship block below sets what deleting each parent does to the note.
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
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<bool>("IsArgent")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPublic")
                        .HasColumnType("boolean");

                    b.Property<DateTime>("Modified")
                        .HasColumnType("timestamp without time zone");

                    // QuestionId points back into Notatki itself. A note with a QuestionId appears
                    // in that other note's Odpowiedzi collection.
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

            // PlikPrzesylki maps to PlikiPrzesylek, and EF Core creates its Guid Id on the client
            // when the entity is added. Office, creator and firm are required, while UserF4UId and
            // idUserId are nullable Guids.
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
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<int>("OkresPodatkowy")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("OryginalnaDataModyfikacji")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("OryginalnaNazwaPliku")
                        .IsRequired()
                        .HasColumnType("citext");

                    b.Property<DateTime?>("OstatnioUdostepniony")
                        .HasColumnType("timestamp without time zone");

                    // Size here is a 32-bit integer, so it holds at most 2147483647, whereas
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

                    b.HasIndex("BiuroRachunkoweId", "FirmaNIP");

                    b.ToTable("PlikiPrzesylek");
                });

            // Role maps to Role, with the integer column rola as its key. The key is not
            // ValueGeneratedOnAdd, so whoever inserts a role chooses its number. UserF4U.Rola
            // holds such a number without any foreign key to this table.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Role", b =>
                {
                    b.Property<int>("rola")
                        .HasColumnType("integer");

                    b.Property<string>("Nazwa")
                        .IsRequired()
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Opis")
                        .HasColumnType("text");

                    b.HasKey("rola");

                    b.ToTable("Role");
                });

            // StronaDokumentu maps to StronyDokumentow with one row per page. Each row has an
            // application-supplied Guid Id, the page's Content text, its Numer, a Pusta flag and a
            // full-text SearchVector.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.StronaDokumentu", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    b.Property<string>("Content")
                        .HasColumnType("text");

                    b.Property<Guid>("DokumentID")
                        .HasColumnType("uuid");

                    // Extension defaults to jpeg in the database, so a page saved with Extension
                    // null is stored as jpeg.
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

                    // This unique index allows one page per number within a document. Adding a
                    // second page 3 to the same document fails, while page 3 of another document
                    // is accepted.
                    b.HasIndex("DokumentID", "Numer")
                        .IsUnique();

                    b.ToTable("StronyDokumentow");
                });

            // UserF4U maps to Users, and EF Core creates its Guid Id on the client when the entity
            // is added. Login and Haslo are case-sensitive character varying columns, while Email
            // and Nazwa are citext.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");

                    // Active and Deleted both use database defaults under ValueGeneratedOnAdd. A
                    // new user saved with Active = false has the column omitted, because false is
                    // the bool CLR default, so the user is stored as active. A Deleted value of
                    // false matches its own default, so it is stored as given.
                    b.Property<bool>("Active")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(true);

                    b.Property<string>("Adres")
                        .HasColumnType("citext")
                        .HasMaxLength(256);

                    // Created defaults to CURRENT_DATE, a date, written into a timestamp column. A
                    // user inserted at 14:35 therefore gets that day at 00:00 as Created.
                    // WeryfikacjaDokumentow.Created behaves the same way.
                    b.Property<DateTime>("Created")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("timestamp without time zone")
                        .HasDefaultValueSql("CURRENT_DATE");

                    b.Property<string>("Creator")
                        .IsRequired()
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.Property<bool>("Deleted")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("boolean")
                        .HasDefaultValue(false);

                    b.Property<string>("Email")
                        .HasColumnType("citext")
                        .HasMaxLength(256);

                    b.Property<string>("FirmaNIP")
                        .IsRequired()
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Haslo")
                        .IsRequired()
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.Property<DateTime>("HasloWygasa")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("Komorka")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.Property<string>("Nazwa")
                        .IsRequired()
                        .HasColumnType("citext")
                        .HasMaxLength(256);

                    b.Property<int>("Rola")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasDefaultValue(0);

                    b.Property<string>("Telefon")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Uwagi")
                        .HasColumnType("citext")
                        .HasMaxLength(2048);

                    b.Property<DateTime?>("ZgodaRODO")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("ZgodaRODOTresc")
                        .HasColumnType("text");

                    b.HasKey("Id");

                    b.HasIndex("FirmaNIP");

                    // This index makes a login unique only within a firm: the same Login may exist
                    // under two different FirmaNIP values. Login is not citext, so "Abc" and "abc"
                    // are distinct logins even in the same firm.
                    b.HasIndex("Login", "FirmaNIP")
                        .IsUnique();

                    b.ToTable("Users");
                });

            // WalutyKod maps to a table of the same name, keyed by the code text. Deleting a code
            // cascades to its KursSredniNBPTabelaA rows.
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

            // WeryfikacjaDokumentow maps to Weryfikacje, one row per verification run. Each row
            // holds its creator, the counters DocumentsToVerify, DocumentsVerified and ErrorCount,
            // and an Executed flag.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.WeryfikacjaDokumentow", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    b.Property<DateTime>("Created")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("timestamp without time zone")
                        .HasDefaultValueSql("CURRENT_DATE");

                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid");

                    // The counters default to 0 and Executed to false. For these columns the
                    // database default equals the CLR default, so omitting them on insert stores
                    // the same value the entity held.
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

            // From here on, the blocks add relationships to entities already declared above.
            // Audyt.User4UId is a required foreign key to UserF4U with cascade, so deleting a user
            // deletes their audit rows. On the user's side these rows appear as AudtAkcji.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Audyt", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "User")
                        .WithMany("AudtAkcji")
                        .HasForeignKey("User4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Both parents cascade, so an error row disappears when either its Dokument or its
            // WeryfikacjaDokumentow run is deleted.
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

            // Dokument has three optional relationships with no delete behaviour given, so EF
            // Core's default for optional relationships applies rather than a cascade. Firma is
            // reached through FirmaNIP, with no collection on the Firma side.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("Dokumenty")
                        .HasForeignKey("CreatorId");

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany()
                        .HasForeignKey("FirmaNIP");

                    // The Kontrahent foreign key reuses FirmaNIP as its third column, the same
                    // column that points at Firma. A document's contractor must therefore belong
                    // to the document's own firm. If any of the three columns is NULL, PostgreSQL
                    // does not check the key and no contractor is linked.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", "Kontrahent")
                        .WithMany("Dokumenty")
                        .HasForeignKey("KontrahentAkronim", "KontrahentNIP", "FirmaNIP");
                });

            // Every firm must belong to an office, and deleting the office cascades to its firms.
            // It then continues through their own cascades to the users, contractors and notes of
            // those firms. A PlikPrzesylki row that references the office or one of its firms
            // blocks this, because those links are Restrict.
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

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", b =>
                {
                    // Deleting an office, a document or a firm also deletes every note attached to
                    // it through these cascades, even when the note is linked to other parents as
                    // well.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", "Biuro")
                        .WithMany()
                        .HasForeignKey("BiuroRachunkoweId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // CreatorId has no delete behaviour set, so deleting a user does not cascade
                    // to the notes they created.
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

                    // Replies are not deleted with their question: SetNull clears QuestionId on
                    // each reply when the question row is deleted, and the replies remain as
                    // standalone notes.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", "Question")
                        .WithMany("Odpowiedzi")
                        .HasForeignKey("QuestionId")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            // All three required links here use Restrict. The database refuses to delete an
            // office, the creating user or a firm while any PlikiPrzesylek row still references
            // it, so those rows must be removed or reassigned first.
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

                    // This relationship has no navigation on PlikPrzesylki, only the
                    // PlikiPrzesylek collection on UserF4U. Its optional UserF4UId key is separate
                    // from the required CreatorId.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U")
                        .WithMany("PlikiPrzesylek")
                        .HasForeignKey("UserF4UId");
                });

            // Deleting a Dokument deletes all of its pages through this cascade, just as it
            // deletes its BladWeryfikacjiDokumentu rows and notes.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.StronaDokumentu", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", "Dokument")
                        .WithMany("Strony")
                        .HasForeignKey("DokumentID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Each user belongs to exactly one firm through the required FirmaNIP, and deleting
            // the firm deletes its users. That deletion cascades in turn to the users' Audyt,
            // HasloReset and HistoriaHasel rows.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany("UzytkownicyZewnetrzni")
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // SetNull keeps verification runs when their creator is deleted and clears CreatorId
            // instead.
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
