/*
 * Stand-in for Excel as the host of an add-in: ExcelHost <add-in dll> [files to open...]. It opens
 * the files in the stand-in Excel (a blank book when none is a workbook), starts the add-in through
 * its ThisAddIn, raises its ribbons' Load and shows a window: the ribbon tab, the active sheet's
 * cells, its sheet tabs, the open workbooks, Open and Close, and the last macro run. Every state
 * shown is read again from the ribbon objects after each click and event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    /// <summary>
    /// Loads the add-in from the DLL named first, starts it on one Excel.Application shared by
    /// every view, and lays its ribbon tabs out as group boxes of plain Windows Forms controls.
    /// Each click on a ribbon button, menu entry, Open or Close, and each change of workbook or
    /// sheet, goes through Act, which runs it, shows any exception's message in a box and then
    /// rewrites the control states, workbook list, sheet tabs and cells. The refreshing flag makes
    /// Act ignore the selection events that this rewriting raises.
    /// </summary>
    public class HostForm : Form
    {
        private readonly Excel.Application app = new Excel.Application();
        private readonly OfficeRibbon[] ribbons;
        private readonly Dictionary<Control, RibbonControl> shown = new Dictionary<Control, RibbonControl>();
        private readonly DataGridView cells = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly TabControl sheetTabs = new TabControl { Dock = DockStyle.Bottom, Height = 24 };
        private readonly ComboBox books = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        private readonly Label status = new Label { Dock = DockStyle.Bottom, Height = 20 };
        private bool refreshing;

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new HostForm(args));
        }

        public HostForm(string[] args)
        {
            Text = "Excel (stand-in) - " + Path.GetFileName(args[0]);
            Size = new Size(1360, 760);
            foreach (string file in args.Skip(1))
                app.Workbooks.Open(Path.GetFullPath(file));
            if (app.Workbooks.Count == 0)
                app.Workbooks.Add();

            Type addInType = Assembly.LoadFrom(args[0]).GetTypes().First(t => t.IsSubclassOf(typeof(Microsoft.Office.Tools.AddIn)));
            var addIn = (Microsoft.Office.Tools.AddIn)Activator.CreateInstance(addInType);
            ribbons = addIn.Start(app);

            var ribbonBar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 160, WrapContents = false, AutoScroll = true };
            foreach (RibbonTab tab in ribbons.SelectMany(r => r.Tabs))
            {
                ribbonBar.Controls.Add(new Label { Text = tab.Label, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                foreach (RibbonGroup group in tab.Groups)
                {
                    // Controls stand in columns of up to three, as on Excel's ribbon.
                    var box = new GroupBox { Text = group.Label };
                    int x = 8, y = 18, columnWidth = 0;
                    foreach (RibbonControl control in group.Items)
                    {
                        Control ui = Show(control);
                        if (y + ui.PreferredSize.Height > 130)
                        {
                            x += columnWidth + 6;
                            y = 18;
                            columnWidth = 0;
                        }
                        ui.Location = new Point(x, y);
                        box.Controls.Add(ui);
                        y += ui.PreferredSize.Height + 4;
                        columnWidth = Math.Max(columnWidth, ui.PreferredSize.Width);
                    }
                    box.Size = new Size(Math.Max(x + columnWidth + 8, TextRenderer.MeasureText(group.Label, Font).Width + 16), 140);
                    ribbonBar.Controls.Add(box);
                }
            }
            if (ribbonBar.Controls.Count == 0)
                ribbonBar.Controls.Add(new Label { Text = "The add-in built no ribbon (is its Installfolder set?)", AutoSize = true });

            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            var open = new Button { Text = "Open...", AutoSize = true };
            var close = new Button { Text = "Close workbook", AutoSize = true };
            bar.Controls.AddRange(new Control[] { new Label { Text = "Workbooks:", AutoSize = true }, books, open, close });
            Controls.AddRange(new Control[] { cells, sheetTabs, status, bar, ribbonBar });

            books.SelectedIndexChanged += (s, e) => Act(() => app.Workbooks[books.SelectedIndex + 1].Activate());
            sheetTabs.SelectedIndexChanged += (s, e) => Act(() => ((Excel.Worksheet)app.ActiveWorkbook.Sheets[sheetTabs.SelectedIndex + 1]).Select());
            close.Click += (s, e) => Act(() => app.ActiveWorkbook?.Close());
            open.Click += (s, e) =>
            {
                using (var dialog = new OpenFileDialog { Filter = "Workbooks and add-ins|*.xlsx;*.xla" })
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                        Act(() => app.Workbooks.Open(dialog.FileName));
            };
            Shown += (s, e) => Act(() => { foreach (OfficeRibbon ribbon in ribbons) ribbon.PerformLoad(); });
        }

        /// <summary>A Windows Forms control for a ribbon control; a menu opens its items as a drop-down.</summary>
        private Control Show(RibbonControl control)
        {
            Control ui;
            // Only check boxes, separators and menus are told apart; every other ribbon control,
            // whatever its kind on Excel's ribbon, shows here as a plain button that raises its
            // click.
            if (control is RibbonCheckBox)
                ui = new CheckBox { AutoCheck = false, AutoSize = true };
            else if (control is RibbonSeparator)
                ui = new Label { BorderStyle = BorderStyle.Fixed3D, Height = 2, Width = 100 };
            else
                ui = new Button { AutoSize = true };
            if (control is RibbonMenu menu)
                ui.Click += (s, e) => DropDown(menu).Show(ui, new Point(0, ui.Height));
            else if (!(control is RibbonSeparator))
                ui.Click += (s, e) => Act(control.PerformClick);
            ui.Text = Caption(control);
            shown[ui] = control;
            return ui;
        }

        /// <summary>The label, or the image's name for a control whose label is blank.</summary>
        private static string Caption(RibbonControl control) =>
            string.IsNullOrWhiteSpace(control.Label) ? control.OfficeImageId : control.Label;

        private ContextMenuStrip DropDown(RibbonMenu menu)
        {
            var strip = new ContextMenuStrip();
            foreach (RibbonControl item in menu.Items.Where(i => i.Visible))
            {
                if (item is RibbonSeparator)
                {
                    strip.Items.Add(new ToolStripSeparator());
                    continue;
                }
                var entry = new ToolStripMenuItem(item.Label) { Enabled = item.Enabled, Checked = (item as RibbonCheckBox)?.Checked ?? false };
                entry.Click += (s, e) => Act(item.PerformClick);
                strip.Items.Add(entry);
            }
            return strip;
        }

        /// <summary>Does what the user chose, then shows every state again.</summary>
        private void Act(Action action)
        {
            if (refreshing)
                return;
            try
            {
                action();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Excel");
            }
            RefreshAll();
        }

        private void RefreshAll()
        {
            refreshing = true;
            foreach (var pair in shown)
            {
                pair.Key.Text = Caption(pair.Value);
                pair.Key.Enabled = pair.Value.Enabled;
                pair.Key.Visible = pair.Value.Visible;
                if (pair.Key is CheckBox box)
                    box.Checked = ((RibbonCheckBox)pair.Value).Checked;
            }

            books.Items.Clear();
            foreach (Excel.Workbook book in app.Workbooks)
                books.Items.Add(book.Name);
            Excel.Workbook active = app.ActiveWorkbook;
            books.SelectedIndex = active == null ? -1 : books.Items.IndexOf(active.Name);

            sheetTabs.TabPages.Clear();
            cells.Rows.Clear();
            cells.Columns.Clear();
            if (active != null)
            {
                foreach (Excel.Worksheet sheet in active.Sheets)
                    sheetTabs.TabPages.Add(sheet.Name, sheet.Name);
                sheetTabs.SelectedIndex = sheetTabs.TabPages.IndexOfKey(active.ActiveSheet.Name);
                ShowCells(active.ActiveSheet);
            }
            status.Text = "Last macro run: " + (app.MacroRuns.LastOrDefault() ?? "none");
            refreshing = false;
        }

        private void ShowCells(Excel.Worksheet sheet)
        {
            Excel.Range used = sheet.UsedRange;
            int rows = used.Row + used.Rows.Count - 1, columns = used.Column + used.Columns.Count - 1;
            for (int c = 1; c <= columns; c++)
                cells.Columns.Add("c" + c, ((Excel.Range)sheet.Cells[1, c]).get_Address().Split('$')[1]);
            for (int r = 1; r <= rows; r++)
            {
                int index = cells.Rows.Add(Enumerable.Range(1, columns).Select(c => ((Excel.Range)sheet.Cells[r, c]).Value2).ToArray());
                cells.Rows[index].HeaderCell.Value = r.ToString();
                cells.Rows[index].Visible = !((Excel.Range)sheet.Rows[r + ":" + r, Type.Missing]).Hidden;
            }
        }
    }
}
