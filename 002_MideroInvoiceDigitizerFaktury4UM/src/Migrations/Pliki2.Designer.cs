namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    using System;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Metadata;
    using Microsoft.EntityFrameworkCore.Migrations;
    using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;
    using NpgsqlTypes;

    [DbContext(typeof(F4UContext))]
    [Migration("20220601173929_Pliki2")]
    partial class Pliki2
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn)
                .HasAnnotation("ProductVersion", "3.1.25")
                .HasAnnotation("Relational:MaxIdentifierLength", 63);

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

                    b.HasKey("Id");

                    b.HasIndex("AkcjaId");

                    b.HasIndex("DataCzasWykonania");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("ObiektId");

                    b.HasIndex("User4UId");

                    b.ToTable("Audyt");
                });

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.BiuroRachunkowe", b =>
                {
                    b.Property<Guid>("Id")
                        .HasColumnType("uuid");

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

                    b.HasIndex("Nip");

                    b.ToTable("Biura");
                });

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

                    b.HasIndex("DokId", "WerId")
                        .IsUnique();

                    b.ToTable("BladyWeryfikacjiDokumentow");
                });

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

                    b.HasIndex("Brutto", "Potwierdzony");

                    b.HasIndex("DataWplywu", "Potwierdzony");

                    b.HasIndex("DataZobowiazaniaVat", "Potwierdzony");

                    b.HasIndex("KontrahentAkronim", "KontrahentNIP");

                    b.HasIndex("Nazwa", "Potwierdzony");

                    b.HasIndex("Netto", "Potwierdzony");

                    b.HasIndex("Vat", "Potwierdzony");

                    b.HasIndex("KontrahentAkronim", "KontrahentNIP", "FirmaNIP");

                    b.ToTable("Dokumenty");
                });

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
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

                    b.Property<Guid>("UserF4UId")
                        .HasColumnType("uuid");

                    b.HasKey("Id");

                    b.HasIndex("Id")
                        .IsUnique();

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
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

                    b.HasKey("Id");

                    b.HasIndex("Login", "FirmaNIP", "FailedAt");

                    b.ToTable("NieudaneLogowania");
                });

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

                    b.HasComment("Treść komunikatów NLOG wraz z indeksem pełno-tekstowym.");
                });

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

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasAnnotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn);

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

                    b.Property<NpgsqlTsVector>("SearchVector")
                        .HasColumnType("tsvector");

                    b.HasKey("Id");

                    b.HasIndex("Created");

                    b.HasIndex("CreatorId");

                    b.HasIndex("CreatorInvDigId");

                    b.HasIndex("DokumentId");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("QuestionId");

                    b.HasIndex("SearchVector")
                        .HasAnnotation("Npgsql:IndexMethod", "GIN");

                    b.ToTable("Notatki");
                });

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

                    b.Property<Guid?>("IDUserId")
                        .HasColumnType("uuid");

                    b.Property<int>("OkresPodatkowy")
                        .HasColumnType("integer");

                    b.Property<DateTime?>("OryginalnaDataModyfikacji")
                        .HasColumnType("timestamp without time zone");

                    b.Property<string>("OryginalnaNazwaPliku")
                        .IsRequired()
                        .HasColumnType("citext");

                    b.Property<DateTime?>("OstatnioUdostepniony")
                        .HasColumnType("timestamp without time zone");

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

                    b.Property<NpgsqlTsVector>("SearchVector")
                        .HasColumnType("tsvector");

                    b.HasKey("Id");

                    b.HasIndex("Id")
                        .IsUnique();

                    b.HasIndex("SearchVector")
                        .HasAnnotation("Npgsql:IndexMethod", "GIN");

                    b.HasIndex("DokumentID", "Numer")
                        .IsUnique();

                    b.ToTable("StronyDokumentow");
                });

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
                        .HasColumnType("character varying(80)")
                        .HasMaxLength(80);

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

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Audyt", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "User")
                        .WithMany("AudtAkcji")
                        .HasForeignKey("User4UId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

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

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("Dokumenty")
                        .HasForeignKey("CreatorId");

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany()
                        .HasForeignKey("FirmaNIP");

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Kontrahent", "Kontrahent")
                        .WithMany("Dokumenty")
                        .HasForeignKey("KontrahentAkronim", "KontrahentNIP", "FirmaNIP");
                });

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
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", "Creator")
                        .WithMany("Notes")
                        .HasForeignKey("CreatorId");

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", "Dokument")
                        .WithMany("Notatki")
                        .HasForeignKey("DokumentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Notatka", "Question")
                        .WithMany("Odpowiedzi")
                        .HasForeignKey("QuestionId")
                        .OnDelete(DeleteBehavior.SetNull);
                });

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

                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", null)
                        .WithMany("PlikiPrzesylek")
                        .HasForeignKey("UserF4UId");
                });

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.StronaDokumentu", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Dokument", "Dokument")
                        .WithMany("Strony")
                        .HasForeignKey("DokumentID")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.UserF4U", b =>
                {
                    b.HasOne("Midero.InvoiceDigitizer.Faktury4U.Models.Firma", "Firma")
                        .WithMany("UzytkownicyZewnetrzni")
                        .HasForeignKey("FirmaNIP")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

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
