/*
 * Reads UI metrics once, in the static constructor, before any member is first used: the system
 * message-box font and the standard large and small icon sizes from the Windows system metrics.
 */
using System.Windows.Forms;

namespace Midero.WinForms
{
	public class Globals
	{
		static public System.Drawing.Font uiFont;
        static public System.Drawing.Size largeIcon;
        static public System.Drawing.Size smallIcon;
        static Globals()
		{
			uiFont = System.Drawing.SystemFonts.MessageBoxFont;
            largeIcon = new System.Drawing.Size(WinApi.GetSystemMetrics(SystemMetric.SM_CXICON), WinApi.GetSystemMetrics(SystemMetric.SM_CYICON));
            smallIcon = new System.Drawing.Size(WinApi.GetSystemMetrics(SystemMetric.SM_CXSMICON), WinApi.GetSystemMetrics(SystemMetric.SM_CYSMICON));
		}
    }
}
