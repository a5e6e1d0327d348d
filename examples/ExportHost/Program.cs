using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Midero.InvoiceDigitizer.Models.DB;

// Example host of the export plug-ins: it loads a plug-in assembly, creates its ExpPlugin
// classes, offers their configuration, stores a box and exports it, printing what they answer.
// Usage: ExportHost.exe [plug-in assembly, default Midero.InvoiceDigitizer.Custom.dll beside it]
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string path = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Midero.InvoiceDigitizer.Custom.dll"));
        var plugins = Assembly.LoadFrom(path).GetTypes()
            .Where(t => typeof(ExpPlugin).IsAssignableFrom(t) && !t.IsAbstract)
            .Select(t => (ExpPlugin)Activator.CreateInstance(t))
            .ToList();

        var main = new Form { Text = "InvoiceDigitizer", Width = 640, Height = 480 };
        main.Shown += (s, e) =>
        {
            var box = new Box { Id = 1 };
            BoxStore.Save(box);
            foreach (var plugin in plugins)
            {
                Console.WriteLine("plug-in: " + plugin.ExpInfo.Key + " - " + plugin.ExpInfo.Display);
                if (plugin.ExpInfo.Configurable)
                {
                    plugin.Configure(main);
                    Console.WriteLine("configured");
                }
                Console.WriteLine("Run: " + plugin.Run(box));
            }
            main.Close();
        };
        Application.Run(main);
    }
}
