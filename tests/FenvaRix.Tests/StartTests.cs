/*
 * Exercises start-up and its helpers: product settings from ParamLists.GetSysInfor, a full run of
 * the program's entry point with a registry licence, language texts applied by Fun.ChangLang, and
 * a RegistryKeys write-and-read round trip. The start-up test inspects the main window from a
 * WinForms timer whose ticks arrive while the entry point is still running, and then closes that
 * window.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenvaRix.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProductSettingsAreReadFromTheEmbeddedFile()
        {
            Assert.Equal("Std", ParamLists.GetSysInfor(ParamLists.TSysInfor.Version_Type));
            Assert.Equal("Evretix Webcam Studio", ParamLists.GetSysInfor(ParamLists.TSysInfor.Product_Name));
            Assert.StartsWith("http://www.evretix.example/", ParamLists.GetSysInfor(ParamLists.TSysInfor.Support_URL));
        }

        /// <summary>
        /// Program.Main with a name and a licence in the registry: the licence check refuses, so
        /// the main window opens as a trial.
        /// </summary>
        [Fact]
        public void StartEndsInTheTrialState()
        {
            RegistryKeys keys = new RegistryKeys("CURRENT_USER");
            keys.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, "someone");
            // The test expects this licence to be refused, which puts the run into the trial
            // branch.
            keys.SetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, "0123456789abcdef0123456789abcdef");
            // IsRegist starts away from Yue, so the later assert on Yue can only pass if the run
            // set it.
            ParamLists.IsRegist = -1;
            string title = null;
            bool registerShown = false;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // LastOrDefault takes the newest MainFrm; its title and the Available state of the
                // register menu item are read before Close, while the form still exists.
                MainFrm frm = Application.OpenForms.OfType<MainFrm>().LastOrDefault();
                if (frm != null)
                {
                    timer.Stop();
                    title = frm.Text;
                    registerShown = frm.registToolStripMenuItem.Available;
                    frm.Close();
                }
            };
            timer.Start();
            string log;
            try
            {
                // Invoke passes no arguments, and whatever is written to stderr during the run
                // becomes the log checked below.
                log = Ui.Stderr(() => typeof(MainFrm).Assembly.EntryPoint.Invoke(null, null));
            }
            finally
            {
                timer.Dispose();
                // The two values written above are removed even if the run throws, so other tests
                // do not find this name and licence.
                Microsoft.Win32.RegistryKey written = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ParamLists.KeyPath, true);
                written.DeleteValue(ParamLists.KeyName_Regname);
                written.DeleteValue(ParamLists.KeyName_License);
                written.Close();
            }

            Assert.Equal("Evretix Webcam Studio", title);
            Assert.Equal((int)RegeditStatus.Yue, ParamLists.IsRegist);
            Assert.True(registerShown);
            Assert.Contains("SetHaveWarterMark 1", log);
            Assert.Equal("1.0.0.0", ParamLists.Version);
            Assert.Equal("2011-06-01", ParamLists.CreateTime);
        }

        [Fact]
        public void ChangLangSetsTextsFromTheLanguageFileAndLeavesOthers()
        {
            Form frm = new Form { Name = "Regist" };
            Label known = new Label { Name = "LicensedEMail_Label", Text = "x" };
            Label unknown = new Label { Name = "NotInFile_Label", Text = "kept" };
            Panel panel = new Panel();
            XuImageButton button = new XuImageButton { Name = "Exit_Btn" };
            panel.Controls.Add(button);
            frm.Controls.AddRange(new Control[] { known, unknown, panel });

            // Expected results: the named label gets the file's text, the label missing from the
            // file keeps its own text, and the button inside the unnamed panel still gets a
            // tooltip.
            Fun.ChangLang(frm, "");

            Assert.Equal("License name:", known.Text);
            Assert.Equal("kept", unknown.Text);
            Assert.Equal("Close", button.SetTip);
        }

        [Fact]
        public void RegistryKeysWriteAndReadBack()
        {
            string path = @"Software\EvreTix\FenvaRix.Tests";
            RegistryKeys keys = new RegistryKeys("CURRENT_USER");
            keys.CreateRegKey(path);
            keys.SetRegVal(path, "name", "value");
            Assert.Equal("value", keys.GetRegVal(path, "name", "default"));
            // GetRegVal returns the given default both for a missing value and for a key that does
            // not exist.
            Assert.Equal("default", keys.GetRegVal(path, "missing", "default"));
            Assert.Equal("default", keys.GetRegVal(path + @"\missing", "name", "default"));
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(path);
        }
    }
}
