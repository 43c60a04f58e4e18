namespace EZStat
{
    partial class Ribbon1 : Microsoft.Office.Tools.Ribbon.OfficeRibbon
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.EZStat = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.group1 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.menu1 = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this.OpenDemo = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.CompanyUser = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator1 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.ModifyQChart = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.RestoreQChart = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.EZStatWebPage = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator2 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.PurchaseActivate = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.Activate = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SelfRegister = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator3 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Download = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SoftwareSupport = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator4 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Uninstall = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.About = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.DisplayonRibbon = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.separator5 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Status = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group2 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.Quick = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.Range = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.FullStat = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group3 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.WalkBy1 = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this.checkBox1 = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.checkBox2 = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.checkBox3 = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.checkBox4 = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.ShowAll = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator6 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.WalkDown = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.WalkUp = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator7 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.ExportSnapShot = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ExportList = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.EZStat.SuspendLayout();
            this.group1.SuspendLayout();
            this.group2.SuspendLayout();
            this.group3.SuspendLayout();
            this.SuspendLayout();
            // 
            // EZStat
            // 
            this.EZStat.Groups.Add(this.group1);
            this.EZStat.Groups.Add(this.group2);
            this.EZStat.Groups.Add(this.group3);
            this.EZStat.KeyTip = "ST";
            this.EZStat.Label = "EZ-Stat";
            this.EZStat.Name = "EZStat";
            // 
            // group1
            // 
            this.group1.Items.Add(this.menu1);
            this.group1.Label = "Options";
            this.group1.Name = "group1";
            // 
            // menu1
            // 
            this.menu1.Items.Add(this.OpenDemo);
            this.menu1.Items.Add(this.CompanyUser);
            this.menu1.Items.Add(this.separator1);
            this.menu1.Items.Add(this.ModifyQChart);
            this.menu1.Items.Add(this.RestoreQChart);
            this.menu1.Items.Add(this.EZStatWebPage);
            this.menu1.Items.Add(this.separator2);
            this.menu1.Items.Add(this.PurchaseActivate);
            this.menu1.Items.Add(this.Activate);
            this.menu1.Items.Add(this.SelfRegister);
            this.menu1.Items.Add(this.separator3);
            this.menu1.Items.Add(this.Download);
            this.menu1.Items.Add(this.SoftwareSupport);
            this.menu1.Items.Add(this.separator4);
            this.menu1.Items.Add(this.Uninstall);
            this.menu1.Items.Add(this.About);
            this.menu1.Items.Add(this.DisplayonRibbon);
            this.menu1.Items.Add(this.separator5);
            this.menu1.Items.Add(this.Status);
            this.menu1.Label = "EZ-Stat";
            this.menu1.Name = "menu1";
            // 
            // OpenDemo
            // 
            this.OpenDemo.Label = "Open Demo Data Workbook";
            this.OpenDemo.Name = "OpenDemo";
            this.OpenDemo.ShowImage = true;
            this.OpenDemo.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.OpenDemo_Click);
            // 
            // CompanyUser
            // 
            this.CompanyUser.Label = "Company and User";
            this.CompanyUser.Name = "CompanyUser";
            this.CompanyUser.ShowImage = true;
            this.CompanyUser.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.CompanyUser_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // ModifyQChart
            // 
            this.ModifyQChart.Label = "Modify Q-Stat Chart";
            this.ModifyQChart.Name = "ModifyQChart";
            this.ModifyQChart.ShowImage = true;
            this.ModifyQChart.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ModifyQChart_Click);
            // 
            // RestoreQChart
            // 
            this.RestoreQChart.Label = "Restore Q-Chart Format";
            this.RestoreQChart.Name = "RestoreQChart";
            this.RestoreQChart.ShowImage = true;
            this.RestoreQChart.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.RestoreQChart_Click);
            // 
            // EZStatWebPage
            // 
            this.EZStatWebPage.Label = "EZ Products Web Page";
            this.EZStatWebPage.Name = "EZStatWebPage";
            this.EZStatWebPage.ShowImage = true;
            this.EZStatWebPage.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.EZStatWebPage_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // PurchaseActivate
            // 
            this.PurchaseActivate.Label = "Securely Purchase";
            this.PurchaseActivate.Name = "PurchaseActivate";
            this.PurchaseActivate.ShowImage = true;
            this.PurchaseActivate.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.PurchaseActivate_Click);
            // 
            // Activate
            // 
            this.Activate.Label = "Activate / Re-Register";
            this.Activate.Name = "Activate";
            this.Activate.ShowImage = true;
            this.Activate.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Activate_Click);
            // 
            // SelfRegister
            // 
            this.SelfRegister.Label = "Self-Register";
            this.SelfRegister.Name = "SelfRegister";
            this.SelfRegister.ShowImage = true;
            this.SelfRegister.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SelfRegister_Click);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            // 
            // Download
            // 
            this.Download.Label = "Download Latest Version";
            this.Download.Name = "Download";
            this.Download.ShowImage = true;
            this.Download.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Download_Click);
            // 
            // SoftwareSupport
            // 
            this.SoftwareSupport.Label = "Software Support";
            this.SoftwareSupport.Name = "SoftwareSupport";
            this.SoftwareSupport.ShowImage = true;
            this.SoftwareSupport.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SoftwareSupport_Click);
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            // 
            // Uninstall
            // 
            this.Uninstall.Label = "Complete Uninstall";
            this.Uninstall.Name = "Uninstall";
            this.Uninstall.ShowImage = true;
            this.Uninstall.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Uninstall_Click);
            // 
            // About
            // 
            this.About.Label = "About EZ-Stat";
            this.About.Name = "About";
            this.About.ShowImage = true;
            this.About.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.About_Click);
            // 
            // DisplayonRibbon
            // 
            this.DisplayonRibbon.Label = "Display on Addins Ribbon";
            this.DisplayonRibbon.Name = "DisplayonRibbon";
            this.DisplayonRibbon.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DisplayonRibbon_Click);
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            // 
            // Status
            // 
            this.Status.Enabled = false;
            this.Status.Label = "EZ-Stat:";
            this.Status.Name = "Status";
            this.Status.ShowImage = true;
            // 
            // group2
            // 
            this.group2.Items.Add(this.Quick);
            this.group2.Items.Add(this.Range);
            this.group2.Items.Add(this.FullStat);
            this.group2.Label = "Stats / Formulas";
            this.group2.Name = "group2";
            // 
            // Quick
            // 
            this.Quick.Label = "Quick";
            this.Quick.Name = "Quick";
            this.Quick.OfficeImageId = "Q";
            this.Quick.ShowImage = true;
            this.Quick.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Quick_Click);
            // 
            // Range
            // 
            this.Range.Label = "Range";
            this.Range.Name = "Range";
            this.Range.OfficeImageId = "R";
            this.Range.ShowImage = true;
            this.Range.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Range_Click);
            // 
            // FullStat
            // 
            this.FullStat.Label = "Full ";
            this.FullStat.Name = "FullStat";
            this.FullStat.OfficeImageId = "F";
            this.FullStat.ShowImage = true;
            this.FullStat.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.FullStat_Click);
            // 
            // group3
            // 
            this.group3.Items.Add(this.WalkBy1);
            this.group3.Items.Add(this.ShowAll);
            this.group3.Items.Add(this.separator6);
            this.group3.Items.Add(this.WalkDown);
            this.group3.Items.Add(this.WalkUp);
            this.group3.Items.Add(this.separator7);
            this.group3.Items.Add(this.ExportSnapShot);
            this.group3.Items.Add(this.ExportList);
            this.group3.Label = "Working with Full Stats";
            this.group3.Name = "group3";
            // 
            // WalkBy1
            // 
            this.WalkBy1.Enabled = false;
            this.WalkBy1.Items.Add(this.checkBox1);
            this.WalkBy1.Items.Add(this.checkBox2);
            this.WalkBy1.Items.Add(this.checkBox3);
            this.WalkBy1.Items.Add(this.checkBox4);
            this.WalkBy1.Label = "Walk By";
            this.WalkBy1.Name = "WalkBy1";
            this.WalkBy1.OfficeImageId = "W";
            this.WalkBy1.ShowImage = true;
            // 
            // checkBox1
            // 
            this.checkBox1.Label = "checkBox1";
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox1_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.Label = "checkBox2";
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox2_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.Label = "checkBox3";
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox3_Click);
            // 
            // checkBox4
            // 
            this.checkBox4.Label = "checkBox4";
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox4_Click);
            // 
            // ShowAll
            // 
            this.ShowAll.Enabled = false;
            this.ShowAll.Label = "ShowAll";
            this.ShowAll.Name = "ShowAll";
            this.ShowAll.OfficeImageId = "SortClear";
            this.ShowAll.ShowImage = true;
            this.ShowAll.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ShowAll_Click);
            // 
            // separator6
            // 
            this.separator6.Name = "separator6";
            // 
            // WalkDown
            // 
            this.WalkDown.Enabled = false;
            this.WalkDown.Label = "  ";
            this.WalkDown.Name = "WalkDown";
            this.WalkDown.OfficeImageId = "MessagePrevious";
            this.WalkDown.ShowImage = true;
            this.WalkDown.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.WalkDown_Click);
            // 
            // WalkUp
            // 
            this.WalkUp.Enabled = false;
            this.WalkUp.Label = " ";
            this.WalkUp.Name = "WalkUp";
            this.WalkUp.OfficeImageId = "MessageNext";
            this.WalkUp.ShowImage = true;
            this.WalkUp.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.WalkUp_Click);
            // 
            // separator7
            // 
            this.separator7.Name = "separator7";
            // 
            // ExportSnapShot
            // 
            this.ExportSnapShot.Label = "Export Snapshot";
            this.ExportSnapShot.Name = "ExportSnapShot";
            this.ExportSnapShot.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ExportSnapShot_Click);
            // 
            // ExportList
            // 
            this.ExportList.Label = "Export List";
            this.ExportList.Name = "ExportList";
            this.ExportList.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ExportList_Click);
            // 
            // Ribbon1
            // 
            this.Name = "Ribbon1";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.EZStat);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.Ribbon1_Load);
            this.EZStat.ResumeLayout(false);
            this.EZStat.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab EZStat;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Quick;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton OpenDemo;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CompanyUser;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ModifyQChart;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton RestoreQChart;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton EZStatWebPage;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton PurchaseActivate;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton FullStat;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Range;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Download;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SoftwareSupport;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Uninstall;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton About;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator3;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator4;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox DisplayonRibbon;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Status;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator5;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group3;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu WalkBy1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ShowAll;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton WalkUp;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton WalkDown;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox1;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox2;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox3;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox4;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator6;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ExportSnapShot;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ExportList;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator7;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Activate;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SelfRegister;
    }
}
