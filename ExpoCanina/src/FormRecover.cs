/*
 * A Windows Forms dialog that archives the current show by copying the file at
 * Statics.Settings.ConnectionFileName to a user-chosen .exp file, and restores it by copying a
 * chosen file back over that path. Both directions retry the copy and report the outcome in
 * label_Message, which turns coral on failure. A successful restore then calls DeleteAll and
 * ResetCache on data handlers and reloads settings from the replaced file.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using EXPOCANINA_DataStructures;

namespace ExpoCanina
{
	public class FormRecover: Form
	{
		private System.ComponentModel.IContainer components = null;
		private Button button_Close;
		private SaveFileDialog saveFileDialog1;
		private OpenFileDialog openFileDialog1;
		private Button button_Save;
		private Button button_Load;
		private Label label_Message;
		private Label label1;
		private Label label2;

		public FormRecover()
		{
			InitializeComponent();
		}

		private void button_Close_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void button_Save_Click(object sender, EventArgs e)
		{
			saveFileDialog1.DereferenceLinks = true;
			saveFileDialog1.AutoUpgradeEnabled = true;
			saveFileDialog1.AddExtension = true;
			saveFileDialog1.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString();
			saveFileDialog1.Title = "Seleziona il file per l'archivio della mostra";
			saveFileDialog1.ValidateNames = true;
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				label_Message.Text = "";
				label_Message.BackColor = this.BackColor;
				string fileName = saveFileDialog1.FileName;
				try
				{
					// An existing target is deleted before copying. If the delete throws, the
					// method stops with an error and makes no copy attempt.
					if (File.Exists(fileName))
					{
						File.Delete(fileName);
					}
				}
				catch
				{
					label_Message.Text = "Impossibile accedere al file specificato";
					label_Message.BackColor = Color.Coral;
					return;
				}
				bool success = true;
				// The copy is tried up to 60 times, sleeping 100 ms after each failure, so about 6
				// seconds pass before giving up. success is reassigned on every pass, so it stays
				// false only if all 60 attempts throw.
				for (int i = 0; i < 60; i++)
				{
					try
					{
						File.Copy(Statics.Settings.ConnectionFileName, fileName, true);
						success = true;
					}
					catch
					{
						success = false;
						Thread.Sleep(100);
					}
					if (success)
					{
						break;
					}
				}
				if (success)
				{
					label_Message.Text = "Salvataggio avvenuto con successo";
					label_Message.BackColor = this.BackColor;
					return;
				}
				else
				{
					label_Message.Text = "Impossibile copiare il file della mostra corrente. Ripetere l'operazione subito dopo aver avviato l'applicazione";
					label_Message.BackColor = Color.Coral;
				}
			}
		}

		private void button_Load_Click(object sender, EventArgs e)
		{
			openFileDialog1.DereferenceLinks = true;
			openFileDialog1.AutoUpgradeEnabled = true;
			openFileDialog1.AddExtension = true;
			openFileDialog1.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal).ToString();
			openFileDialog1.Title = "Seleziona il file per il recupero della mostra archiviata";
			openFileDialog1.ValidateNames = true;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				label_Message.Text = "";
				label_Message.BackColor = this.BackColor;
				string fileName = openFileDialog1.FileName;
				bool success = true;
				// Same retry scheme as saving, but the direction is reversed: the chosen file
				// overwrites the connection file in place.
				for (int i = 0; i < 60; i++)
				{
					try
					{
						File.Copy(fileName, Statics.Settings.ConnectionFileName, true);
						success = true;
					}
					catch
					{
						success = false;
						Thread.Sleep(100);
					}
					if (success)
					{
						break;
					}
				}
				if (success)
				{
					// These steps run only after the copy succeeded, in this order: DeleteAll on
					// two handlers, a blocking message box, cache resets on three handlers, then
					// SettingsHandler.Load.
					EXPOCANINA_DataBaseInterop.IscrizioniHandler.DeleteAll();
					EXPOCANINA_DataBaseInterop.ClassificaHandler.DeleteAll();
					MessageBox.Show("Caricamento avvenuto");
					EXPOCANINA_DataBaseInterop.IscrizioniHandler.ResetCache();
					EXPOCANINA_DataBaseInterop.GruppiHandler.ResetCache();
					EXPOCANINA_DataBaseInterop.CoppieHandler.ResetCache();
					EXPOCANINA_DataBaseInterop.SettingsHandler.Load();
					label_Message.Text = "Caricamento avvenuto con successo";
					label_Message.BackColor = this.BackColor;
					return;
				}
				else
				{
					label_Message.Text = "Impossibile copiare il file della mostra corrente. Ripetere l'operazione subito dopo aver avviato l'applicazione";
					label_Message.BackColor = Color.Coral;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both dialogs filter on *.exp. Each button is wired to its click handler here, and
		/// label2's text comes from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecover));
			this.button_Close = new Button();
			this.saveFileDialog1 = new SaveFileDialog();
			this.openFileDialog1 = new OpenFileDialog();
			this.button_Save = new Button();
			this.button_Load = new Button();
			this.label_Message = new Label();
			this.label1 = new Label();
			this.label2 = new Label();
			this.SuspendLayout();
			// 
			// button_Close
			// 
			this.button_Close.Location = new Point(436, 251);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new Size(75, 23);
			this.button_Close.TabIndex = 0;
			this.button_Close.Text = "Chiudi";
			this.button_Close.UseVisualStyleBackColor = true;
			this.button_Close.Click += new EventHandler(this.button_Close_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "Exp (*.exp)|*.exp";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			this.openFileDialog1.Filter = "Exp (*.exp)|*.exp";
			// 
			// button_Save
			// 
			this.button_Save.Location = new Point(12, 12);
			this.button_Save.Name = "button_Save";
			this.button_Save.Size = new Size(104, 52);
			this.button_Save.TabIndex = 1;
			this.button_Save.Text = "Salva archivio mostra";
			this.button_Save.UseVisualStyleBackColor = true;
			this.button_Save.Click += new EventHandler(this.button_Save_Click);
			// 
			// button_Load
			// 
			this.button_Load.Location = new Point(12, 93);
			this.button_Load.Name = "button_Load";
			this.button_Load.Size = new Size(104, 52);
			this.button_Load.TabIndex = 2;
			this.button_Load.Text = "Carica archivio mostra";
			this.button_Load.UseVisualStyleBackColor = true;
			this.button_Load.Click += new EventHandler(this.button_Load_Click);
			// 
			// label_Message
			// 
			this.label_Message.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label_Message.BorderStyle = BorderStyle.FixedSingle;
			this.label_Message.Location = new Point(22, 181);
			this.label_Message.Name = "label_Message";
			this.label_Message.Size = new Size(489, 54);
			this.label_Message.TabIndex = 3;
			this.label_Message.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(122, 23);
			this.label1.Name = "label1";
			this.label1.Size = new Size(258, 26);
			this.label1.TabIndex = 4;
			this.label1.Text = "Permette di salvare la mostra corrente per recuperarla\r\n in un secondo momento";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(122, 80);
			this.label2.Name = "label2";
			this.label2.Size = new Size(394, 78);
			this.label2.TabIndex = 5;
			this.label2.Text = resources.GetString("label2.Text");
			// 
			// FormRecover
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(523, 286);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label_Message);
			this.Controls.Add(this.button_Load);
			this.Controls.Add(this.button_Save);
			this.Controls.Add(this.button_Close);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "FormRecover";
			this.ShowIcon = false;
			this.Text = "Archivia e riprendi mostra";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
