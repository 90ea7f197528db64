/*
 * xUnit tests that drive the main form's effect panels and check both the controls and the native
 * effect chain. Helpers find the kind list, the template group and the instance rows by control
 * name, and choosing a kind or pressing a row button is done by invoking the controls' own
 * handlers. Each test builds and closes its own MainFrm. The chain is checked by calling
 * VideoEffectClassRemove(0) directly, expecting 0 while an instance remains and a nonzero result
 * once the chain is empty.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FenvaRix.Tests
{
    public class EffectsTests
    {
        private static Control[] Kinds(MainFrm frm)
        {
            // Kinds are sorted by their Tag converted with Convert.ToInt32, so the order checked
            // is Tag order, not the order of the Controls collection.
            return Ui.Find<EffectSortList>(frm, "effectSortList").Controls.Cast<Control>().OrderBy(c => Convert.ToInt32(c.Tag)).ToArray();
        }

        private static PicPanel[] Templates(MainFrm frm)
        {
            return Ui.Find<PictureGroup>(frm, "pictureGroup").Controls.OfType<PicPanel>().ToArray();
        }

        private static DouPanel[] Rows(MainFrm frm)
        {
            return Ui.Find<ListPanel>(frm, "listPanel").Controls.OfType<DouPanel>().OrderBy(c => Convert.ToInt32(c.Tag)).ToArray();
        }

        private static void ChooseKind(MainFrm frm, string caption)
        {
            // Single fails the test if no kind, or more than one kind, has the caption.
            Ui.Mouse(Kinds(frm).Single(c => ((DouPanel)c).Caption == caption), "OnMouseUp", 5, 5);
        }

        private static void PressRowButton(MainFrm frm, DouPanel row, string rect)
        {
            Ui.PressButton(row, Ui.Find<ListPanel>(frm, "listPanel"), rect);
        }

        [Fact]
        public void KindsAreListedAndAKindShowsItsTemplates()
        {
            MainFrm frm = Ui.NewMainFrm();
            Assert.Equal(new[] { "Color", "Frame", "Mirror" }, Kinds(frm).Select(c => ((DouPanel)c).Caption));

            ChooseKind(frm, "Color");
            Assert.Equal(new[] { "Gray", "Sepia" }, Templates(frm).Select(p => p.Caption));
            // Built-in templates carry no context menu; only the saved user template in a later
            // test gets one, for deletion.
            Assert.All(Templates(frm), p => Assert.Null(p.ContextMenuStrip));
            ChooseKind(frm, "Frame");
            Assert.Equal(new[] { "Film" }, Templates(frm).Select(p => p.Caption));
            frm.Close();

            // With no handler, the selection follows the newest item, as drawn.
            EffectSortList bare = new EffectSortList();
            System.Drawing.Bitmap pic = new System.Drawing.Bitmap(4, 4);
            bare.Add("One", pic, 1);
            bare.Add("Two", pic, 2);
            Assert.Equal(2u, bare.SelClassID);
            bare.Dispose();
            pic.Dispose();
        }

        [Fact]
        public void ATemplateIsAppliedOnceAndARowDeleteRemovesItsInstance()
        {
            MainFrm frm = Ui.NewMainFrm();
            ChooseKind(frm, "Color");
            PicPanel gray = Templates(frm)[0], sepia = Templates(frm)[1];

            Ui.Call(gray, "OnClick", EventArgs.Empty);
            // Clicking Gray twice still leaves one Gray row, and Sepia adds its row after it.
            Ui.Call(gray, "OnClick", EventArgs.Empty);
            Ui.Call(sepia, "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "Gray", "Sepia" }, Rows(frm).Select(r => r.Caption));

            PressRowButton(frm, Rows(frm)[0], "DelRect");
            Assert.Equal(new[] { "Sepia" }, Rows(frm).Select(r => r.Caption));
            // One instance is left in the engine's chain.
            Assert.Equal(0, VideoEffect.VideoEffectClassRemove(0));
            // The first Remove returns 0 for the single Sepia instance. The second, on an empty
            // chain, must return nonzero, which shows that exactly one instance was left.
            Assert.NotEqual(0, VideoEffect.VideoEffectClassRemove(0));
            frm.Close();
        }

        [Fact]
        public void SavedSettingsBecomeAUserTemplateThatCanBeDeleted()
        {
            MainFrm frm = Ui.NewMainFrm();
            ChooseKind(frm, "Frame");
            Ui.Call(Templates(frm)[0], "OnClick", EventArgs.Empty);
            DouPanel row = Rows(frm)[0];

            PressRowButton(frm, row, "SetRect");
            // After SetRect the row shows its save button, which the next press uses.
            Assert.True(row.SaveVisible);
            PressRowButton(frm, row, "SaveRect");

            PicPanel saved = Templates(frm).Last();
            Assert.Equal(2, Templates(frm).Length);
            Assert.Equal("Film", saved.Caption);
            // The thumbnail is expected in a Thumbnail folder under the user's Pictures folder,
            // named by the template's Guid in braces with a .bmp extension.
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Dradalor WebCom", "Thumbnail", "{" + saved.Guid + "}.bmp");
            Assert.True(File.Exists(file));

            // The saved template applied, then deleted from the group's menu.
            Ui.Call(saved, "OnClick", EventArgs.Empty);
            // Applying the saved template adds a second Film row next to the first.
            Assert.Equal(2, Rows(frm).Length);
            Ui.Mouse(saved, "OnMouseDown", 5, 5, MouseButtons.Right);
            saved.ContextMenuStrip.Items[0].PerformClick();

            Assert.Single(Templates(frm));
            Assert.False(File.Exists(file));
            // Deleting the user template removes its panel, its thumbnail file and one row,
            // leaving one instance, which the two Remove calls confirm.
            Assert.Single(Rows(frm));
            Assert.Equal(0, VideoEffect.VideoEffectClassRemove(0));
            Assert.NotEqual(0, VideoEffect.VideoEffectClassRemove(0));
            frm.Close();
        }

        [Fact]
        public void EngineMessagesAddAndRemoveRows()
        {
            MainFrm frm = Ui.NewMainFrm();
            // The numbers sent with CM_CUSTOM_EFFECT, 0 and 2, produce rows captioned Text and
            // Flash.
            Ui.Send(frm, VideoCaptureDLL.CM_CUSTOM_EFFECT, 0);
            Ui.Send(frm, VideoCaptureDLL.CM_CUSTOM_EFFECT, 2);
            Assert.Equal(new[] { "Text", "Flash" }, Rows(frm).Select(r => r.Caption));

            Ui.Send(frm, VideoCaptureDLL.CM_DELETE_EFFECT, 0);
            Assert.Equal(new[] { "Flash" }, Rows(frm).Select(r => r.Caption));
            // After row 0 is deleted, the remaining row's Tag is renumbered to 0, so Tags keep
            // matching positions.
            Assert.Equal(0, Rows(frm)[0].Tag);
            frm.Close();
        }
    }
}
