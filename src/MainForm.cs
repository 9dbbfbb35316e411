/*
 * Lets the user pick a file to hide and a carrier image, either loaded from disk or filled with
 * random pixels, then hides the file in the image through Steg under a fresh AES key. It can later
 * recover the file from a saved image and its key file. The fields container and data hold the
 * current image and file bytes. Each of the three selection handlers re-runs CompareSize on them
 * and enables the encrypt button only when both are set and the estimate fits.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Crypt_5 {
    public partial class MainForm: Form {

        /// <summary>
        /// Current carrier image. It is the same object shown in pb_container, so disposing the
        /// picture box image disposes it.
        /// </summary>
        Bitmap container;
        /// <summary>
        /// Bytes of the file to hide. It stays null until a file is picked, which keeps the
        /// generate item and the encrypt button off.
        /// </summary>
        byte[] data;

        public MainForm() {
            InitializeComponent();
        }

        private void b_Enc_Click(object sender, EventArgs e) {

            string ext = Path.GetExtension(tb_file.Text);
            // A new provider per click gives a fresh random key and IV. They go into Steg and into
            // the key file, which is the only record of them.
            using(AesCryptoServiceProvider aes = new AesCryptoServiceProvider()) {
                try {
                    var b = Steg.Encrypt(container, data, aes.Key, aes.IV, out int size);

                    // size is the number of bytes written into the image, hash plus ciphertext.
                    // Decrypt needs it to know how many pixels to read.
                    XDocument key = new XDocument(new XElement("body",
                                        new XElement("key", Convert.ToBase64String(aes.Key)),
                                        new XElement("IV", Convert.ToBase64String(aes.IV)),
                                        new XElement("ext", ext),
                                        new XElement("size", size)));
                    if(cont_fs.ShowDialog() == DialogResult.OK) {
                        // Any extension other than .png is saved as BMP. Both formats are
                        // lossless, so the altered low bits survive.
                        b.Save(cont_fs.FileName, Path.GetExtension(cont_fs.FileName).ToLower() == ".png" ? ImageFormat.Png : ImageFormat.Bmp);
                        // The key file name is the image name plus .key, e.g. out.png.key.
                        key.Save(cont_fs.FileName + ".key");
                    }
                } catch(Exception ex) {
                    MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void b_Dec_Click(object sender, EventArgs e) {
            try {
                if(deccont_fo.ShowDialog() == DialogResult.OK) {
                    using(Bitmap cont = (Bitmap)Image.FromFile(deccont_fo.FileName)) {
                        if(key_fo.ShowDialog() == DialogResult.OK) {
                            XDocument key = XDocument.Load(key_fo.FileName);

                            byte[] k = Convert.FromBase64String(key.Element("body").Element("key").Value);
                            byte[] IV = Convert.FromBase64String(key.Element("body").Element("IV").Value);
                            // The key file must hold all four elements. A missing one throws here
                            // and ends in the error box.
                            int size = int.Parse(key.Element("body").Element("size").Value);
                            string ext = key.Element("body").Element("ext").Value;

                            var b = Steg.Decrypt(cont, k, IV, size);

                            if(dec_fs.ShowDialog() == DialogResult.OK) {
                                // The stored extension is appended to the chosen name, so picking
                                // report with ext .txt writes report.txt.
                                File.WriteAllBytes(dec_fs.FileName + ext, b);
                            }
                        }
                    }
                }
            } catch(Exception ex) {
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns -1 if the image or the data is missing, 0 if the estimate exceeds capacity, and
        /// 1 if it fits. The estimate adds 34% to the length for the encoded, encrypted payload,
        /// and capacity is pixels / 4. For example, 1000 bytes give 1340 against a 100x50 image's
        /// 1250, so the result is 0.
        /// </summary>
        private int CompareSize(Bitmap container, byte[] data) {
            if(container != null && data != null) {
                if(data.Length + data.Length * 0.34 > (container.Height * container.Width) / 4) {
                    return 0;
                } else return 1;
            } else return -1;
        }

        private void выбратьКонтейнерToolStripMenuItem_Click(object sender, EventArgs e) {
            if(cont_fo.ShowDialog() == DialogResult.OK) {
                container = (Bitmap)Image.FromFile(cont_fo.FileName);
                // The picture box holds the previous container, so it is disposed before the
                // reference is replaced.
                pb_container.Image?.Dispose();
                pb_container.Image = container;
                switch(CompareSize(container, data)) {
                    case 1:
                        label_fileSize.ForeColor = Color.Black;
                        b_Enc.Enabled = true;
                        break;
                    case 0:
                        label_fileSize.ForeColor = Color.Red;
                        b_Enc.Enabled = false;
                        break;
                    case -1:
                        label_fileSize.ForeColor = Color.Black;
                        b_Enc.Enabled = false;
                        break;
                }
                label_contSize.Text = $"{container.Width}x{container.Height} (Примерная вместимость: {(container.Width * container.Height) / 4})";
            }
        }

        private void сгенерироватьКонтейнерToolStripMenuItem_Click(object sender, EventArgs e) {

            // The side is four times the integer square root of the data length, but at least 50.
            // For example, 10000 bytes give 400, a 400x400 image holding about 40000 bytes, while
            // 100 bytes give 40, raised to 50.
            int side = (((int)Math.Sqrt(data.Length)) * 4 > 50) ? ((int)Math.Sqrt(data.Length)) * 4 : 50;

            Bitmap newContainer = new Bitmap(side, side);
            Random r = new Random();

            for(int y = 0; y < newContainer.Height; y++) {
                for(int x = 0; x < newContainer.Width; x++) {
                    newContainer.SetPixel(x, y, Color.FromArgb(r.Next(0, 255), r.Next(0, 255), r.Next(0, 255)));
                }
            }

            container = new Bitmap(newContainer);
            newContainer.Dispose();
            pb_container.Image?.Dispose();
            pb_container.Image = container;
            switch(CompareSize(container, data)) {
                case 1:
                    label_fileSize.ForeColor = Color.Black;
                    b_Enc.Enabled = true;
                    break;
                case 0:
                    label_fileSize.ForeColor = Color.Red;
                    b_Enc.Enabled = false;
                    break;
                case -1:
                    label_fileSize.ForeColor = Color.Black;
                    b_Enc.Enabled = false;
                    break;
            }
            label_contSize.Text = $"{container.Width}x{container.Height} (Примерная вместимость: {(container.Width * container.Height) / 4})";
        }

        private void tb_file_Click(object sender, EventArgs e) {
            if(enc_fo.ShowDialog() == DialogResult.OK) {
                data = File.ReadAllBytes(enc_fo.FileName);
                switch(CompareSize(container, data)) {
                    case 1:
                        label_fileSize.ForeColor = Color.Black;
                        b_Enc.Enabled = true;
                        break;
                    case 0:
                        label_fileSize.ForeColor = Color.Red;
                        b_Enc.Enabled = false;
                        break;
                    case -1:
                        label_fileSize.ForeColor = Color.Black;
                        b_Enc.Enabled = false;
                        break;
                }
                tb_file.Text = enc_fo.FileName;
                // This menu item is enabled only after a file is read, because its handler uses
                // data.Length.
                сгенерироватьКонтейнерToolStripMenuItem.Enabled = data != null;
                label_fileSize.Text = "Примерный размер шифруемого объекта: " + ((int)(data.Length + data.Length * 0.34));
            }
        }
    }
}
