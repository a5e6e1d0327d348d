/*
 * Two WinForms forms are defined here. WFFrame is a base window for docking layouts: it sets the
 * dock-panel proportions, restores a saved window placement, and builds layout-file paths in the
 * per-user config folder. WFMessageBox stands in for MessageBox.Show. Every static Show overload
 * ends in the owner-and-caption overload, which uses the system box when options are given and
 * otherwise builds this form. The form fills from the right up to three buttons, sets default and
 * cancel buttons, grows to fit the text and shows the matching system icon.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

namespace Midero.WinForms
{
	using static Extensions;


	#region WFFrame

	public class WFFrame : WFForm
	{
		public WFFrame()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Every floating window is reset to 300x300 at the origin, and all four dock edges get the
		/// same portion value.
		/// </summary>
		protected void InitLayout(DockPanel dockPanel, double dockPortion = 0.25)
		{
			// float
			foreach (FloatWindow window in dockPanel.FloatWindows)
				window.Bounds = new Rectangle(0, 0, 300, 300);

			// dock
			dockPanel.DockLeftPortion = dockPortion;
			dockPanel.DockRightPortion = dockPortion;
			dockPanel.DockTopPortion = dockPortion;
			dockPanel.DockBottomPortion = dockPortion;
		}

		/// <summary>
		/// The minimized state is changed to default so the window never reopens minimized. Any
		/// parse or Win32 failure is swallowed, which leaves the form at its designer start
		/// position. Reading Handle creates the window handle if it does not exist yet.
		/// </summary>
		protected void SetPlacement(string wps)
		{
			try
			{
				var wp = WindowPlacement.Parse(wps);

				if (wp.ShowCmd == ShowWindowCommands.ShowMinimized)
					wp.ShowCmd = ShowWindowCommands.ShowDefault;

				wp.SetWindowPlacement(this.Handle);
			}
			catch { }
		}

		/// <summary>
		/// This returns the folder of the per-user local config file joined with fname, creating
		/// the folder on first use, so "layout.xml" becomes that folder plus "\layout.xml".
		/// </summary>
		public static string GetLayoutPath(string fname)
		{
			// ApplicationData converts version to Local Path, where we don't want this to be
			string folder = Path.GetDirectoryName(GetExeConfigPath(ConfigurationUserLevel.PerUserRoamingAndLocal));
			if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
			return Path.Combine(folder, fname);
		}

		// https://stackoverflow.com/a/23432315
		// good enough for non-system paths
		public static string GetExeConfigPath(ConfigurationUserLevel userLevel)
		{
			// When the config file cannot be opened, the ConfigurationException still carries the
			// intended file name, so the path is recovered from it.
			try
			{
				var cfg = ConfigurationManager.OpenExeConfiguration(userLevel);
				return cfg.FilePath;
			}
			catch (ConfigurationException ex)
			{
				return ex.Filename;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();

			ClientSize = new Size(784, 561);
			Name = "WFFrame";
			StartPosition = FormStartPosition.WindowsDefaultBounds;

			ResumeLayout(false);
		}

		private IContainer components;
	}
	#endregion



	#region WFMessageBox
	public class WFMessageBox : WFForm
	{
		// https://stackoverflow.com/a/15396752
		[System.Runtime.InteropServices.DllImport("user32.dll")]
		static extern bool MessageBeep(MessageBoxIcon icon);


		// to mimic MessageBoxEx.Box()
		public static string AppTitle = "InvoiceDigitizer";

		/// <summary>
		/// The text comes from the ErrorMessage extension, which combines the exception with the
		/// optional message. The box shows the Error icon and a single OK button.
		/// </summary>
		public static DialogResult Error(Exception ex, string message = null)
		{
			return Show(ex.ErrorMessage(message), MessageBoxIcon.Error);
		}

		public static DialogResult Question(string text, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
		{
			return Show(text, MessageBoxIcon.Question, buttons, defaultButton);
		}

		public static DialogResult Show(string text, MessageBoxIcon icon = MessageBoxIcon.Warning, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, MessageBoxOptions options = 0)
		{
			return Show(null, text, AppTitle, icon, buttons, defaultButton, options);
		}

		public static DialogResult Show(string text, string caption, MessageBoxIcon icon = MessageBoxIcon.Warning, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, MessageBoxOptions options = 0)
		{
			return Show(null, text, caption, icon, buttons, defaultButton, options);
		}

		public static DialogResult Show(IWin32Window owner, string text, MessageBoxIcon icon = MessageBoxIcon.Warning, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, MessageBoxOptions options = 0)
		{
			return Show(owner, text, AppTitle, icon, buttons, defaultButton, options);
		}

		/// <summary>
		/// All Show overloads arrive here, and the splash screen is hidden before any dialog
		/// appears.
		/// </summary>
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxIcon icon = MessageBoxIcon.Warning, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, MessageBoxOptions options = 0)
		{
			WFSplash.Hide();

			// Any non-zero MessageBoxOptions value goes to the system MessageBox, because the
			// custom form has no equivalent. HookCenterWindow is initialized just before that
			// call.
			if (options != 0)
			{
				// cannot mimic right alignment,
				// any control - Owner merely centers parent
				// null - does not center parent
				// also cannot assign to Text of the parent

				HookCenterWindow.Initialize();
				return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton, options);
			}

			// info is not distinguished

			return ShowBox(owner, text, caption, buttons, icon, defaultButton);
		}


		// https://stackoverflow.com/a/30503729
		// https://stackoverflow.com/a/337718
		private const int CP_NOCLOSE_BUTTON = 0x200;
		/// <summary>
		/// Only when no CancelButton is set is the close box disabled. For YesNo or
		/// AbortRetryIgnore this means the user must press a button.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams mParam = base.CreateParams;
				if (this.CancelButton == null)
				{
					mParam.ClassStyle = mParam.ClassStyle | CP_NOCLOSE_BUTTON;
				}
				return mParam;
			}
		}


		/// <summary>
		/// These are the fixed Polish captions that Button applies per DialogResult.
		/// </summary>
		static string
			strOK = "OK",
			strCancel = "Anuluj",
			strAbort = "Przerwij",
			strRetry = "Ponów",
			strIgnore = "Ignoruj",
			strYes = "Tak",
			strNo = "Nie";

		/// <summary>
		/// Any exception while building or showing the form yields DialogResult.None.
		/// </summary>
		static DialogResult ShowBox(IWin32Window owner, string text, string caption, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Warning, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
		{
			try
			{
				// InitButtons must run first. InitDefaultButton relies on the unused button fields
				// being null, and InitText reads Handle, which creates the window and reads
				// CreateParams while CancelButton is already decided.
				using (var box = new WFMessageBox())
				{
					box.InitButtons(buttons);
					box.InitDefaultButton(defaultButton);
					box.InitText(text);
					box.InitIcon(icon);
					box.Text = caption;

					// MessageBoxIcon.None is 0, so an icon-less box makes no sound.
					if (icon != 0)
						MessageBeep(icon);

					return box.ShowDialog(owner);
				}
			}
			catch
			{
				return DialogResult.None;
			}
		}

		protected WFMessageBox()
		{
			InitializeComponent();

			// center new window, don't cover owner
			if (Application.OpenForms.Cast<Form>().Any(x => x.Visible))
				StartPosition = FormStartPosition.CenterParent;

			// insert min size to prevent shrinkage
			MinimumSize = this.Size;

			// buttons stay hidden until assigned
			button1.Visible = false;
			button2.Visible = false;
			button3.Visible = false;
		}

		/// <summary>
		/// The text is measured within an 800x600 limit, and the form grows by any overflow. For
		/// example, with edit1 at 264 pixels wide (0x108), text measuring 400 pixels widens the
		/// form by 136. The form never shrinks below its designer size.
		/// </summary>
		private void InitText(string text)
		{
			SizeF size;
			using (var g = Graphics.FromHwnd(this.Handle))
				size = g.MeasureString(text, edit1.Font, new Size(800, 600));

			if (size.Width > edit1.Width)
				Width += (int)size.Width - edit1.Width;
			if (size.Height > edit1.Height)
				Height += (int)size.Height - edit1.Height;
			edit1.Text = text;
			edit1.SelectionLength = 0;
		}

		/// <summary>
		/// Warning shares its value with Exclamation, and Stop/Hand with Error, so those cases are
		/// covered by the labels above. For None the picture stays empty.
		/// </summary>
		private void InitIcon(MessageBoxIcon icon)
		{
			Icon sicon = null;
			switch (icon)
			{
				case MessageBoxIcon.Error: sicon = SystemIcons.Error; break;
				case MessageBoxIcon.Question: sicon = SystemIcons.Question; break;
				case MessageBoxIcon.Exclamation: sicon = SystemIcons.Warning; break;
				case MessageBoxIcon.Information: sicon = SystemIcons.Information; break;
				case MessageBoxIcon.None: sicon = null; break;
			}
			if (sicon != null)
				picture1.Image = sicon.ToBitmap();
		}

		/// <summary>
		/// Buttons fill from the right, so button3, the rightmost, always gets the last choice.
		/// Unused fields are nulled, though their controls stay hidden in panel3, so
		/// InitDefaultButton counts only the used ones. With OK alone, the OK button also becomes
		/// the cancel button, so Esc and the close box return OK.
		/// </summary>
		private void InitButtons(MessageBoxButtons buttons)
		{
			switch (buttons)
			{
				case MessageBoxButtons.OK:
					Button(button3, DialogResult.OK);
					CancelButton = button3;
					button1 = button2 = null;
					break;

				case MessageBoxButtons.OKCancel:
					Button(button2, DialogResult.OK);
					Button(button3, DialogResult.Cancel);
					button1 = null;
					break;

				case MessageBoxButtons.AbortRetryIgnore:
					Button(button1, DialogResult.Abort);
					Button(button2, DialogResult.Retry);
					Button(button3, DialogResult.Ignore);
					break;

				case MessageBoxButtons.YesNoCancel:
					Button(button1, DialogResult.Yes);
					Button(button2, DialogResult.No);
					Button(button3, DialogResult.Cancel);
					break;

				case MessageBoxButtons.YesNo:
					Button(button2, DialogResult.Yes);
					Button(button3, DialogResult.No);
					button1 = null;
					break;

				case MessageBoxButtons.RetryCancel:
					Button(button2, DialogResult.Retry);
					Button(button3, DialogResult.Cancel);
					button1 = null;
					break;
			}
		}

		/// <summary>
		/// Button1 means the leftmost used button. For YesNo, button1 is null: Button1 picks
		/// button2 (Yes), and Button2 picks button3 (No). The chosen button replaces any
		/// AcceptButton set by Button. ActiveControl is assigned even when no button matched.
		/// </summary>
		private void InitDefaultButton(MessageBoxDefaultButton button)
		{
			Button button_default = null;
			switch (button)
			{
				case MessageBoxDefaultButton.Button1: button_default = button1 ?? button2 ?? button3; break;
				case MessageBoxDefaultButton.Button2: button_default = ((button1 != null) ? button2 : button3); break;
				case MessageBoxDefaultButton.Button3: button_default = button3; break;
			}
			if (button_default != null)
				this.AcceptButton = button_default;
			this.ActiveControl = button_default;
		}

		/// <summary>
		/// OK and Cancel also register the button as the form's accept or cancel button.
		/// DialogResult.None (0) leaves the button hidden with no text.
		/// </summary>
		private void Button(Button button, DialogResult result)
		{
			switch (result)
			{
				case DialogResult.None:
					button.Text = null; break;
				case DialogResult.OK:
					AcceptButton = button;
					button.Text = strOK; break;
				case DialogResult.Cancel:
					CancelButton = button;
					button.Text = strCancel; break;
				case DialogResult.Abort:
					button.Text = strAbort; break;
				case DialogResult.Retry:
					button.Text = strRetry; break;
				case DialogResult.Ignore:
					button.Text = strIgnore; break;
				case DialogResult.Yes:
					button.Text = strYes; break;
				case DialogResult.No:
					button.Text = strNo; break;
			}
			button.DialogResult = result;
			button.Visible = result != 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			panel1 = new Panel();
			picture1 = new PictureBox();
			panel2 = new Panel();
			edit1 = new TextBox();
			panel3 = new Panel();
			button1 = new Button();
			button2 = new Button();
			button3 = new Button();
			panel1.SuspendLayout();
			((ISupportInitialize)picture1).BeginInit();
			panel2.SuspendLayout();
			panel3.SuspendLayout();
			SuspendLayout();

			panel1.Controls.Add(picture1);
			panel1.Dock = DockStyle.Left;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(0x3c, 0x49);
			panel1.TabIndex = 1;
			picture1.Location = new Point(0x16, 12);
			picture1.Name = "picture1";
			picture1.Size = new Size(0x20, 0x20);
			picture1.TabIndex = 0;
			picture1.TabStop = false;

			panel2.Controls.Add(edit1);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new Point(60, 0);
			panel2.Name = "panel2";
			panel2.Padding = new Padding(10, 20, 10, 10);
			panel2.Size = new Size(0x11c, 0x49);
			panel2.TabIndex = 2;
			edit1.BackColor = SystemColors.Window;
			edit1.BorderStyle = BorderStyle.None;
			edit1.Dock = DockStyle.Fill;
			edit1.Location = new Point(10, 20);
			edit1.Multiline = true;
			edit1.Name = "edit1";
			edit1.ReadOnly = true;
			edit1.Size = new Size(0x108, 0x2b);
			edit1.TabIndex = 0;
			edit1.TabStop = false;

			panel3.BackColor = SystemColors.ButtonFace;
			panel3.Controls.Add(button1);
			panel3.Controls.Add(button2);
			panel3.Controls.Add(button3);
			panel3.Dock = DockStyle.Bottom;
			panel3.Location = new Point(0, 0x49);
			panel3.Name = "panel3";
			panel3.Size = new Size(0x158, 0x30);
			panel3.TabIndex = 0;
			button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button1.Location = new Point(0x5f, 13);
			button1.Name = "button1";
			button1.Size = new Size(0x4b, 0x17);
			button1.TabIndex = 0;
			button1.Text = "button1";
			button1.UseVisualStyleBackColor = true;
			button2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button2.Location = new Point(0xb0, 13);
			button2.Name = "button2";
			button2.Size = new Size(0x4b, 0x17);
			button2.TabIndex = 1;
			button2.Text = "button2";
			button2.UseVisualStyleBackColor = true;
			button3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			button3.Location = new Point(0x101, 13);
			button3.Name = "button3";
			button3.Size = new Size(0x4b, 0x17);
			button3.TabIndex = 2;
			button3.Text = "button3";
			button3.UseVisualStyleBackColor = true;

			BackColor = SystemColors.Window;
			ClientSize = new Size(0x158, 0x79);
			Controls.Add(panel2);
			Controls.Add(panel1);
			Controls.Add(panel3);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "WFMessageBox";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			panel1.ResumeLayout(false);
			((ISupportInitialize)picture1).EndInit();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			panel3.ResumeLayout(false);
			ResumeLayout(false);
		}

		private Panel panel1;
		private PictureBox picture1;
		private Panel panel2;
		private TextBox edit1;
		private Panel panel3;
		/// <summary>
		/// button1 to button3 sit left to right.
		/// </summary>
		private Button button1;
		private Button button2;
		private Button button3;
		private IContainer components;
	}
	#endregion
}
