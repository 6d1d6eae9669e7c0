/*
 * Drives the real main window through its buttons and dialogs, with one xUnit fact per feature,
 * checking labels, enabled states and page counts. Each test gets a freshly shown form from the
 * constructor and disposes it afterwards. A modal dialog blocks the click that opens it, so
 * WhenShown arms a Windows Forms timer before the click; the timer ticks inside the dialog's own
 * message loop, finds the dialog and answers it. Page counts come either from counting PrintPage
 * events during a preview or from the pdfinfo page count of the PDF that printing writes under
 * HOME/PDF. Reflection reaches the private print document field and the protected mouse-enter and
 * mouse-leave handlers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono is not for parallel threads: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DiGen.Tests
{
    /// <summary>
    /// One test for each task of the main window, through the forms as Program.Main joins them.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for each fact, so each test runs against its own main
        /// window.
        /// </summary>
        private readonly mnfrmDiGen form = new mnfrmDiGen();
        /// <summary>
        /// Captured once per test; every expected date in the facts is derived from this value.
        /// </summary>
        private DateTime today = DateTime.Today;

        /// <summary>
        /// Showing the form raises its Load event and makes it Visible, which Preview's visibility
        /// checks rely on.
        /// </summary>
        public MainWindowTests()
        {
            form.Show();
        }

        /// <summary>
        /// xUnit calls this after each fact, releasing the form and its controls before the next
        /// test.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Searches the whole control tree; Single throws unless exactly one control has the name,
        /// and the cast throws if its type differs, so a renamed or duplicated control fails the
        /// test at once.
        /// </summary>
        private T Find<T>(Form owner, string name) where T : Control
        {
            return (T)owner.Controls.Find(name, true).Single();
        }

        private string Label(string name)
        {
            return Find<Label>(form, name).Text;
        }

        private static string Day(DateTime date)
        {
            // Short day name, two-digit day, short month name and four-digit year, the shape the
            // tests expect in the form's date labels.
            return date.ToString("ddd dd MMM yyyy");
        }

        private DateTime Monday(DateTime date)
        {
            // DayOfWeek counts Sunday as 0, so adding 6 modulo 7 gives days since Monday: Sunday
            // (0) gives 6 and steps back to the previous Monday, Wednesday (3) gives 2, and Monday
            // gives 0, leaving the date unchanged.
            return date.AddDays(-(((int)date.DayOfWeek + 6) % 7));
        }

        private void Choose(string format)
        {
            // PerformClick checks the radio button as a user click would, so the form's change
            // handling runs.
            Find<RadioButton>(form, format).PerformClick();
        }

        /// <summary>
        /// Answers a modal dialog from inside its own loop: once an open form is ready, a timer
        /// hands it to answer.
        /// </summary>
        private static void WhenShown(Func<Form, bool> ready, Action<Form> answer)
        {
            // A Windows Forms timer, so Tick runs on the UI thread, including inside a modal
            // dialog's loop while the caller is blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            // Polls every 100 ms; ticks that find no visible, ready form just return and wait for
            // the next tick.
            timer.Tick += (s, e) =>
            {
                Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && ready(f));
                if (shown == null) return;
                // Disposed before answering so the handler runs only once, even if answer opens
                // another loop.
                timer.Dispose();
                answer(shown);
            };
            // Must start before the click that opens the dialog, because that click does not
            // return until the dialog closes.
            timer.Start();
        }

        private void PickDate(string button, DateTime date, Action<frmDateDialog> check = null)
        {
            // The answer is armed before the button click; the optional check inspects the
            // dialog's limits before the date is set and accepted.
            WhenShown(f => f is frmDateDialog, f =>
            {
                if (check != null) check((frmDateDialog)f);
                // Setting Value outside MinDate or MaxDate throws, so dates picked here must lie
                // within the dialog's range.
                Find<DateTimePicker>(f, "dtpDDialog").Value = date;
                Find<Button>(f, "btnDDAccept").PerformClick();
            });
            Find<Button>(form, button).PerformClick();
        }

        private PrintDocument Document()
        {
            // GetField gives null and GetValue then throws if no instance field named myPrintDoc
            // exists.
            return (PrintDocument)typeof(mnfrmDiGen).GetField("myPrintDoc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Runs Preview Diary to its last page, closes the preview and gives the pages it made.
        /// </summary>
        private int Preview()
        {
            int pages = 0;
            bool done = false, hidden = false;
            // pages counts PrintPage events; done becomes true on the page that reports no more
            // pages, so the preview is closed only after rendering has finished.
            PrintPageEventHandler count = (s, e) => { pages++; done = !e.HasMorePages; };
            Document().PrintPage += count;
            // hidden records whether the main window was invisible while the preview was open.
            WhenShown(f => f is PrintPreviewDialog && done, f => { hidden = !form.Visible; f.Close(); });
            Find<Button>(form, "btnPreview").PerformClick();
            // Detached so later Preview or Print calls do not keep counting into this closure.
            Document().PrintPage -= count;
            Assert.True(hidden, "the main window is hidden during the preview");
            Assert.True(form.Visible, "the main window is back after the preview");
            return pages;
        }

        /// <summary>
        /// Draws the pages of the last Preview once more, as the preview does, and gives them.
        /// </summary>
        private Image[] PreviewPages()
        {
            PreviewPrintController pages = new PreviewPrintController();
            // PreviewPrintController renders each page into an image instead of a printer; Print
            // then fires the document's PrintPage events again.
            Document().PrintController = pages;
            Document().Print();
            // Images come back in printing order, matching the page indexes the facts use.
            return pages.GetPreviewPageInfo().Select(p => p.Image).ToArray();
        }

        /// <summary>
        /// Compares the top right corner of two pages, where the Long Form prints the year.
        /// </summary>
        private static bool SameYearCorner(Image one, Image other)
        {
            // Scans x 600 to 799 and y 0 to 59, returning false at the first differing pixel;
            // GetPixel throws if a page is narrower than 800 or shorter than 60 pixels.
            for (int x = 600; x < 800; x++)
                for (int y = 0; y < 60; y++)
                    if (((Bitmap)one).GetPixel(x, y) != ((Bitmap)other).GetPixel(x, y)) return false;
            return true;
        }

        private static string PdfFolder
        {
            // Path.Combine throws if the HOME variable is unset.
            get { return Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"); }
        }

        private static string[] Pdfs()
        {
            // A missing folder counts as empty instead of throwing.
            return Directory.Exists(PdfFolder) ? Directory.GetFiles(PdfFolder, "*.pdf") : new string[0];
        }

        /// <summary>
        /// Runs Print Diary, answers the print dialog with OK, and waits for the stand-in printer's
        /// PDF: gives its page count.
        /// </summary>
        private int Print()
        {
            // Snapshot of existing PDFs, so only a file created by this print is counted.
            string[] before = Pdfs();
            // The print dialog is found as any visible form with a direct child button titled OK.
            WhenShown(f => OkButton(f) != null, f => OkButton(f).PerformClick());
            Find<Button>(form, "btnGenerate").PerformClick();
            // Polls up to 120 times at 500 ms, about a minute; a PDF that pdfinfo cannot yet read
            // gives 0 and is retried.
            for (int wait = 0; wait < 120; wait++)
            {
                string pdf = Pdfs().Except(before).FirstOrDefault();
                int pages = pdf == null ? 0 : PdfPages(pdf);
                if (pages > 0) return pages;
                Thread.Sleep(500);
            }
            throw new TimeoutException("no PDF came from the printer");
        }

        private static Button OkButton(Form dialog)
        {
            // Only direct children of the dialog are searched, matching the exact text OK.
            return dialog.Controls.Cast<Control>().OfType<Button>().FirstOrDefault(b => b.Text == "OK");
        }

        private static int PdfPages(string pdf)
        {
            // Quotes the path so spaces stay inside one argument; pdfinfo must be found on the
            // PATH.
            ProcessStartInfo info = new ProcessStartInfo("pdfinfo", "\"" + pdf + "\"");
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.UseShellExecute = false;
            using (Process p = Process.Start(info))
            {
                // Output is read to the end before waiting, so a full pipe cannot stall the
                // process.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                string line = output.Split('\n').FirstOrDefault(l => l.StartsWith("Pages:"));
                // Substring(6) skips the six characters of Pages: before parsing, so a line Pages:
                // 2 gives 2; no such line gives 0.
                return line == null ? 0 : int.Parse(line.Substring(6).Trim());
            }
        }

        [Fact]
        public void StartShowsTheMainWindowWithPrintingOffUntilAFormatIsChosen()
        {
            Assert.NotNull(form.BackgroundImage);
            Assert.Contains("Page Format", Find<TextBox>(form, "tbxInfo").Text);
            Assert.True(Find<Button>(form, "btnAbout").Enabled);
            Assert.True(Find<Button>(form, "btnQuit").Enabled);
            Assert.True(Find<GroupBox>(form, "gbxFormat").Enabled);
            Assert.False(Find<GroupBox>(form, "gbxStartEndDates").Enabled);
            Assert.False(Find<CheckBox>(form, "cbxCoverSheet").Enabled);
            Assert.False(Find<Button>(form, "btnPreview").Enabled);
            Assert.False(Find<Button>(form, "btnGenerate").Enabled);
        }

        [Fact]
        public void ChoosingAFormatSetsItsDatesAndTurnsPrintingOn()
        {
            // Med Form covers one week: start is this week's Monday and end six days later.
            Choose("rbtnMedForm");
            Assert.Equal("Current Start Date : " + Day(Monday(today)), Label("lblStartDate"));
            Assert.Equal("Current End Date : " + Day(Monday(today).AddDays(6)), Label("lblEndDate"));
            Assert.True(Find<GroupBox>(form, "gbxStartEndDates").Enabled);
            Assert.True(Find<CheckBox>(form, "cbxCoverSheet").Enabled);
            Assert.True(Find<Button>(form, "btnPreview").Enabled);
            Assert.True(Find<Button>(form, "btnGenerate").Enabled);

            // Long Form instead starts today and runs to 31 December of this year.
            Choose("rbtnLongForm");
            Assert.Equal("Current Start Date : " + Day(today), Label("lblStartDate"));
            Assert.Equal("Current End Date : " + Day(new DateTime(today.Year, 12, 31)), Label("lblEndDate"));
        }

        [Fact]
        public void ShortFormTakesWholeMonthsOnePagePerMonth()
        {
            Choose("rbtnShortForm");
            DateTime first = new DateTime(today.Year, today.Month, 1);
            Assert.Equal("Current Start Date : " + Day(first), Label("lblStartDate"));
            Assert.Equal("Current End Date : " + Day(first.AddMonths(1).AddDays(-1)), Label("lblEndDate"));
            // Short Form snaps dates to whole months: an end ten days into the third month moves
            // to that month's last day, so preview gives the cover plus three pages.
            PickDate("btnEndDate", first.AddMonths(2).AddDays(9));
            Assert.Equal("Current End Date : " + Day(first.AddMonths(3).AddDays(-1)), Label("lblEndDate"));
            Assert.Equal(1 + 3, Preview());
        }

        [Fact]
        public void HoveringAFormatShowsItsSamplePage()
        {
            // These handlers are protected, so reflection raises the hover events without a real
            // mouse.
            MethodInfo enter = typeof(Control).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo leave = typeof(Control).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance);
            PictureBox sample = Find<PictureBox>(form, "pbPageImg");
            enter.Invoke(Find<RadioButton>(form, "rbtnShortForm"), new object[] { EventArgs.Empty });
            Assert.True(sample.Visible);
            leave.Invoke(Find<RadioButton>(form, "rbtnShortForm"), new object[] { EventArgs.Empty });
            Assert.False(sample.Visible);
        }

        [Fact]
        public void ChangingTheStartDateSnapsItToTheFormat()
        {
            Choose("rbtnMedForm");
            PickDate("btnEndDate", today.AddDays(60));
            DateTime picked = today.AddYears(2);
            // The start dialog's minimum is this week's Monday; a start two years ahead snaps to
            // that date's Monday and the end follows six days later.
            PickDate("btnStartDate", picked, d => Assert.Equal(Monday(today), d.MinimumDate));
            Assert.Equal("Current Start Date : " + Day(Monday(picked)), Label("lblStartDate"));
            Assert.Equal("Current End Date : " + Day(Monday(picked).AddDays(6)), Label("lblEndDate"));

            // Cancelling leaves the start date unchanged.
            WhenShown(f => f is frmDateDialog, f => Find<Button>(f, "btnDDCancel").PerformClick());
            Find<Button>(form, "btnStartDate").PerformClick();
            Assert.Equal("Current Start Date : " + Day(Monday(picked)), Label("lblStartDate"));
        }

        [Fact]
        public void ChangingTheEndDateIsLimitedAndSnappedToTheFormat()
        {
            Choose("rbtnMedForm");
            DateTime start = Monday(today);
            // The end dialog allows six days after the start up to 31 December of next year; 16
            // days after Monday is a Wednesday, snapped forward to the Sunday 20 days after.
            PickDate("btnEndDate", start.AddDays(16), d =>
            {
                Assert.Equal(start.AddDays(6), d.MinimumDate);
                Assert.Equal(new DateTime(start.Year + 1, 12, 31), Find<DateTimePicker>(d, "dtpDDialog").MaxDate);
            });
            Assert.Equal("Current End Date : " + Day(start.AddDays(20)), Label("lblEndDate"));

            Choose("rbtnLongForm");
            // Long Form takes any day, so today plus three stays as picked.
            PickDate("btnEndDate", today.AddDays(3));
            Assert.Equal("Current End Date : " + Day(today.AddDays(3)), Label("lblEndDate"));
        }

        [Fact]
        public void EndDateDialogOpensAfterTheStartMovesBeyondItsLastLimit()
        {
            Choose("rbtnMedForm");
            // Opens and cancels the end dialog once so it has been shown with the old limits
            // before the start moves.
            WhenShown(f => f is frmDateDialog, f => Find<Button>(f, "btnDDCancel").PerformClick());
            Find<Button>(form, "btnEndDate").PerformClick();
            // Monday(picked) plus six may fall past the earlier end limit of 31 December next
            // year, yet the end dialog must accept it as its minimum.
            DateTime picked = new DateTime(today.Year + 1, 12, 29);
            PickDate("btnStartDate", picked);
            PickDate("btnEndDate", Monday(picked).AddDays(6), d => Assert.Equal(Monday(picked).AddDays(6), d.MinimumDate));
            Assert.Equal("Current End Date : " + Day(Monday(picked).AddDays(6)), Label("lblEndDate"));
        }

        [Fact]
        public void TheCoverSheetBoxAddsOrDropsTheCoverPage()
        {
            Choose("rbtnMedForm");
            // One Med Form week gives the cover plus one page; unchecking the cover sheet leaves
            // one.
            Assert.Equal(2, Preview());
            Find<CheckBox>(form, "cbxCoverSheet").Checked = false;
            Assert.Equal(1, Preview());
        }

        [Fact]
        public void PreviewShowsTheCoverThenTheFormatsPages()
        {
            Choose("rbtnStdPlus");
            // Std Plus over its default range gives two pages after the cover.
            Assert.Equal(1 + 2, Preview());
            Choose("rbtnLongForm");
            // Long Form prints one page per day from today through 31 December inclusive, hence
            // the added 1.
            Assert.Equal(1 + (new DateTime(today.Year, 12, 31) - today).Days + 1, Preview());

            // 30 December through 1 January crosses the year end: three day pages plus the cover.
            PickDate("btnStartDate", new DateTime(today.Year + 1, 12, 30));
            PickDate("btnEndDate", new DateTime(today.Year + 2, 1, 1));
            Assert.Equal(1 + 3, Preview());
            Image[] pages = PreviewPages();
            // Index 0 is the cover, so pages 1 and 2 are the December days and page 3 is January.
            Assert.True(SameYearCorner(pages[1], pages[2]), "30 and 31 December show the same year");
            Assert.False(SameYearCorner(pages[2], pages[3]), "1 January shows the next year");
        }

        [Fact]
        public void PrintWritesTheDiaryToTheStandInPrinter()
        {
            Choose("rbtnMedForm");
            // The PDF has the same two pages the preview gives: cover plus one week.
            Assert.Equal(2, Print());
        }

        [Fact]
        public void PreviewAndPrintEachGoWhereTheyShouldWhateverRanBefore()
        {
            Choose("rbtnStdPlus");
            // The second preview must add no PDF, checked after a three-second wait for any late
            // file.
            Assert.Equal(3, Preview());
            Assert.Equal(3, Print());
            int pdfs = Pdfs().Length;
            Assert.Equal(3, Preview());
            Thread.Sleep(3000);
            Assert.Equal(pdfs, Pdfs().Length);
        }

        [Fact]
        public void AboutOpensAndClosesWithItsButton()
        {
            bool shown = false;
            // shown is set only when the answer ran, so the assert proves the dialog opened before
            // the click returned.
            WhenShown(f => f is AboutDG, f => { shown = true; Find<Button>(f, "btnAboutOK").PerformClick(); });
            Find<Button>(form, "btnAbout").PerformClick();
            Assert.True(shown);
        }

        [Fact]
        public void QuitEndsTheProgram()
        {
            // The shared form is hidden while a second main window runs its own message loop.
            form.Hide();
            mnfrmDiGen program = new mnfrmDiGen();
            // Quit is clicked once the window is shown; Application.Run returns after it closes,
            // and the window must then be invisible.
            program.Shown += (s, e) => Find<Button>(program, "btnQuit").PerformClick();
            Application.Run(program);
            Assert.False(program.Visible);
        }
    }
}
