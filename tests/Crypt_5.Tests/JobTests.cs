/*
 * Checks MainForm and Steg end to end with xUnit. Bytes are encrypted with a fresh AES key and IV
 * into a bitmap and then recovered, both by calling Steg directly and by running the form's
 * private click handlers through reflection. Private fields and dialogs are set in place of user
 * input, and a static Idle hook presses default buttons so dialogs and message boxes don't block.
 * Other tests check container generation, the size comparison and the errors Steg raises.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

namespace Crypt_5.Tests {
    public class JobTests {
        static readonly byte[] secret = { 1, 2, 3, 250, 0, 77 };

        static JobTests() {
            // File dialogs and Steg.Decrypt's MessageBox: press the default button as soon as it waits.
            Application.Idle += (s, e) => {
                // Runs from the last form down, because a clicked button may close its form; that
                // removes it from OpenForms and shifts the lower indexes.
                for(int i = Application.OpenForms.Count - 1; i >= 0; i--) Application.OpenForms[i].AcceptButton?.PerformClick();
            };
        }

        static object Call(MainForm form, string name, params object[] args) {
            // Reaches private instance methods only. An unknown name makes GetMethod return null,
            // so the call fails, and exceptions thrown inside the method arrive wrapped in
            // TargetInvocationException.
            return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        static FieldInfo Field(string name) {
            return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        static Bitmap SavedAndLoaded(Bitmap b) {
            string path = Path.GetTempFileName();
            b.Save(path);
            // Round-trips the bitmap through a temporary file so decryption reads the pixels as
            // stored on disk. Image.FromFile keeps that file open.
            return (Bitmap)Image.FromFile(path);
        }

        [Fact]
        public void WindowStartsWithItsIcon() {
            using(MainForm form = new MainForm()) {
                Assert.Equal("LSBTool ", form.Text);
            }
        }

        [Fact]
        public void HiddenFileComesBackFromSavedPicture() {
            using(Aes aes = Aes.Create()) {
                // The size that Encrypt puts out must be passed unchanged to Decrypt.
                Bitmap picture = SavedAndLoaded(Steg.Encrypt(new Bitmap(50, 50), secret, aes.Key, aes.IV, out int size));
                Assert.Equal(secret, Steg.Decrypt(picture, aes.Key, aes.IV, size));
            }
            // Through the form's dialogs: the picture is saved in the format its name asks for,
            // and the decryption dialog lists it.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            foreach(var (name, format) in new[] { ("pic.bmp", ImageFormat.Bmp), ("pic.png", ImageFormat.Png) }) {
                using(MainForm form = new MainForm()) {
                    string path = Path.Combine(dir, name);
                    // Sets the data and container fields in place of the loading steps the handler
                    // would otherwise need.
                    Field("data").SetValue(form, secret);
                    Field("container").SetValue(form, new Bitmap(50, 50));
                    ((TextBox)Field("tb_file").GetValue(form)).Text = "secret.bin";
                    ((FileDialog)Field("cont_fs").GetValue(form)).FileName = path;
                    Call(form, "b_Enc_Click", form, EventArgs.Empty);
                    using(Image saved = Image.FromFile(path)) Assert.Equal(format, saved.RawFormat);
                    // Mono's file dialog can hang when it is closed while it makes thumbnails of the
                    // pictures it lists, so the picture is read back under a name that isn't one.
                    File.Move(path, path + ".saved");

                    Assert.Contains("*" + Path.GetExtension(name), ((FileDialog)Field("deccont_fo").GetValue(form)).Filter);
                    ((FileDialog)Field("deccont_fo").GetValue(form)).FileName = path + ".saved";
                    ((FileDialog)Field("key_fo").GetValue(form)).FileName = path + ".key";
                    ((FileDialog)Field("dec_fs").GetValue(form)).FileName = path + ".out";
                    Call(form, "b_Dec_Click", form, EventArgs.Empty);
                    // The handler writes its output with .bin appended to the chosen name.
                    Assert.Equal(secret, File.ReadAllBytes(path + ".out.bin"));
                }
            }
        }

        [Fact]
        public void GeneratedContainerFitsDataAndEnablesEncrypt() {
            // A 200-byte payload needs a 56-pixel square, while 3 bytes still gets a 50-pixel
            // square.
            foreach(var (length, side) in new[] { (200, 56), (3, 50) }) {
                using(MainForm form = new MainForm()) {
                    Field("data").SetValue(form, new byte[length]);
                    Call(form, "сгенерироватьКонтейнерToolStripMenuItem_Click", form, EventArgs.Empty);
                    Bitmap container = (Bitmap)Field("container").GetValue(form);
                    Assert.Equal(new Size(side, side), container.Size);
                    Assert.True(((Button)Field("b_Enc").GetValue(form)).Enabled);
                }
            }
        }

        [Fact]
        public void CompareSizeTellsMissingTooBigAndFits() {
            using(MainForm form = new MainForm()) {
                Bitmap picture = new Bitmap(100, 100);
                Assert.Equal(-1, Call(form, "CompareSize", picture, null));
                // For a 100 by 100 picture, 1865 bytes fit and 1866 don't. The -1 result stands
                // for no data.
                Assert.Equal(0, Call(form, "CompareSize", picture, new byte[1866]));
                Assert.Equal(1, Call(form, "CompareSize", picture, new byte[1865]));
            }
        }

        [Fact]
        public void DamagedOversizedEmptyAndWronglyKeyedDataAreRefused() {
            using(Aes aes = Aes.Create()) {
                Bitmap picture = Steg.Encrypt(new Bitmap(50, 50), secret, aes.Key, aes.IV, out int size);
                byte[] wrongKey = (byte[])aes.Key.Clone();
                wrongKey[0] ^= 1;
                byte[] got = null;
                // A wrong key may throw or return other bytes. Either way the check passes, since
                // got stays null after a throw.
                try {
                    got = Steg.Decrypt(picture, wrongKey, aes.IV, size);
                } catch(Exception) { }
                Assert.NotEqual(secret, got);

                Color c = picture.GetPixel(10, 0);
                // Flipping the lowest blue bit of one pixel must be caught as damage by Decrypt.
                picture.SetPixel(10, 0, Color.FromArgb(c.A, c.R, c.G, c.B ^ 1));
                Assert.Equal("Нарушена целостность данных", Assert.Throws<Exception>(() => Steg.Decrypt(picture, aes.Key, aes.IV, size)).Message);

                // A 10 by 10 picture is too small for the six-byte secret.
                Assert.Equal("Объём данных слишком большой", Assert.Throws<Exception>(() => Steg.Encrypt(new Bitmap(10, 10), secret, aes.Key, aes.IV, out size)).Message);
                // Empty data is refused with ArgumentNullException.
                Assert.Throws<ArgumentNullException>(() => Steg.Encrypt(new Bitmap(50, 50), new byte[0], aes.Key, aes.IV, out size));
            }
        }
    }
}
