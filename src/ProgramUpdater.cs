/*
 * Drives a self-update window. The constructor subscribes to the Updater download events and
 * starts the download, and progress events fill the bar. A successful download hands off to a
 * background worker that extracts an executable into the temp folder. The single button then
 * cancels, or launches that executable once extraction succeeded, choosing its action from
 * _status.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace EasyGenerico
{
	/// <summary>
	/// Updater del programma
	/// </summary>
	public class ProgramUpdater : Form
	{
		private IContainer components;
		private Button buttonResult;
		private ProgressBar progressBarStatus;
		private Label labelStatus;
		private BackgroundWorker UnzipWorker;

		/// <summary>
		/// stato attuale
		/// </summary>
		private int _status = 1;
		/// <summary>
		/// Set on the worker thread by the extraction and read by the button handler only in state
		/// 3, after RunWorkerCompleted has run.
		/// </summary>
		private string _ExeToLaounch = "";

		/// <summary>
		/// costruttore
		/// </summary>
		public ProgramUpdater()
		{
			InitializeComponent();

			// Stays Cancel unless the button is pressed in state 3, so any other way of closing
			// reports Cancel to the caller.
			this.DialogResult = DialogResult.Cancel;
			labelStatus.Text = "Download in corso...";
			
			// Handlers are attached before Launch so that events it raises reach this form.
			Updater.DownloadFileCompleted += Completed;
			Updater.DownloadProgressChanged += ProgressChanged;
			Updater.Launch();
		}

		/// <summary>
		/// Aggiorna la visuale dello stato della progressbar
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProgressChanged(object sender, System.Net.DownloadProgressChangedEventArgs e)
		{
			labelStatus.Text = $"Download versione {Updater.NewVersion}...{e.ProgressPercentage}%";
			// ProgressPercentage must stay within the bar's default 0 to 100 range or ProgressBar
			// throws.
			progressBarStatus.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// alla fine del download
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Completed(object sender, AsyncCompletedEventArgs e)
		{
			// A cancellation and a download error both end in state 0, where the button only
			// closes the form.
			if (e.Cancelled || e.Error != null)
			{
				_status = 0;
				labelStatus.Text = "Annullato";
				progressBarStatus.Value = 100;
			}
			else
			{
				_status = 2;
				labelStatus.Text = "Scompressione...";
				// Extraction runs off the UI thread, and its outcome comes back in
				// UnzipWorker_RunWorkerCompleted.
				UnzipWorker.RunWorkerAsync();
			}
		}

		/// <summary>
		/// button di azione
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonResult_Click(object sender, EventArgs e)
		{
			try
			{
				// State codes: 1 downloading, 2 extracting, 3 ready to launch, 4 extraction
				// failed, 0 download cancelled or failed; 0 matches no case and just closes.
				switch (_status)
				{
					case 3:
						this.DialogResult = DialogResult.OK;
						ProcessStarter.Open(_ExeToLaounch);
						break;
					case 2:
						UnzipWorker.CancelAsync();
						break;
					case 1:
						Updater.CancelDownload();
						break;
					case 4:
						Updater.CancelDownload();
						break;
				}
			}
			catch (Exception ex)
			{
				this.DialogResult = DialogResult.Cancel;
				MessageBox.Show($"Errore: {ex.Message}");
			}
			// The form closes after every click, in every state.
			Close();
		}
		void UnzipWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// Result 1 means success; a missing downloaded file or any exception turns it into
				// 0, so an int is always set.
				e.Result = 1;
				if (File.Exists(Updater.ExeFileName()))
				{
					var Z = new Zipper(Updater.ExeFileName());
					_ExeToLaounch = Z.UnzipExe(Path.GetTempPath());
				}
				else
				{
					e.Result = 0;
				}
			}
			catch (Exception)
			{
				e.Result = 0;
			}
		}
		void UnzipWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if ((int)e.Result == 1)
			{
				_status = 3;
				labelStatus.Text = "Completato! Premi OK per riavviare.";
				buttonResult.Text = "OK";
			}
			else
			{
				_status = 4;
				MessageBox.Show(@"Errore nello scompattamento: file zip non valido!");
				this.Close();
			}
		}

		/// <summary>
		/// chudiura del form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProgramUpdater_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Detaching keeps later Updater events from reaching a closed form.
			Updater.DownloadFileCompleted -= Completed;
			Updater.DownloadProgressChanged -= ProgressChanged;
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
			this.buttonResult = new Button();
			this.progressBarStatus = new ProgressBar();
			this.labelStatus = new Label();
			this.UnzipWorker = new BackgroundWorker();
			this.SuspendLayout();

			// buttonResult
			this.buttonResult.Location = new Point(558, 36);
			this.buttonResult.Name = "buttonResult";
			this.buttonResult.Size = new Size(75, 23);
			this.buttonResult.TabIndex = 0;
			this.buttonResult.Text = "Cancel";
			this.buttonResult.UseVisualStyleBackColor = true;
			this.buttonResult.Click += buttonResult_Click;

			// progressBarStatus
			this.progressBarStatus.Location = new Point(12, 36);
			this.progressBarStatus.Name = "progressBarStatus";
			this.progressBarStatus.Size = new Size(527, 23);
			this.progressBarStatus.TabIndex = 1;

			// labelStatus
			this.labelStatus.AutoSize = true;
			this.labelStatus.Location = new Point(12, 20);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new Size(16, 13);
			this.labelStatus.TabIndex = 2;
			this.labelStatus.Text = "...";

			// UnzipWorker
			this.UnzipWorker.WorkerSupportsCancellation = true;
			this.UnzipWorker.DoWork += UnzipWorker_DoWork;
			this.UnzipWorker.RunWorkerCompleted += UnzipWorker_RunWorkerCompleted;

			// ProgramUpdater
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(645, 84);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.progressBarStatus);
			this.Controls.Add(this.buttonResult);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgramUpdater";
			this.ShowIcon = false;
			this.Text = "Updater";
			this.FormClosing += ProgramUpdater_FormClosing;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
