/*
 * Builds the general settings panel: plant identifier, SIM PIN, four digital inputs with their
 * active level, two relay outputs with their restore state, and the SMS encoding choice. The
 * constructor lays out the controls and hides the debug option. UpdateContent adjusts the SMS
 * group to the hardware that Target reports. Choosing an item in the PIN combo shows or hides the
 * PIN entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EasyGenerico
{
	public class ConfigurazioneGenerale	: TModule, IModule
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label sectionTitle;
		private System.Windows.Forms.TextBox textBoxPOD;
		private System.Windows.Forms.Label label_POD;
		private System.Windows.Forms.Label labelPIN;
		private System.Windows.Forms.TextBox textBoxPIN;
		private System.Windows.Forms.Label labelPinAbilitato;
		private System.Windows.Forms.CheckBox checkBoxIngresso1;
		private System.Windows.Forms.CheckBox checkBoxIngresso2;
		private System.Windows.Forms.CheckBox checkBoxIngresso3;
		private System.Windows.Forms.CheckBox checkBoxIngresso4;
		private System.Windows.Forms.ComboBox comboBoxTipoIN1;
		private System.Windows.Forms.ComboBox comboBoxTipoIN2;
		private System.Windows.Forms.ComboBox comboBoxTipoIN3;
		private System.Windows.Forms.ComboBox comboBoxTipoIN4;
		private System.Windows.Forms.ComboBox comboBoxTipoUscita2;
		private System.Windows.Forms.ComboBox comboBoxTipoUscita1;
		private System.Windows.Forms.CheckBox checkBoxUscita2;
		private System.Windows.Forms.CheckBox checkBoxUscita1;
		private System.Windows.Forms.ComboBox comboBoxPinAbilitato;
		private System.Windows.Forms.CheckBox checkBoxAbilitaDebug;
		private System.Windows.Forms.GroupBox groupBoxDIN;
		private System.Windows.Forms.GroupBox groupBoxPOD;
		private System.Windows.Forms.GroupBox groupBoxSIM;
		private System.Windows.Forms.GroupBox groupBoxDOUT;
		private System.Windows.Forms.GroupBox groupBoxSMS;
		private System.Windows.Forms.CheckBox checkBoxAbilitaGSM7;
		
		public ConfigurazioneGenerale()	{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// The debug checkbox stays out of view even though it is still created and added to
			// the panel.
			checkBoxAbilitaDebug.Visible = false;
		}
		void ConfigurazioneGenerale_Load(object sender, EventArgs e)
		{
			
		}

		public void UpdateContent(string Message = "") {
			// When Target.IsHW2 is false, the encoding choice is locked. The group is disabled and
			// GSM7 is forced on, so the user cannot leave it unchecked on that hardware.
			if (Target.IsHW2) {
				groupBoxSMS.Enabled = true;
			} else {
				groupBoxSMS.Enabled = false;
				checkBoxAbilitaGSM7.Checked = true;
			}
		}

		public void OnFocus() {
		}	

		void ComboBoxPinAbilitato_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 is the "NO" item, which hides the PIN label and box. Any other index, "SI'",
			// shows them. Hiding does not clear textBoxPIN, so its text is kept.
			if (comboBoxPinAbilitato.SelectedIndex == 0){
				labelPIN.Visible = false;
				textBoxPIN.Visible = false;
			}
			else{
				labelPIN.Visible = true;
				textBoxPIN.Visible = true;
			}
		}
		
		public void OnContentLoaded() {
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only when disposing is true. base.Dispose runs in both
			// cases.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// No combo gets a SelectedIndex here, so each one starts empty (-1). The PIN label and box
		/// stay visible until the PIN combo's selection changes.
		/// </summary>
		private void InitializeComponent()
		{
			this.sectionTitle = new System.Windows.Forms.Label();
			this.textBoxPOD = new System.Windows.Forms.TextBox();
			this.label_POD = new System.Windows.Forms.Label();
			this.labelPIN = new System.Windows.Forms.Label();
			this.textBoxPIN = new System.Windows.Forms.TextBox();
			this.labelPinAbilitato = new System.Windows.Forms.Label();
			this.checkBoxIngresso1 = new System.Windows.Forms.CheckBox();
			this.checkBoxIngresso2 = new System.Windows.Forms.CheckBox();
			this.checkBoxIngresso3 = new System.Windows.Forms.CheckBox();
			this.checkBoxIngresso4 = new System.Windows.Forms.CheckBox();
			this.comboBoxTipoIN1 = new System.Windows.Forms.ComboBox();
			this.comboBoxTipoIN2 = new System.Windows.Forms.ComboBox();
			this.comboBoxTipoIN3 = new System.Windows.Forms.ComboBox();
			this.comboBoxTipoIN4 = new System.Windows.Forms.ComboBox();
			this.comboBoxTipoUscita2 = new System.Windows.Forms.ComboBox();
			this.comboBoxTipoUscita1 = new System.Windows.Forms.ComboBox();
			this.checkBoxUscita2 = new System.Windows.Forms.CheckBox();
			this.checkBoxUscita1 = new System.Windows.Forms.CheckBox();
			this.comboBoxPinAbilitato = new System.Windows.Forms.ComboBox();
			this.checkBoxAbilitaDebug = new System.Windows.Forms.CheckBox();
			this.groupBoxDIN = new System.Windows.Forms.GroupBox();
			this.groupBoxPOD = new System.Windows.Forms.GroupBox();
			this.groupBoxSIM = new System.Windows.Forms.GroupBox();
			this.groupBoxDOUT = new System.Windows.Forms.GroupBox();
			this.groupBoxSMS = new System.Windows.Forms.GroupBox();
			this.checkBoxAbilitaGSM7 = new System.Windows.Forms.CheckBox();
			this.groupBoxDIN.SuspendLayout();
			this.groupBoxPOD.SuspendLayout();
			this.groupBoxSIM.SuspendLayout();
			this.groupBoxDOUT.SuspendLayout();
			this.groupBoxSMS.SuspendLayout();
			this.SuspendLayout();
			// 
			// sectionTitle
			// 
			this.sectionTitle.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.sectionTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.sectionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sectionTitle.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.sectionTitle.Location = new System.Drawing.Point(0, 0);
			this.sectionTitle.Name = "sectionTitle";
			this.sectionTitle.Size = new System.Drawing.Size(501, 32);
			this.sectionTitle.TabIndex = 5;
			this.sectionTitle.Text = "Configurazione Generale";
			this.sectionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxPOD
			// 
			this.textBoxPOD.Location = new System.Drawing.Point(65, 29);
			this.textBoxPOD.MaxLength = 16;
			this.textBoxPOD.Name = "textBoxPOD";
			this.textBoxPOD.Size = new System.Drawing.Size(121, 20);
			this.textBoxPOD.TabIndex = 6;
			this.textBoxPOD.Text = "IT12345678910";
			// 
			// label_POD
			// 
			this.label_POD.AutoSize = true;
			this.label_POD.Location = new System.Drawing.Point(22, 32);
			this.label_POD.Name = "label_POD";
			this.label_POD.Size = new System.Drawing.Size(30, 13);
			this.label_POD.TabIndex = 7;
			this.label_POD.Text = "POD";
			// 
			// labelPIN
			// 
			this.labelPIN.AutoSize = true;
			this.labelPIN.Location = new System.Drawing.Point(184, 33);
			this.labelPIN.Name = "labelPIN";
			this.labelPIN.Size = new System.Drawing.Size(25, 13);
			this.labelPIN.TabIndex = 22;
			this.labelPIN.Text = "PIN";
			// 
			// textBoxPIN
			// 
			this.textBoxPIN.Location = new System.Drawing.Point(215, 29);
			this.textBoxPIN.MaxLength = 4;
			this.textBoxPIN.Name = "textBoxPIN";
			this.textBoxPIN.Size = new System.Drawing.Size(35, 20);
			this.textBoxPIN.TabIndex = 21;
			this.textBoxPIN.Text = "1234";
			// 
			// labelPinAbilitato
			// 
			this.labelPinAbilitato.AutoSize = true;
			this.labelPinAbilitato.Location = new System.Drawing.Point(16, 33);
			this.labelPinAbilitato.Name = "labelPinAbilitato";
			this.labelPinAbilitato.Size = new System.Drawing.Size(83, 13);
			this.labelPinAbilitato.TabIndex = 24;
			this.labelPinAbilitato.Text = "PIN ABILITATO";
			// 
			// checkBoxIngresso1
			// 
			this.checkBoxIngresso1.AutoSize = true;
			this.checkBoxIngresso1.Location = new System.Drawing.Point(24, 31);
			this.checkBoxIngresso1.Name = "checkBoxIngresso1";
			this.checkBoxIngresso1.Size = new System.Drawing.Size(149, 17);
			this.checkBoxIngresso1.TabIndex = 44;
			this.checkBoxIngresso1.Text = "INGRESSO 1 ABILITATO";
			this.checkBoxIngresso1.UseVisualStyleBackColor = true;
			// 
			// checkBoxIngresso2
			// 
			this.checkBoxIngresso2.AutoSize = true;
			this.checkBoxIngresso2.Location = new System.Drawing.Point(24, 66);
			this.checkBoxIngresso2.Name = "checkBoxIngresso2";
			this.checkBoxIngresso2.Size = new System.Drawing.Size(149, 17);
			this.checkBoxIngresso2.TabIndex = 45;
			this.checkBoxIngresso2.Text = "INGRESSO 2 ABILITATO";
			this.checkBoxIngresso2.UseVisualStyleBackColor = true;
			// 
			// checkBoxIngresso3
			// 
			this.checkBoxIngresso3.AutoSize = true;
			this.checkBoxIngresso3.Location = new System.Drawing.Point(24, 101);
			this.checkBoxIngresso3.Name = "checkBoxIngresso3";
			this.checkBoxIngresso3.Size = new System.Drawing.Size(149, 17);
			this.checkBoxIngresso3.TabIndex = 46;
			this.checkBoxIngresso3.Text = "INGRESSO 3 ABILITATO";
			this.checkBoxIngresso3.UseVisualStyleBackColor = true;
			// 
			// checkBoxIngresso4
			// 
			this.checkBoxIngresso4.AutoSize = true;
			this.checkBoxIngresso4.Location = new System.Drawing.Point(24, 136);
			this.checkBoxIngresso4.Name = "checkBoxIngresso4";
			this.checkBoxIngresso4.Size = new System.Drawing.Size(149, 17);
			this.checkBoxIngresso4.TabIndex = 47;
			this.checkBoxIngresso4.Text = "INGRESSO 4 ABILITATO";
			this.checkBoxIngresso4.UseVisualStyleBackColor = true;
			// 
			// comboBoxTipoIN1
			// 
			this.comboBoxTipoIN1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTipoIN1.FormattingEnabled = true;
			this.comboBoxTipoIN1.Items.AddRange(new object[] {
									"ATTIVO ALTO",
									"ATTIVO BASSO"});
			this.comboBoxTipoIN1.Location = new System.Drawing.Point(189, 29);
			this.comboBoxTipoIN1.Name = "comboBoxTipoIN1";
			this.comboBoxTipoIN1.Size = new System.Drawing.Size(269, 21);
			this.comboBoxTipoIN1.TabIndex = 48;
			// 
			// comboBoxTipoIN2
			// 
			this.comboBoxTipoIN2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTipoIN2.FormattingEnabled = true;
			this.comboBoxTipoIN2.Items.AddRange(new object[] {
									"ATTIVO ALTO",
									"ATTIVO BASSO"});
			this.comboBoxTipoIN2.Location = new System.Drawing.Point(189, 64);
			this.comboBoxTipoIN2.Name = "comboBoxTipoIN2";
			this.comboBoxTipoIN2.Size = new System.Drawing.Size(269, 21);
			this.comboBoxTipoIN2.TabIndex = 49;
			// 
			// comboBoxTipoIN3
			// 
			this.comboBoxTipoIN3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTipoIN3.FormattingEnabled = true;
			this.comboBoxTipoIN3.Items.AddRange(new object[] {
									"ATTIVO ALTO",
									"ATTIVO BASSO"});
			this.comboBoxTipoIN3.Location = new System.Drawing.Point(189, 99);
			this.comboBoxTipoIN3.Name = "comboBoxTipoIN3";
			this.comboBoxTipoIN3.Size = new System.Drawing.Size(269, 21);
			this.comboBoxTipoIN3.TabIndex = 50;
			// 
			// comboBoxTipoIN4
			// 
			this.comboBoxTipoIN4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTipoIN4.FormattingEnabled = true;
			this.comboBoxTipoIN4.Items.AddRange(new object[] {
									"ATTIVO ALTO",
									"ATTIVO BASSO"});
			this.comboBoxTipoIN4.Location = new System.Drawing.Point(189, 134);
			this.comboBoxTipoIN4.Name = "comboBoxTipoIN4";
			this.comboBoxTipoIN4.Size = new System.Drawing.Size(269, 21);
			this.comboBoxTipoIN4.TabIndex = 51;
			// 
			// comboBoxTipoUscita2
			// 
			this.comboBoxTipoUscita2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTipoUscita2.FormattingEnabled = true;
			this.comboBoxTipoUscita2.Items.AddRange(new object[] {
									"Stato Relè su RIPRISTINO = Non Eccitato (Aperto)",
									"Stato Relè su RIPRISTINO = Eccitato (Chiuso)"});
			this.comboBoxTipoUscita2.Location = new System.Drawing.Point(189, 68);
			this.comboBoxTipoUscita2.Name = "comboBoxTipoUscita2";
			this.comboBoxTipoUscita2.Size = new System.Drawing.Size(269, 21);
			this.comboBoxTipoUscita2.TabIndex = 55;
			// 
			// comboBoxTipoUscita1
			// 
			this.comboBoxTipoUscita1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTipoUscita1.FormattingEnabled = true;
			this.comboBoxTipoUscita1.Items.AddRange(new object[] {
									"Stato Relè su RIPRISTINO = Non Eccitato (Aperto)",
									"Stato Relè su RIPRISTINO = Eccitato (Chiuso)"});
			this.comboBoxTipoUscita1.Location = new System.Drawing.Point(189, 33);
			this.comboBoxTipoUscita1.Name = "comboBoxTipoUscita1";
			this.comboBoxTipoUscita1.Size = new System.Drawing.Size(269, 21);
			this.comboBoxTipoUscita1.TabIndex = 54;
			// 
			// checkBoxUscita2
			// 
			this.checkBoxUscita2.AutoSize = true;
			this.checkBoxUscita2.Location = new System.Drawing.Point(25, 70);
			this.checkBoxUscita2.Name = "checkBoxUscita2";
			this.checkBoxUscita2.Size = new System.Drawing.Size(132, 17);
			this.checkBoxUscita2.TabIndex = 53;
			this.checkBoxUscita2.Text = "USCITA 2 ABILITATO";
			this.checkBoxUscita2.UseVisualStyleBackColor = true;
			// 
			// checkBoxUscita1
			// 
			this.checkBoxUscita1.AutoSize = true;
			this.checkBoxUscita1.Location = new System.Drawing.Point(25, 37);
			this.checkBoxUscita1.Name = "checkBoxUscita1";
			this.checkBoxUscita1.Size = new System.Drawing.Size(129, 17);
			this.checkBoxUscita1.TabIndex = 52;
			this.checkBoxUscita1.Text = "USCITA1 ABILITATO";
			this.checkBoxUscita1.UseVisualStyleBackColor = true;
			// 
			// comboBoxPinAbilitato
			// 
			this.comboBoxPinAbilitato.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPinAbilitato.FormattingEnabled = true;
			this.comboBoxPinAbilitato.Items.AddRange(new object[] {
									"NO",
									"SI'"});
			this.comboBoxPinAbilitato.Location = new System.Drawing.Point(105, 29);
			this.comboBoxPinAbilitato.Name = "comboBoxPinAbilitato";
			this.comboBoxPinAbilitato.Size = new System.Drawing.Size(58, 21);
			this.comboBoxPinAbilitato.TabIndex = 23;
			this.comboBoxPinAbilitato.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPinAbilitato_SelectedIndexChanged);
			// 
			// checkBoxAbilitaDebug
			// 
			this.checkBoxAbilitaDebug.AutoSize = true;
			this.checkBoxAbilitaDebug.Location = new System.Drawing.Point(39, 499);
			this.checkBoxAbilitaDebug.Name = "checkBoxAbilitaDebug";
			this.checkBoxAbilitaDebug.Size = new System.Drawing.Size(107, 17);
			this.checkBoxAbilitaDebug.TabIndex = 56;
			this.checkBoxAbilitaDebug.Text = "ABILITA DEBUG";
			this.checkBoxAbilitaDebug.UseVisualStyleBackColor = true;
			this.checkBoxAbilitaDebug.Visible = false;
			// 
			// groupBoxDIN
			// 
			this.groupBoxDIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDIN.Controls.Add(this.comboBoxTipoIN1);
			this.groupBoxDIN.Controls.Add(this.checkBoxIngresso1);
			this.groupBoxDIN.Controls.Add(this.checkBoxIngresso2);
			this.groupBoxDIN.Controls.Add(this.checkBoxIngresso3);
			this.groupBoxDIN.Controls.Add(this.checkBoxIngresso4);
			this.groupBoxDIN.Controls.Add(this.comboBoxTipoIN2);
			this.groupBoxDIN.Controls.Add(this.comboBoxTipoIN4);
			this.groupBoxDIN.Controls.Add(this.comboBoxTipoIN3);
			this.groupBoxDIN.Location = new System.Drawing.Point(14, 117);
			this.groupBoxDIN.Name = "groupBoxDIN";
			this.groupBoxDIN.Size = new System.Drawing.Size(473, 173);
			this.groupBoxDIN.TabIndex = 57;
			this.groupBoxDIN.TabStop = false;
			this.groupBoxDIN.Text = "Ingressi Digitali";
			// 
			// groupBoxPOD
			// 
			this.groupBoxPOD.Controls.Add(this.textBoxPOD);
			this.groupBoxPOD.Controls.Add(this.label_POD);
			this.groupBoxPOD.Location = new System.Drawing.Point(14, 45);
			this.groupBoxPOD.Name = "groupBoxPOD";
			this.groupBoxPOD.Size = new System.Drawing.Size(202, 66);
			this.groupBoxPOD.TabIndex = 58;
			this.groupBoxPOD.TabStop = false;
			this.groupBoxPOD.Text = "Identificativo Impianto";
			// 
			// groupBoxSIM
			// 
			this.groupBoxSIM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxSIM.Controls.Add(this.labelPinAbilitato);
			this.groupBoxSIM.Controls.Add(this.textBoxPIN);
			this.groupBoxSIM.Controls.Add(this.labelPIN);
			this.groupBoxSIM.Controls.Add(this.comboBoxPinAbilitato);
			this.groupBoxSIM.Location = new System.Drawing.Point(222, 44);
			this.groupBoxSIM.Name = "groupBoxSIM";
			this.groupBoxSIM.Size = new System.Drawing.Size(265, 67);
			this.groupBoxSIM.TabIndex = 59;
			this.groupBoxSIM.TabStop = false;
			this.groupBoxSIM.Text = "SIM";
			// 
			// groupBoxDOUT
			// 
			this.groupBoxDOUT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDOUT.Controls.Add(this.checkBoxUscita1);
			this.groupBoxDOUT.Controls.Add(this.checkBoxUscita2);
			this.groupBoxDOUT.Controls.Add(this.comboBoxTipoUscita1);
			this.groupBoxDOUT.Controls.Add(this.comboBoxTipoUscita2);
			this.groupBoxDOUT.Location = new System.Drawing.Point(14, 296);
			this.groupBoxDOUT.Name = "groupBoxDOUT";
			this.groupBoxDOUT.Size = new System.Drawing.Size(473, 121);
			this.groupBoxDOUT.TabIndex = 60;
			this.groupBoxDOUT.TabStop = false;
			this.groupBoxDOUT.Text = "Uscite Digitali";
			// 
			// groupBoxSMS
			// 
			this.groupBoxSMS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxSMS.Controls.Add(this.checkBoxAbilitaGSM7);
			this.groupBoxSMS.Location = new System.Drawing.Point(14, 423);
			this.groupBoxSMS.Name = "groupBoxSMS";
			this.groupBoxSMS.Size = new System.Drawing.Size(473, 70);
			this.groupBoxSMS.TabIndex = 63;
			this.groupBoxSMS.TabStop = false;
			this.groupBoxSMS.Text = "Messaggi SMS codifica UCS2/GSM7";
			// 
			// checkBoxAbilitaGSM7
			// 
			this.checkBoxAbilitaGSM7.AutoSize = true;
			this.checkBoxAbilitaGSM7.Checked = true;
			this.checkBoxAbilitaGSM7.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAbilitaGSM7.Location = new System.Drawing.Point(25, 31);
			this.checkBoxAbilitaGSM7.Name = "checkBoxAbilitaGSM7";
			this.checkBoxAbilitaGSM7.Size = new System.Drawing.Size(191, 17);
			this.checkBoxAbilitaGSM7.TabIndex = 62;
			this.checkBoxAbilitaGSM7.Text = "Invia Messaggi con codifica GSM7";
			this.checkBoxAbilitaGSM7.UseVisualStyleBackColor = true;
			// 
			// ConfigurazioneGenerale
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.groupBoxSMS);
			this.Controls.Add(this.groupBoxDOUT);
			this.Controls.Add(this.groupBoxSIM);
			this.Controls.Add(this.groupBoxPOD);
			this.Controls.Add(this.groupBoxDIN);
			this.Controls.Add(this.checkBoxAbilitaDebug);
			this.Controls.Add(this.sectionTitle);
			this.Name = "ConfigurazioneGenerale";
			this.Size = new System.Drawing.Size(501, 534);
			this.Load += new System.EventHandler(this.ConfigurazioneGenerale_Load);
			this.groupBoxDIN.ResumeLayout(false);
			this.groupBoxDIN.PerformLayout();
			this.groupBoxPOD.ResumeLayout(false);
			this.groupBoxPOD.PerformLayout();
			this.groupBoxSIM.ResumeLayout(false);
			this.groupBoxSIM.PerformLayout();
			this.groupBoxDOUT.ResumeLayout(false);
			this.groupBoxDOUT.PerformLayout();
			this.groupBoxSMS.ResumeLayout(false);
			this.groupBoxSMS.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
