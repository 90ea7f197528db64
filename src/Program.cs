/*
 * Starts the application. It copies system information into the static ParamLists fields, then
 * reads the version and last update time from UpdateList.xml if that file exists. Next it runs a
 * native integrity check and shows an error and exits on one result code. Otherwise it picks a
 * registration flag and runs MainFrm. For the "Std" version type, that flag comes from checking
 * the registry user name and license with native code. For every other version type, the flag is
 * simply set to 1. All of these static values are assigned before the main form is constructed.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Security;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace FenvaRix
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {          
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

           

                //初始化参数

                ParamLists.VersionType = ParamLists.GetSysInfor(ParamLists.TSysInfor.Version_Type);
                ParamLists.ProductType = ParamLists.GetSysInfor(ParamLists.TSysInfor.Product_Type);
                ParamLists.ProductName = ParamLists.GetSysInfor(ParamLists.TSysInfor.Product_Name);
                ParamLists.ProductID = ParamLists.GetSysInfor(ParamLists.TSysInfor.Product_ID);
                ParamLists.CompanyID = ParamLists.GetSysInfor(ParamLists.TSysInfor.Vendor_ID);
                ParamLists.CompanyName = ParamLists.GetSysInfor(ParamLists.TSysInfor.Company_Name);
                ParamLists.RegistName = ParamLists.GetSysInfor(ParamLists.TSysInfor.Registry_Name);
                ParamLists.ProductPage = ParamLists.GetSysInfor(ParamLists.TSysInfor.Product_Page);
                ParamLists.ProductHelp = ParamLists.GetSysInfor(ParamLists.TSysInfor.Help_URL);
                ParamLists.UpgradeURL = ParamLists.GetSysInfor(ParamLists.TSysInfor.Upgrade_URL);
                ParamLists.ReleaseURL = ParamLists.GetSysInfor(ParamLists.TSysInfor.Release_URL);
                ParamLists.SupportURL = ParamLists.GetSysInfor(ParamLists.TSysInfor.Support_URL);


                Application.SetCompatibleTextRenderingDefault(false);
                    // The path is built from StartupPath, so the file is looked for beside the
                    // executable whatever the current working directory is.
                    string UpdateListfile = Application.StartupPath + "\\UpdateList.xml";

                    // When the file is missing, Version and CreateTime are left unassigned here.
                    if (File.Exists(UpdateListfile))
                    {
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.Load(UpdateListfile);
                        // Absolute XPath paths, so only a Version element under
                        // AutoUpdater/Application is read.
                        XmlNode xNode = xDoc.SelectSingleNode("/AutoUpdater/Application/Version");
                        XmlElement xElement = (XmlElement)xNode;

                        //Get current version
                        ParamLists.Version = xElement.InnerText;

                        //Get last update time
                        xNode = xDoc.SelectSingleNode("/AutoUpdater/Updater/LastUpdateTime");
                        xElement = (XmlElement)xNode;
                       
                            ParamLists.CreateTime = xElement.InnerText;
                    }

             
                int nRes = RegistInfo.NativeMethods.checkSystemBroken();
                // Only result 10053 stops start-up. Returning from Main before Application.Run
                // ends the process without creating any form, and every other result continues.
                if (nRes == 10053)
                {
                    MsgBox.Show("Error", ParamLists.PROGRAM_NAME + " file is damaged, quit the program and re-install it.", FenvaRix.MsgBox.Buttons.OK);
                    return;
                }               

                // Equals here is an ordinal, case-sensitive comparison, so a value such as "std"
                // falls through to the else branch.
                if (ParamLists.VersionType.Equals("Std"))
                {   
                    RegistryKeys Rkey = new RegistryKeys("CURRENT_USER");
                    string Username=string.Empty;
                    string Liscense=string.Empty;

                    Username = Rkey.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_Regname, Username);
                    Liscense = Rkey.GetRegVal(ParamLists.KeyPath, ParamLists.KeyName_License, Liscense);

                    // default gives a zero-initialized struct. Its fields are then filled, and the
                    // two encoded strings are passed to the native check unchanged.
                    RegistInfo.RegistrationInfo regInfo = default(RegistInfo.RegistrationInfo);
                    regInfo.companyName = "0071008501230069011201110092011101050090";
                    regInfo.productName = "012200750107006700680115007900790085012501140078";
                    regInfo.userName = Username;
                    regInfo.md5LicenseCode = Liscense;
                    int nRet = RegistInfo.NativeMethods.checkRegCode(ref regInfo);
                    // A result of 0 sets IsRegist to 0, and any other value sets it to 1.
                    if (nRet == 0)
                    {
                        ParamLists.IsRegist = 0;
                    }
                    else
                        ParamLists.IsRegist = 1;


                    // Application.Run blocks until the main form closes. Both branches run the
                    // same form and differ only in the IsRegist value they leave behind.
                    Application.Run(new MainFrm());
                }
                else
                {
                    ParamLists.IsRegist = 1;
                    Application.Run(new MainFrm());
                }
        }

    }
}
