using System;
using Midero.InvoiceDigitizer.Faktury4U.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    [DbContext(typeof(F4UContext))]
    [Migration("20220530170151_Initial")]
    partial class Initial
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("Relational:MaxIdentifierLength", 63);

            NpgsqlModelBuilderExtensions.UseIdentityByDefaultColumns(modelBuilder);

            modelBuilder.Entity("Midero.InvoiceDigitizer.Data.Bank", b =>
                {
                    b.Property<int>("BankId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("bank_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("BankId"));

                    b.Property<decimal?>("AmountToRecognize")
                        .HasPrecision(10, 2)
                        .HasColumnType("numeric(10,2)")
                        .HasColumnName("amount_to_recognize");

                    b.Property<string>("ApplicationLogin")
                        .HasColumnType("text")
                        .HasColumnName("application_login");

                    b.Property<bool?>("BillAutoExport")
                        .HasColumnType("boolean")
                        .HasColumnName("bill_auto_export");

                    b.Property<string>("BillExportCompanyCode")
                        .HasColumnType("text")
                        .HasColumnName("bill_export_company_code");

                    b.Property<string>("BillExportCompanyCodeSpecsymbol")
                        .HasColumnType("text")
                        .HasColumnName("bill_export_company_code_specsymbol");

                    b.Property<string>("BillExportCompanyName")
                        .HasColumnType("text")
                        .HasColumnName("bill_export_company_name");

                    b.Property<string>("BillExportCompanyPlace")
                        .HasColumnType("text")
                        .HasColumnName("bill_export_company_place");

                    b.Property<string>("BillExportCompanyPostcode")
                        .HasColumnType("text")
                        .HasColumnName("bill_export_company_postcode");

                    b.Property<string>("BillExportCompanyStreet")
                        .HasColumnType("text")
                        .HasColumnName("bill_export_company_street");

                    b.Property<string>("BillExportCompanyTaxCode")
                        .HasColumnType("text")
                        .HasColumnName("bill_export_company_tax_code");

                    b.Property<bool?>("BillExportEmailAutoSend")
                        .HasColumnType("boolean")
                        .HasColumnName("bill_export_email_auto_send");

                    b.Property<bool?>("BillExportEmailSendCopyToSelf")
                        .HasColumnType("boolean")
                        .HasColumnName("bill_export_email_send_copy_to_self");

                    b.Property<bool?>("BillExportEmailSkipWithoutAttachment")
                        .HasColumnType("boolean")
                        .HasColumnName("bill_export_email_skip_without_attachment");

                    b.Property<bool?>("BillExportEmailSkipWithoutEmail")
                        .HasColumnType("boolean")
                        .HasColumnName("bill_export_email_skip_without_email");

                    b.Property<string>("BillExportEmailUser")
                        .HasColumnType("text")
                        .HasColumnName("bill_export_email_user");

                    b.Property<string>("BillExportEmailUserCC")
                        .HasColumnType("text")
                        .HasColumnName("bill_export_email_user_cc");

                    b.Property<bool?>("BillExportIgnoreBillState")
                        .HasColumnType("boolean")
                        .HasColumnName("bill_export_ignore_bill_state");

                    b.Property<bool?>("BillExportIgnoreExportedBills")
                        .HasColumnType("boolean")
                        .HasColumnName("bill_export_ignore_exported_bills");

                    b.Property<bool?>("BillExportIgnoreSkipExportBills")
                        .HasColumnType("boolean")
                        .HasColumnName("bill_export_ignore_skip_export_bills");

                    b.Property<bool?>("BillExportUseAccountBankFirstAccountBank")
                        .HasColumnType("boolean")
                        .HasColumnName("bill_export_use_account_bank_first_account_bank");

                    b.Property<bool?>("BillExportUseAccountBankLatestVersion")
                        .HasColumnType("boolean")
                        .HasColumnName("bill_export_use_account_bank_latest_version");

                    b.Property<bool?>("BillExportUseSupplierBankAccount")
                        .HasColumnType("boolean")
                        .HasColumnName("bill_export_use_supplier_bank_account");

                    b.Property<string>("CompanyCode")
                        .HasColumnType("text")
                        .HasColumnName("company_code");

                    b.Property<bool?>("DeletedExcess")
                        .HasColumnType("boolean")
                        .HasColumnName("deleted_excess");

                    b.Property<string>("DeletedExcessEmail")
                        .HasColumnType("text")
                        .HasColumnName("deleted_excess_email");

                    b.Property<bool?>("DeleteOriginalBill")
                        .HasColumnType("boolean")
                        .HasColumnName("delete_original_bill");

                    b.Property<bool?>("DeleteUnreadedTransactions")
                        .HasColumnType("boolean")
                        .HasColumnName("delete_unreaded_transactions");

                    b.Property<int?>("DelRecognizeAfterDays")
                        .HasColumnType("integer")
                        .HasColumnName("del_recognize_after_days");

                    b.Property<string>("DocAddType")
                        .HasColumnType("text")
                        .HasColumnName("doc_add_type");

                    b.Property<int?>("DocApiLimitDaily")
                        .HasColumnType("integer")
                        .HasColumnName("doc_api_limit_daily");

                    b.Property<string>("DriverPwd")
                        .HasColumnType("text")
                        .HasColumnName("driver_pwd");

                    b.Property<int?>("FileSizeLimit")
                        .HasColumnType("integer")
                        .HasColumnName("file_size_limit");

                    b.Property<string>("FilterEmailCc")
                        .HasColumnType("text")
                        .HasColumnName("filter_email_cc");

                    b.Property<string>("FilterEmailRecipient")
                        .HasColumnType("text")
                        .HasColumnName("filter_email_recipient");

                    b.Property<string>("FilterSubjectExpr")
                        .HasColumnType("text")
                        .HasColumnName("filter_subject_expr");

                    b.Property<string>("F4UCertificate")
                        .HasColumnType("text")
                        .HasColumnName("faktury4u_certificate");

                    b.Property<int?>("InTransactionId")
                        .HasColumnType("integer")
                        .HasColumnName("in_transaction_id");

                    b.Property<bool?>("IncludeBillImage")
                        .HasColumnType("boolean")
                        .HasColumnName("include_bill_image");

                    b.Property<bool?>("IncludeLogo")
                        .HasColumnType("boolean")
                        .HasColumnName("include_logo");

                    b.Property<string>("IsDocSaveBox")
                        .HasColumnType("text")
                        .HasColumnName("is_doc_save_box");

                    b.Property<string>("KeywordsForBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_for_bills");

                    b.Property<string>("KeywordsForClassificationInToBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_for_class_in_to_bills");

                    b.Property<string>("KeywordsForClassificationOutToBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_for_class_out_to_bills");

                    b.Property<string>("KeywordsForClassificationToBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_for_class_to_bills");

                    b.Property<string>("KeywordsForInToBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_for_in_to_bills");

                    b.Property<string>("KeywordsForInvDocToBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_for_in_doc_to_bills");

                    b.Property<string>("KeywordsForOutToBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_for_out_to_bills");

                    b.Property<string>("KeywordsForOutInvDocToBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_for_out_doc_to_bills");

                    b.Property<string>("KeywordsIgnoredForBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_ignored_for_bills");

                    b.Property<string>("KeywordsIgnoredForInToBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_ignored_for_in_to_bills");

                    b.Property<string>("KeywordsIgnoredForOutToBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_ignored_for_out_to_bills");

                    b.Property<string>("KeywordsIgnoredForToBills")
                        .HasColumnType("text")
                        .HasColumnName("keywords_ignored_for_to_bills");

                    b.Property<bool?>("MarkAsReadedEmail")
                        .HasColumnType("boolean")
                        .HasColumnName("mark_as_readed_email");

                    b.Property<bool?>("OnlyNonObchodniToOffer")
                        .HasColumnType("boolean")
                        .HasColumnName("only_non_obchodni_to_offer");

                    b.Property<bool?>("OnlyNotExportedBillToExport")
                        .HasColumnType("boolean")
                        .HasColumnName("only_not_exported_bill_to_export");

                    b.Property<bool?>("OnlyNotExportedToBills")
                        .HasColumnType("boolean")
                        .HasColumnName("only_not_exported_to_bills");

                    b.Property<bool?>("OnlyRecognizedToOffer")
                        .HasColumnType("boolean")
                        .HasColumnName("only_recognized_to_offer");

                    b.Property<string>("P12Certificate")
                        .HasColumnType("text")
                        .HasColumnName("p12_certificate");

                    b.Property<string>("Pdf417Fileformat")
                        .HasColumnType("text")
                        .HasColumnName("pdf_417_fileformat");

                    b.Property<string>("Pdf417Time")
                        .HasColumnType("text")
                        .HasColumnName("pdf_417_time");

                    b.Property<string>("PdfType")
                        .HasColumnType("text")
                        .HasColumnName("pdf_type");

                    b.Property<string>("PostHcode")
                        .HasColumnType("text")
                        .HasColumnName("post_hcode");

                    b.Property<int?>("ProcessingTimeDaily")
                        .HasColumnType("integer")
                        .HasColumnName("processing_time_daily");

                    b.Property<string>("Pwd")
                        .HasColumnType("text")
                        .HasColumnName("pwd");

                    b.Property<string>("Pwd2")
                        .HasColumnType("text")
                        .HasColumnName("pwd_2");

                    b.Property<bool?>("RecognizeCentralParser")
                        .HasColumnType("boolean")
                        .HasColumnName("recognize_central_parser");

                    b.Property<bool?>("RemoveFileExpr")
                        .HasColumnType("boolean")
                        .HasColumnName("remove_file_expr");

                    b.Property<int?>("RemoveFileExprAfter")
                        .HasColumnType("integer")
                        .HasColumnName("remove_file_expr_after");

                    b.Property<string>("RemoveFileExprVal")
                        .HasColumnType("text")
                        .HasColumnName("remove_file_expr_val");

                    b.Property<int?>("RemoveProcessedAfter")
                        .HasColumnType("integer")
                        .HasColumnName("remove_processed_after");

                    b.Property<bool?>("RemoveProcessedDocs")
                        .HasColumnType("boolean")
                        .HasColumnName("remove_processed_docs");

                    b.Property<int?>("RemoveProcessedDocsAfterDays")
                        .HasColumnType("integer")
                        .HasColumnName("remove_processed_docs_after_days");

                    b.Property<int?>("RemoveProcessedDocsAfterScri")
                        .HasColumnType("integer")
                        .HasColumnName("remove_processed_docs_after_scri");

                    b.Property<bool?>("RemoveProcessedDocsAfterState")
                        .HasColumnType("boolean")
                        .HasColumnName("remove_processed_docs_after_state");

                    b.Property<bool?>("RemoveProcessedDocsWithoutCentralRecognitionState")
                        .HasColumnType("boolean")
                        .HasColumnName("rmprcddocswocentrecstate");

                    b.Property<bool?>("RemoveProcessedScri")
                        .HasColumnType("boolean")
                        .HasColumnName("remove_processed_scri");

                    b.Property<string>("SignQualified")
                        .HasColumnType("text")
                        .HasColumnName("sign_qualified");

                    b.Property<int?>("TimeOut")
                        .HasColumnType("integer")
                        .HasColumnName("time_out");

                    b.Property<string>("UriApi")
                        .HasColumnType("text")
                        .HasColumnName("uri_api");

                    b.Property<string>("UriConfirm")
                        .HasColumnType("text")
                        .HasColumnName("uri_confirm");

                    b.Property<string>("Version")
                        .HasColumnType("text")
                        .HasColumnName("version");

                    b.Property<string>("WatchedFolder")
                        .HasColumnType("text")
                        .HasColumnName("watched_folder");

                    b.HasKey("BankId");

                    b.ToTable("Bank");
                });

            modelBuilder.Entity("Midero.InvoiceDigitizer.Faktury4U.Models.BillStaticRowsPlace", b =>
                {
                    b.Property<int>("BillStaticRowsPlaceId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("integer")
                        .HasColumnName("bill_static_rows_place_id");

                    NpgsqlPropertyBuilderExtensions.UseIdentityByDefaultColumn(b.Property<int>("BillStaticRowsPlaceId"));

                    b.Property<string>("BillStaticRowsDescBtm")
                        .HasColumnType("text")
                        .HasColumnName("bill_static_rows_desc_btm");

                    b.Property<string>("BillStaticRowsDescTop")
                        .HasColumnType("text")
                        .HasColumnName("bill_static_rows_desc_top");

                    b.Property<int?>("BillTypeId")
                        .HasColumnType("integer")
                        .HasColumnName("bill_type_id");

                    b.Property<string>("CompanyCode")
                        .HasColumnType("text")
                        .HasColumnName("company_code");

                    b.Property<bool?>("IsStaticRowsDescBtm")
                        .HasColumnType("boolean")
                        .HasColumnName("is_static_rows_desc_btm");

                    b.Property<bool?>("IsStaticRowsDescTop")
                        .HasColumnType("boolean")
                        .HasColumnName("is_static_rows_desc_top");

                    b.Property<bool?>("IseDeclarationTop")
                        .HasColumnType("boolean")
                        .HasColumnName("is_e_declaration_top");

                    b.Property<decimal?>("Number")
                        .HasPrecision(1, 0)
                        .HasColumnType("decimal(1,0)")
                        .HasColumnName("number");

                    b.HasKey("BillStaticRowsPlaceId");

                    b.ToTable("BillStaticRowsPlace");
                });
#pragma warning restore 612, 618
        }
    }
}
