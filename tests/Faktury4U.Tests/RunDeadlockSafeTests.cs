/*
 * Checks RunDeadlockSafe's retry loop against a real PostgreSQL database. CallTransaction and
 * CallNonTransaction each run a delegate on a context, and the tests make that delegate raise
 * server-side deadlocks, either plain or wrapped, a set number of times. A retried deadlock must
 * still end in the delegate's result, and any other error must come out as the very same exception
 * object. Five deadlocks in a row must end in ApplicationException. Rows are read back through a
 * second context, so only committed data counts.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using Midero.InvoiceDigitizer.Faktury4U.Models;
using Npgsql;
using Xunit;

public class RunDeadlockSafeTests : IClassFixture<RunDeadlockSafeTests.Database>
{
    /// <summary>
    /// xUnit builds this once for the class before its tests run. What the constructor gets back is
    /// disposed at once, so only its effect on the "f4u_deadlocks" database remains.
    /// </summary>
    public class Database
    {
        public Database() => Db.Migrated("f4u_deadlocks").Dispose();
    }

    static F4UContext Context() => Db.Context("f4u_deadlocks");

    /// <summary>
    /// A context whose connection is already open. Under Mono, EF Core 3.1 fails to open and close
    /// a connection asynchronously itself (Mono's DbConnection has its own ValueTask).
    /// </summary>
    static F4UContext OpenContext()
    {
        var ctx = Context();
        ctx.Database.OpenConnection();
        return ctx;
    }

    /// <summary>The server reports a deadlock (SQLSTATE 40P01) to this connection.</summary>
    static async Task<PostgresException> Deadlock(F4UContext ctx)
    {
        try
        {
            // The DO block raises an error with SQLSTATE 40P01, so Npgsql throws a
            // PostgresException carrying that code without any real lock conflict.
            await ctx.Database.ExecuteSqlRawAsync("DO $$ BEGIN RAISE EXCEPTION 'deadlock' USING ERRCODE = '40P01'; END $$");
        }
        catch (PostgresException pex)
        {
            return pex;
        }
        // Reached only if the statement returned without error, meaning the server did not raise.
        throw new InvalidOperationException("no deadlock");
    }

    static BiuroRachunkowe Biuro(string akronim) => new BiuroRachunkowe { Id = Guid.NewGuid(), Akronim = akronim };

    [Fact]
    public async Task TransactionCommitsAndRetriesDeadlock()
    {
        // Counts delegate runs. Run 1 throws a bare deadlock, run 2 a wrapped one, and run 3 saves
        // a row and returns 3, so a result of 3 proves two retries.
        int calls = 0;
        using (var ctx = Context())
        {
            var result = await RunDeadlockSafe.CallTransaction(async c =>
            {
                switch (++calls)
                {
                    case 1: throw await Deadlock(c);
                    // A deadlock met by SaveChanges comes wrapped.
                    case 2: throw new DbUpdateException("zapis", await Deadlock(c));
                }
                c.Biura.Add(Biuro("COMMIT"));
                await c.SaveChangesAsync();
                return calls;
            }, ctx, NullLogger.Instance);
            Assert.Equal(3, result);
        }

        // A fresh context sees the row only if the third run's transaction committed, and Single
        // requires exactly one such row.
        using (var ctx = Context())
            Assert.Single(ctx.Biura.Where(b => b.Akronim == "COMMIT"));
    }

    [Fact]
    public async Task TransactionRollsBackAndPassesOtherErrorsThrough()
    {
        var error = new InvalidOperationException("błąd");
        using (var ctx = Context())
        {
            // The row is saved inside the transaction before the error, so its absence afterwards
            // shows the transaction was rolled back.
            var thrown = await Assert.ThrowsAsync<InvalidOperationException>(() => RunDeadlockSafe.CallTransaction<int>(async c =>
            {
                c.Biura.Add(Biuro("ROLLBACK"));
                await c.SaveChangesAsync();
                throw error;
            }, ctx, NullLogger.Instance));
            // Assert.Same requires the very instance thrown, not a wrapper or a copy.
            Assert.Same(error, thrown);
        }

        using (var ctx = Context())
            Assert.Empty(ctx.Biura.Where(b => b.Akronim == "ROLLBACK"));
    }

    [Fact]
    public async Task FiveDeadlocksInARowFail()
    {
        int calls = 0;
        using (var ctx = OpenContext())
        {
            // Every run deadlocks, so the call count exposes the retry limit: both CallTransaction
            // and CallNonTransaction stop after five runs and throw ApplicationException.
            await Assert.ThrowsAsync<ApplicationException>(() => RunDeadlockSafe.CallTransaction<int>(async c =>
            {
                calls++;
                throw await Deadlock(c);
            }, ctx, NullLogger.Instance));
            Assert.Equal(5, calls);

            // Reset so the non-transaction count starts from zero on the same open context.
            calls = 0;
            await Assert.ThrowsAsync<ApplicationException>(() => RunDeadlockSafe.CallNonTransaction<int>(async c =>
            {
                calls++;
                throw await Deadlock(c);
            }, ctx, NullLogger.Instance));
            Assert.Equal(5, calls);
        }
    }

    [Fact]
    public async Task NonTransactionRetriesWrappedDeadlocks()
    {
        int calls = 0;
        using (var ctx = OpenContext())
        {
            // Run 1 wraps the deadlock in DbUpdateException and run 2 in AggregateException. Both
            // are retried, so run 3 returns "gotowe".
            var result = await RunDeadlockSafe.CallNonTransaction(async c =>
            {
                var pex = await Deadlock(c);
                switch (++calls)
                {
                    case 1: throw new DbUpdateException("zapis", pex);
                    case 2: throw new AggregateException(pex);
                    default: return "gotowe";
                }
            }, ctx, NullLogger.Instance);

            Assert.Equal("gotowe", result);
            Assert.Equal(3, calls);

            // The same two wrappers around a non-deadlock error are not retried, and
            // CallNonTransaction rethrows the exact wrapper instance.
            var other = new AggregateException(new InvalidOperationException());
            Assert.Same(other, await Assert.ThrowsAsync<AggregateException>(() => RunDeadlockSafe.CallNonTransaction<int>(c => throw other, ctx, NullLogger.Instance)));
            var update = new DbUpdateException("zapis", new InvalidOperationException());
            Assert.Same(update, await Assert.ThrowsAsync<DbUpdateException>(() => RunDeadlockSafe.CallNonTransaction<int>(c => throw update, ctx, NullLogger.Instance)));
        }
    }
}
