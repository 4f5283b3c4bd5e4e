/*
 * Drives Form1 through its own controls to check start-up, reading the CAN bus, plotting, the
 * controller identity labels, the ISO limit lines, manual scaling, the chart cursor and saving
 * screenshots. Each test hands FormDriver.Run a cycle of frames, written as ID#DATA hex lines in
 * the form the Canlib stub reads. It also passes a callback that finds controls by name, clicks
 * them, and uses WaitFor until the form reaches the state under test. A dialog is handled by
 * calling Answer before the click that opens it. Tests that write files get a fresh temp folder,
 * and the two that move the current directory restore it in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using static EngSim.Tests.FormDriver;

namespace EngSim.Tests
{
    public class Form1Tests
    {
        //0x5A5ABB: 240 V, 12.5 A, 60.0 / 60.3 / 60.6 Hz, TDA 30 %, target 120 x 2
        static readonly string[] g_plot_frames =
        {
            "185A5BBB#0001000200030000",
            "185A5ABB#00F0007D02581E78",
            "185A5ABB#00F0007D025B1E78",
            "185A5ABB#00F0007D025E1E78"
        };

        /// <summary>
        /// The fuel value goes in as a single hex digit inside the second frame, so only 0 to 9
        /// keep that frame at sixteen hex digits. The theory below uses 0 to 3, which show as LP,
        /// NG, DSL and UNKNOWN.
        /// </summary>
        static string[] standard_frames(int fuel)
        {
            return new[]
            {
                "185A5BBB#0001000200030000",            //vcodes 1 2 3
                "185A5CBB#005E0006000" + fuel + "0000", //build 94, parameter group 6
                "185A5DBB#0011001200130004",            //gcodes 17 18 19, emissions 4
                "185A5ABB#00F0007D02581E78"
            };
        }

        /// <summary>
        /// The fifth frame carries the same readings as the second plot frame, so plotting still
        /// runs while the settings frames are read.
        /// </summary>
        static readonly string[] g_two_pole_frames =
        {
            "185A5BCC#0102030405005E01",    //PID 1 2 3, VF 4, FV 5, build 94, NG
            "185A5CCC#006400C801010201",    //CF 100 200, model 1, gain reduction No Load 33% En
            "185A5DCC#010A14000B150000",    //load apply En 10 20, load dump Dis 11 21
            "185A5ECC#012C00C832000000",    //durations 300 200
            "185A5ACC#00F0007D02581E78"
        };

        /// <summary>
        /// Today's date in the culture's short form, with slashes turned into underscores. This is
        /// the suffix the saved file names are expected to end with, and it is read once when the
        /// class loads.
        /// </summary>
        static readonly string g_today = DateTime.Now.Date.ToShortDateString().Replace('/', '_');

        /// <summary>
        /// Every axis check goes through the first chart area of chart1.
        /// </summary>
        static ChartArea area(Form1 form)
        {
            return Find<Chart>(form, "chart1").ChartAreas[0];
        }

        /// <summary>
        /// Start toggles between reading and stopped. This press begins reading, and the test then
        /// waits until the form shows what it needs.
        /// </summary>
        static void start_reading(Form1 form, Func<bool> until)
        {
            Find<Button>(form, "Start").PerformClick();
            WaitFor(until);
        }

        /// <summary>
        /// The GUID in N format is 32 hex digits without dashes, so every test that writes files
        /// gets its own folder under the temp path.
        /// </summary>
        static string temp_folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "engsim_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        //STOP, then Browse to the folder through the dialog's folder tree
        static void stop_and_browse(Form1 form, string folder)
        {
            Find<Button>(form, "Start").PerformClick();
            // The answer is registered before the Browse click that opens the dialog, the same
            // order the redo test uses. It selects the target folder's node in the dialog's tree
            // and confirms with OK.
            Answer("OK", dialog =>
            {
                TreeView tree = All(dialog).OfType<TreeView>().First();
                tree.SelectedNode = find_node(tree.Nodes, folder);
            });
            Find<Button>(form, "b_browse").PerformClick();
        }

        /// <summary>
        /// Depth-first search of the dialog's tree by the path held in each node's Tag. The Desktop
        /// and MyComputer roots are always opened, but any other node is opened only when its path
        /// is a prefix of the target. For /tmp/engsim_x the walk therefore goes /, then /tmp, then
        /// the folder itself. It returns null when nothing matches.
        /// </summary>
        static TreeNode find_node(TreeNodeCollection nodes, string folder)
        {
            foreach (TreeNode node in nodes)
            {
                string tag = node.Tag as string;
                if (tag == folder)
                {
                    return node;
                }
                if (tag == "Desktop://" || tag == "MyComputer://" || (tag != null && folder.StartsWith(tag)))
                {
                    node.Expand();
                    TreeNode found = find_node(node.Nodes, folder);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The test index is chosen before Save is clicked, because the file names below depend on
        /// the selected test.
        /// </summary>
        static void save(Form1 form, int test)
        {
            Find<ComboBox>(form, "cb_current_test").SelectedIndex = test;
            Find<Button>(form, "b_save").PerformClick();
        }

        [Fact]
        public void start_without_argument_opens_ready_and_leaves_no_update_files()
        {
            string folder = temp_folder();
            string cwd = Directory.GetCurrentDirectory();
            // The current directory becomes an empty folder, so the final Assert.Empty catches any
            // file the form writes there at start-up. The finally block restores it even when an
            // assertion fails.
            Directory.SetCurrentDirectory(folder);
            try
            {
                Run(g_plot_frames, form =>
                {
                    Assert.Equal("Scope v2.05", form.Text);
                    Assert.Equal("Ready to Run!", Find<Label>(form, "l_status").Text);
                    Assert.Equal(0, Find<ComboBox>(form, "cb_volt_node").SelectedIndex);
                    Assert.Equal("Standard / Block Load", Find<ComboBox>(form, "cb_plot_type").Text);
                    Assert.Equal("G1", Find<ComboBox>(form, "cb_iso").Text);
                    Assert.Equal(5, Find<Chart>(form, "chart1").Series.Count);
                    Assert.Equal(30, area(form).AxisX.Maximum);
                    Assert.Equal(300, area(form).AxisY.Maximum);
                    Assert.Equal(100, area(form).AxisY2.Maximum);
                });
                Assert.Empty(Directory.GetFileSystemEntries(folder));
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }

        [Fact]
        public void start_with_true_removes_the_update_leftovers()
        {
            string folder = temp_folder();
            string cwd = Directory.GetCurrentDirectory();
            // Lays out update leftovers in the current directory: a temp_ISO_Plotter_folder
            // holding an exe, and update_iso_plotter.bat.
            Directory.CreateDirectory(Path.Combine(folder, "temp_ISO_Plotter_folder"));
            File.WriteAllText(Path.Combine(folder, "temp_ISO_Plotter_folder", "ISO_Plotter.exe"), "new");
            File.WriteAllText(Path.Combine(folder, "update_iso_plotter.bat"), "copy");
            Directory.SetCurrentDirectory(folder);
            try
            {
                // Only start-up matters here, so the callback is empty. The "true" argument must
                // remove both leftovers and leave the folder empty.
                Run(g_plot_frames, form => { }, "true");
                Assert.Empty(Directory.GetFileSystemEntries(folder));
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }

        [Fact]
        public void start_and_stop_read_the_bus()
        {
            Run(g_plot_frames, form =>
            {
                Button start = Find<Button>(form, "Start");
                Label status = Find<Label>(form, "l_status");

                start.PerformClick();
                Assert.Equal("Reading...", status.Text);
                Assert.Equal("STOP", start.Text);
                Assert.Equal(Color.Red, start.BackColor);
                Assert.False(Find<Button>(form, "b_browse").Enabled);

                // The second press stops reading and turns Browse back on. Save stays off until a
                // folder has been chosen, as the browse test shows.
                start.PerformClick();
                Assert.Equal("Stopped", status.Text);
                Assert.Equal("START", start.Text);
                Assert.Equal(Color.SeaGreen, start.BackColor);
                Assert.True(Find<Button>(form, "b_browse").Enabled);
                Assert.False(Find<Button>(form, "b_save").Enabled);
            });
        }

        [Fact]
        public void start_without_a_can_channel_shows_the_bus_error()
        {
            // Null frames take the place of a bus, so Start reports the bus error instead of
            // reading.
            Run(null, form =>
            {
                Find<Button>(form, "Start").PerformClick();
                Assert.Equal("CAN bus error", Find<Label>(form, "l_status").Text);
            });
        }

        [Fact]
        public void frames_are_plotted_on_the_five_series()
        {
            Run(g_plot_frames, form =>
            {
                SeriesCollection series = Find<Chart>(form, "chart1").Series;
                // Waiting for more than 50 points makes sure several full cycles of the four
                // frames have been plotted.
                start_reading(form, () => series[0].Points.Count > 50);

                //the first frames in the order they came: the average of the last three rises
                double[] first = series[2].Points.Take(3).Select(p => p.YValues[0]).ToArray();
                // Only the order of the first three frequency points is checked, not their values.
                Assert.True(first[0] < first[1] && first[1] < first[2], string.Join(", ", first));

                double[] last = series.Select(s => s.Points[s.Points.Count - 1].YValues[0]).ToArray();
                // Series order is voltage, current, frequency, TDA, target. The frames cycle
                // through 60.0, 60.3 and 60.6 Hz, and (60.0 + 60.3 + 60.6) / 3 = 60.3 whichever of
                // the three came last. The fifth series shows 240, which is the target 120
                // doubled. Rounding to three places absorbs floating-point error from the
                // averaging.
                Assert.Equal(new double[] { 240, 12.5, 60.3, 30, 240 }, last.Select(v => Math.Round(v, 3)));
                // Neighbouring points are 0.004 s apart, the same as the stub's 4 ms between
                // frames. The X axis keeps a 30 s span while new points arrive.
                Assert.Equal(0.004, series[0].Points[1].XValue - series[0].Points[0].XValue, 6);
                Assert.Equal(30, area(form).AxisX.Maximum - area(form).AxisX.Minimum, 6);

                Assert.Equal("240 V", Find<Label>(form, "l_volt").Text);
                Assert.Equal("60.3 Hz ", Find<Label>(form, "l_freq").Text);
                Assert.Equal("12.5 Amp ", Find<Label>(form, "l_curr").Text);
            });
        }

        [Theory]
        [InlineData(0, "LP")]
        [InlineData(1, "NG")]
        [InlineData(2, "DSL")]
        [InlineData(3, "UNKNOWN")]
        public void standard_controller_identity_is_shown(int fuel, string fuel_name)
        {
            Run(standard_frames(fuel), form =>
            {
                // The emissions code comes in the third frame of the cycle, so once it shows, the
                // version and build frames before it have also been read.
                start_reading(form, () => Find<Label>(form, "l_emissions_code").Text == "EMISSIONS CODE : 4");

                Assert.Equal("FUEL   : " + fuel_name, Find<Label>(form, "l_fuel").Text);
                Assert.Equal("BUILD  : 94", Find<Label>(form, "l_build").Text);
                Assert.Equal("PARAM  : 6", Find<Label>(form, "l_parameter_group").Text);
                Assert.Equal("VCODE1 : 1", Find<Label>(form, "l_vcode1").Text);
                Assert.Equal("VCODE2 : 2", Find<Label>(form, "l_vcode2").Text);
                Assert.Equal("VCODE3 : 3", Find<Label>(form, "l_vcode3").Text);
                Assert.Equal("GCODE1 : 17", Find<Label>(form, "l_gcode_1").Text);
                Assert.Equal("GCODE2 : 18", Find<Label>(form, "l_gcode_2").Text);
                Assert.Equal("GCODE3 : 19", Find<Label>(form, "l_gcode_3").Text);
                Assert.Equal("EMISSIONS CODE : 4", Find<Label>(form, "l_emissions_code").Text);
            });
        }

        [Fact]
        public void two_pole_controller_settings_are_shown()
        {
            Run(g_two_pole_frames, form =>
            {
                // The 200 on the load-dump label comes from the durations frame, the fourth of the
                // cycle, so every settings frame before it is in by then.
                start_reading(form, () => Find<Label>(form, "l_gcode_2").Text.EndsWith(" 200"));

                Assert.Equal("BUILD  : 94", Find<Label>(form, "l_build").Text);
                Assert.Equal("FUEL   : NG", Find<Label>(form, "l_fuel").Text);
                // This one label joins the model, PID, VF/FV and CF lines with newlines. Ramp rate
                // and Min PWM below are checked by prefix only.
                Assert.Equal("MODEL: 60HZ 1P 10KW\nPID  : 1 2 3\nVF   : 4     FV : 5\nCF   : 100, 200\n", Find<Label>(form, "l_vcode1").Text);
                Assert.Equal("Gain Reduction : No Load 33% En", Find<Label>(form, "l_parameter_group").Text);
                Assert.Equal("Load Apply : En 10 20 300", Find<Label>(form, "l_gcode_1").Text);
                Assert.Equal("Load Dump : Dis 11 21 200", Find<Label>(form, "l_gcode_2").Text);
                Assert.StartsWith(" Ramp Rate: ", Find<Label>(form, "l_gcode_3").Text);
                Assert.StartsWith("Min PWM: ", Find<Label>(form, "l_emissions_code").Text);
            });
        }

        [Theory]
        [InlineData(3, 1, 320, 680, 40, 44, 72, "G2", 384, 600, 48, 67)]      //K (480 V), G2
        [InlineData(5, 2, 160, 300, 20, 34, 62, "G3", 187, 264, 42.5, 55)]   //M (220 V), G3
        public void iso_limit_lines_follow_node_and_level(int node, int level, double y_min, double y_max, double y_step,
            double y2_min, double y2_max, string level_name, double volt_low, double volt_high, double freq_low, double freq_high)
        {
            Run(g_plot_frames, form =>
            {
                Find<ComboBox>(form, "cb_volt_node").SelectedIndex = node;
                Find<ComboBox>(form, "cb_iso").SelectedIndex = level;

                Axis y = area(form).AxisY, y2 = area(form).AxisY2;
                // In both cases the Y2 interval is 4, a seventh of each range: (72 − 44) / 7 = (62
                // − 34) / 7 = 4.
                Assert.Equal(new[] { y_min, y_max, y_step }, new[] { y.Minimum, y.Maximum, y.Interval });
                Assert.Equal(new[] { y2_min, y2_max, 4 }, new[] { y2.Minimum, y2.Maximum, y2.Interval });
                // Worked numbers for the Y limit lines: 384 = 0.8 × 480 and 600 = 1.25 × 480 for
                // node K at G2, and 187 = 0.85 × 220 and 264 = 1.2 × 220 for node M at G3.
                Assert.Equal(new[] { volt_low, volt_high }, y.StripLines.Select(l => l.IntervalOffset));
                // The Y2 strip lines are listed high first, then low. On the Y axis the order is
                // the other way round.
                Assert.Equal(new[] { freq_high, freq_low }, y2.StripLines.Select(l => l.IntervalOffset));
                Assert.All(y.StripLines, l => Assert.Equal(level_name + " (volt)", l.Text));
                // Whatever the node and level, the X axis also has a line every 5 s, starting from
                // 0.
                Assert.Contains(area(form).AxisX.StripLines, l => l.Interval == 5 && l.IntervalOffset == 0);
            });
        }

        [Fact]
        public void diesel_takes_the_bmep_low_frequency()
        {
            Run(standard_frames(2), form =>
            {
                // The level is chosen only after the fuel label shows DSL, because the frequency
                // limit depends on the fuel read from the bus.
                start_reading(form, () => Find<Label>(form, "l_fuel").Text == "FUEL   : DSL");
                Find<ComboBox>(form, "cb_iso").SelectedIndex = 1;

                // At G2 the theory above has 48 as the low line at node K. With diesel fuel the
                // low line is 54 and the high line stays at 67.
                Assert.Equal(new double[] { 67, 54 }, area(form).AxisY2.StripLines.Select(l => l.IntervalOffset));
            });
        }

        [Fact]
        public void manual_scale_applies_the_numbers_and_unticking_restores_iso()
        {
            Run(g_plot_frames, form =>
            {
                CheckBox scale = Find<CheckBox>(form, "cb_scale");
                Button apply = Find<Button>(form, "b_apply");
                NumericUpDown y1_max = Find<NumericUpDown>(form, "nb_y1_max");

                scale.Checked = true;
                Assert.True(Find<GroupBox>(form, "gb_scale").Visible);
                // Ticking the box fills in the manual numbers before anything is applied.
                Assert.Equal(new decimal[] { 180, 324, 45, 71 }, new[] { "nb_y1_min", "nb_y1_max", "nb_y2_min", "nb_y2_max" }.Select(n => Find<NumericUpDown>(form, n).Value));

                // Apply hides itself once the values are in use. Editing any number shows it
                // again, so it appears only while there are unapplied changes.
                apply.PerformClick();
                Assert.False(apply.Visible);
                y1_max.Value = 300;
                Assert.True(apply.Visible);
                apply.PerformClick();

                Axis y = area(form).AxisY, y2 = area(form).AxisY2;
                // When scaled by hand, each interval is a tenth of its range: (300 − 180) / 10 =
                // 12 and (71 − 45) / 10 = 2.6.
                Assert.Equal(new double[] { 180, 300, 12 }, new[] { y.Minimum, y.Maximum, y.Interval });
                Assert.Equal(new double[] { 45, 71, 2.6 }, new[] { y2.Minimum, y2.Maximum, Math.Round(y2.Interval, 3) });

                scale.Checked = false;
                Assert.False(Find<GroupBox>(form, "gb_scale").Visible);
                // Unticking puts Y back on the ISO scale for the current node and level, 160 to
                // 340 in steps of 20, not on the typed values.
                Assert.Equal(new double[] { 160, 340, 20 }, new[] { y.Minimum, y.Maximum, y.Interval });
            });
        }

        [Fact]
        public void legend_boxes_show_and_hide_the_series()
        {
            Run(g_plot_frames, form =>
            {
                SeriesCollection series = Find<Chart>(form, "chart1").Series;

                Find<CheckBox>(form, "cb_gen_v").Checked = false;
                Find<CheckBox>(form, "cb_tda").Checked = true;

                // The boxes map to series by position: cb_gen_v controls the first and cb_tda the
                // fourth. The other three keep their start state, in which the fifth is off.
                Assert.Equal(new[] { false, true, true, true, false }, series.Select(s => s.Enabled));
            });
        }

        [Fact]
        public void mouse_over_the_chart_reads_the_three_axes()
        {
            Run(g_plot_frames, form =>
            {
                Chart chart = Find<Chart>(form, "chart1");
                MouseEventArgs centre = new MouseEventArgs(MouseButtons.None, 0, chart.Width / 2, chart.Height / 2, 0);
                // OnMouseMove is protected, so reflection is used to raise it as if the mouse had
                // moved.
                typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(chart, new object[] { centre });

                Match readout = Regex.Match(Find<Label>(form, "l_cursor").Text, @"X  axis \(sec\): (.+)\nY1 axis \(V\)  : (.+)\nY2 axis \(Hz\) : (.+)");
                Assert.True(readout.Success);
                // With the start-up axes of 0 to 30 s, 0 to 300 V and 0 to 100 Hz, the middle
                // reads near 15, 150 and 50. The ranges allow for the plot not being centred
                // exactly in the chart.
                Assert.InRange(double.Parse(readout.Groups[1].Value), 14.5, 15.5);
                Assert.InRange(double.Parse(readout.Groups[2].Value), 145, 155);
                Assert.InRange(double.Parse(readout.Groups[3].Value), 48, 52);
            });
        }

        [Fact]
        public void browse_sets_the_path_and_enables_save()
        {
            string folder = temp_folder();
            Run(g_plot_frames, form =>
            {
                // The condition is always true, so this only starts reading. Browse can be clicked
                // only after the STOP inside stop_and_browse.
                start_reading(form, () => true);
                stop_and_browse(form, folder);

                Assert.Equal("Path: " + folder, Find<Label>(form, "l_path").Text);
                Assert.True(Find<Button>(form, "b_save").Enabled);
            });
        }

        [Fact]
        public void saving_every_test_writes_two_pngs_each_and_finishes()
        {
            string folder = temp_folder();
            string[] names = { "25_percent_1_pf", "50_percent_1_pf", "75_percent_1_pf", "100_percent_1_pf", "100_percent_1_pf_steady_state",
                "25_percent_08_pf", "50_percent_08_pf", "75_percent_08_pf", "100_percent_08_pf", "100_percent_08_pf_steady_state",
                "Startup", "Unloaded_steady_state", "Low_Speed_Exercise_startup", "Low_Speed_Exercise_to_high_speed" };
            Run(standard_frames(0), form =>
            {
                // Waiting for the parameter group ensures the controller identity is in before
                // saving. The file prefix begins with the fuel, LP, taken from fuel digit 0.
                start_reading(form, () => Find<Label>(form, "l_parameter_group").Text == "PARAM  : 6");
                stop_and_browse(form, folder);

                //each screenshot paints the form: the first without current, the second with it
                Series current = Find<Chart>(form, "chart1").Series[1];
                var shown = new System.Collections.Generic.List<bool>();
                // The handler records whether the current series is shown at each paint of the
                // form. The expected false then true means one screenshot without current and one
                // with it.
                PaintEventHandler paint = (sender, e) => shown.Add(current.Enabled);
                form.Paint += paint;
                save(form, 0);
                form.Paint -= paint;
                Assert.Equal(new[] { false, true }, shown);
                WaitFor(() => Find<Label>(form, "l_25pc_1pf").Text.EndsWith(" - Done"));
                Assert.Equal(Color.SeaGreen, Find<Label>(form, "l_25pc_1pf").ForeColor);
                // After the pair is saved, the path label names the file without _w_I.
                Assert.Equal("Saved --> " + Path.Combine(folder, "LP_30Kw_2_2L_A_Node_25_percent_1_pf_" + g_today + ".png"), Find<Label>(form, "l_path").Text);

                // Tests 1 to 13 are saved in order. After the last one the status turns to Tests
                // Finished!
                for (int test = 1; test < names.Length; test++)
                {
                    save(form, test);
                }
                WaitFor(() => Find<Label>(form, "l_status").Text == "Tests Finished!");
                Assert.Equal("Tests Finished!", Find<Label>(form, "l_status").Text);
            });

            // The files are checked after Run returns. Each name needs both the plain PNG and the
            // _w_I PNG, dated today.
            foreach (string name in names)
            {
                Assert.True(File.Exists(Path.Combine(folder, "LP_30Kw_2_2L_A_Node_" + name + "_" + g_today + ".png")), name);
                Assert.True(File.Exists(Path.Combine(folder, "LP_30Kw_2_2L_A_Node_" + name + "_w_I_" + g_today + ".png")), name);
            }
        }

        [Fact]
        public void two_pole_save_is_named_after_the_builds_model()
        {
            string folder = temp_folder();
            Run(g_two_pole_frames, form =>
            {
                start_reading(form, () => Find<Label>(form, "l_gcode_2").Text.EndsWith(" 200"));
                stop_and_browse(form, folder);
                // Index 10 is Startup in the list above. Here the date follows the test name
                // directly, with no underscore.
                save(form, 10);
            });

            // Ordering by length puts the plain name ahead of the longer _w_I name, so the
            // comparison does not depend on the order the files are listed in.
            Assert.Equal(new[] { "60HZ_1P_7KW_Startup" + g_today + ".png", "60HZ_1P_7KW_Startup_w_I" + g_today + ".png" },
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n.Length));
        }

        [Fact]
        public void chosen_test_is_gold_and_the_rest_silver()
        {
            Run(g_plot_frames, form =>
            {
                // Index 3 is 100% at 1 pf, following the order of the names in the save test.
                Find<ComboBox>(form, "cb_current_test").SelectedIndex = 3;
                WaitFor(() => Find<Label>(form, "l_100pc_1pf").ForeColor == Color.Gold);

                Assert.Equal("100%", Find<Label>(form, "l_100pc_1pf").Text);
                Assert.Equal(Color.Gold, Find<Label>(form, "l_100pc_1pf").ForeColor);
                Assert.Equal(Color.Silver, Find<Label>(form, "l_25pc_1pf").ForeColor);
            });
        }

        [Fact]
        public void redo_deletes_the_tests_files_only_when_confirmed()
        {
            string folder = temp_folder();
            Run(standard_frames(0), form =>
            {
                Label done_label = Find<Label>(form, "l_25pc_1pf");
                start_reading(form, () => Find<Label>(form, "l_parameter_group").Text == "PARAM  : 6");
                stop_and_browse(form, folder);
                save(form, 0);
                WaitFor(() => done_label.Text.EndsWith(" - Done"));
                // This keeps the saved file's path so that its deletion can be checked after a
                // confirmed redo.
                string last = Find<Label>(form, "l_path").Text.Substring("Saved --> ".Length);

                Answer("No");
                Find<Button>(form, "b_redo_test").PerformClick();
                // Pump gives the form 300 ms, so a deletion would have had time to show. After No,
                // both files and the Done label remain.
                Pump(300);
                Assert.Equal(2, Directory.GetFiles(folder).Length);
                Assert.Equal("25% - Done", done_label.Text);

                Answer("Yes");
                Find<Button>(form, "b_redo_test").PerformClick();
                // After Yes, both files of the test are deleted and the label drops " - Done",
                // going back to just the percentage.
                WaitFor(() => done_label.Text == "25%");
                Assert.False(File.Exists(last));
                Assert.Empty(Directory.GetFiles(folder));
                Assert.Equal("25%", done_label.Text);
            });
        }
    }
}
