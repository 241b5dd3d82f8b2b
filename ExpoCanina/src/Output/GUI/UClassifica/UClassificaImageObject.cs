using System;
using System.Drawing;
using System.Windows.Forms;
using EXPOCANINA_DataStructures;

namespace ExpoCanina.Output.GUI.UClassifica
{
    /// <summary>
    /// Immagine con didascalia scelta dall'utente da un file, restituita come ImageObject da
    /// salvare nella classifica.
    /// </summary>
    public class UClassificaImageObject : UserControl
    {
        private Label label_Didascalia;
        private PictureBox pictureBox_Image;
        private Button button_Sfoglia;
        private OpenFileDialog openFileDialog1;
        private string _ID;

        public UClassificaImageObject()
        {
            InitializeComponent();
        }

        public void SetText(string text)
        {
            label_Didascalia.Text = text;
        }

        /// <summary>
        /// Mostra l'immagine data; null la toglie
        /// </summary>
        public void SetGui(ImageObject item)
        {
            _ID = item != null ? item.ID : null;
            pictureBox_Image.Image = item != null ? item.Picture : null;
        }

        /// <summary>
        /// L'immagine mostrata con la didascalia, o null se non c'è; mantiene l'ID di quella data
        /// a SetGui
        /// </summary>
        public ImageObject GetGui()
        {
            if (pictureBox_Image.Image == null)
                return null;
            ImageObject item = new ImageObject();
            item.ID = string.IsNullOrEmpty(_ID) ? "IM" + DateTime.Now.Ticks + Name : _ID;
            item.Picture = new Bitmap(pictureBox_Image.Image);
            item.Didascalia = label_Didascalia.Text;
            return item;
        }

        private void button_Sfoglia_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                using (Image image = Image.FromFile(openFileDialog1.FileName))
                    pictureBox_Image.Image = new Bitmap(image);
            }
            catch
            {
                MessageBox.Show("Impossibile caricare l'immagine", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            this.label_Didascalia = new Label();
            this.pictureBox_Image = new PictureBox();
            this.button_Sfoglia = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.SuspendLayout();
            this.label_Didascalia.Location = new Point(3, 3);
            this.label_Didascalia.Name = "label_Didascalia";
            this.label_Didascalia.Size = new Size(500, 20);
            this.pictureBox_Image.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pictureBox_Image.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_Image.Location = new Point(3, 26);
            this.pictureBox_Image.Name = "pictureBox_Image";
            this.pictureBox_Image.Size = new Size(400, 245);
            this.pictureBox_Image.SizeMode = PictureBoxSizeMode.Zoom;
            this.button_Sfoglia.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.button_Sfoglia.Location = new Point(410, 26);
            this.button_Sfoglia.Name = "button_Sfoglia";
            this.button_Sfoglia.Size = new Size(95, 23);
            this.button_Sfoglia.Text = "Sfoglia...";
            this.button_Sfoglia.Click += new EventHandler(this.button_Sfoglia_Click);
            this.openFileDialog1.Filter = "Immagini|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Tutti i file|*.*";
            this.Controls.AddRange(new Control[] { this.label_Didascalia, this.pictureBox_Image, this.button_Sfoglia });
            this.Name = "UClassificaImageObject";
            this.Size = new Size(512, 278);
            this.ResumeLayout(false);
        }
    }
}
