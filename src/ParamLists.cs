/*
 * Holds application-wide registration and product fields as statics, and reads product constants
 * from an XML file embedded in the assembly. GetSysInfor loads that resource on every call, maps
 * the requested TSysInfor value to an element name spelled the same as the enum member, and
 * GetNodeValue returns that element's text. The static fields are not filled here.
 */
using System;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;

namespace FenvaRix
{
    public class ParamLists
    {
        /// <summary>
        /// Registry path and value names used to read registration data.
        /// </summary>
        public static string KeyPath = @"Software\EvreTix\Evretix Webcam Studio\reg";
        public static string KeyName_Regname = "regname";
        public static string KeyName_License = "License";

        #region 软件信息读取
        /// <summary>
        /// Registration state; the meaning of its values is not set here.
        /// </summary>
        public static int IsRegist;
        public static string CompanyID;
        public static string CompanyName;
        public static string RegistName;
        public static string ProductID;
        public static string ProductName;
        /// <summary>
        /// Read-only alias that returns the current ProductName.
        /// </summary>
        public static string PROGRAM_NAME { get { return ProductName; } }
        public static string Version;
        public static string CreateTime;
        public static string VersionType;
        public static string ProductType;
        public static string ProductPage;
        public static string ProductHelp;
        public static string UpgradeURL;
        public static string ReleaseURL;
        public static string SupportURL;
        /// <summary>
        /// Each member name is also the XML element name GetSysInfor looks up.
        /// </summary>
        public enum TSysInfor : int
        {
            Version_Type = 0,
            Company_Name = 1,
            Product_Name = 2,
            Vendor_ID = 3,
            Product_ID = 4,
            Product_Type = 5,
            Registry_Name = 6,
            Product_Page = 7,
            Help_URL = 8,
            Upgrade_URL = 9,
            Release_URL = 10,
            Support_URL = 11,
            Trial_Name = 12,
            Std_Name = 13
        }
        #endregion
        /// <summary>
        /// Returns the text of the root child whose name matches info, or an empty string if there
        /// is none; the resource is opened and parsed again on every call.
        /// </summary>
        public static string GetSysInfor(TSysInfor info)
        {
            XmlDocument doc                 = new XmlDocument();
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Manifest name is the default namespace plus the file name.
            string path = @"FenvaRix.DefineConstCode.xml";
            System.IO.Stream stream = assembly.GetManifestResourceStream(path);
            doc.Load(stream);
            stream.Close();
            // The root element must be named Evretix. Only its direct children are searched.
            XmlNode Nnode                   = doc.SelectSingleNode("/Evretix");
            XmlNodeList nls                 = Nnode.ChildNodes;
            string BackStr                  = string.Empty;
            switch (info)
            {
                case TSysInfor.Version_Type:
                    BackStr                 = GetNodeValue("Version_Type", nls);
                    break;
                case TSysInfor.Company_Name:
                    BackStr                 = GetNodeValue("Company_Name", nls);
                    break;
                case TSysInfor.Product_Name:
                    BackStr                 = GetNodeValue("Product_Name", nls);
                    break;
                case TSysInfor.Vendor_ID:
                    BackStr                 = GetNodeValue("Vendor_ID", nls);
                    break;
                case TSysInfor.Product_ID:
                    BackStr                 = GetNodeValue("Product_ID", nls);
                    break;
                case TSysInfor.Product_Type:
                    BackStr                 = GetNodeValue("Product_Type", nls);
                    break;
                case TSysInfor.Registry_Name:
                    BackStr                 = GetNodeValue("Registry_Name", nls);
                    break;
                case TSysInfor.Product_Page:
                    BackStr                 = GetNodeValue("Product_Page", nls);
                    break;
                case TSysInfor.Help_URL:
                    BackStr                 = GetNodeValue("Help_URL", nls);
                    break;
                case TSysInfor.Upgrade_URL:
                    BackStr                 = GetNodeValue("Upgrade_URL", nls);
                    break;
                case TSysInfor.Release_URL:
                    BackStr                 = GetNodeValue("Release_URL", nls);
                    break;
                case TSysInfor.Support_URL:
                    BackStr                 = GetNodeValue("Support_URL", nls);
                    break;
                case TSysInfor.Trial_Name:
                    BackStr                 = GetNodeValue("Trial_Name", nls);
                    break;
                case TSysInfor.Std_Name:
                    BackStr                 = GetNodeValue("Std_Name", nls);
                    break;
                default:
                    BackStr                 = "";
                    break;
            }
            return BackStr;
        }

        /// <summary>
        /// Returns the InnerText of the first child named p, or an empty string when none matches;
        /// each child is cast to XmlElement, so a comment or text node among them throws
        /// InvalidCastException.
        /// </summary>
        private static string GetNodeValue(string p, XmlNodeList nls)
        {
            foreach (XmlNode nd in nls)
            {
                XmlElement element      = (XmlElement)nd;
                if (element.Name == p)
                {
                    return element.InnerText;
                }
            }
            return "";
        }

    }
}
