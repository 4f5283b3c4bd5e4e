/*
 * Runs a Windows Forms scope that reads generator readings and controller settings from a CAN bus,
 * plots them against per-node limit lines and saves screenshots for a fixed list of tests. A
 * BackgroundWorker opens the CAN channel, decodes each frame by the low 24 bits of its identifier,
 * and writes volt, current, frequency, TDA and target-volt samples into whichever of two buffers
 * g_buffer_in_use names. After each polling pass it reports progress. UpdateForm handles those
 * reports on the UI thread, uses Update_Plot to drain the idle buffer into the chart, and
 * refreshes the code and test-status labels. Update_Range sets the axes and limit lines either
 * from the limit tables or from the manual scale boxes, and b_Save_Click_1 captures the form with
 * and without current and marks the selected test finished.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Kvaser.CanLib;

namespace EngSim
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Parameter channel handle: Background_Task opens it, button1_Click closes and reopens it
        /// on START, and takes it off bus and closes it on STOP.
        /// </summary>
        int handle;
        int flags;
        /// <summary>
        /// Channel the worker reads frames from; it stays -1 until the worker opens it, and the
        /// read loop only runs while it is zero or more.
        /// </summary>
        int readHandle = -1;
        
        /// <summary>
        /// X-axis step per sample in seconds; 7500 samples times 0.004 gives the 30-second window
        /// that Update_Plot keeps.
        /// </summary>
        const double g_sample_rate = 0.004;
        /// <summary>
        /// Samples per buffer, and also the point count each chart series is trimmed to.
        /// </summary>
        const int g_buffer_size = 7500;
        /// <summary>
        /// Rows 0 to 4 hold volts, amps, Hz, TDA percent and target volts for each sample, in the
        /// same order as chart1.Series. The worker fills one buffer while Update_Plot drains the
        /// other.
        /// </summary>
        float[,] g_buffer_1 = new float[7, g_buffer_size];
        float[,] g_buffer_2 = new float[7, g_buffer_size];

        /// <summary>
        /// Set by the START/STOP button. While it is false the worker still reads frames but throws
        /// them away instead of decoding them.
        /// </summary>
        bool simulation_state;

        /// <summary>
        /// Buffer the worker is writing, 1 or 2; Update_Plot refuses to drain the buffer named
        /// here.
        /// </summary>
        int g_buffer_in_use = 1;

        /// <summary>
        /// Next free slot in each buffer. Update_Plot sets a buffer's index back to 0 once it has
        /// drained it, and the worker only swaps to a buffer whose index is 0. g_buffer_overflow
        /// counts the passes where that swap had to wait.
        /// </summary>
        int g_buffer_1_index, g_buffer_2_index, g_buffer_overflow;
        readonly object g_buffer_lock = new object();  //buffers and indices, worker and UI thread

        /// <summary>
        /// X value in seconds for the next plotted sample; it grows by g_sample_rate per sample and
        /// only InitializeChart resets it.
        /// </summary>
        double g_x_index;

        /// <summary>
        /// Filled from 0x5A5BBB frames and shown in the header labels when g_project is 0.
        /// </summary>
        int g_vcode_1, g_vcode_2, g_vcode_3;

        /// <summary>
        /// Filled from 0x5A5DBB frames and shown in the same header layout.
        /// </summary>
        int g_gcode_1, g_gcode_2, g_gcode_3, g_emissions_code;

        /// <summary>
        /// Controller settings decoded from the 0x5A5BCC to 0x5A5ECC frames; UpdateForm shows them
        /// only when g_project is 1.
        /// </summary>
        int g_kp, g_ki, g_kd;
        int g_vf, g_fv, g_cf1, g_cf2;
        int g_gain_reduc_apply, g_gain_reduc_percent, g_gain_reduc_loaded_ss;
        int g_load_apply_en, g_load_apply_di, g_load_apply_kff, g_load_apply_duration;
        int g_load_remove_en, g_load_remove_di, g_load_remove_kff, g_load_remove_duration;
        int g_min_avr_pwm, g_max_avr_pwm, g_max_avr_ramp_rate, g_avr_pwm_percent;

        /// <summary>
        /// Set from 0x5A5CBB frames, or for the build number also from 0x5A5BCC. g_param_group also
        /// feeds the engine-size lookup used in saved file names.
        /// </summary>
        int g_build, g_param_group;
        /// <summary>
        /// Model index from 0x5A5CCC, used for the MODEL label and as an index into the model name
        /// list when saving.
        /// </summary>
        int g_model_id;

        /// <summary>
        /// Raw fuel code from 0x5A5CBB: 0 is LP, 1 is NG, 2 is DSL. Code 2 makes Update_Range take
        /// the lower frequency limit from the second block of g_freq_limits.
        /// </summary>
        int g_fuel_type_int;

        /// <summary>
        /// Becomes 0 after any 0x5A5xBB parameter frame and 1 after any 0x5A5xCC parameter frame;
        /// it chooses the label layout in UpdateForm and the file-name scheme when saving.
        /// </summary>
        int g_project;

        /// <summary>
        /// Limits chosen by Update_Range; the non-_ss values place the limit lines and seed the
        /// manual scale boxes.
        /// </summary>
        double g_volt_min, g_volt_max, g_volt_min_ss, g_volt_max_ss;
        double g_freq_min, g_freq_max, g_freq_min_ss, g_freq_max_ss;

        /// <summary>
        /// Latest decoded sample. g_freq holds the three-frame average, while g_freq_z1 and
        /// g_freq_z2 keep the two previous raw readings.
        /// </summary>
        float g_volt, g_curr, g_freq, g_freq_z1, g_freq_z2;

        /// <summary>
        /// Runs Background_Task; its progress reports reach UpdateForm on the UI thread.
        /// </summary>
        readonly System.ComponentModel.BackgroundWorker background;

        /// <summary>
        /// Folder chosen with Browse; while it is empty, STOP leaves Save disabled.
        /// </summary>
        string g_folder_path = "";
        /// <summary>
        /// Name of the last image written; the Redo button uses it to find a file to delete.
        /// </summary>
        string current_filename = "";

        /// <summary>
        /// Fuel text shown in the header and used as the first part of saved file names.
        /// </summary>
        string g_fuel_type = "";

        /// <summary>
        /// One flag per entry of cb_current_test. A successful save sets it, Redo clears it, and
        /// UpdateForm colours test_labels from it.
        /// </summary>
        bool[] finished_tests = new bool[16];

        /// <summary>
        /// Status labels in the same order as cb_current_test's items, filled in Form1_Load.
        /// </summary>
        Label[] test_labels = new Label[16];

        /// <summary>
        /// File-name part for each test, in the same order as cb_current_test's items.
        /// </summary>
        readonly string[] test_names = { 
            "25_percent_1_pf", 
            "50_percent_1_pf", 
            "75_percent_1_pf", 
            "100_percent_1_pf", 
            "100_percent_1_pf_steady_state", 
            "25_percent_08_pf", 
            "50_percent_08_pf", 
            "75_percent_08_pf", 
            "100_percent_08_pf", 
            "100_percent_08_pf_steady_state", 
            "Startup", 
            "Unloaded_steady_state", 
            "Low_Speed_Exercise_startup", 
            "Low_Speed_Exercise_to_high_speed" ,
            "BMEP_STEP_LOAD_1pf",
            "BMEP_STEP_LOAD_08pf"
        };

        /// <summary>
        /// Same order as test_names, used for the second image, which includes the current trace.
        /// </summary>
        readonly string[] test_names_w_I = { 
            "25_percent_1_pf_w_I", 
            "50_percent_1_pf_w_I", 
            "75_percent_1_pf_w_I", 
            "100_percent_1_pf_w_I", 
            "100_percent_1_pf_steady_state_w_I", 
            "25_percent_08_pf_w_I", 
            "50_percent_08_pf_w_I", 
            "75_percent_08_pf_w_I", 
            "100_percent_08_pf_w_I", 
            "100_percent_08_pf_steady_state_w_I", 
            "Startup_w_I", 
            "Unloaded_steady_state_w_I", 
            "Low_Speed_Exercise_startup_w_I", 
            "Low_Speed_Exercise_to_high_speed_w_I"  ,
            "BMEP_STEP_LOAD_1pf_w_I",
            "BMEP_STEP_LOAD_08pf_w_I"
        };

        /// <summary>
        /// Lets the constructor apply the range only once.
        /// </summary>
        bool startup_flag = true;

        /// <summary>
        /// Voltage limit lines indexed [G level, node, min/max]. The node order matches
        /// cb_volt_node's items and the G level order matches cb_iso's items.
        /// </summary>
        readonly double[,,] g_volt_limits =
            
            {   

                {

                    {180, 324},     //node A
                    {156, 281},     //node G
                    {180, 324},     //node J
                    {360, 648},     //node K
                    {300, 540},     //node R
                    {165, 297},     //node M
                    {180, 324 },    //node D
                    {450, 810 }     //node L

                },

                {

                    {192, 300},     //node A
                    {166, 260},     //node G
                    {192, 300},     //node J
                    {384, 600},     //node K
                    {320, 500},     //node R
                    {176, 275},     //node M
                    {192, 300},     //node D
                    {480, 750}      //node L

                },

                {

                    {204, 288},     //node A
                    {176, 250},     //node G
                    {204, 288},     //node J
                    {408, 576},     //node K
                    {340, 480},     //node R
                    {187, 264},     //node M
                    {204, 288},      //node D
                    {510, 720}      //node L

                }

            };


        /// <summary>
        /// Steady-state voltage bands in the same [G level, node, min/max] layout; Update_Range
        /// copies them into the _ss fields.
        /// </summary>
        readonly double[,,] g_volt_limits_ss =
            
            {   

                {

                    {228, 252},     //node A
                    {197, 219},     //node G
                    {228, 252},     //node J
                    {456, 504},     //node K
                    {380, 420},     //node R
                    {209, 231},     //node M
                    {228, 252 },    //node D
                    {570, 630 }     //node L

                },

                {

                    {234, 246},     //node A
                    {202, 213},     //node G
                    {234, 246},     //node J
                    {468, 492},     //node K
                    {390, 410},     //node R
                    {214, 226},     //node M
                    {234, 246},     //node D
                    {585, 615}      //node L

                },

                {

                    {237, 243},     //node A
                    {206, 210},     //node G
                    {237, 243},     //node J
                    {475, 485},     //node K
                    {396, 404},     //node R
                    {217, 222},     //node M
                    {237, 243},      //node D
                    {594, 606}      //node L

                }

            };


        /// <summary>
        /// Frequency limits indexed [plot type, G level, node, min/max]. The first index is
        /// cb_plot_type's selection: 0 for standard/block load, 1 for BMEP/step load.
        /// </summary>
        readonly double[,,,] g_freq_limits =

            { 

                { 

                    { { 45, 71} ,  {45, 71}  ,   {45, 71}  , {45, 71}    , {37.5, 59}  , { 37.5, 59}    , {45, 71}    ,   {45, 71} },    //G1
                    { { 48, 67} ,  {48, 67}  ,   {48, 67}  , {48, 67}    , {40, 56.0}  , { 40, 56.0}    , {48, 67}    ,   {48, 67} },    //G2
                    { { 51, 66} ,  {51, 66}  ,   {51, 66}  , {51, 66}    , {42.5, 55}  , { 42.5, 55}    , {51, 66}    ,   {51, 66} }     //G3

                },

                { 

                    { { 51, 71} ,  {51, 71}  ,   {51, 71}  , {51, 71}    , { 42.5, 59}  , {37.5, 59}    , {51, 71}    ,   {51, 71} },    //G1
                    { { 54, 67} ,  {54, 67}  ,   {54, 67}  , {54, 67}    , { 45, 56 }  , {40, 56}       , { 54, 67}    ,   {54, 67} },    //G2
                    { { 56, 66} ,  {56, 66}  ,   {56, 66}  , {56, 66}    , { 46.5, 55}  , {42.5, 55}    , { 56, 66}    ,   {56, 66} }     //G3

                }

            };

        /// <summary>
        /// Steady-state frequency bands indexed [G level, node, min/max].
        /// </summary>
        readonly double[,,] g_freq_limits_ss =

            {

                    { { 58.5, 61.5} ,  {58.5, 61.5}  ,   {58.5, 61.5}  , {58.5, 61.5}    , { 48.75, 51.25}  , { 48.75, 51.25}    , {58.5, 61.5}    ,   {58.5, 61.5} },    //G1
                    { { 59.1, 60.9} ,  {59.1, 60.9}  ,   {59.1, 60.9}  , {59.1, 60.9}    , { 49.25, 50.75}  , { 49.25, 50.75}    , {59.1, 60.9}    ,   {59.1, 60.9} },    //G2
                    { { 59.7, 60.3} ,  {59.7, 60.3}  ,   {59.7, 60.3}  , {59.7, 60.3}    , { 49.75, 50.25}  , { 49.75, 50.25}    , {59.7, 60.3}    ,   {59.7, 60.3} }     //G3

            };

        /// <summary>
        /// Text of the selected G level, used in the captions of the limit lines.
        /// </summary>
        string g_g_level = "G1";

        /// <summary>
        /// Download locations for the version text and executable used by self_update.
        /// </summary>
        string githuburl = "https://updates.example/plotter/GENERATOR_APP.exe";
        string githuburl_version_txt = "https://updates.example/plotter/version.txt";
        /// <summary>
        /// Batch file written to the current directory to swap in a downloaded executable;
        /// update_cleanup deletes it.
        /// </summary>
        string update_genapp_bat_filename = "update_iso_plotter.bat";
        /// <summary>
        /// Local version number. A strictly larger number in the downloaded version text triggers
        /// the update offer.
        /// </summary>
        int version_num = 469;
        public Form1(string[] args)
        {
            // A launch argument marks a restart by the update batch file, which passes "true"; in
            // that case only the leftover files are removed and no new check runs.
            if(args.Length != 0)   
            {
                update_cleanup(args[0]);
            }
            else
            {
                // A normal launch checks for an update first. If the user accepts, self_update
                // exits the process and the lines below never run.
                self_update(args);
                // Removes any batch file or temp folder left behind by the check just made or by
                // an earlier update.
                update_cleanup("true");
            }
            
            InitializeComponent();
            // The worker is created here but started in Form1_Load. WorkerReportsProgress must be
            // true, otherwise ReportProgress would throw.
            background = new System.ComponentModel.BackgroundWorker();
            background.DoWork += Background_Task;
            background.WorkerReportsProgress = true;
            background.ProgressChanged += UpdateForm;
            // Applies the range once if a parameter group is already known. If that fails it waits
            // three seconds and tries once more, and a second failure exits the process with code
            // -1.
            try
            {
                if (g_param_group > 0 && startup_flag)
                {
                    Update_Range(null, null);
                    startup_flag = false;
                }
            } catch
            {
                System.Threading.Thread.Sleep(3000);  //wait for param update
                try
                {
                    if (g_param_group > 0 && startup_flag)
                    {
                        Update_Range(null, null);
                        startup_flag = false;
                    }
                } catch
                {
                    Environment.Exit(-1);
                }
            }
          
        }

        void update_cleanup(string flag)
        {

            // Only the exact string "true" triggers cleanup; any other argument leaves the files
            // alone.
            if (flag == "true")
            {
                try
                {
                    // Both deletions share one try. File.Delete does not throw for a missing file,
                    // but if it throws for another reason the recursive folder deletion is skipped
                    // too.
                    File.Delete(Directory.GetCurrentDirectory() + "\\" + update_genapp_bat_filename);
                    Directory.Delete(Directory.GetCurrentDirectory() + "\\temp_ISO_Plotter_folder\\", true);
                }
                catch { }
            }

        }

        void self_update(string[] args)
        {
            try
            {
                // Any failure in this method, such as no network or a version text that is not a
                // number, lands in the outer catch and only writes a console line.
                WebClient client = new WebClient();

                try
                {
                    Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\temp_ISO_Plotter_folder\\");
                }
                catch { }

                string dl_name = Directory.GetCurrentDirectory() + "\\temp_ISO_Plotter_folder\\ISO_Plotter.exe";
                string dl_version_txt = Directory.GetCurrentDirectory() + "\\temp_ISO_Plotter_folder\\version.txt";

                // These request headers go with every download this client makes.
                client.Headers.Add("X-FORMS_BASED_AUTH_ACCEPTED", "f");
                client.Headers.Add("User-Agent: Other");
                client.Headers.Add("user-agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; .NET CLR 1.0.3705)");
                // Fetches only the version text at first; the executable is downloaded only after
                // the user agrees.
                client.DownloadFile(githuburl_version_txt, dl_version_txt);

                string html_version_num = File.ReadAllText(dl_version_txt);
                bool flag = false;

                // short.Parse throws on text that is not a whole number in the short range, which
                // ends in the outer catch. For example, a remote "470" exceeds 469 and sets the
                // flag.
                if (short.Parse(html_version_num) > version_num)
                {
                    flag = true;
                }

                // The constructor calls this only when there are no arguments, so in practice the
                // prompt depends on the flag alone.
                if (flag && args.Length == 0)
                {
                    DialogResult dialogResult = MessageBox.Show("A new version of ISO Plotter has been found. \n Update Now? \n NOTE: Updating will close all instances of ISO Plotter.", "Update ISO Plotter", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {

                        try
                        {
                            // If either download or the delete fails, the method returns. The
                            // constructor's update_cleanup call then removes the temp folder.
                            client.DownloadFile(githuburl, dl_name);

                            File.Delete(dl_version_txt);
                        }
                        catch
                        {
                            MessageBox.Show("Update failed, try again later");
                            return;
                        }

                        // The batch file is created by relative path in the current directory and
                        // started below by the matching full path.
                        var outputFile = new StreamWriter(update_genapp_bat_filename);

                        // The batch file stops every running copy of the executable, deletes it,
                        // copies the downloaded file over it and restarts it with "true". That
                        // argument makes the new process run update_cleanup and skip the check.
                        outputFile.WriteLine("taskkill /IM ISO_Plotter.exe /IM ISO_Plotter.exe /F");
                        outputFile.WriteLine("DEL ISO_Plotter.exe");
                        outputFile.WriteLine("copy /y \"" + Directory.GetCurrentDirectory() + "\\temp_ISO_Plotter_folder\\ISO_Plotter.exe\" \"" + Directory.GetCurrentDirectory() + "\\ISO_Plotter.exe\"");
                        outputFile.WriteLine("start \"ISO_Plotter.exe\" \"" + Directory.GetCurrentDirectory() + "\\ISO_Plotter.exe\" true");
                        outputFile.Flush();
                        outputFile.Close();
                        outputFile.Dispose();

                        // Environment.Exit ends the process at once so the batch file can replace
                        // the executable; the lines after it do not run.
                        Process.Start(Directory.GetCurrentDirectory() + "\\" + update_genapp_bat_filename);
                        outputFile = null;

                        System.Environment.Exit(0);
                        Application.Exit();
                        return;

                    }
                    else if (dialogResult == DialogResult.No)
                    {
                        // Declining removes the temp files one at a time and ignores errors;
                        // File.Delete on a missing file simply does nothing.
                        try
                        {
                            File.Delete(dl_name);
                        }
                        catch { }

                        try
                        {
                            File.Delete(dl_version_txt);
                        }
                        catch { }

                        try
                        {
                            // Directory.Delete without the recursive flag only succeeds on an
                            // empty folder.
                            Directory.Delete(Directory.GetCurrentDirectory() + "\\temp_ISO_Plotter_folder\\");
                        }
                        catch { }

                    }
                }
                else
                {
                    // No newer version. These calls have no error handling of their own, so a
                    // failure falls to the outer catch, and the constructor's cleanup removes the
                    // folder afterwards.
                    File.Delete(dl_name);
                    File.Delete(dl_version_txt);

                    Directory.Delete(Directory.GetCurrentDirectory() + "\\temp_ISO_Plotter_folder\\");
               }

                Console.WriteLine("Got Updated Genapp from Sharepoint");
            }
            catch
            {
                Console.WriteLine("Cannot find file in sharepoint. Check internet connection");
            }

        }

        private void Form1_Load(object sender, EventArgs e)
        {

            g_folder_path = "";  //clear screen savefile path

            // Runs before InitializeChart and before the combo boxes have a selection, so
            // Update_Range may throw here; InitializeLimits swallows that error.
            InitializeLimits();

            // Changing these fires the CheckedChanged handlers, which touch chart1.Series before
            // InitializeChart adds the series. The handlers catch that error, and InitializeChart
            // then sets the same visibility itself.
            cb_gen_v.Checked = true;
            cb_gen_freq.Checked = true;
            cb_gen_i.Checked = true;
            cb_target_v.Checked = false;
            cb_tda.Checked = false;

            cb_scale.Checked = false;
            
            b_browse.Enabled = false;
            b_save.Enabled = false;
            

            // Each SelectedIndex change fires Update_Range through SelectedIndexChanged.
            cb_volt_node.SelectedIndex = 0;
            cb_plot_type.SelectedIndex = 0;
            cb_iso.SelectedIndex = 0;

            cb_volt_node.Enabled = true;
            cb_plot_type.Enabled = true;
            cb_iso.Enabled = true;

            // The worker's progress reports are posted to the UI thread, so UpdateForm cannot run
            // before this method returns and test_labels below has been filled.
            if (!background.IsBusy)
               background.RunWorkerAsync();

            InitializeChart();


            // This order must match cb_current_test, finished_tests and test_names, because all
            // four are indexed by the same selected index.
            test_labels[0] = l_25pc_1pf;
            test_labels[1] = l_50pc_1pf;
            test_labels[2] = l_75pc_1pf;
            test_labels[3] = l_100pc_1pf;
            test_labels[4] = l_1pf_steady_state;
            test_labels[5] = l_25pc_08pf;
            test_labels[6] = l_50pc_08pf;
            test_labels[7] = l_75pc_08pf;
            test_labels[8] = l_100pc_08pf;
            test_labels[9] = l_08pf_steady_state;
            test_labels[10] = l_startup;
            test_labels[11] = l_unloaded_steady_state;
            test_labels[12] = l_lse_startup;
            test_labels[13] = l_lse_trans;
            test_labels[14] = l_BMEP;
            test_labels[15] = l_BMEP_08pf;

        }

        public void InitializeLimits()
        {
            try
            {
                // Errors are dropped because the combo boxes may still have no selection, which
                // makes the table lookups go out of range.
                Update_Range(null, null);
            }
            catch
            { 
            }
        }

        public void InitializeChart()
        {
            try
            {
                // The chart area and its inner plot each take 94% of their parent, leaving a 3%
                // margin.
                chart1.ChartAreas[0].Position = new ElementPosition(3, 3, 94, 94);
                chart1.ChartAreas[0].InnerPlotPosition = new ElementPosition(3, 3, 94, 94);

                // The order of these Add calls fixes the indices used everywhere: 0 volt, 1
                // current, 2 frequency, 3 TDA, 4 target volt, matching the buffer rows.
                chart1.Series.Add("Gen Volt");
                chart1.Series.Add("Gen Current");
                chart1.Series.Add("Gen Freq");
                chart1.Series.Add("TDA %");
                chart1.Series.Add("Target Volt");
            
                //visibility
                chart1.Series[0].Enabled = true;
                chart1.Series[1].Enabled = true;
                chart1.Series[2].Enabled = true;
                chart1.Series[3].Enabled = false;
                chart1.Series[4].Enabled = false;

                //series chart types
                chart1.Series[0].ChartType = SeriesChartType.Line;
                chart1.Series[1].ChartType = SeriesChartType.Line;
                chart1.Series[2].ChartType = SeriesChartType.Line;
                chart1.Series[3].ChartType = SeriesChartType.Line;
                chart1.Series[4].ChartType = SeriesChartType.Line;
                
                //colors
                chart1.Series[0].Color = Color.DodgerBlue;
                chart1.Series[1].Color = Color.Gold;
                chart1.Series[2].Color = Color.OrangeRed;
                chart1.Series[3].Color = Color.Aquamarine;
                chart1.Series[4].Color = Color.Silver;

                //border
                chart1.Series[0].BorderWidth = 1;
                chart1.Series[1].BorderWidth = 1;
                chart1.Series[2].BorderWidth = 1;
                chart1.Series[3].BorderWidth = 1;
                chart1.Series[4].BorderWidth = 1;
            
                chart1.Series[0].BorderDashStyle = ChartDashStyle.Dot;
                chart1.Series[1].BorderDashStyle = ChartDashStyle.Dot;
                chart1.Series[2].BorderDashStyle = ChartDashStyle.Dot;
                chart1.Series[3].BorderDashStyle = ChartDashStyle.Dot; //gen tda
                chart1.Series[4].BorderDashStyle = ChartDashStyle.Dot; //target v

                //Y Axis Type Series 0/1 -> volt/current Primary
                chart1.Series[0].YAxisType = AxisType.Primary;
                chart1.Series[1].YAxisType = AxisType.Primary;
                // Frequency and TDA use the secondary axis, so Update_Range can scale them apart
                // from volts.
                chart1.Series[2].YAxisType = AxisType.Secondary;
                chart1.Series[3].YAxisType = AxisType.Secondary;
                chart1.Series[4].YAxisType = AxisType.Primary;

                // Starts with a 0 to 30 second window; Update_Plot slides the window as points
                // arrive.
                chart1.ChartAreas[0].AxisX.Minimum = 0;
                chart1.ChartAreas[0].AxisX.Maximum = 30;
                chart1.ChartAreas[0].AxisX.Interval = 5;

                chart1.ChartAreas[0].AxisY.Minimum = 0;
                chart1.ChartAreas[0].AxisY.Maximum = 300;

                chart1.ChartAreas[0].AxisY2.Minimum = 0;
                chart1.ChartAreas[0].AxisY2.Maximum = 100;

                chart1.ChartAreas[0].AxisY.Title = "Volt,  Current";
                chart1.ChartAreas[0].AxisY2.Title = "Hz,  TDA %";

                chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.Silver;
                chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.DeepSkyBlue;
                chart1.ChartAreas[0].AxisY2.LabelStyle.ForeColor = Color.Coral;

                chart1.ChartAreas[0].AxisY.TitleForeColor = Color.DeepSkyBlue;
                chart1.ChartAreas[0].AxisY2.TitleForeColor = Color.Coral;

                //plotting locations
                g_x_index = 0;
                g_buffer_1_index = 0;
                g_buffer_2_index = 0;
            } catch
            {
                //quietly ignore plotting error
            }
        }

        //wait here until Start button is pressed -> observe simulation_state
        //receives and parses CAN frames
        void Background_Task(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;

                Canlib.canStatus Status = Canlib.canStatus.canERR_NOMSG;
                Int32 id;
                Int32 id_type;
                // Receive buffer with room for 12 bytes; the decoders below read bytes 0 to 7.
                byte[] msg = new byte[12];
                Int32 dlc;
                long time;

                bool ok = true;

                Console.WriteLine("Initializing Kvaser.CanLib.Canlib");
                // Channel 0 is opened twice: handle for bus parameters and readHandle for reading.
                // canOPEN_ACCEPT_VIRTUAL also allows channel 0 to be a virtual channel.
                Canlib.canInitializeLibrary();

                Console.WriteLine("Opening channel 0");
                handle = Canlib.canOpenChannel(0, Canlib.canOPEN_ACCEPT_VIRTUAL);
                // A negative handle is an error code, so it is cast to a status for CheckStatus.
                // Because CheckStatus marshals to the UI thread, this worker waits until the label
                // has been set.
                CheckStatus((Canlib.canStatus) handle, "canSetBusParams");

                Console.WriteLine("Setting channel bitrate");
                // Sets 250 kbit/s. With a predefined bitrate constant, the library ignores the
                // trailing timing arguments.
                Status = Canlib.canSetBusParams(handle, Canlib.canBITRATE_250K, 0, 0, 0, 0, 0);
                CheckStatus(Status, "canSetBusParams");

                Console.WriteLine("Going on bus");
                Status = Canlib.canBusOn(handle);
                CheckStatus(Status, "canBusOn");

                Status = Canlib.canSetAcceptanceFilter(handle, 5920904, 5920904, 1);

                // readHandle is the channel the loop reads from, and it goes on bus separately
                // from handle.
                readHandle = Kvaser.CanLib.Canlib.canOpenChannel(0, Kvaser.CanLib.Canlib.canOPEN_ACCEPT_VIRTUAL);
                Kvaser.CanLib.Canlib.canStatus res = Kvaser.CanLib.Canlib.canBusOn(readHandle);

                // Requests the channel's event handle. Failure reports 11, which UpdateForm shows
                // as a CAN bus error, and the read loop is skipped.
                object timeout = new IntPtr(-1);    //INFINITE;
                res = Kvaser.CanLib.Canlib.canIoCtl(readHandle, Kvaser.CanLib.Canlib.canIOCTL_GET_EVENTHANDLE, ref timeout);
                if (res != Kvaser.CanLib.Canlib.canStatus.canOK)
                {
                    worker.ReportProgress(11, res);
                    ok = false;
                }

                // Progress 0 only makes UpdateForm refresh the test labels and the status colour.
                if (ok) { worker.ReportProgress(0); }

                // Clears both buffer indices, selects buffer 1 and takes handle off bus; reading
                // carries on through readHandle.
                reset();

                while (ok && readHandle >= 0)
                {
                    // One read per pass. When simulation_state is false the inner loop is skipped,
                    // so this frame is thrown away and the queue drains one frame per pass.
                    res = Canlib.canRead(readHandle, out id, msg, out dlc, out flags, out time);

                    //CONSUME all received messages

                    while (res == Canlib.canStatus.canOK && simulation_state)
                    {

                        // Keeps the low 24 identifier bits and ignores the rest; for example
                        // 0x185A5ABB becomes 0x5A5ABB.
                        id_type = id & 0x00FFFFFF;

                        if (id_type == 0x5A5ABB)   //0x5A5ABB: voltage, current, frequency frame
                        {
                            // Values are big-endian 16-bit numbers. Bytes 0x00 0xF0 give 240 V,
                            // 0x01 0x2C give 300 / 10 = 30.0 A, and 0x02 0x58 give 600 / 10 = 60.0
                            // Hz.
                            g_volt = (msg[0] << 8) + msg[1];
                            g_curr = ((msg[2] << 8) + msg[3]) / 10f;
                            g_freq = ((msg[4] << 8) + msg[5]) / 10f;                            

                            // Averages the new reading with the two previous raw readings: 60.0,
                            // 59.7 and 60.3 give 60.0. The history starts at zero and is never
                            // cleared, so the first frames after launch read low; 60.0 alone gives
                            // 20.0.
                            float freq_sum = g_freq + g_freq_z1 + g_freq_z2;   //last three frames

                            // The history keeps raw readings, so it is shifted before g_freq is
                            // replaced by the average.
                            g_freq_z2 = g_freq_z1;
                            g_freq_z1 = g_freq;

                            g_freq = freq_sum / 3f;

                            lock (g_buffer_lock)   //Update_Plot empties the buffers on the UI thread
                            {
                                // Once the active buffer holds 7500 samples and has not yet been
                                // swapped out, further samples are dropped.
                                if ((g_buffer_in_use == 1) && (g_buffer_1_index < g_buffer_size))
                                {
                                    g_buffer_1[0, g_buffer_1_index] = g_volt;     //volts when all lerts are off
                                    g_buffer_1[1, g_buffer_1_index] = g_curr;     //amps (raw / 10) when all lerts are off
                                    g_buffer_1[2, g_buffer_1_index] = g_freq;     //hz (raw / 10) when all lerts are off
                                    g_buffer_1[3, g_buffer_1_index] = msg[6];     //tda %
                                    // Byte 7 is doubled, so 120 becomes 240 and target volts cover
                                    // 0 to 510 in steps of 2.
                                    g_buffer_1[4, g_buffer_1_index] = msg[7] << 1;     //vt target volt
                                    g_buffer_1_index = g_buffer_1_index + 1;
                                }

                                if ((g_buffer_in_use == 2) && (g_buffer_2_index < g_buffer_size))
                                {
                                    g_buffer_2[0, g_buffer_2_index] = g_volt;     //volts when all lerts are off
                                    g_buffer_2[1, g_buffer_2_index] = g_curr;     //amps (raw / 10) when all lerts are off
                                    g_buffer_2[2, g_buffer_2_index] = g_freq;     //hz (raw / 10) when all lerts are off
                                    g_buffer_2[3, g_buffer_2_index] = msg[6];     //tda %
                                    g_buffer_2[4, g_buffer_2_index] = msg[7] << 1;     //vt target volt
                                    g_buffer_2_index = g_buffer_2_index + 1;
                                }
                            }

                        }

                        else if (id_type == 0x5A5BBB)  //0x5A5BBB: vcodes
                        {

                            // Frames ending in BB switch the header labels to the g_project 0
                            // layout.
                            g_project = 0;

                            g_vcode_1 = (msg[0] << 8) + msg[1];
                            g_vcode_2 = (msg[2] << 8) + msg[3];
                            g_vcode_3 = (msg[4] << 8) + msg[5];

                            // Progress 3 makes UpdateForm rewrite the header labels from these
                            // fields.
                            worker.ReportProgress(3);

                        }

                        else if (id_type == 0x5A5CBB)  //0x5A5CBB: build, parameter group, fuel type
                        {

                            g_project = 0;

                            g_build = (msg[0] << 8) + msg[1];
                            g_param_group = (msg[2] << 8) + msg[3];
                            g_fuel_type_int = (msg[4] << 8) + msg[5];

                            // Codes above 2 show UNKNOWN; of these codes, only 2 changes the
                            // frequency limits in Update_Range.
                            if(g_fuel_type_int==0)
                            {
                                g_fuel_type = "LP";
                            }
                            else if(g_fuel_type_int==1)
                            {
                                g_fuel_type = "NG";
                            }
                            else if (g_fuel_type_int == 2)
                            {
                                g_fuel_type = "DSL";
                            }
                            else
                            {
                                g_fuel_type = "UNKNOWN";
                            }

                            worker.ReportProgress(3);
                        }

                        else if (id_type == 0x5A5DBB)  //0x5A5DBB: gcodes, emissions code
                        {

                            g_project = 0;

                            g_gcode_1 = (msg[0] << 8) + msg[1];
                            g_gcode_2 = (msg[2] << 8) + msg[3];
                            g_gcode_3 = (msg[4] << 8) + msg[5];
                            g_emissions_code = (msg[6] << 8) + msg[7];

                            worker.ReportProgress(3);
                        }

                        else if (id_type == 0x5A5ACC)   //0x5A5ACC: voltage, current, frequency frame (2 pole)
                        {
                            // Same layout and averaging as 0x5A5ABB, sharing the same frequency
                            // history and the same buffers.
                            g_volt = (float)((msg[0] << 8) + msg[1]);
                            g_curr = ((msg[2] << 8) + msg[3]) / 10f;
                            g_freq = ((msg[4] << 8) + msg[5]) / 10f;


                            float freq_sum = g_freq + g_freq_z1 + g_freq_z2;   //last three frames

                            g_freq_z2 = g_freq_z1;
                            g_freq_z1 = g_freq;

                            g_freq = freq_sum / 3f;

                            lock (g_buffer_lock)
                            {
                                if ((g_buffer_in_use == 1) && (g_buffer_1_index < g_buffer_size))
                                {
                                    g_buffer_1[0, g_buffer_1_index] = g_volt;     //volts when all lerts are off
                                    g_buffer_1[1, g_buffer_1_index] = g_curr;     //amps (raw / 10) when all lerts are off
                                    g_buffer_1[2, g_buffer_1_index] = g_freq;     //hz (raw / 10) when all lerts are off
                                    g_buffer_1[3, g_buffer_1_index] = msg[6];     //tda %
                                    g_buffer_1[4, g_buffer_1_index] = msg[7] << 1;     //vt target volt
                                    g_buffer_1_index = g_buffer_1_index + 1;
                                }

                                if ((g_buffer_in_use == 2) && (g_buffer_2_index < g_buffer_size))
                                {
                                    g_buffer_2[0, g_buffer_2_index] = g_volt;     //volts when all lerts are off
                                    g_buffer_2[1, g_buffer_2_index] = g_curr;     //amps (raw / 10) when all lerts are off
                                    g_buffer_2[2, g_buffer_2_index] = g_freq;     //hz (raw / 10) when all lerts are off
                                    g_buffer_2[3, g_buffer_2_index] = msg[6];     //tda %
                                    g_buffer_2[4, g_buffer_2_index] = msg[7] << 1;     //vt target volt
                                    g_buffer_2_index = g_buffer_2_index + 1;
                                }
                            }
                        }

                        else if (id_type == 0x5A5BCC)  //0x5A5BCC: 2 pole PID, VF, FV, build, fuel
                        {

                            // Fuel shows H20 unless byte 7 is 0 or 1. g_fuel_type_int is not
                            // changed here, so the frequency limits keep following the last
                            // 0x5A5CBB code.
                            g_project = 1;
                            g_fuel_type = "H20";    //until message is sent

                            g_kp = msg[0];
                            g_ki = msg[1];
                            g_kd = msg[2];
                            g_vf = msg[3];
                            g_fv = msg[4];
                            g_build = (msg[5] << 8) + msg[6];

                            if (msg[7] == 0)
                            {
                                g_fuel_type = "LP";
                            }
                            if (msg[7] == 1)
                            {
                                g_fuel_type = "NG";
                            }

                            worker.ReportProgress(3);
                        }       

                        else if (id_type == 0x5A5CCC)  //0x5A5CCC: 2 pole CF, model, gain reduction
                        {

                            // Byte 4 is a model index shown through get_model_id_text; bytes 5 to
                            // 7 are gain-reduction codes that UpdateForm decodes.
                            g_project = 1;

                            g_cf1 = (msg[0] << 8) + msg[1];
                            g_cf2 = (msg[2] << 8) + msg[3];
                            g_model_id = msg[4];
                            g_gain_reduc_apply = msg[5];
                            g_gain_reduc_percent = msg[6];
                            g_gain_reduc_loaded_ss = msg[7];
                            

                            worker.ReportProgress(3);
                        }

                        else if (id_type == 0x5A5DCC)  //0x5A5DCC: 2 pole load apply / remove
                        {

                            g_project = 1;

                            // Single-byte settings; UpdateForm shows a non-zero enable byte as En.
                            g_load_apply_en = msg[0];
                            g_load_apply_di = msg[1];
                            g_load_apply_kff = msg[2];

                            g_load_remove_en = msg[3];
                            g_load_remove_di = msg[4];
                            g_load_remove_kff = msg[5];

                            worker.ReportProgress(3);
                        }

                        else if (id_type == 0x5A5ECC)  //0x5A5ECC: 2 pole durations, AVR PWM
                        {

                            g_project = 1;

                            // Both durations are big-endian 16-bit values; the four AVR values are
                            // single bytes.
                            g_load_apply_duration = (msg[0] << 8) + msg[1];
                            g_load_remove_duration = (msg[2] << 8) + msg[3];

                            g_min_avr_pwm = msg[4];
                            g_max_avr_pwm = msg[5];
                            g_max_avr_ramp_rate = msg[6];
                            g_avr_pwm_percent = msg[7];

                            worker.ReportProgress(3);
                        }

                        // Reads the next frame. The inner loop ends when the queue is empty
                        // (canERR_NOMSG), on any other error, or when STOP clears
                        // simulation_state.
                        res = Canlib.canRead(readHandle, out id, msg, out dlc, out flags, out time);
                    }

                    // After each pass the worker tries to swap buffers. It moves to the other
                    // buffer only if Update_Plot has emptied it (index 0); otherwise it keeps
                    // filling the current one and counts an overflow. Either way it reports the
                    // buffer it was using, and Update_Plot drains that buffer only if the swap
                    // happened.
                    if ((g_buffer_in_use == 1) && (g_buffer_1_index >= 0))
                    {

                        if (g_buffer_2_index == 0)
                        {
                            g_buffer_in_use = 2;
                        }
                        else
                        {
                            g_buffer_overflow = g_buffer_overflow + 1;
                        }

                        worker.ReportProgress(1);
                    }
                    else if ((g_buffer_in_use == 2) && (g_buffer_2_index >= 0))
                    {

                        if (g_buffer_1_index == 0)
                        {
                            g_buffer_in_use = 1;
                        }
                        else
                        {
                            g_buffer_overflow = g_buffer_overflow + 1;
                        }

                        worker.ReportProgress(2);
                    }

                    // Read errors other than an empty queue are reported as 10, which UpdateForm
                    // shows as a CAN bus error; they are only reported during a run.
                    if (simulation_state && (res != Canlib.canStatus.canOK) && (res != Canlib.canStatus.canERR_NOMSG))
                    {
                        worker.ReportProgress(10);
                    }

                    // Waits 3 ms between passes, so each pass hands over whatever frames arrived
                    // in that time.
                    System.Threading.Thread.Sleep(3);
                }

                // Reached only when the event-handle request failed. Any exception in this method
                // ends the worker silently, and START starts it again if it is no longer busy.
                Canlib.canBusOff(readHandle);
            } catch
            {
                //ignore any turoble
            }
        }

        void UpdateForm(Object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

            bool all_finished;

            // Every report, whatever its number, first restyles the 16 test labels. Unfinished
            // labels lose their Done suffix and turn gold if selected, silver otherwise; finished
            // labels turn green and gain the suffix.
            for(short i =0; i< test_labels.Length; i++)
            {
                if(!finished_tests[i])
                {
                    if(test_labels[i].Text.Contains(" - Done"))
                    {
                        test_labels[i].Text = test_labels[i].Text.Replace(" - Done", "");
                    }

                    // An unfinished label that is still green, such as one just redone, turns
                    // silver on this report and gold on the next if it is still selected.
                    if(i == cb_current_test.SelectedIndex && test_labels[i].ForeColor != Color.SeaGreen)
                    {
                        test_labels[i].ForeColor = Color.Gold;
                    }
                    else
                    {
                        test_labels[i].ForeColor = Color.Silver;
                    }

                }
                else
                {
                    test_labels[i].ForeColor = Color.SeaGreen;

                    if (!test_labels[i].Text.Contains(" - Done"))
                    {
                        test_labels[i].Text += " - Done";
                    }
                }

            }

            // The status reads Tests Finished once the first 14 tests are done; having every test
            // done except the two BMEP tests is enough.
            all_finished = true;

            for (short i = 0; i < finished_tests.Length-2; i++)   //-2 for BMEP Step Load tests
            {
                if (!finished_tests[i])
                {
                    all_finished = false;
                }
            }

            if(all_finished)
            {
                
                    l_status.Text = "Tests Finished!";
                    l_status.ForeColor = Color.SeaGreen;
                        
            }
            else
            {
                // Otherwise only the colour is reset, and the status text stays as set elsewhere.
                l_status.ForeColor = Color.Silver;
            }

            // Reports 1 and 2 name the buffer the worker just left; Update_Plot drains it only if
            // the worker really moved on.
            if (e.ProgressPercentage == 1)
            {
                Update_Plot(1);
            }
            else if (e.ProgressPercentage == 2)
            {
                Update_Plot(2);
            }
            else if (e.ProgressPercentage >= 10)   //10: read error, 11: no event handle
            {
                l_status.Text = "CAN bus error";
                l_status.ForeColor = Color.IndianRed;
            }
            else if (e.ProgressPercentage == 3)
            {

                // Layout 0 shows the codes. Layout 1 reuses the same labels for model, PID, gain
                // reduction, load apply/dump and PWM settings.
                if (g_project == 0)
                {
                    l_build.Text = "BUILD  : " + g_build;
                    l_fuel.Text = "FUEL   : " + g_fuel_type;
                    l_vcode1.Text = "VCODE1 : " + g_vcode_1;
                    l_vcode3.Text = "VCODE3 : " + g_vcode_3;
                    l_vcode2.Text = "VCODE2 : " + g_vcode_2;
                    l_gcode_1.Text = "GCODE1 : " + g_gcode_1;
                    l_gcode_2.Text = "GCODE2 : " + g_gcode_2;
                    l_gcode_3.Text = "GCODE3 : " + g_gcode_3;

                    l_emissions_code.Text = "EMISSIONS CODE : " + g_emissions_code;

                    l_parameter_group.Text = "PARAM  : " + g_param_group;
                    // These show the latest sample, but are refreshed only when a parameter frame
                    // triggers report 3.
                    l_volt.Text = Math.Round(g_volt, 1).ToString().PadLeft(1, '0') + " V";
                    l_freq.Text = Math.Round(g_freq, 1).ToString().PadLeft(1, '0') + " Hz ";
                    l_curr.Text = Math.Round(g_curr, 1).ToString().PadLeft(1, '0') + " Amp ";
                }
                else if(g_project == 1)
                {
                    l_build.Text = "BUILD  : " + g_build;
                    l_fuel.Text = "FUEL   : " + g_fuel_type;

                    // Model name, PID gains, VF/FV and CF values go into one multi-line label; the
                    // other two vcode labels are blanked.
                    string buf = get_model_id_text(g_model_id) + "\n";
                    buf += "PID  : " + g_kp + " " + g_ki + " " + g_kd + "\nVF   : " + g_vf + "     FV : " + g_fv + "\nCF   : " + g_cf1 + ", " + g_cf2 + "\n";
                    
                    l_vcode1.Text = buf;
                    l_vcode2.Text = "";
                    l_vcode3.Text = "";

                    string str1 = "Dis";
                    string str2 = "Dis";
                    string str3 = "Dis";

                    // Apply codes 0 to 3 map to Never, No Load, Hunt and Both, and percent codes 0
                    // to 3 map to 66%, 50%, 33% and 25%; any other value shows ??. The loaded
                    // steady-state byte shows En when non-zero, otherwise Dis.
                    switch(g_gain_reduc_apply)
                    {

                        case 0:
                            str1 = "Never";
                            break;
                        case 1:
                            str1 = "No Load";
                            break;
                        case 2:
                            str1 = "Hunt";
                            break;
                        case 3:
                            str1 = "Both";
                            break;
                        default:
                            str1 = "??";
                            break;

                    }

                    switch (g_gain_reduc_percent)
                    {

                        case 0:
                            str3 = "66%";
                            break;
                        case 1:
                            str3 = "50%";
                            break;
                        case 2:
                            str3 = "33%";
                            break;
                        case 3:
                            str3 = "25%";
                            break;
                        default:
                            str3 = "??";
                            break;

                    }

                    if (g_gain_reduc_loaded_ss > 0)
                    {
                        str2 = "En";
                    }

                    // For example, apply 2, percent 1 and loaded byte 0 give "Gain Reduction :
                    // Hunt 50% Dis".
                    l_parameter_group.Text = "Gain Reduction : " + str1 + " " + str3 + " " + str2;

                    string m_load_apply_en = "Dis";
               
                    if(g_load_apply_en > 0)
                    {
                        m_load_apply_en = "En";
                    }
                    // Shows enable, DI, KFF and duration, in that order.
                    l_gcode_1.Text = "Load Apply : " + m_load_apply_en + " " + g_load_apply_di + " " + g_load_apply_kff + " " + g_load_apply_duration;

                    string m_load_remove_en = "Dis";

                    if (g_load_remove_en > 0)
                    {
                        m_load_remove_en = "En";
                    }
                    l_gcode_2.Text = "Load Dump : " + m_load_remove_en + " " + g_load_remove_di + " " + g_load_remove_kff + " " + g_load_remove_duration;
                    l_gcode_3.Text = " Ramp Rate: " + g_max_avr_ramp_rate + " Ramp %: " + g_avr_pwm_percent;

                    l_emissions_code.Text = "Min PWM: " + g_min_avr_pwm + " Max PWM: " + g_max_avr_pwm;
                    l_volt.Text = Math.Round(g_volt, 1).ToString().PadLeft(1, '0') + " V";
                    l_freq.Text = Math.Round(g_freq, 1).ToString().PadLeft(1, '0') + " Hz ";
                    l_curr.Text = Math.Round(g_curr, 1).ToString().PadLeft(1, '0') + " Amp ";

                }

            }

            b_apply.Update();
        }

       void Update_Plot(int buffer)
        {
            int i;

            lock (g_buffer_lock)   //the worker appends under the same lock
            {
                if (buffer == 1 && g_buffer_in_use != 1)   //a buffer once the worker has moved on
                {
                    // Each sample adds one point to each of the five series at the same X value,
                    // then X advances by 0.004 s.
                    for (i = 0; i < g_buffer_1_index; i++)
                    {
                        chart1.Series[0].Points.AddXY(g_x_index, g_buffer_1[0, i]);     //volts
                        chart1.Series[1].Points.AddXY(g_x_index, g_buffer_1[1, i]);     //amps (raw / 10)
                        chart1.Series[2].Points.AddXY(g_x_index, g_buffer_1[2, i]);     //Hz (raw / 10)
                        chart1.Series[3].Points.AddXY(g_x_index, g_buffer_1[3, i]);     //tda %
                        chart1.Series[4].Points.AddXY(g_x_index, g_buffer_1[4, i]);     //target volt

                        // Keeps at most 7500 points per series, which is 30 seconds, by removing
                        // the oldest point first.
                        if (chart1.Series[0].Points.Count > g_buffer_size)
                        {
                            chart1.Series[0].Points.RemoveAt(0);
                            chart1.Series[1].Points.RemoveAt(0);
                            chart1.Series[2].Points.RemoveAt(0);
                            chart1.Series[3].Points.RemoveAt(0);
                            chart1.Series[4].Points.RemoveAt(0);
                        }

                        // The X window starts at the oldest kept point and spans 30 seconds. After
                        // 8000 samples the oldest kept point is sample 500, so the axis runs from
                        // 2.0 to 32.0.
                        chart1.ChartAreas[0].AxisX.Minimum = Math.Round(chart1.Series[0].Points[0].XValue, 1);
                        chart1.ChartAreas[0].AxisX.Maximum = Math.Round(chart1.Series[0].Points[0].XValue + 30.0f, 1);   //30 secs window

                        g_x_index = g_x_index + g_sample_rate;
                    }

                    // Marking the buffer empty lets the worker swap back to it on its next pass.
                    g_buffer_1_index = 0;
                }
                else if (buffer == 2 && g_buffer_in_use != 2)
                {

                    // Buffer 2 is drained the same way, and chart errors are swallowed; the 7500
                    // below equals g_buffer_size.
                    try
                    {

                        for (i = 0; i < g_buffer_2_index; i++)
                        {
                            chart1.Series[0].Points.AddXY(g_x_index, g_buffer_2[0, i]);     //volts
                            chart1.Series[1].Points.AddXY(g_x_index, g_buffer_2[1, i]);     //amps (raw / 10)
                            chart1.Series[2].Points.AddXY(g_x_index, g_buffer_2[2, i]);     //Hz (raw / 10)
                            chart1.Series[3].Points.AddXY(g_x_index, g_buffer_2[3, i]);     //tda %
                            chart1.Series[4].Points.AddXY(g_x_index, g_buffer_2[4, i]);     //target volt

                            if (chart1.Series[0].Points.Count > 7500)
                            {
                                chart1.Series[0].Points.RemoveAt(0);
                                chart1.Series[1].Points.RemoveAt(0);
                                chart1.Series[2].Points.RemoveAt(0);
                                chart1.Series[3].Points.RemoveAt(0);
                                chart1.Series[4].Points.RemoveAt(0);
                            }

                            chart1.ChartAreas[0].AxisX.Minimum = Math.Round(chart1.Series[0].Points[0].XValue, 1);
                            chart1.ChartAreas[0].AxisX.Maximum = Math.Round(chart1.Series[0].Points[0].XValue + 30.0f, 1);   //30 sec window

                            g_x_index = g_x_index + g_sample_rate;
                        }

                        g_buffer_2_index = 0;

                    } catch
                    {
                        //pfft
                    }
                }

            }
        }

        private void Update_Range(object sender, EventArgs e)
        {

            // Manual mode applies the scale boxes and removes all limit lines. Each axis changes
            // only when its max is above its min, and it gets ten intervals; 160 to 320 gives a
            // step of 16.
            if (cb_scale.Checked)
            {
                chart1.ChartAreas[0].AxisY.StripLines.Clear();
                chart1.ChartAreas[0].AxisY2.StripLines.Clear();

                if (nb_y1_max.Value > nb_y1_min.Value)
                {
                    chart1.ChartAreas[0].AxisY.Minimum = (double) nb_y1_min.Value;
                    chart1.ChartAreas[0].AxisY.Maximum = (double) nb_y1_max.Value;
                    chart1.ChartAreas[0].AxisY.Interval = (double) (nb_y1_max.Value - nb_y1_min.Value) / 10.0f;
                }

                if (nb_y2_max.Value > nb_y2_min.Value)
                {
                    chart1.ChartAreas[0].AxisY2.Minimum = (double)nb_y2_min.Value;
                    chart1.ChartAreas[0].AxisY2.Maximum = (double)nb_y2_max.Value;
                    chart1.ChartAreas[0].AxisY2.Interval = (double)(nb_y2_max.Value - nb_y2_min.Value) / 10.0f;
                }

                // Makes the chart apply the new axis settings at once.
                chart1.ChartAreas[0].RecalculateAxesScale();
            }
            else
            {


                // Automatic mode: the node, plot type and G level selections pick values from the
                // tables. selected_iso holds the plot type index.
                int selected_node = cb_volt_node.SelectedIndex;
                int selected_type;
                int selected_iso = cb_plot_type.SelectedIndex;

                // The axis range always comes from the G1 row, the widest band, so changing the G
                // level moves only the limit lines.
                selected_type = 0;
                g_g_level = cb_iso.Text;


                g_volt_min = g_volt_limits[selected_type, selected_node, 0];
                g_volt_max = g_volt_limits[selected_type, selected_node, 1];

                g_volt_min_ss = g_volt_limits_ss[selected_type, selected_node, 0];
                g_volt_max_ss = g_volt_limits_ss[selected_type, selected_node, 1];

                // For diesel (fuel code 2), the lower frequency limit comes from the step-load
                // block whatever the plot type; the upper limit always follows the plot type. For
                // node A at G1 on standard load the lower limit is 45, or 51 for diesel.
                if (g_fuel_type_int == 2)
                {
                    g_freq_min = g_freq_limits[1, selected_type, selected_node, 0];
                }
                else
                {
                    g_freq_min = g_freq_limits[selected_iso, selected_type, selected_node, 0];
                }
                
                g_freq_max = g_freq_limits[selected_iso, selected_type, selected_node, 1];

                g_freq_min_ss = g_freq_limits_ss[selected_type,selected_node,0];
                g_freq_max_ss = g_freq_limits_ss[selected_type, selected_node, 1];

                int y_lower_bound, y_upper_bound, yf_minor_m;
                int f_lb, f_ub, hi;


                // The grid step is 40 V for the 480 V and 400 V nodes and 20 V for the rest.
                if (selected_node == 3 || selected_node ==4)    //K,R 480V, 400V
                {
                    hi = 40;
                }
                else
                {
                    hi = 20;
                }

                // The lower bound is the grid line below the minimum, or a full step below it when
                // the minimum sits on a grid line; the upper bound is the next grid line above the
                // maximum. Node A: 180 is on a line, so 160; 324 / 20 = 16, so (16 + 1) * 20 =
                // 340. Node G: 156 % 20 = 16, so 140, with an upper bound of 300.
                if ((g_volt_min % hi) == 0)
                {
                    yf_minor_m = hi;
                }
                else
                {
                    yf_minor_m = (int)(g_volt_min % hi);
                }

                y_lower_bound = (int)(g_volt_min - yf_minor_m);
                y_upper_bound = (((int)(g_volt_max / hi)) + 1) * hi;

                // A lower bound below zero is clamped to zero.
                if (y_lower_bound < (0))
                    y_lower_bound = 0;

                chart1.ChartAreas[0].AxisY.Minimum = y_lower_bound;
                chart1.ChartAreas[0].AxisY.Maximum = y_upper_bound;
                chart1.ChartAreas[0].AxisY.Interval = hi;
                chart1.ChartAreas[0].AxisY2.Interval = 4.0f;

                // The 50 Hz nodes R and M get a 34 to 62 Hz axis, the rest 44 to 72 Hz, both with
                // 4 Hz steps.
                if(selected_node == 4 || selected_node == 5)    //r (400V LL), M (220V LL)
                {
                    f_lb = 34;
                    f_ub = 62;
                    
                }
                else
                {
                    f_lb = 44;
                    f_ub = 72;
                }

                chart1.ChartAreas[0].AxisY2.Minimum = f_lb;
                chart1.ChartAreas[0].AxisY2.Maximum = f_ub;

                //remove all previous stripes

                chart1.ChartAreas[0].AxisY.StripLines.Clear();
                chart1.ChartAreas[0].AxisY2.StripLines.Clear();

                // From here on the selected G level picks the limit lines, which then sit inside
                // the wider G1-based axis.
                selected_type = cb_iso.SelectedIndex;

                g_volt_min = g_volt_limits[selected_type, selected_node, 0];
                g_volt_max = g_volt_limits[selected_type, selected_node, 1];

                // A strip line with Interval 0 is drawn once, as a single line at IntervalOffset.
                StripLine voltage_low_sl = new StripLine()
                {
                    BorderDashStyle = ChartDashStyle.DashDotDot,
                    BorderColor = Color.DodgerBlue,
                    IntervalOffset = g_volt_min,
                    Interval = 0.0f,

                    Text = g_g_level + " (volt)",
                    ForeColor = Color.DodgerBlue

                };

                StripLine voltage_high_sl = new StripLine()
                {
                    BorderDashStyle = ChartDashStyle.DashDotDot,
                    BorderColor = Color.DodgerBlue,
                    IntervalOffset = g_volt_max,
                    Interval = 0.0f,

                    Text = g_g_level + " (volt)",
                    ForeColor = Color.DodgerBlue
                };

                chart1.ChartAreas[0].AxisY.StripLines.Add(voltage_low_sl);
                chart1.ChartAreas[0].AxisY.StripLines.Add(voltage_high_sl);

                // Recomputes the frequency limits for the selected G level, with the same diesel
                // rule as above.
                selected_type = cb_iso.SelectedIndex;

                if (g_fuel_type_int == 2)
                {
                    g_freq_min = g_freq_limits[1, selected_type, selected_node, 0];
                }
                else
                {
                    g_freq_min = g_freq_limits[selected_iso, selected_type, selected_node, 0];
                }
                
                g_freq_max = g_freq_limits[selected_iso, selected_type, selected_node, 1];

                StripLine freq_high_sl = new StripLine()
                {
                    BorderDashStyle = ChartDashStyle.DashDotDot,
                    BorderColor = Color.IndianRed,
                    IntervalOffset = g_freq_max,
                    Interval = 0.0f,
                    Text = g_g_level + " (freq)",
                    ForeColor = Color.IndianRed
                };

                StripLine freq_low_sl = new StripLine()
                {
                    BorderDashStyle = ChartDashStyle.DashDotDot,
                    BorderColor = Color.IndianRed,
                    IntervalOffset = g_freq_min,
                    Interval = 0.0f,
                    Text = g_g_level + " (freq)",
                    ForeColor = Color.IndianRed
                };

                chart1.ChartAreas[0].AxisY2.StripLines.Add(freq_high_sl);
                chart1.ChartAreas[0].AxisY2.StripLines.Add(freq_low_sl);

                // Copies the shown limits into the manual scale boxes; any value that changes
                // fires their ValueChanged handler, which shows the Apply button.
                nb_y1_min.Value = (decimal) g_volt_min;
                nb_y1_max.Value = (decimal)g_volt_max;

                nb_y2_min.Value = (decimal)g_freq_min;
                nb_y2_max.Value = (decimal)g_freq_max;

            }

            // Dotted vertical grid line every 5 seconds from X = 0, added on every call in both
            // modes.
            StripLine vertical_sl = new StripLine()
            {
                BorderDashStyle = ChartDashStyle.Dot,
                BorderColor = Color.DarkSlateGray,
                IntervalOffset = 0.0f,
                Interval = 5.0f
            };

            chart1.ChartAreas[0].AxisX.StripLines.Add(vertical_sl);

        }

        //button1 is start/stop button
        private void button1_Click(object sender, EventArgs e)
        {
            Canlib.canStatus Status;

            // The button's text holds the run state: START begins a run and STOP ends it.
            if (Start.Text == "START")
            {
                b_browse.Enabled = false;
                b_save.Enabled = false;

                l_status.Text = "Reading...";
                l_status.ForeColor = Color.White;

                Start.BackColor = Color.Red;
                Start.Text = "STOP";

                Console.WriteLine("Initializing Kvaser.CanLib.Canlib");
                // Re-initializes the library and reopens handle with the same 250 kbit/s settings
                // the worker used; the worker keeps reading through readHandle.
                Canlib.canInitializeLibrary();

                Console.WriteLine("Opening channel 0");
                Canlib.canClose(handle);   //the channel the worker opened at start
                handle = Canlib.canOpenChannel(0, Canlib.canOPEN_ACCEPT_VIRTUAL);
                CheckStatus((Canlib.canStatus) handle, "canSetBusParams");

                Console.WriteLine("Setting channel bitrate");
                Status = Canlib.canSetBusParams(handle, Canlib.canBITRATE_250K, 0, 0, 0, 0, 0);
                CheckStatus(Status, "canSetBusParams");

                Console.WriteLine("Going on bus");
                Status = Canlib.canBusOn(handle);
                CheckStatus(Status, "canBusOn");

                // Empties both buffers, selects buffer 1 and takes handle off bus again.
                reset();
                
                // Clears all five series so the plot starts empty. g_x_index is not reset, so X
                // continues from where the last run stopped.
                foreach(Series s in chart1.Series)
                {
                    s.Points.Clear();
                }

                // From here on the worker decodes frames instead of throwing them away.
                simulation_state = true;

                // The UI thread sleeps 1.5 s while the worker decodes incoming parameter frames,
                // so the Update_Range call below can see a fresh fuel code.
                System.Threading.Thread.Sleep(1500);  //wait for param update
                Update_Range(null, null);
            }
            else
            {

                // Save is enabled only if a folder has been chosen.
                b_browse.Enabled = true;

                if (g_folder_path != "")
                {
                    b_save.Enabled = true;
                }

                cb_volt_node.Enabled = true;
                cb_plot_type.Enabled = true;
                cb_iso.Enabled = true;

                Start.BackColor = Color.SeaGreen;
                Start.Text = "START";
                simulation_state = false;
                l_status.Text = "Stopped";
                l_status.ForeColor = Color.White;

                Console.WriteLine("Going off bus");
                // Only handle is taken off bus and closed; the worker keeps readHandle open and
                // throws frames away until the next START.
                Status = Canlib.canBusOff(handle);
                CheckStatus(Status, "canBusOff");

                Console.WriteLine("Closing channel 0");
                Status = Canlib.canClose(handle);
                CheckStatus(Status, "canClose");
            }

            Start.Update();
            l_status.Update();

            // Restarts the worker if it has ended, for example after an exception.
            if(simulation_state)
            {
                if(!background.IsBusy)
                    background.RunWorkerAsync();
            }
        }

        void CheckStatus(Canlib.canStatus status, string method)
        {
            if (InvokeRequired)   //the worker's calls set the label on the UI thread
            {
                Invoke((Action)(() => CheckStatus(status, method)));
            }
            else if (status < Canlib.canStatus.canOK)
            {
                    // Canlib error statuses are negative, so canOK and positive values pass
                    // silently. Errors are written to the console and shown on the status label.
                    Canlib.canGetErrorText(status, out string errBuf);
                    Console.WriteLine(string.Concat(method, " failed: ", errBuf));
                    l_status.Text = "CAN bus error";
                    l_status.ForeColor = Color.IndianRed;

            }
        }

        void reset()
        {

            // Called by the worker before its loop and by START; it clears neither
            // g_buffer_overflow nor the frequency history.
            g_buffer_1_index = 0;
            g_buffer_2_index = 0;
            g_buffer_in_use = 1;
            
            Canlib.canBusOff(handle);
        }

        string get_model_id_text(int value)
        {

            string ss = "";

            // Maps model indices 1 to 16 to a name. Any other value, including 0 before a 0x5A5CCC
            // frame arrives, gives UNKNOWN.
            switch (value)
            {
                case 1:
                    ss = "60HZ 1P 10KW";
                    break;
                case 2:
                    ss = "60HZ 1P 14KW";
                    break;
                case 3:
                    ss = "60HZ 1P 15KW";
                    break;
                case 4:
                    ss = "60HZ 1P 15KW EG";
                    break;
                case 5:
                    ss = "60HZ 1P 16KW";
                    break;
                case 6:
                    ss = "60HZ 1P 17KW";
                    break;
                case 7:
                    ss = "60HZ 1P 20KW";
                    break;
                case 8:
                    ss = "60HZ 1P 10KW FS";
                    break;
                case 9:
                    ss = "60HZ 1P 13KW FS";
                    break;
                case 10:
                    ss = "60HZ 1P 16KW FS";
                    break;

                case 11:
                    ss = "60HZ 3P TRINITY";
                    break;
                case 12:
                    ss = "50HZ 3P TRINITY";
                    break;
                case 13:
                    ss = "50HZ 1P 08KVA";
                    break;
                case 14:
                    ss = "50HZ 1P 10KVA";
                    break;
                case 15:
                    ss = "50HZ 1P 11KVA";
                    break;
                case 16:
                    ss = "50HZ 1P 13KVA";
                    break;

                default:
                    ss = "UNKNOWN";
                    break;
            }

            return "MODEL: " + ss;

        }

        private void cb_gen_v_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Errors are ignored because Form1_Load sets the checkboxes before InitializeChart
                // creates the series; the handlers below follow the same pattern.
                chart1.Series[0].Enabled = cb_gen_v.Checked;
            } catch
            {
                //pfft
            }
            
        }

        private void cb_gen_i_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                chart1.Series[1].Enabled = cb_gen_i.Checked;
            }
            catch
            {
                //pfft
            }

        }

        private void cb_gen_freq_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                chart1.Series[2].Enabled = cb_gen_freq.Checked;
            }
            catch
            {
                //pfft
            }

        }

        private void cb_tda_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                chart1.Series[3].Enabled = cb_tda.Checked;
            }
            catch
            {
                //pfft
            }
        }

        private void cb_target_v_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                chart1.Series[4].Enabled = cb_target_v.Checked;
            }
            catch
            {
                //pfft
            }
        }

        double Get_Max(string series)
        {

            try
            { 

                // A placeholder series with no points, so an unknown name falls through to the
                // zero return.
                Series s = new Series("temp", 3);

                switch (series)
                {
                    case "Freq":
                        s = chart1.Series[2];
                        break;
                    case "Volt":
                        s = chart1.Series[0];
                        break;
                }

                // Needs at least two points. FindMaxByValue returns the point with the largest
                // first Y value; with fewer points, or on an error, the result is 0.
                if (s.Points.Count > 1 && s != null)
                {
                    return s.Points.FindMaxByValue().YValues[0];
                }
                else
                {
                    return 0.0f;
                }

            }
            catch
            {
                return 0.0f;
            }

        }

        private void b_Save_Click_1(object sender, EventArgs e)
        {

            // Unchecking manual scale runs cb_scale_CheckedChanged, which restores the automatic
            // range and limit lines before the capture; hiding series 1 leaves current out of this
            // first image.
            cb_scale.Checked = false;

            cb_gen_i.Checked = false;

            chart1.Refresh(); //repaint the chart without current

            // DrawToBitmap captures the whole form, so the header labels with codes and settings
            // are saved together with the plot.
            Bitmap bitmap = new Bitmap(this.Width, this.Height);
            this.DrawToBitmap(bitmap, new Rectangle(new Point(0, 0), bitmap.Size));

            string filename = "";

            // ToShortDateString follows the current culture; slashes are replaced because they
            // cannot appear in a file name.
            string today = "" + DateTime.Now.Date.ToShortDateString().Replace('/', '_');
            int index = cb_current_test.SelectedIndex;
            string genAbv = "";
            YS_Models.models ys_model = new YS_Models.models();

            // Layout 1 names the file after the model name looked up by build and model index,
            // with no separator between the test name and the date. Layout 0 uses the fuel, the
            // engine-size text minus its first character, and the node letter, for example
            // NG_<size>_K_Node_25_percent_1_pf_<date>.png.
            if (g_project == 1)
            {
                genAbv = ys_model.Get_YS_Models(g_build)[g_model_id] + "_";
                current_filename = genAbv + test_names[index] + today + ".png";
            }
            else
            {
                string tempSend = ys_model.Get_Duality_Engine_Size(g_param_group);
                tempSend = tempSend.Substring(1);
                tempSend = g_fuel_type + "_" + tempSend;
                char voltNode = cb_volt_node.Text[0];
                genAbv = "_" + voltNode + "_Node_";

                current_filename = tempSend + genAbv + test_names[index] + "_" + today + ".png";
            }
            l_status.ForeColor = Color.White;

            filename = Path.Combine(g_folder_path, current_filename);

            // The test is marked finished only if this first image saves; the second image handles
            // its own errors inside Save_with_Current.
            try
            {
                bitmap.Save(filename, ImageFormat.Png);

                Save_with_Current(test_names_w_I[index]);

                l_path.Text = "Saved --> " + filename;
                finished_tests[index] = true;
            }
            catch
            {
                l_path.Text = "FILE SAVE FAILED";
            }
            bitmap.Dispose();

        }

        void Save_with_Current(string test_name)
        {

            // Checking manual scale first copies the current limits into the boxes through
            // cb_scale_CheckedChanged; the lines below then overwrite them.
            cb_scale.Checked = true;

            try
            {

                // Each maximum is 110% of the highest plotted value, truncated: 250 V gives 275
                // and 62 Hz gives 68. With no data Get_Max returns 0, so the max is not above the
                // min and Update_Range leaves that axis alone.
                nb_y1_max.Value = (int)(Get_Max("Volt") * 1.1);
                nb_y2_max.Value = (int)(Get_Max("Freq") * 1.1);

                nb_y1_min.Value = 0;
                nb_y2_min.Value = 0;

                cb_gen_i.Checked = true;

                // Applies the boxes through Update_Range in manual mode, which also hides Apply
                // and clears the limit lines.
                b_apply_Click(null, null);

                chart1.Refresh(); //repaint the chart with current on the manual scale
                
            } catch
            {
                //quiet 
            }

            // Same capture and naming as b_Save_Click_1 but with the _w_I test names;
            // current_filename ends up holding this second name.
            Bitmap bitmap = new Bitmap(this.Width, this.Height);
            this.DrawToBitmap(bitmap, new Rectangle(new Point(0, 0), bitmap.Size));

            string filename = "";

            string today = "" + DateTime.Now.Date.ToShortDateString().Replace('/', '_');
            int index = cb_current_test.SelectedIndex;
            string genAbv = "";
            YS_Models.models ys_model = new YS_Models.models();

            if (g_project==1)
            {
                genAbv = ys_model.Get_YS_Models(g_build)[g_model_id] + "_";
                current_filename = genAbv + test_names_w_I[index] + today + ".png";
            }
            else
            {
                string tempSend = ys_model.Get_Duality_Engine_Size(g_param_group);
                tempSend = tempSend.Substring(1);
                tempSend = g_fuel_type + "_" + tempSend;
                char voltNode = cb_volt_node.Text[0];
                genAbv = "_" + voltNode + "_Node_";

                current_filename = tempSend + genAbv + test_names_w_I[index] + "_" + today + ".png";
            }
            l_status.ForeColor = Color.White;

            filename = Path.Combine(g_folder_path, current_filename);

            try
            {
                bitmap.Save(filename, ImageFormat.Png);

                l_path.Text = "Saved --> " + filename;
            }
            catch
            {
                l_path.Text = "FILE SAVE FAILED";
            }
            bitmap.Dispose();


            // Unchecking manual scale restores the automatic axes and limit lines; current stays
            // hidden afterwards.
            cb_scale.Checked = false;
            cb_gen_i.Checked = false;

        }

        private void b_browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowser = new FolderBrowserDialog();
            folderBrowser.Description = "Log Path";
            folderBrowser.ShowNewFolderButton = true;

            // Cancelling leaves the folder and the label as they were.
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                g_folder_path = folderBrowser.SelectedPath;
                l_path.Text = "Path: " + folderBrowser.SelectedPath;
            }

            // "Path: " is six characters long, so choosing a folder makes the label longer and
            // enables Save. The initial "Path:" label keeps Save disabled, while a "Saved --> "
            // label from an earlier save enables it.
            if(l_path.Text.Length>6)
            {
                b_save.Enabled = true;
            }
            else
            {
                b_save.Enabled = false;
            }
        }

        private void cb_scale_CheckedChanged(object sender, EventArgs e)
        {
            
            // Checking copies the automatic limits into the boxes and shows them; unchecking hides
            // the boxes and redraws the automatic range.
            if (cb_scale.Checked == true)
            {
                nb_y1_min.Value = (decimal)g_volt_min;
                nb_y1_max.Value = (decimal)g_volt_max;

                nb_y2_min.Value = (decimal)g_freq_min;
                nb_y2_max.Value = (decimal)g_freq_max;

                gb_scale.Visible = true;
            }
            else
            {
                gb_scale.Visible = false;
                Update_Range(sender, e);
            }

            nb_y1_min.Update();
            nb_y1_max.Update();
            nb_y2_min.Update();
            nb_y2_max.Update();

        }

        private void cb_scale_ValueChanged(object sender, EventArgs e)
        {
            // Any change in a box shows Apply; the new values take effect only when Apply is
            // clicked.
            b_apply.Visible = true;
            b_apply.Update();
        }

        private void b_apply_Click(object sender, EventArgs e)
        {
            // Update_Range uses the boxes only while manual scale is checked; otherwise it redraws
            // the automatic range.
            b_apply.Visible = false;
            b_apply.Update();
            Update_Range(sender, e);

        }

        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {

            try { 
            //displays input shown on graph depending on  mouse's pixel
                Point p = new Point(e.X, e.Y);
                // Converts the mouse pixel to values on the X axis and both Y axes. This throws
                // before the chart has been laid out, and the catch ignores that.
                double x = chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                double y1 = chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);
                double y2 = chart1.ChartAreas[0].AxisY2.PixelPositionToValue(e.Y);
                chart1.ChartAreas[0].CursorX.Interval = 0.0f;
                chart1.ChartAreas[0].CursorY.Interval = 0.0f;
                chart1.ChartAreas[0].CursorX.LineColor = Color.DarkSlateGray;
                chart1.ChartAreas[0].CursorY.LineColor = Color.DarkSlateGray;
                // Moves both cursor lines to the mouse; an Interval of 0 means the position is not
                // snapped to steps.
                chart1.ChartAreas[0].CursorX.SetCursorPixelPosition(p, true);
                chart1.ChartAreas[0].CursorY.SetCursorPixelPosition(p, true);
                l_cursor.Visible = true;
                l_cursor.Text = "X  axis (sec): " + Math.Round(x, 1);
                l_cursor.Text += "\nY1 axis (V)  : " + Math.Round(y1, 1);
                l_cursor.Text += "\nY2 axis (Hz) : " + Math.Round(y2, 1);
                l_cursor.Update();
            } catch
            {
                //just ignore
            }
        }


        private void chart1_MouseLeave(object sender, EventArgs e)
        {
            //gone when mouse leaves the chart area
            Point p = new Point(0, 0);
            // Puts both cursor lines at the chart's top-left pixel instead of following the mouse.
            chart1.ChartAreas[0].CursorX.SetCursorPixelPosition(p, true);
            chart1.ChartAreas[0].CursorY.SetCursorPixelPosition(p, true);
        }
        
        private void chart1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void b_redo_test_Click(object sender, EventArgs e)
        {

            // l_path holds either "Path: folder" after Browse or "Saved --> file" after a save;
            // only the second form yields a file path.
            string file_location = l_path.Text;

            if (file_location.StartsWith("Saved --> "))
            {
                file_location = file_location.Substring("Saved --> ".Length);
            }

            if (MessageBox.Show("Are you sure you want to redo test? \nREDOING TEST WILL DELETE OLD FILE", "Are you sure?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // With a folder label, File.Exists is false and nothing is deleted, but the test
                // is still marked unfinished. Otherwise the file named in l_path and the file
                // named by current_filename in the same folder are deleted; File.Delete does not
                // throw when a file is missing.
                if(File.Exists(file_location))
                {
                    File.Delete(file_location);
                    File.Delete(Path.Combine(Path.GetDirectoryName(file_location), current_filename));   //its image with current
                }
      
                // The next worker report makes UpdateForm strip the Done suffix from this label
                // and recolour it.
                finished_tests[cb_current_test.SelectedIndex] = false;
            }
          
           

        }
    }
}
