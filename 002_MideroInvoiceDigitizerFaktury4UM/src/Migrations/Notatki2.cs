/*
 * Changes the PostgreSQL schema behind F4UContext by one step and can undo it. Up adds two
 * nullable columns to Notatki, each with its own index and a cascading foreign key: one links a
 * note to a row of Biura and the other to a row of Firmy. Up also renames one column of
 * PlikiPrzesylek to a new letter case. Down undoes those steps in reverse order, so Up followed by
 * Down leaves the schema as it was. BuildTargetModel describes the whole model as it stands after
 * Up. It first gives every entity's columns, keys and indexes, then in a second pass every
 * relationship with its delete rule.
 */
using System;
using Midero.InvoiceDigitizer.Faktury4U.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using NpgsqlTypes;

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    /// <summary>
    /// EF Core finds this migration through these attributes. Migrations are ordered by their id,
    /// compared as text, so the timestamp prefix decides where this step runs. The id is also what
    /// the history table stores, so a database that already applied this step would see a changed
    /// id as a new pending migration.
    /// </summary>
    [DbContext(typeof(F4UContext))]
    [Migration("20220627144311_Notatki2")]
    public class Notatki2 : Migration
    {
        /// <summary>
        /// Steps run in the order written: each column must exist before an index or foreign key
        /// can use it. Npgsql quotes identifiers, and PostgreSQL compares quoted names
        /// case-sensitively. So IDUserId and idUserId are two different names, this rename really
        /// changes the column, and SQL must use the new spelling.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // From this model on the file's account column is named idUserId.
            migrationBuilder.RenameColumn(name: "IDUserId", table: "PlikiPrzesylek", newName: "idUserId");
            // The column is nullable, so it can be added to a table that already has rows: every
            // existing note gets NULL. PostgreSQL does not check a NULL foreign key value, so the
            // constraint added below also succeeds on old data. Guid maps to uuid, the type of
            // Biura.Id that this column will reference.
            migrationBuilder.AddColumn<Guid>(
                name: "BiuroRachunkoweId",
                table: "Notatki",
                nullable: true);
            // A maxLength of 32 gives character varying(32), the same type and length as
            // Firmy.Nip, the key this column will point to. Each NIP stored here must equal an
            // existing company key.
            migrationBuilder.AddColumn<string>(
                name: "FirmaNIP",
                table: "Notatki",
                maxLength: 32,
                nullable: true);
            // PostgreSQL does not index the referencing side of a foreign key by itself. This
            // index serves lookups of notes by office, and it serves the scan that a cascading
            // delete of an office runs against Notatki.
            migrationBuilder.CreateIndex(
                name: "IX_Notatki_BiuroRachunkoweId",
                table: "Notatki",
                column: "BiuroRachunkoweId");
            // This index serves the same purposes for the company link: listing notes by NIP, and
            // the cascade scan when a Firmy row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Notatki_FirmaNIP",
                table: "Notatki",
                column: "FirmaNIP");
            // Because of Cascade, deleting a row of Biura deletes every note whose
            // BiuroRachunkoweId equals that row's Id. Notes holding NULL are not affected. The
            // referenced column Id is the primary key of Biura, so each note can match at most one
            // office.
            migrationBuilder.AddForeignKey(
                name: "FK_Notatki_Biura_BiuroRachunkoweId",
                table: "Notatki",
                column: "BiuroRachunkoweId",
                principalTable: "Biura",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
            // Deleting a Firmy row deletes every note with its Nip in FirmaNIP. The model below
            // also cascades Firmy from Biura. So deleting an office removes its companies, and
            // this rule then removes notes that are linked only through one of those companies.
            migrationBuilder.AddForeignKey(
                name: "FK_Notatki_Firmy_FirmaNIP",
                table: "Notatki",
                column: "FirmaNIP",
                principalTable: "Firmy",
                principalColumn: "Nip",
                onDelete: ReferentialAction.Cascade);
        }

        /// <summary>
        /// Mirrors Up step by step in reverse. Each named constraint and index is dropped
        /// explicitly before the column it depends on, and the rename comes last, so the schema
        /// ends exactly as it was before Up.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // These names must match the ones given in Up character for character. Otherwise
            // PostgreSQL finds no constraint by that name and the drop raises an error.
            migrationBuilder.DropForeignKey(
                name: "FK_Notatki_Biura_BiuroRachunkoweId",
                table: "Notatki");
            migrationBuilder.DropForeignKey(
                name: "FK_Notatki_Firmy_FirmaNIP",
                table: "Notatki");
            // The indexes go next, using the same names that CreateIndex gave them in Up.
            migrationBuilder.DropIndex(
                name: "IX_Notatki_BiuroRachunkoweId",
                table: "Notatki");
            migrationBuilder.DropIndex(
                name: "IX_Notatki_FirmaNIP",
                table: "Notatki");
            // Dropping these columns discards every note's link to an office and to a company.
            // Running Up again brings the columns back, but every row then holds NULL.
            migrationBuilder.DropColumn(
                name: "BiuroRachunkoweId",
                table: "Notatki");
            migrationBuilder.DropColumn(
                name: "FirmaNIP",
                table: "Notatki");
            // Restores the original letter case. Code that reads idUserId fails against the schema
            // once Down has run.
            migrationBuilder.RenameColumn(name: "idUserId", table: "PlikiPrzesylek", newName: "IDUserId");
        }
        /// <summary>
        /// Gives EF a fixed picture of the model as this migration leaves it. Later changes to the
        /// entity classes do not alter it, so it records only the state right after Up.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // With IdentityByDefaultColumn, an int key that has no other setting becomes GENERATED
            // BY DEFAULT AS IDENTITY, so an insert may still supply an explicit id.
            // MaxIdentifierLength 63 matches PostgreSQL's limit on names, and EF shortens longer
            // generated index and key names to fit it.
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .HasAnnotation("ProductVersion", "3.1.25")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);
            // Audyt holds one row per recorded action. Each row carries an action number, a time,
            // an object id, an optional description and the user it belongs to; that user
            // relationship is configured in the second pass below.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Audyt", b =>
                {
                    // The database assigns the identity value. EF reads the new Id back after
                    // SaveChanges, so it is only known after the insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);
                    b.Property<int>("AkcjaId")
                        .HasColumnType("integer");
                    // A timestamp without time zone stores the DateTime as given and does no zone
                    // conversion. Every writer must therefore use the same convention, local time
                    // or UTC, or times in the same column cannot be compared.
                    b.Property<DateTime>("DataCzasWykonania")
                        .HasColumnType("timestamp without time zone");
                    // citext compares case-insensitively, so a filter on ObiektId matches "AB12"
                    // and "ab12" alike. IsRequired makes the column NOT NULL.
                    b.Property<string>("ObiektId")
                        .IsRequired()
                        .HasColumnType("citext");
                    b.Property<string>("Opis")
                        .HasColumnType("citext");
                    b.Property<Guid>("User4UId")
                        .HasColumnType("uuid");
                    b.HasKey("Id");
                    // Each of these single-column B-tree indexes serves filtering or sorting of
                    // the audit by one field: action, execution time, object or user.
                    b.HasIndex("AkcjaId");
                    b.HasIndex("DataCzasWykonania");
                    b.HasIndex("Id")
                        .IsUnique();
                    b.HasIndex("ObiektId");
                    b.HasIndex("User4UId");
                    b.ToTable("Audyt");
                });
            // The Id has no ValueGeneratedOnAdd, so neither EF nor the database produces it. The
            // calling code must set the Guid before inserting an office.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");
                    // Together with the unique index below, an acronym is unique
                    // case-insensitively: "ABC" and "abc" collide. The length 16 is model metadata
                    // only, because the citext column type has no length limit.
                    b.Property<string>("Akronim")
                        .IsRequired()
                        .HasColumnType("citext")
                        .HasMaxLength(16);
                    b.Property<bool>("Aktywne")
                        .HasColumnType("boolean");
                    // A character varying(256) column makes PostgreSQL reject a longer value with
                    // an error instead of truncating it. The same applies to every varchar column
                    // below.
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
                    // Only two characters fit here, so a value such as "PL" is accepted and
                    // anything longer is refused.
                    b.Property<string>("KrajIso")
                        .HasColumnType("character varying(2)")
                        .HasMaxLength(2);
                    // For a property with ValueGeneratedOnAdd and a default, EF leaves the column
                    // out of the INSERT when the property holds its CLR default, here 0. The
                    // database default is then stored. As a result, a limit of 0 set in code
                    // before the first save is replaced by the default.
                    b.Property<long>("LimitDailyUpload")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(209715200L)
                        .HasColumnType("bigint");
                    // The same insert rule applies here: if LimitFirm is 0 when the office is
                    // inserted, the row gets 5.
                    b.Property<int>("LimitFirm")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(5)
                        .HasColumnType("integer");
                    b.Property<long>("LimitMonthlyUpload")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(1048576000L)
                        .HasColumnType("bigint");
                    // The default 75497472000 is far above the int maximum of 2147483647. These
                    // limit columns therefore need bigint and long.
                    b.Property<long>("LimitTotalUpload")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(75497472000L)
                        .HasColumnType("bigint");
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
                    // The citext type ignores the 2048 given by HasMaxLength, so the database does
                    // not enforce this length.
                    b.Property<string>("Uwagi")
                        .HasColumnType("citext")
                        .HasMaxLength(2048);
                    b.Property<string>("Wojewodztwo")
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);
                    b.HasKey("Id");
                    b.HasIndex("Akronim")
                        .IsUnique();
                    b.HasIndex("Id")
                        .IsUnique();
                    // Unlike Akronim, Nip has a non-unique index, so two offices may store the
                    // same Nip.
                    b.HasIndex("Nip");
                    b.ToTable("Biura");
                });
            // Each row ties one error code and its text to one document (DokId) and to one
            // WeryfikacjaDokumentow row (WerId).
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
                    // A document can have at most one error row per verification. A second insert
                    // with the same pair raises a unique violation. Lookups by DokId alone also
                    // use this index, because DokId is its leading column.
                    b.HasIndex("DokId", "WerId")
                        .IsUnique();
                    b.ToTable("BladyWeryfikacjiDokumentow");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", b =>
                {
                    // No ValueGeneratedOnAdd here: the calling code must assign the document's
                    // Guid before inserting it.
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");
                    // The amounts are nullable numeric columns without precision, so PostgreSQL
                    // keeps exact decimal values of any scale. NULL means the amount is not set.
                    b.Property<decimal?>("Brutto")
                        .HasColumnType("numeric");
                    b.Property<decimal?>("BruttoWaluta")
                        .HasColumnType("numeric");
                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid");
                    // If the property still holds default(DateTime) at insert, EF omits it.
                    // current_timestamp then supplies the start time of the inserting transaction.
                    b.Property<DateTime>("DataOperacji")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValueSql("current_timestamp")
                        .HasColumnType("timestamp without time zone");
                    b.Property<DateTime>("DataWplywu")
                        .HasColumnType("timestamp without time zone");
                    b.Property<DateTime>("DataZobowiazaniaVat")
                        .HasColumnType("timestamp without time zone");
                    // This column has the same type as Firmy.Nip. It is used by two relationships
                    // below: the company link, and the contractor link as part of a three-column
                    // key.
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
                    // citext, so matching a contractor by acronym ignores case, in the same way as
                    // the Akronim key of Kontrahenci.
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
                        .HasDefaultValue(0L)
                        .HasColumnType("bigint");
                    // A nullable property's CLR default is null. An insert with TerminPlatnosci
                    // null therefore leaves the column out, and the database fills in
                    // current_timestamp instead of storing NULL.
                    b.Property<DateTime?>("TerminPlatnosci")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValueSql("current_timestamp")
                        .HasColumnType("timestamp without time zone");
                    // smallint maps to short, so values range from -32768 to 32767. An insert with
                    // 0 takes the database default, which is also 0.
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
                    // A null WalutaKod at insert is left out and becomes "PLN"; IsRequired makes
                    // the column NOT NULL. No relationship below ties it to WalutyKod, so no
                    // constraint limits it to known codes.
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
                    // Each of these two-column B-tree indexes leads with one field and ends with
                    // Potwierdzony. It serves filters on that field alone, or on that field
                    // together with the confirmation flag.
                    b.HasIndex("Brutto", "Potwierdzony");
                    b.HasIndex("DataWplywu", "Potwierdzony");
                    b.HasIndex("DataZobowiazaniaVat", "Potwierdzony");
                    b.HasIndex("KontrahentAkronim", "KontrahentNIP");
                    b.HasIndex("Nazwa", "Potwierdzony");
                    b.HasIndex("Netto", "Potwierdzony");
                    b.HasIndex("Vat", "Potwierdzony");
                    // This index covers the three columns of the composite foreign key to
                    // Kontrahenci, in the same order as that foreign key.
                    b.HasIndex("KontrahentAkronim", "KontrahentNIP", "FirmaNIP");
                    b.ToTable("Dokumenty");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", b =>
                {
                    // The NIP string is the company's primary key and the target of every FirmaNIP
                    // foreign key. EF does not allow a tracked entity's key to be changed, so
                    // changing a company's Nip means replacing the row.
                    b.Property<string>("Nip")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);
                    b.Property<string>("Adres")
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);
                    // This Guid is required, so every company belongs to exactly one office. The
                    // relationship below cascades from Biura.
                    b.Property<Guid>("BiuroRachunkoweId")
                        .HasColumnType("uuid");
                    b.Property<string>("Email")
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);
                    b.Property<string>("Komorka")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);
                    // These limits have no default, unlike the office limits. A company saved
                    // without values in them stores 0.
                    b.Property<long>("LimitDailyUpload")
                        .HasColumnType("bigint");
                    b.Property<long>("LimitMonthlyUpload")
                        .HasColumnType("bigint");
                    b.Property<long>("LimitTotalUpload")
                        .HasColumnType("bigint");
                    // The name is required and compared case-insensitively, but its index is not
                    // unique, so two companies may share a name.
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
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HasloReset", b =>
                {
                    // A Guid key with ValueGeneratedOnAdd and no SQL default gets its value from
                    // EF on the client when Id is unset at insert.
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
                    // Indexing the expiry time serves range queries such as finding all requests
                    // whose DataWaznosci lies before a given moment.
                    b.HasIndex("DataWaznosci");
                    b.HasIndex("Id")
                        .IsUnique();
                    // This index serves the requests of one user ordered by creation time:
                    // equality on UserF4UId, then a range or sort on DataUtworzenia.
                    b.HasIndex("UserF4UId", "DataUtworzenia");
                    b.ToTable("ZadaniaResetuHasla");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HistoriaHasel", b =>
                {
                    // Each row keeps one past Haslo value of a user, stamped with the time it was
                    // created.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);
                    b.Property<DateTime>("DataUtworzenia")
                        .HasColumnType("timestamp without time zone");
                    b.Property<string>("Haslo")
                        .IsRequired()
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);
                    b.Property<Guid>("UserF4UId")
                        .HasColumnType("uuid");
                    b.HasKey("Id");
                    b.HasIndex("Id")
                        .IsUnique();
                    b.HasIndex("UserF4UId", "DataUtworzenia");
                    // The same stored Haslo string cannot appear twice for one user; inserting a
                    // repeat raises a unique violation. The comparison is exact, because varchar
                    // is case-sensitive.
                    b.HasIndex("UserF4UId", "Haslo")
                        .IsUnique();
                    b.ToTable("Hasla");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HistoriaLogowan", b =>
                {
                    // Each row records one failed login, by Login and FirmaNIP. Neither column has
                    // a relationship to Users or Firmy, so rows can exist for logins that no user
                    // has.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);
                    // EF treats FailedAt as a value produced by the store and reads it back after
                    // saving. The CURRENT_TIMESTAMP default stamps the row when it is inserted.
                    b.Property<DateTime>("FailedAt")
                        .ValueGeneratedOnAddOrUpdate()
                        .HasDefaultValueSql("CURRENT_TIMESTAMP")
                        .HasColumnType("timestamp without time zone");
                    b.Property<string>("FirmaNIP")
                        .IsRequired()
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);
                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);
                    b.HasKey("Id");
                    // The column order fits counting one login's failures within a company over
                    // time. For example, rows for Login "jan" and one FirmaNIP with FailedAt after
                    // a cutoff are found by equality on the first two columns and a range on the
                    // third.
                    b.HasIndex("Login", "FirmaNIP", "FailedAt");
                    b.ToTable("NieudaneLogowania");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Komunikat", b =>
                {
                    // Komunikaty holds log entries, and every text field is optional. LoggedTS is
                    // filled by the database when a row is inserted, next to the free-form Logged
                    // string.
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
                        .HasDefaultValueSql("CURRENT_TIMESTAMP")
                        .HasColumnType("timestamp without time zone");
                    b.Property<string>("Logger")
                        .HasColumnType("citext");
                    b.Property<string>("Message")
                        .HasColumnType("citext");
                    b.Property<string>("Nadawca")
                        .HasColumnType("character varying(300)")
                        .HasMaxLength(300);
                    b.Property<NpgsqlTsVector>("SearchVector")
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
                    // HasComment becomes a PostgreSQL COMMENT ON TABLE for Komunikaty. It
                    // documents the table and does not change its behaviour.
                    b.HasComment("Treść komunikatów NLOG wraz z indeksem pełno-tekstowym.");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", b =>
                {
                    // Akronim is the first column of the composite key and is citext, so key
                    // comparisons on it ignore case.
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
                    // A contractor is identified within one company. The same Akronim and NIP may
                    // exist once under each of two companies, while "ABC" and "abc" with the same
                    // NIP and company collide. Primary key columns are NOT NULL in PostgreSQL, so
                    // NIP cannot be empty of value here.
                    b.HasKey("Akronim", "NIP", "FirmaNIP");
                    b.HasIndex("Akronim");
                    b.HasIndex("Nazwa");
                    // Each of these indexes leads with FirmaNIP, so per-company searches by
                    // address, acronym or name can use them.
                    b.HasIndex("FirmaNIP", "Adres");
                    b.HasIndex("FirmaNIP", "Akronim");
                    b.HasIndex("FirmaNIP", "Nazwa");
                    b.HasIndex("NIP", "FirmaNIP");
                    b.HasIndex("Akronim", "NIP", "FirmaNIP")
                        .IsUnique();
                    b.ToTable("Kontrahenci");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.KursSredniNBPTabelaA", b =>
                {
                    // The key (Kod, Data) allows one rate per currency code per date. A second
                    // rate for the same code and day raises a key violation.
                    b.Property<string>("Kod")
                        .HasColumnType("text");
                    b.Property<DateTime>("Data")
                        .HasColumnType("timestamp without time zone");
                    // double precision is a binary floating-point type, so a rate such as 4.1234
                    // is stored approximately, unlike the exact numeric amounts in Dokumenty.
                    b.Property<double>("Kurs")
                        .HasColumnType("double precision");
                    b.HasKey("Kod", "Data");
                    b.HasIndex("Kod", "Data")
                        .IsUnique();
                    b.ToTable("KursySrednieNBPTabelaA");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", b =>
                {
                    // BiuroRachunkoweId and FirmaNIP in this entity describe the two columns that
                    // Up adds. Their types and lengths here match the AddColumn calls.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);
                    b.Property<Guid?>("BiuroRachunkoweId")
                        .HasColumnType("uuid");
                    // Content is required and citext, so the column is NOT NULL and text
                    // comparisons on it ignore case.
                    b.Property<string>("Content")
                        .IsRequired()
                        .HasColumnType("citext");
                    b.Property<DateTime>("Created")
                        .HasColumnType("timestamp without time zone");
                    b.Property<Guid?>("CreatorId")
                        .HasColumnType("uuid");
                    // Both creator columns are indexed uuids. Only CreatorId takes part in a
                    // relationship below.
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
                    // QuestionId points to another row of this same table. Its delete behaviour is
                    // set in the relationship pass below.
                    b.Property<int?>("QuestionId")
                        .HasColumnType("integer");
                    b.Property<NpgsqlTsVector>("SearchVector")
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
                    // A GIN index on a tsvector serves full-text @@ matches, which a B-tree index
                    // cannot serve.
                    b.HasIndex("SearchVector")
                        .HasAnnotation("Npgsql:IndexMethod", "GIN");
                    b.ToTable("Notatki");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.PlikPrzesylki", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");
                    // Office, creator and company are all required here, and all three
                    // relationships below use Restrict.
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
                    // Size is int, so a value cannot exceed 2147483647, whereas Dokumenty.Size is
                    // bigint.
                    b.Property<int>("Size")
                        .HasColumnType("integer");
                    b.Property<int>("Status")
                        .HasColumnType("integer");
                    b.Property<int>("Typ")
                        .HasColumnType("integer");
                    b.Property<int>("TypOkresuPodatkowego")
                        .HasColumnType("integer");
                    // This nullable key backs the relationship without a navigation below, which
                    // fills the PlikiPrzesylek collection on UserF4U. It is separate from
                    // CreatorId.
                    b.Property<Guid?>("UserF4UId")
                        .HasColumnType("uuid");
                    b.Property<string>("Uwagi")
                        .HasColumnType("citext");
                    // This is the column that Up renames. In this model it is a plain nullable
                    // uuid with no relationship and no index.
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
                    // Leading with the office and then the company, this index serves listing
                    // files for one office, or for one company within that office.
                    b.HasIndex("BiuroRachunkoweId", "FirmaNIP");
                    b.ToTable("PlikiPrzesylek");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Role", b =>
                {
                    // The int key has no ValueGeneratedOnAdd, so role numbers come from the code
                    // that inserts them. The database does not generate them.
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
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.StronaDokumentu", b =>
                {
                    // The Guid key is not generated, so the calling code must set it. An Extension
                    // left null at insert becomes "jpeg" through the database default.
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");
                    b.Property<string>("Content")
                        .HasColumnType("text");
                    b.Property<Guid>("DokumentID")
                        .HasColumnType("uuid");
                    b.Property<string>("Extension")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue("jpeg")
                        .HasColumnType("text");
                    b.Property<int>("Numer")
                        .HasColumnType("integer");
                    b.Property<bool>("Pusta")
                        .HasColumnType("boolean");
                    b.Property<NpgsqlTsVector>("SearchVector")
                        .HasColumnType("tsvector");
                    b.HasKey("Id");
                    b.HasIndex("Id")
                        .IsUnique();
                    b.HasIndex("SearchVector")
                        .HasAnnotation("Npgsql:IndexMethod", "GIN");
                    // Page numbers are unique within a document: two documents may each have page
                    // 1, but one document cannot have two.
                    b.HasIndex("DokumentID", "Numer")
                        .IsUnique();
                    b.ToTable("StronyDokumentow");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", b =>
                {
                    // EF creates this Guid on the client when the key is unset at insert.
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("uuid");
                    b.Property<bool>("Active")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(true)
                        .HasColumnType("boolean");
                    b.Property<string>("Adres")
                        .HasColumnType("citext")
                        .HasMaxLength(256);
                    // CURRENT_DATE has no time of day, so a user inserted at 14:43 gets Created at
                    // 00:00 on that date. Other tables use current_timestamp and keep the time.
                    b.Property<DateTime>("Created")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValueSql("CURRENT_DATE")
                        .HasColumnType("timestamp without time zone");
                    // Creator is a required string column, not a relationship to another user.
                    b.Property<string>("Creator")
                        .IsRequired()
                        .HasColumnType("character varying(256)")
                        .HasMaxLength(256);
                    b.Property<bool>("Deleted")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(false)
                        .HasColumnType("boolean");
                    b.Property<string>("Email")
                        .HasColumnType("citext")
                        .HasMaxLength(256);
                    b.Property<string>("FirmaNIP")
                        .IsRequired()
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);
                    b.Property<string>("Haslo")
                        .IsRequired()
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);
                    // HasloWygasa is non-nullable and has no default, so default(DateTime) is
                    // stored unless the code sets a value.
                    b.Property<DateTime>("HasloWygasa")
                        .HasColumnType("timestamp without time zone");
                    b.Property<string>("Komorka")
                        .HasColumnType("character varying(32)")
                        .HasMaxLength(32);
                    b.Property<string>("Login")
                        .IsRequired()
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);
                    b.Property<string>("Nazwa")
                        .IsRequired()
                        .HasColumnType("citext")
                        .HasMaxLength(80);
                    // Rola defaults to 0. No relationship in this model ties it to Role.rola.
                    b.Property<int>("Rola")
                        .ValueGeneratedOnAdd()
                        .HasDefaultValue(0)
                        .HasColumnType("integer");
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
                    // A login is unique within a company; two companies may each have "jan". Login
                    // is varchar, so "Jan" and "jan" count as different logins, unlike the citext
                    // Email column.
                    b.HasIndex("Login", "FirmaNIP")
                        .IsUnique();
                    b.ToTable("Users");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.WalutyKod", b =>
                {
                    // A text key that is also the principal key for the rates in
                    // KursySrednieNBPTabelaA.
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
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.WeryfikacjaDokumentow", b =>
                {
                    // The counters start at 0 and Executed starts at false through database
                    // defaults, and Created takes only the date, from CURRENT_DATE.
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
            // All entities are declared above, so every type named in HasOne already exists in the
            // model when these relationships are added.
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Audyt", b =>
                {
                    // Deleting a user deletes all of its audit rows.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "User")
                        .WithMany("AudtAkcji")
                        .HasForeignKey("User4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.BladWeryfikacjiDokumentu", b =>
                {
                    // Error rows depend on both parents: deleting either the document or the
                    // verification deletes them.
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
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", b =>
                {
                    // No OnDelete is given for this optional relationship. EF's default,
                    // ClientSetNull, clears CreatorId on tracked documents, but the database
                    // itself does not clear it.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("Dokumenty")
                        .HasForeignKey("CreatorId");
                    // WithMany() with no name leaves Firma without a collection of documents.
                    // FirmaNIP is optional, so a document may have no company.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany()
                        .HasForeignKey("FirmaNIP");
                    // This foreign key shares FirmaNIP with the company link above, so a
                    // document's contractor must belong to the document's own company. A document
                    // with FirmaNIP X can only reference a Kontrahent row whose FirmaNIP is also
                    // X. PostgreSQL's default MATCH SIMPLE skips the check whenever any of the
                    // three columns is NULL.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", "Kontrahent")
                        .WithMany("Dokumenty")
                        .HasForeignKey("KontrahentAkronim", "KontrahentNIP", "FirmaNIP");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", b =>
                {
                    // Every company requires an office, and deleting an office deletes its
                    // companies.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", "Biuro")
                        .WithMany("Firmy")
                        .HasForeignKey("BiuroRachunkoweId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HasloReset", b =>
                {
                    // Deleting a user deletes its password reset requests.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "UserF4U")
                        .WithMany("ZadaniaResetuHasla")
                        .HasForeignKey("UserF4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.HistoriaHasel", b =>
                {
                    // Deleting a user deletes its stored password history.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "UserF4U")
                        .WithMany("PoprzednieHasla")
                        .HasForeignKey("UserF4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", b =>
                {
                    // Deleting a company deletes all contractors registered under its NIP.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany("Kontrahenci")
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.KursSredniNBPTabelaA", b =>
                {
                    // A rate's Kod must exist in WalutyKod. Deleting a currency code deletes all
                    // of its rates.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.WalutyKod", "Waluta")
                        .WithMany("Kursy")
                        .HasForeignKey("Kod")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", b =>
                {
                    // This relationship matches the foreign key that Up adds: it is optional, has
                    // no collection on the office side, and cascades on delete.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", "Biuro")
                        .WithMany()
                        .HasForeignKey("BiuroRachunkoweId")
                        .OnDelete(DeleteBehavior.Cascade);
                    // Like the document creator, this optional link has no OnDelete, so EF's
                    // ClientSetNull default applies.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("Notes")
                        .HasForeignKey("CreatorId");
                    // Deleting a document deletes the notes attached to it.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", "Dokument")
                        .WithMany("Notatki")
                        .HasForeignKey("DokumentId")
                        .OnDelete(DeleteBehavior.Cascade);
                    // This is the company link that Up creates, optional and cascading.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany()
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade);
                    // Deleting a note keeps its answers and sets their QuestionId to NULL. If note
                    // 7 is answered by notes 9 and 12, deleting note 7 leaves 9 and 12 in place,
                    // both with QuestionId NULL.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", "Question")
                        .WithMany("Odpowiedzi")
                        .HasForeignKey("QuestionId")
                        .OnDelete(DeleteBehavior.SetNull);
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.PlikPrzesylki", b =>
                {
                    // Restrict blocks deleting an office that still has files. Because companies
                    // cascade from offices, deleting an office also fails when any of its
                    // companies has files, since the company delete then hits the Restrict on
                    // FirmaNIP.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", "Biuro")
                        .WithMany("PlikiPrzesylek")
                        .HasForeignKey("BiuroRachunkoweId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();
                    // A user who created files cannot be deleted until those files are removed or
                    // reassigned.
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
                    // The null navigation name means the file has no property for this user. Only
                    // the PlikiPrzesylek collection on UserF4U uses this relationship, and it goes
                    // through UserF4UId.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", null)
                        .WithMany("PlikiPrzesylek")
                        .HasForeignKey("UserF4UId");
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.StronaDokumentu", b =>
                {
                    // Deleting a document deletes all of its pages.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", "Dokument")
                        .WithMany("Strony")
                        .HasForeignKey("DokumentID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", b =>
                {
                    // Deleting a company deletes its users, and that delete in turn cascades to
                    // their audit rows, reset requests and password history.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany("UzytkownicyZewnetrzni")
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });
            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.WeryfikacjaDokumentow", b =>
                {
                    // Deleting a user keeps its verifications and sets their CreatorId to NULL.
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("WeryfikacjeDokumentow")
                        .HasForeignKey("CreatorId")
                        .OnDelete(DeleteBehavior.SetNull);
                });
#pragma warning restore 612, 618
        }
    }
}
