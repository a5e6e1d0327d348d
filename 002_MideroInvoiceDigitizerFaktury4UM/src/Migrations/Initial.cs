/*
 * Builds the whole PostgreSQL schema for the invoice model in one step and can take it down again.
 * Up installs citext and creates eighteen tables, ordered so that each referenced table exists
 * before any foreign key points at it. Only after all tables exist does it add the secondary
 * indexes, including GIN indexes on tsvector columns. Down drops the same eighteen tables, with
 * dependent tables first. Most rules live in the database itself: case-insensitive citext columns,
 * identity ids, column defaults, unique composite indexes, and cascade, restrict and set-null
 * delete actions that decide how far a delete spreads.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
using NpgsqlTypes;

#nullable disable

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        /// <summary>
        /// Empty constructor; the target model is in the other part of this partial class,
        /// matched to F4UContext.
        /// </summary>
        public Initial()
        {
        }

        /// <summary>
        /// Up runs top to bottom. The extension comes first. Next come the tables with no foreign
        /// keys (Biura, Komunikaty, NieudaneLogowania, Role, WalutyKod), then each table whose
        /// principals already exist, and every index last. Moving a CreateTable above a table it
        /// references makes its foreign key fail, because the principal table would not yet exist.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The tables use citext, which the database must have first.
            migrationBuilder.EnsurePostgresExtension("citext");

            // Biura is the root of the main ownership chain, since Firmy references it with
            // cascade. Id is a uuid with no database default, so the inserting code supplies it.
            // The upload limits default so that monthly is five times daily (1048576000 /
            // 209715200 = 5) and total is 72 times monthly (75497472000 / 1048576000 = 72).
            // LimitFirm defaults to 5. These defaults apply only to inserts that leave the columns
            // out.
            migrationBuilder.CreateTable(
                name: "Biura",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Akronim = table.Column<string>(type: "citext", maxLength: 16, nullable: false),
                    Aktywne = table.Column<bool>(type: "boolean", nullable: false),
                    Email = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    InvoiceDigitizerUrl = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    KodPocztowy = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    Komorka = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    Kraj = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: true),
                    KrajIso = table.Column<string>(type: "character varying(2)", maxLength: 2, nullable: true),
                    LimitDailyUpload = table.Column<long>(type: "bigint", nullable: false, defaultValue: 209715200L),
                    LimitFirm = table.Column<int>(type: "integer", nullable: false, defaultValue: 5),
                    LimitMonthlyUpload = table.Column<long>(type: "bigint", nullable: false, defaultValue: 1048576000L),
                    LimitTotalUpload = table.Column<long>(type: "bigint", nullable: false, defaultValue: 75497472000L),
                    Miejscowosc = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: true),
                    Nazwa1 = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: true),
                    Nazwa2 = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: true),
                    Nazwa3 = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: true),
                    Nip = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    NrDomu = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    NrLokalu = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    Pesel = table.Column<string>(type: "character varying(20)", maxLength: 20, nullable: true),
                    Poczta = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: true),
                    Telefon = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    Ulica = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: true),
                    Uwagi = table.Column<string>(type: "citext", maxLength: 2048, nullable: true),
                    Wojewodztwo = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: true)
                },
                constraints: table =>
                {
                    // This key is what Firmy.BiuroRachunkoweId and
                    // PlikiPrzesylek.BiuroRachunkoweId point at, one with cascade and one with
                    // restrict.
                    table.PrimaryKey("PK_Biura", x => x.Id);
                });

            // Komunikaty neither references nor is referenced by any table, so log rows can be
            // written or purged without touching other data. Id is an identity generated by
            // default: PostgreSQL fills it from a sequence unless an insert gives a value, and
            // explicit values do not advance that sequence. LoggedTS defaults to
            // CURRENT_TIMESTAMP, which a timestamp without time zone column keeps as session-local
            // time with the offset dropped. The comment argument becomes the table's database
            // comment.
            migrationBuilder.CreateTable(
                name: "Komunikaty",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Application = table.Column<string>(type: "character varying(200)", maxLength: 200, nullable: true),
                    CallSite = table.Column<string>(type: "citext", nullable: true),
                    Exception = table.Column<string>(type: "citext", nullable: true),
                    Level = table.Column<string>(type: "character varying(100)", maxLength: 100, nullable: true),
                    Logged = table.Column<string>(type: "character varying(50)", maxLength: 50, nullable: true),
                    LoggedTS = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, defaultValueSql: "CURRENT_TIMESTAMP"),
                    Logger = table.Column<string>(type: "citext", nullable: true),
                    Message = table.Column<string>(type: "citext", nullable: true),
                    Nadawca = table.Column<string>(type: "character varying(300)", maxLength: 300, nullable: true),
                    SearchVector = table.Column<NpgsqlTsVector>(type: "tsvector", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Komunikaty", x => x.Id);
                },
                comment: "Treść komunikatów NLOG wraz z indeksem pełno-tekstowym.");

            // Login and FirmaNIP are plain required strings with no foreign keys. A failure can
            // therefore be recorded for a login or company that does not exist, and deleting a
            // user or company leaves these rows in place. FailedAt defaults to the insert time.
            migrationBuilder.CreateTable(
                name: "NieudaneLogowania",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    FailedAt = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, defaultValueSql: "CURRENT_TIMESTAMP"),
                    FirmaNIP = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: false),
                    Login = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_NieudaneLogowania", x => x.Id);
                });

            // The key is the integer rola itself, with no identity, so whoever inserts a role
            // picks its number. Users.Rola has no foreign key to this table, so the database does
            // not check it. EF quotes identifiers as written, so raw SQL needs "Biura" and other
            // mixed-case names in double quotes, while lower-case rola also matches unquoted.
            migrationBuilder.CreateTable(
                name: "Role",
                columns: table => new
                {
                    rola = table.Column<int>(type: "integer", nullable: false),
                    Nazwa = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: false),
                    Opis = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Role", x => x.rola);
                });

            // Kod is plain text rather than citext, so codes that differ only in letter case are
            // separate rows. KursySrednieNBPTabelaA references Kod with cascade, so deleting a
            // currency deletes all its stored rates.
            migrationBuilder.CreateTable(
                name: "WalutyKod",
                columns: table => new
                {
                    Kod = table.Column<string>(type: "text", nullable: false),
                    Aktywna = table.Column<bool>(type: "boolean", nullable: false),
                    Nazwa = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_WalutyKod", x => x.Kod);
                });

            // A company is keyed by its Nip string, and Kontrahenci, Users and PlikiPrzesylek copy
            // it into their FirmaNIP columns. Unlike Biura, the three limit columns here have no
            // default and are NOT NULL, so an insert that leaves any of them out fails. Nazwa is
            // citext, limited to 64 characters.
            migrationBuilder.CreateTable(
                name: "Firmy",
                columns: table => new
                {
                    Nip = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: false),
                    Adres = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    BiuroRachunkoweId = table.Column<Guid>(type: "uuid", nullable: false),
                    Email = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    Komorka = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    LimitDailyUpload = table.Column<long>(type: "bigint", nullable: false),
                    LimitMonthlyUpload = table.Column<long>(type: "bigint", nullable: false),
                    LimitTotalUpload = table.Column<long>(type: "bigint", nullable: false),
                    Nazwa = table.Column<string>(type: "citext", maxLength: 64, nullable: false),
                    Telefon = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    Uwagi = table.Column<string>(type: "citext", maxLength: 2048, nullable: true),
                    idOfficeId = table.Column<Guid>(type: "uuid", nullable: true)
                },
                constraints: table =>
                {
                    // No foreign key here declares an update action, so each one uses the default
                    // NO ACTION. Changing a company's Nip is rejected while child rows still hold
                    // the old value.
                    table.PrimaryKey("PK_Firmy", x => x.Nip);
                    // This cascade starts a chain. Deleting a Biura row deletes its companies,
                    // which cascades to Kontrahenci and Users, and from Users to Audyt, Hasla and
                    // ZadaniaResetuHasla. The whole delete fails if the chain reaches a row still
                    // referenced through a Restrict key, such as a company or user with
                    // PlikiPrzesylek rows.
                    table.ForeignKey(
                        name: "FK_Firmy_Biura_BiuroRachunkoweId",
                        column: x => x.BiuroRachunkoweId,
                        principalTable: "Biura",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Kurs is double precision, so rates are stored as binary floating point values rather
            // than exact decimals.
            migrationBuilder.CreateTable(
                name: "KursySrednieNBPTabelaA",
                columns: table => new
                {
                    Kod = table.Column<string>(type: "text", nullable: false),
                    Data = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Kurs = table.Column<double>(type: "double precision", nullable: false)
                },
                constraints: table =>
                {
                    // The key (Kod, Data) allows one rate per currency per Data value. Because
                    // Data is a full timestamp, two rows for the same currency on the same day
                    // with different times, for example midnight and noon, are both accepted.
                    table.PrimaryKey("PK_KursySrednieNBPTabelaA", x => new { x.Kod, x.Data });
                    // A rate can be inserted only after its Kod exists in WalutyKod.
                    table.ForeignKey(
                        name: "FK_KursySrednieNBPTabelaA_WalutyKod_Kod",
                        column: x => x.Kod,
                        principalTable: "WalutyKod",
                        principalColumn: "Kod",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each contractor belongs to one company through FirmaNIP. The same contractor NIP may
            // appear under several companies, or under several acronyms within one company. Adres,
            // Nazwa, Akronim and Uwagi are citext, so comparisons on them, and the indexes built
            // on them, ignore letter case.
            migrationBuilder.CreateTable(
                name: "Kontrahenci",
                columns: table => new
                {
                    Akronim = table.Column<string>(type: "citext", maxLength: 32, nullable: false),
                    NIP = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: false),
                    FirmaNIP = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: false),
                    Adres = table.Column<string>(type: "citext", maxLength: 256, nullable: true),
                    Email = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: true),
                    KodPocztowy = table.Column<string>(type: "character varying(24)", maxLength: 24, nullable: true),
                    Komorka = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    Kraj = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    KrajISO = table.Column<string>(type: "character varying(4)", maxLength: 4, nullable: true),
                    Nazwa = table.Column<string>(type: "citext", maxLength: 256, nullable: false),
                    Telefon = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    Uwagi = table.Column<string>(type: "citext", maxLength: 2048, nullable: true)
                },
                constraints: table =>
                {
                    // The key is (Akronim, NIP, FirmaNIP), with Akronim as citext. ("Abc", "123",
                    // F) and ("ABC", "123", F) therefore collide, while the same acronym with
                    // another NIP or company is allowed. Dokumenty holds the matching
                    // KontrahentAkronim and KontrahentNIP columns with the same types.
                    table.PrimaryKey("PK_Kontrahenci", x => new { x.Akronim, x.NIP, x.FirmaNIP });
                    // Deleting a company deletes its contractors with it.
                    table.ForeignKey(
                        name: "FK_Kontrahenci_Firmy_FirmaNIP",
                        column: x => x.FirmaNIP,
                        principalTable: "Firmy",
                        principalColumn: "Nip",
                        onDelete: ReferentialAction.Cascade);
                });

            // Every user belongs to exactly one company through the required FirmaNIP. Active
            // defaults to true, Deleted to false and Rola to 0. Created defaults to CURRENT_DATE,
            // so a defaulted creation time always lands at midnight of the current day.
            // HasloWygasa and Creator are NOT NULL with no default and must be set on each insert.
            // Login is plain varchar, while Email and Nazwa are citext.
            migrationBuilder.CreateTable(
                name: "Users",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Active = table.Column<bool>(type: "boolean", nullable: false, defaultValue: true),
                    Adres = table.Column<string>(type: "citext", maxLength: 256, nullable: true),
                    Created = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, defaultValueSql: "CURRENT_DATE"),
                    Creator = table.Column<string>(type: "character varying(256)", maxLength: 256, nullable: false),
                    Deleted = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false),
                    Email = table.Column<string>(type: "citext", maxLength: 256, nullable: true),
                    FirmaNIP = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: false),
                    Haslo = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: false),
                    HasloWygasa = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Komorka = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    Login = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: false),
                    Nazwa = table.Column<string>(type: "citext", maxLength: 80, nullable: false),
                    Rola = table.Column<int>(type: "integer", nullable: false, defaultValue: 0),
                    Telefon = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    Uwagi = table.Column<string>(type: "citext", maxLength: 2048, nullable: true),
                    ZgodaRODO = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    ZgodaRODOTresc = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // Id is a uuid with no database default. Audyt, Hasla, PlikiPrzesylek,
                    // Weryfikacje, ZadaniaResetuHasla and Notatki all point at it.
                    table.PrimaryKey("PK_Users", x => x.Id);
                    // Deleting a company deletes its users. That delete fails if any of those
                    // users is still the CreatorId or UserF4UId of a PlikiPrzesylek row, or the
                    // CreatorId of a Notatki row, because those keys restrict.
                    table.ForeignKey(
                        name: "FK_Users_Firmy_FirmaNIP",
                        column: x => x.FirmaNIP,
                        principalTable: "Firmy",
                        principalColumn: "Nip",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each audit row ties an integer AkcjaId and a citext ObiektId to the acting user.
            // DataCzasWykonania has no default, so the writer sets the time.
            migrationBuilder.CreateTable(
                name: "Audyt",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    AkcjaId = table.Column<int>(type: "integer", nullable: false),
                    DataCzasWykonania = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    ObiektId = table.Column<string>(type: "citext", nullable: false),
                    Opis = table.Column<string>(type: "citext", nullable: true),
                    User4UId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Audyt", x => x.Id);
                    // Audit rows are deleted together with their user, so removing a user also
                    // removes the record of what that user did.
                    table.ForeignKey(
                        name: "FK_Audyt_Users_User4UId",
                        column: x => x.User4UId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Most columns are nullable, including FirmaNIP and the contractor pair, so a document
            // row can be stored without a company or contractor. For inserts that leave them out,
            // the database fills DataOperacji and TerminPlatnosci with the current timestamp, Size
            // and TypTransakcji with 0, and WalutaKod with PLN. An explicit NULL in
            // TerminPlatnosci stays NULL. Amounts are unbounded numeric, kept in pairs such as
            // Netto and NettoWaluta.
            migrationBuilder.CreateTable(
                name: "Dokumenty",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Brutto = table.Column<decimal>(type: "numeric", nullable: true),
                    BruttoWaluta = table.Column<decimal>(type: "numeric", nullable: true),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    DataOperacji = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, defaultValueSql: "current_timestamp"),
                    DataWplywu = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DataZobowiazaniaVat = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    FirmaNIP = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    Kategoria = table.Column<string>(type: "character varying(64)", maxLength: 64, nullable: true),
                    KodBladu = table.Column<int>(type: "integer", nullable: true),
                    KodBladuOpis = table.Column<string>(type: "text", nullable: true),
                    KontrahentAkronim = table.Column<string>(type: "citext", maxLength: 32, nullable: true),
                    KontrahentNIP = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: true),
                    Nazwa = table.Column<string>(type: "character varying(128)", maxLength: 128, nullable: true),
                    Netto = table.Column<decimal>(type: "numeric", nullable: true),
                    NettoWaluta = table.Column<decimal>(type: "numeric", nullable: true),
                    Numer = table.Column<int>(type: "integer", nullable: false),
                    Opis = table.Column<string>(type: "character varying(1024)", maxLength: 1024, nullable: true),
                    Potwierdzony = table.Column<bool>(type: "boolean", nullable: false),
                    Size = table.Column<long>(type: "bigint", nullable: false, defaultValue: 0L),
                    TerminPlatnosci = table.Column<DateTime>(type: "timestamp without time zone", nullable: true, defaultValueSql: "current_timestamp"),
                    TypTransakcji = table.Column<short>(type: "smallint", nullable: false, defaultValue: (short)0),
                    UploadDate = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Vat = table.Column<decimal>(type: "numeric", nullable: true),
                    VatWaluta = table.Column<decimal>(type: "numeric", nullable: true),
                    WalutaKod = table.Column<string>(type: "text", nullable: false, defaultValue: "PLN")
                },
                constraints: table => new Constraints().ConfigureDokumenty(table));

            // Each row is one password value for a user, with a creation time that has no default
            // and must be supplied.
            migrationBuilder.CreateTable(
                name: "Hasla",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    DataUtworzenia = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Haslo = table.Column<string>(type: "character varying(80)", maxLength: 80, nullable: false),
                    UserF4UId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Hasla", x => x.Id);
                    // A user's password history is deleted along with the user.
                    table.ForeignKey(
                        name: "FK_Hasla_Users_UserF4UId",
                        column: x => x.UserF4UId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each file row links an office, a company, a creator and an optional second user.
            // Every foreign key here is Restrict, so an office, company or user cannot be deleted,
            // directly or through a cascade, while a file row still refers to it. Such rows must
            // be removed or repointed first. Size is a 32-bit integer, so it holds at most
            // 2147483647.
            migrationBuilder.CreateTable(
                name: "PlikiPrzesylek",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    BiuroRachunkoweId = table.Column<Guid>(type: "uuid", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: false),
                    DataUtworzenia = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    FirmaNIP = table.Column<string>(type: "character varying(32)", maxLength: 32, nullable: false),
                    IDUserId = table.Column<Guid>(type: "uuid", nullable: true),
                    OryginalnaDataModyfikacji = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    OryginalnaNazwaPliku = table.Column<string>(type: "citext", nullable: false),
                    OstatnioUdostepniony = table.Column<DateTime>(type: "timestamp without time zone", nullable: true),
                    Size = table.Column<int>(type: "integer", nullable: false),
                    Status = table.Column<int>(type: "integer", nullable: false),
                    UserF4UId = table.Column<Guid>(type: "uuid", nullable: true),
                    Uwagi = table.Column<string>(type: "citext", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PlikiPrzesylek", x => x.Id);
                    // BiuroRachunkoweId and FirmaNIP are checked separately, each only for
                    // existence. The database does not check that the company belongs to that
                    // office.
                    table.ForeignKey(
                        name: "FK_PlikiPrzesylek_Biura_BiuroRachunkoweId",
                        column: x => x.BiuroRachunkoweId,
                        principalTable: "Biura",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // A user who created files cannot be deleted until those file rows are gone.
                    table.ForeignKey(
                        name: "FK_PlikiPrzesylek_Users_CreatorId",
                        column: x => x.CreatorId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // The company side also restricts, so the Biura to Firmy cascade fails for any
                    // company that has files.
                    table.ForeignKey(
                        name: "FK_PlikiPrzesylek_Firmy_FirmaNIP",
                        column: x => x.FirmaNIP,
                        principalTable: "Firmy",
                        principalColumn: "Nip",
                        onDelete: ReferentialAction.Restrict);
                    // UserF4UId is nullable. Rows that leave it NULL never block a delete through
                    // this key, while rows that set it block deleting that user.
                    table.ForeignKey(
                        name: "FK_PlikiPrzesylek_Users_UserF4UId",
                        column: x => x.UserF4UId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // DocumentsToVerify, DocumentsVerified and ErrorCount default to 0, and Executed
            // defaults to false. Created defaults to CURRENT_DATE, so a defaulted value is
            // midnight of the day. Per-document errors for a run are stored in
            // BladyWeryfikacjiDokumentow.
            migrationBuilder.CreateTable(
                name: "Weryfikacje",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Created = table.Column<DateTime>(type: "timestamp without time zone", nullable: false, defaultValueSql: "CURRENT_DATE"),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    DocumentsToVerify = table.Column<int>(type: "integer", nullable: false, defaultValue: 0),
                    DocumentsVerified = table.Column<int>(type: "integer", nullable: false, defaultValue: 0),
                    ErrorCount = table.Column<int>(type: "integer", nullable: false, defaultValue: 0),
                    Executed = table.Column<bool>(type: "boolean", nullable: false, defaultValue: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Weryfikacje", x => x.Id);
                    // SetNull keeps the run when its creator is deleted and clears CreatorId
                    // instead. This works only because CreatorId is nullable; PostgreSQL cannot
                    // set a NOT NULL column to NULL.
                    table.ForeignKey(
                        name: "FK_Weryfikacje_Users_CreatorId",
                        column: x => x.CreatorId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                });

            // Creation and expiry times have no defaults and must be set by the writer. Email is
            // citext, so comparing it ignores letter case.
            migrationBuilder.CreateTable(
                name: "ZadaniaResetuHasla",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    DataUtworzenia = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    DataWaznosci = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    Email = table.Column<string>(type: "citext", maxLength: 256, nullable: false),
                    UserF4UId = table.Column<Guid>(type: "uuid", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ZadaniaResetuHasla", x => x.Id);
                    // Pending reset tasks are deleted with their user.
                    table.ForeignKey(
                        name: "FK_ZadaniaResetuHasla_Users_UserF4UId",
                        column: x => x.UserF4UId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A note can belong to a document and can answer another note through QuestionId.
            // CreatorId and CreatorInvDigId are both nullable, but only CreatorId has a foreign
            // key, to Users. Created and Modified have no defaults, and SearchVector later gets a
            // GIN index.
            migrationBuilder.CreateTable(
                name: "Notatki",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    Content = table.Column<string>(type: "citext", nullable: false),
                    Created = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    CreatorId = table.Column<Guid>(type: "uuid", nullable: true),
                    CreatorInvDigId = table.Column<Guid>(type: "uuid", nullable: true),
                    DokumentId = table.Column<Guid>(type: "uuid", nullable: true),
                    ExpectAnsware = table.Column<bool>(type: "boolean", nullable: false),
                    IsArgent = table.Column<bool>(type: "boolean", nullable: false),
                    IsPrivate = table.Column<bool>(type: "boolean", nullable: false),
                    IsPublic = table.Column<bool>(type: "boolean", nullable: false),
                    Modified = table.Column<DateTime>(type: "timestamp without time zone", nullable: false),
                    QuestionId = table.Column<int>(type: "integer", nullable: true),
                    SearchVector = table.Column<NpgsqlTsVector>(type: "tsvector", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Notatki", x => x.Id);
                    // Restrict blocks deleting a user who still authors notes, and so also stops
                    // any company delete that would cascade to that user.
                    table.ForeignKey(
                        name: "FK_Notatki_Users_CreatorId",
                        column: x => x.CreatorId,
                        principalTable: "Users",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Deleting a document deletes its notes. This key, like those from
                    // StronyDokumentow and BladyWeryfikacjiDokumentow, needs Dokumenty.Id to be a
                    // primary key or unique when this table is created. That has to come from
                    // ConfigureDokumenty, because IX_Dokumenty_Id is added only after all tables
                    // exist.
                    table.ForeignKey(
                        name: "FK_Notatki_Dokumenty_DokumentId",
                        column: x => x.DokumentId,
                        principalTable: "Dokumenty",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // This is a self-reference. Deleting a question note sets QuestionId to NULL
                    // on the notes that answered it, so those answers survive their question.
                    table.ForeignKey(
                        name: "FK_Notatki_Notatki_QuestionId",
                        column: x => x.QuestionId,
                        principalTable: "Notatki",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                });

            // Each row is one page of a document, with text Content and a tsvector for full-text
            // search. Extension becomes "jpeg" only when an insert leaves it out. Pusta is
            // required and has no default.
            migrationBuilder.CreateTable(
                name: "StronyDokumentow",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uuid", nullable: false),
                    Content = table.Column<string>(type: "text", nullable: true),
                    DokumentID = table.Column<Guid>(type: "uuid", nullable: false),
                    Extension = table.Column<string>(type: "text", nullable: true, defaultValue: "jpeg"),
                    Numer = table.Column<int>(type: "integer", nullable: false),
                    Pusta = table.Column<bool>(type: "boolean", nullable: false),
                    SearchVector = table.Column<NpgsqlTsVector>(type: "tsvector", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_StronyDokumentow", x => x.Id);
                    // Pages are deleted with their document.
                    table.ForeignKey(
                        name: "FK_StronyDokumentow_Dokumenty_DokumentID",
                        column: x => x.DokumentID,
                        principalTable: "Dokumenty",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each row records one error code and one citext description for one document in one
            // verification run.
            migrationBuilder.CreateTable(
                name: "BladyWeryfikacjiDokumentow",
                columns: table => new
                {
                    Id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    DokId = table.Column<Guid>(type: "uuid", nullable: false),
                    KodBladu = table.Column<int>(type: "integer", nullable: false),
                    OpisBladu = table.Column<string>(type: "citext", nullable: false),
                    WerId = table.Column<int>(type: "integer", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_BladyWeryfikacjiDokumentow", x => x.Id);
                    // Deleting a document deletes its verification errors.
                    table.ForeignKey(
                        name: "FK_BladyWeryfikacjiDokumentow_Dokumenty_DokId",
                        column: x => x.DokId,
                        principalTable: "Dokumenty",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Both parents cascade, so an error row disappears when either its document or
                    // its run is deleted.
                    table.ForeignKey(
                        name: "FK_BladyWeryfikacjiDokumentow_Weryfikacje_WerId",
                        column: x => x.WerId,
                        principalTable: "Weryfikacje",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Secondary indexes start here, once every table exists. PostgreSQL does not index the
            // referencing side of a foreign key by itself. Indexes on columns such as User4UId let
            // it check cascade and restrict actions on parent deletes without scanning the whole
            // child table.
            migrationBuilder.CreateIndex(
                name: "IX_Audyt_AkcjaId",
                table: "Audyt",
                column: "AkcjaId");

            migrationBuilder.CreateIndex(
                name: "IX_Audyt_DataCzasWykonania",
                table: "Audyt",
                column: "DataCzasWykonania");

            // Id is already the primary key, and PostgreSQL backs that key with its own unique
            // index. This call adds a second, separately named unique index on the same column.
            // The same pattern recurs for the keys of Biura, Firmy, Hasla, Komunikaty, Notatki,
            // PlikiPrzesylek, StronyDokumentow, WalutyKod, Weryfikacje, ZadaniaResetuHasla,
            // KursySrednieNBPTabelaA and Kontrahenci.
            migrationBuilder.CreateIndex(
                name: "IX_Audyt_Id",
                table: "Audyt",
                column: "Id",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Audyt_ObiektId",
                table: "Audyt",
                column: "ObiektId");

            migrationBuilder.CreateIndex(
                name: "IX_Audyt_User4UId",
                table: "Audyt",
                column: "User4UId");

            // A unique index on citext makes office acronyms unique regardless of case: inserting
            // "abc" after "ABC" fails.
            migrationBuilder.CreateIndex(
                name: "IX_Biura_Akronim",
                table: "Biura",
                column: "Akronim",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Biura_Id",
                table: "Biura",
                column: "Id",
                unique: true);

            // Office Nip is indexed but not unique. Two offices may share a Nip, and any number
            // may leave it NULL.
            migrationBuilder.CreateIndex(
                name: "IX_Biura_Nip",
                table: "Biura",
                column: "Nip");

            migrationBuilder.CreateIndex(
                name: "IX_BladyWeryfikacjiDokumentow_KodBladu",
                table: "BladyWeryfikacjiDokumentow",
                column: "KodBladu");

            migrationBuilder.CreateIndex(
                name: "IX_BladyWeryfikacjiDokumentow_WerId",
                table: "BladyWeryfikacjiDokumentow",
                column: "WerId");

            // At most one error row may exist per (document, run) pair. A second error for the
            // same document in the same run violates this index, so each run keeps only one error
            // per document.
            migrationBuilder.CreateIndex(
                name: "IX_BladyWeryfikacjiDokumentow_DokId_WerId",
                table: "BladyWeryfikacjiDokumentow",
                columns: new[] { "DokId", "WerId" },
                unique: true);

            // The currency-amount columns get plain single-column btree indexes, usable for
            // equality, range filters and sorting on each amount alone.
            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_BruttoWaluta",
                table: "Dokumenty",
                column: "BruttoWaluta");

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_CreatorId",
                table: "Dokumenty",
                column: "CreatorId");

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_Id",
                table: "Dokumenty",
                column: "Id",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_Kategoria",
                table: "Dokumenty",
                column: "Kategoria");

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_KodBladu",
                table: "Dokumenty",
                column: "KodBladu");

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_KontrahentNIP",
                table: "Dokumenty",
                column: "KontrahentNIP");

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_NettoWaluta",
                table: "Dokumenty",
                column: "NettoWaluta");

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_UploadDate",
                table: "Dokumenty",
                column: "UploadDate");

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_VatWaluta",
                table: "Dokumenty",
                column: "VatWaluta");

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_WalutaKod",
                table: "Dokumenty",
                column: "WalutaKod");

            // These pairs put the filtered or sorted column first and Potwierdzony second. A query
            // can use one for the first column alone or for both together, but not for
            // Potwierdzony alone.
            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_Brutto_Potwierdzony",
                table: "Dokumenty",
                columns: new[] { "Brutto", "Potwierdzony" });

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_DataWplywu_Potwierdzony",
                table: "Dokumenty",
                columns: new[] { "DataWplywu", "Potwierdzony" });

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_DataZobowiazaniaVat_Potwierdzony",
                table: "Dokumenty",
                columns: new[] { "DataZobowiazaniaVat", "Potwierdzony" });

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_KontrahentAkronim_KontrahentNIP",
                table: "Dokumenty",
                columns: new[] { "KontrahentAkronim", "KontrahentNIP" });

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_Nazwa_Potwierdzony",
                table: "Dokumenty",
                columns: new[] { "Nazwa", "Potwierdzony" });

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_Netto_Potwierdzony",
                table: "Dokumenty",
                columns: new[] { "Netto", "Potwierdzony" });

            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_Vat_Potwierdzony",
                table: "Dokumenty",
                columns: new[] { "Vat", "Potwierdzony" });

            // This index follows the Kontrahenci key order, so a lookup of one company's documents
            // for one contractor can use all three columns. Its first two columns repeat the index
            // just above.
            migrationBuilder.CreateIndex(
                name: "IX_Dokumenty_KontrahentAkronim_KontrahentNIP_FirmaNIP",
                table: "Dokumenty",
                columns: new[] { "KontrahentAkronim", "KontrahentNIP", "FirmaNIP" });

            // This index supports the Biura to Firmy cascade and the listing of an office's
            // companies.
            migrationBuilder.CreateIndex(
                name: "IX_Firmy_BiuroRachunkoweId",
                table: "Firmy",
                column: "BiuroRachunkoweId");

            // Nazwa is citext, so this index serves case-insensitive equality and ordering on
            // company names.
            migrationBuilder.CreateIndex(
                name: "IX_Firmy_Nazwa",
                table: "Firmy",
                column: "Nazwa");

            migrationBuilder.CreateIndex(
                name: "IX_Firmy_Nip",
                table: "Firmy",
                column: "Nip",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Hasla_Id",
                table: "Hasla",
                column: "Id",
                unique: true);

            // Ordering by user and then creation time lets one user's password history be read
            // newest or oldest first from the index.
            migrationBuilder.CreateIndex(
                name: "IX_Hasla_UserF4UId_DataUtworzenia",
                table: "Hasla",
                columns: new[] { "UserF4UId", "DataUtworzenia" });

            // This index is unique per user and password value, so storing the same Haslo string
            // twice for one user fails. Different users may hold the same value.
            migrationBuilder.CreateIndex(
                name: "IX_Hasla_UserF4UId_Haslo",
                table: "Hasla",
                columns: new[] { "UserF4UId", "Haslo" },
                unique: true);

            // Komunikaty is indexed separately on CallSite, Level, Logged, LoggedTS and Logger,
            // each usable for filtering logs by that column alone.
            migrationBuilder.CreateIndex(
                name: "IX_Komunikaty_CallSite",
                table: "Komunikaty",
                column: "CallSite");

            migrationBuilder.CreateIndex(
                name: "IX_Komunikaty_Id",
                table: "Komunikaty",
                column: "Id",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Komunikaty_Level",
                table: "Komunikaty",
                column: "Level");

            migrationBuilder.CreateIndex(
                name: "IX_Komunikaty_Logged",
                table: "Komunikaty",
                column: "Logged");

            // LoggedTS orders by real timestamp, so time ranges can use it. The Logged index
            // orders its text values character by character, which follows time only if every
            // string has the same fixed layout.
            migrationBuilder.CreateIndex(
                name: "IX_Komunikaty_LoggedTS",
                table: "Komunikaty",
                column: "LoggedTS");

            migrationBuilder.CreateIndex(
                name: "IX_Komunikaty_Logger",
                table: "Komunikaty",
                column: "Logger");

            migrationBuilder.CreateIndex(
                name: "IX_Kontrahenci_Akronim",
                table: "Kontrahenci",
                column: "Akronim");

            migrationBuilder.CreateIndex(
                name: "IX_Kontrahenci_Nazwa",
                table: "Kontrahenci",
                column: "Nazwa");

            // The indexes that start with FirmaNIP serve searches inside one company by Adres,
            // Akronim or Nazwa. All three are citext, so these lookups ignore case.
            migrationBuilder.CreateIndex(
                name: "IX_Kontrahenci_FirmaNIP_Adres",
                table: "Kontrahenci",
                columns: new[] { "FirmaNIP", "Adres" });

            migrationBuilder.CreateIndex(
                name: "IX_Kontrahenci_FirmaNIP_Akronim",
                table: "Kontrahenci",
                columns: new[] { "FirmaNIP", "Akronim" });

            migrationBuilder.CreateIndex(
                name: "IX_Kontrahenci_FirmaNIP_Nazwa",
                table: "Kontrahenci",
                columns: new[] { "FirmaNIP", "Nazwa" });

            migrationBuilder.CreateIndex(
                name: "IX_Kontrahenci_NIP_FirmaNIP",
                table: "Kontrahenci",
                columns: new[] { "NIP", "FirmaNIP" });

            // This unique index uses the same three columns and order as the primary key, with the
            // same case-insensitive treatment of Akronim.
            migrationBuilder.CreateIndex(
                name: "IX_Kontrahenci_Akronim_NIP_FirmaNIP",
                table: "Kontrahenci",
                columns: new[] { "Akronim", "NIP", "FirmaNIP" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_KursySrednieNBPTabelaA_Kod_Data",
                table: "KursySrednieNBPTabelaA",
                columns: new[] { "Kod", "Data" },
                unique: true);

            // The order is Login, then FirmaNIP, then FailedAt. Counting one login's failures
            // within one company since a given time reads a single contiguous range of this index.
            migrationBuilder.CreateIndex(
                name: "IX_NieudaneLogowania_Login_FirmaNIP_FailedAt",
                table: "NieudaneLogowania",
                columns: new[] { "Login", "FirmaNIP", "FailedAt" });

            migrationBuilder.CreateIndex(
                name: "IX_Notatki_Created",
                table: "Notatki",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_Notatki_CreatorId",
                table: "Notatki",
                column: "CreatorId");

            migrationBuilder.CreateIndex(
                name: "IX_Notatki_CreatorInvDigId",
                table: "Notatki",
                column: "CreatorInvDigId");

            migrationBuilder.CreateIndex(
                name: "IX_Notatki_DokumentId",
                table: "Notatki",
                column: "DokumentId");

            migrationBuilder.CreateIndex(
                name: "IX_Notatki_Id",
                table: "Notatki",
                column: "Id",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Notatki_QuestionId",
                table: "Notatki",
                column: "QuestionId");

            // GIN is the PostgreSQL index method that serves tsvector matching with the @@
            // operator. A btree on a tsvector column would support only equality and ordering, not
            // text search.
            migrationBuilder.CreateIndex(
                name: "IX_Notatki_SearchVector",
                table: "Notatki",
                column: "SearchVector")
                .Annotation("Npgsql:IndexMethod", "GIN");

            migrationBuilder.CreateIndex(
                name: "IX_PlikiPrzesylek_CreatorId",
                table: "PlikiPrzesylek",
                column: "CreatorId");

            migrationBuilder.CreateIndex(
                name: "IX_PlikiPrzesylek_DataUtworzenia",
                table: "PlikiPrzesylek",
                column: "DataUtworzenia");

            migrationBuilder.CreateIndex(
                name: "IX_PlikiPrzesylek_FirmaNIP",
                table: "PlikiPrzesylek",
                column: "FirmaNIP");

            migrationBuilder.CreateIndex(
                name: "IX_PlikiPrzesylek_Id",
                table: "PlikiPrzesylek",
                column: "Id",
                unique: true);

            // OryginalnaNazwaPliku is citext, so an equality lookup by original file name ignores
            // letter case.
            migrationBuilder.CreateIndex(
                name: "IX_PlikiPrzesylek_OryginalnaNazwaPliku",
                table: "PlikiPrzesylek",
                column: "OryginalnaNazwaPliku");

            // Status is a plain integer with no check constraint. The database accepts any value,
            // and this index only speeds filtering by it.
            migrationBuilder.CreateIndex(
                name: "IX_PlikiPrzesylek_Status",
                table: "PlikiPrzesylek",
                column: "Status");

            migrationBuilder.CreateIndex(
                name: "IX_PlikiPrzesylek_UserF4UId",
                table: "PlikiPrzesylek",
                column: "UserF4UId");

            // The office comes first and the company second, so this index serves listings of one
            // company's files inside one office, and also filters by office alone.
            migrationBuilder.CreateIndex(
                name: "IX_PlikiPrzesylek_BiuroRachunkoweId_FirmaNIP",
                table: "PlikiPrzesylek",
                columns: new[] { "BiuroRachunkoweId", "FirmaNIP" });

            migrationBuilder.CreateIndex(
                name: "IX_StronyDokumentow_Id",
                table: "StronyDokumentow",
                column: "Id",
                unique: true);

            // This is the same GIN arrangement, applied to the search vectors of document pages.
            migrationBuilder.CreateIndex(
                name: "IX_StronyDokumentow_SearchVector",
                table: "StronyDokumentow",
                column: "SearchVector")
                .Annotation("Npgsql:IndexMethod", "GIN");

            // Each page number appears once per document, so inserting page 2 twice for one
            // DokumentID fails. Numer has no check, so its starting value and any gaps are left to
            // the writer.
            migrationBuilder.CreateIndex(
                name: "IX_StronyDokumentow_DokumentID_Numer",
                table: "StronyDokumentow",
                columns: new[] { "DokumentID", "Numer" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Users_FirmaNIP",
                table: "Users",
                column: "FirmaNIP");

            // Login is unique only within a company, and it is case-sensitive varchar. "Jan" and
            // "jan" may both exist in one company, and the same login may appear in two companies.
            migrationBuilder.CreateIndex(
                name: "IX_Users_Login_FirmaNIP",
                table: "Users",
                columns: new[] { "Login", "FirmaNIP" },
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_WalutyKod_Kod",
                table: "WalutyKod",
                column: "Kod",
                unique: true);

            // Created holds midnight values when its CURRENT_DATE default is used, so defaulted
            // runs made on the same day share one value in this index.
            migrationBuilder.CreateIndex(
                name: "IX_Weryfikacje_Created",
                table: "Weryfikacje",
                column: "Created");

            migrationBuilder.CreateIndex(
                name: "IX_Weryfikacje_CreatorId",
                table: "Weryfikacje",
                column: "CreatorId");

            migrationBuilder.CreateIndex(
                name: "IX_Weryfikacje_Id",
                table: "Weryfikacje",
                column: "Id",
                unique: true);

            // DataWaznosci is indexed on its own, so expired reset tasks can be found by a range
            // on expiry without knowing the user.
            migrationBuilder.CreateIndex(
                name: "IX_ZadaniaResetuHasla_DataWaznosci",
                table: "ZadaniaResetuHasla",
                column: "DataWaznosci");

            migrationBuilder.CreateIndex(
                name: "IX_ZadaniaResetuHasla_Id",
                table: "ZadaniaResetuHasla",
                column: "Id",
                unique: true);

            // This index gives per-user, time-ordered access to reset tasks, with the user column
            // leading.
            migrationBuilder.CreateIndex(
                name: "IX_ZadaniaResetuHasla_UserF4UId_DataUtworzenia",
                table: "ZadaniaResetuHasla",
                columns: new[] { "UserF4UId", "DataUtworzenia" });
        }

        /// <summary>
        /// Down reverses Up by dropping tables only. Indexes and foreign keys disappear with their
        /// tables, and the citext extension installed by Up stays in the database.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Children are dropped before their parents because PostgreSQL refuses to drop a table
            // that another table's foreign key still references. For example, Audyt, Hasla and
            // ZadaniaResetuHasla go before Users, and BladyWeryfikacjiDokumentow goes before
            // Weryfikacje.
            migrationBuilder.DropTable(
                name: "Audyt");

            migrationBuilder.DropTable(
                name: "BladyWeryfikacjiDokumentow");

            migrationBuilder.DropTable(
                name: "Hasla");

            migrationBuilder.DropTable(
                name: "Komunikaty");

            migrationBuilder.DropTable(
                name: "KursySrednieNBPTabelaA");

            migrationBuilder.DropTable(
                name: "NieudaneLogowania");

            // Notatki goes before Dokumenty and Users, both of which it references. Its
            // self-reference is dropped along with it.
            migrationBuilder.DropTable(
                name: "Notatki");

            // PlikiPrzesylek references Biura, Firmy and Users, so it is dropped before all three.
            migrationBuilder.DropTable(
                name: "PlikiPrzesylek");

            migrationBuilder.DropTable(
                name: "Role");

            migrationBuilder.DropTable(
                name: "StronyDokumentow");

            migrationBuilder.DropTable(
                name: "ZadaniaResetuHasla");

            migrationBuilder.DropTable(
                name: "Weryfikacje");

            // WalutyKod follows KursySrednieNBPTabelaA, the table whose foreign key referenced it.
            migrationBuilder.DropTable(
                name: "WalutyKod");

            // Dokumenty is dropped only after Notatki, StronyDokumentow and
            // BladyWeryfikacjiDokumentow, all of which reference its Id.
            migrationBuilder.DropTable(
                name: "Dokumenty");

            // Users outlasts every table that points at it, and goes before Firmy, which it
            // references.
            migrationBuilder.DropTable(
                name: "Users");

            // Kontrahenci and Users both reference Firmy, so both are removed before Firmy.
            migrationBuilder.DropTable(
                name: "Kontrahenci");

            migrationBuilder.DropTable(
                name: "Firmy");

            // Biura is dropped last, after Firmy and PlikiPrzesylek, which referenced it.
            migrationBuilder.DropTable(
                name: "Biura");
        }
    }
}
