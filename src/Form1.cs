/*
 * Keeps a command queue shown in listView1 in step with a database file through the static
 * MySQLite calls, and runs the waiting rows one after another. At load the categories and queue
 * rows are read in; each row keeps its visible cells in named subitems and its other fields in a
 * HiddenItem in its Tag. id_map ties each HiddenItem id to the row's current list index, so every
 * handler that adds, deletes or moves rows updates it, and progress reports find their row only
 * through it. Run hands the waiting rows to backgroundWorker1, whose reports arrive in
 * ProgressChanged on the UI thread, which updates the row and writes it back; the list buttons
 * stay disabled until the worker completes.
 */
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

namespace CommandQueueManager
{
    /// <summary>
    /// The main window: the queue in listView1, the editor for one row, the categories, and the
    /// buttons that change and run the queue.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// The subitem names that MySQLite.ExecuteSQL reads, in column order.
        /// </summary>
        private static readonly string[] columns = { "name", "category", "progress", "elapsed", "time_start", "time_end", "pid" };
        /// <summary>
        /// Start and end times are shown and stored to the whole second, so two times in the same
        /// second compare equal.
        /// </summary>
        private const string time_format = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Maps a HiddenItem id to its row's index in listView1; it must follow every add, delete
        /// and move, because progress reports locate rows only through it.
        /// </summary>
        private IdMap id_map = new IdMap();

        public Form1()
        {
            InitializeComponent();
            // A DropDownList combo starts at -1; selecting Normal here means a row added before
            // any selection gets pri 0, not -1.
            comboBoxPri.SelectedIndex = 0;
        }

        /// <summary>
        /// A list row whose subitems carry the column names, with its HiddenItem in the Tag.
        /// </summary>
        internal static ListViewItem NewItem(HiddenItem hidden, params string[] texts)
        {
            // texts needs at least one entry per column, seven in all; texts[0] becomes the row
            // text, which is also SubItems[0].
            ListViewItem item = new ListViewItem(texts[0]);
            // Named subitems let the handlers read cells as SubItems["progress"] rather than by
            // position.
            item.SubItems[0].Name = columns[0];
            for (int i = 1; i < columns.Length; i++)
            {
                item.SubItems.Add(new ListViewItem.ListViewSubItem(item, texts[i]) { Name = columns[i] });
            }
            item.Tag = hidden;
            return item;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The file is created before both reads below, which need it.
            MySQLite.CreateDbFile();
            foreach (DataRow row in MySQLite.GetCategory().Rows)
            {
                listBoxCategory.Items.Add(row["name"].ToString());
            }
            // The combo box is filled from the list box rather than from the file, so the two
            // always hold the same entries.
            ShowCategories();
            foreach (DataRow row in MySQLite.GetQueue().Rows)
            {
                // status_id comes from the file, so rows that already ran are skipped by Run until
                // they are reset.
                HiddenItem hidden = new HiddenItem(Convert.ToInt32(row["id"]), row["cmd"].ToString(), row["arg"].ToString(), row["path"].ToString(),
                    Convert.ToInt32(row["pri"]), Convert.ToInt32(row["level"]), Convert.ToInt32(row["window"]), row["desc"].ToString(), Convert.ToInt32(row["status_id"]));
                // The seven cells are read by the same names, so the table's columns must be named
                // as in the columns array.
                ListViewItem item = listView1.Items.Add(NewItem(hidden, columns.Select(column => row[column].ToString()).ToArray()));
                // Rows are added in the order GetQueue returns them, so each row's index here is
                // its position in that order.
                id_map.Add(hidden.id, item.Index);
            }
        }

        private void ShowCategories()
        {
            comboBoxCategory.Items.Clear();
            foreach (var category in listBoxCategory.Items)
            {
                comboBoxCategory.Items.Add(category);
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection raises this event too; then the editor keeps its last
            // contents.
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = listView1.SelectedItems[0];
            HiddenItem hidden = (HiddenItem)item.Tag;
            textBoxName.Text = item.SubItems["name"].Text;
            textBoxCmd.Text = hidden.cmd;
            textBoxArg.Text = hidden.arg;
            textBoxPath.Text = hidden.path;
            // pri is the combo position: 0 Normal, 1 High, 2 Idle, in the order the designer lists
            // them.
            comboBoxPri.SelectedIndex = hidden.pri;
            numericUpDownLevel.Value = hidden.level;
            // Only a stored 1 ticks the box; any other value leaves it clear.
            checkBoxWindow.Checked = hidden.window == 1;
            // Text rather than SelectedIndex, because the combo accepts a category that is not in
            // its list.
            comboBoxCategory.Text = item.SubItems["category"].Text;
            textBoxDesc.Text = hidden.desc;
        }

        /// <summary>
        /// The editor's fields as a HiddenItem with the given id and status.
        /// </summary>
        private HiddenItem EditorItem(int id, int status_id)
        {
            // The reverse of the selection handler: the combo position becomes pri, and the check
            // box becomes 1 or 0.
            return new HiddenItem(id, textBoxCmd.Text, textBoxArg.Text, textBoxPath.Text, comboBoxPri.SelectedIndex,
                (int)numericUpDownLevel.Value, checkBoxWindow.Checked ? 1 : 0, textBoxDesc.Text, status_id);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The id is replaced below by the one AddQueue returns; status 0 makes Run take the
            // new row.
            HiddenItem hidden = EditorItem(-1, 0);
            // The row goes at the end and its index becomes its order in the file; the five run
            // cells start empty.
            ListViewItem item = listView1.Items.Add(NewItem(hidden, textBoxName.Text, comboBoxCategory.Text, "", "", "", "", ""));
            hidden.id = MySQLite.AddQueue(item, item.Index);
            // The map entry can only be added once AddQueue has returned the id.
            id_map.Add(hidden.id, item.Index);
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            // Only the first selected row is edited.
            ListViewItem item = listView1.SelectedItems[0];
            HiddenItem hidden = (HiddenItem)item.Tag;
            // A new HiddenItem keeps the row's id and status, so it stays the same database row
            // and a finished row is not run again.
            item.Tag = EditorItem(hidden.id, hidden.status_id);
            item.SubItems["name"].Text = textBoxName.Text;
            item.SubItems["category"].Text = comboBoxCategory.Text;
            MySQLite.UpdateQueue(item);
        }

        /// <summary>
        /// Maps each given row's id to its index, in the IdMap and in the returned order list.
        /// </summary>
        private Dictionary<int, int> MapOrder(IEnumerable<ListViewItem> items)
        {
            Dictionary<int, int> order = new Dictionary<int, int>();
            foreach (ListViewItem item in items)
            {
                int id = ((HiddenItem)item.Tag).id;
                // item.Index is read after the list has changed, so both the map and the file get
                // each row's new position.
                order[id] = item.Index;
                id_map.Replace(id, item.Index);
            }
            return order;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            List<int> delete_list = new List<int>();
            // The selection is copied first, because removing a row changes SelectedItems while it
            // is being walked.
            foreach (ListViewItem item in listView1.SelectedItems.Cast<ListViewItem>().ToList())
            {
                int id = ((HiddenItem)item.Tag).id;
                delete_list.Add(id);
                id_map.RemoveByHiddenId(id);
                listView1.Items.Remove(item);
            }
            // All remaining rows are renumbered from 0 so that order_id stays equal to the list
            // index: deleting a and c from a, b, c, d gives b 0 and d 1.
            MySQLite.DeleteQueue(delete_list, MapOrder(listView1.Items.Cast<ListViewItem>()));
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            MoveSelected(-1);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            MoveSelected(1);
        }

        /// <summary>
        /// Swaps the selected row with its neighbour step places away; at either end nothing moves.
        /// </summary>
        private void MoveSelected(int step)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = listView1.SelectedItems[0];
            // Only the first selected row moves.
            int index = item.Index + step;
            if (index < 0 || index >= listView1.Items.Count)
            {
                return;
            }
            ListViewItem other = listView1.Items[index];
            // Removing the row and inserting it at its neighbour's index is the swap: with a, b, c
            // and a selected, step 1 gives index 1, other is b, and the list becomes b, a, c.
            listView1.Items.Remove(item);
            listView1.Items.Insert(index, item);
            // The re-inserted row is selected again, so repeated clicks keep moving the same row.
            item.Selected = true;
            // Only the two swapped rows change index, so only they are remapped and written.
            MySQLite.UpdateQueueOrder(MapOrder(new[] { item, other }));
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            List<int> reset_list = new List<int>();
            foreach (ListViewItem item in listView1.SelectedItems)
            {
                HiddenItem hidden = (HiddenItem)item.Tag;
                // Only the status returns to 0; the progress, time and pid cells keep their text
                // until the row runs again.
                hidden.status_id = 0;
                reset_list.Add(hidden.id);
            }
            MySQLite.ResetQueue(reset_list);
        }

        private void buttonCategoryAdd_Click(object sender, EventArgs e)
        {
            // The text is added at the end as typed; empty or repeated names are not checked for.
            listBoxCategory.Items.Add(textBoxCategory.Text);
            SaveCategories();
        }

        private void buttonCategoryRemove_Click(object sender, EventArgs e)
        {
            // With nothing selected nothing is removed, but the list is still saved.
            if (listBoxCategory.SelectedIndex >= 0)
            {
                listBoxCategory.Items.RemoveAt(listBoxCategory.SelectedIndex);
            }
            SaveCategories();
        }

        private void SaveCategories()
        {
            // The whole list is written, then the combo box is rebuilt from it.
            MySQLite.UpdateCategory(listBoxCategory.Items);
            ShowCategories();
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {
            List<CommandInfo> commands = new List<CommandInfo>();
            foreach (ListViewItem item in listView1.Items)
            {
                // Only rows with status 0 are taken, in list order; rows that ended are skipped
                // until reset.
                if (((HiddenItem)item.Tag).status_id == 0)
                {
                    commands.Add(new CommandInfo(item));
                }
            }
            // Disabled before the worker starts, so no row can be added, moved or deleted while
            // reports still look rows up by id.
            EnableButtons(false);
            backgroundWorker1.RunWorkerAsync(commands);
        }

        /// <summary>
        /// Enables or disables Run and the buttons that change the list.
        /// </summary>
        private void EnableButtons(bool enabled)
        {
            // The category buttons are not in this set, so categories can still change during a
            // run.
            foreach (Button button in new[] { buttonAdd, buttonUpdate, buttonDelete, buttonUp, buttonDown, buttonReset, buttonRun })
            {
                button.Enabled = enabled;
            }
        }

        /// <summary>
        /// Runs each command in turn and reports a new ProgressData at its start, about every second
        /// while it runs, and when it ends or cannot start.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            foreach (CommandInfo info in (List<CommandInfo>)e.Argument)
            {
                // Each command has its own try, so one that cannot start reports an error and the
                // rest still run.
                try
                {
                    using (Process process = new Process())
                    {
                        // With UseShellExecute false cmd is started directly with arg as its
                        // arguments, and CreateNoWindow only takes effect in this mode.
                        process.StartInfo = new ProcessStartInfo(info.cmd, info.arg)
                        {
                            WorkingDirectory = info.path,
                            UseShellExecute = false,
                            CreateNoWindow = info.no_window
                        };
                        process.Start();
                        DateTime start = DateTime.Now;
                        int pid = process.Id;
                        try
                        {
                            process.PriorityClass = info.pri;
                        }
                        catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception)
                        {
                            // The command has already exited, or this user may not raise its
                            // priority (High on Linux): it runs on, and is waited for, as it is.
                        }
                        // The first report is sent before any wait, so the row shows as started at
                        // once.
                        worker.ReportProgress(0, new ProgressData(info.hidden_id, start, pid));
                        // WaitForExit(1000) returns false for each full second the command still
                        // runs, and each pass reports the time since start; a 1.2 s command gives
                        // one such report and ends during the second wait.
                        while (!process.WaitForExit(1000))
                        {
                            worker.ReportProgress(0, new ProgressData(info.hidden_id, start, pid).Update(info.hidden_id, DateTime.Now - start));
                        }
                        ProgressData end = new ProgressData(info.hidden_id, start, pid);
                        // An exit code up to level counts as success: exit 2 with level 2
                        // finishes, while exit 4 with level 3 reports "exit code 4".
                        worker.ReportProgress(0, process.ExitCode <= info.level ? end.Finish(info.hidden_id, DateTime.Now)
                            : end.Error(info.hidden_id, "exit code " + process.ExitCode, DateTime.Now));
                    }
                }
                catch (Exception ex)
                {
                    // Reached when Start throws, for example for a command that cannot be found;
                    // start and end are both now, and pid is 0.
                    worker.ReportProgress(0, new ProgressData(info.hidden_id, DateTime.Now, 0).Error(info.hidden_id, ex.Message, DateTime.Now));
                }
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            ProgressData data = (ProgressData)e.UserState;
            // The row is found through id_map, so the map must match the list's current order.
            ListViewItem item = listView1.Items[id_map[data.hidden_id]];
            HiddenItem hidden = (HiddenItem)item.Tag;
            // Mono can deliver a report after a later one: a row's status never goes back in a run.
            if (data.status < hidden.status_id)
            {
                return;
            }
            // A status of 2 or more ends the row: 2 shows Done, and a higher one shows the
            // report's progress text, such as the error message.
            bool ended = data.status >= 2;
            hidden.status_id = data.status;
            item.SubItems["progress"].Text = ended ? (data.status == 2 ? "Done" : data.progress) : "Running";
            // Ended rows show end minus start, running rows the reported elapsed time; hh is the
            // hours component, so 1.2 s shows 00:00:01.
            item.SubItems["elapsed"].Text = (ended ? data.time_end - data.time_start : data.elapsed).ToString(@"hh\:mm\:ss");
            item.SubItems["time_start"].Text = data.time_start.ToString(time_format);
            item.SubItems["time_end"].Text = ended ? data.time_end.ToString(time_format) : "";
            item.SubItems["pid"].Text = data.pid.ToString();
            // Every report is written to the file, so the run state of each row is still there at
            // the next start.
            MySQLite.UpdateQueue(item);
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reached only after every command has ended, which is when the buttons come back.
            EnableButtons(true);
        }
    }
}
