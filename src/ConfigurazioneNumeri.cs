/*
 * Shows an address book of 20 phone-number slots. The designer creates only the first label and
 * text box. The constructor clones the other 19 into groupBoxRubrica, spaced 25 pixels apart, and
 * each copy takes the first box's size and MaxLength. Every box shares one Leave check, which
 * rejects short numbers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyGenerico
{
	public class ConfigurazioneNumeri :	TModule, IModule {
		const int numbers = 20;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.TextBox textBoxNumero1;
		private System.Windows.Forms.Label labelNumero1;
		
		private System.Windows.Forms.GroupBox groupBoxRubrica;
		
		public ConfigurazioneNumeri() {
			InitializeComponent();
			// Example with labelNumero1 at Y 22: for i=2 the box goes to 47 and the label to 50;
			// for i=20 the box goes to 497. The extra 3 keeps each label level with its box, as in
			// row 1 (label 22, box 19).
			int y = labelNumero1.Location.Y;
			for (int i=2; i <= numbers; i++) {
				Label label = new Label() {
					Name = string.Format("labelNumero{0}", i), 
					Location = new Point(labelNumero1.Location.X, y + (i-1)*25 + 3),
					Text = string.Format("NR {0}", i),
					AutoSize = true
				};
				TextBox text = new TextBox() {
					Name = string.Format("textBoxNumero{0}", i), 
					Location = new Point(textBoxNumero1.Location.X, y + (i-1)*25),
					Size = textBoxNumero1.Size,
					MaxLength = textBoxNumero1.MaxLength
				};
				// Runtime boxes get the same handler the designer attaches to textBoxNumero1, so
				// all 20 slots are checked.
				text.Leave += this.text_Leave;
				
				groupBoxRubrica.Controls.Add(label);
				groupBoxRubrica.Controls.Add(text);
			}
		}

		public void UpdateContent(string Message = "") {
		}

		public void OnFocus() {
		}
		
		void text_Leave(object sender, EventArgs e)
		{
			TextBox text = (TextBox)sender;
			// Empty text is allowed and leaves a slot unused. For example, "123" is cleared and a
			// warning is shown, while "1234" is kept. Only the length is checked, not the
			// characters.
			if (text.Text.Length < 4 && text.Text != ""){
				text.Text = "";
				 MessageBox.Show("Il numero di telefono non è valido!" , "MyAlarm2 CEI-0-16");
			}
		}
		
		public void OnContentLoaded() {
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.groupBoxRubrica = new System.Windows.Forms.GroupBox();
			this.textBoxNumero1 = new System.Windows.Forms.TextBox();
			this.labelNumero1 = new System.Windows.Forms.Label();
			this.sectionTitle = new System.Windows.Forms.Label();
			this.groupBoxRubrica.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxRubrica
			// 
			this.groupBoxRubrica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxRubrica.Controls.Add(this.textBoxNumero1);
			this.groupBoxRubrica.Controls.Add(this.labelNumero1);
			this.groupBoxRubrica.Location = new System.Drawing.Point(14, 45);
			this.groupBoxRubrica.Name = "groupBoxRubrica";
			this.groupBoxRubrica.Size = new System.Drawing.Size(1171, 625);
			this.groupBoxRubrica.TabIndex = 17;
			this.groupBoxRubrica.TabStop = false;
			this.groupBoxRubrica.Text = "Rubrica";
			// 
			// textBoxNumero1
			// 
			this.textBoxNumero1.Location = new System.Drawing.Point(72, 19);
			this.textBoxNumero1.MaxLength = 16;
			this.textBoxNumero1.Name = "textBoxNumero1";
			this.textBoxNumero1.Size = new System.Drawing.Size(313, 20);
			this.textBoxNumero1.TabIndex = 7;
			this.textBoxNumero1.Leave += new System.EventHandler(this.text_Leave);
			// 
			// labelNumero1
			// 
			this.labelNumero1.AutoSize = true;
			this.labelNumero1.Location = new System.Drawing.Point(21, 22);
			this.labelNumero1.Name = "labelNumero1";
			this.labelNumero1.Size = new System.Drawing.Size(32, 13);
			this.labelNumero1.TabIndex = 8;
			this.labelNumero1.Text = "NR 1";
			// 
			// sectionTitle
			// 
			this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.sectionTitle.Location = new System.Drawing.Point(0, 0);
			this.sectionTitle.Name = "sectionTitle";
			this.sectionTitle.Size = new System.Drawing.Size(1200, 32);
			this.sectionTitle.TabIndex = 6;
			this.sectionTitle.Text = "Configurazione Numeri Abilitati";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ConfigurazioneNumeri
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.groupBoxRubrica);
			this.Controls.Add(this.sectionTitle);
			this.Name = "ConfigurazioneNumeri";
			this.Size = new System.Drawing.Size(1200, 702);
			this.groupBoxRubrica.ResumeLayout(false);
			this.groupBoxRubrica.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
