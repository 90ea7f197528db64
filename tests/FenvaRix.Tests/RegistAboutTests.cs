/*
 * xUnit tests of the Help menu's About and registration dialogs. Dialogs are opened by index
 * through the drop-down items of the third main menu and found in Application.OpenForms after
 * messages are pumped. Buttons are pressed by calling their OnClick. Launched links, message box
 * texts and the window messages sent on a right-click are checked through the text collected by
 * Ui.Stderr and Ui.AnswerMsgBoxes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenvaRix.Tests
{
    public class RegistAboutTests
    {
        private static ToolStripItem HelpItem(MainFrm frm, int index)
        {
            // Items[2] is the Help menu by position. As used below, index 0 opens Regist, 1 opens
            // the buy link and 3 opens About.
            return ((ToolStripMenuItem)frm.MainMenuStrip.Items[2]).DropDownItems[index];
        }

        private static Regist OpenRegist(MainFrm frm)
        {
            HelpItem(frm, 0).PerformClick();
            Ui.Pump();
            // Single requires exactly one open Regist form, so a dialog left open by an earlier
            // step fails the test.
            return Application.OpenForms.OfType<Regist>().Single();
        }

        private static About OpenAbout(MainFrm frm)
        {
            HelpItem(frm, 3).PerformClick();
            Ui.Pump();
            return Application.OpenForms.OfType<About>().Single();
        }

        private static void Click(Control parent, string name)
        {
            Ui.Call(Ui.Find<Control>(parent, name), "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void AboutShowsItsSkinVersionLineAndLinks()
        {
            // Version and CreateTime are static and are set before the form is built, so the About
            // label reads "Version:1.2 Build X".
            ParamLists.Version = "1.2";
            ParamLists.CreateTime = "X";
            MainFrm frm = Ui.NewMainFrm();
            About about = OpenAbout(frm);
            PictureBox main = Ui.Find<PictureBox>(about, "MainImg");

            Assert.True(main.Visible);
            // The main image fills the client area and is the parent of the exit button, so the
            // button is drawn over the skin picture.
            Assert.Equal(about.ClientSize, main.Size);
            Assert.Same(main, Ui.Find<Control>(about, "Exit_Btn").Parent);
            Assert.NotNull(Ui.Find<XuImageButton>(about, "Exit_Btn").MouNormal);
            Assert.Equal("Version:1.2 Build X", Ui.Find<Label>(about, "Version_Lable").Text);
            Assert.Equal("http://www.evretix.example/webcam-studio/", Ui.Find<Label>(about, "HomePage_LL").Text);

            // Clicking the Regnow link writes one Iexplore.exe launch line with the support
            // address.
            string output = Ui.Stderr(() => Click(about, "Regnow_ll"), 1);
            Assert.Equal("Iexplore.exe http://www.evretix.example/support-center/\n", output);

            Click(about, "Exit_Btn");
            Assert.True(about.IsDisposed);
            frm.Close();
        }

        [Fact]
        public void AboutMovesWithItsTitleAndReappliesItsSkin()
        {
            MainFrm frm = Ui.NewMainFrm();
            About about = OpenAbout(frm);
            about.Location = new System.Drawing.Point(100, 100);
            Label title = Ui.Find<Label>(about, "Profile_Lab");
            Ui.Mouse(title, "OnMouseDown", 5, 5);
            Ui.Mouse(title, "OnMouseMove", 25, 15);
            Ui.Mouse(title, "OnMouseUp", 25, 15);
            Ui.Mouse(title, "OnMouseMove", 45, 45);
            // Dragging the title by (20, 10) moves the form from (100, 100) to (120, 110); the
            // move after release has no effect.
            Assert.Equal(new System.Drawing.Point(120, 110), about.Location);

            PictureBox main = Ui.Find<PictureBox>(about, "MainImg");
            main.Left = 50;
            // After message 1544 is sent, MainImg is back at Left 0, which shows the skin layout
            // was applied again.
            Ui.Send(about, 1544);
            Assert.Equal(0, main.Left);
            about.Close();
            frm.Close();
        }

        [Fact]
        public void RegisterGivesAMessageForEachInput()
        {
            MainFrm frm = Ui.NewMainFrm();
            Regist regist = OpenRegist(frm);
            TextBox name = Ui.Find<TextBox>(regist, "txtLicensedMail");
            TextBox code = Ui.Find<TextBox>(regist, "txtRegistrationCode");
            Assert.True(name.Visible);

            // Three clicks, with no name, then a name but no code, then both, give one Information
            // box each, in that order.
            var messages = Ui.AnswerMsgBoxes(() =>
            {
                Click(regist, "Register_Btn");
                name.Text = "someone";
                Click(regist, "Register_Btn");
                code.Text = "ABCD-1234";
                Click(regist, "Register_Btn");
            });

            Assert.Equal(new[]
            {
                "Information: Enter your License name.",
                "Information: Enter your License code.",
                "Information: Register failure:The license is wrong."
            }, messages);
            // A wrong code leaves IsRegist at RegeditStatus.Yue and keeps the Register menu item
            // available.
            Assert.Equal((int)RegeditStatus.Yue, ParamLists.IsRegist);
            Assert.True(frm.registToolStripMenuItem.Available);
            regist.Close();
            frm.Close();
        }

        [Fact]
        public void FreeTrialClosesTheDialogAndBuyNowOpensTheBuyLink()
        {
            MainFrm frm = Ui.NewMainFrm();
            Regist regist = OpenRegist(frm);

            string log = Ui.Stderr(() => Click(regist, "BuyNow_Btn"));
            Assert.Equal("ShellExecute open http://www.evretix.example/webcam-studio/\n", log);
            // The Help menu's second item writes the same ShellExecute line as Buy Now.
            Assert.Equal(log, Ui.Stderr(() => HelpItem(frm, 1).PerformClick()));

            // FreeTrail closes the dialog while the main form stays visible.
            Click(regist, "FreeTrail_Btn");
            Assert.True(regist.IsDisposed);
            Assert.True(frm.Visible);
            frm.Close();
        }

        [Fact]
        public void TheTrialEditionHidesTheLicenceFields()
        {
            // Trial is set just before the Regist constructor reads it, and ReadSettings is called
            // again once the form is built.
            Ui.ReadSettings();
            ParamLists.VersionType = "Trial";
            Regist regist = new Regist();
            Ui.ReadSettings();

            Assert.False(Ui.Find<TextBox>(regist, "txtLicensedMail").Visible);
            Assert.False(Ui.Find<Control>(regist, "Register_Btn").Visible);
            // In Trial, Buy Now takes the place of the hidden Register button.
            Assert.Equal(Ui.Find<Control>(regist, "Register_Btn").Location, Ui.Find<Control>(regist, "BuyNow_Btn").Location);
            regist.Dispose();
        }

        [Fact]
        public void RightClickSendsTheControlsReport()
        {
            MainFrm frm = Ui.NewMainFrm();
            Regist regist = OpenRegist(frm);

            string log = Ui.Stderr(() => Ui.Mouse(Ui.Find<Control>(regist, "txtLicensedMail"), "OnMouseDown", 2, 2, MouseButtons.Right));

            // A right-click first looks up windows titled Regist and SetSkinMainFrm, then sends
            // message 74, which is WM_COPYDATA (0x4A), with wParam 0.
            Assert.Equal("FindWindow (null) Regist\nFindWindow (null) SetSkinMainFrm\n", log.Substring(0, log.IndexOf("SendMessage")));
            Assert.StartsWith("SendMessage (nil) 74 0 ", log.Substring(log.IndexOf("SendMessage")));
            regist.Close();

            // A right-click on the About form itself is reported once.
            About about = OpenAbout(frm);
            // 0x204 is WM_RBUTTONDOWN; wParam is 2, and lParam packs x 5, y 5.
            log = Ui.Stderr(() => Ui.Send(about, 0x204, 2, 5 << 16 | 5));
            // Exactly one line starts with SendMessage, so the form reports the click once.
            Assert.Single(log.Split('\n'), line => line.StartsWith("SendMessage"));
            about.Close();
            frm.Close();
        }
    }
}
