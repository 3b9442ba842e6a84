/*
 * Drives a PhotoViewer through xUnit facts without ever showing it. Each test builds a Viewer over
 * a fresh temporary folder, sends key presses straight into the title box's KeyDown handler, calls
 * timer and mouse handlers by reflection, and reads the private fields they change. Viewer
 * switches the process's current directory to that folder before the form is built and restores it
 * on dispose, which is why tests run one at a time. Timer Tick handlers are called by hand, so
 * only the schedule and editor tests depend on the clock.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using JalnoRo;
using Xunit;

// The viewer finds its folder through the process's current directory, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalnoRo.Tests
{
    /// <summary>
    /// A PhotoViewer on a temporary BRINENEX folder holding copies of sample.jpg under the given
    /// names ("_sa.txt" is written with the lines "Reflections" and "Thirds").
    /// </summary>
    sealed class Viewer : IDisposable
    {
        public readonly PhotoViewer Form;
        public readonly string ShowFolder;
        /// <summary>
        /// A random name under the temp path keeps each test's files apart; the whole tree is
        /// deleted in Dispose.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string previousDirectory = Directory.GetCurrentDirectory();

        public Viewer(params string[] names)
        {
            // Files go into the BRINENEX subfolder, but the current directory is set to its
            // parent, so the viewer is expected to find BRINENEX relative to the current
            // directory.
            ShowFolder = Directory.CreateDirectory(Path.Combine(folder, "BRINENEX")).FullName;
            foreach (var name in names)
                if (name == "_sa.txt")
                    File.WriteAllLines(Path.Combine(ShowFolder, name), new[] { "Reflections", "Thirds" });
                else
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.jpg"), Path.Combine(ShowFolder, name));
            // This must happen before the PhotoViewer is constructed, because the first test
            // checks category text right after construction without any key press.
            Directory.SetCurrentDirectory(folder);
            Form = new PhotoViewer();
            // The schedule runs a whole day from now, so no countdown shows whatever the hour.
            Set("timeAtBeginning", DateTime.Now);
            Set("totalSecondsAvailableForSlideShow", 86400.0);
        }

        /// <summary>
        /// Each key becomes its own KeyDown call with a null sender, in the order given, so
        /// Press(Keys.Right, Keys.S) moves first and then toggles the slide show.
        /// </summary>
        public void Press(params Keys[] keys)
        {
            foreach (var key in keys)
                Call("richTextBoxTitle_KeyDown", null, new KeyEventArgs(key));
        }

        /// <summary>
        /// GetMethod returns null for a misspelt or renamed handler, which surfaces as a
        /// NullReferenceException; exceptions thrown inside the handler arrive wrapped in a
        /// TargetInvocationException.
        /// </summary>
        public void Call(string method, params object[] args) =>
            typeof(PhotoViewer).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);

        /// <summary>
        /// The cast fails at run time if the field's type changes, and a missing field gives a
        /// NullReferenceException from Field.
        /// </summary>
        public T Get<T>(string field) => (T)Field(field).GetValue(Form);

        public void Set(string field, object value) => Field(field).SetValue(Form, value);

        static FieldInfo Field(string name) => typeof(PhotoViewer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Trimmed because the rich text box's text can carry surrounding whitespace that the
        /// assertions ignore.
        /// </summary>
        public string Title => Get<RichTextBox>("richTextBoxTitle").Text.Trim();

        /// <summary>
        /// The form goes first and the directory is restored before the delete, since Windows will
        /// not delete a folder that is some process's current directory.
        /// </summary>
        public void Dispose()
        {
            Form.Dispose();
            Directory.SetCurrentDirectory(previousDirectory);
            Directory.Delete(folder, true);
        }
    }

    public class PhotoViewerTests
    {
        /// <summary>
        /// The counts read 1/2 and 2/2 with three files present, so _sa.txt is not counted as a
        /// photo; each category's title screen comes before its first photo.
        /// </summary>
        [Fact]
        public void Start_shows_the_first_category_title_with_subtitles_from_sa_txt_and_counts_without_it()
        {
            using (var v = new Viewer("_sa.txt", "CR Door.jpg", "SA Puddle.jpg"))
            {
                Assert.Equal("COMPOSITION RULES", v.Get<TextBox>("textBoxCategory").Text);
                Assert.Equal("Thirds", v.Get<TextBox>("textBoxSubCategory").Text);
                Assert.Contains("Riverbend Shutter Guild  COMPOSITION RULES", v.Title);

                v.Press(Keys.Right);
                Assert.StartsWith("1/2 CR Door", v.Title);

                v.Press(Keys.Right);
                Assert.Equal("SPECIAL ASSIGNMENT", v.Get<TextBox>("textBoxCategory").Text);
                Assert.Equal("Reflections", v.Get<TextBox>("textBoxSubCategory").Text);
                v.Press(Keys.Right);
                Assert.StartsWith("2/2 SA Puddle", v.Title);
            }
        }

        /// <summary>
        /// The expected title is the counter, the name without extension, then a summary built from
        /// the EXIF data of sample.jpg.
        /// </summary>
        [Fact]
        public void Right_shows_the_photo_with_counter_name_and_exif_summary()
        {
            using (var v = new Viewer("NA Eagle.jpg"))
            {
                Assert.Null(v.Get<PictureBox>("pictureBoxPhoto").Image);
                v.Press(Keys.Right);
                Assert.NotNull(v.Get<PictureBox>("pictureBoxPhoto").Image);
                Assert.Equal("1/1 NA Eagle 50 mm, ISO 200, f/5.6, 1/250 sec, 4/9/2023 1:20 PM, Lens: EF50mm f/1.8 STM, Camera: Canon EOS 80D", v.Title);
            }
        }

        /// <summary>
        /// Reading Width on a disposed Image throws ArgumentException, which is how the test shows
        /// that pictures left behind are disposed; the first Home or End press only shows a prompt.
        /// </summary>
        [Fact]
        public void Left_wraps_from_the_first_file_Home_and_End_act_on_the_second_press_and_left_photos_are_released()
        {
            using (var v = new Viewer("NA a.jpg", "NA b.jpg", "NA c.jpg"))
            {
                var box = v.Get<PictureBox>("pictureBoxPhoto");
                v.Press(Keys.Right);
                var first = box.Image;
                v.Press(Keys.Left);
                Assert.StartsWith("3/3 NA c", v.Title);
                Assert.Throws<ArgumentException>(() => first.Width);

                var last = box.Image;
                v.Press(Keys.Home);
                Assert.Equal("Press the HOME key again to go to first photo", v.Title);
                v.Press(Keys.Home);
                Assert.Equal("NATURE", v.Get<TextBox>("textBoxCategory").Text);
                Assert.Throws<ArgumentException>(() => last.Width);
                v.Press(Keys.Right);
                Assert.StartsWith("1/3 NA a", v.Title);

                v.Press(Keys.End);
                Assert.Equal("Press the END key again to go to last photo", v.Title);
                v.Press(Keys.End);
                Assert.StartsWith("3/3 NA c", v.Title);
            }
        }

        /// <summary>
        /// Four ticks leave the label up and the timer running; the fifth hides the label and stops
        /// the timer.
        /// </summary>
        [Fact]
        public void A_name_ending_C_blinks_the_critique_label_three_times()
        {
            using (var v = new Viewer("NA Fox C.jpg"))
            {
                var label = v.Get<Label>("labelCritiqueRequested");
                var timer = v.Get<System.Windows.Forms.Timer>("timerCritiqueRequested");
                v.Press(Keys.Right);
                Assert.True(label.Visible);
                Assert.True(timer.Enabled);

                for (var tick = 0; tick < 4; tick++)
                    v.Call("timerCritiqueRequested_Tick", null, EventArgs.Empty);
                Assert.True(label.Visible);
                Assert.True(timer.Enabled);
                v.Call("timerCritiqueRequested_Tick", null, EventArgs.Empty);
                Assert.False(label.Visible);
                Assert.False(timer.Enabled);
            }
        }

        /// <summary>
        /// The delay starts at 6000 ms and Up adds 2000, giving 8000; the Down presses give 6000,
        /// 4000, 2000 and then stay at 2000, and the title shows that delay in seconds. Two ticks
        /// go from a to b and then wrap back to a.
        /// </summary>
        [Fact]
        public void Slide_show_starts_stops_changes_delay_and_wraps()
        {
            using (var v = new Viewer("NA a.jpg", "NA b.jpg"))
            {
                var timer = v.Get<System.Windows.Forms.Timer>("timerSlideShow");
                v.Press(Keys.Right, Keys.S);
                Assert.True(timer.Enabled);
                Assert.Equal(6000, timer.Interval);
                v.Press(Keys.S);
                Assert.False(timer.Enabled);

                v.Press(Keys.Up);
                Assert.Equal(8000, timer.Interval);
                v.Press(Keys.Down, Keys.Down, Keys.Down, Keys.Down);
                Assert.Equal(2000, timer.Interval);
                Assert.Equal("2", v.Title);

                v.Press(Keys.S);
                v.Call("timerSlideShow_Tick", null, EventArgs.Empty);
                Assert.StartsWith("2/2 NA b", v.Title);
                v.Call("timerSlideShow_Tick", null, EventArgs.Empty);
                Assert.StartsWith("1/2 NA a", v.Title);
                v.Press(Keys.Escape);
                Assert.False(timer.Enabled);
            }
        }

        [Fact]
        public void A_click_doubles_the_photo_and_Escape_restores_it()
        {
            using (var v = new Viewer("NA a.jpg"))
            {
                var box = v.Get<PictureBox>("pictureBoxPhoto");
                v.Press(Keys.Right);
                var bounds = box.Bounds;

                // A press at (10,10) released at (20,20) moved the pointer, so the bounds must
                // stay as they were.
                v.Call("Form1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0));
                v.Call("Form1_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                Assert.Equal(bounds, box.Bounds);

                v.Call("Form1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0));
                v.Call("Form1_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0));
                // A press and release at the same point doubles the width and height and shifts
                // the box by the click's coordinates, here 100 and 50.
                Assert.Equal(new Rectangle(bounds.X - 100, bounds.Y - 50, bounds.Width * 2, bounds.Height * 2), box.Bounds);

                v.Press(Keys.Escape);
                Assert.Equal(bounds, box.Bounds);
            }
        }

        [Fact]
        public void R_rotates_L_drops_the_exif_summary_and_minus_and_equals_resize_the_title()
        {
            using (var v = new Viewer("NA Eagle.jpg"))
            {
                var title = v.Get<RichTextBox>("richTextBoxTitle");
                v.Press(Keys.Right, Keys.R);
                // R is expected to hand back the picture with width and height swapped, 48 by 64.
                Assert.Equal(new Size(48, 64), v.Get<PictureBox>("pictureBoxPhoto").Image.Size);

                v.Press(Keys.L);
                Assert.Equal("1/1 NA Eagle", v.Title);

                var size = title.Font.SizeInPoints;
                v.Press(Keys.Oemplus);
                // Font sizes are compared to two decimal places: one plus press raises the size by
                // a point, and two minus presses bring it to a point below where it started.
                Assert.Equal(size + 1, title.Font.SizeInPoints, 2);
                v.Press(Keys.OemMinus, Keys.OemMinus);
                Assert.Equal(size - 1, title.Font.SizeInPoints, 2);
            }
        }

        /// <summary>
        /// After Q the form is already disposed; the Viewer's own Dispose then calls Form.Dispose a
        /// second time.
        /// </summary>
        [Fact]
        public void Q_closes_the_form()
        {
            using (var v = new Viewer("NA a.jpg"))
            {
                v.Press(Keys.Q);
                Assert.True(v.Form.IsDisposed);
            }
        }

        [Fact]
        public void Space_opens_the_exif_dialog_which_follows_to_the_last_file_and_Escape_closes()
        {
            using (var v = new Viewer("NA Eagle.jpg", "NA Fox.jpg"))
            {
                // The dialog is expected to list EXIF tags such as Make but to leave out Image
                // Width, and its title names the current file without the extension.
                v.Press(Keys.Right, Keys.Space);
                var dialog = v.Get<ExifDialog>("exifDialog");
                var list = dialog.Controls.OfType<ListView>().Single();
                Func<string[]> tags = () => list.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                Assert.Equal("EXIF: NA Eagle", dialog.Text);
                Assert.Contains("Make", tags());
                Assert.DoesNotContain("Image Width", tags());
                Assert.Equal("Canon", list.Items.Cast<ListViewItem>().First(item => item.Text == "Make").SubItems[1].Text);

                v.Press(Keys.Right);
                Assert.Equal("EXIF: NA Fox", dialog.Text);
                Assert.Contains("Make", tags());

                // Escape must both dispose the dialog and clear the field, so that the next Space
                // builds a new dialog instead of reusing the disposed one.
                v.Press(Keys.Escape);
                Assert.True(dialog.IsDisposed);
                Assert.Null(v.Get<ExifDialog>("exifDialog"));
                v.Press(Keys.Space);
                Assert.NotSame(dialog, v.Get<ExifDialog>("exifDialog"));
            }
        }

        [Fact]
        public void E_hands_the_photo_to_the_editor_as_one_argument()
        {
            // The launched program is expected to write each argument it receives as one line in
            // the file named by PHOTOSHOP_STUB_LOG. One line holding the full path, spaces
            // included, shows the path was passed as a single argument.
            var log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("PHOTOSHOP_STUB_LOG", log);
            try
            {
                using (var v = new Viewer("NA Fox C.jpg"))
                {
                    v.Press(Keys.Right, Keys.E);
                    // Polls every 100 ms for up to 100 rounds, about ten seconds, because the
                    // editor runs as a separate process.
                    for (var wait = 0; wait < 100 && new FileInfo(log).Length == 0; wait++)
                        Thread.Sleep(100);
                    Assert.Equal(new[] { Path.Combine(v.ShowFolder, "NA Fox C.jpg") }, File.ReadAllLines(log));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PHOTOSHOP_STUB_LOG", null);
                File.Delete(log);
            }
        }

        [Fact]
        public void O_has_its_video_beside_the_program()
        {
            // Passes only when Order!.mkv is copied into the startup folder alongside the build
            // output.
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Order!.mkv")));
        }

        /// <summary>
        /// The expected arrays read as running totals that start at 0 and repeat the total at the
        /// end. A plain photo adds 4, so NA a takes 2 to 6. A C ending adds 12, taking 6 to 18. Z
        /// adds 1 and the CC … 01 name adds 2. _sa.txt adds 0.
        /// </summary>
        [Fact]
        public void Weights_count_C_three_times_Z_a_quarter_and_CC_01_a_half_and_sa_txt_nothing()
        {
            using (var v = new Viewer("CC Sky CC 01.jpg", "NA a.jpg", "NA b C.jpg", "Z c.jpg"))
            {
                Assert.Equal(new[] { 0, 2, 6, 18, 19, 19 }, v.Get<int[]>("virtualPhotoNumber"));
                Assert.Equal(19, v.Get<int>("numVirtualPhotosToDisplay"));
            }
            using (var v = new Viewer("_sa.txt", "NA a.jpg", "NA b.jpg"))
                Assert.Equal(new[] { 0, 0, 4, 8, 8 }, v.Get<int[]>("virtualPhotoNumber"));
        }

        [Fact]
        public void Schedule_colours_the_counter_counts_down_and_arms_the_move_along_timer()
        {
            using (var v = new Viewer("NA a.jpg", "NA b.jpg", "NA c.jpg"))
            {
                var timer = v.Get<System.Windows.Forms.Timer>("timerHadBetterMoveAlong");
                // With DateTime.MinValue as the start, moving to a photo must not arm the
                // move-along timer.
                v.Set("timeAtBeginning", DateTime.MinValue);
                v.Press(Keys.Right);
                Assert.False(timer.Enabled);

                // b is due a third of the way through and c two thirds: 400 s and 800 s of 1200.
                v.Set("totalSecondsAvailableForSlideShow", 1200.0);
                v.Set("timeAtBeginning", DateTime.Now);
                v.Press(Keys.Right);
                // \cf1 and \cf3 are RTF colour-table switches in the title's markup, so the
                // counter's colour depends on how far the show is ahead of or behind the schedule.
                Assert.Contains(@"\cf1 2/3", v.Get<string>("currentPhotoTitle"));
                Assert.DoesNotContain("[", v.Get<string>("currentPhotoTitle"));
                Assert.True(timer.Enabled);
                // Shown at the start of a 1200 s schedule, b is expected to arm the timer for
                // roughly the 800 s until c is due, less the moments already spent.
                Assert.InRange(timer.Interval, 790000, 800000);

                // Backdating the start by 795 s leaves about 5 s before c is due. Going back to a
                // then uses a 2000 ms interval, and b shows a bracketed countdown of 0 to 4 with
                // an interval between 2000 and 4500 ms.
                v.Set("timeAtBeginning", DateTime.Now.AddSeconds(-795));
                v.Press(Keys.Left);
                Assert.Contains(@"\cf3 1/3", v.Get<string>("currentPhotoTitle"));
                Assert.Equal(2000, timer.Interval);
                v.Press(Keys.Right);
                Assert.Matches(new Regex(@"\[[0-4]\] \\cf3 2/3"), v.Get<string>("currentPhotoTitle"));
                Assert.InRange(timer.Interval, 2000, 4500);
            }
        }

        /// <summary>
        /// A tick after M does not move on; after A it advances from a to b, and a further tick
        /// stays on b, the last file.
        /// </summary>
        [Fact]
        public void Move_along_tick_advances_only_after_A_and_not_past_the_last_file()
        {
            using (var v = new Viewer("NA a.jpg", "NA b.jpg"))
            {
                v.Press(Keys.M, Keys.Right);
                v.Call("timerHadBetterMoveAlong_Tick", null, EventArgs.Empty);
                Assert.StartsWith("1/2 NA a", v.Title);
                v.Press(Keys.A);
                v.Call("timerHadBetterMoveAlong_Tick", null, EventArgs.Empty);
                Assert.StartsWith("2/2 NA b", v.Title);
                v.Call("timerHadBetterMoveAlong_Tick", null, EventArgs.Empty);
                Assert.StartsWith("2/2 NA b", v.Title);
            }
        }
    }
}
