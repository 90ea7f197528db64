/*
 * Restyles a WinForms form from an XML skin description. Assigning ActiveFrm loads <skin
 * folder>\<form name>.xml, loads up to three image sheets, and then walks the form's controls. For
 * each control whose Name matches an entry under /Skin/Item/FileS, GetElementInfo copies the
 * entry's values into shared instance fields, and SetConSkinPro applies from them the position,
 * size, visibility, enabled state, font and images cut from a sheet. Because the parsed values
 * live in fields rather than being passed along, each entry must be parsed immediately before its
 * control is styled. CurrLangStr has to be set before ActiveFrm, because the sheet paths are
 * chosen while the form is being loaded.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Web;
using System.Web.Security;

namespace FenvaRix
{
    /// <summary>
    /// Holds one form's parsed skin between calls; an instance does nothing until ActiveFrm is
    /// assigned.
    /// </summary>
    class TElementObject
    {


        /// <summary>
        /// Rectangle in pixels: either a control's bounds on its form or a region of an image sheet
        /// to cut out.
        /// </summary>
        private struct RElement
        {
            public int left;          // x 坐标位置
            public int Top;         // y 坐标位置
            public int Width;
            public int Height;
        };

        /// <summary>
        /// Font values from an entry; InitElFont refills them before every entry is read, so a
        /// control whose entry has no font values gets the defaults.
        /// </summary>
        private struct RElementFont
        {
            public string EFontName;  //控件字体属性
            public float EFontSize;
            public Color EFontColor;
            public Color EFrameColor;
            public FontStyle EFontStyle;

        };

        /// <summary>
        /// Colour and style values from an entry; of these only StyleId is used here, where it
        /// decides whether an image button gets a second image set.
        /// </summary>
        private struct RElementStyle
        {
            public Color BackGroundColor;  //控件样式属性
            public Color SelectColor;
            public Color GridLineColor;
            public int StyleId;
        };
        private RElement ParElementDefault = new RElement();


        /// <summary>
        /// Child nodes of /Skin/Item/FileS from the last successful load; GetSelXmlN searches it,
        /// so it is only meaningful after LoadXmlPro has returned true.
        /// </summary>
        private XmlNodeList NodeList;

        /// <summary>
        /// Root folder of all skins, ending in a backslash so folder and file names can be appended
        /// directly.
        /// </summary>
        private string XmlPath = "";
        private string FselSkin = "";
        /// <summary>
        /// Indexed by the position of a PicPath child among the first three, not by its Id
        /// attribute, so PicName values 1 to 3 select slots 0 to 2.
        /// </summary>
        private string[] PicPathStr = new string[3];
        /// <summary>
        /// Loaded sheets; a slot keeps its earlier bitmap (null at first) when its file does not
        /// exist.
        /// </summary>
        private Bitmap[] PicArray = new Bitmap[3];

        private Form FCurrentFrm;
        private string FCurrLangStr ;  //当前语言

        /// <summary>
        /// Bounds applied to the current control, and also the fallback frame size in GetPicBmp.
        /// </summary>
        private RElement ElementPos;
        /// <summary>
        /// Region of the main state strip. EImageR is both the second strip for StyleId 2 and the
        /// source of PlanRight, while EImageL, EImageM and EImageMO fill PlanLeft, PlanMid and
        /// PlanMidOn.
        /// </summary>
        private RElement  EImage ;
        private RElement EImageR;
        private RElement EImageL;
        private RElement EImageM;
        private RElement EImageMO;

        private RElementStyle ElementStyle;
        private RElementFont ElementFont;

        private bool ElementVisible;
        private bool ElementEnable;
        /// <summary>
        /// Non-zero means the state frames are stacked vertically in a strip; zero means they lie
        /// side by side.
        /// </summary>
        private int PicGetTag;
        /// <summary>
        /// One-based sheet number from PicName; GetPicBmp and GetPicBmpT index PicArray with this
        /// value minus one.
        /// </summary>
        private int ElementPicType;

        /// <summary>
        /// State numbers double as frame offsets: state n is frame n + 1 of the strip, counting
        /// from the top or left.
        /// </summary>
        private const int ENormal = 0;
        private const int EMouseHover = 1;
        private const int EMouseDown = 2;
        private const int EDisabled = 3;
        /// <summary>
        /// Number of frames a strip is divided into when its length divides evenly by it.
        /// </summary>
        private const int BtnShowStatCount = 4;



        private const string LangNamePrefix = "I18n_";

        /// <summary>
        /// Skin files are looked up under the application's startup folder, in skins\default\.
        /// </summary>
        public TElementObject()
        {
            XmlPath = Application.StartupPath + @"\skins\";
            FselSkin = "default";
        }

        /// <summary>
        /// Setting a non-null form immediately loads its skin and restyles it, and assigning the
        /// same form again reloads everything from disk. Null is ignored and keeps the previous
        /// form.
        /// </summary>
        public Form ActiveFrm
        {
            get
            {
                return FCurrentFrm;
            }
            set
            {
                if (value != null)
                {
                    FCurrentFrm = value;
                    ChangeFrm();
                }
                  
            }
        }

        private void FreeEvery()
        {
        }

        /// <summary>
        /// Builds the file path from the form's Name and returns false, with no field changed, when
        /// that file does not exist; otherwise it fills PicPathStr, NodeList and PicArray. Example:
        /// a form named MainFrm with language en reads MainFrm.xml and takes its Id 2 sheet from
        /// I18n_en.&lt;Type&gt;. Errors from parsing the XML are not caught here.
        /// </summary>
        private bool LoadXmlPro()
        {
            string StrTemp = XmlPath+FselSkin + "\\";
            string StrFilePath = StrTemp + FCurrentFrm.Name +".xml";
            if (!File.Exists(StrFilePath))
            {
                return false;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(StrFilePath);

            // Only the first three children of PicPath are read, and only those with Id 1, 2 or 3
            // set a path; any other Id leaves its slot unchanged.
            XmlNode nodeP = doc.SelectSingleNode("/Skin/Item/PicPath");
            XmlNodeList listNP = nodeP.ChildNodes;

            for (int i = 0; i < 3; i++)
            {
                XmlElement nodeP0 = (XmlElement)listNP.Item(i);
                int PicId = Convert.ToInt32(nodeP0.GetAttribute("Id"));
                if ((PicId < 4) && (PicId > 0))
                {
                    PicPathStr[i] = StrTemp + nodeP0.GetAttribute("path");
                    // Id 2 is the language-dependent sheet. When a language is set, its path
                    // becomes "I18n_" + language + "." + Type in the skin folder, and the path
                    // attribute is ignored; with none set, the path attribute is used.
                    if ((PicId == 2) && !string.IsNullOrEmpty(CurrLangStr))
                    {
                        PicPathStr[i] = StrTemp + LangNamePrefix + CurrLangStr + "." + nodeP0.GetAttribute("Type");
                    }
                }
            }

            nodeP = doc.SelectSingleNode("/Skin/Item/FileS");
            NodeList = nodeP.ChildNodes;   //获取所有的子节点id  

            // A missing sheet file is skipped without error, so that slot of PicArray keeps
            // whatever bitmap it held before.
            for (int i = 0; i < 3; i++)
            {
                if (File.Exists(PicPathStr[i]))
                {
                    // Backslashes are turned into the platform's directory separator before the
                    // file is opened.
                    PicArray[i] = new Bitmap(PicPathStr[i].Replace('\\', Path.DirectorySeparatorChar));
                }
            }
            return true;
        }

        /// <summary>
        /// Only top-level controls are handed over here, since SetConSkinPro descends into panels
        /// itself. Nothing is restyled when the skin file is missing.
        /// </summary>
        private void ChangeFrm()
        {

            FreeEvery();
            if (!(LoadXmlPro()))
            {
                return;
            }
            
            foreach (Control ele in FCurrentFrm.Controls)
            {
                SetConSkinPro(ele, ParElementDefault);
            }
            FreeEvery();

        }


        /// <summary>
        /// Applies one control's entry: looks the entry up by control Name, parses it into the
        /// shared fields, then sets bounds, state and font and, by control type, the images. Each
        /// image branch returns from the whole method when EImage has no width or height, so no
        /// later branch runs for that control.
        /// </summary>
        private void SetConSkinPro(Control control, RElement ParElementDefault)
        {
            if (control is PlayPicTimeSet)
            {
                return;
            }
            XmlNode SelNode;
            SelNode = GetSelXmlN(control.Name);
            // A control with no entry keeps all of its current properties.
            if (SelNode == null)
            {
                // A panel with no entry of its own still passes the handling to its children.
                if (control is Panel)
                {
                    for (int i = 0; i <= control.Controls.Count - 1; i++)
                    {
                        SetConSkinPro(control.Controls[i], ParElementDefault);
                    }
                }
                return;
            }
            GetElementInfo(SelNode);

            // Fill-docked controls keep the size the layout gives them; every other control is
            // moved and resized to the entry's bounds.
            if (control.Dock != DockStyle.Fill)
            {
                control.Width = ElementPos.Width;
                control.Height = ElementPos.Height;
                control.Left = ElementPos.left;
                control.Top = ElementPos.Top;
            }

            control.Enabled = ElementEnable;
            control.Visible = ElementVisible;
            SetConFontPro(control);

            if (control is XuImageButton)
            {
               
                // A button takes four frames from the EImage strip; an empty region means the
                // entry supplies no image, and the button keeps its images.
                if ((EImage.Width < 1) || (EImage.Height < 1))
                {
                    return;
                }
                XuImageButton TempControl = (XuImageButton)control;
                TempControl.MouNormal = GetPicBmp(ENormal, EImage);
                TempControl.MouMouseOn = GetPicBmp(EMouseHover, EImage);
                TempControl.MouMouseDown = GetPicBmp(EMouseDown, EImage);
                TempControl.MouDisabled = GetPicBmp(EDisabled, EImage);

                // Style 2 gives the button a second set of four frames, cut from the EImageR
                // region in the same way.
                if (ElementStyle.StyleId == 2)
                {
                    TempControl.MouNormalB = GetPicBmp(ENormal, EImageR);
                    TempControl.MouMouseOnB = GetPicBmp(EMouseHover, EImageR);
                    TempControl.MouMouseDownB = GetPicBmp(EMouseDown, EImageR);
                    TempControl.MouDisabledB = GetPicBmp(EDisabled, EImageR);
                }
            }
            if (control is PictureBox)
            {

                if ((EImage.Width < 1) || (EImage.Height < 1))
                {
                    return;
                }

                PictureBox TempControl = (PictureBox)control;
                // The PictureBox receives its own copy of the region, so it never shares a bitmap
                // with the sheet.
                Bitmap BitTemp = new Bitmap(GetPicBmpT(EImage));
                TempControl.Image = BitTemp;

            }

            if (control is Panel)
            {

                Panel TempControlP = (Panel)control;

                // Children are styled after the panel itself has been sized and positioned.
                for (int i = 0; i <= TempControlP.Controls.Count - 1; i++)
                {
                    SetConSkinPro(TempControlP.Controls[i], ParElementDefault);
                }
            }

            if (control is RadioButton)
            {
                if ((EImage.Width < 1) || (EImage.Height < 1))
                {
                    return;
                }
                RadioButton TempControl = (RadioButton)control;
                // Same four-frame strip as the image button, assigned to the checked-state images.
                TempControl.CheckOnNormal = GetPicBmp(ENormal, EImage);
                TempControl.CheckOnMouseOn = GetPicBmp(EMouseHover, EImage);
                TempControl.CheckOnMouseDown = GetPicBmp(EMouseDown, EImage);
                TempControl.CheckOnDisabled = GetPicBmp(EDisabled, EImage);
            }

            if (control is PlayProgressBar)
            {
                if ((EImage.Width < 1) || (EImage.Height < 1))
                {
                    return;
                }

                PlayProgressBar TempControl = (PlayProgressBar)control;
                // The thumb uses three frames of EImage (normal, hover, down); the left, right,
                // middle and MidOn parts are cut as whole regions.
                TempControl.PlanBtnNol = GetPicBmp(ENormal, EImage);
                TempControl.PlanBtnOn = GetPicBmp(EMouseHover, EImage);
                TempControl.PlanBtnDown = GetPicBmp(EMouseDown, EImage);
                TempControl.PlanLeft = new Bitmap(GetPicBmpT(EImageL));
                TempControl.PlanRight = new Bitmap(GetPicBmpT(EImageR));
                TempControl.PlanMid = new Bitmap(GetPicBmpT(EImageM));
                TempControl.PlanMidOn = new Bitmap(GetPicBmpT(EImageMO));
            }
            if (control is PlayPicTimeSet)
            {
                if ((EImage.Width < 1) || (EImage.Height < 1))
                {
                    return;
                }
                PlayPicTimeSet TempControl = (PlayPicTimeSet)control;
                TempControl.CustBar.PlanBtnNol = GetPicBmp(ENormal, EImage);
                TempControl.CustBar.PlanBtnOn = GetPicBmp(EMouseHover, EImage);
                TempControl.CustBar.PlanBtnDown = GetPicBmp(EMouseDown, EImage);
                TempControl.CustBar.PlanLeft = new Bitmap(GetPicBmpT(EImageL));
                TempControl.CustBar.PlanRight = new Bitmap(GetPicBmpT(EImageR));
                TempControl.CustBar.PlanMid = new Bitmap(GetPicBmpT(EImageM));
                TempControl.CustBar.PlanMidOn = new Bitmap(GetPicBmpT(EImageMO));
            }
        }

        /// <summary>
        /// Cuts one whole region from the selected sheet. The sheet is copied first, so disposing
        /// the working bitmap never touches the shared PicArray entry; the cut is copied once more
        /// before the intermediate bitmap is disposed.
        /// </summary>
        private Image GetPicBmpT(RElement EImage)
        {
            Bitmap TempBitmap;

            TempBitmap = new Bitmap(PicArray[(ElementPicType - 1)]);
            Bitmap tep1 = KiCut(TempBitmap, EImage.left, EImage.Top, EImage.Width, EImage.Height);
            TempBitmap.Dispose();
            Bitmap tep2 = new Bitmap(tep1);
            tep1.Dispose();
            return tep2;
        }

        /// <summary>
        /// Cuts one state frame from a strip. With PicGetTag set, frames stack downward: a 40-wide,
        /// 120-high region gives FrameSize 30, so EMouseDown (2) starts at Top + 60. Otherwise they
        /// lie side by side: a 200-wide region gives 50, and EDisabled (3) starts at left + 150.
        /// When the length does not divide by four, the control's own height or width becomes the
        /// frame size instead; for example, a 130-high strip on a 32-high control gives frames 32
        /// high.
        /// </summary>
        private Bitmap GetPicBmp(int State, RElement Eimage)
        {
            Bitmap TempBitmap;

            TempBitmap = new Bitmap(PicArray[ElementPicType - 1]);

            int FrameSize = 0;
            if (Convert.ToBoolean(PicGetTag))
            {
                if ((Eimage.Height % BtnShowStatCount) == 0)
                {
                    FrameSize = Eimage.Height / BtnShowStatCount;
                }
                else
                {
                    FrameSize = ElementPos.Height;
                }
                return new Bitmap(KiCut(TempBitmap, Eimage.left, Eimage.Top + State * (FrameSize), Eimage.Width, FrameSize));
            }
            else
            {
                if ((Eimage.Width % BtnShowStatCount) == 0)
                {
                    FrameSize = Eimage.Width / BtnShowStatCount;
                }
                else
                {
                    FrameSize = ElementPos.Width;
                }
                return new Bitmap(KiCut(TempBitmap, Eimage.left + State * (FrameSize), Eimage.Top, FrameSize, Eimage.Height));
            }
        }

        /// <summary>
        /// Copies a rectangle of b into a new bitmap with the same pixel format. Returns null when
        /// b is null, when the start lies right of or below the image, or when creating or drawing
        /// the bitmap fails. A rectangle running past an edge is clipped: on a 100-wide image,
        /// StartX 80 with width 50 becomes width 20.
        /// </summary>
        private Bitmap KiCut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)   //检查下b是否有效  
                return null;
            int w = b.Width;
            int h = b.Height;
            if (StartX >= w || StartY >= h)  //起始点超出范围返回  
                return null;
            if (StartX + iWidth > w)   //对于长度要处理下    
                iWidth = w - StartX;
            if ( StartY + iHeight > h)      //算是保护吧  
                iHeight = h - StartY;
            try
            {
                Bitmap bmpout = new Bitmap(iWidth, iHeight, b.PixelFormat); //创建个新图    
                Graphics g = Graphics.FromImage(bmpout);
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();
                return bmpout;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Only labels and radio buttons take the parsed font and colour; other controls keep their
        /// own.
        /// </summary>
        private void SetConFontPro(Control control)
        {
            if (control is Label)
            {

                Label TempControl = (Label)control;
                TempControl.Font = new Font(ElementFont.EFontName, ElementFont.EFontSize, ElementFont.EFontStyle);
                TempControl.ForeColor = ElementFont.EFontColor;
            }

            if (control is RadioButton)
            {
                RadioButton TempControl = (RadioButton)control;
                TempControl.Font = new Font(ElementFont.EFontName, ElementFont.EFontSize, ElementFont.EFontStyle);
                TempControl.ForeColor = ElementFont.EFontColor;
            }
        }

        /// <summary>
        /// Resets the font to its defaults, then reads each element child of the entry: its Name
        /// attribute selects the field and its inner text is the value. Unknown names are ignored.
        /// Numbers and booleans go through Convert, so malformed text throws and ends the styling
        /// of the rest of the form. ClearData is called with its default false, so any non-font
        /// value an entry omits keeps the value from the previously parsed control, or zero for the
        /// first one.
        /// </summary>
        private void GetElementInfo(XmlNode SelNodeX)
        {
            InitElFont();
            ClearData();
            

            foreach (XmlNode node in SelNodeX.ChildNodes)
            {
                // Comments and other non-element nodes in an entry are skipped.
                if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                XmlElement nodeP0 = (XmlElement)node;
                String TempString = nodeP0.GetAttribute("Name");
                if (TempString == ("Enabled"))
                {
                    ElementEnable = Convert.ToBoolean(nodeP0.InnerText);

                    continue;
                }
                if (TempString == "Visible")
                {
                    ElementVisible = Convert.ToBoolean(nodeP0.InnerText);
                    continue;
                }
                if (TempString == ("Left"))
                {
                    ElementPos.left = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "Top")
                {
                    ElementPos.Top = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "Width")
                {
                    ElementPos.Width = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "Height")
                {
                    ElementPos.Height = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicName")
                {
                    ElementPicType = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicPosLeft")
                {
                    EImage.left = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicPosTop")
                {
                    EImage.Top = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicPosWidth")
                {
                    EImage.Width = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicPosHeight")
                {
                    EImage.Height = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarLeftL")
                {
                    EImageL.left = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarTopL")
                {
                    EImageL.Top = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarWidthL")
                {
                    EImageL.Width = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarHeightL")
                {
                    EImageL.Height = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarPosLeft")
                {
                    EImageR.left = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarPosTop")
                {
                    EImageR.Top = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarPosWidth")
                {
                    EImageR.Width = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarPosHeight")
                {
                    EImageR.Height = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarLeftM")
                {
                    EImageM.left = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarTopM")
                {
                    EImageM.Top = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarWidthM")
                {
                    EImageM.Width = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarHeightM")
                {
                    EImageM.Height= Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarLeftMO")
                {
                    EImageMO.left = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarTopMO")
                {
                    EImageMO.Top = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarWidthMO")
                {
                    EImageMO.Width = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicBarHeightMO")
                {
                    EImageMO.Height = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
            



                if (TempString == "FontSize")
                {
                    // The size may be fractional, like the default 8.26, written with a point.
                    ElementFont.EFontSize = Convert.ToSingle(nodeP0.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                    continue;
                }

                if (TempString == "FontName")
                {
                    ElementFont.EFontName = nodeP0.InnerText;
                    continue;
                }

                // A true style flag replaces the whole style, so with Bold and Italic both true,
                // the one listed later wins; false leaves the style as it is.
                if (TempString == "FontStyleBold")
                {
                    if (Convert.ToBoolean(nodeP0.InnerText))
                    {
                        ElementFont.EFontStyle = FontStyle.Bold;

                    }
                    continue;
                }

                if (TempString == "FontStyleItalic")
                {
                    if (Convert.ToBoolean(nodeP0.InnerText))
                    {
                        ElementFont.EFontStyle = FontStyle.Italic;
                    }
                    continue;
                }
                // Colours accept HTML notation such as #FF0000 or a known colour name.
                if (TempString == "FontColor")
                {
                    ElementFont.EFontColor = ColorTranslator.FromHtml(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "FrameColor")
                {
                    ElementFont.EFrameColor= ColorTranslator.FromHtml(nodeP0.InnerText);
                    continue;
                }

                if (TempString == "BackGroundColor")
                {
                    ElementStyle.BackGroundColor = ColorTranslator.FromHtml(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "SelectColor")
                {
                    ElementStyle.SelectColor = ColorTranslator.FromHtml(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "GridLineColor")
                {
                    ElementStyle.GridLineColor = ColorTranslator.FromHtml(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "StyleId")
                {
                    ElementStyle.StyleId = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }
                if (TempString == "PicGetTag")
                {
                    PicGetTag = Convert.ToInt32(nodeP0.InnerText);
                    continue;
                }

            }
        }

        /// <summary>
        /// Resets paths, bounds, the main and second image regions, style values, flags and sheet
        /// number only when p is true; with the default false it does nothing. EImageL, EImageM,
        /// EImageMO and the font are not reset in either case.
        /// </summary>
        private void ClearData(bool p=false)
        {
            if (p)
            {
                for (int i = 0; i < 3; i++)
                {
                    PicPathStr[i] = '\0'.ToString();
                }

                ElementPos.left = 0;
                ElementPos.Top = 0;
                ElementPos.Width = 0;
                ElementPos.Height = 0;

                EImage.left = 0;
                EImage.Top = 0;
                EImage.Width = 0;
                EImage.Height = 0;

                EImageR.left = 0;
                EImageR.Top = 0;
                EImageR.Width = 0;
                EImageR.Height = 0;

                ElementStyle.BackGroundColor = System.Drawing.Color.Black;
                ElementStyle.SelectColor = System.Drawing.Color.Black;
                ElementStyle.GridLineColor = System.Drawing.Color.Black;
                ElementStyle.StyleId = 0;

                ElementVisible = false;
                ElementEnable = false;
                ElementPicType = 0;
                PicGetTag = 0;
                
            }
        }
        /// <summary>
        /// Defaults applied before every entry, so font values never carry over from one control to
        /// the next.
        /// </summary>
        private void InitElFont()
        {
            ElementFont.EFontSize = 8.26f;
            ElementFont.EFontName = "Microsoft Sans Serif";
            ElementFont.EFontColor = System.Drawing.Color.Black;
            ElementFont.EFontStyle = FontStyle.Regular;
            ElementFont.EFrameColor = System.Drawing.Color.Black;

        }

        /// <summary>
        /// Returns the first element in NodeList whose Name attribute exactly equals p, with case
        /// counted, or null when none does. Non-element nodes such as comments are skipped.
        /// </summary>
        private XmlNode GetSelXmlN(string p)
        {
            XmlNode TempNode = null;

            foreach (XmlNode node in NodeList)
            {
                if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                XmlElement nodeE = (XmlElement)node;
                if (nodeE.GetAttribute("Name") == p)
                {
                    TempNode = node;
                    break;
                }
            }
            return TempNode;
        }


        /// <summary>
        /// Language used to pick the Id 2 sheet; it only takes effect at the next ActiveFrm
        /// assignment, and null or empty falls back to the sheet's path attribute.
        /// </summary>
        public string CurrLangStr
        {
            get
            {
                return FCurrLangStr;
            }
            set
            {
                FCurrLangStr = value;
            }
        }
    }
}
