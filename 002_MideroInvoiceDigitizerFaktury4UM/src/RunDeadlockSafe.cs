/*
 * Runs a caller-supplied async database operation against an F4UContext and retries it when the
 * database reports a deadlock or Npgsql flags a transient failure. Both entry points make up to
 * five attempts on the same context and wait a random 100–299 ms between them. They log each
 * deadlock with the calling member's name, and throw ApplicationException when the last attempt
 * still ends in a deadlock. CallTransaction wraps each attempt in its own transaction that is
 * committed only on success. CallNonTransaction uses no transaction, and also recognises SQL
 * Server deadlocks and deadlocks wrapped in AggregateException or DbUpdateException.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;
using Npgsql;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Data.SqlClient;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// Klasa do wykonywania poleceń ze wbudowaną obługą zakleszczeń bazy danych.
    /// </summary>
    public class RunDeadlockSafe
    {
        #region Privates
        /// <summary>
        /// SQL Server error number for a transaction chosen as deadlock victim; only
        /// CallNonTransaction compares SqlException.Number against it.
        /// </summary>
        private const int TRANSACTION_DEADLOCK_ERROR = 1205;
        /// <summary>
        /// Counts attempts, not extra retries: the post-decrement loop test passes with retryCount
        /// 5, 4, 3, 2 and 1, so the body runs five times.
        /// </summary>
        private const int MAX_RETRY_COUNT = 5;
        /// <summary>
        /// Bounds of the random pause between attempts; Random.Next excludes the upper bound, so
        /// waits range from 100 to 299 ms.
        /// </summary>
        private const int MIN_WAIT = 100;
        private const int MAX_WAIT = 300;
        #endregion Privates

        #region FlowControl (Execution)

        /// <summary>
        /// Wykonanie przekazanej akcji na przekazanej zmiennej DataContext z obsługa transakcji, wyjątków i ewentualnych wielokrokwych prób zakończenia żądania.
        /// </summary>
        /// <typeparam name="T">Typ wyniku zapytania</typeparam>
        /// <param name="action">Akcja do wykonania</param>
        /// <param name="ctx">Kontekst danych, na którym zrealizowane zostanie żądanie</param>
        /// <returns>Wynik działania przekazanej akcji</returns>
        public static async Task<T> CallTransaction<T>(Func<F4UContext, Task<T>> action, F4UContext ctx, ILogger logger, [CallerMemberName] string caller = null)
        {
            // Because the loop test decrements, retryCount is 4 inside the first attempt and 0
            // inside the fifth; the transient-error filters use this to stop retrying on the last
            // pass.
            int retryCount = MAX_RETRY_COUNT;
            // The random delay spreads out retries of operations that deadlocked against each
            // other, so they are less likely to collide again at once.
            Random rnd = new Random();
            while (retryCount-- > 0)
            {
                // Each attempt gets a fresh transaction; leaving the using block by continue or by
                // an exception disposes it uncommitted before the next attempt starts.
                using (IDbContextTransaction transaction = ctx.Database.BeginTransaction())
                {
                    try
                    {
                        // The action may run up to five times on the same context, so it must
                        // tolerate being repeated.
                        T result = await action(ctx);

                        // The result is returned only after Commit succeeds; an exception thrown
                        // by Commit is handled by the catch clauses below like one from the
                        // action.
                        transaction.Commit();
                        return result;
                    }
                    catch (PostgresException pex)
                    {
                        // 40P01 is the PostgreSQL deadlock_detected SQLSTATE. Any other
                        // PostgresException is rethrown here, and the NpgsqlException clause below
                        // never sees it, so non-deadlock server errors are not retried.
                        if (pex.SqlState == "40P01")
                        {
                            logger.LogWarning(pex, $"Działanie zlecone przez {caller} napotkało zakleszczenie bazy danych i będzie powtórnie wykonywane.");
                            await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                            continue;
                        }
                        throw;
                    }
                    catch (DbUpdateException dbue) when (dbue.InnerException is PostgresException ipex && ipex.SqlState == "40P01")
                    {
                        // EF Core wraps save failures in DbUpdateException; the filter unwraps it
                        // so a PostgreSQL deadlock raised during saving is retried, while other
                        // DbUpdateExceptions reach the bare catch and propagate.
                        logger.LogWarning(dbue.InnerException, $"Działanie zlecone przez {caller} napotkało zakleszczenie bazy danych i będzie powtórnie wykonywane.");
                        await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                        continue;
                    }
                    catch (NpgsqlException ex) when (ex.IsTransient && retryCount > 0)
                    {
                        // Transient Npgsql errors are retried without a log entry. On the fifth
                        // attempt retryCount is 0, so the filter fails and the original exception
                        // propagates instead of ApplicationException.
                        await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                        continue;
                    }
                    catch
                    {
                        throw;
                    }
                }
            }
            // Reached only when the fifth attempt ended in a deadlock, since deadlock branches
            // continue regardless of retryCount.
            throw new ApplicationException($"Nie można zrealizować żądania {caller} ze względu na występujące zakleszczenia bazy danych pomimo {MAX_RETRY_COUNT} powtórzeń.");
        }

        /// <summary>
        /// Wykonanie przekazanej akcji na przekazanej zmiennej DataContext z obsługa wyjątków i ewentualnych wielokrokwych prób zakończenia żądania.
        /// </summary>
        /// <typeparam name="T">Typ wyniku zapytania</typeparam>
        /// <param name="action">Akcja do wykonania</param>
        /// <param name="ctx">Kontekst danych, na którym zrealizowane zostanie żądanie</param>
        /// <returns>Wynik działania przekazanej akcji</returns>
        public static async Task<T> CallNonTransaction<T>(Func<F4UContext, Task<T>> action, F4UContext ctx, ILogger logger, [CallerMemberName] string caller = null)
        {
            int retryCount = MAX_RETRY_COUNT;
            Random rnd = new Random();
            while (retryCount-- > 0)
            {
                try
                {
                    // With no transaction, work that a failed attempt already completed is not
                    // rolled back here; a retry reruns the whole action.
                    T result = await action(ctx);

                    return result;
                }
                catch (AggregateException ae)
                {
                    // Inner exceptions are inspected in order; the first that matches a deadlock
                    // or transient rule causes one delay and a retry, and break stops the scan.
                    // Deadlock branches ignore retryCount, so a deadlock on the last attempt ends
                    // in ApplicationException.
                    bool needToRetry = false;
                    foreach (Exception e in ae.InnerExceptions)
                    {
                        if (e is SqlException && ((SqlException)e).Number == TRANSACTION_DEADLOCK_ERROR)
                        {
                            logger.LogWarning(e, $"Działanie zlecone przez {caller} napotkało zakleszczenie bazy danych i będzie powtórnie wykonywane.");
                            await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                            needToRetry = true;
                            break;
                        }
                        else if (e is PostgresException && ((PostgresException)e).SqlState == "40P01")
                        {
                            logger.LogWarning(e, $"Działanie zlecone przez {caller} napotkało zakleszczenie bazy danych i będzie powtórnie wykonywane.");
                            await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                            needToRetry = true;
                            break;
                        }
                        else if (e is DbUpdateException && e.InnerException is SqlException && ((SqlException)e.InnerException).Number == TRANSACTION_DEADLOCK_ERROR)
                        {
                            logger.LogWarning(e.InnerException, $"Działanie zlecone przez {caller} napotkało zakleszczenie bazy danych i będzie powtórnie wykonywane.");
                            await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                            needToRetry = true;
                            break;
                        }
                        else if (e is DbUpdateException && e.InnerException is PostgresException && ((PostgresException)e.InnerException).SqlState == "40P01")
                        {
                            logger.LogWarning(e.InnerException, $"Działanie zlecone przez {caller} napotkało zakleszczenie bazy danych i będzie powtórnie wykonywane.");
                            await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                            needToRetry = true;
                            break;
                        }
                        else if (e is NpgsqlException && ((NpgsqlException)e).IsTransient && retryCount > 0)
                        {
                            await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                            needToRetry = true;
                            break;
                        }
                    }
                    // When no inner exception matched, the AggregateException is rethrown.
                    if (needToRetry)
                        continue;
                    else
                        throw ae;
                }
                catch (DbUpdateException dbue)
                {
                    // Both PostgreSQL (40P01) and SQL Server (1205) deadlocks arriving as the
                    // inner exception of a DbUpdateException are retried.
                    if (dbue.InnerException is PostgresException && (dbue.InnerException as PostgresException).SqlState == "40P01")
                    {
                        logger.LogWarning(dbue.InnerException, $"Działanie zlecone przez {caller} napotkało zakleszczenie bazy danych i będzie powtórnie wykonywane.");
                        await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                        continue;
                    }

                    if (dbue.InnerException is SqlException && ((SqlException)dbue.InnerException).Number == TRANSACTION_DEADLOCK_ERROR)
                    {
                        logger.LogWarning(dbue.InnerException, $"Działanie zlecone przez {caller} napotkało zakleszczenie bazy danych i będzie powtórnie wykonywane.");
                        await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                        continue;
                    }

                    // Any other DbUpdateException is rethrown with its original stack trace
                    // preserved.
                    ExceptionDispatchInfo.Capture(dbue).Throw();
                }
                catch (SqlException sqlex) when (sqlex.Number == TRANSACTION_DEADLOCK_ERROR)
                {
                    // The filter lets only deadlock SqlExceptions in; other SqlExceptions fall to
                    // the bare catch and propagate.
                    logger.LogWarning(sqlex, $"Działanie zlecone przez {caller} napotkało zakleszczenie bazy danych i będzie powtórnie wykonywane.");
                    await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                    continue;
                }
                catch (PostgresException pex)
                {
                    // Same rule as in CallTransaction: only 40P01 is retried, and other
                    // PostgresExceptions propagate without reaching the transient clause.
                    if (pex.SqlState == "40P01")
                    {
                        logger.LogWarning(pex, $"Działanie zlecone przez {caller} napotkało zakleszczenie bazy danych i będzie powtórnie wykonywane.");
                        await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                        continue;
                    }
                    throw;
                }
                catch (NpgsqlException ex) when (ex.IsTransient && retryCount > 0)
                {
                    // Transient failures are retried silently while attempts remain; on the fifth
                    // attempt the original exception propagates.
                    await Task.Delay(rnd.Next(MIN_WAIT, MAX_WAIT));
                    continue;
                }
                catch
                {
                    throw;
                }
            }
            // Reached only when the fifth attempt ended in a recognised deadlock.
            throw new ApplicationException($"Nie można zrealizować żądania {caller} ze względu na występujące zakleszczenia bazy danych pomimo {MAX_RETRY_COUNT} powtórzeń.");
        }
        #endregion FlowControl (Execution)
    }
}
