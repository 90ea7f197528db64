/*
 * xUnit tests of the main form's play list, playback buttons and settings, the desktop area frame
 * and drag reordering. Each test creates a MainFrm, adds temporary files made by Ui.TempFile, and
 * checks labels, list state and the text collected by Ui.Stderr. In that text, each source switch
 * appears as the line "VideoCaptureSelectSource 4 " followed by the path. Timed behaviour is
 * awaited with Ui.PumpUntil, and controls are driven by invoking their protected handlers or by
 * sending raw window messages.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenvaRix.Tests
{
    public class MainFrmTests
    {
        private static PlayList List(MainFrm frm)
        {
            return Ui.Find<PlayList>(frm, "playList");
        }

        /// <summary>
        /// Makes the named pictures and adds them to the list in that order.
        /// </summary>
        private static string[] AddPictures(PlayList list, params string[] names)
        {
            // All files are created first and then added in turn, so list order equals argument
            // order and the returned paths index the same way.
            string[] paths = names.Select(n => Ui.TempFile(n)).ToArray();
            foreach (string path in paths)
            {
                list.Add(path, null);
            }
            return paths;
        }

        private static void Check(MainFrm frm, string radio)
        {
            // Radio buttons are checked by invoking OnMouseUp at a point inside them rather than
            // by setting Checked.
            Ui.Mouse(Ui.Find<RadioButton>(frm, radio), "OnMouseUp", 2, 2);
        }

        [Fact]
        public void AddedFilesStartTheFirstAndGiveTheBarItsLength()
        {
            MainFrm frm = Ui.NewMainFrm();
            PlayList list = List(frm);
            // b.jpg is made with the extra arguments 40 and 20; the other two files use the
            // helper's defaults.
            string a = Ui.TempFile("a.png"), b = Ui.TempFile("b.jpg", 40, 20), video = Ui.TempFile("c.avi");

            string log = Ui.Stderr(() =>
            {
                list.Add(a, null);
                list.Add(b, null);
                list.Add(video, null);
                // This path does not exist, and the count of 3 below shows that it is not added.
                list.Add(Path.Combine(Path.GetTempPath(), "missing.png"), null);
            });

            Assert.Equal(3, list.ItemCount);
            Assert.Equal(new[] { a, b, video }, Enumerable.Range(0, 3).Select(list.GetItemCaption));
            // Only the first file added to the empty list is selected as a source; the later adds
            // write nothing.
            Assert.Equal("VideoCaptureSelectSource 4 " + a + "\n", log);
            Assert.Equal("a.png", Ui.Find<Label>(frm, "PlayName_Lab").Text);
            // The first item, a picture, sets the bar's private _VideoDuration to 10, while a
            // first video item gives 30 in VideoEndMessageEndsAVideoItem.
            Assert.Equal(10, Ui.Field(Ui.Find<PlayProgressBar>(frm, "Play_Bar"), "_VideoDuration"));
            frm.Close();
        }

        [Fact]
        public void PlayButtonsTogglePlaybackAndTheLabel()
        {
            MainFrm frm = Ui.NewMainFrm();
            PlayList list = List(frm);
            AddPictures(list, "a.png", "d.swf");
            XuImageButton play = Ui.Find<XuImageButton>(frm, "Play_Btn");
            Label name = Ui.Find<Label>(frm, "PlayName_Lab");

            // The first click stops playback and empties the name label; the second starts again
            // from a.png.
            Ui.Call(play, "OnClick", EventArgs.Empty);
            Assert.Equal("", name.Text);
            Ui.Call(play, "OnClick", EventArgs.Empty);
            Assert.Equal("a.png", name.Text);

            // The Flash item's own button, pressed while a.png plays.
            Ui.PressButton(list.Controls.OfType<PlayPanel>().Last(), list, "BtnRect");
            // Pressing the Flash item's button switches playback to it, and the progress bar then
            // has ClickEnabled set to true.
            Assert.Equal("d.swf", name.Text);
            Assert.True(Ui.Find<PlayProgressBar>(frm, "Play_Bar").ClickEnabled);
            frm.Close();
        }

        [Fact]
        public void DeleteSelectsTheNeighbourAndClearEmptiesTheList()
        {
            MainFrm frm = Ui.NewMainFrm();
            PlayList list = List(frm);
            string[] files = AddPictures(list, "a.png", "b.png", "c.png");
            string a = files[0], b = files[1], c = files[2];
            Control[] panels = list.Controls.OfType<PlayPanel>().ToArray();

            // Right-click the last item, then its menu's Delete: the one above it is selected.
            Ui.Mouse(panels[2], "OnMouseDown", 5, 5, MouseButtons.Right);
            ((ContextMenuStrip)Ui.Field(list, "DeleteMenu")).Items[0].PerformClick();
            // After the delete, index 2 has no caption, and the middle panel's Panelstate is 2,
            // which marks it as the selected item.
            Assert.Equal(2, list.ItemCount);
            Assert.Null(list.GetItemCaption(2));
            Assert.Equal(2, ((PlayPanel)panels[1]).Panelstate);
            // a.png still plays, so the newly selected b.png shows the play icon, not stop.
            Assert.Equal(0, ((PlayPanel)panels[1]).BtnType);

            // Deleting the playing first item moves playback to the new first item.
            Ui.Mouse(panels[0], "OnMouseDown", 5, 5, MouseButtons.Right);
            // Deleting the first item while it plays writes a new source line for b, which is now
            // at index 0.
            string log = Ui.Stderr(() => ((ContextMenuStrip)Ui.Field(list, "DeleteMenu")).Items[0].PerformClick());
            Assert.Equal(b, list.GetItemCaption(0));
            Assert.Equal("VideoCaptureSelectSource 4 " + b + "\n", log);

            // The second drop-down item of the first main menu clears the list and empties the
            // name label.
            frm.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First().DropDownItems[1].PerformClick();
            Assert.Equal(0, list.ItemCount);
            Assert.Equal("", Ui.Find<Label>(frm, "PlayName_Lab").Text);
            frm.Close();
        }

        [Fact]
        public void APictureAtItsTimeFollowsThePlaySetting()
        {
            MainFrm frm = Ui.NewMainFrm();
            PlayList list = List(frm);
            string[] files = AddPictures(list, "a.png", "b.png");
            string a = files[0], b = files[1];
            // A PicTime of 1 makes each picture's turn short enough for PumpUntil to see playback
            // advance.
            list.PicTime = 1;

            Label name = Ui.Find<Label>(frm, "PlayName_Lab");

            Check(frm, "PlayAll_Rad");
            // Checking PlayAll sets PlaySetId to 2.
            Assert.Equal(2, list.PlaySetId);
            Assert.Equal("VideoCaptureSelectSource 4 " + b + "\n", Ui.Stderr(() => Ui.PumpUntil(() => name.Text == "b.png")));
            // Under PlayAll, playback goes from a to b and then wraps back to a, and each switch
            // writes one source line.
            Assert.Equal("VideoCaptureSelectSource 4 " + a + "\n", Ui.Stderr(() => Ui.PumpUntil(() => name.Text == "a.png")));

            Check(frm, "Repeat_Rad");
            Assert.False(Ui.Find<RadioButton>(frm, "PlayAll_Rad").Checked);
            // Checking Repeat unchecks PlayAll, and when a's time ends a itself is selected again,
            // so the wait ends on the first captured output.
            Assert.Equal("VideoCaptureSelectSource 4 " + a + "\n", Ui.Stderr(() => Ui.PumpUntil(() => Ui.Captured() != "")));
            Assert.Equal("a.png", name.Text);

            Check(frm, "PlayOnce_Rad");
            // Under PlayOnce, the end of a picture stops playback: the label empties and no source
            // line is written.
            Assert.Equal("", Ui.Stderr(() => Ui.PumpUntil(() => name.Text == "")));
            frm.Close();
        }

        [Fact]
        public void ThePictureTimeSliderSetsPicTime()
        {
            MainFrm frm = Ui.NewMainFrm();
            PlayList list = List(frm);
            Ui.Call(Ui.Find<XuImageButton>(frm, "PicTime_Btn"), "OnClick", EventArgs.Empty);
            PlayPicTimeSet popup = (PlayPicTimeSet)Ui.Field(frm, "PicTimeSet");
            Assert.True(popup.Visible);

            // Drag the thumb (at 10 of 100) to the end of the bar.
            System.Drawing.Rectangle thumb = (System.Drawing.Rectangle)Ui.Field(popup.CustBar, "BtnRect");
            Ui.Mouse(popup.CustBar, "OnMouseDown", thumb.Left + 2, 5);
            Ui.Mouse(popup.CustBar, "OnMouseMove", thumb.Left + 1000, 5);
            Ui.Mouse(popup.CustBar, "OnMouseUp", thumb.Left + 1000, 5);
            // Dragging far past the end of the bar stops the thumb at the maximum, so PicTime
            // becomes 100.
            Assert.Equal(100, list.PicTime);
            popup.Close();
            frm.Close();

            // A list with no duration listener takes a new time while a picture plays.
            PlayList bare = new PlayList();
            // Adding a file writes capture output, which is collected here without being checked.
            Ui.Stderr(() => bare.Add(Ui.TempFile("a.png"), null));
            bare.PicTime = 5;
            Assert.Equal(5, bare.PicTime);
            bare.Dispose();
        }

        [Fact]
        public void VideoEndMessageEndsAVideoItem()
        {
            MainFrm frm = Ui.NewMainFrm();
            PlayList list = List(frm);
            string video = Ui.TempFile("c.avi"), b = Ui.TempFile("b.png");
            Ui.Stderr(() => list.Add(video, null));
            list.Add(b, null);
            // With a video as the first item, the bar's duration is 30.
            Assert.Equal(30, Ui.Field(Ui.Find<PlayProgressBar>(frm, "Play_Bar"), "_VideoDuration"));
            Check(frm, "PlayAll_Rad");

            string log = Ui.Stderr(() => Ui.Send(frm, VideoCaptureDLL.CM_VIDEO_END));
            // Under PlayAll, CM_VIDEO_END moves playback to the next item, b.png.
            Assert.Equal("VideoCaptureSelectSource 4 " + b + "\n", log);

            Ui.Send(frm, VideoCaptureDLL.CM_VIDEO_ABORT);
            // CM_VIDEO_ABORT stops playback and empties the name label.
            Assert.Equal("", Ui.Find<Label>(frm, "PlayName_Lab").Text);
            frm.Close();
        }

        [Fact]
        public void TheDesktopAreaFrameSelectsItsBounds()
        {
            MainFrm frm = Ui.NewMainFrm();
            ToolStripMenuItem item = (ToolStripMenuItem)frm.MainMenuStrip.Items[1];
            // The first item of the second main menu opens a SizeForm frame on the first click and
            // closes it on the next.
            ToolStripItem area = item.DropDownItems[0];
            SizeForm frame = null;

            string log = Ui.Stderr(() =>
            {
                area.PerformClick();
                Ui.Pump();
                frame = Application.OpenForms.OfType<SizeForm>().Single();
                frame.Location = new System.Drawing.Point(100, 50);
                frame.Size = new System.Drawing.Size(300, 200);
                Ui.Pump();
            });

            Assert.Contains("VideoCaptureSelectSource 5 area ", log);
            Assert.Contains("VideoCaptureSelectSource 5 area 100 50 480 480\n", log);
            // Every move or resize reports the area as x, y, width and height. Moving first
            // reports 100 50 with the frame's earlier 480 by 480 size, and the last report carries
            // the final 300 by 200 bounds.
            Assert.EndsWith("VideoCaptureSelectSource 5 area 100 50 300 200\n", log);
            area.PerformClick();
            // The second click disposes the frame.
            Assert.True(frame.IsDisposed);
            frm.Close();
        }

        [Fact]
        public void DraggingAnItemReordersTheList()
        {
            MainFrm frm = Ui.NewMainFrm();
            PlayList list = List(frm);
            string[] files = AddPictures(list, "a.png", "b.png", "c.png");
            string a = files[0], b = files[1], c = files[2];
            PlayPanel first = list.Controls.OfType<PlayPanel>().First();

            // Press on the first item, move down into the lower half of the third, release.
            Ui.Send(first, 0x201, 0, 10 << 16 | 10, "DefWndProc");
            Ui.Send(first, 0x200, 0, 60 << 16 | 10, "DefWndProc");
            Ui.Send(first, 0x200, 0, 140 << 16 | 10, "DefWndProc");
            Ui.Send(first, 0x202, 0, 140 << 16 | 10, "DefWndProc");

            // Dropping a in the lower half of the third item puts it after c.
            Assert.Equal(new[] { b, c, a }, Enumerable.Range(0, 3).Select(list.GetItemCaption));

            // c moves down into the upper half of a: no marker shows, so the order stays.
            PlayPanel middle = list.Controls.OfType<PlayPanel>().Single(p => p.Caption == c);
            Ui.Send(middle, 0x201, 0, 10 << 16 | 10, "DefWndProc");
            Ui.Send(middle, 0x200, 0, 55 << 16 | 10, "DefWndProc");
            Ui.Send(middle, 0x200, 0, 60 << 16 | 10, "DefWndProc");
            Ui.Send(middle, 0x202, 0, 60 << 16 | 10, "DefWndProc");
            // The order is read from the list's private PanArrs array, so the panels' internal
            // order is checked as well as the captions.
            Assert.Equal(new[] { b, c, a }, ((PlayPanel[])Ui.Field(list, "PanArrs")).Select(p => p.Caption));
            frm.Close();
        }
    }
}
