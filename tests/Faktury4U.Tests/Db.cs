using System;
using Microsoft.EntityFrameworkCore;
using Midero.InvoiceDigitizer.Faktury4U.Models;
using Npgsql;

/// <summary>Databases on the local PostgreSQL server that build.sh starts (F4U_CONNECTION).</summary>
static class Db
{
    public static string Server => Environment.GetEnvironmentVariable("F4U_CONNECTION") ?? "Host=127.0.0.1;Port=54329;Username=postgres;Database=f4u";

    public static F4UContext Context(string database)
    {
        var connection = new NpgsqlConnectionStringBuilder(Server) { Database = database }.ConnectionString;
        return new F4UContext(new DbContextOptionsBuilder<F4UContext>().UseNpgsql(connection).Options);
    }

    /// <summary>A new empty database of that name, migrated to the latest schema.</summary>
    public static F4UContext Migrated(string database)
    {
        var ctx = Context(database);
        ctx.Database.EnsureDeleted();
        ctx.Database.Migrate();
        // Npgsql learns the database's types (citext, made by the migration) when it first connects.
        var connection = (NpgsqlConnection)ctx.Database.GetDbConnection();
        connection.Open();
        connection.ReloadTypes();
        connection.Close();
        return ctx;
    }
}
