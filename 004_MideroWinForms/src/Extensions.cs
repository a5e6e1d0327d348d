using System;
using System.Collections.Generic;

namespace Midero.WinForms
{
    public static class Extensions
    {
        /// <summary>
        /// The given message, then the messages of the exception and of its inner exceptions, one
        /// a line; null when there is nothing to say.
        /// </summary>
        public static string ErrorMessage(this Exception ex, string message = null)
        {
            var lines = new List<string>();
            if (!String.IsNullOrEmpty(message))
                lines.Add(message);
            for (var e = ex; e != null; e = e.InnerException)
                if (!String.IsNullOrEmpty(e.Message))
                    lines.Add(e.Message);
            return lines.Count == 0 ? null : String.Join(Environment.NewLine, lines);
        }
    }
}
