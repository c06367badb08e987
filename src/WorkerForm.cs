/*
 * Shows a fixed, topmost progress window with no control box, centered on screen and kept out of
 * the taskbar. Its owner pushes progress and a message through Update.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyGenerico
{
	/// <summary>
	/// visualizzazione dello splash di avvio e caricamento
	/// </summary>
	public class WorkerForm : Form
	{
		private IContainer components;
		private ProgressBar bar;
		private Label sendUpdateBlock;
		
		/// <summary>
		/// costruttore
		/// </summary>
		public WorkerForm()
		{
			InitializeComponent();

		}
		/// <summary>
		/// Method to update Worker form
		/// </summary>
		/// <param name="Percent"></param>
		/// <param name="Message"></param>
		public void Update(int Percent, string Message)
		{
			sendUpdateBlock.Text = Message;
			// Percent must lie in the bar's default 0 to 100 range or ProgressBar throws.
			bar.Value = Percent;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.bar = new ProgressBar();
			this.sendUpdateBlock = new Label();
			this.SuspendLayout();

			// bar
			this.bar.Location = new Point(12, 44);
			this.bar.Name = "bar";
			this.bar.Size = new Size(488, 23);
			this.bar.TabIndex = 0;

			// sendUpdateBlock
			this.sendUpdateBlock.AutoSize = true;
			this.sendUpdateBlock.Location = new Point(12, 22);
			this.sendUpdateBlock.Name = "sendUpdateBlock";
			this.sendUpdateBlock.Size = new Size(16, 13);
			this.sendUpdateBlock.TabIndex = 1;
			this.sendUpdateBlock.Text = "...";

			// WorkerForm
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(516, 82);
			this.ControlBox = false;
			this.Controls.Add(this.sendUpdateBlock);
			this.Controls.Add(this.bar);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WorkerForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Updater";
			this.TopMost = true;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
