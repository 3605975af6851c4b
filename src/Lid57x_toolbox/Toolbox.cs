/*
 * Main window of a launcher for reader tools. A one-second timer asks VersionChecker for the
 * connected reader's firmware and shows only the tiles that suit its major version and whose
 * program exists below the startup folder. Clicking a tile runs that program and hides this window
 * until it exits. The update check compares the registry version with the newest setup name in the
 * server list, downloads the setup on a BackgroundWorker into the app-data folder, then either
 * runs it after the form closes or copies it to a place the user picks. The auto-check flag and
 * the last check time are read in Load and written as XML in FormClosing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using _TALNELIO;
using DevComponents.DotNetBar;
using CysavexFormsLocalization.Controls;
using CysavexIdTemplate;
using CysavexIdTemplate.Controls;
using Lid57x_toolbox.Properties;
using Lid57x_toolbox.Resources;
using Microsoft.Win32;
using Timer = System.Windows.Forms.Timer;

namespace Lid57x_toolbox
{
    // Main form
    public partial class Toolbox : Office2007RibbonForm
    {
        #region Private members

        // Check for updates
        private string g_szURL = "http://www.vendor.example/upload/File/lid57x/";

        /// <summary>
        /// Name of the newest setup entry in the server list; set by btnCheckForUpdates_Click and
        /// reused as the download label text and the default save-dialog file name.
        /// </summary>
        private string g_szOnlineFileName = "";

        /// <summary>
        /// Per-user folder for settings.xml and downloaded setups; assigned in Toolbox_Load, so
        /// every method that builds a path from it depends on Load having run first.
        /// </summary>
        private string g_szAppDataPath;

        /// <summary>
        /// Full download address, built from g_szURL plus the list entry; read by the
        /// BackgroundWorker on its own thread.
        /// </summary>
        private string g_szUrlToReadFileFrom = "";

        /// <summary>
        /// Local file the setup is written to. The save dialog copies it elsewhere and deletes it,
        /// and FormClosed starts it when an install was requested.
        /// </summary>
        private string g_szFilePathToWriteFileTo = "";

        // Animate the picture of the reader
        private int g_nImageCounter = 1;

        // Other settings
        private int currentMajorVersion;

        /// <summary>
        /// Set from the firmware string when it contains a 'K'. It decides whether the menu creator
        /// tile can appear and which idle text is shown.
        /// </summary>
        private bool isKIDReader;

        /// <summary>
        /// Set only when the user agrees to install after a successful download; Toolbox_FormClosed
        /// reads it to launch the setup.
        /// </summary>
        private bool g_fStartUpdate;

        /// <summary>
        /// Holds the defaults until read_data replaces them with the values from settings.xml.
        /// </summary>
        private AppSettings g_cSettings = new AppSettings();
        /// <summary>
        /// One serializer for AppSettings, shared by Save_data and read_data.
        /// </summary>
        private readonly System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(AppSettings));
        /// <summary>
        /// Name of the settings file, joined to g_szAppDataPath.
        /// </summary>
        private readonly string g_szFilename = "settings.xml";
        /// <summary>
        /// These control fields are assigned in InitializeComponent; the code below only changes
        /// their visibility, text, size and images.
        /// </summary>
        private Timer tmrCheckReaderConnection;
        private CysavexIdRibbonControl mainRibbonControl;
        private RibbonBar ribbonBar1;
        private ItemContainer itemContainer6;
        private RibbonTabItem mainRibbonTabItem;
        private Label lblInformation;
        private Timer tmrChangePicture;
        private ImageList imglReaders;
        private BackgroundWorker backgroundWorkerDownloadFile;
        private Label lblDownloadFile;
        private ProgressBar progressBarFileDownload;
        private SaveFileDialog saveDownloadFileDialog;
        private CheckBox chkAutoCheckUpdates;
        private StyleManager styleManager;
        private WebBrowser webbrowserReleasenotes;
        private Panel pnlHeader;
        private ButtonX btnCheckForUpdates;
        private ControlContainerItem controlContainerItem2;
        private LabelX lblProgress;
        private Panel pnlDownloadFileProgress;
        private Panel pnlDownloadFile;
        private DevComponents.DotNetBar.Metro.MetroTilePanel metroTilePanel;
        private ItemContainer metroContainerV6;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroItemPicture;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroItemMenuCreator;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroItemHistoryExtractor;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroItem;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroItemSoft57x;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroTileItem1;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroItemSoft57xNET;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroItemWizSettings;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroItemInstructions;
        private Label lblSoftwareName;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroItemBootloader;
        private RibbonPanel ribbonPanel1;

        #endregion

        #region Wininet
        /// <summary>
        /// Native wininet call that reports whether the machine has an Internet connection;
        /// ConnectionExists wraps it.
        /// </summary>
        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(ref int Description, int ReservedValue);

        /// <summary>
        /// True when the Soft57x program exists at its fixed path below the startup folder; the
        /// tile is only shown when this holds.
        /// </summary>
        private bool HasSoft57x
        {
            get
            {
                // The relative path already starts with a backslash, so plain string concatenation
                // is enough here.
                return File.Exists(Application.StartupPath + c_szSoft57xLocation);
            }
        }

        /// <summary>
        /// Same existence test for the Custom Names program that backs the Soft57x.NET tile.
        /// </summary>
        private bool HasSoft57xNet
        {
            get
            {
                return File.Exists(Application.StartupPath + c_szSoft57xNetLocation);
            }
        }

        /// <summary>
        /// Existence test for the menu creator program; EnableTools_V5Minus also requires a 'K'
        /// reader before showing its tile.
        /// </summary>
        private bool HasMenuCreator
        {
            get
            {
                return File.Exists(Application.StartupPath + c_szMenuCreatorLocation);
            }
        }

        /// <summary>
        /// Existence test for the history extractor, which both the V5-and-lower and the
        /// V7-and-higher layouts use.
        /// </summary>
        private bool HasHistoryExtractor 
        {
            get 
            {
                return File.Exists(Application.StartupPath + c_szHistoryExtractorLocation);
            }
        }

        /// <summary>
        /// Existence test for the ASCII settings wizard, used only by the V7-and-higher layout.
        /// </summary>
        private bool HasWizSettings
        {
            get
            {
                return File.Exists(Application.StartupPath + c_szWizSettLocation);
            }
        }

        /// <summary>
        /// Always returns true, with no file check, so the bootloader tile is visible in every
        /// V7-and-higher layout.
        /// </summary>
        private bool HasBootloader
        {
            get
            {
                // No file check is made, unlike the other Has properties.
                return true;
            }
        }

        /// <summary>
        /// Gives only the yes/no result of the native call; the connection flags written into
        /// description are discarded.
        /// </summary>
        private bool ConnectionExists()
        {
            // Description of the Internet connection if there is one
            var description = 0;

            // return the status of the Internet connection
            return InternetGetConnectedState(ref description, 0); // cheated the ReservedValue parameter
        }

        #endregion Wininet

        #region Constructor

        // Constructor
        public Toolbox()
        {
            // Init
            this.InitializeComponent();
            // Runs once before the form is shown, so isKIDReader and the tile layout are already
            // set when Toolbox_Shown picks the idle text.
            this.ToggleToolsByReaderVersion();
            // From here on the tile layout is checked again every 1000 ms (the interval set in
            // InitializeComponent).
            this.tmrCheckReaderConnection.Start();
        }

        /// <summary>
        /// Reads the firmware string and switches the tile layout only when the major version
        /// changes, so tiles are not rebuilt on every tick while the same reader stays connected.
        /// </summary>
        private void ToggleToolsByReaderVersion()
        {
            // An empty or null result means that no reader answered.
            var firmware = VersionChecker.GetReaderVersion();
            // This title holds only while a reader is connected; DisableTools overwrites it in the
            // empty case.
            this.metroContainerV6.TitleText = "Reader version " + firmware;
            // When no reader is found, the tiles are hidden on every tick, and the version is
            // reset to 0 so the next reader that connects always gets its layout applied.
            if (string.IsNullOrEmpty(firmware))
            {
                // Disable everything
                this.DisableTools();
                // 0 never matches a parsed digit from 1 to 9, so a reconnect always passes the
                // change test below. Only a reader whose digit parses to 0 would match it.
                this.currentMajorVersion = 0;
            }
            else
            {
                // A 'K' anywhere in the string marks the reader as a KID reader, e.g. "KV6.1"
                // gives true.
                this.isKIDReader = firmware.Contains("K");
                // The major version is the single character right after the first 'V'. For
                // "KV6.1", IndexOf gives 1, so index is 2 and the character is '6'. With no 'V',
                // IndexOf gives -1 and index becomes 0.
                var index = firmware.IndexOf('V') + 1;
                var versionChar = firmware[index];
                // Only one digit is read, so a major version of 10 would be read as 1.
                var majorVersion = int.Parse(versionChar.ToString());

                // Comparing with the stored version keeps the tile refresh from running every
                // second.
                if (this.currentMajorVersion != majorVersion)
                {
                    // Update shortcuts if major version differs
                    if (majorVersion <= 5)
                    {
                        // Major versions up to 5 use the legacy tools: Soft57x, the history
                        // extractor and, on KID readers, the menu creator.
                        this.EnableTools_V5Minus();
                    }
                    else if (majorVersion == 6)
                    {
                        // Version 6 picks one of the two layouts through a registry switch.
                        this.EnableTools_V6(firmware);
                    }
                    else
                    {
                        // Versions 7 and up use the newer tools: Custom Names, the history
                        // extractor, the settings wizard and the bootloader.
                        this.EnableTools_V7Plus();
                    }

                    // Stored only after a layout has been applied, so the next tick with the same
                    // major version does nothing.
                    this.currentMajorVersion = majorVersion;
                }
            }
        }

        /// <summary>
        /// Hides every tool tile and leaves only the instructions tile, which tells the user to
        /// connect a reader.
        /// </summary>
        private void DisableTools()
        {
            // Overwrites the "Reader version" title set just before by ToggleToolsByReaderVersion.
            this.metroContainerV6.TitleText = "No reader connected";
            this.metroItemSoft57x.Visible = false;
            this.metroItemSoft57xNET.Visible = false;
            this.metroItemHistoryExtractor.Visible = false;
            this.metroItemMenuCreator.Visible = false;
            this.metroItemWizSettings.Visible = false;
            this.metroItemInstructions.Visible = true;
            this.metroItemBootloader.Visible = false;
            // Hiding and showing the panel again after the tile changes makes it draw with the new
            // set of visible items.
            this.metroTilePanel.Hide();
            this.metroTilePanel.Show();
        }

        /// <summary>
        /// Version 6 readers get the legacy layout when the registry value OpenLegacyToolsForV6 is
        /// 1, and the newer layout otherwise.
        /// </summary>
        private void EnableTools_V6(string firmware)
        {
            // Same HKLM toolbox key that Load and the update check read the version from.
            var regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Cysavex ID\\LID57x toolbox\\");
            // When the key is missing, neither layout is applied and the tiles keep their previous
            // visibility, although currentMajorVersion is still set to 6.
            if (regKey != null)
            {
                // The default 1 applies when the value is absent, so a key without this value
                // gives the legacy layout.
                var openLegacyToolsForV6 = (int)regKey.GetValue("OpenLegacyToolsForV6", 1);
                // Closed before branching, because the value is all that is needed from the key.
                regKey.Close();
                
                // 1 chooses the legacy tools; every other number chooses the newer tools.
                if (openLegacyToolsForV6 == 1)
                {
                    this.EnableTools_V5Minus();
                }
                else 
                {
                    this.EnableTools_V7Plus();
                }
            }
        }

        /// <summary>
        /// Layout for version 7 and up, and for version 6 with the registry switch off. Each tile
        /// is shown only if its program file exists, except the bootloader.
        /// </summary>
        private void EnableTools_V7Plus()
        {
            // The legacy Soft57x and menu creator tiles never appear in this layout.
            this.metroItemSoft57x.Visible = false;
            this.metroItemSoft57xNET.Visible = this.HasSoft57xNet;
            this.metroItemHistoryExtractor.Visible = this.HasHistoryExtractor;
            this.metroItemMenuCreator.Visible = false;
            this.metroItemWizSettings.Visible = this.HasWizSettings;
            // A reader is connected, so the instructions tile is hidden.
            this.metroItemInstructions.Visible = false;
            this.metroItemBootloader.Visible = this.HasBootloader;

            // The menu creator is hidden here, yet the history extractor keeps the half-height
            // tile size.
            this.ShrinkHistoryExtractorButton();
            // Hide and Show again so the panel draws with the new tile set.
            this.metroTilePanel.Hide();
            this.metroTilePanel.Show();
        }

        /// <summary>
        /// Legacy layout for major versions up to 5, and for version 6 with the registry switch on.
        /// </summary>
        private void EnableTools_V5Minus()
        {
            // Soft57x appears only if its program exists.
            this.metroItemSoft57x.Visible = this.HasSoft57x;
            // The newer tools are always hidden in this layout.
            this.metroItemSoft57xNET.Visible = false;
            this.metroItemHistoryExtractor.Visible = this.HasHistoryExtractor;
            this.metroItemWizSettings.Visible = false;
            this.metroItemInstructions.Visible = false;
            this.metroItemBootloader.Visible = false;
            
            // Only KID readers support the menu creator
            if (this.isKIDReader)
            {
                // On KID readers the menu creator (if installed) shares the row with a half-height
                // history extractor tile.
                this.metroItemMenuCreator.Visible = this.HasMenuCreator;
                // The half-height history tile fits beside the menu creator tile.
                this.ShrinkHistoryExtractorButton();
            }
            else
            {
                // Non-KID readers never see the menu creator, so the history tile grows to full
                // size to fill the gap.
                this.metroItemMenuCreator.Visible = false;
                // Grows the history tile back to 180×180 with the large image.
                this.ExpandHistoryExtractorButton();
            }

            // Hide and Show again so the panel draws with the new layout.
            this.metroTilePanel.Hide();
            this.metroTilePanel.Show();
        }

        /// <summary>
        /// Runs before Shown. It fixes the app-data path, loads settings and clears old setups; the
        /// update check and the settings save depend on this path.
        /// </summary>
        private void Toolbox_Load(object sender, EventArgs e)
        {
            // Data location
            this.g_szAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Cysavex ID\\LID57x toolbox\\";

            // Create folder if it does not already exists
            Directory.CreateDirectory(this.g_szAppDataPath);

            // Read settings
            this.read_data();

            // Clean app data temp folder from previous downloaded files
            foreach (string szFilesToDeleteInAppData in Directory.GetFiles(this.g_szAppDataPath))
            {
                // Case-insensitive test, so both ".exe" and ".EXE" downloads left by a former run
                // are deleted, including a setup whose save dialog was cancelled.
                if (szFilesToDeleteInAppData.ToUpper().EndsWith(".EXE"))
                {
                    // Only executables are deleted; settings.xml in the same folder is kept.
                    File.Delete(szFilesToDeleteInAppData);
                }
            }

            // Current version
            var szCurrentVersion = "";

            // Open registry key
            var regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Cysavex ID\\LID57x toolbox\\");
            // Without the key, the title stays unchanged and no version is added.
            if (regKey != null)
            {
                // Read version number
                szCurrentVersion = (string)regKey.GetValue("Version");

                // Close registry key
                regKey.Close();

                // Update form title
                this.Text += szCurrentVersion;
            }
        }

        /// <summary>
        /// Runs once the window is visible. It stops a second copy, applies the loaded settings and
        /// can start an automatic update check.
        /// </summary>
        private void Toolbox_Shown(object sender, EventArgs e)
        {
            // Check for double instances
            if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location)).Length > 1)
            {
                // The check counts processes with this executable's name, so a second copy always
                // closes itself here.
                MessageBox.Show("Another instance of the LID57x Toolbox is already running, or has been minimized. Only one instance can be running at a time.\n\nClick OK to close this instance.");
                // Return at once so that no update check starts from the instance that is closing.
                this.Close();
                return;
            }

            // Set check box for automatic upate check
            this.chkAutoCheckUpdates.Checked = this.g_cSettings.AutomaticallyUpdateCheck;

            // Set default text in status field
            this.SetIdleInformation(sender, e);

            // Set the default image if animation should fail
            // Open the file and set the Image.
            this.metroItemPicture.Image = this.imglReaders.Images[0];

            // Check for connection
            if (this.ConnectionExists())
            {
                // The update button and the auto-check box are shown only when a connection exists
                // at start-up; with no connection they keep their designer visibility.
                this.btnCheckForUpdates.Visible = true;
                this.chkAutoCheckUpdates.Visible = true;

                // Check for updates if this setting is enabled
                if (this.chkAutoCheckUpdates.Checked)
                {
                    // Only check if the last check is more than 7 days ago
                    if (DateTime.Now.Subtract(this.g_cSettings.LastUpdateCheck).Days > 7)
                    {
                        // Reuses the button handler directly, with null sender and args, which the
                        // handler never reads.
                        this.btnCheckForUpdates_Click(null, null);
                    }
                }
            }
        }

        #endregion

        #region Button behavior

        /// <summary>
        /// Also the MouseLeave handler of every tile and button, so leaving one puts the idle text
        /// back. KID readers get their own idle text.
        /// </summary>
        private void SetIdleInformation(object sender, EventArgs e)
        {
            // isKIDReader reflects the last firmware read, so the text follows the reader
            // connected now.
            if (this.isKIDReader)
            {
                // The text comes from MyStrings, so it follows the selected language.
                this.lblInformation.Text = MyStrings.Instance.DescIdleKid;
            }
            else
            {
                // Non-KID readers and the no-reader case share this idle text.
                this.lblInformation.Text = MyStrings.Instance.DescIdle;
            }
        }

        /// <summary>
        /// Each MouseEnter handler shows the matching description in the ribbon information label
        /// until MouseLeave calls SetIdleInformation.
        /// </summary>
        private void btnSoft57x_MouseEnter(object sender, EventArgs e)
        {
            // Description for the Soft57x tile.
            this.lblInformation.Text = MyStrings.Instance.DescSoft57x;
        }

        private void btnMenuCreator_MouseEnter(object sender, EventArgs e)
        {
            // Description for the menu creator tile.
            this.lblInformation.Text = MyStrings.Instance.DescMenuCreator;
        }

        private void btnHistoryExtractor_MouseEnter(object sender, EventArgs e)
        {
            // Description for the history extractor tile.
            this.lblInformation.Text = MyStrings.Instance.DescHistoryExtractor;
        }

        private void btnCheckForUpdates_MouseEnter(object sender, EventArgs e)
        {
            // Description for the update button.
            this.lblInformation.Text = MyStrings.Instance.DescCheckUpdates;
        }

        private void btnWizSett57x_MouseEnter(object sender, EventArgs e)
        {
            // Description for the settings wizard tile.
            this.lblInformation.Text = MyStrings.Instance.DescWizSettings; 
        }

        private void chkAutoCheckUpdates_MouseEnter(object sender, EventArgs e)
        {
            // Description for the auto-check box.
            this.lblInformation.Text = MyStrings.Instance.DescAutoUpdates; 
        }

        #endregion

        #region Reader image timer

        /// <summary>
        /// Every 5000 ms this shows the next reader picture. The counter starts at 1 because Shown
        /// already set image 0, so with the three images the order is 1, 2, 0, 1 and on.
        /// </summary>
        private void tmrChangePicture_Tick(object sender, EventArgs e)
        {
            // The image at the counter is shown before the counter moves on, so the index is
            // always in range when it is read.
            this.metroItemPicture.Image = this.imglReaders.Images[this.g_nImageCounter];
            // Advance to the next picture for the next tick.
            this.g_nImageCounter++;

            // Overflow
            if (this.g_nImageCounter >= this.imglReaders.Images.Count)
            {
                // Wrap back to the first image once past the last one.
                this.g_nImageCounter = 0;
            }
        }

        #endregion

        #region Extra applications

        /// <summary>
        /// Starts Soft57x and blocks the UI thread until it exits; the same pattern is used for
        /// each tool tile.
        /// </summary>
        private void btnSoft57x_Click(object sender, EventArgs e)
        {
            // The fixed path is only reached through a tile that was shown after HasSoft57x found
            // the file.
            var process = new Process
            {
                StartInfo =
                {
                    UseShellExecute        = false,
                    RedirectStandardOutput = false,
                    RedirectStandardError  = false,
                    RedirectStandardInput  = false,
                    CreateNoWindow         = false,
                    FileName               = Application.StartupPath + c_szSoft57xLocation,
                },
            };

            // Hiding fires VisibleChanged, which stops the picture timer while the tool runs.
            this.Hide();
            // The wait cursor is shown while the process starts.
            Cursor.Current = Cursors.WaitCursor;

            //Start the process
            process.Start();

            //Wait for the process to exit
            process.WaitForExit();

            //Return
            Cursor.Current = Cursors.Default;
            // Showing the form again restarts the picture timer through VisibleChanged. The reader
            // poll ran on the blocked UI thread, so its ticks resume only now.
            this.Show();
        }

        /// <summary>
        /// Starts the menu creator and waits for it, hiding this window meanwhile.
        /// </summary>
        private void btnMenuCreator_Click(object sender, EventArgs e)
        {
            var process = new Process
            {
                StartInfo =
                {
                    UseShellExecute        = false,
                    RedirectStandardOutput = false,
                    RedirectStandardError  = false,
                    RedirectStandardInput  = false,
                    CreateNoWindow         = false,
                    FileName               = Application.StartupPath + c_szMenuCreatorLocation,
                },
            };

            // The window stays hidden until the tool exits.
            this.Hide();
            Cursor.Current = Cursors.WaitCursor;

            //Start the process
            process.Start();

            //Wait for the process to exit
            process.WaitForExit();

            //Return
            Cursor.Current = Cursors.Default;
            // The toolbox comes back after the menu creator closes.
            this.Show();
        }

        /// <summary>
        /// Starts the history extractor and waits for it, hiding this window meanwhile.
        /// </summary>
        private void btnHistoryExtractor_Click(object sender, EventArgs e)
        {
            var process = new Process
            {
                StartInfo =
                {
                    UseShellExecute        = false,
                    RedirectStandardOutput = false,
                    RedirectStandardError  = false,
                    RedirectStandardInput  = false,
                    CreateNoWindow         = false,
                    FileName               = Application.StartupPath + c_szHistoryExtractorLocation,
                },
            };

            // The window stays hidden until the tool exits.
            this.Hide();
            Cursor.Current = Cursors.WaitCursor;

            //Start the process
            process.Start();

            //Wait for the process to exit
            process.WaitForExit();

            //Return
            Cursor.Current = Cursors.Default;
            // The toolbox comes back after the history extractor closes.
            this.Show();
        }

        /// <summary>
        /// Starts the ASCII settings wizard and waits for it, hiding this window meanwhile.
        /// </summary>
        private void btnWizSett57x_Click(object sender, EventArgs e)
        {
            var process = new Process
            {
                StartInfo =
                {
                    UseShellExecute        = false,
                    RedirectStandardOutput = false,
                    RedirectStandardError  = false,
                    RedirectStandardInput  = false,
                    CreateNoWindow         = false,
                    FileName               = Application.StartupPath + c_szWizSettLocation,
                },
            };

            // The window stays hidden until the tool exits.
            this.Hide();
            Cursor.Current = Cursors.WaitCursor;

            //Start the process
            process.Start();

            //Wait for the process to exit
            process.WaitForExit();

            //Return
            Cursor.Current = Cursors.Default;
            // The toolbox comes back after the wizard closes.
            this.Show();
        }

        #endregion

        #region Check for updates

        private bool CheckNewer(string szCurrentVersion, string szOnlineVersion)
        {
            // Both strings must have at least four numeric parts.
            var nCurrentVersionSplitted = new int[4];
            // Fewer parts throw IndexOutOfRangeException and text that is not numeric throws
            // FormatException; the caller's catch turns both into the error message box.
            var nOnlineVersionSplitted  = new int[4];
            // Stays false unless a higher part is found.
            var fNewer                  = false;

            // Each Split call parses the whole string again and takes one part.
            nCurrentVersionSplitted[0] = Convert.ToInt32(szCurrentVersion.Split('.')[0]);
            nCurrentVersionSplitted[1] = Convert.ToInt32(szCurrentVersion.Split('.')[1]);
            nCurrentVersionSplitted[2] = Convert.ToInt32(szCurrentVersion.Split('.')[2]);
            nCurrentVersionSplitted[3] = Convert.ToInt32(szCurrentVersion.Split('.')[3]);

            // The online string comes from the setup file name after the last 'V'.
            nOnlineVersionSplitted[0] = Convert.ToInt32(szOnlineVersion.Split('.')[0]);
            nOnlineVersionSplitted[1] = Convert.ToInt32(szOnlineVersion.Split('.')[1]);
            nOnlineVersionSplitted[2] = Convert.ToInt32(szOnlineVersion.Split('.')[2]);
            nOnlineVersionSplitted[3] = Convert.ToInt32(szOnlineVersion.Split('.')[3]);

            // A higher first part decides the result at once, whatever the later parts are.
            if (nOnlineVersionSplitted[0] > nCurrentVersionSplitted[0])
            {
                fNewer = true;
            }
            else
            {
                // Each lower part is compared only when all parts before it are equal. An online
                // part that is lower leaves fNewer false.
                if (nOnlineVersionSplitted[0] == nCurrentVersionSplitted[0])
                {
                    // Second part compared only when the first parts are equal.
                    if (nOnlineVersionSplitted[1] > nCurrentVersionSplitted[1])
                    {
                        // Higher second part with an equal first part means newer.
                        fNewer = true;
                    }
                    else
                    {
                        // Equal second parts pass the decision to the third.
                        if (nOnlineVersionSplitted[1] == nCurrentVersionSplitted[1])
                        {
                            // Third part compared only when the first two are equal.
                            if (nOnlineVersionSplitted[2] > nCurrentVersionSplitted[2])
                            {
                                // Higher third part with equal first two means newer.
                                fNewer = true;
                            }
                            else
                            {
                                // Equal third parts pass the decision to the fourth.
                                if (nOnlineVersionSplitted[2] == nCurrentVersionSplitted[2])
                                {
                                    // Fourth part compared only when the first three are equal; if
                                    // it is also equal, the versions are the same and the result
                                    // stays false.
                                    if (nOnlineVersionSplitted[3] > nCurrentVersionSplitted[3])
                                    {
                                        // Only a higher fourth part makes an equal-prefix version
                                        // newer.
                                        fNewer = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Return resulting newer flag
            return fNewer;
        }

        /// <summary>
        /// Reads the installed version from the registry, fetches the server file list, keeps the
        /// last setup entry found and asks whether to download it. The download itself runs on
        /// backgroundWorkerDownloadFile.
        /// </summary>
        private void btnCheckForUpdates_Click(object sender, EventArgs e)
        {
            // Current version
            var szCurrentVersion = "";
            // Stays empty when no setup entry is found in the list.
            var szOnlineVersion = "";
            
            // Open registry key
            var regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Cysavex ID\\LID57x toolbox\\");
            // Without the registry key no check is made, yet the check date is still updated
            // below.
            if (regKey != null)
            {
                // Read version number
                szCurrentVersion = (string)regKey.GetValue("Version");

                // Close registry key
                regKey.Close();

                // Check for errors
                try
                {
                    // List of all files on server
                    string[] szList;

                    // Webclient
                    using (var webClient = new WebClient())
                    {
                        // Check online version here
                        szList = webClient.DownloadString(this.g_szURL + "list.php").Split(new[] { '\n' });
                    }

                    // Search all items
                    foreach (var szItem in szList)
                    {
                        // fetch only exe items
                        if (szItem.Contains(".exe") || szItem.Contains(".EXE"))
                        {
                            // Get LID toolbox setups
                            if (szItem.ToUpper().Contains("LID57X_TOOLBOX_SETUP") && !szItem.ToUpper().Contains(".THUMB"))
                            {
                                // Set variables
                                this.g_szOnlineFileName          = szItem;
                                // The list entry is joined straight onto the base address to form
                                // the download link.
                                this.g_szUrlToReadFileFrom       = this.g_szURL + szItem;
                                // The setup goes into the app-data folder, which Load clears of
                                // .exe files at the next start if it is left there.
                                this.g_szFilePathToWriteFileTo   = this.g_szAppDataPath + Path.GetFileName(szItem);

                                // Retrieve onlineversion
                                szOnlineVersion = szItem.Remove(0, szItem.LastIndexOf('V') + 1);
                                szOnlineVersion = szOnlineVersion.Replace(".EXE", "");
                                // Both extension casings are removed because the list test above
                                // accepts both.
                                szOnlineVersion = szOnlineVersion.Replace(".exe", "");
                            }
                        }
                    }

                    // Check if there really is a new version available
                    if (szOnlineVersion != "" && !this.CheckNewer(szCurrentVersion, szOnlineVersion))
                    {
                        // Show information
                        MessageBoxEx.Show("There's no newer version available", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Setup has been found
                        if (szOnlineVersion != "")
                        {
                            // Load release notes before asking for download confirmation
                            this.webbrowserReleasenotes.Navigate(this.g_szURL + "releasenotes.txt");
                            // Pumps window messages every 100 ms until the release notes have
                            // loaded, so the dialog below can quote their body text.
                            while (this.webbrowserReleasenotes.ReadyState != WebBrowserReadyState.Complete)
                            {
                                // DoEvents lets the browser handle its messages while this loop
                                // waits.
                                Application.DoEvents();
                                // A short sleep stops the loop from spinning the CPU between
                                // message pumps.
                                Thread.Sleep(100);
                            }

                            // Ask if the setup should be downloaded if there's a never one available
                            if (MessageBoxEx.Show("There's a newer version of the LID57x toolbox available (" + this.g_szOnlineFileName.Replace(" setup", "").Replace(".exe", "") + ").\nDo you like to download and install this newer version with the following release notes?"
                                + Environment.NewLine + Environment.NewLine + Environment.NewLine + this.webbrowserReleasenotes.Document.Body.OuterText, "New version available", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Disable update button
                                this.btnCheckForUpdates.Enabled = false;

                                // Set label
                                this.lblDownloadFile.Text = "Progress of file download:\n" + this.g_szOnlineFileName;

                                // Show download file panel
                                this.pnlDownloadFile.Visible = true;

                                // Download setup
                                this.backgroundWorkerDownloadFile.RunWorkerAsync();
                            }
                        }
                        else
                        {
                            // Reached when the list holds no toolbox setup entry.
                            MessageBox.Show("Unable to check the online file version.", "Error while checking update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch
                {
                    // Any failure in the download, parsing or comparison lands here, CheckNewer's
                    // exceptions included.
                    MessageBox.Show("Unable to check the online version.", "Error while checking update", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Set checking date
            this.g_cSettings.LastUpdateCheck = DateTime.Now;
        }

        /// <summary>
        /// Runs on a worker thread. It first reads the length, then streams the file in 80 KB
        /// chunks into g_szFilePathToWriteFileTo and reports the percentage. An exception ends the
        /// work and reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void backgroundWorkerDownloadFile_DoWork(object sender, DoWorkEventArgs e)
        {
            // Get the object used to communicate with the server.
            var request = (HttpWebRequest)WebRequest.Create(new Uri(this.g_szUrlToReadFileFrom));
            // This first request is used only to read the Content-Length header and is closed
            // right after.
            var httpResponse = (HttpWebResponse)request.GetResponse();
            // The value is -1 when the server sends no length, which the Max below handles.
            var contentLength = httpResponse.ContentLength;
            // The response is closed before the second connection streams the body.
            httpResponse.Close();

            // Running count of bytes that drives the percentage.
            long totalBytesRead = 0;

            // A second connection streams the file body.
            using (var webClient = new WebClient())
            {
                // open uri to read from
                using (var input = webClient.OpenRead(new Uri(this.g_szUrlToReadFileFrom)))
                {
                    // prepare for writing
                    using (Stream output = new FileStream(this.g_szFilePathToWriteFileTo, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        // Receives the count from each Read call.
                        var bytesRead = 0;
                        // 81920 bytes per read.
                        var buffer = new byte[81920];

                        // Read returns 0 at end of stream, which ends the loop.
                        while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            // write at writer location
                            output.Write(buffer, 0, bytesRead);

                            // update total read bytes
                            totalBytesRead += bytesRead;

                            // Doubles are used so the division is not done in integers.
                            double dIndex = totalBytesRead;
                            // Max keeps the fraction at or below 1. With length 1,000,000 and
                            // 81,920 bytes read it is 0.08192, or 8%. With length -1 the total
                            // equals the bytes read, so each report says 100%.
                            double dTotal = Math.Max(contentLength, totalBytesRead);
                            // Fraction of the file done, from 0 to 1.
                            double dProgressPercentage = dIndex / dTotal;
                            // Truncated toward zero, so the value stays within the progress bar's
                            // 0–100 range.
                            var iProgressPercentage = (int)(dProgressPercentage * 100);

                            // update background worker progress
                            this.backgroundWorkerDownloadFile.ReportProgress(iProgressPercentage);
                        }

                        // closing the output is important,
                        // so that all bytes are correctly written tothe output file
                        output.Close();
                    }
                    // Both streams are also released when the using blocks end.
                    input.Close();
                }
            }
        }

        /// <summary>
        /// Raised on the UI thread for each ReportProgress call, so the controls can be set here
        /// directly.
        /// </summary>
        private void backgroundWorkerDownloadFile_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Values from DoWork are always between 0 and 100, the progress bar's range.
            this.progressBarFileDownload.Value = e.ProgressPercentage;
            // Shows the same percentage as text beside the bar.
            this.lblProgress.Text = Convert.ToString(e.ProgressPercentage) + "% completed";
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. It hides the progress panel, then reports the
        /// error, starts the install path or offers to save the setup.
        /// </summary>
        private void backgroundWorkerDownloadFile_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hide panel
            this.pnlDownloadFile.Visible = false;

            // Download failed
            if (e.Error != null)
            {
                // The update button is enabled again so the user can retry.
                MessageBox.Show("Unable to download the online version.", "Error while downloading update", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Enable button
                this.btnCheckForUpdates.Enabled = true;
            }
            // Download completiong message
            else if (MessageBox.Show("File download completed.\nDo you like to install the newer version now?", "Download completed", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Update installation required
                this.g_fStartUpdate = true;

                // Close application
                this.Close();
            }
            else
            {
                // Set default filename
                this.saveDownloadFileDialog.FileName = this.g_szOnlineFileName;
                // The default file name from the list entry is set before the dialog opens.
                this.saveDownloadFileDialog.Title = "Please select a location to store the setup";

                // Show save download file dialog
                this.saveDownloadFileDialog.ShowDialog();

                // Enable button
                this.btnCheckForUpdates.Enabled = true;
            }
        }

        /// <summary>
        /// Runs after FormClosing has saved the settings; it starts the downloaded setup only when
        /// the user chose to install.
        /// </summary>
        private void Toolbox_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Check if file has been downloaded and needs to be started
            if (this.g_fStartUpdate)
            {
                // start installation
                var process = new Process
                {
                    StartInfo =
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = false,
                        RedirectStandardError = false,
                        RedirectStandardInput = false,
                        CreateNoWindow = false,
                        FileName = this.g_szFilePathToWriteFileTo,
                    },
                };

                // Start the process
                process.Start();
            }
        }

        /// <summary>
        /// On OK, copies the downloaded setup to the chosen place, overwriting any existing file,
        /// and removes the temporary copy. If the user cancels, the file stays until the next start
        /// clears it.
        /// </summary>
        private void saveDownloadFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // The third argument allows an existing file at the target to be replaced.
            File.Copy(this.g_szFilePathToWriteFileTo, this.saveDownloadFileDialog.FileName, true);
            // The copy in app data is removed once it has been copied.
            File.Delete(this.g_szFilePathToWriteFileTo);
        }

        /// <summary>
        /// Closes the form, which runs the same FormClosing save as any other close.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Datareading

        /// <summary>
        /// Writes g_cSettings as indented UTF-8 XML to settings.xml in the app-data folder. Any
        /// failure is swallowed, so the settings are simply not saved.
        /// </summary>
        public void Save_data()
        {
            // Errors here are ignored and the form still closes.
            try
            {
                // Check if path exists
                Directory.CreateDirectory(this.g_szAppDataPath);

                // Create a new file stream for writing characters to the specified file.
                var objStreamWriter = new XmlTextWriter(this.g_szAppDataPath + this.g_szFilename, Encoding.UTF8);

                // Authors pretty formatting
                objStreamWriter.Formatting = System.Xml.Formatting.Indented;

                // XMLwriter
                objStreamWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
                // The return value is not used.
                objStreamWriter.LookupPrefix("urn:samples");

                // The serializer writes the AppSettings element after the declaration above.
                this.ser.Serialize(objStreamWriter, this.g_cSettings);

                // Closing flushes the writer to the file.
                objStreamWriter.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads settings.xml into g_cSettings. On a missing, unreadable or invalid file it keeps a
        /// fresh default AppSettings.
        /// </summary>
        public void read_data()
        {
            // Reset to defaults first, so a failed read never leaves old values behind.
            this.g_cSettings = new AppSettings();
            // Failures fall through to the empty catch below.
            try
            {
                // Open the file containing the data that you want to deserialize.
                using (var fs = new FileStream(this.g_szAppDataPath + this.g_szFilename, FileMode.Open))
                {
                    // The reader wraps the file stream opened above.
                    var objXmlReader = new XmlTextReader(fs);
                    // A document with a DTD throws, and the defaults are kept.
                    objXmlReader.DtdProcessing = DtdProcessing.Prohibit;

                    // g_cSettings is replaced only when deserialization succeeds.
                    this.g_cSettings = (AppSettings)this.ser.Deserialize(objXmlReader);
                    // The reader is closed before the stream's using block ends.
                    objXmlReader.Close();
                }
            }
            catch
            {
            } 
        }

        /// <summary>
        /// Saves the auto-check choice along with the last check date set by
        /// btnCheckForUpdates_Click, then stops the reader poll so it does not run while the form
        /// closes.
        /// </summary>
        private void Toolbox_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The checkbox value is copied back into the settings before they are saved.
            this.g_cSettings.AutomaticallyUpdateCheck = this.chkAutoCheckUpdates.Checked;
            // Writes the settings to disk; a failure here is ignored.
            this.Save_data();

            // The handler is removed before the timer stops so that no tick reaches
            // ToggleToolsByReaderVersion during teardown.
            this.tmrCheckReaderConnection.Tick -= this.tmrCheckReaderConnection_Tick;
            // Stops the timer once its handler is removed.
            this.tmrCheckReaderConnection.Stop();
        }

        #endregion

        /// <summary>
        /// Starts the Custom Names program from the Soft57x.NET folder and waits for it, hiding
        /// this window meanwhile.
        /// </summary>
        private void btnSoft57xNET_Click(object sender, EventArgs e)
        {
            var process = new Process
            {
                StartInfo =
                {
                    UseShellExecute        = false,
                    RedirectStandardOutput = false,
                    RedirectStandardError  = false,
                    RedirectStandardInput  = false,
                    CreateNoWindow         = false,
                    FileName               = Application.StartupPath + c_szSoft57xNetLocation,
                },
            };

            // The window stays hidden until the tool exits.
            this.Hide();
            Cursor.Current = Cursors.WaitCursor;

            //Start the process
            process.Start();

            //Wait for the process to exit
            process.WaitForExit();

            //Return
            Cursor.Current = Cursors.Default;
            // The toolbox comes back after the tool closes.
            this.Show();
        }

        /// <summary>
        /// Polls the reader once a second and changes the tile layout when its major version
        /// changes; FormClosing removes this handler.
        /// </summary>
        private void tmrCheckReaderConnection_Tick(object sender, EventArgs e)
        {
            // Reads the reader version and changes the tiles only when the major version changes.
            this.ToggleToolsByReaderVersion();
            // Start keeps the timer enabled after the layout check.
            this.tmrCheckReaderConnection.Start();
        }

        /// <summary>
        /// Description for the Custom Names tile.
        /// </summary>
        private void btnSoft57xNET_MouseEnter(object sender, EventArgs e)
        {
            // Uses the localized Soft57x.NET description.
            this.lblInformation.Text = MyStrings.Instance.DescSoft57xNet;
        }

        /// <summary>
        /// Refreshes the idle text after a language change, since the label otherwise keeps the
        /// text of the old language.
        /// </summary>
        private void mainRibbonControl_LanguageButtonClick(object sender, LanguageEventArgs e)
        {
            // Null arguments are fine because SetIdleInformation does not read them.
            this.SetIdleInformation(null, null);
        }

        /// <summary>
        /// Runs the picture timer only while the form is visible, so it stops while a launched tool
        /// hides the window.
        /// </summary>
        private void Toolbox_VisibleChanged(object sender, EventArgs e)
        {
            // Start only if the form is visible and the timer is off.
            if (this.Visible && !this.tmrChangePicture.Enabled)
            {
                // Starts the 5-second picture rotation again.
                this.tmrChangePicture.Start();
            }
            else if (!this.Visible && this.tmrChangePicture.Enabled)
            {
                // Stops the picture rotation while the form is hidden.
                this.tmrChangePicture.Stop();
            }
        }

        /// <summary>
        /// Description for the bootloader tile.
        /// </summary>
        private void metroItemBootloader_MouseEnter(object sender, EventArgs e)
        {
            // Uses the localized bootloader description.
            this.lblInformation.Text = MyStrings.Instance.DescBootloader;
        }

        /// <summary>
        /// Half-height 180×90 tile with the small image on the left and the text on the right,
        /// matching the designer's settings for this tile.
        /// </summary>
        private void ShrinkHistoryExtractorButton()
        {
            // Half the height of the full 180×180 tile.
            this.metroItemHistoryExtractor.TileSize = new Size(180, 90);
            // Small image on the left.
            this.metroItemHistoryExtractor.ImageTextAlignment = ContentAlignment.MiddleLeft;
            // Title text on the right.
            this.metroItemHistoryExtractor.TitleTextAlignment = ContentAlignment.MiddleRight;
            // The small icon fits the half-height tile.
            this.metroItemHistoryExtractor.Image = Properties.Resources.HistoryExtractor_small;
            // The title is split over two lines to fit the short tile.
            this.metroItemHistoryExtractor.TitleText = "History\nextractor";
            // Keeps the right-aligned title away from the tile edge.
            this.metroItemHistoryExtractor.TileStyle.PaddingRight = 20;
            // Moves the small image in from the left edge.
            this.metroItemHistoryExtractor.ImageIndent = new Point(10, 2);
        }

        /// <summary>
        /// Full 180×180 tile with the large image on top and the title below, used when no menu
        /// creator tile shares the space.
        /// </summary>
        private void ExpandHistoryExtractorButton()
        {
            // Hides the menu creator again, although the only caller has already hidden it.
            this.metroItemMenuCreator.Visible = false;

            // Full tile size, twice the height of the shrunk tile.
            this.metroItemHistoryExtractor.TileSize = new Size(180, 180);
            // Large image at the top centre.
            this.metroItemHistoryExtractor.ImageTextAlignment = ContentAlignment.TopCenter;
            // The large icon fits the full-size tile.
            this.metroItemHistoryExtractor.Image = Properties.Resources.HistoryExtractor;
            // The title fits on one line in the wide layout.
            this.metroItemHistoryExtractor.TitleText = "History extractor";
            // Title text at the bottom centre.
            this.metroItemHistoryExtractor.TitleTextAlignment = ContentAlignment.BottomCenter;
            // No padding is needed now that the title is centred.
            this.metroItemHistoryExtractor.TileStyle.PaddingRight = 0;
            // Moves the image down from the top edge.
            this.metroItemHistoryExtractor.ImageIndent = new Point(2, 10);
        }
    }
}
