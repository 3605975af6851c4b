namespace Lid57x_toolbox
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using Lid57x_toolbox.Properties;

    partial class Toolbox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Toolbox));
            this.chkAutoCheckUpdates = new System.Windows.Forms.CheckBox();
            this.progressBarFileDownload = new System.Windows.Forms.ProgressBar();
            this.lblDownloadFile = new System.Windows.Forms.Label();
            this.lblInformation = new System.Windows.Forms.Label();
            this.webbrowserReleasenotes = new System.Windows.Forms.WebBrowser();
            this.tmrChangePicture = new System.Windows.Forms.Timer(this.components);
            this.imglReaders = new System.Windows.Forms.ImageList(this.components);
            this.backgroundWorkerDownloadFile = new System.ComponentModel.BackgroundWorker();
            this.saveDownloadFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.styleManager = new DevComponents.DotNetBar.StyleManager(this.components);
            this.tmrCheckReaderConnection = new System.Windows.Forms.Timer(this.components);
            this.mainRibbonControl = new CysavexIdTemplate.Controls.CysavexIdRibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.mainRibbonTabItem = new DevComponents.DotNetBar.RibbonTabItem();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlDownloadFile = new System.Windows.Forms.Panel();
            this.pnlDownloadFileProgress = new System.Windows.Forms.Panel();
            this.lblProgress = new DevComponents.DotNetBar.LabelX();
            this.btnCheckForUpdates = new DevComponents.DotNetBar.ButtonX();
            this.metroTilePanel = new DevComponents.DotNetBar.Metro.MetroTilePanel();
            this.lblSoftwareName = new System.Windows.Forms.Label();
            this.metroContainerV6 = new DevComponents.DotNetBar.ItemContainer();
            this.metroItemSoft57x = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroItemWizSettings = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroItemBootloader = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroItemPicture = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroItemHistoryExtractor = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroItemMenuCreator = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroItemSoft57xNET = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroItemInstructions = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroItem = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroTileItem1 = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.mainRibbonControl.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonBar1.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlDownloadFile.SuspendLayout();
            this.pnlDownloadFileProgress.SuspendLayout();
            this.metroTilePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAutoCheckUpdates
            // 
            resources.ApplyResources(this.chkAutoCheckUpdates, "chkAutoCheckUpdates");
            this.chkAutoCheckUpdates.ForeColor = System.Drawing.Color.Black;
            this.chkAutoCheckUpdates.Name = "chkAutoCheckUpdates";
            this.chkAutoCheckUpdates.UseVisualStyleBackColor = true;
            this.chkAutoCheckUpdates.MouseEnter += new System.EventHandler(this.chkAutoCheckUpdates_MouseEnter);
            this.chkAutoCheckUpdates.MouseLeave += new System.EventHandler(this.SetIdleInformation);
            // 
            // progressBarFileDownload
            // 
            resources.ApplyResources(this.progressBarFileDownload, "progressBarFileDownload");
            this.progressBarFileDownload.Name = "progressBarFileDownload";
            this.progressBarFileDownload.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblDownloadFile
            // 
            resources.ApplyResources(this.lblDownloadFile, "lblDownloadFile");
            this.lblDownloadFile.ForeColor = System.Drawing.Color.Black;
            this.lblDownloadFile.Name = "lblDownloadFile";
            // 
            // lblInformation
            // 
            this.lblInformation.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblInformation, "lblInformation");
            this.lblInformation.ForeColor = System.Drawing.Color.Black;
            this.lblInformation.Name = "lblInformation";
            // 
            // webbrowserReleasenotes
            // 
            this.webbrowserReleasenotes.AllowNavigation = false;
            this.webbrowserReleasenotes.IsWebBrowserContextMenuEnabled = false;
            resources.ApplyResources(this.webbrowserReleasenotes, "webbrowserReleasenotes");
            this.webbrowserReleasenotes.Name = "webbrowserReleasenotes";
            this.webbrowserReleasenotes.ScrollBarsEnabled = false;
            // 
            // tmrChangePicture
            // 
            this.tmrChangePicture.Enabled = true;
            this.tmrChangePicture.Interval = 5000;
            this.tmrChangePicture.Tick += new System.EventHandler(this.tmrChangePicture_Tick);
            // 
            // imglReaders
            // 
            this.imglReaders.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglReaders.ImageStream")));
            this.imglReaders.TransparentColor = System.Drawing.Color.Transparent;
            this.imglReaders.Images.SetKeyName(0, "572.png");
            this.imglReaders.Images.SetKeyName(1, "572key.png");
            this.imglReaders.Images.SetKeyName(2, "575.png");
            // 
            // backgroundWorkerDownloadFile
            // 
            this.backgroundWorkerDownloadFile.WorkerReportsProgress = true;
            this.backgroundWorkerDownloadFile.WorkerSupportsCancellation = true;
            this.backgroundWorkerDownloadFile.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDownloadFile_DoWork);
            this.backgroundWorkerDownloadFile.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerDownloadFile_ProgressChanged);
            this.backgroundWorkerDownloadFile.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDownloadFile_RunWorkerCompleted);
            // 
            // saveDownloadFileDialog
            // 
            this.saveDownloadFileDialog.DefaultExt = "*.exe";
            resources.ApplyResources(this.saveDownloadFileDialog, "saveDownloadFileDialog");
            this.saveDownloadFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveDownloadFileDialog_FileOk);
            // 
            // styleManager
            // 
            this.styleManager.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
            this.styleManager.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154))))));
            // 
            // tmrCheckReaderConnection
            // 
            this.tmrCheckReaderConnection.Interval = 1000;
            this.tmrCheckReaderConnection.Tick += new System.EventHandler(this.tmrCheckReaderConnection_Tick);
            // 
            // mainRibbonControl
            // 
            // 
            // 
            // 
            this.mainRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mainRibbonControl.AllowMerge = false;
            this.mainRibbonControl.AutoExpand = false;
            this.mainRibbonControl.AutoKeyboardExpand = false;
            this.mainRibbonControl.CanCustomize = false;
            this.mainRibbonControl.CaptionVisible = true;
            this.mainRibbonControl.CausesValidation = false;
            this.mainRibbonControl.Controls.Add(this.ribbonPanel1);
            resources.ApplyResources(this.mainRibbonControl, "mainRibbonControl");
            // 
            // 
            // 
            this.mainRibbonControl.EnableQatPlacement = false;
            this.mainRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mainRibbonTabItem});
            this.mainRibbonControl.KeyTipsEnabled = false;
            this.mainRibbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.mainRibbonControl.Languages = new string[] {
        "en-GB",
        "nl-NL"};
            this.mainRibbonControl.Name = "mainRibbonControl";
            this.mainRibbonControl.ShowLogo = true;
            this.mainRibbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // 
            // 
            this.mainRibbonControl.SystemText.MaximizeRibbonText = resources.GetString("mainRibbonControl.SystemText.MaximizeRibbonText");
            this.mainRibbonControl.SystemText.MinimizeRibbonText = resources.GetString("mainRibbonControl.SystemText.MinimizeRibbonText");
            this.mainRibbonControl.SystemText.QatAddItemText = resources.GetString("mainRibbonControl.SystemText.QatAddItemText");
            this.mainRibbonControl.SystemText.QatCustomizeMenuLabel = resources.GetString("mainRibbonControl.SystemText.QatCustomizeMenuLabel");
            this.mainRibbonControl.SystemText.QatCustomizeText = resources.GetString("mainRibbonControl.SystemText.QatCustomizeText");
            this.mainRibbonControl.SystemText.QatDialogAddButton = resources.GetString("mainRibbonControl.SystemText.QatDialogAddButton");
            this.mainRibbonControl.SystemText.QatDialogCancelButton = resources.GetString("mainRibbonControl.SystemText.QatDialogCancelButton");
            this.mainRibbonControl.SystemText.QatDialogCaption = resources.GetString("mainRibbonControl.SystemText.QatDialogCaption");
            this.mainRibbonControl.SystemText.QatDialogCategoriesLabel = resources.GetString("mainRibbonControl.SystemText.QatDialogCategoriesLabel");
            this.mainRibbonControl.SystemText.QatDialogOkButton = resources.GetString("mainRibbonControl.SystemText.QatDialogOkButton");
            this.mainRibbonControl.SystemText.QatDialogPlacementCheckbox = resources.GetString("mainRibbonControl.SystemText.QatDialogPlacementCheckbox");
            this.mainRibbonControl.SystemText.QatDialogRemoveButton = resources.GetString("mainRibbonControl.SystemText.QatDialogRemoveButton");
            this.mainRibbonControl.SystemText.QatPlaceAboveRibbonText = resources.GetString("mainRibbonControl.SystemText.QatPlaceAboveRibbonText");
            this.mainRibbonControl.SystemText.QatPlaceBelowRibbonText = resources.GetString("mainRibbonControl.SystemText.QatPlaceBelowRibbonText");
            this.mainRibbonControl.SystemText.QatRemoveItemText = resources.GetString("mainRibbonControl.SystemText.QatRemoveItemText");
            this.mainRibbonControl.TabGroupHeight = 14;
            this.mainRibbonControl.UseCustomizeDialog = false;
            this.mainRibbonControl.LanguageButtonClick += new CysavexFormsLocalization.Controls.LanguagesRibbonControl.LanguageEventHandler(this.mainRibbonControl_LanguageButtonClick);
            // 
            // ribbonPanel1
            // 
            // 
            // 
            // 
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            resources.ApplyResources(this.ribbonPanel1, "ribbonPanel1");
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.StretchLastRibbonBar = true;
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = false;
            // 
            // 
            // 
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Controls.Add(this.lblInformation);
            resources.ApplyResources(this.ribbonBar1, "ribbonBar1");
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer6});
            this.ribbonBar1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // 
            // 
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer6
            // 
            // 
            // 
            // 
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem2});
            // 
            // 
            // 
            this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.Control = this.lblInformation;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // mainRibbonTabItem
            // 
            this.mainRibbonTabItem.AccessKeyEnabled = false;
            this.mainRibbonTabItem.CanCustomize = false;
            this.mainRibbonTabItem.Checked = true;
            this.mainRibbonTabItem.Name = "mainRibbonTabItem";
            this.mainRibbonTabItem.Panel = this.ribbonPanel1;
            this.mainRibbonTabItem.StopPulseOnMouseOver = false;
            resources.ApplyResources(this.mainRibbonTabItem, "mainRibbonTabItem");
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.chkAutoCheckUpdates);
            this.pnlHeader.Controls.Add(this.pnlDownloadFile);
            this.pnlHeader.Controls.Add(this.btnCheckForUpdates);
            this.pnlHeader.Controls.Add(this.webbrowserReleasenotes);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // pnlDownloadFile
            // 
            this.pnlDownloadFile.Controls.Add(this.progressBarFileDownload);
            this.pnlDownloadFile.Controls.Add(this.pnlDownloadFileProgress);
            resources.ApplyResources(this.pnlDownloadFile, "pnlDownloadFile");
            this.pnlDownloadFile.Name = "pnlDownloadFile";
            // 
            // pnlDownloadFileProgress
            // 
            this.pnlDownloadFileProgress.Controls.Add(this.lblDownloadFile);
            this.pnlDownloadFileProgress.Controls.Add(this.lblProgress);
            resources.ApplyResources(this.pnlDownloadFileProgress, "pnlDownloadFileProgress");
            this.pnlDownloadFileProgress.Name = "pnlDownloadFileProgress";
            // 
            // lblProgress
            // 
            // 
            // 
            // 
            this.lblProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.lblProgress, "lblProgress");
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // btnCheckForUpdates
            // 
            this.btnCheckForUpdates.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCheckForUpdates.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            resources.ApplyResources(this.btnCheckForUpdates, "btnCheckForUpdates");
            this.btnCheckForUpdates.Image = global::Lid57x_toolbox.Properties.Resources.check_updatesupdate;
            this.btnCheckForUpdates.ImageFixedSize = new System.Drawing.Size(30, 30);
            this.btnCheckForUpdates.Name = "btnCheckForUpdates";
            this.btnCheckForUpdates.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCheckForUpdates.Click += new System.EventHandler(this.btnCheckForUpdates_Click);
            this.btnCheckForUpdates.MouseEnter += new System.EventHandler(this.btnCheckForUpdates_MouseEnter);
            this.btnCheckForUpdates.MouseLeave += new System.EventHandler(this.SetIdleInformation);
            // 
            // metroTilePanel
            // 
            // 
            // 
            // 
            this.metroTilePanel.BackgroundStyle.BackColor = System.Drawing.Color.LightGray;
            this.metroTilePanel.BackgroundStyle.Class = "MetroTilePanel";
            this.metroTilePanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTilePanel.ContainerControlProcessDialogKey = true;
            this.metroTilePanel.Controls.Add(this.lblSoftwareName);
            resources.ApplyResources(this.metroTilePanel, "metroTilePanel");
            // 
            // 
            // 
            this.metroTilePanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.metroContainerV6});
            this.metroTilePanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.metroTilePanel.Name = "metroTilePanel";
            this.metroTilePanel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            // 
            // lblSoftwareName
            // 
            resources.ApplyResources(this.lblSoftwareName, "lblSoftwareName");
            this.lblSoftwareName.ForeColor = System.Drawing.Color.Gray;
            this.lblSoftwareName.Name = "lblSoftwareName";
            // 
            // metroContainerV6
            // 
            // 
            // 
            // 
            this.metroContainerV6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroContainerV6.CanCustomize = false;
            this.metroContainerV6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.metroContainerV6.MultiLine = true;
            this.metroContainerV6.Name = "metroContainerV6";
            this.metroContainerV6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.metroItemSoft57x,
            this.metroItemWizSettings,
            this.metroItemBootloader,
            this.metroItemPicture,
            this.metroItemHistoryExtractor,
            this.metroItemMenuCreator,
            this.metroItemSoft57xNET,
            this.metroItemInstructions});
            // 
            // 
            // 
            this.metroContainerV6.TitleStyle.Class = "MetroTileGroupTitle";
            this.metroContainerV6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroContainerV6.TitleStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroContainerV6.TitleStyle.MarginBottom = 20;
            this.metroContainerV6.TitleStyle.MarginTop = 40;
            this.metroContainerV6.TitleStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.metroContainerV6.TitleStyle.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.metroContainerV6.TitleText = "Firmware LID57x V6";
            // 
            // metroItemSoft57x
            // 
            this.metroItemSoft57x.Image = global::Lid57x_toolbox.Properties.Resources.soft57xIcon;
            this.metroItemSoft57x.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.metroItemSoft57x.Name = "metroItemSoft57x";
            this.metroItemSoft57x.SymbolColor = System.Drawing.Color.Empty;
            this.metroItemSoft57x.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Blue;
            this.metroItemSoft57x.TileSize = new System.Drawing.Size(180, 180);
            // 
            // 
            // 
            this.metroItemSoft57x.TileStyle.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.metroItemSoft57x.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroItemSoft57x.TileStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroItemSoft57x.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.metroItemSoft57x.TitleText = "Soft57x";
            this.metroItemSoft57x.TitleTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.metroItemSoft57x.Click += new System.EventHandler(this.btnSoft57x_Click);
            this.metroItemSoft57x.MouseEnter += new System.EventHandler(this.btnSoft57x_MouseEnter);
            this.metroItemSoft57x.MouseLeave += new System.EventHandler(this.SetIdleInformation);
            // 
            // metroItemWizSettings
            // 
            this.metroItemWizSettings.Image = global::Lid57x_toolbox.Properties.Resources.WizSettings57x_small;
            this.metroItemWizSettings.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.metroItemWizSettings.Name = "metroItemWizSettings";
            this.metroItemWizSettings.SymbolColor = System.Drawing.Color.Empty;
            this.metroItemWizSettings.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Default;
            // 
            // 
            // 
            this.metroItemWizSettings.TileStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(149)))), ((int)(((byte)(237)))));
            this.metroItemWizSettings.TileStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.metroItemWizSettings.TileStyle.BorderBottomWidth = 1;
            this.metroItemWizSettings.TileStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(195)))), ((int)(((byte)(198)))));
            this.metroItemWizSettings.TileStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.metroItemWizSettings.TileStyle.BorderLeftWidth = 1;
            this.metroItemWizSettings.TileStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.metroItemWizSettings.TileStyle.BorderRightWidth = 1;
            this.metroItemWizSettings.TileStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.metroItemWizSettings.TileStyle.BorderTopWidth = 1;
            this.metroItemWizSettings.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroItemWizSettings.TileStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroItemWizSettings.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.metroItemWizSettings.TitleText = "LID57x Wizard";
            this.metroItemWizSettings.TitleTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.metroItemWizSettings.Click += new System.EventHandler(this.btnWizSett57x_Click);
            this.metroItemWizSettings.MouseEnter += new System.EventHandler(this.btnWizSett57x_MouseEnter);
            this.metroItemWizSettings.MouseLeave += new System.EventHandler(this.SetIdleInformation);
            // 
            // metroItemBootloader
            // 
            this.metroItemBootloader.Image = global::Lid57x_toolbox.Properties.Resources.UNDER_CONSTRUCTION;
            this.metroItemBootloader.ImageIndent = new System.Drawing.Point(0, 0);
            this.metroItemBootloader.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.metroItemBootloader.Name = "metroItemBootloader";
            this.metroItemBootloader.SymbolColor = System.Drawing.Color.Empty;
            this.metroItemBootloader.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Default;
            // 
            // 
            // 
            this.metroItemBootloader.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroItemBootloader.TileStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroItemBootloader.TitleText = "LID57x Bootloader";
            this.metroItemBootloader.TitleTextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.metroItemBootloader.MouseEnter += new System.EventHandler(this.metroItemBootloader_MouseEnter);
            this.metroItemBootloader.MouseLeave += new System.EventHandler(this.SetIdleInformation);
            // 
            // metroItemPicture
            // 
            this.metroItemPicture.Name = "metroItemPicture";
            this.metroItemPicture.SymbolColor = System.Drawing.Color.Empty;
            this.metroItemPicture.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Brown;
            this.metroItemPicture.TileSize = new System.Drawing.Size(180, 180);
            // 
            // 
            // 
            this.metroItemPicture.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // metroItemHistoryExtractor
            // 
            this.metroItemHistoryExtractor.Image = global::Lid57x_toolbox.Properties.Resources.HistoryExtractor_small;
            this.metroItemHistoryExtractor.ImageIndent = new System.Drawing.Point(10, 2);
            this.metroItemHistoryExtractor.ImageTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroItemHistoryExtractor.Name = "metroItemHistoryExtractor";
            this.metroItemHistoryExtractor.SymbolColor = System.Drawing.Color.Empty;
            this.metroItemHistoryExtractor.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Violet;
            // 
            // 
            // 
            this.metroItemHistoryExtractor.TileStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(149)))), ((int)(((byte)(237)))));
            this.metroItemHistoryExtractor.TileStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            this.metroItemHistoryExtractor.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroItemHistoryExtractor.TileStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroItemHistoryExtractor.TileStyle.PaddingRight = 20;
            this.metroItemHistoryExtractor.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.metroItemHistoryExtractor.TitleText = "History \r\nextractor";
            this.metroItemHistoryExtractor.TitleTextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.metroItemHistoryExtractor.Click += new System.EventHandler(this.btnHistoryExtractor_Click);
            this.metroItemHistoryExtractor.MouseEnter += new System.EventHandler(this.btnHistoryExtractor_MouseEnter);
            this.metroItemHistoryExtractor.MouseLeave += new System.EventHandler(this.SetIdleInformation);
            // 
            // metroItemMenuCreator
            // 
            this.metroItemMenuCreator.Image = global::Lid57x_toolbox.Properties.Resources.MenuCreatorIcon_small;
            this.metroItemMenuCreator.ImageIndent = new System.Drawing.Point(20, 2);
            this.metroItemMenuCreator.ImageTextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.metroItemMenuCreator.Name = "metroItemMenuCreator";
            this.metroItemMenuCreator.SymbolColor = System.Drawing.Color.Empty;
            this.metroItemMenuCreator.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Blue;
            // 
            // 
            // 
            this.metroItemMenuCreator.TileStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(112)))), ((int)(((byte)(219)))));
            this.metroItemMenuCreator.TileStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(90)))), ((int)(((byte)(205)))));
            this.metroItemMenuCreator.TileStyle.BackgroundImagePosition = DevComponents.DotNetBar.eStyleBackgroundImage.BottomLeft;
            this.metroItemMenuCreator.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroItemMenuCreator.TileStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroItemMenuCreator.TileStyle.PaddingLeft = 20;
            this.metroItemMenuCreator.TitleText = "Menu \r\ncreator";
            this.metroItemMenuCreator.TitleTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroItemMenuCreator.Click += new System.EventHandler(this.btnMenuCreator_Click);
            this.metroItemMenuCreator.MouseEnter += new System.EventHandler(this.btnMenuCreator_MouseEnter);
            this.metroItemMenuCreator.MouseLeave += new System.EventHandler(this.SetIdleInformation);
            // 
            // metroItemSoft57xNET
            // 
            this.metroItemSoft57xNET.Image = global::Lid57x_toolbox.Properties.Resources.soft57xIcon_small;
            this.metroItemSoft57xNET.ImageIndent = new System.Drawing.Point(20, 2);
            this.metroItemSoft57xNET.ImageTextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.metroItemSoft57xNET.Name = "metroItemSoft57xNET";
            this.metroItemSoft57xNET.SymbolColor = System.Drawing.Color.Empty;
            this.metroItemSoft57xNET.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Blue;
            // 
            // 
            // 
            this.metroItemSoft57xNET.TileStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(205)))), ((int)(((byte)(170)))));
            this.metroItemSoft57xNET.TileStyle.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(139)))), ((int)(((byte)(87)))));
            this.metroItemSoft57xNET.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroItemSoft57xNET.TileStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroItemSoft57xNET.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.metroItemSoft57xNET.TitleText = "Custom \r\nNames";
            this.metroItemSoft57xNET.TitleTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.metroItemSoft57xNET.Click += new System.EventHandler(this.btnSoft57xNET_Click);
            this.metroItemSoft57xNET.MouseEnter += new System.EventHandler(this.btnSoft57xNET_MouseEnter);
            this.metroItemSoft57xNET.MouseLeave += new System.EventHandler(this.SetIdleInformation);
            // 
            // metroItemInstructions
            // 
            this.metroItemInstructions.Name = "metroItemInstructions";
            this.metroItemInstructions.SymbolColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.metroItemInstructions, "metroItemInstructions");
            this.metroItemInstructions.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Brown;
            this.metroItemInstructions.TileSize = new System.Drawing.Size(360, 180);
            // 
            // 
            // 
            this.metroItemInstructions.TileStyle.BackColor = System.Drawing.Color.DarkGray;
            this.metroItemInstructions.TileStyle.BackColor2 = System.Drawing.Color.Gray;
            this.metroItemInstructions.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroItemInstructions.TileStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // metroItem
            // 
            this.metroItem.Name = "metroItem";
            this.metroItem.SymbolColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.metroItem, "metroItem");
            this.metroItem.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Default;
            // 
            // 
            // 
            this.metroItem.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // metroTileItem1
            // 
            this.metroTileItem1.Image = global::Lid57x_toolbox.Properties.Resources.soft57xIcon;
            this.metroTileItem1.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.metroTileItem1.Name = "metroTileItem1";
            this.metroTileItem1.SymbolColor = System.Drawing.Color.Empty;
            this.metroTileItem1.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Blue;
            this.metroTileItem1.TileSize = new System.Drawing.Size(180, 180);
            // 
            // 
            // 
            this.metroTileItem1.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTileItem1.TileStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroTileItem1.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            resources.ApplyResources(this.metroTileItem1, "metroTileItem1");
            // 
            // Toolbox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.metroTilePanel);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.mainRibbonControl);
            this.EnableGlass = false;
            this.MaximizeBox = false;
            this.Name = "Toolbox";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Toolbox_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Toolbox_FormClosed);
            this.Load += new System.EventHandler(this.Toolbox_Load);
            this.Shown += new System.EventHandler(this.Toolbox_Shown);
            this.VisibleChanged += new System.EventHandler(this.Toolbox_VisibleChanged);
            this.mainRibbonControl.ResumeLayout(false);
            this.mainRibbonControl.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonBar1.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlDownloadFile.ResumeLayout(false);
            this.pnlDownloadFileProgress.ResumeLayout(false);
            this.metroTilePanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Local members

        private readonly static string c_szSoft57xLocation                   = @"\Soft57x\Soft57x.exe";
        private readonly static string c_szSoft57xNetLocation                = @"\Soft57x.NET\Soft57x_NET.exe";
        private readonly static string c_szMenuCreatorLocation               = @"\LID57x Menucreator\LID57x Menucreator.exe";
        private readonly static string c_szHistoryExtractorLocation          = @"\LID57x History extractor\LID57x History extractor.exe";
        private readonly static string c_szWizSettLocation                   = @"\HandheldSettings\LID57x Ascii Settings.exe";

        #endregion

    }
}
