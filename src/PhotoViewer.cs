/*
 * Full-screen viewer for a folder tree of photos, driven mostly from the keyboard. The constructor
 * collects and sorts every file under a base folder and reads optional subtitle lines from
 * _sa.txt. It also builds a cumulative weight table that ShowPhoto uses to pace the run against a
 * fixed end time today. ShowPhoto is the hub: the constructor, the timers and the navigation keys
 * move currentPhotoIndex and then call it. It either puts up a category title screen, which
 * rewinds the index, or loads a JPEG with an RTF caption, or passes any other file to
 * Process.Start. Focus is always put back on the caption box, whose KeyDown handler carries every
 * command and whose catch reports failures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using MetadataExtractor.Formats.Iptc;
using MetadataExtractor.Formats.Jpeg;

namespace JalnoRo
{
    /// <summary>
    /// All viewer state lives in these fields, shared by the constructor, ShowPhoto and the event
    /// handlers, so index, category and timing fields are changed together in the order the
    /// handlers use.
    /// </summary>
    public class PhotoViewer : Form
    {
        /// <summary>
        /// Root folder scanned for files: the first command-line argument, else a BRINENEX folder
        /// under the working directory, else a folder the user picks.
        /// </summary>
        string basePath = "";
        /// <summary>
        /// Full paths of every file under basePath, subfolders included, sorted once in the
        /// constructor; currentPhotoIndex and virtualPhotoNumber both index into this order.
        /// </summary>
        string[] photos;
        /// <summary>
        /// Two-character prefix of the last file name ShowPhoto examined; a change to a known
        /// prefix triggers that category's title screen.
        /// </summary>
        string displayedCategory = "";

        /// <summary>
        /// Count of all files found, _sa.txt included.
        /// </summary>
        int numPhotos;
        /// <summary>
        /// Sum of the per-file weights from NumberOfVirtualPhotosThisFilenameCountsAs; it is the
        /// denominator of every schedule fraction.
        /// </summary>
        int numVirtualPhotosToDisplay = 0;
        /// <summary>
        /// Total shown after the slash in the caption counter; one less than numPhotos when _sa.txt
        /// exists in basePath.
        /// </summary>
        int numPhotosToDisplay;
        /// <summary>
        /// Cumulative weight before each file, plus two trailing slots holding the total, so a
        /// lookup one past the current index stays in range. Example: weights 4, 12, 4 give 0, 4,
        /// 16, 20, 20.
        /// </summary>
        int[] virtualPhotoNumber;
        /// <summary>
        /// Added to the zero-based index to form the 1-based counter; drops to 0 when _sa.txt sorts
        /// first, so the first real photo still reads 1.
        /// </summary>
        int currentPhotoIndexAdjustment = 1;
        /// <summary>
        /// Index into photos. A title screen rewinds it by the step just taken, so it can briefly
        /// be -1 or numPhotos.
        /// </summary>
        int currentPhotoIndex = 0;
        /// <summary>
        /// RTF last assigned to the caption, kept so a font size change can re-apply it.
        /// </summary>
        string currentPhotoTitle;
        /// <summary>
        /// Slide show interval in seconds; Up and Down change it in steps of 2, never below 2.
        /// </summary>
        int slideShowDelay = 6;

        /// <summary>
        /// Open EXIF window, or null; its FormClosed handler resets this so Space can open a new
        /// one.
        /// </summary>
        ExifDialog exifDialog = null;
        /// <summary>
        /// Press point, last drag point, and the picture box position captured at startup that
        /// UnZoom restores.
        /// </summary>
        Point ptMouseDown, ptMouseMove, pictureBoxInitialLocation;
        bool isMouseDown = false;
        bool isZoomed = false;
        bool isMuted = false;
        /// <summary>
        /// Current magnification; it doubles on each click and so stays a power of two, which keeps
        /// UnZoom's divisions exact.
        /// </summary>
        int zoomFactor = 1;

        /// <summary>
        /// RTF header with a three-entry colour table: \cf1 light gray (200,200,200), \cf2 orange
        /// (255,178,102), \cf3 red (255,50,50). Every caption built from it must end with a closing
        /// brace.
        /// </summary>
        string rtfPrefix = @"{\rtf1\ansi\deff0{\colortbl;\red200\green200\blue200;\red255\green178\blue102;\red255\green50\blue50;} ";
        string fontColorLightGray = @"\cf1 ";
        string fontColorOrange = @"\cf2 ";
        string fontColorRed = @"\cf3 ";
        /// <summary>
        /// Subtitle lines read from _sa.txt: the first for the SA title screen, the second for CR;
        /// empty when the file or line is absent.
        /// </summary>
        string saText = "";
        string crText = "";
        /// <summary>
        /// When set, captions omit the EXIF summary.
        /// </summary>
        bool isLightsOut = false;

        /// <summary>
        /// MinValue means pacing has not started; ShowPhoto sets it on the first JPEG shown.
        /// </summary>
        DateTime timeAtBeginning = DateTime.MinValue;
        DateTime timeAtEnd;
        /// <summary>
        /// Seconds from the start of pacing to the deadline, fixed once the first JPEG is shown.
        /// </summary>
        double totalSecondsAvailableForSlideShow;

        /// <summary>
        /// Pacing deadline as hour and minute, on the same calendar day as the start.
        /// </summary>
        int meetingEndHour = 20;
        int meetingEndMinute = 55;

        /// <summary>
        /// Hide phases left in the critique banner blink.
        /// </summary>
        int numberOfCritiqueReqestedBlinks = 3;
        /// <summary>
        /// Indices recorded by the last two ShowPhoto calls that got past the category check; used
        /// to avoid flashing the critique banner again.
        /// </summary>
        int prevPhotoIndex = -1;
        int prev2PhotoIndex = -1;

        /// <summary>
        /// Toggled by A; lets the pacing timer step to the next photo instead of only beeping.
        /// </summary>
        bool allowTimerToAdvancePhotos = false;

        private PictureBox pictureBoxPhoto;
        private Timer timerSlideShow;
        private TextBox textBoxCategory;
        private Button buttonClose;
        private RichTextBox richTextBoxTitle;
        private TextBox textBoxSubCategory;
        private Label labelCritiqueRequested;
        private Timer timerCritiqueRequested;
        private Timer timerHadBetterMoveAlong;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs the whole startup: choose a folder, list and sort files, read _sa.txt, build the
        /// weight table, show the first entry and maximize. It ends the process if no folder is
        /// found and the picker is cancelled.
        /// </summary>
        public PhotoViewer()
        {
            InitializeComponent();

            // GetCommandLineArgs puts the executable path at index 0, so a folder argument is
            // args[1].
            var args = System.Environment.GetCommandLineArgs();
            if (args.Length > 1)
                basePath = args[1];
            else
            {
                var deBugPath = Path.Combine(System.IO.Directory.GetCurrentDirectory(), "BRINENEX");
                if (System.IO.Directory.Exists(deBugPath))
                    basePath = deBugPath;
                else
                {
                    using (FolderBrowserDialog fbd = new FolderBrowserDialog())
                    {
                        DialogResult result = fbd.ShowDialog();

                        // Cancel or an empty selection ends the process at once; nothing below
                        // runs without a base path.
                        if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                            basePath = fbd.SelectedPath;
                        else
                            System.Environment.Exit(0);
                    }
                }
            }

            // Takes every file regardless of type; non-JPEG files are later passed to
            // Process.Start instead of being drawn.
            photos = System.IO.Directory.GetFiles(basePath, "*.*", SearchOption.AllDirectories);
            var myList = new ArrayList();
            myList.AddRange(photos);
            // ArrayList.Sort uses the default, culture-sensitive string comparison on full paths;
            // this order is the show order, so files in one folder sharing a leading prefix come
            // out together.
            myList.Sort();
            photos = (string[])myList.ToArray(typeof(string));
            // numPhotosToDisplay starts at the full count and is reduced below if _sa.txt exists.
            numPhotosToDisplay = numPhotos = photos.Count();

            // Two extra slots hold the total weight as sentinels, filled after the loop below.
            virtualPhotoNumber = new int[numPhotosToDisplay + 2];

            // Only the _sa.txt directly in basePath is read here.
            var saPath = Path.Combine(basePath, "_sa.txt");
            if (File.Exists(saPath))
            {
                var lines = File.ReadAllLines(saPath);
                if (lines.Length > 0)
                    saText = lines[0];
                if (lines.Length > 1)
                    crText = lines[1];

                // The text file is taken out of the display total whether or not it sorts first.
                numPhotosToDisplay--;
                // If it sorts first, start on index 1 and lower the counter adjustment to 0, so
                // the first real file reads 1/N.
                if (Path.GetFileName(photos[0]) == "_sa.txt")
                {
                    currentPhotoIndex++;
                    currentPhotoIndexAdjustment--;
                }
            }

            // Each entry gets the weight of all earlier files, and _sa.txt adds nothing. Example:
            // weights 4, 12, 4 give 0, 4, 16 and a total of 20.
            for (var i = 0; i < numPhotos; i++)
            {
                virtualPhotoNumber[i] = numVirtualPhotosToDisplay;
                if (Path.GetFileName(photos[i]) != "_sa.txt")
                {
                    numVirtualPhotosToDisplay += NumberOfVirtualPhotosThisFilenameCountsAs(Path.GetFileName(photos[i]));
                }
            }
            virtualPhotoNumber[numPhotos] = numVirtualPhotosToDisplay;
            virtualPhotoNumber[numPhotos + 1] = numVirtualPhotosToDisplay;

            // Borderless and maximized for full-screen viewing.
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;

            try
            {
                // With delta 1, a known category prefix on the first file shows its title screen
                // and leaves the index one before that file.
                ShowPhoto(1);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            // Captured after the first ShowPhoto; UnZoom returns the box to this position.
            pictureBoxInitialLocation = pictureBoxPhoto.Location;
            WindowState = FormWindowState.Minimized;   // workaround to get reliable maximize behavior
            Show();
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Limit the focus of the form to just the RichTextbox Title
        /// </summary>
        private void SetMyFocus()
        {
            // Every key command is handled in richTextBoxTitle_KeyDown, so focus must come back
            // here after each caption change or dialog; a zero-length selection at 0 keeps the
            // caret at the start.
            richTextBoxTitle.Focus();
            richTextBoxTitle.SelectionStart = 0;
            richTextBoxTitle.SelectionLength = 0;
        }

        /// <summary>
        /// Gets a one-line exif summary
        /// </summary>
        /// <param name="filePathAndName"></param>
        /// <returns></returns>
        private string GetExifData(string filePathAndName)
        {
            // Each part stays empty when its tag is absent; several carry their own trailing comma
            // so the joined text reads as a list.
            string fStop = "";
            string isoSpeed = "";
            string dateOriginallyTaken = "";
            string expTime = "";
            string mm = "";
            string cameraMake = "";
            string cameraModel = "";
            string lensMake = "";
            string lensSpec = "";

            IEnumerable<MetadataExtractor.Directory> directories = ImageMetadataReader.ReadMetadata(filePathAndName);

            foreach (var directory in directories)
            {
                // Tags are matched by display name across every directory, and a later match
                // overwrites an earlier one, so whichever of Exposure Time or Shutter Speed comes
                // last fills expTime.
                foreach (var tag in directory.Tags)
                {
                    if (tag.Description != "")
                    {
                        if (tag.Name == "Exposure Time")
                            expTime = tag.Description;
                        else if (tag.Name == "F-Number")
                            fStop = tag.Description + ",";
                        else if (tag.Name == "Shutter Speed")
                            expTime = tag.Description;
                        else if (tag.Name == "ISO Speed Ratings")
                            isoSpeed = "ISO " + tag.Description + ",";
                        else if (tag.Name == "Focal Length")
                            mm = tag.Description + ",";
                        else if (tag.Name == "Date/Time Original")
                            dateOriginallyTaken = tag.Description;
                        else if (tag.Name == "Lens Model")
                            lensMake = tag.Description;
                        else if (tag.Name == "Lens Specification")
                            lensSpec = tag.Description;
                        else if (tag.Name == "Make")
                            cameraMake = tag.Description;
                        else if (tag.Name == "Model")
                            cameraModel = tag.Description;
                    }
                }
            }

            // Example: the descriptions "50 mm", "100", "f/8.0" and "1/250 sec" join as "50 mm,
            // ISO 100, f/8.0, 1/250 sec"; empty parts leave doubled spaces for the final Replace.
            string ret = mm + @" " + isoSpeed + @" " + fStop + @" " + expTime;

            if (dateOriginallyTaken != "")
            {
                // Parsed by fixed offsets as year:month:day hour:minute:second. A value shorter
                // than 19 characters, with non-digits, or naming an impossible date throws inside
                // the try, and the raw text is kept.
                if (dateOriginallyTaken.Length > 13)
                {
                    try
                    {
                        //2023:04:09 13:20:09
                        var dt = new DateTime(int.Parse(dateOriginallyTaken.Substring(0, 4)),
                            int.Parse(dateOriginallyTaken.Substring(5, 2)),
                            int.Parse(dateOriginallyTaken.Substring(8, 2)),
                            int.Parse(dateOriginallyTaken.Substring(11, 2)),
                            int.Parse(dateOriginallyTaken.Substring(14, 2)),
                            int.Parse(dateOriginallyTaken.Substring(17, 2)));
                        // Rewritten with the en-US short date and time pattern, whatever the
                        // machine's culture.
                        dateOriginallyTaken = dt.ToString("g", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                    }
                    catch
                    {

                    }
                }
                ret += @", " + dateOriginallyTaken;
            }

            // Lens Model wins over Lens Specification; only one is shown.
            if (lensMake != "")
                ret += @", Lens: " + lensMake;
            else if (lensSpec != "")
                ret += @", Lens: " + lensSpec;

            if (cameraMake != "" || cameraModel != "")
                ret += @", Camera: " + cameraMake + " " + cameraModel;


            // One pass replaces each pair of spaces with one, closing the gaps left by empty
            // fields.
            return ret.Replace("  ", " ");
        }

        /// <summary>
        /// Title screen for a category
        /// </summary>
        /// <param name="title"></param>
        /// <param name="subTitle"></param>
        /// <param name="delta"></param>
        private void ShowCategory(string title, string subTitle, int delta)
        {
            // The outgoing bitmap is disposed before the reference is dropped, and the title
            // screen shows on the black background.
            if (pictureBoxPhoto.Image != null)
                pictureBoxPhoto.Image.Dispose();
            pictureBoxPhoto.Image = null;
            textBoxCategory.Text = title;
            textBoxCategory.Visible = true;
            textBoxSubCategory.Text = subTitle;
            // The subtitle box shows only when there is text, as with the _sa.txt lines for SA and
            // CR.
            textBoxSubCategory.Visible = (subTitle != "");

            // Undoes the step that reached this file. After a Right from k-1 to k the index
            // returns to k-1, so the next Right reaches k again and, with displayedCategory now
            // matching, shows it as a photo. Left works the same way in reverse.
            currentPhotoIndex -= delta;


            // The banner is repeated fifteen times in orange and gray to fill the one-line
            // caption, and the closing brace ends rtfPrefix's group.
            string banner = fontColorOrange + @" Riverbend Shutter Guild  " + fontColorLightGray + title + @"  ";
            currentPhotoTitle = rtfPrefix +
                banner + banner + banner + banner + banner +
                banner + banner + banner + banner + banner +
                banner + banner + banner + banner + banner + "}";
            richTextBoxTitle.Rtf = currentPhotoTitle;
            SetMyFocus();
        }

        /// <summary>
        /// Set currentPhotoTitle info pictureBoxPhoto.Image from the next photo in the requested direction delta = 1 or -1
        /// </summary>
        /// <param name="delta"></param>
        private void ShowPhoto(int delta)
        {
            // Any pending beep is cancelled. It is rearmed below only for a JPEG after the first,
            // so title screens and other files leave it off.
            timerHadBetterMoveAlong.Stop();
            // Zoom is reset first so the new image starts at the default size and position.
            UnZoom();
            textBoxCategory.Visible = false;
            textBoxSubCategory.Visible = false;
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(photos[currentPhotoIndex]);


            // determine category 
            var category = fileNameWithoutExtension.Substring(0, 2);
            // The prefix is the first two characters of the name without extension; a shorter name
            // makes Substring throw.
            if (category != displayedCategory)
            {
                // displayedCategory is updated even for an unknown prefix, which then falls
                // through and shows the file with no title screen.
                displayedCategory = category;
                switch (category)
                {
                    case "GS":
                        ShowCategory("GROUP SHOOT", "", delta);
                        return;
                    case "NA":
                        ShowCategory("NATURE", "", delta);
                        return;
                    case "CC":
                        ShowCategory("COLOR CREATIVE", "", delta);
                        return;
                    case "MO":
                        ShowCategory("MONOCHROME", "", delta);
                        return;
                    case "CR":
                        ShowCategory("COMPOSITION RULES", crText, delta);
                        return;
                    case "SA":
                        ShowCategory("SPECIAL ASSIGNMENT", saText, delta);
                        return;
                    case "VB":
                        ShowCategory("VERY BEST", "", delta);
                        return;
                    // This prefix is Z followed by a space.
                    case "Z ":
                        ShowCategory("Not in Attendance", "", delta);
                        return;
                }
            }

            // The extension test is case-sensitive: only lower-case .jpg and .jpeg are drawn here.
            var extension = Path.GetExtension(photos[currentPhotoIndex]);
            if (extension == ".jpg" || extension == ".jpeg")
            {
                // The new bitmap is loaded before the old one is disposed, so a failed load leaves
                // the previous image on screen.
                var image = new Bitmap(photos[currentPhotoIndex]);
                if (pictureBoxPhoto.Image != null)
                    pictureBoxPhoto.Image.Dispose();
                pictureBoxPhoto.Image = image;

                // Example: with _sa.txt first, index 1 plus adjustment 0 reads 1/N.
                var fileIndex = currentPhotoIndex + currentPhotoIndexAdjustment;
                string photoCounter = fileIndex.ToString() + "/" + numPhotosToDisplay.ToString();
                currentPhotoTitle = rtfPrefix;

                var isOnSchedule = true;
                // The first JPEG shown starts the clock; its caption is drawn as on schedule and
                // no beep timer is armed.
                if (timeAtBeginning == DateTime.MinValue)
                {
                    timeAtBeginning = DateTime.Now;
                    // The deadline is today at meetingEndHour:meetingEndMinute, local time.
                    timeAtEnd = new DateTime(timeAtBeginning.Year, timeAtBeginning.Month, timeAtBeginning.Day, meetingEndHour, meetingEndMinute, 0);
                    totalSecondsAvailableForSlideShow = timeAtEnd.Subtract(timeAtBeginning).TotalSeconds;
                }
                else
                {
                    // Compares how far through the weighted list this photo is with how far
                    // through the available time the clock is. Example: total weight 100, 3000
                    // seconds available, photo at 40, 1250 seconds elapsed: 0.4167 exceeds 0.40,
                    // so the caption turns red.
                    var photoTimingFractionThroughSlideShow = (double)virtualPhotoNumber[currentPhotoIndex] / numVirtualPhotosToDisplay;
                    var secondsNowFractionThroughSlideShow = (DateTime.Now.Subtract(timeAtBeginning).TotalSeconds) / totalSecondsAvailableForSlideShow;
                    isOnSchedule = secondsNowFractionThroughSlideShow <= photoTimingFractionThroughSlideShow;

                    // Index + 1 stays in range thanks to the sentinel slots, and for the last file
                    // the next fraction is 1.0.
                    var nextPhotoTimingFractionThroughSlideShow = (double)virtualPhotoNumber[currentPhotoIndex + 1] / numVirtualPhotosToDisplay;

                    var timeToNext = timeAtBeginning.AddSeconds(nextPhotoTimingFractionThroughSlideShow * totalSecondsAvailableForSlideShow);
                    var remaining = timeToNext - DateTime.Now;
                    var millisecondsRemaining = remaining.TotalSeconds * 1000;
                    // Continuing the example, the next photo starts at weight 44, due at 1320
                    // seconds, 70 seconds away, so the beep fires after 69,500 ms. The interval
                    // never drops below 2000 ms, even when already late.
                    timerHadBetterMoveAlong.Interval = Math.Max(2000, (int)millisecondsRemaining-500);
                    timerHadBetterMoveAlong.Start();
                    // With under ten seconds left, the whole seconds remaining are prefixed in
                    // brackets; once overdue the count shown is negative.
                    if (millisecondsRemaining < 10000)
                        currentPhotoTitle += @"[" + (int)(millisecondsRemaining / 1000) + "] ";
                }

                // Gray when on schedule, red when behind; the counter is drawn in that colour and
                // the file name in orange.
                if (isOnSchedule)
                    currentPhotoTitle += fontColorLightGray;
                else
                    currentPhotoTitle += fontColorRed;


                currentPhotoTitle += photoCounter + @" " + fontColorOrange + Path.GetFileNameWithoutExtension(photos[currentPhotoIndex]);
                // Lights-out drops the EXIF summary, so the caption then skips reading metadata.
                if (!isLightsOut)
                    currentPhotoTitle += fontColorLightGray + " " + GetExifData(photos[currentPhotoIndex]);
                currentPhotoTitle += "}";
                richTextBoxTitle.Rtf = currentPhotoTitle;
                SetMyFocus();

                // An open EXIF window follows the navigation.
                if (exifDialog != null)
                    UpdateExifDialogData();

                // Names ending " C" in either case get the critique banner, unless this index
                // equals the one recorded two calls ago. So stepping from k to k+1 and straight
                // back to k does not flash it again.
                if (fileNameWithoutExtension.ToUpper().EndsWith(" C") && currentPhotoIndex != prev2PhotoIndex)
                {
                    // The banner is centred over the picture box, and its colour matches the
                    // orange in the caption's colour table.
                    labelCritiqueRequested.Left = pictureBoxPhoto.Left + pictureBoxPhoto.Width / 2 - labelCritiqueRequested.Width / 2;
                    labelCritiqueRequested.ForeColor = Color.FromArgb(255, 0xFF, 0xB2, 0x66);
                    labelCritiqueRequested.Visible = true;
                    // Resetting the count restarts a full three-blink cycle even if one was still
                    // running.
                    numberOfCritiqueReqestedBlinks = 3;
                    timerCritiqueRequested.Start();
                }
            }
            else // This is so that we skip over our own _sa.txt 
            if (fileNameWithoutExtension != "_sa")
            {
                // Picture and caption are left as they were while the file is passed to
                // Process.Start.
                Process.Start(photos[currentPhotoIndex]); // show PDF and the other stuff as preference dictates
            }

            // Reached for photos and other files but not for title screens, so the two-back
            // history counts only files actually shown or opened.
            prev2PhotoIndex = prevPhotoIndex;
            prevPhotoIndex = currentPhotoIndex;
        }

        /// <summary>
        /// Each 500 ms tick flips visibility, and the count drops on each hide. Starting visible
        /// with a count of 3, the label shows three times and ends hidden as the timer stops.
        /// </summary>
        private void timerCritiqueRequested_Tick(object sender, EventArgs e)
        {
            if (labelCritiqueRequested.Visible)
            {
                numberOfCritiqueReqestedBlinks--;
                labelCritiqueRequested.Visible = false;
                if (numberOfCritiqueReqestedBlinks <= 0)
                    timerCritiqueRequested.Stop();
            }
            else
            {
                labelCritiqueRequested.Visible = true;
            }
        }



        /// <summary>
        /// Refills the EXIF window from the current file. The range check covers the -1 and
        /// numPhotos indices a title screen can leave.
        /// </summary>
        private void UpdateExifDialogData()
        {
            if (currentPhotoIndex < 0 || currentPhotoIndex >= numPhotos)
                return;

            exifDialog.Text = "EXIF: " + Path.GetFileNameWithoutExtension(photos[currentPhotoIndex]);
            exifDialog.ClearItems();

            IEnumerable<MetadataExtractor.Directory> directories = ImageMetadataReader.ReadMetadata(photos[currentPhotoIndex]);
            foreach (var directory in directories)
            {
                // The ICC Profile directory is skipped whole. In the rest, names starting "Unknown
                // tag" or on the exclusion list are left out, and every other tag is added as a
                // name and description pair.
                if (directory.Name != "ICC Profile")
                {
                    foreach (var tag in directory.Tags)
                    {
                        if (!tag.Name.StartsWith("Unknown tag") &&
                                tag.Name != "Red TRC" &&
                                tag.Name != "Green TRC" &&
                                tag.Name != "Blue TRC" &&
                                tag.Name != "Compression Type" &&
                                tag.Name != "Data Precision" &&
                                tag.Name != "Image Height" &&
                                tag.Name != "Image Width" &&
                                tag.Name != "Number of Components" &&
                                tag.Name != "Component 1" &&
                                tag.Name != "Component 2" &&
                                tag.Name != "Component 3" &&
                                tag.Name != "X Resolution" &&
                                tag.Name != "Y Resolution" &&
                                tag.Name != "Resolution Unit" &&
                                tag.Name != "Exif Version" &&
                                tag.Name != "Sub-Sec Time Original" &&
                                tag.Name != "Sub-Sec Time Digitized" &&
                                tag.Name != "Color Space" &&
                                tag.Name != "File Source" &&
                                tag.Name != "Scene Type" &&
                                tag.Name != "CFA Pattern" &&
                                tag.Name != "Custom Rendered" &&
                                tag.Name != "Digital Zoom Ratio" &&
                                tag.Name != "Scene Capture Type" &&
                                tag.Name != "Gain Control" &&
                                tag.Name != "Body Serial Number" &&
                                tag.Name != "Compression" &&
                                tag.Name != "X Resolution" &&
                                tag.Name != "Y Resolution" &&
                                tag.Name != "Resolution Unit" &&
                                tag.Name != "Thumbnail Offset" &&
                                tag.Name != "Thumbnail Length" &&
                                tag.Name != "XMP Value Count" &&
                                tag.Name != "Profile Size" &&
                                tag.Name != "CMM Type" &&
                                tag.Name != "Version" &&
                                tag.Name != "Class" &&
                                tag.Name != "Color space" &&
                                tag.Name != "Profile Connection Space" &&
                                tag.Name != "Profile Date/Time" &&
                                tag.Name != "Signature" &&
                                tag.Name != "Primary Platform" &&
                                tag.Name != "Device manufacturer" &&
                                tag.Name != "Device model" &&
                                tag.Name != "XYZ values" &&
                                tag.Name != "Tag Count" &&
                                tag.Name != "Profile Description" &&
                                tag.Name != "Media White Point" &&
                                tag.Name != "Media Black Point" &&
                                tag.Name != "Red Colorant" &&
                                tag.Name != "Green Colorant" &&
                                tag.Name != "Blue Colorant" &&
                                tag.Name != "Device Mfg Description" &&
                                tag.Name != "Device Model Description" &&
                                tag.Name != "Viewing Conditions Description" &&
                                tag.Name != "Viewing Conditions" &&
                                tag.Name != "Luminance" &&
                                tag.Name != "Measurement" &&
                                tag.Name != "Technology" &&
                                tag.Name != "Resolution Info" &&
                                tag.Name != "Copyright Flag" &&
                                tag.Name != "Thumbnail Data" &&
                                tag.Name != "Caption Digest" &&
                                tag.Name != "Coded Character Set" &&
                                tag.Name != "Application Record Version" &&
                                tag.Name != "DCT Encode Version" &&
                                tag.Name != "Flags 0" &&
                                tag.Name != "Flags 1" &&
                                tag.Name != "Color Transform" &&
                                tag.Name != "Detected File Type Name" &&
                                tag.Name != "Detected File Type Long Name" &&
                                tag.Name != "Detected MIME Type" &&
                                tag.Name != "Expected File Name Extension" &&
                                tag.Name != "Resolution Units" &&
                                tag.Name != "Thumbnail Width Pixels" &&
                                tag.Name != "Thumbnail Height Pixels" &&
                                tag.Name != "Exif Image Width" &&
                                tag.Name != "Exif Image Height" &&
                                tag.Name != "GPS Version ID" &&
                                tag.Name != "Bits Per Sample" &&
                                tag.Name != "Color Halftoning Information" &&
                                tag.Name != "Color Transfer Functions" &&
                                tag.Name != "Components Configuration" &&
                                tag.Name != "Compressed Bits Per Pixel" &&
                                tag.Name != "Focal Plane Resolution Unit" &&
                                tag.Name != "Focal Plane X Resolution" &&
                                tag.Name != "Focal Plane Y Resolution" &&
                                tag.Name != "Global Altitude" &&
                                tag.Name != "Global Angle" &&
                                tag.Name != "Grid and Guides Information" &&
                                tag.Name != "Interoperability Version" &&
                                tag.Name != "Padding" &&
                                tag.Name != "Photometric Interpretation" &&
                                tag.Name != "Print Flags" &&
                                tag.Name != "Print Flags Information" &&
                                tag.Name != "PrintIM Version" &&
                                tag.Name != "Samples Per Pixel" &&
                                tag.Name != "Seed Number" &&
                                tag.Name != "Version Info" &&
                                tag.Name != "YCbCr Positioning" &&
                                tag.Name != "Print Info 2" &&
                                tag.Name != "Print Scale" &&
                                tag.Name != "Print Style" &&
                                tag.Name != "Slices" &&
                                tag.Name != "Camera Owner Name" &&
                                tag.Name != "Camera Temperature" &&
                                tag.Name != "Camera Type" &&
                                tag.Name != "AF Info Array 2" &&
                                tag.Name != "AF Point Selected" &&
                                tag.Name != "AF Points in Focus" &&
                                tag.Name != "Ambiance Info Array" &&
                                tag.Name != "Camera Info Array" &&
                                tag.Name != "Color Data Array 1" &&
                                tag.Name != "Color Info Array" &&
                                tag.Name != "Crop Info" &&
                                tag.Name != "Custom Functions Array" &&
                                tag.Name != "Firmware Version" &&
                                tag.Name != "Focal Units per mm" &&
                                tag.Name != "Image Type" &&
                                tag.Name != "Image Unique ID" &&
                                tag.Name != "Lighting Optimizer Array" &&
                                tag.Name != "Long Focal Length" &&
                                tag.Name != "Manual Flash Output" &&
                                tag.Name != "Measured Color Array" &&
                                tag.Name != "ND Filter" &&
                                tag.Name != "Orientation" &&
                                tag.Name != "Owner Name" &&
                                tag.Name != "Sensor Information Array" &&
                                tag.Name != "Sequence Number" &&
                                tag.Name != "Serial Info Array" &&
                                tag.Name != "SRAW Quality" &&
                                tag.Name != "Sub-Sec Time" &&
                                tag.Name != "Target Aperature" &&
                                tag.Name != "Target Exposure Time" &&
                                tag.Name != "Thumbnail Image Valid Area" &&
                                tag.Name != "Unknown Camera Setting 1" &&
                                tag.Name != "Unknown Camera Setting 2" &&
                                tag.Name != "Unknown Camera Setting 3" &&
                                tag.Name != "Unknown Camera Setting 4" &&
                                tag.Name != "Unknown Camera Setting 5" &&
                                tag.Name != "Unknown Camera Setting 6" &&
                                tag.Name != "Unknown Camera Setting 7" &&
                                tag.Name != "Unknown Camera Setting 8" &&
                                tag.Name != "Unknown Camera Setting 9" &&
                                tag.Name != "Vignetting Correction Array 1" &&
                                tag.Name != "Vignetting Correction Array 2" &&
                                tag.Name != "Vignetting Correction Array 3" &&
                                tag.Name != "Vignetting Correction Array 4" &&
                                tag.Name != "Vignetting Correction Array 5" &&
                                tag.Name != "VRD Offset" &&
                                tag.Name != "Zoom Source Width" &&
                                tag.Name != "Zoom Target Width" &&
                                tag.Name != "Artist" &&
                                tag.Name != "Aspect Information Array" &&
                                tag.Name != "Custom Functions Array 1" &&
                                tag.Name != "Custom Functions Array 2" &&
                                tag.Name != "Custom Functions Array 3" &&
                                tag.Name != "Custom Functions Array 4" &&
                                tag.Name != "Custom Functions Array 5" &&
                                tag.Name != "Custom Functions Array 6" &&
                                tag.Name != "Custom Functions Array 7" &&
                                tag.Name != "Custom Functions Array 8" &&
                                tag.Name != "Custom Functions Array 9" &&
                                tag.Name != "Dust Removal Data" &&
                                tag.Name != "File Info Array" &&
                                tag.Name != "File Size" &&
                                tag.Name != "Filter Info Array" &&
                                tag.Name != "Short Focal Length" &&
                                tag.Name != "Slow Shutter" &&
                                tag.Name != "Target Aperture" &&
                                tag.Name != "Picture Control" &&
                                tag.Name != "Multi Exposure" &&
                                tag.Name != "ISO Info" &&
                                tag.Name != "Crop High Speed" &&
                                tag.Name != "Flash Info" &&
                                tag.Name != "Image Boundary" &&
                                tag.Name != "Image Data Size" &&
                                tag.Name != "Retouch History" &&
                                tag.Name != "Unknown 20" &&
                                tag.Name != "Unknown 27" &&
                                tag.Name != "Unknown 40" &&
                                tag.Name != "Unknown 41" &&
                                tag.Name != "Unknown 49" &&
                                tag.Name != "VR Info" &&
                                tag.Name != "White Balance RB Coefficients" &&
                                tag.Name != "World Time" &&
                                tag.Name != "Run Time" &&
                                tag.Name != "FlashPix Version")
                        {
                            exifDialog.AddItem(tag.Name, tag.Description);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a window only when none is open; the FormClosed handler clears the field so the
        /// next press creates a fresh one.
        /// </summary>
        private void ShowAllExif()
        {
            if (exifDialog != null)
                return;

            exifDialog = new ExifDialog();
            // Filled before Show so it appears already populated. It is then sized 400 wide by the
            // viewer's height less 100, kept on top, and focus returns to the caption box so keys
            // keep working.
            UpdateExifDialogData();
            exifDialog.Show();
            exifDialog.Size = new System.Drawing.Size(400, this.Height - 100);
            exifDialog.Location = new System.Drawing.Point(90, 30);
            exifDialog.FormClosed += exifDialog_FormClosed;
            exifDialog.TopMost = true;
            SetMyFocus();
        }

        /// <summary>
        /// Clearing the reference stops ShowPhoto updating the closed window and lets ShowAllExif
        /// open a new one.
        /// </summary>
        private void exifDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            exifDialog = null;
        }

        /// <summary>
        /// Weight of one file in the pacing schedule, where an ordinary photo counts 4. A name
        /// ending " C.jpg" gets three times as long, a name starting "Z " a quarter, and a name
        /// containing " CC " and ending "01" before its extension half. Only the ratios matter,
        /// since positions are divided by the grand total.
        /// </summary>
        private int NumberOfVirtualPhotosThisFilenameCountsAs(string filename)
        {
            // Tests run in order and the first match wins. Matching is case-sensitive and the
            // first test includes the extension, so a name ending " C.jpeg" falls through to the
            // later tests.
            if (filename.EndsWith(" C.jpg"))
                return 12;
            else
            if (filename.StartsWith("Z "))
                return 1;
            else
                if (filename.Contains(" CC ") && Path.GetFileNameWithoutExtension(filename).EndsWith("01"))
                return 2;
            else
                return 4;
        }

        /// <summary>
        /// Wraps to index 0 after the last file, so the slide show loops. A title screen rewinds
        /// the index, so the next tick shows that file.
        /// </summary>
        private void timerSlideShow_Tick(object sender, EventArgs e)
        {
            currentPhotoIndex++;
            if (currentPhotoIndex >= numPhotos)
                currentPhotoIndex = 0;
            try
            {
                ShowPhoto(1);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The press point serves both click detection in MouseUp and the drag deltas in MouseMove.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = true;
            ptMouseDown = e.Location;
            ptMouseMove = e.Location;
        }

        private void Form1_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
            // A release at the exact press point counts as a click and zooms in; any drag, however
            // short, does not.
            if (e.Location == ptMouseDown)
            {
                // left mouse button zoom
                pictureBoxPhoto.Width *= 2;
                pictureBoxPhoto.Height *= 2;
                // Shifts the box left and up by the click position times the zoom before this
                // click. Example: with the box at (3, 30), a click at (300, 200) moves it to
                // (-297, -170) at twice the size, and zoomFactor becomes 2.
                pictureBoxPhoto.Location = new System.Drawing.Point(pictureBoxPhoto.Location.X - e.Location.X*zoomFactor, pictureBoxPhoto.Location.Y - e.Location.Y * zoomFactor);
                zoomFactor *= 2;
                isZoomed = true;
            }
        }

        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the box by the change since the previous move event, so dragging is relative
            // and works only while zoomed.
            if (isZoomed && isMouseDown) // drag zoomed picture
            {
                pictureBoxPhoto.Location = new System.Drawing.Point(pictureBoxPhoto.Location.X + e.Location.X - ptMouseMove.X,
                    pictureBoxPhoto.Location.Y + e.Location.Y - ptMouseMove.Y);
                ptMouseMove = e.Location;
            }
        }

        private void UnZoom()
        {
            // Dividing by zoomFactor undoes every doubling at once; the location returns to the
            // startup position instead of being recomputed.
            if (isZoomed)
            {
                pictureBoxPhoto.Width /= zoomFactor;
                pictureBoxPhoto.Height /= zoomFactor;
                pictureBoxPhoto.Location = pictureBoxInitialLocation;
                zoomFactor = 1;
                isZoomed = false;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Steps forward with no bounds check; the callers compare against numPhotos - 1 first.
        /// </summary>
        private void NextPhoto()
        {
            currentPhotoIndex++;
            ShowPhoto(1);
        }

        /// <summary>
        /// Every command arrives here because SetMyFocus keeps focus on the caption box; an
        /// exception in any branch lands in the catch below.
        /// </summary>
        private void richTextBoxTitle_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
            switch (e.KeyCode)
            {
                case Keys.Right:
                    // Right stops at the last file instead of wrapping.
                    if (currentPhotoIndex < numPhotos - 1)
                    {
                        NextPhoto();
                    }
                    break;
                case Keys.Left:
                    // Left wraps to the last file from index 0, and also from the -1 left by an
                    // opening title screen.
                    if (currentPhotoIndex > 0)
                    {
                        currentPhotoIndex--;
                        ShowPhoto(-1);
                    }
                    else
                    {
                        currentPhotoIndex = numPhotos - 1;
                        ShowPhoto(-1);
                    }
                    break;
                case Keys.Home:
                    // Home and End need two presses. The first writes a prompt into the caption,
                    // and the second is honoured only while that exact text is still showing, so
                    // any caption change in between cancels it.
                    if (richTextBoxTitle.Text == "Press the HOME key again to go to first photo")
                    {
                        // Clearing displayedCategory makes the first file's category title appear
                        // again, and _sa.txt is skipped if it sorts first.
                        displayedCategory = "";
                        currentPhotoIndex = 0;
                        if (Path.GetFileName(photos[0]) == "_sa.txt")
                            currentPhotoIndex++;
                        ShowPhoto(1);
                    }
                    else
                    {
                        richTextBoxTitle.Text = "Press the HOME key again to go to first photo";
                    }
                    break;
                case Keys.End:
                    if (richTextBoxTitle.Text == "Press the END key again to go to last photo")
                    {
                        // With delta -1, a last file that starts a new category shows its title,
                        // and the index moves to numPhotos, one past the end, until the next Left.
                        currentPhotoIndex = numPhotos - 1;
                        ShowPhoto(-1);
                    }
                    else
                    {
                        richTextBoxTitle.Text = "Press the END key again to go to last photo";
                    }
                    break;
                case Keys.E:
                    var process = new Process();
                    // Opens the current file in an editor at a fixed install path, with the path
                    // quoted so spaces survive.
                    process.StartInfo.FileName = @"C:\Program Files\Adobe\Adobe Photoshop 2025\Photoshop.exe";
                    process.StartInfo.Arguments = "\"" + photos[currentPhotoIndex] + "\"";
                    process.Start();
                    break;
                case Keys.O:
                    // Opens a media file stored beside the executable through Process.Start.
                    Process.Start(Path.Combine(Application.StartupPath, "Order!.mkv"));
                    break;
                case Keys.R:
                    if (pictureBoxPhoto.Image != null)
                    {
                        // Rotates the in-memory bitmap 90° clockwise; the file is untouched, so
                        // the next load of this photo shows it unrotated.
                        pictureBoxPhoto.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                        pictureBoxPhoto.Invalidate();
                    }
                    break;
                case Keys.Space:
                    ShowAllExif();
                    break;
                case Keys.Escape:
                    // Each press undoes one layer: zoom first, then the EXIF window, then the
                    // slide show.
                    if (isZoomed) // if zoomed, unzoom
                        UnZoom();
                    else
                     if (exifDialog != null) // if exif dialog is up, close it
                        exifDialog.Close();
                    else
                        if (timerSlideShow.Enabled)
                     timerSlideShow.Enabled = false; // if slide show is going on, turn it off
                    break;
                case Keys.S:
                    // Starting writes the delay in seconds into the caption; stopping leaves the
                    // caption as it is.
                    if (!timerSlideShow.Enabled)
                    {
                        timerSlideShow.Interval = slideShowDelay * 1000;
                        timerSlideShow.Enabled = true;
                        richTextBoxTitle.Text = " " + slideShowDelay.ToString();
                    }
                    else
                    {
                        timerSlideShow.Enabled = false;
                    }
                    break;
                case Keys.Up:
                    // Up has no upper limit, and the new interval takes effect on a running timer.
                    slideShowDelay += 2;
                    timerSlideShow.Interval = slideShowDelay * 1000;
                    richTextBoxTitle.Text = " " + slideShowDelay.ToString();
                    break;
                case Keys.Down:
                    // Down stops at 2 seconds: from 6 it goes to 4, then 2, then stays at 2.
                    if (slideShowDelay > 2)
                    {
                        slideShowDelay -= 2;
                        timerSlideShow.Interval = slideShowDelay * 1000;
                    }
                    richTextBoxTitle.Text = " " + slideShowDelay.ToString();
                    break;
                case Keys.A:
                    allowTimerToAdvancePhotos = !allowTimerToAdvancePhotos;
                    break;
                case Keys.M:
                    isMuted = !isMuted;
                    break;
                case Keys.OemMinus:
                    // Re-applying the saved RTF redraws the caption after the font change. A size
                    // that reaches zero makes the Font constructor throw, which the catch reports.
                    richTextBoxTitle.Font = new Font(richTextBoxTitle.Font.FontFamily, richTextBoxTitle.Font.SizeInPoints - 1);
                    richTextBoxTitle.Rtf = currentPhotoTitle;
                    break;
                case Keys.Oemplus:
                    richTextBoxTitle.Font = new Font(richTextBoxTitle.Font.FontFamily, richTextBoxTitle.Font.SizeInPoints + 1);
                    richTextBoxTitle.Rtf = currentPhotoTitle;
                    break;
                case Keys.L:
                    isLightsOut = !isLightsOut;
                    // Delta 0 redraws the current photo, and lights-out leaves off the EXIF
                    // summary. On the start title screen the index is still one before the first
                    // file, so there is nothing to redraw.
                    if (currentPhotoIndex >= 0)
                        ShowPhoto(0);
                    break;
                case Keys.Q:
                    Close();
                    break;
                case Keys.OemQuestion:
                    MessageBox.Show("Right: next photo\r\nLeft: previous photo\r\nHome: first photo\r\nEnd: last photo\r\nA: auto-advance to next photo when behind schedule\r\nM: Mute/Unmute\r\nQ: quit program\r\nR: rotate photo\r\nE: edit in Photoshop\r\nO: Order in the Court!\r\n-: titlebar font smaller\r\n=: titlebar font larger\r\nL: LightsOut/On\r\nSpace: show exif\r\nS: toggle slide show\r\nUp: slide show slower\r\nDown: slide show faster\r\nClick: zoom in\r\nDrag: scroll zoomed photo\r\nEscape: reset zoom, close exif dialog, turn off slide show\r\n", "Help", MessageBoxButtons.OK);
                    break;
            }
            }
            catch (System.Exception ex)
            {
                // Maps the key to a readable name for the error box; keys not listed read
                // "unknown".
                var kc = "unknown";
                switch (e.KeyCode)
                {
                case Keys.Right:
                    kc = "Right Arrow";
                    break;
                case Keys.Left:
                    kc = "Left Arrow";
                    break;
                case Keys.Home:
                    kc = "Home";
                    break;
                case Keys.End:
                    kc = "End";
                    break;
                case Keys.E:
                    kc = "E";
                    break;
                case Keys.O:
                    kc = "O";
                    break;
                case Keys.R:
                    kc = "R";
                    break;
                case Keys.Space:
                    kc = "Space";
                    break;
                case Keys.Escape:
                    kc = "Escape";
                    break;
                case Keys.S:
                    kc = "S";
                    break;
                case Keys.A:
                    kc = "A";
                    break;
                case Keys.Up:
                    kc = "Up Arrow";
                    break;
                case Keys.Down:
                    kc = "Down Arrow";
                    break;
                case Keys.OemMinus:
                    kc = "-";
                    break;
                case Keys.Oemplus:
                    kc = "+";
                    break;
                case Keys.L:
                    kc = "L";
                    break;
                case Keys.Q:
                    kc = "Q";
                    break;
                case Keys.OemQuestion:
                    kc = "?";
                    break;
                }

                // Shows the 1-based number of the current file along with the exception message.
                MessageBox.Show("Please tell Pat that you pressed the " + kc + " key while viewing photo# " + (currentPhotoIndex + currentPhotoIndexAdjustment).ToString() + ", which caused this viewer error: \r\n" + ex.Message, "Houston, we have a Problem");
                // After a failure on Right, one more forward step is tried so that one unreadable
                // file does not stop forward navigation.
                if (e.KeyCode == Keys.Right)
                {
                    if (currentPhotoIndex < numPhotos - 1)
                    {
                        currentPhotoIndex += 1;
                        ShowPhoto(1);
                    }
                }
            }

            // Marking every key handled and suppressing KeyPress keeps the read-only caption box
            // from also acting on it.
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Beeps at 440 Hz for half a second unless muted. With A toggled on it also advances, short
        /// of the last file as Right is, and ShowPhoto then rearms the timer for the new photo.
        /// </summary>
        private void timerHadBetterMoveAlong_Tick(object sender, EventArgs e)
        {
            // The timer is not stopped here, so with auto-advance off it beeps again each interval
            // until the next ShowPhoto stops it.
            if (!isMuted)
                System.Console.Beep(440, 500);
            if (allowTimerToAdvancePhotos && currentPhotoIndex < numPhotos - 1)
                NextPhoto();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxPhoto = new System.Windows.Forms.PictureBox();
            this.timerSlideShow = new System.Windows.Forms.Timer(this.components);
            this.textBoxCategory = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.richTextBoxTitle = new System.Windows.Forms.RichTextBox();
            this.textBoxSubCategory = new System.Windows.Forms.TextBox();
            this.labelCritiqueRequested = new System.Windows.Forms.Label();
            this.timerCritiqueRequested = new System.Windows.Forms.Timer(this.components);
            this.timerHadBetterMoveAlong = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxPhoto
            // 
            this.pictureBoxPhoto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pictureBoxPhoto.BackColor = System.Drawing.Color.Black;
            this.pictureBoxPhoto.Enabled = false;
            this.pictureBoxPhoto.Location = new System.Drawing.Point(3, 30);
            this.pictureBoxPhoto.Name = "pictureBoxPhoto";
            this.pictureBoxPhoto.Size = new System.Drawing.Size(649, 452);
            this.pictureBoxPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPhoto.TabIndex = 0;
            this.pictureBoxPhoto.TabStop = false;
            // 
            // timerSlideShow
            // 
            this.timerSlideShow.Tick += new System.EventHandler(this.timerSlideShow_Tick);
            // 
            // textBoxCategory
            // 
            this.textBoxCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCategory.BackColor = System.Drawing.Color.Black;
            this.textBoxCategory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxCategory.Enabled = false;
            this.textBoxCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxCategory.ForeColor = System.Drawing.Color.Yellow;
            this.textBoxCategory.Location = new System.Drawing.Point(12, 166);
            this.textBoxCategory.Name = "textBoxCategory";
            this.textBoxCategory.Size = new System.Drawing.Size(631, 109);
            this.textBoxCategory.TabIndex = 2;
            this.textBoxCategory.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Black;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClose.ForeColor = System.Drawing.Color.Silver;
            this.buttonClose.Location = new System.Drawing.Point(632, 2);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(20, 23);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "X";
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // richTextBoxTitle
            // 
            this.richTextBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxTitle.BackColor = System.Drawing.Color.Black;
            this.richTextBoxTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxTitle.ForeColor = System.Drawing.Color.LightGray;
            this.richTextBoxTitle.Location = new System.Drawing.Point(-8, 2);
            this.richTextBoxTitle.Name = "richTextBoxTitle";
            this.richTextBoxTitle.ReadOnly = true;
            this.richTextBoxTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxTitle.Size = new System.Drawing.Size(636, 26);
            this.richTextBoxTitle.TabIndex = 0;
            this.richTextBoxTitle.Text = "";
            this.richTextBoxTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBoxTitle_KeyDown);
            // 
            // textBoxSubCategory
            // 
            this.textBoxSubCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSubCategory.BackColor = System.Drawing.Color.Black;
            this.textBoxSubCategory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxSubCategory.Enabled = false;
            this.textBoxSubCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 72F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSubCategory.ForeColor = System.Drawing.Color.Yellow;
            this.textBoxSubCategory.Location = new System.Drawing.Point(12, 296);
            this.textBoxSubCategory.Name = "textBoxSubCategory";
            this.textBoxSubCategory.Size = new System.Drawing.Size(631, 109);
            this.textBoxSubCategory.TabIndex = 3;
            this.textBoxSubCategory.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelCritiqueRequested
            // 
            this.labelCritiqueRequested.BackColor = System.Drawing.Color.Black;
            this.labelCritiqueRequested.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCritiqueRequested.ForeColor = System.Drawing.Color.Red;
            this.labelCritiqueRequested.Location = new System.Drawing.Point(28, 130);
            this.labelCritiqueRequested.Name = "labelCritiqueRequested";
            this.labelCritiqueRequested.Size = new System.Drawing.Size(600, 93);
            this.labelCritiqueRequested.TabIndex = 4;
            this.labelCritiqueRequested.Text = "Critique Requested!";
            this.labelCritiqueRequested.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCritiqueRequested.Visible = false;
            // 
            // timerCritiqueRequested
            // 
            this.timerCritiqueRequested.Interval = 500;
            this.timerCritiqueRequested.Tick += new System.EventHandler(this.timerCritiqueRequested_Tick);
            // 
            // timerHadBetterMoveAlong
            // 
            this.timerHadBetterMoveAlong.Tick += new System.EventHandler(this.timerHadBetterMoveAlong_Tick);
            // 
            // PhotoViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(655, 486);
            this.Controls.Add(this.labelCritiqueRequested);
            this.Controls.Add(this.textBoxSubCategory);
            this.Controls.Add(this.richTextBoxTitle);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.textBoxCategory);
            this.Controls.Add(this.pictureBoxPhoto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PhotoViewer";
            this.Text = "PhotoViewer";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhoto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
