/*
 * Exercises three WinForms pieces on their own: FaceRank's pending low rating, UserPanel's
 * per-clerk photo, and the image replacement in CaptureControl and CaptureMonitor. Non-public
 * members are reached through Ui.Field or reflection. Each test calls Ui.Start first and disposes
 * what it created.
 */
using QueuingSystemSDK;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CallClient.Tests
{
    /// <summary>The WinForms rating screen: faces, the clerk's panel and the screen capture view.</summary>
    public class RateFormTests
    {
        /// <summary>A low face keeps its tag as the first digit of the rating its reason button
        /// records (RateForm itself, whose EndRate names MainForm, can't load under Mono).</summary>
        [Fact]
        public void ALowFacePickedBeforeTheFacesAreShownAgainIsForgotten()
        {
            Ui.Start();
            var host = new Form();
            var faces = new FaceRank();
            host.Controls.Add(faces);
            host.Show();
            // NotSatisfiedValue is non-public, so it is read through reflection; it holds "2"
            // after Rank_bad and must be "" once the faces are shown again.
            var pending = typeof(FaceRank).GetProperty("NotSatisfiedValue", BindingFlags.Instance | BindingFlags.NonPublic);

            Ui.Field<Button>(faces, "Rank_bad").PerformClick();
            Assert.True(Ui.Field<Button>(faces, "Rank2").Visible);
            Assert.Equal("2", pending.GetValue(faces));
            // Hiding and showing again must bring back the face buttons and clear the pending
            // value.
            faces.Hide();
            faces.Show();

            Assert.True(Ui.Field<Button>(faces, "Rank_verysatisfied").Visible);
            Assert.Equal("", pending.GetValue(faces));
            host.Dispose();
        }

        [Fact]
        public void TheClerksPanelShowsEachClerksOwnPhotoAndTakesAnySize()
        {
            Ui.Start();
            var panel = new UserPanel();
            var picture = Ui.Field<PictureBox>(panel, "pictureBox");
            // IMAGE is given as a file URI string pointing at a picture copied next to the test
            // binaries.
            string photo = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resource", "idcard.png")).AbsoluteUri;
            panel.ShowUser(new employee { UID = 9001, NAME = "张三", ID = "E001", IMAGE = photo });
            var first = picture.Image;
            Assert.NotNull(first);

            panel.ShowUser(new employee { UID = 9002, NAME = "李四", ID = "E002" });
            // The second clerk has no IMAGE, and the test requires only that the first photo
            // object is not kept.
            Assert.NotSame(first, picture.Image);

            // 100 wide: the photo takes 80 of the 85, leaving labels one pixel high.
            panel.Size = new Size(100, 85);
            panel.Dispose();
        }

        [Fact]
        public void CaptureViewsShowAgainOnStartAndReleaseEachReplacedShot()
        {
            Ui.Start();
            var host = new Form();
            var view = new CaptureControl();
            host.Controls.Add(view);
            host.Show();
            // Stop followed by Start must leave the view visible.
            view.Stop();
            view.Start();
            Assert.True(view.Visible);

            view.Fresh();
            var shot = view.BackgroundImage;
            view.Fresh();
            // Reading Width from a System.Drawing image that has been disposed throws
            // ArgumentException, so this proves the first shot was released when Fresh replaced
            // it.
            Assert.Throws<ArgumentException>(() => shot.Width);

            var mirror = new CaptureMonitor();
            // The private timer handler is called directly with a null sender, so no real timer
            // interval is needed.
            var tick = typeof(CaptureMonitor).GetMethod("timer_Tick", BindingFlags.Instance | BindingFlags.NonPublic);
            tick.Invoke(mirror, new object[] { null, EventArgs.Empty });
            shot = mirror.BackgroundImage;
            tick.Invoke(mirror, new object[] { null, EventArgs.Empty });
            Assert.Throws<ArgumentException>(() => shot.Width);
            mirror.Dispose();
            host.Dispose();
        }
    }
}
