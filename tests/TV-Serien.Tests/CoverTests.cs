/*
 * Checks that a series cover is stored as a JPEG in the profile's Img folder. A cover can be set
 * by dropping a picture onto the main window; when it is missing, the program downloads an
 * encrypted copy and decrypts it. Cover maps a series id to that local file. Shown selects a row
 * and reads the image that pictureBox2 then holds. Each test resets the program folder, starts its
 * own Form1 and closes it in finally.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace zip_test.Tests
{
    public class CoverTests
    {
        /// <summary>
        /// The local cover path for a series id in the default profile. The tests check whether
        /// this file exists to see whether the program saved a cover.
        /// </summary>
        static string Cover(string id)
        {
            return Path.Combine(Ui.Dir, "Data/Users/belmevio/Img/" + id + ".jpg");
        }

        /// <summary>
        /// Clearing first leaves the given row as the only selection. The 100 ms pump lets the
        /// selection handler load the cover before the picture box is read.
        /// </summary>
        static Image Shown(Form1 f, int row)
        {
            f.listView1.SelectedIndices.Clear();
            f.listView1.Items[row].Selected = true;
            Ui.Pump(100);
            return Ui.Field<PictureBox>(f, "pictureBox2").Image;
        }

        [Fact]
        public void DroppedPictureBecomesTheSeriesCover()
        {
            Ui.Reset();
            Ui.WriteList("belmevio", Ui.Three());
            string picture = Path.Combine(Path.GetTempPath(), "tvs-drop.png");
            // The picture is 290x380. The assertion below expects the shown image at 145x190,
            // exactly half of each side.
            using (FileStream s = new FileStream(picture, FileMode.Create)) new Bitmap(290, 380).Save(s, ImageFormat.Png);
            string video = Path.Combine(Path.GetTempPath(), "tvs-drop.mkv");
            File.WriteAllBytes(video, new byte[] { 0x1A, 0x45, 0xDF, 0xA3, 0x01, 0x00, 0x00, 0x00 });
            Form1 f = Ui.Start();
            try
            {
                f.listView1.Items[2].Selected = true;
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { video });   // accepted, but no picture
                Ui.Call(f, "OnDragEnter", f, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None));
                Ui.Call(f, "OnDragDrop", f, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                // Row 2 is The Wire, because rows are sorted by name. Dropping a file that is not
                // a picture must not create its cover.
                Assert.False(File.Exists(Cover("id-wire")));

                data = new DataObject(DataFormats.FileDrop, new[] { picture });
                Ui.Call(f, "OnDragEnter", f, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None));
                Ui.Call(f, "OnDragDrop", f, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.True(File.Exists(Cover("id-wire")));
                // Selecting another row first means that selecting row 2 again reloads its cover.
                // The size check then sees the saved file rather than the picture still on screen.
                Shown(f, 0);
                Assert.Equal(new Size(145, 190), Shown(f, 2).Size);
            }
            finally { Ui.Close(f); }
        }

        [Fact]
        public void MissingCoverComesFromTheHomepageOrStaysGrey()
        {
            Ui.Reset();
            Ui.WriteList("belmevio", Ui.Three());
            string www = Path.Combine(Path.GetTempPath(), "tvs-covers");
            string img = Path.Combine(www, "homepage.example/user1/TV-Serien/Img");
            Directory.CreateDirectory(img);
            string jpg = Path.Combine(www, "cover.jpg");
            using (FileStream s = new FileStream(jpg, FileMode.Create)) new Bitmap(30, 40).Save(s, ImageFormat.Jpeg);
            // The stub serves this folder to requests sent through the proxy set up in Ui. The
            // cover is placed under a subpath that repeats the profile's image address.
            System.Diagnostics.Process homepage = Ui.Homepage(www);
            Form1 f = Ui.Start();
            try
            {
                // EncryptFile belongs to Form1, so the server copy can only be written once Form1
                // runs. Row 1 is Lost, and its cover must arrive decrypted, byte for byte equal to
                // the original JPEG.
                f.EncryptFile(jpg, Path.Combine(img, "id-lost.cry"));
                Assert.Equal(new Size(30, 40), Shown(f, 1).Size);
                Assert.Equal(File.ReadAllBytes(jpg), File.ReadAllBytes(Cover("id-lost")));

                // Dr. House (row 0) has no cover locally or on the server. The box must fall back
                // to the size of its InitialImage, and no local file may appear.
                Image grey = Ui.Field<PictureBox>(f, "pictureBox2").InitialImage;
                Assert.Equal(grey.Size, Shown(f, 0).Size);
                Assert.False(File.Exists(Cover("id-house")));
            }
            finally { Ui.Close(f); homepage.Kill(); }
        }
    }
}
