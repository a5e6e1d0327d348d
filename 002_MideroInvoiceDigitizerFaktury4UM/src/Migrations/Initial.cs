using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Npgsql.EntityFrameworkCore.PostgreSQL.Metadata;

#nullable disable

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(F4UContext))]
    [Migration("20220530170151_Initial")]
    public partial class Initial : Migration
    {
        /// <summary>
        /// Empty constructor; Up and Down are supplied by the other part of this partial class,
        /// matched to F4UContext.
        /// </summary>
        public Initial()
        {
        }
    }
}
