/*
 * Declares managed mirrors of native structures for profiles, configuration items, option lists,
 * play items, adverts and watermarks, along with shared int constants and three marshaling
 * helpers. Native arrays are reached through an IntPtr field next to an int count, such as
 * optionItem/optionItemNum or playItem/playItemNum. MarshalPtrToStructArray turns such a pointer
 * and count into a List of the matching struct. StructToBytes and BytesToStruct copy a struct to
 * and from a flat byte image through a temporary unmanaged buffer. Field order, field types and
 * every SizeConst fix the byte layout, so each struct must keep matching its native counterpart
 * exactly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
namespace FenvaRix
{
    /// <summary>
    /// A static container only. The nested structs other than GroupProfile carry no StructLayout
    /// attribute, so they get the C# default of sequential layout with the ANSI character set. Each
    /// ByValTStr SizeConst therefore counts single-byte characters in the native buffer.
    /// </summary>
    public static class UtilityHelper
    {
        /// <summary>
        /// utility_core_defs.h 176
        /// </summary>
        public struct ADOption
        {
            /// <summary>
            /// ByValTStr embeds a fixed 128-character buffer inline in the struct instead of a
            /// pointer. A longer managed string is cut so that the last slot holds the terminating
            /// null, which leaves at most 127 usable characters.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string name;// name of ad option;
            /// <summary>
            /// Flags, counts and colour channels are int so that each field keeps a fixed 4-byte
            /// width and the offsets of later fields stay aligned with the native layout.
            /// </summary>
            public int enable;
            public int fileType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string imagePath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string textContent;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string videoPath;
            public int textSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string typeName;
            /// <summary>
            /// Text colour is carried as three separate int channels, unlike TTSProject.playerBG
            /// and WatermarkItem.fontColor, which pack a colour into one int.
            /// </summary>
            public int textR;
            public int textG;
            public int textB;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string caption;
            public int position;
            public int duration;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string clickURL;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string clickTarget;
            /// <summary>
            /// Positions and sizes travel as text in 10-character buffers, so only nine characters
            /// survive marshaling. For example, "1920" fits, but any longer value is truncated and
            /// must be parsed by whoever reads it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string imageX;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string imageY;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string imageWidth;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string imageHeight;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontX;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontY;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontWidth;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontHeight;
        }
        /// <summary>
        /// utility_core_defs.h 249
        /// </summary>
        public struct AddonsList
        {
            /// <summary>
            /// An inline array of exactly 120 pointer-sized slots. SysUInt makes each slot 4 bytes
            /// in a 32-bit process and 8 bytes in a 64-bit one, so the size of this struct, and of
            /// any struct embedding it, depends on process bitness. Marshaling to native fails when
            /// the managed array length differs from 120.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 120, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] addOnsItem;
            public int addOnsItemNum;
        }
        /// <summary>
        /// utility_core_defs.h 215
        /// </summary>
        public struct AdvertItem
        {
            /// <summary>
            /// Unlike ADOption, fileType, position and duration are 32-character strings here
            /// rather than ints, so numeric values arrive as text.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string fileType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ADPath;
            /// <summary>
            /// positionType stays an int even though position itself is a string, so the two use
            /// different representations.
            /// </summary>
            public int positionType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string caption;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string position;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string duration;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string clickURL;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string clickTarget;
            /// <summary>
            /// These three ints sit between two 1024-character buffers, so adding or removing one
            /// shifts the offset of options.
            /// </summary>
            public int isSound;
            public int fadein;
            public int fadeout;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string options;
        }
        /// <summary>
        /// utility_core_defs.h 138
        /// </summary>
        public struct ChildOptionItem
        {
            /// <summary>
            /// A 256-character name, which differs from the 128-character names of the advert
            /// structs. Mixing these types changes every following offset.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string name;
            public int readyOnly;
            public int displayType;
            public int valueType;
            /// <summary>
            /// The marshaler copies these pointer fields as raw addresses and does not follow them.
            /// Reading what they point to takes a further Marshal call, and the memory stays owned
            /// by the native side.
            /// </summary>
            public IntPtr values;           //OptionListValue*
            public IntPtr defaultValue;
            public IntPtr description;
        }
        /// <summary>
        /// utility_core_defs.h 198
        /// </summary>
        public struct Customize
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string profileName;
            public int isGenerateFLV;
            public int isGenerateSWF;
            public int swfType;
            public int isGenerateHTML;
            public int isGenerateThumbnail;
            /// <summary>
            /// playerOption is a pointer to one PlayerOption. adOption and insertADOption point to
            /// arrays whose lengths sit in the int that follows each pointer, so each pair can be
            /// passed to MarshalPtrToStructArray.
            /// </summary>
            public IntPtr playerOption;           //PlayerOption*
            public IntPtr adOption;              //ADOption*
            public int adOptionNum;
            public IntPtr insertADOption;        //insertADOption*
            public int insertADOptionNum;
        }
        /// <summary>
        /// utility_core_defs.h 160
        /// </summary>
        public struct GroupOPtion
        {

            /// <summary>
            /// Reading this with MarshalPtrToStructArray&lt;OptionValueList&gt;(optionValueList,
            /// number) steps by the managed size of OptionValueList, which includes its
            /// 512-character profileName buffer.
            /// </summary>
            public IntPtr optionValueList;         //OptionValueList*
            public int number;

        }
        /// <summary>
        /// This is the only struct here with an explicit StructLayout. CharSet.Unicode would make
        /// ByValTStr fields UTF-16, but the struct has no string fields, so in practice the
        /// attribute only fixes sequential layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        /// <summary>
        /// utility_core_defs.h 167
        /// </summary>
        public struct GroupProfile
        {
            /// <summary>
            /// A pointer plus a count, with no inline data, so the struct is one pointer wide plus
            /// an int regardless of how many profiles exist.
            /// </summary>
            public IntPtr profile;
            public int profileNum;
        }
        /// <summary>
        /// utility_core_defs.h 202
        /// </summary>
        public struct InsertADOption
        {
            /// <summary>
            /// The leading fields share names with ADOption, but positionType follows fileType here
            /// and background channels and startTime are added. The two structs therefore cannot be
            /// read as each other.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string name;
            public int enable;
            public int fileType;
            public int positionType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string imagePath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string textContent;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string videoPath;
            /// <summary>
            /// The background colour is held as three int channels, in the same style as the text
            /// colour below.
            /// </summary>
            public int backgroundR;
            public int backgroundG;
            public int backgroundB;
            public int textSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string typeName;
            public int textR;
            public int textG;
            public int textB;
            public int duration;
            /// <summary>
            /// duration and startTime are plain ints here, whereas AdvertItem and WatermarkItem
            /// carry duration as text.
            /// </summary>
            public int startTime;
            /// <summary>
            /// This struct has only fontX, fontY and fontHeight, all 10-character text fields. Its
            /// layout therefore ends differently from ADOption, which also has fontWidth and image
            /// fields.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontX;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontY;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
            public string fontHeight;
        }
        /// <summary>
        /// utility_core_defs.h 151
        /// </summary>
        public struct ListItem
        {
            /// <summary>
            /// One pointer slot per language.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] m_strName;
            /// <summary>
            /// The value is held inline as text of up to 511 characters plus the terminator,
            /// independent of the per-language name pointers above it.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string m_strValue;
            /// <summary>
            /// A raw address of a tagConfigItem. tagConfigItem.listItems in turn points to list
            /// entries, so the two types refer to each other only through pointers, never by
            /// embedding.
            /// </summary>
            public IntPtr configItem;    //tagConfigItem*;
        }
        /// <summary>
        /// utility_core_defs.h 237
        /// </summary>
        public struct MediaList
        {
            /// <summary>
            /// Two pointer/count pairs. Each pointer is read with its own count, and a zero count
            /// gives an empty list from MarshalPtrToStructArray.
            /// </summary>
            public IntPtr watermarkItem;               //WatermarkItem*
            public int watermarkItemNum;
            public IntPtr playItem;                    //PlayItem* 
            public int playItemNum;
        }
        /// <summary>
        /// utility_core_defs.h 92
        /// </summary>
        public struct OptionItem
        {
            /// <summary>
            /// Shares the 256-character name, readyOnly and displayType prefix with ChildOptionItem
            /// but then diverges, so the two are not interchangeable.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string name;
            public int readyOnly;
            public int displayType;
            public IntPtr description;
            /// <summary>
            /// For example, a childItemNum of 3 read through
            /// MarshalPtrToStructArray&lt;ChildOptionItem&gt; yields structs at offsets 0, s and
            /// 2s, where s is Marshal.SizeOf(typeof(ChildOptionItem)).
            /// </summary>
            public IntPtr childItem;          //ChildOptionItem*
            public int childItemNum;
        }
        /// <summary>
        /// utility_core_defs.h 127
        /// </summary>
        public struct OptionList
        {
            /// <summary>
            /// A top-level pointer/count pair from which OptionItem entries and then their
            /// ChildOptionItem entries are reached.
            /// </summary>
            public IntPtr optionItem; //OptionItem*
            public int optionItemNum;
        }
        /// <summary>
        /// utility_core_defs.h 154
        /// </summary>
        public struct OptionValueItem
        {
            /// <summary>
            /// Both fields are inline 256-character buffers, so any value longer than 255
            /// characters is cut when copied to native memory.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string values;
        }
        /// <summary>
        /// utility_core_defs.h 176
        /// </summary>
        public struct OptionValueList
        {
            /// <summary>
            /// optionValueNum gives how many OptionValueItem entries to read from optionValueItem.
            /// </summary>
            public IntPtr optionValueItem;            //OptionValueItem*
            public int optionValueNum;
            /// <summary>
            /// isSystem is an int flag that keeps the 4-byte width ahead of the 512-character
            /// profileName.
            /// </summary>
            public int isSystem;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string profileName;

        }
        /// <summary>
        /// utility_core_defs.h 272
        /// </summary>
        public struct PlayItem
        {
            /// <summary>
            /// Nine 1024-character buffers make this struct large, and every step through a
            /// PlayItem array covers all of them plus the trailing pointers and counts.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string caption;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string path;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string image;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string clickurl;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string clicktarget;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string endurl;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string styleoftarget;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string endtarget;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string options;
            /// <summary>
            /// Each play item carries its own advert and watermark arrays as pointer/count pairs,
            /// separate from the ones in MediaList.
            /// </summary>
            public IntPtr advertItem;         //AdvertItem* 
            public int advertItemNum;
            public IntPtr watermarkItem;      //WatermarkItem*
            public int watermarkItemNum;

        }
        /// <summary>
        /// utility_core_defs.h 63
        /// </summary>
        public struct PlayerOption
        {
            /// <summary>
            /// playerSkinPath, preLoaderSkinPath and effectSkinPath are inline 1024-character
            /// paths, and the ints between them keep a fixed width.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string playerSkinPath;
            public int isSkinAutoHide;
            public int isMouseAutoHide;
            public int hideDelay;
            /// <summary>
            /// The background colour is stored as three channels here, whereas TTSProject.playerBG
            /// packs one into a single int.
            /// </summary>
            public int backgroundR;
            public int backgroundG;
            public int backgroundB;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string preLoaderSkinPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string effectSkinPath;
        }
        /// <summary>
        /// utility_core_defs.h 143
        /// </summary>
        public struct ProductItem
        {
            /// <summary>
            /// content has a 2048-character buffer, the largest here, while the other three fields
            /// have 256.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string title;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2048)]
            public string content;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string buttonName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string linkURl;
        }
        /// <summary>
        /// utility_core_defs.h 162
        /// </summary>
        public struct ProductList
        {
            /// <summary>
            /// The ProductItem array is reached only through this pointer, with its length in
            /// productItemNum.
            /// </summary>
            public IntPtr productItem;      //ProductItem*
            public int productItemNum;
        }
        /// <summary>
        /// utility_core_defs.h 285
        /// </summary>
        public struct TTSProject
        {
            /// <summary>
            /// Mixes inline strings, raw pointers and an embedded struct, so its size depends on
            /// both the SizeConst values and the pointer width.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string playSkin;                                      //发布时的播放器皮肤
            /// <summary>
            /// For example, r=16, g=32, b=64 packs to 16 + 32*256 + 64*65536 = 4202512. Unpack with
            /// v &amp; 0xFF, (v &gt;&gt; 8) &amp; 0xFF and (v &gt;&gt; 16) &amp; 0xFF.
            /// </summary>
            public int playerBG;                                         //播放器背景，r+g*256+b*256*256
            public int isXmlOut;                                         //是否生成xml文件，不生成则写swf文件
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string misc;                                          //flash文件的辅助配置
            /// <summary>
            /// These are raw pointers rather than inline buffers, so the text they refer to lives
            /// in separately allocated native memory.
            /// </summary>
            public IntPtr publishDomain;                                //FTP上传服务器IP或者域名
            public IntPtr publishPath;                                  //FTP上传目录   ，根路径对应上传服务器的该目录下
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string optionProfileName;                            //当前参数选项文件名
            public IntPtr tmpOption;                                           //临时参数
            /// <summary>
            /// AddonsList is embedded by value, so its 120 pointer slots sit inline inside
            /// TTSProject, between tmpOption and playItem.
            /// </summary>
            public AddonsList addonsList;
            public IntPtr playItem;                                    //PlayItem* 
            public int playItemNum;

        }
        /// <summary>
        /// utility_core_defs.h 217
        /// </summary>
        public struct WatermarkItem
        {
            /// <summary>
            /// Overlaps AdvertItem up to fadeout but drops positionType and adds placement, size
            /// and font fields, so the two layouts differ.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string fileType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string ADPath;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string caption;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string position;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string duration;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string clickURL;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string clickTarget;
            public int isSound;
            public int fadein;
            public int fadeout;
            /// <summary>
            /// The origin is text, while offsetleft, offsettop, width and height below it are ints.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string origin;
            public int offsetleft;
            public int offsettop;
            public int width;
            public int height;
            public int transparency;
            public int swfwidth;
            public int swfheight;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string options;
            public int textSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string typeName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string fontstyle;
            /// <summary>
            /// The font colour is one int, unlike the three-channel text colours in ADOption and
            /// InsertADOption.
            /// </summary>
            public int fontColor;
        }
        /// <summary>
        /// utility_core_defs.h 45
        /// </summary>
        public struct tagConfigItem
        {
            /// <summary>
            /// A 512-character name and a 128-character group precede the int fields and the
            /// per-language pointer arrays.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string name;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string group;
            public int readyOnly;
            public int displayType;
            public int valueType;
            /// <summary>
            /// label and desc each take LANGCOUNT pointer slots inline, so changing LANGCOUNT
            /// changes this struct's size and every later offset.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] label;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] desc;
            /// <summary>
            /// listItems and listItemNum form a pointer/count pair.
            /// </summary>
            public IntPtr listItems;               //tagListItem * */
            public int listItemNum;
            public int defaultListIndex;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string defaultValue;
            public IntPtr profile;           //tagVideoProfile* */
        }
        /// <summary>
        /// utility_core_defs.h 28
        /// </summary>
        public struct tagProfile
        {
            /// <summary>
            /// A profile record with two 512-character strings, per-language pointer arrays sized
            /// by LANGCOUNT, and a pointer/count pair for its config items.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string fileName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
            public string name;
            public int langCount;
            /// <summary>
            /// langCount tells how many of these per-language pointer slots are filled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] langName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] displayName;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] desc;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string format;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string extName;
            public int isSysProfile;
            public int type;
            public int device;
            public int groupId;
            /// <summary>
            /// groupName is a fourth LANGCOUNT-sized pointer array after the int fields.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = LANGCOUNT, ArraySubType = UnmanagedType.SysUInt)]
            public IntPtr[] groupName;
            /// <summary>
            /// configItems points to native config items, and their number is in configItemsNum.
            /// </summary>
            public IntPtr configItems;       //ConfigItems
            public int configItemsNum;
        }
        public const string praseXmlH = "";
        /// <summary>
        /// These are plain int codes with no enum type, so the int fields they relate to can hold
        /// any value and none is checked here.
        /// </summary>
        public const int TTS_INI = 1;
        public const int TTS_CHAR = 2;
        public const int TTS_DOUBLE = 3;
        public const int TTS_LIST = 20;
        public const int TTS_INPUT = 21;
        public const int TTS_CHECKBOX = 22;
        /// <summary>
        /// The number of slots in the per-language pointer arrays above.
        /// </summary>
        public const int LANGCOUNT = 10;
        public const int LISTCOUNT = 20;
        public const int OUTLEN = 1024;
        /// <summary>
        /// Three int codes, 0 through 2.
        /// </summary>
        public const int TYPE_VIDEO = 0;
        public const int TYPE_AUDIO = 1;
        public const int TYPE_VIDEO_ONLY = 2;
        /// <summary>
        /// 封送结构体
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="p"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static List<T> MarshalPtrToStructArray<T>(IntPtr p, int count)
        {
            // Copies count consecutive native elements starting at p into a new list. A count of
            // zero or less returns an empty list without reading p. The method never frees p, so
            // the native memory stays with its allocator. For example, a count of 2 reads at p and
            // at p + Marshal.SizeOf(typeof(T)).
            List<T> sa = new List<T>();
            for (int i = 0; i < count; i++)
            {
                // Each call builds a new managed copy. Text in ByValTStr buffers becomes new
                // managed strings, while IntPtr fields keep raw addresses that still point into
                // native memory.
                T ItemArray = (T)Marshal.PtrToStructure(p, typeof(T));
                sa.Add(ItemArray);
                // Each step advances by the managed marshaled size of T, which must match the
                // native element stride or every element after the first is read from the wrong
                // offset. ToInt64 keeps the whole address in 32-bit and 64-bit processes alike.
                p = new IntPtr(p.ToInt64() + Marshal.SizeOf(typeof(T)));
            }
            // The list length equals count when every read succeeds. An exception part way through
            // the loop propagates and no list is returned.
            return sa;
        }
        /// <summary>
        /// 将结构体封送为byte[]
        /// </summary>
        /// <param name="structObj"></param>
        /// <returns></returns>
        public static byte[] StructToBytes(object structObj)
        {
            //得到结构体的大小
            int size = Marshal.SizeOf(structObj);
            //创建byte数组
            byte[] bytes = new byte[size];
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            // The finally block frees the AllocHGlobal buffer even when StructureToPtr throws, for
            // example on an embedded ByValArray of the wrong length. fDeleteOld is false because
            // the fresh buffer holds nothing to release.
            try
            {
                //将结构体拷到分配好的内存空间
                Marshal.StructureToPtr(structObj, structPtr, false);
                //从内存空间拷到byte数组
                Marshal.Copy(structPtr, bytes, 0, size);
            }
            finally
            {
                //释放内存空间
                Marshal.FreeHGlobal(structPtr);
            }
            //返回byte数组
            return bytes;
        }
        /// <summary>
        /// 将byte数组封装为结构体
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static object BytesToStruct(byte[] bytes, Type type)
        {
            //得到结构体的大小
            int size = Marshal.SizeOf(type);
            //byte数组长度小于结构体的大小      
            if (size > bytes.Length)
            {
                //返回空
                return null;
            }
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将byte数组拷到分配好的内存空间
            Marshal.Copy(bytes, 0, structPtr, size);
            //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            //返回结构体
            return obj;
        }
    }
}
