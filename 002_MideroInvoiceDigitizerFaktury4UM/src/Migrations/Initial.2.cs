/*
 * Creates the PostgreSQL schema for F4UContext. Up builds the Bank table and the
 * BillStaticRowsPlace table, and Down removes both again. The class is partial: its other half
 * carries the DbContext and Migration attributes plus BuildTargetModel, whose property-to-column
 * mapping has to agree with the names, types and nullability created here. EF Core runs Up when
 * the migration is applied and records the migration id in its history table, and it runs Down
 * only when the database is rolled back past this migration. Neither table references the other,
 * so no foreign keys or indexes are created.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    /// <inheritdoc />
    public partial class Initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only bank_id is NOT NULL, so a Bank row can be inserted with nothing but an id, and
            // every other setting then reads back as null, matching the nullable bool, int,
            // decimal and string properties in BuildTargetModel. bank_id is an identity column of
            // the "by default" kind. PostgreSQL fills it from its sequence when an insert omits
            // it, but it also accepts an explicit value, which does not advance the sequence.
            // amount_to_recognize is numeric(10,2), so its largest value is 99999999.99, and
            // 12.345 is stored as 12.35.
            migrationBuilder.CreateTable(
                name: "Bank",
                columns: table => new
                {
                    bank_id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    amount_to_recognize = table.Column<decimal>(type: "numeric(10,2)", precision: 10, scale: 2, nullable: true),
                    application_login = table.Column<string>(type: "text", nullable: true),
                    bill_auto_export = table.Column<bool>(type: "boolean", nullable: true),
                    bill_export_company_code = table.Column<string>(type: "text", nullable: true),
                    bill_export_company_code_specsymbol = table.Column<string>(type: "text", nullable: true),
                    bill_export_company_name = table.Column<string>(type: "text", nullable: true),
                    bill_export_company_place = table.Column<string>(type: "text", nullable: true),
                    bill_export_company_postcode = table.Column<string>(type: "text", nullable: true),
                    bill_export_company_street = table.Column<string>(type: "text", nullable: true),
                    bill_export_company_tax_code = table.Column<string>(type: "text", nullable: true),
                    bill_export_email_auto_send = table.Column<bool>(type: "boolean", nullable: true),
                    bill_export_email_send_copy_to_self = table.Column<bool>(type: "boolean", nullable: true),
                    bill_export_email_skip_without_attachment = table.Column<bool>(type: "boolean", nullable: true),
                    bill_export_email_skip_without_email = table.Column<bool>(type: "boolean", nullable: true),
                    bill_export_email_user = table.Column<string>(type: "text", nullable: true),
                    bill_export_email_user_cc = table.Column<string>(type: "text", nullable: true),
                    bill_export_ignore_bill_state = table.Column<bool>(type: "boolean", nullable: true),
                    bill_export_ignore_exported_bills = table.Column<bool>(type: "boolean", nullable: true),
                    bill_export_ignore_skip_export_bills = table.Column<bool>(type: "boolean", nullable: true),
                    bill_export_use_account_bank_first_account_bank = table.Column<bool>(type: "boolean", nullable: true),
                    bill_export_use_account_bank_latest_version = table.Column<bool>(type: "boolean", nullable: true),
                    bill_export_use_supplier_bank_account = table.Column<bool>(type: "boolean", nullable: true),
                    company_code = table.Column<string>(type: "text", nullable: true),
                    delete_original_bill = table.Column<bool>(type: "boolean", nullable: true),
                    delete_unreaded_transactions = table.Column<bool>(type: "boolean", nullable: true),
                    del_recognize_after_days = table.Column<int>(type: "integer", nullable: true),
                    deleted_excess = table.Column<bool>(type: "boolean", nullable: true),
                    deleted_excess_email = table.Column<string>(type: "text", nullable: true),
                    doc_add_type = table.Column<string>(type: "text", nullable: true),
                    doc_api_limit_daily = table.Column<int>(type: "integer", nullable: true),
                    driver_pwd = table.Column<string>(type: "text", nullable: true),
                    faktury4u_certificate = table.Column<string>(type: "text", nullable: true),
                    file_size_limit = table.Column<int>(type: "integer", nullable: true),
                    filter_email_cc = table.Column<string>(type: "text", nullable: true),
                    filter_email_recipient = table.Column<string>(type: "text", nullable: true),
                    filter_subject_expr = table.Column<string>(type: "text", nullable: true),
                    in_transaction_id = table.Column<int>(type: "integer", nullable: true),
                    include_bill_image = table.Column<bool>(type: "boolean", nullable: true),
                    include_logo = table.Column<bool>(type: "boolean", nullable: true),
                    is_doc_save_box = table.Column<string>(type: "text", nullable: true),
                    keywords_for_bills = table.Column<string>(type: "text", nullable: true),
                    keywords_for_class_in_to_bills = table.Column<string>(type: "text", nullable: true),
                    keywords_for_class_out_to_bills = table.Column<string>(type: "text", nullable: true),
                    keywords_for_class_to_bills = table.Column<string>(type: "text", nullable: true),
                    keywords_for_in_doc_to_bills = table.Column<string>(type: "text", nullable: true),
                    keywords_for_in_to_bills = table.Column<string>(type: "text", nullable: true),
                    keywords_for_out_doc_to_bills = table.Column<string>(type: "text", nullable: true),
                    keywords_for_out_to_bills = table.Column<string>(type: "text", nullable: true),
                    keywords_ignored_for_bills = table.Column<string>(type: "text", nullable: true),
                    keywords_ignored_for_in_to_bills = table.Column<string>(type: "text", nullable: true),
                    keywords_ignored_for_out_to_bills = table.Column<string>(type: "text", nullable: true),
                    keywords_ignored_for_to_bills = table.Column<string>(type: "text", nullable: true),
                    mark_as_readed_email = table.Column<bool>(type: "boolean", nullable: true),
                    only_non_obchodni_to_offer = table.Column<bool>(type: "boolean", nullable: true),
                    only_not_exported_bill_to_export = table.Column<bool>(type: "boolean", nullable: true),
                    only_not_exported_to_bills = table.Column<bool>(type: "boolean", nullable: true),
                    only_recognized_to_offer = table.Column<bool>(type: "boolean", nullable: true),
                    p12_certificate = table.Column<string>(type: "text", nullable: true),
                    pdf_417_fileformat = table.Column<string>(type: "text", nullable: true),
                    pdf_417_time = table.Column<string>(type: "text", nullable: true),
                    pdf_type = table.Column<string>(type: "text", nullable: true),
                    post_hcode = table.Column<string>(type: "text", nullable: true),
                    processing_time_daily = table.Column<int>(type: "integer", nullable: true),
                    pwd = table.Column<string>(type: "text", nullable: true),
                    pwd_2 = table.Column<string>(type: "text", nullable: true),
                    recognize_central_parser = table.Column<bool>(type: "boolean", nullable: true),
                    remove_file_expr = table.Column<bool>(type: "boolean", nullable: true),
                    remove_file_expr_after = table.Column<int>(type: "integer", nullable: true),
                    remove_file_expr_val = table.Column<string>(type: "text", nullable: true),
                    remove_processed_after = table.Column<int>(type: "integer", nullable: true),
                    remove_processed_docs = table.Column<bool>(type: "boolean", nullable: true),
                    remove_processed_docs_after_days = table.Column<int>(type: "integer", nullable: true),
                    remove_processed_docs_after_scri = table.Column<int>(type: "integer", nullable: true),
                    remove_processed_docs_after_state = table.Column<bool>(type: "boolean", nullable: true),
                    rmprcddocswocentrecstate = table.Column<bool>(type: "boolean", nullable: true),
                    remove_processed_scri = table.Column<bool>(type: "boolean", nullable: true),
                    sign_qualified = table.Column<string>(type: "text", nullable: true),
                    time_out = table.Column<int>(type: "integer", nullable: true),
                    uri_api = table.Column<string>(type: "text", nullable: true),
                    uri_confirm = table.Column<string>(type: "text", nullable: true),
                    version = table.Column<string>(type: "text", nullable: true),
                    watched_folder = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // PK_Bank is the constraint name PostgreSQL reports on a duplicate bank_id,
                    // and any later migration that alters this key must use that name. Every
                    // column name above must match its HasColumnName in BuildTargetModel exactly,
                    // including rmprcddocswocentrecstate for
                    // RemoveProcessedDocsWithoutCentralRecognitionState. If one side is renamed
                    // without the other, queries address a column that does not exist.
                    table.PrimaryKey("PK_Bank", x => x.bank_id);
                });

            // As in Bank, the id is an identity-by-default integer and every other column is
            // nullable. bill_type_id and company_code are plain columns with no foreign key, so
            // the database does not check that they match a Bank row or anything else. number is
            // decimal(1,0): one digit and no fraction, so it covers -9 through 9. For example, 7.4
            // is stored as 7, while 9.6 rounds to 10 and fails with a numeric overflow.
            migrationBuilder.CreateTable(
                name: "BillStaticRowsPlace",
                columns: table => new
                {
                    bill_static_rows_place_id = table.Column<int>(type: "integer", nullable: false)
                        .Annotation("Npgsql:ValueGenerationStrategy", NpgsqlValueGenerationStrategy.IdentityByDefaultColumn),
                    bill_static_rows_desc_btm = table.Column<string>(type: "text", nullable: true),
                    bill_static_rows_desc_top = table.Column<string>(type: "text", nullable: true),
                    is_static_rows_desc_btm = table.Column<bool>(type: "boolean", nullable: true),
                    is_static_rows_desc_top = table.Column<bool>(type: "boolean", nullable: true),
                    bill_type_id = table.Column<int>(type: "integer", nullable: true),
                    is_e_declaration_top = table.Column<bool>(type: "boolean", nullable: true),
                    number = table.Column<decimal>(type: "decimal(1,0)", precision: 1, scale: 0, nullable: true),
                    company_code = table.Column<string>(type: "text", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is the only constraint on this table. Two rows with the same
                    // company_code and bill_type_id are therefore both accepted, and code reading
                    // this table has to handle such repeats itself.
                    table.PrimaryKey("PK_BillStaticRowsPlace", x => x.bill_static_rows_place_id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // DropTable removes the table together with all of its rows, so rolling back this
            // migration discards every Bank setting rather than keeping it. Down drops the tables
            // in the same order that Up created them. The order has no effect here because no
            // constraint links the two tables.
            migrationBuilder.DropTable(
                name: "Bank");

            // Once both tables are dropped, EF Core deletes this migration's row from its history
            // table, so a later update applies Up again from an empty schema.
            migrationBuilder.DropTable(
                name: "BillStaticRowsPlace");
        }
    }
}
