/*
 * Writes a skin XML and an indexed-palette PNG, both named after the form, into skins/default
 * under the startup directory. It then builds a form whose controls carry the names used by the
 * XML's File entries, and runs Fun.SetRangFrm followed by the TElementObject.ActiveFrm setter. The
 * assertions compare the form and its controls with numbers taken from the XML.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FenvaRix.Tests
{
    public class SkinTests
    {
        /// <summary>
        /// The Item's FrmWidth and FrmHeight (200 by 100) are the form size asserted below,
        /// Caption_Lab's Left of 7 and FontSize of 8.26 are the label's asserted values, and
        /// Ok_Btn's PicName refers to the Pic with Id 2.
        /// </summary>
        private const string Skin = @"<Skin><Item FrmWidth=""200"" FrmHeight=""100""><PicPath>
  <Pic Id=""1"" path=""Back.png"" Type=""png"" /><Pic Id=""2"" path=""I18n_en_us.png"" Type=""png"" /><Pic Id=""3"" path=""Buttons.png"" Type=""png"" />
</PicPath><FileS>
  <File Name=""Caption_Lab""><Value Name=""Enabled"">true</Value><Value Name=""Visible"">true</Value><Value Name=""Left"">7</Value>
    <Value Name=""Top"">5</Value><Value Name=""Width"">50</Value><Value Name=""Height"">13</Value><Value Name=""FontSize"">8.26</Value></File>
  <File Name=""Ok_Btn""><Value Name=""Enabled"">true</Value><Value Name=""Visible"">true</Value><Value Name=""Width"">99</Value>
    <Value Name=""Height"">33</Value><Value Name=""PicName"">2</Value><Value Name=""PicPosWidth"">396</Value><Value Name=""PicPosHeight"">33</Value></File>
</FileS></Item></Skin>";

        /// <summary>
        /// A form skinned as About and Regist skin themselves, from a palette PNG, with no language
        /// set: a label inside a panel that has no entry of its own, with a fractional font size,
        /// and a button cut from the language sheet.
        /// </summary>
        [Fact]
        public void ASkinSizesTheFormAndReachesNestedControls()
        {
            string dir = Path.Combine(Application.StartupPath, "skins", "default");
            File.WriteAllText(Path.Combine(dir, "SkinTest.xml"), Skin);
            Bitmap back = new Bitmap(200, 100, PixelFormat.Format8bppIndexed);
            back.Save(Path.Combine(dir, "SkinTest.png"), ImageFormat.Png);
            back.Dispose();
            Form frm = new Form { Name = "SkinTest" };
            // Box has no File entry, so the label's values can only reach it by the skinning
            // looking inside Box.
            Panel box = new Panel { Name = "Box" };
            Label label = new Label { Name = "Caption_Lab" };
            XuImageButton button = new XuImageButton { Name = "Ok_Btn" };
            box.Controls.Add(label);
            frm.Controls.AddRange(new Control[] { box, button });
            try
            {
                Fun.SetRangFrm(frm);
                new TElementObject().ActiveFrm = frm;
            }
            finally
            {
                // The files are removed even when skinning throws; because the asserts run after
                // the deletion, everything they check must already have been applied.
                File.Delete(Path.Combine(dir, "SkinTest.xml"));
                File.Delete(Path.Combine(dir, "SkinTest.png"));
            }

            Assert.Equal(new Size(200, 100), frm.Size);
            Assert.Equal(7, label.Left);
            // The font size is a float, so it is compared to two decimal places.
            Assert.Equal(8.26f, label.Font.Size, 2);
            Assert.NotNull(button.MouNormal);
            frm.Dispose();
        }
    }
}
