/*
 * Adds the keys of the Dokumenty table to a migration's table builder: the primary key on Id, a
 * foreign key from CreatorId to Users, and a three-column foreign key to Kontrahenci. The Key
 * helpers build the column-selector lambdas at runtime from property names of TColumns, since the
 * column type is only known as a generic parameter.
 */
using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations {
    public partial class Initial : Migration {
        private sealed partial class Constraints {
            internal void ConfigureDokumenty<TColumns>(CreateTableBuilder<TColumns> table) {
                table.PrimaryKey("PK_Dokumenty", Key<TColumns>("Id"));
                // Principal schema is null; updates take no action and deletes of a referenced
                // user are restricted.
                table.ForeignKey("FK_Dokumenty_Users_CreatorId", Key<TColumns>("CreatorId"), "Users", "Id", null, ReferentialAction.NoAction, ReferentialAction.Restrict);
                // Columns pair with principal columns by position: KontrahentAkronim to Akronim,
                // KontrahentNIP to NIP, FirmaNIP to FirmaNIP.
                table.ForeignKey("FK_Dokumenty_Kontrahenci_KontrahentAkronim_KontrahentNIP_Firma~", Key<TColumns>("KontrahentAkronim", "KontrahentNIP", "FirmaNIP"), "Kontrahenci", new[] { "Akronim", "NIP", "FirmaNIP" }, null, ReferentialAction.NoAction, ReferentialAction.Restrict);
            }

            private static Expression<Func<TColumns, object>> Key<TColumns>(string column) {
                var x = Expression.Parameter(typeof(TColumns), "x");
                // Produces x => x.Id for "Id"; Expression.Property throws if TColumns lacks that
                // property.
                return Expression.Lambda<Func<TColumns, object>>(Expression.Property(x, column), x);
            }

            private static Expression<Func<TColumns, object>> Key<TColumns>(string first, string second, string third) {
                var x = Expression.Parameter(typeof(TColumns), "x");
                var arguments = new Expression[] { Expression.Property(x, first), Expression.Property(x, second), Expression.Property(x, third) };
                var argumentTypes = Array.ConvertAll(arguments, argument => argument.Type);
                // Uses the three property types, so GetConstructor finds the exact Tuple
                // constructor, giving x => new Tuple(x.KontrahentAkronim, x.KontrahentNIP,
                // x.FirmaNIP).
                var keyType = typeof(Tuple<,,>).MakeGenericType(argumentTypes);
                return Expression.Lambda<Func<TColumns, object>>(Expression.New(keyType.GetConstructor(argumentTypes), arguments), x);
            }
        }
    }
}
