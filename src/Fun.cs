/*
 * Gives forms a skin, a language and control-name lookup. SetRangFrm reads a form's size and
 * background image from an XML/PNG pair named after the form, through GetFrmSize and KiCut, then
 * clips the window outline with CutFrmRgn. ChangLang loads a language list and walks the form's
 * controls, recursing into panels, to set caption and tip text from keys built from the form and
 * control names. getControlInfo returns the Name of an event sender, given the sender's type as a
 * string. The last skin image loaded is kept in the static TempBmp, which all callers of
 * SetRangFrm share.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace FenvaRix
{
    public class Fun
    {
        /// <summary>
        /// Holds the skin image from the last SetRangFrm call; each call disposes the previous one
        /// before loading a new one.
        /// </summary>
        static Bitmap TempBmp   = null;

        #region 设置窗体等使用
        /// <summary>
        /// 从皮肤文件中读取信息设置窗体的实际显示状态
        /// </summary>
        /// <param name="sender"></param>
        public static void SetRangFrm(Form sender)
        {
            int	FrmWidth;
            int	FrmHeight;
            // Dispose the previous skin before GetFrmSize replaces the reference, so the old
            // bitmap's resources are released.
            if (TempBmp != null)
            {
                TempBmp.Dispose();
            }
            GetFrmSize(out FrmWidth, out FrmHeight, sender.Name, out TempBmp);
            // The size is applied only when both dimensions are nonzero and below 2000 and the
            // image loaded; for example 640x480 is applied, while a missing skin file leaves 0x0
            // and the form keeps its designer size.
            if (FrmWidth != 0 && FrmHeight != 0 && FrmWidth < 2000 && FrmHeight < 2000 && TempBmp != null)
            {
                sender.MaximumSize           = new System.Drawing.Size(FrmWidth, FrmHeight);
                sender.Size                  = new System.Drawing.Size(FrmWidth, FrmHeight);
                sender.StartPosition         = FormStartPosition.CenterScreen;
                sender.WindowState           = FormWindowState.Normal;
                // Each call adds one more Paint subscription to the same form.
                sender.Paint += new PaintEventHandler(OnPaint);
            }
            // The outline is clipped even when no skin was applied, using whatever size the form
            // has at this point.
            CutFrmRgn(sender);
        }
        /// <summary>
        /// 剪切窗体边框
        /// </summary>
        /// <param name="sender"></param>
        public static void CutFrmRgn(Form sender)
        {
            // The polygon follows the form's current Width and Height, so it must be built after
            // the size is set; a later resize needs another call.
            List<Point> PointList   = new List<Point>();
            int	X                   = sender.Width;
            int	Y                   = sender.Height;
            // The top-left corner is cut as a staircase inside a 5x5 pixel area: (0,5) to (1,5) to
            // (1,3) and so on up to (5,0).
            PointList.Add(new Point(0	, 5 	));
            PointList.Add(new Point(1	, 5 	));
            PointList.Add(new Point(1	, 3 	));
            PointList.Add(new Point(2	, 3 	));
            PointList.Add(new Point(2	, 2 	));
            PointList.Add(new Point(3	, 2 	));
            PointList.Add(new Point(3	, 1 	));
            PointList.Add(new Point(5	, 1 	));
            PointList.Add(new Point(5	, 0 	));
            // For a 300-pixel-wide form the top edge runs from x=5 to x=295, then steps down to
            // (300,5), mirroring the left corner.
            PointList.Add(new Point(X-5	, 0 	));
            PointList.Add(new Point(X-5	, 1 	));
            PointList.Add(new Point(X-3	, 1 	));
            PointList.Add(new Point(X-3	, 2 	));
            PointList.Add(new Point(X-2	, 2 	));
            PointList.Add(new Point(X-2	, 3 	));
            PointList.Add(new Point(X-1	, 3 	));
            PointList.Add(new Point(X-1	, 5 	));
            PointList.Add(new Point(X	, 5 	));
            // The bottom corners are square; the repeated (X,Y) and (0,Y) points lie on the same
            // vertex and add no shape.
            PointList.Add(new Point(X	, Y 	));
            PointList.Add(new Point(X	, Y 	));
            PointList.Add(new Point(X	, Y 	));
            PointList.Add(new Point(X	, Y 	));
            PointList.Add(new Point(X	, Y 	));
            PointList.Add(new Point(X	, Y 	));
            PointList.Add(new Point(X	, Y 	));
            PointList.Add(new Point(X	, Y 	));
            PointList.Add(new Point(X	, Y 	));
            PointList.Add(new Point(0	, Y 	));
            PointList.Add(new Point(0	, Y 	));
            PointList.Add(new Point(0	, Y 	));
            PointList.Add(new Point(0	, Y 	));
            PointList.Add(new Point(0	, Y 	));
            PointList.Add(new Point(0	, Y 	));
            PointList.Add(new Point(0	, Y 	));
            PointList.Add(new Point(0	, Y 	));
            PointList.Add(new Point(0	, Y 	));
            Point[] p               = PointList.ToArray();
            System.Drawing.Drawing2D.GraphicsPath   gp   = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddPolygon(p);
            // Pixels outside the region are not drawn and get no mouse input.
            sender.Region           = new System.Drawing.Region(gp);
        }

        protected static void OnPaint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// 从皮肤文件中读取窗体大小与背景图
        /// </summary>
        /// <param name="FrmWidth"></param>
        /// <param name="FrmHeight"></param>
        /// <param name="CurrFrmName"></param>
        /// <param name="TempBmp"></param>
        public static void GetFrmSize(out int FrmWidth, out int FrmHeight, string CurrFrmName, out Bitmap TempBmp)
        {
            // The outputs are set to zero and null first, so a caller that finds either skin file
            // missing sees 0x0 and no image.
            FrmWidth	                = 0;
            FrmHeight	                = 0;
            TempBmp	                    = null;

            // Both files must sit under skins\default next to the executable and be named after
            // the form, e.g. MainFrm.xml and MainFrm.png.
            string filename             = Application.StartupPath + "\\skins\\default\\" + CurrFrmName + ".xml";
            string filename2            = Application.StartupPath + "\\skins\\default\\" + CurrFrmName + ".png";
            if (!File.Exists(filename) || !File.Exists(filename2))
            {
                return;
            }
            XmlDocument doc             = new XmlDocument();
            doc.Load(filename);
            // Only the first /Skin/Item is read; without it the cast yields null and the next line
            // throws NullReferenceException.
            XmlNode Nnode               = doc.SelectSingleNode("/Skin/Item");
            XmlElement element          = (XmlElement)Nnode;
            // A missing attribute gives an empty string, and Convert.ToInt32 throws
            // FormatException on it.
            FrmWidth                    = Convert.ToInt32(element.GetAttribute("FrmWidth"));
            FrmHeight                   = Convert.ToInt32(element.GetAttribute("FrmHeight"));
            // The PNG is cut from its top-left corner to the size from the XML, then copied into a
            // new Bitmap.
            TempBmp                     = new Bitmap(KiCut(new Bitmap(filename2.Replace('\\', Path.DirectorySeparatorChar)), 0, 0, FrmWidth, FrmHeight));
            // The colour of the top-left pixel becomes transparent everywhere it occurs in the
            // image.
            TempBmp.MakeTransparent(TempBmp.GetPixel(0, 0));
            return;
        }
        /// <summary>
        /// 截取图片
        /// </summary>
        /// <param name="b">原始图</param>
        /// <param name="StartX">开始坐标X</param>
        /// <param name="StartY">开始坐标Y</param>
        /// <param name="iWidth">宽度</param>
        /// <param name="iHeight">高度</param>
        /// <returns>剪切后Bitmap</returns>
        public static Bitmap KiCut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)
            {
                return null;
            }
            int w                       = b.Width;
            int h                       = b.Height;
            // A start point on or past the right or bottom edge leaves nothing to copy, so null is
            // returned.
            if (StartX >= w || StartY >= h)
            {
                return null;
            }
            // The size is clamped to the source: a 400x300 source with StartX 350 and iWidth 100
            // gives iWidth 50.
            if (StartX + iWidth > w)
            {
                iWidth                  = w - StartX;
            }
            if (StartY + iHeight > h)
            {
                iHeight                 = h - StartY;
            }
            try
            {
                // The copy keeps the source pixel format, so transparency in the source carries
                // over; a palette source is copied as 32-bit ARGB, which Graphics can draw on.
                Bitmap bmpOut           = new Bitmap(iWidth, iHeight, (b.PixelFormat & System.Drawing.Imaging.PixelFormat.Indexed) == 0 ? b.PixelFormat : System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                Graphics g              = Graphics.FromImage(bmpOut);
                // Copies the source rectangle at (StartX, StartY) onto the output at (0,0), one to
                // one in pixels.
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();
                return bmpOut;
            }
            catch
            {
                // Any failure here, such as a zero width or height rejected by the Bitmap
                // constructor, yields null, not an exception.
                return null;
            }
        }
        #endregion
        #region 设置语言文件使用
        /// <summary>
        /// 根据语言文件设置窗体上控件的文字
        /// </summary>
        /// <param name="SelFrm"></param>
        /// <param name="LanguageNameStr"></param>
        public static void ChangLang(Form SelFrm, string LanguageNameStr = "")
        {
            // An empty name selects en_us, so the list is read from Lang\en_us.lan next to the
            // executable.
            if (LanguageNameStr == "")
            {
                LanguageNameStr         = "en_us";
            }
            StringList langList         = new StringList();
            langList.LoadFromFile(Application.StartupPath + "\\Lang\\" + LanguageNameStr + ".lan");
            // Only top-level controls and those nested in Panels, at any depth, are visited; other
            // containers such as GroupBox are passed to FillLangInfo, which does not look at their
            // children.
            for (int i = 0; i < SelFrm.Controls.Count; i++)
            {
                if (SelFrm.Controls[i] is Panel)
                {
                    ChangControl(SelFrm, SelFrm.Controls[i], langList);
                }
                else
                {
                    FillLangInfo(SelFrm, SelFrm.Controls[i], langList);
                }
            }
        }
        /// <summary>
        /// Recursive step of ChangLang: descends through nested Panels and sends every other child
        /// to FillLangInfo.
        /// </summary>
        private static void ChangControl(Form SelFrm, Control control, StringList langList)
        {
            for (int i = 0; i < control.Controls.Count; i++)
            {
                if (control.Controls[i] is Panel)
                {
                    ChangControl(SelFrm, control.Controls[i], langList);
                }
                else
                {
                    FillLangInfo(SelFrm, control.Controls[i], langList);
                }
            }
        }

        private static void FillLangInfo(Form SelFrm, Control control, StringList langList)
        {
            // Keys have the form FormName.ControlName.Property; a Label lblTitle on form MainFrm
            // looks up MainFrm.lblTitle.Caption.
            string SelIDStr             = SelFrm.Name + "." + control.Name + ".";
            if (control is Label)
            {
                string Key              = SelIDStr + "Caption";
                // A key missing from the list leaves the control's text unchanged.
                if (langList.IndexOf(Key) >= 0)
                {
                    Label sender        = (Label)control;
                    sender.Text         = langList.GetValue(Key);
                }
            }
            if (control is RadioButton)
            {
                string Key              = SelIDStr + "Caption";
                if (langList.IndexOf(Key) >= 0)
                {
                    RadioButton sender  = (RadioButton)control;
                    sender.Text         = langList.GetValue(Key);
                }
            }
            // XuImageButton takes two keys, Caption and SetTip, and each is applied only if
            // present.
            if (control is XuImageButton)
            {
                string Key              = SelIDStr + "Caption";
                if (langList.IndexOf(Key) >= 0)
                {
                    XuImageButton sender = (XuImageButton)control;
                    sender.Caption      = langList.GetValue(Key);
                }
                Key                     = SelIDStr + "SetTip";
                if (langList.IndexOf(Key) >= 0)
                {
                    XuImageButton sender = (XuImageButton)control;
                    sender.SetTip       = langList.GetValue(Key);
                }
            }
        }
        #endregion

        #region 获取每个事件控件 ID
        /// <summary>
        /// 获取控件每个事件的 ID
        /// </summary>
        /// <param name="SenderType"></param>
        /// <param name="sender"></param>
        /// <param name="ControlName"></param>
        public static void getControlInfo(string SenderType, object sender, out string ControlName)
        {
            // The string picks the cast; a sender of another type throws InvalidCastException.
            switch (SenderType)
            {
                case "Button"		:
                {
                    Button	ssender = (Button)sender;
                    ControlName     = ssender.Name;
                    break;
                }
                case "Label"		:
                {
                    Label	ssender = (Label)sender;
                    ControlName     = ssender.Name;
                    break;
                }
                case "TextBox"		:
                {
                    TextBox	ssender = (TextBox)sender;
                    ControlName     = ssender.Name;
                    break;
                }
                case "PictureBox"	:
                {
                    PictureBox	ssender = (PictureBox)sender;
                    ControlName     = ssender.Name;
                    break;
                }
                case "ComboBox"		:
                {
                    ComboBox	ssender = (ComboBox)sender;
                    ControlName     = ssender.Name;
                    break;
                }
                case "GroupBox"		:
                {
                    GroupBox	ssender = (GroupBox)sender;
                    ControlName     = ssender.Name;
                    break;
                }
                case "Panel"		:
                {
                    Panel	ssender = (Panel)sender;
                    ControlName     = ssender.Name;
                    break;
                }
                case "CheckBox"		:
                {
                    CheckBox ssender = (CheckBox)sender;
                    ControlName      = ssender.Name;
                    break;
                }
                case "RadioButton"	:
                {
                    RadioButton ssender = (RadioButton)sender;
                    ControlName         = ssender.Name;
                    break;
                }
                case "TrackBar"		:
                {
                    TrackBar ssender    = (TrackBar)sender;
                    ControlName         = ssender.Name;
                    break;
                }
                case "LinkLabel"	:
                {
                    LinkLabel ssender   = (LinkLabel)sender;
                    ControlName         = ssender.Name;
                    break;
                }
                // The string ButtonControl, not the class name, selects XuImageButton.
                case "ButtonControl":
                {
                    XuImageButton ssender = (XuImageButton)sender;
                    ControlName         = ssender.Name;
                    break;
                }
                // An unknown type string gives an empty name instead of an exception.
                default				:
                    ControlName         = string.Empty;
                    break;
            }
        }
        #endregion
    }
}
