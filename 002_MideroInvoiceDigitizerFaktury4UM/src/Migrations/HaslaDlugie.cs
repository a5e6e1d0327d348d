/*
 * Changes the PostgreSQL schema so that login and password values of up to 256 characters fit, and
 * records the whole entity model as it stands after that change. Up widens four character varying
 * columns across the Users, NieudaneLogowania and Hasla tables. Down narrows the same four columns
 * back to 80 in the same order. BuildTargetModel restates every entity, key, index, default and
 * relationship, and Entity Framework treats it as this migration's target state, so the lengths it
 * declares for these four columns must agree with what Up leaves in the database. The migrations
 * runner calls Up or Down; nothing in this class calls them itself.
 */
using System;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    /// <summary>
    /// Widens the user login, failed-login login, current password and password-history columns
    /// from 80 to 256 characters. The id in the Migration attribute orders this step among the others and is the
    /// value recorded as applied, so it must stay unchanged once deployed.
    /// </summary>
    [DbContext(typeof(F4UContext))]
    [Migration("20220628144937_HaslaDlugie")]
    public class HaslaDlugie : Migration
    {
        /// <summary>
        /// Each AlterColumn restates the whole column: the new length and nullability, plus the CLR
        /// type, store type and length it changes from. The four changes touch separate columns, so
        /// their order carries no dependency. Because every column only grows, no value already
        /// stored can be too long for its new type.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No store type is given for the new column, so the provider derives it from the
            // string type and maxLength. That gives character varying(256), the type the model
            // below declares for Users.Login. The old* arguments must match what the earlier
            // migrations left, 80 characters, because they record the state this step changes
            // from.
            migrationBuilder.AlterColumn<string>(
                name: "Login",
                table: "Users",
                maxLength: 256,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "character varying(80)",
                oldMaxLength: 80);

            // Failed logins record the same login, so they take the same length.
            migrationBuilder.AlterColumn<string>(
                name: "Login",
                table: "NieudaneLogowania",
                maxLength: 256,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "character varying(80)",
                oldMaxLength: 80);

            // Users.Haslo holds each user's current value and Hasla.Haslo holds earlier ones. Both
            // go to 256 together, so any value that fits one column also fits the other.
            migrationBuilder.AlterColumn<string>(
                name: "Haslo",
                table: "Users",
                maxLength: 256,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "character varying(80)",
                oldMaxLength: 80);

            // Hasla keeps its unique index on UserF4UId with Haslo, so a user still cannot have
            // two history rows with the same Haslo value. That comparison is exact and
            // case-sensitive, because the column is character varying rather than citext.
            migrationBuilder.AlterColumn<string>(
                name: "Haslo",
                table: "Hasla",
                maxLength: 256,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "character varying(80)",
                oldMaxLength: 80);
        }

        /// <summary>
        /// Reverses Up by setting the same four columns back to character varying(80). PostgreSQL
        /// converts the stored values while it changes the type. If any row holds a login or
        /// password value longer than 80 characters, the statement raises an error instead of
        /// cutting the value, and Down does not complete.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Here the store type is given outright along with maxLength, and oldMaxLength records
            // the 256 that Up left behind. The old store type is not given, so only the CLR type
            // and length describe the prior state.
            migrationBuilder.AlterColumn<string>(
                name: "Login",
                table: "Users",
                type: "character varying(80)",
                maxLength: 80,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 256);

            // Failed-login rows go back to 80 together with Users.Login. A stored login longer
            // than 80 characters in this table makes this statement fail, even when every Users
            // row would fit.
            migrationBuilder.AlterColumn<string>(
                name: "Login",
                table: "NieudaneLogowania",
                type: "character varying(80)",
                maxLength: 80,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 256);

            // Restores the current-password column to 80 characters. Any stored value between 81
            // and 256 characters long makes this statement fail.
            migrationBuilder.AlterColumn<string>(
                name: "Haslo",
                table: "Users",
                type: "character varying(80)",
                maxLength: 80,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 256);

            // The history column is narrowed last. A history value longer than 80 characters makes
            // this statement fail in the same way as the other three.
            migrationBuilder.AlterColumn<string>(
                name: "Haslo",
                table: "Hasla",
                type: "character varying(80)",
                maxLength: 80,
                nullable: false,
                oldClrType: typeof(string),
                oldMaxLength: 256);
        }

        /// <summary>
        /// Describes the whole model after this migration: first each entity's properties, keys and
        /// indexes, then each entity's relationships. Entities are named by type-name strings. The
        /// relationship blocks reopen the same names to add foreign keys, so every name used in a
        /// HasOne must match an entity block above it. Entity Framework reads this as the
        /// migration's target model; none of it runs against the database.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .HasAnnotation("ProductVersion", "3.1.25")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

            // Audit rows have an int identity key and a required link to a user through User4UId.
            // ObiektId is required citext, so lookups by object id through its index match
            // regardless of letter case.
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

                    b.Property<string>("ObiektId")
                        .IsRequired()
                        .HasColumnType("citext");

                    b.Property<string>("Opis")
                        .HasColumnType("citext");

                    b.Property<Guid>("User4UId")
                        .HasColumnType("uuid");

                    // Each single-column index below supports filtering by one of action,
                    // execution time, object or user. Of these indexes, only the one on Id is
                    // unique.
                    b.HasKey("Id");

                    b.HasIndex("AkcjaId");

                    b.HasIndex("DataCzasWykonania");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("ObiektId");

                    b.HasIndex("User4UId");

                    b.ToTable("Audyt");
                });

            // The uuid key has no value generation configured, so the application must assign Id
            // before an office is saved.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

                    // Akronim is citext and has a unique index below. Two offices whose acronyms
                    // differ only in case, such as "ABC" and "abc", therefore collide as
                    // duplicates. citext carries no length modifier, so the limit of 16 stays in
                    // the model and is not part of the column type.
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

                    // Each limit has a database default and is marked as generated on add. When a
                    // new office is saved with the property still at its CLR default of 0, Entity
                    // Framework leaves the column out of the insert, the database fills in the
                    // default, and the value is read back. For example, LimitFirm saved as 0 ends
                    // up as 5, while a non-zero value is sent and stored as given.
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

                    // This column is bigint, as is its default, which exceeds the int range; an
                    // int property could not hold it.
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

                    // Uwagi is citext like Akronim, so its 2048 limit is recorded in the model
                    // only. The same holds for the Uwagi columns of Firma, Kontrahent and UserF4U.
                    b.Property<string>("Uwagi")
                        .HasColumnType("citext")
                        .HasMaxLength(2048);

                    b.Property<string>("Wojewodztwo")
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

                    b.HasKey("Id");

                    // Only Akronim is unique. The Nip index is not, so several offices may share a
                    // Nip value.
                    b.HasIndex("Akronim")
                        .IsUnique();

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("Nip");

                    b.ToTable("Biura");
                });

            // Each row ties one document to one verification run through DokId and WerId, with an
            // error code and a required description.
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

                    // The unique pair allows at most one row per document per verification run.
                    // Inserting a second error for the same DokId and WerId fails, even with a
                    // different KodBladu.
                    b.HasIndex("DokId", "WerId")
                        .IsUnique();

                    b.ToTable("BladyWeryfikacjiDokumentow");
                });

            // Documents also have an application-assigned uuid key. The amounts are nullable,
            // unconstrained numeric columns, so a missing amount stays null and given amounts are
            // stored at their full precision.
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

                    // DataOperacji is a non-nullable DateTime. If it is left at its CLR default,
                    // the column is omitted from the insert and the database stores the insert
                    // time from current_timestamp.
                    b.Property<DateTime>("DataOperacji")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("timestamp without time zone")
                        .HasDefaultValueSql("current_timestamp");

                    b.Property<DateTime>("DataWplywu")
                        .HasColumnType("timestamp without time zone");

                    b.Property<DateTime>("DataZobowiazaniaVat")
                        .HasColumnType("timestamp without time zone");

                    // FirmaNIP is nullable here and has the same 32-character limit as Firma.Nip,
                    // which it references.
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

                    // The default of 0 equals the CLR default, so omitting Size and saving 0 give
                    // the same stored value.
                    b.Property<long>("Size")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasDefaultValue(0L);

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

                    // WalutaKod is required but has a store default. A new document whose
                    // WalutaKod is null is inserted without the column, and the database stores
                    // "PLN". The column is indexed but has no foreign key to WalutyKod in this
                    // model.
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

                    // These indexes pair an amount, a date or the name with Potwierdzony. A query
                    // that filters on one of those fields and on the confirmation flag together
                    // can use a single index, led by the field.
                    b.HasIndex("Brutto", "Potwierdzony");

                    b.HasIndex("DataWplywu", "Potwierdzony");

                    b.HasIndex("DataZobowiazaniaVat", "Potwierdzony");

                    b.HasIndex("KontrahentAkronim", "KontrahentNIP");

                    b.HasIndex("Nazwa", "Potwierdzony");

                    b.HasIndex("Netto", "Potwierdzony");

                    b.HasIndex("Vat", "Potwierdzony");

                    // This index has the same three columns, in the same order, as the foreign key
                    // to Kontrahent declared further down.
                    b.HasIndex("KontrahentAkronim", "KontrahentNIP", "FirmaNIP");

                    b.ToTable("Dokumenty");
                });

            // A firm is keyed by its Nip string, which the application supplies. Unlike
            // BiuroRachunkowe, the limit columns here have no defaults, so a new firm stores
            // whatever value the object carries, including 0.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", b =>
                {
                    b.Property<string>("Nip")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

                    b.Property<string>("Adres")
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.Property<Guid>("BiuroRachunkoweId")
                        .HasColumnType("uuid");

                    b.Property<string>("Email")
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.Property<string>("Komorka")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);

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

                    // idOfficeId is a nullable uuid with no relationship configured below. The
                    // link to the office goes through BiuroRachunkoweId.
                    b.Property<Guid?>("idOfficeId")
                        .HasColumnType("uuid");

                    b.HasKey("Nip");

                    b.HasIndex("BiuroRachunkoweId");

                    b.HasIndex("Nazwa");

                    b.HasIndex("Nip")
                        .IsUnique();

                    b.ToTable("Firmy");
                });

            // The uuid key is marked as generated on add, so Entity Framework creates a Guid on
            // the client when none is set. The DataWaznosci index serves range queries on expiry.
            // The pair index serves one user's requests ordered or filtered by creation time.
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

                    // Besides the unique pair noted in Up, this index serves listing one user's
                    // history rows by creation time.
                    b.HasIndex("UserF4UId", "DataUtworzenia");

                    b.HasIndex("UserF4UId", "Haslo")
                        .IsUnique();

                    b.ToTable("Hasla");
                });

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HistoriaLogowan", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

                    // FailedAt is marked as generated on both add and update. Entity Framework
                    // treats it as set by the database and reads it back after saving. The
                    // database default applies only on insert.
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

                    // The index leads with Login, then FirmaNIP, then FailedAt. It serves lookups
                    // for one login within one firm, optionally narrowed or ordered by time; a
                    // query on FirmaNIP alone cannot use it from its leading column.
                    b.HasIndex("Login", "FirmaNIP", "FailedAt");

                    b.ToTable("NieudaneLogowania");
                });

            // Log message rows. Logged holds a text of at most 50 characters, while LoggedTS is a
            // real timestamp defaulted to the insert time.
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

                    // This tsvector column has no index in this model, unlike the SearchVector
                    // columns of Notatka and StronaDokumentu, which use GIN.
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

                    b.ToTable("Komunikaty");

                    // HasComment stores this text as the table's comment in the database catalog.
                    // It does not change the table's structure.
                    b.HasComment("Treść komunikatów NLOG wraz z indeksem pełno-tekstowym.");
                });

            // A contractor is keyed by Akronim, NIP and FirmaNIP together, all supplied by the
            // application. The same Akronim and NIP can therefore exist once per firm. Akronim is
            // citext, so its part of the key ignores case: "ab" and "AB" with the same NIP and
            // firm collide.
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

                    b.HasKey("Akronim", "NIP", "FirmaNIP");

                    b.HasIndex("Akronim");

                    b.HasIndex("Nazwa");

                    // The indexes that start with FirmaNIP serve searches within one firm by
                    // address, acronym or name.
                    b.HasIndex("FirmaNIP", "Adres");

                    b.HasIndex("FirmaNIP", "Akronim");

                    b.HasIndex("FirmaNIP", "Nazwa");

                    b.HasIndex("NIP", "FirmaNIP");

                    b.HasIndex("Akronim", "NIP", "FirmaNIP")
                        .IsUnique();

                    b.ToTable("Kontrahenci");
                });

            // The composite key allows one rate per currency code per date. Kurs is double
            // precision, a binary floating type, so rates are stored approximately rather than as
            // exact decimals.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.KursSredniNBPTabelaA", b =>
                {
                    b.Property<string>("Kod")
                        .HasColumnType("text");

                    b.Property<DateTime>("Data")
                        .HasColumnType("timestamp without time zone");

                    b.Property<double>("Kurs")
                        .HasColumnType("double precision");

                    // The unique index covers the same columns as the key; a second row for the
                    // same Kod and Data is rejected either way.
                    b.HasKey("Kod", "Data");

                    b.HasIndex("Kod", "Data")
                        .IsUnique();

                    b.ToTable("KursySrednieNBPTabelaA");
                });

            // Every link on a note is nullable, so a note may belong to an office, a firm, a
            // document or none of these. It may also answer another note through QuestionId.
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

                    // IsArgent, IsPrivate and IsPublic are separate columns. Nothing in this model
                    // stops two of them from being true at once.
                    b.Property<bool>("IsArgent")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("boolean");

                    b.Property<bool>("IsPublic")
                        .HasColumnType("boolean");

                    b.Property<DateTime>("Modified")
                        .HasColumnType("timestamp without time zone");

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

                    // GIN indexes on tsvector columns let full-text matches on notes be answered
                    // from the index instead of scanning every row.
                    b.HasIndex("SearchVector")
                        .HasAnnotation("Npgsql:IndexMethod", "GIN");

                    b.ToTable("Notatki");
                });

            // File rows get a client-generated uuid key and carry required links to an office, a
            // firm and a creating user.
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

                    // Size is int here but bigint in Dokument, so a file row cannot record a size
                    // above 2147483647.
                    b.Property<int>("Size")
                        .HasColumnType("integer");

                    b.Property<int>("Status")
                        .HasColumnType("integer");

                    b.Property<int>("Typ")
                        .HasColumnType("integer");

                    b.Property<int>("TypOkresuPodatkowego")
                        .HasColumnType("integer");

                    // Besides the required CreatorId, a row has two nullable user columns.
                    // UserF4UId is tied to a user further down, while idUserId has no relationship
                    // in this model.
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

                    // Serves listing one office's files for one firm, and also filtering by office
                    // alone through its leading column.
                    b.HasIndex("BiuroRachunkoweId", "FirmaNIP");

                    b.ToTable("PlikiPrzesylek");
                });

            // The role key rola has no value generation, so role numbers are chosen by the
            // application. UserF4U.Rola is not declared as a foreign key to this table.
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

            // Pages have an application-assigned uuid key. Extension falls back to "jpeg" when a
            // page is inserted with it null.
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

                    // Each page number appears once per document. Inserting a second page 1 for
                    // the same DokumentID fails, while page 1 of another document is accepted.
                    b.HasIndex("DokumentID", "Numer")
                        .IsUnique();

                    b.ToTable("StronyDokumentow");
                });

            // Users get a client-generated uuid key. Active and Deleted have store defaults of
            // true and false.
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
                        .HasColumnType("citext")
                        .HasMaxLength(256);

                    // CURRENT_DATE has no time part, so a user inserted at 14:30 on some day gets
                    // that day at 00:00 in Created.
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

                    // Login is character varying(256), matching what Up produces. Its unique index
                    // is paired with FirmaNIP, so the same login may exist in different firms but
                    // only once within one firm. The comparison is case-sensitive, so "Jan" and
                    // "jan" can coexist.
                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);

                    b.Property<string>("Nazwa")
                        .IsRequired()
                        .HasColumnType("citext")
                        .HasMaxLength(256);

                    // Rola defaults to 0, which is also its CLR default, so an unset role and an
                    // explicit 0 store the same value.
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

                    b.HasIndex("Login", "FirmaNIP")
                        .IsUnique();

                    b.ToTable("Users");
                });

            // Currency codes are keyed by Kod, a text value supplied by the application;
            // KursSredniNBPTabelaA rows reference it.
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

            // Verification runs have an identity key. Their counters start at 0 and Executed at
            // false through store defaults. Created takes the insert date from CURRENT_DATE, with
            // no time part.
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

            // Relationships follow. An audit row requires a user, and deleting the user deletes
            // that user's audit rows.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Audyt", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "User")
                        .WithMany("AudtAkcji")
                        .HasForeignKey("User4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // An error row is deleted when either its document or its verification run is deleted.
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

            // The Creator link sets no delete behavior, so the convention default for an optional
            // relationship applies.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("Dokumenty")
                        .HasForeignKey("CreatorId");

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany()
                        .HasForeignKey("FirmaNIP");

                    // FirmaNIP is shared by two foreign keys: the one to Firma and the
                    // three-column one to Kontrahent. A document's contractor therefore always
                    // belongs to the same firm as the document. PostgreSQL checks a multi-column
                    // foreign key only when all of its columns are non-null, so a document with no
                    // KontrahentAkronim is not checked against Kontrahenci.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", "Kontrahent")
                        .WithMany("Dokumenty")
                        .HasForeignKey("KontrahentAkronim", "KontrahentNIP", "FirmaNIP");
                });

            // Deleting an office deletes its firms, and through the Cascade rules below that
            // continues to the firms' contractors, users, and the users' audit, reset and history
            // rows.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", "Biuro")
                        .WithMany("Firmy")
                        .HasForeignKey("BiuroRachunkoweId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Reset requests are deleted with their user.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HasloReset", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "UserF4U")
                        .WithMany("ZadaniaResetuHasla")
                        .HasForeignKey("UserF4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // History rows are deleted with their user, which also frees their unique pairs.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HistoriaHasel", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "UserF4U")
                        .WithMany("PoprzednieHasla")
                        .HasForeignKey("UserF4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Contractors are deleted with their firm.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany("Kontrahenci")
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Rates are deleted together with their currency code row.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.KursSredniNBPTabelaA", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.WalutyKod", "Waluta")
                        .WithMany("Kursy")
                        .HasForeignKey("Kod")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // A note is deleted with its office, document or firm when that link is set.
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

                    // Deleting a question note keeps its answers and sets their QuestionId to
                    // null.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", "Question")
                        .WithMany("Odpowiedzi")
                        .HasForeignKey("QuestionId")
                        .OnDelete(DeleteBehavior.SetNull);
                });

            // Restrict on all three required links means an office, firm or creating user cannot
            // be deleted while any file row refers to it. For example, deleting an office whose
            // firm still has files fails as a whole, even though firms otherwise cascade from
            // offices.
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

                    // This link has no navigation on the file side; it is reached only through the
                    // user's PlikiPrzesylek collection and uses UserF4UId, not CreatorId.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U")
                        .WithMany("PlikiPrzesylek")
                        .HasForeignKey("UserF4UId");
                });

            // Pages are deleted with their document.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.StronaDokumentu", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", "Dokument")
                        .WithMany("Strony")
                        .HasForeignKey("DokumentID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Users are deleted with their firm. The Cascade rules above then remove their audit,
            // reset and history rows, while the Restrict on PlikPrzesylki.CreatorId blocks the
            // delete if any of them created files.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany("UzytkownicyZewnetrzni")
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting the creating user keeps the verification run and sets its CreatorId to
            // null.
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
