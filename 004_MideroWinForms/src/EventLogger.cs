/*
 * Writes entries to the Windows event log named by LogSource.EventLog on the local machine, under
 * a source name given by each caller; exception text becomes an Error entry and other messages
 * default to Information.
 */
using System;
using System.Diagnostics;

namespace Midero.WinForms
{
    public static class LogSource
    {
        public static string EventLog = "InvoiceDigitizer";
        public static string Engine = "Engine";
        public static string RecOmniPage = "RecOmniPage";
    }

    public class EventLogger : EventLog
    {
        public EventLogger(string source)
            : base(LogSource.EventLog, ".", source)
        {
        }

        public void WriteLog(Exception ex)
        {
            string msg = ex.ErrorMessage();
            // Nothing is logged when the exception yields empty text.
            if (!String.IsNullOrEmpty(msg))
                WriteLog(msg, EventLogEntryType.Error);
        }

        public void WriteLog(string message, EventLogEntryType type = EventLogEntryType.Information)
        {
            try
            {
            // Any exception from writing is discarded so that logging cannot break the caller.
            WriteEntry(message, type);
            }
            catch { }
        }
    }
}
