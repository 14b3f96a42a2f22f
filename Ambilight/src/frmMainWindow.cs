/*
 * Samples the pixels of one chosen monitor on a timer and averages them inside each configured
 * Frame rectangle. It then smooths those colours and writes them to DMX channels through an output
 * plugin loaded from the Modules folder, flashing strobe channels when many sampled pixels
 * suddenly brighten. Load reads the saved settings, loads the plugins, picks the monitor and
 * capture mode, maps frames to desktop pixels, fills the frame selector and starts tmrCapture.
 * Each tick runs prepareCaptureData (DirectX copy) and then lightLoop, which calls refreshColors
 * (scanEmptyLines, getColors, sendColorToDMX, renderStrobe) and, while the window is visible,
 * repaints the preview and the DMX overview. Most fields are scratch state shared between these
 * methods within one tick (sums, scan coordinates, strobe counters), so the order of those calls
 * matters. Closing the form closes the output and saves every setting.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;

using Microsoft.DirectX.Direct3D;

namespace Ambilight
{
    public partial class frmMainWindow : Form
    {
        /// <summary>
        /// Screen device context taken by GetDC(0) at the start of refreshColors and released at
        /// its end; GDI-mode GetPixel reads go through it, so it is valid only during that call.
        /// </summary>
        private IntPtr hWnd;

        /// <summary>
        /// Display text "Name Version" of the chosen output plugin; it is matched against the
        /// dmxPlugin items and saved with the settings.
        /// </summary>
        private string currentPlugin;

        /// <summary>
        /// Strobe settings mirrored by the Strobe tab controls; its addresses also count when
        /// finding the highest DMX channel and building the overview.
        /// </summary>
        private Strobe strobe;

        /// <summary>
        /// Pixel width of the captured monitor; together with SizeY it sets the frame mapping, the
        /// DirectX surface size and the preview height.
        /// </summary>
        private int SizeX;
        private int SizeY;
        /// <summary>
        /// Number of pixel rows ignored at both the top and the bottom of the screen, taken from
        /// conOffset or found by scanEmptyLines.
        /// </summary>
        private int renderOffSetY = 0;

        /// <summary>
        /// Configured screen regions: each holds percent corners, DMX addresses, mapped desktop
        /// corners and per-tick colour accumulators. loadSelectBox sorts it by red address.
        /// </summary>
        private List<Frame> Frames = new List<Frame>();

        /// <summary>
        /// Loads all settings by ref in Load and writes them back in FormClosing.
        /// </summary>
        private XMLSettings settings;

        //settings
        private int autoOffset = 0;
        /// <summary>
        /// Horizontal distance in pixels between samples; getColors advances iX by this value.
        /// </summary>
        private int pixelStepX = 0;
        /// <summary>
        /// Vertical distance in pixels between samples; copied into iPixelStepYInterlaced at the
        /// start of each getColors pass.
        /// </summary>
        private int pixelStepY = 0;
        /// <summary>
        /// Manual offset from conOffset; becomes renderOffSetY while auto offset is off, and is
        /// saved either way.
        /// </summary>
        private int offset = 0;
        /// <summary>
        /// Weight of the previous colour in the smoothing of sendColorToDMX; 0 means each tick
        /// takes the new colour directly.
        /// </summary>
        private int colorUpdateSpeed = 0;
        /// <summary>
        /// Capture timer interval in milliseconds; also handed to the plugin as ThreadSleep.
        /// </summary>
        private int timerInterval;
        /// <summary>
        /// Blend between grey and full colour in sendColorToDMX, where 10 keeps the sampled colour
        /// and 0 gives its grey average.
        /// </summary>
        private int color = 0;
        /// <summary>
        /// Index into Screen.AllScreens; initDirectX also uses it as the Direct3D adapter number.
        /// </summary>
        private int monitor = 0;
        /// <summary>
        /// 1 selects DirectX front-buffer capture; any other value selects GDI GetPixel, matching
        /// the item order of conCaptureMode.
        /// </summary>
        private int captureMode = 0;
        /// <summary>
        /// Whether desktop composition should stay on in DirectX mode; setAeroMode reads it.
        /// </summary>
        private bool aeroEnable;

        //openDMX
        private IDMXOutput dmx;

        //Plugins
        private List<IDMXOutput> dmxOutputs = new List<IDMXOutput>();

        //DMXBoxes
        private dmxBoxes DMXBoxes = null;

        //mirror screen
        private Screen usedScreen;

        //color o calculate
        private int tempRed;
        /// <summary>
        /// Row sums used by scanEmptyLines; cleared after every scanned row.
        /// </summary>
        private int tempBlue;
        /// <summary>
        /// Green row sum for scanEmptyLines, cleared with the other two.
        /// </summary>
        private int tempGreen;

        //adjust color
        private int Average;

        //draw arrays
        private int iLeft;
        /// <summary>
        /// Preview rectangle edges computed in paintScreen.
        /// </summary>
        private int iRight;
        /// <summary>
        /// Top edge of the preview rectangle in paintScreen.
        /// </summary>
        private int iTop;
        /// <summary>
        /// Bottom edge of the preview rectangle in paintScreen.
        /// </summary>
        private int iBottom;
        /// <summary>
        /// Current sample column in desktop coordinates, shared by scanEmptyLines and getColors.
        /// </summary>
        private int iX;
        /// <summary>
        /// Current sample row in desktop coordinates, shared by scanEmptyLines and getColors.
        /// </summary>
        private int iY;

        //calculate colors
        private uint pixel = 0;
        /// <summary>
        /// Graphics on the preview picture box, created and disposed within each painting method.
        /// </summary>
        private Graphics g;
        /// <summary>
        /// One brush reused for every fill; its colour is changed before each rectangle.
        /// </summary>
        private SolidBrush sb;

        //interlaced scan
        int iOffsetInterlaced = 0;
        /// <summary>
        /// Vertical step getColors uses, reset to pixelStepY at the start of every pass.
        /// </summary>
        int iPixelStepYInterlaced = 0;

        //Remember selected frame
        private int selectedItemIndex;
        /// <summary>
        /// Name of a frame to select on the next loadSelectBox; that method clears it, so it
        /// applies once.
        /// </summary>
        private string toSelectItem;

        //check screen changes
        private int previousOffset;

        //strobe
        private int strobeCount = 0;
        /// <summary>
        /// Brightness of the current sampled pixel (R+G+B, 0 to 765), overwritten for each sample
        /// rather than summed.
        /// </summary>
        private int totalColorCount = 0;
        /// <summary>
        /// Number of (sample, frame) hits in one getColors pass; renderStrobe divides strobeCount
        /// by it.
        /// </summary>
        private int pixelCount = 0;
        /// <summary>
        /// True while the change percentage stays at or above the threshold, so a flash fires only
        /// on the first tick that crosses it.
        /// </summary>
        private bool strobeReset;

        //first startup
        private bool firstStartUp = false;

        //refresh rate timings
        private DateTime refreshTimer;
        /// <summary>
        /// Ticks counted since refreshTimer; shown as the refresh rate once per second.
        /// </summary>
        private int refreshRateRender = 0;

        //DMX
        private int highestDMX = 0;
        /// <summary>
        /// Scratch lowest address used while building the DMX overview.
        /// </summary>
        private int lowestDMX = 0;

        //TestScreen
        private frmFullScreenTestMode frmTestScreen;

        //GDI Mode
        private bool usedGDIMode = false;

        //auto offset scan
        private int renderOffSetYTemp = 0;

        //DirectX
        public Bitmap dxBitmap;
        /// <summary>
        /// Last pixel read from dxBitmap in DirectX mode.
        /// </summary>
        public Color dxPixel;
        /// <summary>
        /// Direct3D device on adapter monitor; it exists only while DirectX mode is set up.
        /// </summary>
        public Device dxDevice;
        /// <summary>
        /// System-memory surface of SizeX by SizeY that receives the front buffer each tick.
        /// </summary>
        public Surface dxSurface;
        
        /// <summary>
        /// Only builds the controls; all runtime setup waits for the Load event.
        /// </summary>
        public frmMainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets everything up in a fixed order: plugins before choosing the saved one, settings
        /// before filling the controls, monitor and capture mode before mapping frames, and the
        /// timer and output last.
        /// </summary>
        private void frmMainWindow_Load(object sender, EventArgs e)
        {
            // No output is active until SetCurrentPlugin picks one from the loaded plugins.
            dmx = null;
            // Fills dmxOutputs and the dmxPlugin items so SetCurrentPlugin can match the saved
            // name.
            LoadOutputPlugins();

            usedGDIMode = false;
            // The settings object, Strobe and brush must exist before loadSettings fills the
            // fields and the strobe.
            settings = new XMLSettings();
            strobe = new Strobe();
            sb = new SolidBrush(imgScreen.BackColor);
            // Overwrites Frames, strobe and all setting fields by ref; the control values set
            // below come from these.
            settings.loadSettings(ref Frames, ref autoOffset, ref offset, ref pixelStepX, ref pixelStepY, ref colorUpdateSpeed, ref timerInterval, ref monitor, ref color, ref strobe, ref captureMode, ref aeroEnable, ref currentPlugin);
            // Chooses dmx from currentPlugin; selecting the item also fires
            // dmxPlugin_SelectedIndexChanged.
            SetCurrentPlugin();

            // autoOffset is 1 for on and 0 for off; checking the box fires
            // conAutoOffset_CheckedChanged, which sets the same state again.
            if (autoOffset > 0)
            {
                conAutoOffset.Checked = true;
                conOffset.Enabled = false;
            }
            else
            {
                conAutoOffset.Checked = false;
                conOffset.Enabled = true;
            }

            //load settings and write them to the controls on the form
            conColor.Value = color;
            // Each assignment fires the control's change handler, which copies the value back into
            // its field or into strobe; a stored value outside a control's Minimum or Maximum
            // makes NumericUpDown throw.
            conOffset.Value = offset;
            conPixelStepX.Value = pixelStepX;
            conPixelStepY.Value = pixelStepY;
            // conRefreshRate has a minimum of 2 in the designer, so the stored interval must be at
            // least 2 here.
            conRefreshRate.Value = timerInterval;
            conColorUpdate.Value = colorUpdateSpeed;
            conStrobeColorChange.Value = strobe.colorChanges;
            conStrobeDMXDimmer.Value = strobe.DMXDimmerAddress;
            conStrobeDMXDimmerValue.Value = strobe.DMXDimmerValue;
            conStrobeDMXMode.Value = strobe.DMXModeAddress;
            conStrobeDMXModeValue.Value = strobe.DMXModeValue;
            conStrobeDMXTrigger.Value = strobe.DMXTriggerAddress;
            conStrobeDMXTriggerValueFlash.Value = strobe.DMXTriggerValueFlash;
            conStrobeDMXTriggerValueOff.Value = strobe.DMXTriggerValueOff;
            conStrobeFramesChanges.Value = strobe.screenChanged;
            conStrobeUse.Checked = strobe.useStrobe;
            conStrobeUseFrames.Checked = strobe.useFramesToFlash;

            // Strobe indicator starts black; renderStrobe turns it white on a flash.
            imgStobe.BackColor = Color.Black;

            // Starts the first one-second window for the refresh-rate display.
            refreshTimer = DateTime.Now;
            refreshRateRender = 0;

            // Strobe counters start empty for the first tick.
            totalColorCount = 0;
            pixelCount = 0;

            // Lists each monitor by the text after "DISPLAY" in its device name, e.g.
            // "\\.\DISPLAY2" gives "2"; items follow Screen.AllScreens order.
            conMonitor.Items.Clear();
            foreach (Screen tempScreen in Screen.AllScreens)
            {
                conMonitor.Items.Add(tempScreen.DeviceName.Substring(tempScreen.DeviceName.IndexOf("DISPLAY") + 7));
            }

            // A saved monitor index that no longer exists falls back to the primary screen and
            // index 0.
            if (Screen.AllScreens.Length > monitor)
            {
                // Selecting the item fires conMonitor_SelectedIndexChanged, which also sets the
                // sizes, the offset maximum and the frame mapping.
                conMonitor.SelectedItem = Screen.AllScreens[monitor].DeviceName.Substring(Screen.AllScreens[monitor].DeviceName.IndexOf("DISPLAY") + 7);
                // Kept here as well so usedScreen matches the saved index even if the selection
                // fires no change.
                usedScreen = Screen.AllScreens[monitor];
            }
            else
            {
                // Fallback path: conMonitor is left without a selection.
                usedScreen = Screen.PrimaryScreen;
                monitor = 0;
            }

            // Item order defines captureMode values: index 0 is GDI, index 1 is DirectX.
            conCaptureMode.Items.Add("GDI Mode, (slow, doesn't work with Aero)");
            conCaptureMode.Items.Add("DirectX Frontbuffer, (a bit faster, use more CPU power)");

            // An out-of-range saved mode leaves no selection, and setCaptureMode then treats it as
            // GDI. Setting the index fires conCaptureMode_SelectedIndexChanged, which runs
            // setCaptureMode as well.
            if (captureMode <= (conCaptureMode.Items.Count - 1))
                conCaptureMode.SelectedIndex = captureMode;

            // Builds or tears down the DirectX objects for the current mode; initDirectX reuses an
            // existing device.
            setCaptureMode();

            iPixelStepYInterlaced = 0;

            // Sizes are read again in case the fallback path skipped the monitor handler.
            SizeX = usedScreen.Bounds.Width;
            SizeY = usedScreen.Bounds.Height;

            // Start with the manual offset; scanEmptyLines replaces it on each tick when auto
            // offset is on.
            renderOffSetY = offset;

            // Preview height must be set before frames are drawn into it.
            initScreen();
            // Maps every frame's percent corners to desktop pixels for sampling.
            initFrames();

            // -1 never equals a real offset, so the first auto-offset result always updates
            // conOffset and the frames.
            previousOffset = -1;

            // No earlier selection to restore yet.
            selectedItemIndex = -1;

            toSelectItem = "";

            // Sorts and lists the frames, zeroes their channels, clears the preview and refreshes
            // the plugin's channel count.
            loadSelectBox();

            // Makes the first tick minimise to the tray when a device is connected.
            firstStartUp = true;

            //attach the context menu to the system icon
            systemIcon.ContextMenuStrip = systemIconMenu;

            //start capture screen
            if (timerInterval <= 1) timerInterval = 2;

            // Applies the interval after it has been raised to at least 2.
            tmrCapture.Interval = timerInterval;

            // Closes and re-initialises the selected plugin and passes it the timer interval.
            reInitOutput();

            // Capture starts only after the output and the frame mapping are ready.
            tmrCapture.Enabled = true;

            // Kept above other windows.
            this.TopMost = true;

            // Builds the DMX overview last; until then DMXBoxes is null and every overview update
            // is skipped.
            setOtherDMXBoxes();

        }

        #region Plugin

        /// <summary>
        /// Scans the Modules folder next to the executable for ".dll" files. In each one, it
        /// instantiates the last class returned by GetTypes, skipping the compiler's helper type,
        /// as an IDMXOutput. The Modules folder must exist because Directory.GetFiles sits outside
        /// the try.
        /// </summary>
        private void LoadOutputPlugins()
        {
            // Suspends redrawing of the combo box while items are added.
            dmxPlugin.BeginUpdate();
            dmxPlugin.Items.Clear();


            // Plugins are looked up relative to the executable's folder, not the working
            // directory.
            var pluginPath = Application.StartupPath + "\\Modules";
            

            // iterate all assemblies in plugin folder
            foreach (var fileName in Directory.GetFiles(pluginPath))
            {
                FileInfo fi = new FileInfo(fileName);
                Type pluginType = null;

                System.Reflection.Assembly pluginAssembly = null;
                // The extension comparison is case-sensitive, so a file ending in ".DLL" is
                // skipped.
                if (!fi.Extension.Equals(".dll")) continue;
                try
                {
                    // load and iterate all types in assembly
                    pluginAssembly = System.Reflection.Assembly.LoadFile(fi.FullName);
                    if (pluginAssembly != null)
                    {
                        foreach (Type type in pluginAssembly.GetTypes())
                        {
                            // Each qualifying class overwrites pluginType, so the last one in
                            // GetTypes order is used.
                            if (type.IsClass && !type.Name.Contains("<PrivateImplementationDetails>"))
                            {
                                pluginType = type;
                            }
                        }
                        if (pluginType != null)
                        {
                            // If that class does not implement IDMXOutput or its constructor
                            // fails, the exception lands in the catch below and the file is
                            // skipped.
                            IDMXOutput p = (IDMXOutput)Activator.CreateInstance(pluginType);
                            dmxOutputs.Add(p);
                            // Item index i matches dmxOutputs[i] because both lists grow together
                            // here; other code relies on that to map a selection to a plugin.
                            dmxPlugin.Items.Add(p.Name + " " + p.Version);
                        }
                    }
                }
                catch (Exception)
                {
                    // if we cannot load the plugin we continue
                }
            }
            // Redraws the combo box once with all plugins added.
            dmxPlugin.EndUpdate();

        }

        /// <summary>
        /// Chooses dmx from currentPlugin. An empty name takes the first loaded plugin, and an
        /// unknown name falls back to the first item.
        /// </summary>
        private void SetCurrentPlugin()
        {
            // Example: no saved name and plugins "A 1.0" and "B 2.0" loaded gives currentPlugin "A
            // 1.0".
            if (currentPlugin == null || currentPlugin == "")
            {
                if (dmxOutputs.Count > 0)
                {
                    currentPlugin = dmxOutputs[0].Name + " " + dmxOutputs[0].Version;
                }
            }

            // With no modules loaded there is nothing to pick; the saved name is kept.
            if (currentPlugin != null && dmxOutputs.Count > 0)
            {
                // Matches the saved text against the items; when nothing matches, SelectedIndex
                // stays -1. A change of selection fires dmxPlugin_SelectedIndexChanged, which
                // calls reInitOutput.
                dmxPlugin.SelectedItem = currentPlugin;

                if (dmxPlugin.SelectedIndex < 0)
                {
                    // The saved plugin is no longer present, so the first one is used and its name
                    // is recorded for saving.
                    dmxPlugin.SelectedIndex = 0;
                    currentPlugin = dmxPlugin.SelectedItem.ToString();
                }
                // Uses the combo index to pick from the parallel dmxOutputs list.
                dmx = dmxOutputs[dmxPlugin.SelectedIndex];
            }
        }

        /// <summary>
        /// Closes the current output, takes the plugin under the combo selection and initialises
        /// it. Any exception, including index -1 when no plugin is loaded or selected, becomes a
        /// status message.
        /// </summary>
        private void reInitOutput()
        {
            try
            {
                
                if (dmx != null)
                {
                    // The previous output is closed before the new one opens, even when both are
                    // the same plugin.
                    dmx.Close();
                }

                dmx = dmxOutputs[dmxPlugin.SelectedIndex];
                dmx.Init();
                // The configure (wrench) button is usable only for plugins that report
                // IsConfigurable.
                if(dmx.IsConfigurable)
                {
                    outputConfig.Enabled = true;
                }
                else
                {
                    outputConfig.Enabled = false;
                }
                // A separate try, so a ThreadSleep setter that throws does not replace the status
                // with "No output plugins loaded".
                try
                {
                    dmx.ThreadSleep = timerInterval;
                }
                catch { }
            }
            catch
            {
                conStatus.Text = "No output plugins loaded";
            }
        }
        
        #endregion

        #region Init
        /// <summary>
        /// Scales the preview height to the monitor's aspect ratio with integer division, e.g. a
        /// 1920x1080 monitor and a width of 200 give 1920/200=9 and 1080/9=120.
        /// </summary>
        private void initScreen()
        {

            imgScreen.Height = SizeY / (SizeX / imgScreen.Width);
        }

        /// <summary>
        /// Converts each frame's percent corners into desktop pixels. X spans the full monitor
        /// width; Y spans the height left after removing renderOffSetY at top and bottom. Example:
        /// SizeY 1080, offset 140 and Y 50 give 50*(1080-280)/100+140 = 540 rows below the monitor
        /// top. Must run again whenever the monitor, the offset or a frame's corners change.
        /// </summary>
        private void initFrames()
        {
            foreach(Frame frame in Frames)
            {

                frame.renderUpperLeft = new Point(frame.UpperLeft.X * SizeX / 100 + usedScreen.Bounds.Left, frame.UpperLeft.Y * (SizeY - (renderOffSetY * 2)) / 100 + usedScreen.Bounds.Top + renderOffSetY);
                frame.renderBottomRight = new Point(frame.BottomRight.X * SizeX / 100 + usedScreen.Bounds.Left, frame.BottomRight.Y * (SizeY - (renderOffSetY * 2)) / 100 + renderOffSetY + usedScreen.Bounds.Top);

            }
        }

        /// <summary>
        /// Rebuilds the frame selector after any frame or strobe-address change. It also zeroes
        /// each frame's colour channels, blacks out the preview, sends the highest used channel to
        /// the plugin and rebuilds the DMX overview.
        /// </summary>
        private void loadSelectBox()
        {
            //first we sort the frames to make better look
            Frames.Sort(delegate(Frame f1, Frame f2) { return f1.DMXAddressRed.CompareTo(f2.DMXAddressRed); });

            // The old index is read before Clear drops the selection.
            if(frameSelect.SelectedItem!= null)
                selectedItemIndex = frameSelect.SelectedIndex;

            frameSelect.Items.Clear();
            // Frames are listed only when an output exists, so without a plugin the selector stays
            // empty and Edit and Delete are disabled. Zeroing each channel keeps values from
            // lingering after an address change.
            if (dmx != null)
            {
                foreach (Frame frame in Frames)
                {
                    dmx.DMXOutput(frame.DMXAddressRed, 0);
                    dmx.DMXOutput(frame.DMXAddressGreen, 0);
                    dmx.DMXOutput(frame.DMXAddressBlue, 0);
                    frameSelect.Items.Add(frame.Name);
                }
            }

            // Priority: a just-created frame by name, then the old index, then the first frame.
            if (toSelectItem != "" && frameSelect.Items.Count > 0)
            {
                frameSelect.SelectedItem = toSelectItem;
            }
            else if (selectedItemIndex != -1 && frameSelect.Items.Count > 0)
            {
                // The list shrank, e.g. deleting the last of five frames leaves index 4 and
                // selects index 3.
                if (selectedItemIndex >= frameSelect.Items.Count)
                    frameSelect.SelectedIndex = selectedItemIndex - 1;
                else
                    frameSelect.SelectedIndex = selectedItemIndex;
            }
            else if (Frames.Count > 0)
            {
                // Nothing to restore, so the first frame in sorted order is selected.
                frameSelect.SelectedItem = Frames[0].Name;
            }


            // Edit and Delete need a selected name, so they are enabled only when the list has
            // items.
            if ( frameSelect.Items.Count > 0)
            {
                btnEditFrame.Enabled = true;
                btnRemove.Enabled = true;
            }
            else
            {
                btnEditFrame.Enabled = false;
                btnRemove.Enabled = false;
            }

            // Covers a name or index that did not match any item.
            if (frameSelect.SelectedItem == null && frameSelect.Items.Count > 0)
            {
                frameSelect.SelectedIndex = 0;
            }

            //clear the screen on the form
            g = imgScreen.CreateGraphics();
            // The preview is blacked out here; paintScreen redraws the frames on the next visible
            // tick.
            sb.Color = Color.Black;
            g.FillRectangle(sb, 0, 0, imgScreen.Width, imgScreen.Height);
            g.Dispose();


            // Cleared so the name only applies to this rebuild.
            toSelectItem = "";

            // Updates highestDMX so the plugin knows how many channels are in use.
            getHighstDMXChannel();
            if (dmx != null)
            {
                dmx.MaxChannel(highestDMX);
            }
            // Rebuilds the overview's device list with the new addresses.
            setDMXDevicesOnDMXOverview();
            
        }

        /// <summary>
        /// Switches between DirectX and GDI capture with the timer stopped, so no tick runs against
        /// half-built DirectX objects.
        /// </summary>
        private void setCaptureMode()
        {
            tmrCapture.Enabled = false;

            if (captureMode == 1)
            {
                initDirectX();
                // The Aero checkbox is usable only in DirectX mode.
                conAero.Enabled = true;
            }
            else
            {
                // Records that GDI mode was used in this run; setAeroMode then asks for a restart
                // when Aero is switched back on.
                usedGDIMode = true;
                initGDI();
                conAero.Enabled = false;
            }

            tmrCapture.Enabled = true;
        }

        /// <summary>
        /// Turns desktop composition on only in DirectX mode with aeroEnable set; every other case
        /// turns it off. Errors from the native call are ignored. Setting conAero.Checked fires
        /// conAero_CheckedChanged, which calls this again with the same value, and the checkbox
        /// then raises no further event because nothing changes.
        /// </summary>
        private void setAeroMode()
        {
            try
            {
                if (captureMode == 1)
                {
                    if (aeroEnable)
                    {
                        // A message appears when Aero is switched on after GDI mode has been used
                        // in this session.
                        if (usedGDIMode)
                            MessageBox.Show("Aero would be leave on, the next time the program started.", "Please restart the program", MessageBoxButtons.OK, MessageBoxIcon.Information); 
                        
                        NativeMethods.DwmEnableComposition(true);
                        conAero.Checked = true;

                    }
                    else
                    {
                        NativeMethods.DwmEnableComposition(false);
                        conAero.Checked = false;
                    }
                }
                else
                {
                    // GDI capture turns composition off.
                    NativeMethods.DwmEnableComposition(false);
                    conAero.Checked = false;
                }
            }
            catch
            {
                
            }
            
        }

        #endregion

        #region screen capture

        /// <summary>
        /// Applies the Aero state, then creates the Direct3D device once and reuses it while it
        /// stays non-null. The surface and bitmap are made again at SizeX by SizeY. On any failure
        /// Aero is switched off; while dxBitmap is null, getColors and scanEmptyLines read pixels
        /// through GDI instead.
        /// </summary>
        private void initDirectX()
        {
            setAeroMode();

            try
            {
                if (dxDevice == null)
                {
                    PresentParameters presentParams = new PresentParameters();
        
                    // A windowed device with a discard swap chain, bound to this form as its
                    // window.
                    presentParams.Windowed = true;
                    presentParams.ForceNoMultiThreadedFlag = false;
                    presentParams.SwapEffect = SwapEffect.Discard;

                    // The monitor index doubles as the Direct3D adapter number.
                    dxDevice = new Device(monitor, DeviceType.Hardware, this, CreateFlags.SoftwareVertexProcessing, new PresentParameters[] { presentParams });
                }

                // Surface and bitmap are always created together, so both are disposed together
                // before resizing.
                if (dxSurface != null)
                {
                    dxSurface.Dispose();
                    dxBitmap.Dispose();
                }

                // GetFrontBufferData in Direct3D 9 needs an A8R8G8B8 surface in system memory of
                // the display's size.
                dxSurface = dxDevice.CreateOffscreenPlainSurface(SizeX, SizeY, Format.A8R8G8B8, Pool.SystemMemory);
               

                // Gives dxBitmap an initial value so prepareCaptureData can dispose it on the
                // first tick.
                dxBitmap = new Bitmap(SurfaceLoader.SaveToStream(ImageFileFormat.Bmp, dxSurface));
                
            }
            catch
            {
                // Composition is forced off after a failure.
                aeroEnable = false;
                setAeroMode();
            }

        }

        /// <summary>
        /// Switching to GDI turns Aero off, since captureMode is not 1, and releases every DirectX
        /// object. The references are set to null so later ticks skip the DirectX path.
        /// </summary>
        private void initGDI()
        {

            
            setAeroMode();

            if (dxSurface != null)
            {
                dxSurface.Dispose();
                dxBitmap.Dispose();
                dxSurface = null;
                dxBitmap = null;
            }

            if (dxDevice != null)
            {
                dxDevice.Dispose();
                dxDevice = null;
            }


        }

        #endregion

        #region Form events

        /// <summary>
        /// Minimising hides the window; the tray icon's Show item or a double-click brings it back.
        /// </summary>
        private void frmMainWindow_Resize(object sender, EventArgs e)
        {
            //hide the app if minimised
            if (WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Hides to the tray only when an output device reports a connection.
        /// </summary>
        private void minimizeWindow()
        {
            if (dmx != null && dmx.Connected)
            {
                this.Hide();
                // Setting Minimized also triggers the Resize handler, which hides the form again.
                WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Closes the output, saves every setting, stops capture and turns composition back on.
        /// </summary>
        private void frmMainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            //close DMX
            if (dmx != null)
            {
                // Closing the output first stops DMX sending before the settings are written.
                dmx.Close();
            }
           

            //save settings
            settings.saveSettings(Frames, autoOffset, offset, pixelStepX, pixelStepY, colorUpdateSpeed, timerInterval, monitor, color, strobe, captureMode, aeroEnable, currentPlugin);

            //disable timer
            tmrCapture.Enabled = false;

            //set topmost to false
            TopMost = false;

            //restore the aero
            try
            {
               // Composition is restored on exit; failures are ignored.
               NativeMethods.DwmEnableComposition(true);
            }
            catch { }
        }
        #endregion

        #region render
        /// <summary>
        /// Searches for the end of a black bar, walking rows from the monitor top towards the
        /// middle in steps of 5 pixels and sampling every 100th pixel across each row. The first
        /// row whose channel sums are non-zero, with no channel sum exactly 16, becomes the
        /// candidate offset. If no such row is found, renderOffSetY keeps its value.
        /// </summary>
        private void scanEmptyLines()
        {
            //scan from top to center
            iY = usedScreen.Bounds.Top;
            // Only the top half is searched; conOffset's maximum is also half the height.
            while (iY < usedScreen.Bounds.Height / 2 + usedScreen.Bounds.Top)
            {
                iX = usedScreen.Bounds.Left;
                while (iX < usedScreen.Bounds.Width + usedScreen.Bounds.Left)
                {
                    // DirectX reads use coordinates relative to the monitor; GDI reads use desktop
                    // coordinates.
                    if (captureMode == 1 && dxBitmap != null)
                    {
                        dxPixel = dxBitmap.GetPixel(iX - usedScreen.Bounds.Left, iY - usedScreen.Bounds.Top);
                        tempRed += dxPixel.R;
                        tempGreen += dxPixel.G;
                        tempBlue += dxPixel.B;
                    }
                    else
                    {
                        pixel = NativeMethods.GetPixel(hWnd, iX, iY);
                        // GetPixel returns a COLORREF laid out as 0x00BBGGRR, so red is the low
                        // byte.
                        tempRed += (int)(pixel & 0xff);
                        tempGreen += (int)((pixel & 0xff00) >> 8);
                        tempBlue += (int)((pixel & 0xff0000) >> 16);
                    }
                    iX += 100;
                }
                // Rows whose sums are all zero count as black bar and the scan moves on.
                if ((tempBlue + tempGreen + tempRed) > 0 && tempBlue != 16 && tempGreen != 16 && tempRed != 16)
                {
                    renderOffSetYTemp = iY - usedScreen.Bounds.Top;
                    // Small shifts are ignored to avoid jitter: with an offset of 140, a new row
                    // at 150 keeps 140 and a row at 160 switches to 160. A result of 0 is always
                    // accepted.
                    if ((renderOffSetYTemp - renderOffSetY) > 15 || (renderOffSetY - renderOffSetYTemp) > 15 || renderOffSetYTemp == 0)
                        renderOffSetY = renderOffSetYTemp;
                    if (renderOffSetY < 0) renderOffSetY = 0;
                    // Frames are remapped only when the offset really changed. Setting conOffset
                    // fires its handler, which only stores the value while auto offset is on.
                    if (previousOffset != renderOffSetY)
                    {
                        conOffset.Value = renderOffSetY;
                        initFrames();
                    }
                    previousOffset = renderOffSetY;
                    // Pushes iY past the loop limit, so the scan stops at the first non-empty row.
                    iY += usedScreen.Bounds.Height / 2;
                }
                // Sums start from zero for each row.
                tempRed = tempGreen = tempBlue = 0;
                iY += 5;
            }
        }

        /// <summary>
        /// Walks the monitor in columns every pixelStepX and rows every pixelStepY, skipping the
        /// offset bands. Every sample is added to each frame whose mapped rectangle contains it, so
        /// overlapping frames share samples. Each hit also checks whether the pixel is much
        /// brighter than that frame's current colour, for strobe detection.
        /// </summary>
        private void getColors()
        {
            pixelCount = 0;
            iOffsetInterlaced = 0;
            // Vertical step for this pass.
            iPixelStepYInterlaced = pixelStepY;
            //herhalen voor X
            iX = usedScreen.Bounds.Left;
            while (iX < usedScreen.Bounds.Width + usedScreen.Bounds.Left)
            {
                //herhalen voor Y
                iY = usedScreen.Bounds.Top + renderOffSetY + iOffsetInterlaced;
                // The lower bound stops before the bottom offset band.
                while (iY < usedScreen.Bounds.Height + usedScreen.Bounds.Top - renderOffSetY + iOffsetInterlaced)
                {
                    if (captureMode == 1 && dxBitmap != null)
                    {
                         // Bitmap coordinates are relative to the monitor, while iX and iY are
                         // desktop coordinates.
                         dxPixel = dxBitmap.GetPixel(iX - usedScreen.Bounds.Left, iY - usedScreen.Bounds.Top);
                    }
                    else
                    {
                        
                         pixel = NativeMethods.GetPixel(hWnd, iX, iY);
                    }

                    foreach (Frame frame in Frames)
                    {
                        
                        // Bounds are inclusive on all four sides, so a sample on a shared edge
                        // counts for both frames.
                        if (frame.renderUpperLeft.X <= iX && frame.renderBottomRight.X >= iX && frame.renderUpperLeft.Y <= iY && frame.renderBottomRight.Y >= iY)
                        {
                            if (captureMode == 1 && dxBitmap != null)
                            {
                                frame.renderRed += dxPixel.R;
                                frame.renderGreen += dxPixel.G;
                                frame.renderBlue += dxPixel.B;
                                // Brightness of this one pixel, 0 to 765.
                                totalColorCount = dxPixel.R;
                                totalColorCount += dxPixel.G;
                                totalColorCount += dxPixel.B;
                            }
                            else
                            {
                                frame.renderRed += (int)(pixel & 0xff);
                                frame.renderGreen += (int)((pixel & 0xff00) >> 8);
                                frame.renderBlue += (int)((pixel & 0xff0000) >> 16);
                                totalColorCount = (int)(pixel & 0xff);
                                totalColorCount += (int)((pixel & 0xff00) >> 8);
                                totalColorCount += (int)((pixel & 0xff0000) >> 16);
                            }

                            // Sample count used by sendColorToDMX to turn the sums into averages.
                            frame.renderCounter++;

                            // Percentage brightening against the frame's smoothed colour: a pixel
                            // of 700 against a frame sum of 300 gives (401/765)*100, about 52,
                            // above a 30 threshold, so it counts. A darker pixel gives a negative
                            // value and never counts.
                            if (((((totalColorCount - (frame.Red + frame.Green + frame.Blue)) + 1d) / 765d) * 100) > Convert.ToInt32(conStrobeColorChange.Value))
                                strobeCount++; 
                            // Every hit counts toward the denominator, whether it brightened or
                            // not.
                            pixelCount++;
                        }
                    }

                    iY += iPixelStepYInterlaced;
                }
                
                iX += pixelStepX;
            }
        }

        /// <summary>
        /// Fires a flash when the share of counted hits reaches the screen-change threshold and the
        /// previous tick was below it. Example: 60 of 100 hits with a threshold of 50 gives 60% and
        /// flashes. Ticks that stay above only send the trigger's off value, so the flash value is
        /// sent for one tick. It runs after sendColorToDMX, so its values replace that tick's frame
        /// colours on the same channels.
        /// </summary>
        private void renderStrobe()
        {
            //Render Strobe
            if (strobe.useStrobe && dmx != null)
            {
                if (((double)strobeCount / pixelCount) * 100d >= ((int)conStrobeFramesChanges.Value) && !strobeReset)
                {
                    // Blocks further flashes until the share drops below the threshold.
                    strobeReset = true;
                    imgStobe.BackColor = Color.White;

                    foreach (Frame tempFrame in Frames)
                    {
                        // A frame with a dimmer used as strobe gets its own trigger value;
                        // otherwise, when frames may flash, its colour channels get the strobe
                        // dimmer value.
                        if (tempFrame.DimmerAsStrobe && tempFrame.DMXAddressDimmer > 0)
                        {
                            dmx.DMXOutput(tempFrame.DMXAddressDimmer, tempFrame.DimmerTrigger);
                        }
                        else if (strobe.useFramesToFlash)
                        {
                            dmx.DMXOutput(tempFrame.DMXAddressRed, strobe.DMXDimmerValue);
                            dmx.DMXOutput(tempFrame.DMXAddressGreen, strobe.DMXDimmerValue);
                            dmx.DMXOutput(tempFrame.DMXAddressBlue, strobe.DMXDimmerValue);
                        }
                    }

                    // An address of 0 means the channel is not used, as the Strobe tab's hint
                    // says.
                    if (strobe.DMXDimmerAddress > 0)
                    {
                        dmx.DMXOutput(strobe.DMXDimmerAddress, strobe.DMXDimmerValue);
                    }
                    if (strobe.DMXModeAddress > 0)
                    {
                        dmx.DMXOutput(strobe.DMXModeAddress, strobe.DMXModeValue);
                    }
                    if (strobe.DMXTriggerAddress > 0)
                    {
                        dmx.DMXOutput(strobe.DMXTriggerAddress, strobe.DMXTriggerValueFlash);
                    }
                    
                    
                }
                else
                {
                    // Stays armed while the share is still high, and re-arms once it drops below.
                    if (((double)strobeCount / pixelCount) * 100d >= ((int)conStrobeFramesChanges.Value))
                    {
                        strobeReset = true;
                    }
                    else
                        strobeReset = false;

                    // Indicator back to black outside a flash tick.
                    imgStobe.BackColor = Color.Black;
      

                    // Sends the trigger's off value on every non-flash tick while strobe detection
                    // is on.
                    if (strobe.DMXTriggerAddress > 0)
                    {
                        dmx.DMXOutput(strobe.DMXTriggerAddress, strobe.DMXTriggerValueOff);
                    }
                    

                }
            }
            // Cleared every tick, even with strobe detection off, so counts never carry over.
            strobeCount = 0;
        }

        /// <summary>
        /// For each frame: averages the samples, blends with grey by color/10, clamps to 0..255,
        /// applies the balance, smooths against the previous colour and sends the result. A frame
        /// with no samples drops to black at once. Blend example with color 5 and sample
        /// (200,100,0): the average is 100, so red = 50+100 = 150, green = 50+50 = 100 and blue =
        /// 50+0 = 50.
        /// </summary>
        private void sendColorToDMX()
        {
            foreach (Frame tempFrame in Frames)
            {
                if (tempFrame.renderCounter > 0)
                {


                    // Sums become averages; renderCounter is above zero in this branch.
                    tempFrame.renderRed = tempFrame.renderRed / tempFrame.renderCounter;
                    tempFrame.renderGreen = tempFrame.renderGreen / tempFrame.renderCounter;
                    tempFrame.renderBlue = tempFrame.renderBlue / tempFrame.renderCounter;

                    // Grey level of the averaged colour, with integer division.
                    Average = ((tempFrame.renderRed + tempFrame.renderGreen + tempFrame.renderBlue) / 3);
                    tempFrame.renderRed = (((10 - color) * Average) / 10) + ((color * tempFrame.renderRed) / 10);
                    tempFrame.renderGreen = (((10 - color) * Average) / 10) + ((color * tempFrame.renderGreen) / 10);
                    tempFrame.renderBlue = (((10 - color) * Average) / 10) + ((color * tempFrame.renderBlue) / 10);

                    // Blending can leave 0..255 for color values above 10, so the results are
                    // clamped.
                    if (tempFrame.renderRed > 255)
                        tempFrame.renderRed = 255;
                    if (tempFrame.renderGreen > 255)
                        tempFrame.renderGreen = 255;
                    if (tempFrame.renderBlue > 255)
                        tempFrame.renderBlue = 255;

                    if (tempFrame.renderRed < 0)
                        tempFrame.renderRed = 0;
                    if (tempFrame.renderGreen < 0)
                        tempFrame.renderGreen = 0;
                    if (tempFrame.renderBlue < 0)
                        tempFrame.renderBlue = 0;

                    // Balance scales each channel by Balance/255, so a balance of 255 leaves the
                    // value unchanged and 128 roughly halves it. This runs before smoothing, so
                    // the smoothed colour settles at the balanced one and is not scaled again.
                    tempFrame.renderRed = (tempFrame.renderRed * tempFrame.RedBalance) / 255;
                    tempFrame.renderGreen = (tempFrame.renderGreen * tempFrame.GreenBalance) / 255;
                    tempFrame.renderBlue = (tempFrame.renderBlue * tempFrame.BlueBalance) / 255;

                    // Exponential smoothing with integer division: with colorUpdateSpeed 3, an old
                    // value of 100 and a new one of 200 give (300+200)/4 = 125.
                    tempFrame.Red = ((tempFrame.Red * colorUpdateSpeed) + tempFrame.renderRed) / (colorUpdateSpeed + 1);
                    tempFrame.Green = ((tempFrame.Green * colorUpdateSpeed) + tempFrame.renderGreen) / (colorUpdateSpeed + 1) ;
                    tempFrame.Blue = ((tempFrame.Blue * colorUpdateSpeed) + tempFrame.renderBlue) / (colorUpdateSpeed + 1) ;

                }
                else
                {

                    // No sample fell inside the frame, e.g. it lies entirely in the offset band.
                    tempFrame.Red = 0;
                    tempFrame.Blue = 0;
                    tempFrame.Green = 0;
                }

                // getColors adds onto these, so they must be zero before the next pass.
                tempFrame.renderCounter = 0;
                tempFrame.renderRed = tempFrame.renderGreen = tempFrame.renderBlue = 0; 

                //send color aan dmx output
                if (dmx != null)
                {
                    // Colour channels are written every tick; the dimmer channel is written only
                    // when its address is set, using the frame's fixed Dimmer value.
                    dmx.DMXOutput(tempFrame.DMXAddressRed, tempFrame.Red);
                    dmx.DMXOutput(tempFrame.DMXAddressGreen, tempFrame.Green);
                    dmx.DMXOutput(tempFrame.DMXAddressBlue, tempFrame.Blue);
                    if (tempFrame.DMXAddressDimmer > 0)
                    {
                        dmx.DMXOutput(tempFrame.DMXAddressDimmer, tempFrame.Dimmer);
                    }
                }
            }
        }

        /// <summary>
        /// The DirectX copy has to finish before lightLoop reads dxBitmap.
        /// </summary>
        private void tmrCapture_Tick(object sender, EventArgs e)
        {
            // Copies the current screen into dxBitmap when DirectX mode is active.
            prepareCaptureData();

            // Does the colour work and the visible updates for this tick.
            lightLoop();
        }

        /// <summary>
        /// Colours are computed and sent on every tick, even while minimised; the preview, the
        /// overview grid and the status labels update only while the window is not minimised.
        /// </summary>
        private void lightLoop()
        {



            // Each pass starts with no interlace shift.
            iOffsetInterlaced = 0;
            // Sampling and DMX output for this tick.
            refreshColors();

            //don't do anything if the window is minimized
            if (WindowState != FormWindowState.Minimized)
            {

                // Preview of the frames in their smoothed colours.
                paintScreen();

                // Copies the plugin's current channel values into the overview boxes.
                renderFramesOnDMXGrid();
                if (firstStartUp)
                {

                    // Runs once: the first visible tick minimises to the tray if the device is
                    // connected.
                    firstStartUp = false;
                    if (dmx != null && dmx.Connected)
                    {
                        minimizeWindow();
                    }

                }

                //when auto offset is enabled save the current offset to the configuration panel 
                if (conAutoOffset.Checked)
                    conOffset.Value = renderOffSetY;

                if (dmx != null)
                {
                    // Status text and DMX rate come from the plugin itself.
                    conStatus.Text = dmx.Message;
                    lblRefreshRate.Text = dmx.RefreshRate.ToString();
                }
                else
                {
                    // No output object, so no plugin was chosen.
                    conStatus.Text = "Couldn't load driver";
                }

            }
            
            // Counts ticks, minimised ones included.
            refreshRateRender++;

            // Once a second, the tick count becomes the displayed rate in Hz and the counter
            // restarts.
            if (refreshTimer.AddSeconds(1) < DateTime.Now)
            {
                // Ticks counted over the last second, shown as Hz.
                lblRefresh.Text = refreshRateRender.ToString();
                if (dmx != null)
                    systemIcon.Text = "Send the Light " + Application.ProductVersion + "\n Refresh rate: " + refreshRateRender.ToString() + "\n DMX Refresh rate: " + dmx.RefreshRate;
                else
                    systemIcon.Text = "Send the Light " + Application.ProductVersion + "\n Refresh rate: " + refreshRateRender.ToString();
                // A new counting window starts.
                refreshRateRender = 0;
                refreshTimer = DateTime.Now;
            }


        }

        /// <summary>
        /// Copies the front buffer of the adapter into dxSurface and wraps the locked surface
        /// memory as a 32-bit bitmap for GetPixel reads. It is skipped when there is no device.
        /// </summary>
        private void prepareCaptureData()
        {

            if (captureMode == 1 && dxDevice != null)
            {
                // Fills the system-memory surface with the current screen contents.
                dxDevice.GetFrontBufferData(0, dxSurface);

                Rectangle rec = new Rectangle(0, 0, SizeX, SizeY);
                // The previous bitmap is released before being replaced.
                dxBitmap.Dispose();
                Microsoft.DirectX.GraphicsStream gs = dxSurface.LockRectangle(rec, LockFlags.ReadOnly);
                // The stride is 4 bytes per pixel, e.g. a width of 1920 gives 7680 bytes per row.
                dxBitmap = new Bitmap(SizeX, SizeY, SizeX * 4, System.Drawing.Imaging.PixelFormat.Format32bppRgb, gs.InternalData);
                dxSurface.UnlockRectangle();
                gs.Close();
                gs.Dispose();

            }
        }

        /// <summary>
        /// Takes the desktop device context for GDI reads, then runs the offset scan, the sampling,
        /// the colour output and the strobe, in that order. The context is released at the end.
        /// </summary>
        public void refreshColors()
        {
            hWnd = NativeMethods.GetDC(0);
            //search for the top offset over the screen
            if (autoOffset == 1)
            {
                // The scan runs first, so this tick already samples with the new offset.
                scanEmptyLines();
            }
            getColors();
            sendColorToDMX();
            renderStrobe();
            NativeMethods.ReleaseDC(0, hWnd);
        }

        /// <summary>
        /// Draws each frame at its percent position scaled to the preview size, ignoring the
        /// offset. Later frames in the sorted list paint over earlier ones where they overlap.
        /// </summary>
        private void paintScreen()
        {
            g = imgScreen.CreateGraphics();
            foreach (Frame frame in Frames)
            {
                sb.Color = frame.getColor();
                // Percent to preview pixels, e.g. X 50 on a 200-wide preview gives 100.
                iLeft = frame.UpperLeft.X * imgScreen.Width / 100;
                iRight = frame.BottomRight.X * imgScreen.Width / 100;
                iTop = frame.UpperLeft.Y * imgScreen.Height / 100;
                iBottom = frame.BottomRight.Y * imgScreen.Height / 100;
                g.FillRectangle(sb, iLeft, iTop, iRight - iLeft, iBottom - iTop);
            }
            // The graphics object is released each paint, so it never outlives the call.
            g.Dispose();
            g = null;
        }

        #endregion

        #region Control events from form

        /// <summary>
        /// Runs the plugin's Init again without closing it first, and warns when it still reports
        /// no connection.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            if (dmx != null)
            {
                // Calls Init on the current output without calling Close first.
                dmx.Init();
                if (!dmx.Connected)
                {
                    MessageBox.Show("No devices found, please connect the device and try again.", "No devices found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Brings the window back from the tray.
        /// </summary>
        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Goes through FormClosing, so the settings are saved.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Same as the Show menu item.
        /// </summary>
        private void systemIcon_DoubleClick(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }
        
        /// <summary>
        /// A manual offset takes effect at once; the screen is not known yet while the form loads.
        /// </summary>
        private void conOffset_ValueChanged(object sender, EventArgs e)
        {
            // Always stored, so the value is saved even while auto offset overrides it.
            offset = (int)conOffset.Value;
            if (autoOffset == 0 && usedScreen != null)
            {
                renderOffSetY = offset;
                initFrames();
            }
        }

        /// <summary>
        /// Switching auto offset on disables manual entry; switching it off restores the manual
        /// offset as the render offset.
        /// </summary>
        private void conAutoOffset_CheckedChanged(object sender, EventArgs e)
        {
            if (conAutoOffset.Checked)
            {
                autoOffset = 1;
                conOffset.Enabled = false;
            }
            else
            {
                autoOffset = 0;
                conOffset.Enabled = true;
                renderOffSetY = offset;
            }
        }

        private void conPixelStepX_ValueChanged(object sender, EventArgs e)
        {
            // Read at the next getColors pass.
            pixelStepX = (int)conPixelStepX.Value;
        }

        private void conPixelStepY_ValueChanged(object sender, EventArgs e)
        {
            pixelStepY = (int)conPixelStepY.Value;
        }

        /// <summary>
        /// Values of 1 or less are stored but not applied to the timer or the plugin.
        /// </summary>
        private void conRefreshRate_ValueChanged(object sender, EventArgs e)
        {
            timerInterval = (int)conRefreshRate.Value;
            if (timerInterval > 1)
            {
                // The plugin's ThreadSleep follows the capture interval.
                tmrCapture.Interval = timerInterval;
                if(dmx != null)
                    dmx.ThreadSleep  = timerInterval;
            }
        }

        private void conColor_ValueChanged(object sender, EventArgs e)
        {
            // Read by sendColorToDMX on the next tick.
            color = (int)conColor.Value;
        }

        private void conColorUpdate_ValueChanged(object sender, EventArgs e)
        {
            // Smoothing weight, read on the next tick.
            colorUpdateSpeed = (int)conColorUpdate.Value;
        }
        
        /// <summary>
        /// Changing monitor updates the size and the offset limit (half the height); in DirectX mode
        /// the device is made again for the new monitor, with a surface of its size.
        /// </summary>
        private void conMonitor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items were added in Screen.AllScreens order, so the combo index is used directly.
            monitor = conMonitor.SelectedIndex;
            usedScreen = Screen.AllScreens[monitor];
            SizeX = usedScreen.Bounds.Width;
            SizeY = usedScreen.Bounds.Height;
            // Half the height, matching the area scanEmptyLines searches.
            conOffset.Maximum = usedScreen.Bounds.Height / 2;
            initScreen();
            initFrames();
            // A device exists only in DirectX mode; initDirectX builds it again on the new adapter
            // with a surface of the new size.
            if (dxDevice != null)
            {
                dxDevice.Dispose();
                dxDevice = null;
                initDirectX();
            }
        }

        /// <summary>
        /// Records the chosen plugin's name for saving and switches the output over.
        /// </summary>
        private void dmxPlugin_SelectedIndexChanged(object sender, EventArgs e)
        {
            currentPlugin = dmxPlugin.SelectedItem.ToString();
            reInitOutput();
        }

        /// <summary>
        /// The combo index equals the captureMode value.
        /// </summary>
        private void conCaptureMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            captureMode = conCaptureMode.SelectedIndex;
            setCaptureMode();
        }

        /// <summary>
        /// Stores the choice and applies it; setAeroMode may set Checked again, which causes no
        /// further change.
        /// </summary>
        private void conAero_CheckedChanged(object sender, EventArgs e)
        {
            aeroEnable = conAero.Checked;
            setAeroMode();

        }

        #endregion

        #region Frame events

        /// <summary>
        /// Largest DMX address used by any frame channel or strobe channel, or 0 when none is set;
        /// used for new-frame defaults and the plugin's MaxChannel.
        /// </summary>
        private void getHighstDMXChannel()
        {
            int highest = 0;
            foreach (Frame frame in Frames)
            {
                if (frame.DMXAddressBlue > highest) highest = frame.DMXAddressBlue;
                if (frame.DMXAddressGreen > highest) highest = frame.DMXAddressGreen;
                if (frame.DMXAddressRed > highest) highest = frame.DMXAddressRed;
                if (frame.DMXAddressDimmer > highest) highest = frame.DMXAddressDimmer;
            }
            if (strobe.DMXDimmerAddress > highest) highest = strobe.DMXDimmerAddress;
            if (strobe.DMXModeAddress > highest) highest = strobe.DMXModeAddress;
            if (strobe.DMXTriggerAddress > highest) highest = strobe.DMXTriggerAddress;

            highestDMX = highest;
        }

        /// <summary>
        /// Suggests addresses just above every channel already in use.
        /// </summary>
        private void btnNewFrame_Click(object sender, EventArgs e)
        {
            getHighstDMXChannel();
            newFrame(highestDMX);
        }

        /// <summary>
        /// Removes every frame with the selected name; after a removal the next frame shifts into
        /// index i, so i is checked again.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Frames.Count; i++)
            {
                if (Frames[i].Name == frameSelect.SelectedItem.ToString())
                {
                    // Overview boxes are indexed by address minus 1; they are cleared before the
                    // frame is removed.
                    if (DMXBoxes != null)
                    {
                        resetDMXBox(Frames[i].DMXAddressRed - 1);
                        resetDMXBox(Frames[i].DMXAddressGreen - 1);
                        resetDMXBox(Frames[i].DMXAddressBlue - 1);
                        if (Frames[i].DMXAddressDimmer > 0)
                        {
                            resetDMXBox(Frames[i].DMXAddressDimmer - 1);
                        }
                    }
                    Frames.Remove(Frames[i]);
                    i--;
                }
            }

            // Refreshes the selector, the plugin channel count and the overview.
            loadSelectBox();
        }

        /// <summary>
        /// Finds the frame with the selected name; with duplicates the last one wins, and with no
        /// match index 0 is edited. Edit is enabled only when the list has items, so a selection
        /// exists.
        /// </summary>
        private void btnEditFrame_Click(object sender, EventArgs e)
        {

            int i = 0;
            for (int j = 0; j < Frames.Count; j++)
            {
                if (Frames[j].Name == frameSelect.SelectedItem.ToString())
                {
                    i = j;
                }
            }

            editFrame(i);
        }

        /// <summary>
        /// Opens the frame dialog with red, green and blue at the next three addresses; green or
        /// blue past 512 wraps to 1, e.g. highest 510 gives 511, 512 and 1. An OK with an empty
        /// name adds nothing.
        /// </summary>
        public void newFrame(int highestDMX)
        {
            frmFrame frm = new frmFrame();

            frm.conDMXRed.Value = highestDMX + 1;
            if ((highestDMX + 2) <= 512)
                frm.conDMXGreen.Value = highestDMX + 2;
            else
                frm.conDMXGreen.Value = 1;
            if ((highestDMX + 3) <= 512)
                frm.conDMXBlue.Value = highestDMX + 3;
            else
                frm.conDMXBlue.Value = 1;
            frm.conDimmerAddress.Value = 0;
            frm.TopMost = true;
            frm.TopLevel = true;

            // Modal; the frame is built only after the dialog closes.
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
            {
                Frame tempFrame = new Frame();
                // A frame without a name is dropped.
                if (frm.conName.Text != "")
                {
                    tempFrame.Name = frm.conName.Text;
                    tempFrame.DMXAddressRed = (int)frm.conDMXRed.Value;
                    tempFrame.DMXAddressGreen = (int)frm.conDMXGreen.Value;
                    tempFrame.DMXAddressBlue = (int)frm.conDMXBlue.Value;
                    tempFrame.DMXAddressDimmer = (int)frm.conDimmerAddress.Value;
                    tempFrame.Dimmer = (int)frm.conDimmerValue.Value;
                    tempFrame.DimmerAsStrobe = frm.conDimmerAsStrobe.Checked;
                    tempFrame.DimmerTrigger = (int)frm.conDimmerTriggerValue.Value;
                    tempFrame.UpperLeft = new Point((int)frm.conLeftX.Value, (int)frm.conLeftY.Value);
                    tempFrame.BottomRight = new Point((int)frm.conBottomX.Value, (int)frm.conBottomY.Value);
                    tempFrame.RedBalance = (int)frm.conRedBalance.Value;
                    tempFrame.GreenBalance = (int)frm.conGreenBalance.Value;
                    tempFrame.BlueBalance = (int)frm.conBlueBalance.Value;

                    Frames.Add(tempFrame);
                    // The new frame gets desktop coordinates before the next tick samples it.
                    initFrames();
                    // Selects the new frame in the rebuild below.
                    toSelectItem = tempFrame.Name;
                }
                else
                {
                    tempFrame = null;
                }

                frm.Close();
            }

            frm = null;

            
            // Runs even on cancel, so the selector and overview are refreshed.
            loadSelectBox();
        }

        /// <summary>
        /// Marks one overview box as unused: value 0, type 'N', reference -1 and no name. The
        /// argument is the zero-based box index, that is the DMX address minus 1.
        /// </summary>
        private void resetDMXBox(int dmxAddress)
        {
            if (DMXBoxes != null)
            {
                DMXBoxes.boxes[dmxAddress].DMXValue = 0;
                DMXBoxes.boxes[dmxAddress].Type = 'N';
                DMXBoxes.boxes[dmxAddress].TypeReference = -1;
                DMXBoxes.boxes[dmxAddress].PersonalName = "";

            }
        }

        /// <summary>
        /// Fills the dialog from the frame and, after it closes, clears the frame's old addresses
        /// in the overview whatever the result. An OK with a name writes every field back and
        /// remaps the frames. When iFrame is out of range, no dialog is shown, DialogResult stays
        /// None and nothing changes.
        /// </summary>
        public void editFrame(int iFrame)
        {
            frmFrame frm = new frmFrame();

            if (Frames.Count > iFrame)
            {
                frm.conName.Text = Frames[iFrame].Name;
                frm.conDMXRed.Value = Frames[iFrame].DMXAddressRed;
                frm.conDMXGreen.Value = Frames[iFrame].DMXAddressGreen;
                frm.conDMXBlue.Value = Frames[iFrame].DMXAddressBlue;
                frm.conDimmerAddress.Value = Frames[iFrame].DMXAddressDimmer;
                frm.conDimmerValue.Value = Frames[iFrame].Dimmer;
                frm.conDimmerTriggerValue.Value = Frames[iFrame].DimmerTrigger;
                frm.conDimmerAsStrobe.Checked = Frames[iFrame].DimmerAsStrobe;
                frm.conLeftX.Value = Frames[iFrame].UpperLeft.X;
                frm.conLeftY.Value = Frames[iFrame].UpperLeft.Y;
                frm.conBottomX.Value = Frames[iFrame].BottomRight.X;
                frm.conBottomY.Value = Frames[iFrame].BottomRight.Y;
                frm.conRedBalance.Value = Frames[iFrame].RedBalance;
                frm.conGreenBalance.Value = Frames[iFrame].GreenBalance;
                frm.conBlueBalance.Value = Frames[iFrame].BlueBalance;
                frm.TopMost = true;
                frm.TopLevel = true;

                frm.ShowDialog();

                // The old boxes are cleared because the addresses may change; loadSelectBox
                // rebuilds the overview afterwards.
                if (DMXBoxes != null)
                {
                    resetDMXBox(Frames[iFrame].DMXAddressRed - 1);
                    resetDMXBox(Frames[iFrame].DMXAddressGreen - 1);
                    resetDMXBox(Frames[iFrame].DMXAddressBlue - 1);
                    if (Frames[iFrame].DMXAddressDimmer > 0)
                    {
                        resetDMXBox(Frames[iFrame].DMXAddressDimmer - 1);
                    }
                }

            }

            // Fields are written back only on OK with a non-empty name.
            if (frm.DialogResult == DialogResult.OK && frm.conName.Text != "")
            {
                Frames[iFrame].Name = frm.conName.Text;
                Frames[iFrame].DMXAddressRed = (int)frm.conDMXRed.Value;
                Frames[iFrame].DMXAddressGreen = (int)frm.conDMXGreen.Value;
                Frames[iFrame].DMXAddressBlue = (int)frm.conDMXBlue.Value;
                Frames[iFrame].DMXAddressDimmer = (int)frm.conDimmerAddress.Value;
                Frames[iFrame].DimmerAsStrobe = frm.conDimmerAsStrobe.Checked;
                Frames[iFrame].DimmerTrigger = (int)frm.conDimmerTriggerValue.Value;
                Frames[iFrame].Dimmer = (int)frm.conDimmerValue.Value;
                Frames[iFrame].UpperLeft = new Point((int)frm.conLeftX.Value, (int)frm.conLeftY.Value);
                Frames[iFrame].BottomRight = new Point((int)frm.conBottomX.Value, (int)frm.conBottomY.Value);
                Frames[iFrame].RedBalance = (int)frm.conRedBalance.Value;
                Frames[iFrame].GreenBalance = (int)frm.conGreenBalance.Value;
                Frames[iFrame].BlueBalance = (int)frm.conBlueBalance.Value;
                initFrames();
            }

            frm.Close();
            
            frm = null;

            // Refreshes the selector, the channel count and the overview after the edit.
            loadSelectBox();
        }

        #endregion

        #region StrobeEvents

        private void conStrobeUse_CheckedChanged(object sender, EventArgs e)
        {
            // Read by renderStrobe every tick.
            strobe.useStrobe = conStrobeUse.Checked;
        }

        private void conStrobeUseFrames_CheckedChanged(object sender, EventArgs e)
        {
            // Chooses whether frames flash their colour channels.
            strobe.useFramesToFlash = conStrobeUseFrames.Checked;
        }

        private void conStrobeColorChange_ValueChanged(object sender, EventArgs e)
        {
            // getColors reads the same value from the control directly; this keeps strobe in step
            // for saving.
            strobe.colorChanges = (int)conStrobeColorChange.Value;
        }

        private void conStrobeFramesChanges_ValueChanged(object sender, EventArgs e)
        {
            // renderStrobe reads the control directly; this keeps the saved value in step.
            strobe.screenChanged = (int)conStrobeFramesChanges.Value;
        }

        private void conStrobeDMXDimmer_ValueChanged(object sender, EventArgs e)
        {
            // Frees the old dimmer address in the overview before the new one is taken.
            if (strobe.DMXDimmerAddress > 0 && DMXBoxes != null)
                resetDMXBox(strobe.DMXDimmerAddress - 1);
            strobe.DMXDimmerAddress = (int)conStrobeDMXDimmer.Value;
            // Refreshes the plugin channel count and the overview.
            loadSelectBox();
        }

        private void conStrobeDMXDimmerValue_Scroll(object sender, EventArgs e)
        {
            // Scroll fires only on user changes, so the value written at load raises no event;
            // strobe already holds it.
            strobe.DMXDimmerValue = conStrobeDMXDimmerValue.Value;
        }

        private void conStrobeDMXTrigger_ValueChanged(object sender, EventArgs e)
        {
            // Frees the old trigger box before moving to the new address.
            if (strobe.DMXTriggerAddress > 0 && DMXBoxes != null)
                resetDMXBox(strobe.DMXTriggerAddress - 1);
            strobe.DMXTriggerAddress = (int)conStrobeDMXTrigger.Value;
            // Rebuilds the overview with the new trigger address.
            loadSelectBox();
        }

        private void conStrobeDMXTriggerValueOff_ValueChanged(object sender, EventArgs e)
        {
            // Value sent to the trigger on every non-flash tick.
            strobe.DMXTriggerValueOff = (int)conStrobeDMXTriggerValueOff.Value;
        }

        private void conStrobeDMXTriggerValueFlash_ValueChanged(object sender, EventArgs e)
        {
            // Value sent to the trigger on a flash tick.
            strobe.DMXTriggerValueFlash = (int)conStrobeDMXTriggerValueFlash.Value;
        }

        private void conStrobeDMXMode_ValueChanged(object sender, EventArgs e)
        {
            // Frees the old mode box before moving to the new address.
            if (strobe.DMXModeAddress > 0 && DMXBoxes != null)
                resetDMXBox(strobe.DMXModeAddress - 1);
            strobe.DMXModeAddress = (int)conStrobeDMXMode.Value;
            // Rebuilds the overview with the new mode address.
            loadSelectBox();
        }

        private void conStrobeDMXModeValue_ValueChanged(object sender, EventArgs e)
        {
            // Value sent to the mode address on a flash.
            strobe.DMXModeValue = (int)conStrobeDMXModeValue.Value;
        }

        #endregion



        #region DMX Box

        /// <summary>
        /// Creates the overview panel, docks it into the DMX Overview tab and fills it from the
        /// frames and the strobe.
        /// </summary>
        public void setOtherDMXBoxes()
        {
            
            DMXBoxes = new dmxBoxes(this);
            tabDMXValues.Controls.Add(DMXBoxes.pnlDMX);
            DMXBoxes.pnlDMX.Dock = DockStyle.Fill;

            setDMXDevicesOnDMXOverview();
        }

        /// <summary>
        /// Rebuilds the overview's device list: one 'F' device per frame spanning its lowest to
        /// highest address, then one 'S' device for the strobe. It labels each channel box and
        /// redraws the panel.
        /// </summary>
        public void setDMXDevicesOnDMXOverview()
        {
            if (DMXBoxes != null)
            {
                int tempCount = 0;
                DMXBoxes.resetDevices();
                foreach (Frame frame in Frames)
                {
                    // The bounds restart for every frame; a value of 0 means not set yet.
                    highestDMX = lowestDMX = 0;
                    

                    // A dimmer of 0 is replaced by the first set address, since 0 also means not
                    // set. Example: dimmer 0 and red, green and blue at 10, 11 and 12 give lowest
                    // 10, highest 12 and a span of 3; a dimmer at 13 gives a span of 4.
                    if (lowestDMX == 0 || frame.DMXAddressDimmer < lowestDMX)
                        lowestDMX = frame.DMXAddressDimmer;
                    if (lowestDMX == 0 || frame.DMXAddressRed < lowestDMX)
                        lowestDMX = frame.DMXAddressRed;
                    if (lowestDMX == 0 || frame.DMXAddressGreen < lowestDMX)
                        lowestDMX = frame.DMXAddressGreen;
                    if (lowestDMX == 0 || frame.DMXAddressBlue < lowestDMX)
                        lowestDMX = frame.DMXAddressBlue;


                    if (highestDMX == 0 || frame.DMXAddressDimmer > highestDMX)
                        highestDMX = frame.DMXAddressDimmer;
                    if (highestDMX == 0 || frame.DMXAddressRed > highestDMX)
                        highestDMX = frame.DMXAddressRed;
                    if (highestDMX == 0 || frame.DMXAddressGreen > highestDMX)
                        highestDMX = frame.DMXAddressGreen;
                    if (highestDMX == 0 || frame.DMXAddressBlue > highestDMX)
                        highestDMX = frame.DMXAddressBlue;

                    // tempCount is the frame's position in the sorted list.
                    DMXBoxes.dmxDevices.Add(new dmxDevice(frame.Name, lowestDMX, (highestDMX - lowestDMX) + 1, tempCount, 'F'));

                    // Boxes are indexed by address minus 1.
                    DMXBoxes.boxes[frame.DMXAddressRed - 1].PersonalName = "Red";
                    DMXBoxes.boxes[frame.DMXAddressGreen - 1].PersonalName = "Green";
                    DMXBoxes.boxes[frame.DMXAddressBlue - 1].PersonalName = "Blue";
                    if (frame.DMXAddressDimmer > 0)
                        DMXBoxes.boxes[frame.DMXAddressDimmer - 1].PersonalName = "Dimmer";

                    tempCount++;
                
                }

                highestDMX = lowestDMX = 0;

                // For the strobe, highestDMX is used as a count of channels, not as an address.
                // The strobe entry starts at the lowest of its set addresses.
                if (strobe.DMXDimmerAddress > 0)
                {
                    // Example: dimmer 20, trigger 5 and mode 0 give a start of 5 and 2 channels.
                    lowestDMX = strobe.DMXDimmerAddress;
                    highestDMX += 1;
                }
                if (strobe.DMXTriggerAddress > 0)
                {
                    highestDMX += 1;
                    if (lowestDMX == 0 || strobe.DMXTriggerAddress < lowestDMX)
                        lowestDMX = strobe.DMXTriggerAddress;
                }
                if (strobe.DMXModeAddress > 0)
                {
                    highestDMX += 1;
                    if (lowestDMX == 0 || strobe.DMXModeAddress < lowestDMX)
                        lowestDMX = strobe.DMXModeAddress;
                }

                // The strobe appears only when at least one of its addresses is set.
                if (lowestDMX > 0)
                {
                    DMXBoxes.dmxDevices.Add(new dmxDevice("Strobe", lowestDMX, highestDMX, tempCount, 'S'));
                }

                // Draws the rebuilt device list.
                DMXBoxes.renderDevices();
            }
        }

        /// <summary>
        /// Copies each frame channel's current output value, read back from the plugin, into its
        /// box with a bar in that channel's colour. The strobe dimmer and mode boxes show their
        /// configured values rather than read-back ones. Called on every visible tick.
        /// </summary>
        public void renderFramesOnDMXGrid()
        {
            if (DMXBoxes != null && dmx != null)
            {
                foreach (Frame frame in Frames)
                {
                    DMXBoxes.boxes[frame.DMXAddressRed - 1].DMXValue = dmx.DMXOutputValue(frame.DMXAddressRed);
                    DMXBoxes.boxes[frame.DMXAddressRed - 1].DMXColorBar = Color.FromArgb(dmx.DMXOutputValue(frame.DMXAddressRed), 0, 0);
                    DMXBoxes.boxes[frame.DMXAddressGreen - 1].DMXValue = dmx.DMXOutputValue(frame.DMXAddressGreen);
                    DMXBoxes.boxes[frame.DMXAddressGreen - 1].DMXColorBar = Color.FromArgb(0, dmx.DMXOutputValue(frame.DMXAddressGreen), 0);
                    DMXBoxes.boxes[frame.DMXAddressBlue - 1].DMXValue = dmx.DMXOutputValue(frame.DMXAddressBlue);
                    DMXBoxes.boxes[frame.DMXAddressBlue - 1].DMXColorBar = Color.FromArgb(0, 0, dmx.DMXOutputValue(frame.DMXAddressBlue));
                    if (frame.DMXAddressDimmer > 0)
                    {
                        DMXBoxes.boxes[frame.DMXAddressDimmer - 1].DMXValue = dmx.DMXOutputValue(frame.DMXAddressDimmer);
                        // Dimmer channels get a white bar.
                        DMXBoxes.boxes[frame.DMXAddressDimmer - 1].DMXColorBar = Color.FromArgb(255, 255, 255);
                    }
                }
                if (strobe.DMXDimmerAddress > 0)
                {
                    // Shows the configured strobe dimmer value.
                    DMXBoxes.boxes[strobe.DMXDimmerAddress - 1].DMXValue = strobe.DMXDimmerValue;
                    DMXBoxes.boxes[strobe.DMXDimmerAddress - 1].PersonalName = "Dimmer";
                    DMXBoxes.boxes[strobe.DMXDimmerAddress - 1].DMXColorBar = Color.FromArgb(255, 255, 255);
                }
                if (strobe.DMXTriggerAddress > 0)
                {
                    // The trigger value is read back, so it shows flash or off as last sent.
                    DMXBoxes.boxes[strobe.DMXTriggerAddress - 1].DMXValue = dmx.DMXOutputValue(strobe.DMXTriggerAddress);
                    DMXBoxes.boxes[strobe.DMXTriggerAddress - 1].PersonalName = "Trigger";
                    DMXBoxes.boxes[strobe.DMXTriggerAddress - 1].DMXColorBar = Color.FromArgb(255, 255, 255);
                }
                if (strobe.DMXModeAddress > 0)
                {
                    // Shows the configured mode value.
                    DMXBoxes.boxes[strobe.DMXModeAddress - 1].DMXValue = strobe.DMXModeValue;
                    DMXBoxes.boxes[strobe.DMXModeAddress - 1].PersonalName = "Mode";
                    DMXBoxes.boxes[strobe.DMXModeAddress - 1].DMXColorBar = Color.FromArgb(255, 255, 255);
                }
            }
        }
        
        #endregion

        #region testscreen

        /// <summary>
        /// Opens the full-screen frame test window at the left edge of the captured monitor, using
        /// the live Frames list.
        /// </summary>
        private void btnTestColor_Click(object sender, EventArgs e)
        {
            frmTestScreen = new frmFullScreenTestMode(Frames);
            frmTestScreen.Left = usedScreen.Bounds.Left;
            frmTestScreen.Show();
            // The test window's boxes are built after it is shown.
            frmTestScreen.setPictureBoxes();
        }

        /// <summary>
        /// Same test window, from the Frames tab.
        /// </summary>
        private void btnTestColor2_Click(object sender, EventArgs e)
        {
            frmTestScreen = new frmFullScreenTestMode(Frames);
            frmTestScreen.Left = usedScreen.Bounds.Left;
            frmTestScreen.Show();
            frmTestScreen.setPictureBoxes();
        }

        #endregion

        #region outputplugin
        private void outputPlugin_Click(object sender, EventArgs e)
        {
            // The button is enabled only for plugins reporting IsConfigurable, as set in
            // reInitOutput.
            dmx.Configure();
        }

#endregion

    }
}
