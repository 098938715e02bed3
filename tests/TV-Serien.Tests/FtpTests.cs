/*
 * Checks uploading the list and covers to a local pyftpdlib server. Server starts the server on a
 * free loopback port, waits until it accepts connections and writes a profile whose FTP root and
 * login point at it. Upload types the password into the upload dialog, runs it and returns the
 * status text. Done stops the server and closes Form1 only if Form1 was started. Covers land
 * encrypted as Img/<id>.cry and are checked by decrypting them with Form1's DecryptFile.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace zip_test.Tests
{
    public class FtpTests
    {
        // pyftpdlib on a free loopback port serving a temp folder (user1/secret), and a profile whose FTP root points at it.
        static Process Server(out string root)
        {
            int port = Ui.FreePort();
            string dir = Path.Combine(Path.GetTempPath(), "ftp" + port);
            // The profile's FTP root ends in user1/TV-Serien/, so uploads appear in this
            // subfolder. It is handed back as root for the assertions.
            root = Path.Combine(dir, "user1/TV-Serien");
            Directory.CreateDirectory(root);
            ProcessStartInfo p = new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + dir + " -u user1 -P secret");
            p.UseShellExecute = false;
            Process proc = Process.Start(p);
            // Polls up to 50 times, 100 ms apart (about 5 s), until a TCP connect succeeds. If
            // none does, the loop ends quietly and the test fails later at the upload.
            for (int i = 0; i < 50; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; } catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
            // Fields in Reset's order: name, web, img, default, ftp, login. No password is stored,
            // so Upload must type it into pw1 each time.
            Ui.Reset(new[] { "belmevio", Ui.Web, "http://homepage.example/user1/TV-Serien/Img/", "Ja", "ftp://127.0.0.1:" + port + "/user1/TV-Serien/", "user1" });
            Ui.WriteList("belmevio", Ui.Three());
            return proc;
        }

        /// <summary>
        /// Writes a w x 20 black JPEG as the local cover and returns its bytes for comparison with
        /// the decrypted upload. A different width changes the file, as with 40 and then 400 for
        /// id-lost.
        /// </summary>
        static byte[] Cover(string id, int w)
        {
            string path = Path.Combine(Ui.Dir, "Data/Users/belmevio/Img/" + id + ".jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (Bitmap b = new Bitmap(w, 20))
            using (FileStream fs = new FileStream(path, FileMode.Create)) b.Save(fs, System.Drawing.Imaging.ImageFormat.Jpeg);
            return File.ReadAllBytes(path);
        }

        // Opens the dialog from the menu, uploads with the password and returns the dialog's result text.
        static string Upload(Form1 f, string pw)
        {
            string result = null;
            Ui.OnDialog(d =>
            {
                Ui.Field<TextBox>(d, "pw1").Text = pw;
                Ui.Click(d, "upload");
                result = Ui.Field<Label>(d, "status").Text;
                Ui.Click(d, "close");
            });
            Ui.Click(f, "toolStrip_ftp");
            return result;
        }

        /// <summary>
        /// The server is killed first. f stays null when Ui.Start threw, and Close must not be
        /// called then.
        /// </summary>
        static void Done(Form1 f, Process ftp)
        {
            ftp.Kill();
            if (f == null) return;
            Ui.Close(f);
        }

        [Fact]
        public void UploadSendsListAndOnlyNewOrChangedCoversEncrypted()
        {
            string root;
            Process ftp = Server(out root);
            Form1 f = null;
            try
            {
                // Dr. House gets no local cover, so the first upload sends 2 of the 3 series'
                // covers.
                byte[] wire = Cover("id-wire", 30), lost = Cover("id-lost", 40);
                f = Ui.Start();
                Assert.Equal("Upload fertig: Liste und 2 Cover übertragen.", Upload(f, "secret"));
                Assert.Equal(File.ReadAllText(f.path_xml), File.ReadAllText(Path.Combine(root, "TV-Serien.xml")));
                string plain = Path.Combine(root, "plain.jpg");
                f.DecryptFile(Path.Combine(root, "Img/id-wire.cry"), plain);
                Assert.Equal(wire, File.ReadAllBytes(plain));
                f.DecryptFile(Path.Combine(root, "Img/id-lost.cry"), plain);
                Assert.Equal(lost, File.ReadAllBytes(plain));

                // Both remote copies are deleted before the second upload. Only id-lost, rewritten
                // at 400 px wide, is sent again, and id-wire stays missing. So unchanged covers
                // are recognised without checking what the server holds.
                File.Delete(Path.Combine(root, "Img/id-wire.cry"));
                File.Delete(Path.Combine(root, "Img/id-lost.cry"));
                Cover("id-lost", 400);
                Assert.Equal("Upload fertig: Liste und 1 Cover übertragen.", Upload(f, "secret"));
                Assert.False(File.Exists(Path.Combine(root, "Img/id-wire.cry")));
                Assert.True(File.Exists(Path.Combine(root, "Img/id-lost.cry")));
            }
            finally { Done(f, ftp); }
        }

        [Fact]
        public void WrongPasswordIsReported()
        {
            string root;
            Process ftp = Server(out root);
            Form1 f = null;
            try
            {
                f = Ui.Start();
                // 530 is the FTP reply for a failed login. The list must not be written after it.
                Assert.Contains("530", Upload(f, "wrong"));
                Assert.False(File.Exists(Path.Combine(root, "TV-Serien.xml")));
            }
            finally { Done(f, ftp); }
        }
    }
}
