/*
 * Exercises Form1 end to end: each test opens the real form, fills its editor and clicks its
 * buttons, then checks the list against what MySQLite reads back from the database file. The
 * constructor makes a new random folder under the temp path the current directory, so the file
 * that is created in the current folder is new for each test. Dispose closes the form, restores
 * the old directory and deletes the folder with its contents. Seed writes rows before the form
 * opens, Add types into the editor and clicks Add, and Run pumps messages until the background run
 * has finished. AssertListIsFile is the shared check that the list, the hidden fields and the file
 * rows agree.
 */
using System.Data;
using Xunit;

namespace CommandQueueManager.Tests
{
    /// <summary>
    /// Drives Form1 as a user does, shown under Xvfb, in a fresh temporary current folder each.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Kept so that Dispose can return to it; the current directory is shared by the whole
        /// process.
        /// </summary>
        private readonly string home = Directory.GetCurrentDirectory();
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Null until Open, hence the null check in Dispose.
        /// </summary>
        private Form1 form;

        public Form1Tests()
        {
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            form?.Close();
            Directory.SetCurrentDirectory(home);
            Directory.Delete(folder, true);
        }

        private void Open()
        {
            form = new Form1();
            // Show raises Load, which creates the file and fills the list, as at a real start.
            form.Show();
        }

        /// <summary>
        /// Searches all child controls, so controls inside panel1 are found by their designer
        /// names; [0] throws when none matches.
        /// </summary>
        private T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];
        private ListView List => Find<ListView>("listView1");
        private void Click(string name) => Find<Button>(name).PerformClick();

        private void Select(params int[] rows)
        {
            // Setting Selected raises SelectedIndexChanged, which fills the editor from the first
            // selected row; with no rows given, the selection is only cleared.
            List.SelectedItems.Clear();
            foreach (int row in rows)
            {
                List.Items[row].Selected = true;
            }
        }

        /// <summary>
        /// Sets only name, command, arguments and level; path, priority, window, category and
        /// description keep whatever the editor holds, so a test can set those once for several
        /// rows.
        /// </summary>
        private void Add(string name, string cmd = "true", string arg = "", int level = 0)
        {
            Find<TextBox>("textBoxName").Text = name;
            Find<TextBox>("textBoxCmd").Text = cmd;
            Find<TextBox>("textBoxArg").Text = arg;
            Find<NumericUpDown>("numericUpDownLevel").Value = level;
            Click("buttonAdd");
        }

        /// <summary>
        /// A row in the file before the form opens; its columns read name, name1 … name6.
        /// </summary>
        private void Seed(string name, int order_id, int status_id)
        {
            // The file must exist before AddQueue writes to it.
            MySQLite.CreateDbFile();
            // pri 2 shows as Idle, window 1 ticks the box, and status_id decides whether Run takes
            // the row; the id AddQueue returns is not used, because Load reads ids back from the
            // file.
            HiddenItem hidden = new HiddenItem(0, "sh", "-c \"exit 0\"", folder, 2, 3, 1, name + " desc", status_id);
            // Seed("first", 0, 0) gives the cells first, first1 … first6, so its progress cell
            // reads first2.
            MySQLite.AddQueue(Form1.NewItem(hidden, Enumerable.Range(0, 7).Select(i => i == 0 ? name : name + i).ToArray()), order_id);
        }

        /// <summary>
        /// Clicks Run and waits for the run to end, pumping messages on this thread as
        /// Application.Run's thread does.
        /// </summary>
        private void Run()
        {
            // BackgroundWorker posts ProgressChanged and RunWorkerCompleted to the synchronization
            // context that is current when RunWorkerAsync is called; with this one set first, they
            // run on this thread during DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Click("buttonRun");
            // A disabled Add shows at once that the run has started.
            Assert.False(Find<Button>("buttonAdd").Enabled);
            // Ten seconds is the upper limit; the loop pumps until the deadline, not until
            // completion.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
                // Once Run is enabled again the worker has completed; the second condition lets
                // the deadline be cut only once, to 0.3 s after that point.
                if (Find<Button>("buttonRun").Enabled && end > DateTime.Now.AddSeconds(0.3))
                {
                    // Mono can deliver a last report after the completion: pump a little longer.
                    end = DateTime.Now.AddSeconds(0.3);
                }
            }
            // If the run did not complete within ten seconds, Add is still disabled and this
            // fails.
            Assert.True(Find<Button>("buttonAdd").Enabled);
        }

        /// <summary>
        /// The list shows these rows, and MySQLite.GetQueue reads back each one's columns, fields and
        /// its index as order_id.
        /// </summary>
        private void AssertListIsFile(params string[] names)
        {
            // Read once, then compared with the list row by row, by position.
            DataTable table = MySQLite.GetQueue();
            Assert.Equal(names, List.Items.Cast<ListViewItem>().Select(item => item.Text));
            Assert.Equal(names, table.Rows.Cast<DataRow>().Select(row => row["name"].ToString()));
            for (int i = 0; i < names.Length; i++)
            {
                HiddenItem hidden = (HiddenItem)List.Items[i].Tag;
                // The last field is the list index i, checked against order_id, so every add, move
                // and delete must keep the file's order equal to the list's.
                object[] fields = { hidden.id, hidden.cmd, hidden.arg, hidden.path, hidden.pri, hidden.level, hidden.window, hidden.desc, hidden.status_id, i };
                // Both sides are compared as strings, so the number types the table returns do not
                // matter.
                Assert.Equal(fields.Select(Convert.ToString), new[] { "id", "cmd", "arg", "path", "pri", "level", "window", "desc", "status_id", "order_id" }.Select(c => table.Rows[i][c].ToString()));
                foreach (ListViewItem.ListViewSubItem sub in List.Items[i].SubItems)
                {
                    // Each subitem's Name selects its table column, which covers all seven visible
                    // cells.
                    Assert.Equal(table.Rows[i][sub.Name].ToString(), sub.Text);
                }
            }
        }

        [Fact]
        public void FirstStartMakesTheFileWithOneEmptyCategory()
        {
            Open();
            // The relative path checks that the file was made in the current folder.
            Assert.True(File.Exists("cqmdb.sqlite"));
            // A new file is expected to hold one category with an empty name, shown in both the
            // list box and the combo box.
            Assert.Equal(new object[] { "" }, MySQLite.GetCategory().Rows.Cast<DataRow>().Select(row => row["name"]));
            Assert.Equal(new object[] { "" }, Find<ListBox>("listBoxCategory").Items.Cast<object>());
            Assert.Equal(new object[] { "" }, Find<ComboBox>("comboBoxCategory").Items.Cast<object>());
            Assert.Empty(List.Items);
        }

        [Fact]
        public void StartShowsTheRowsInOrderAndSelectingOneFillsTheEditor()
        {
            // Seeded against order_id order, so the list order must come from order_id and not
            // from insert order.
            Seed("second", 1, 2);
            Seed("first", 0, 0);
            Open();
            AssertListIsFile("first", "second");
            Select(1);
            string[] editor = { "textBoxName", "textBoxCmd", "textBoxArg", "textBoxPath", "comboBoxPri", "numericUpDownLevel", "comboBoxCategory", "textBoxDesc" };
            // Control.Text reads the combo's shown item, Idle for pri 2, and the level box as the
            // text 3.
            Assert.Equal(new[] { "second", "sh", "-c \"exit 0\"", folder, "Idle", "3", "second1", "second desc" }, editor.Select(name => Find<Control>(name).Text));
            Assert.True(Find<CheckBox>("checkBoxWindow").Checked);
        }

        [Fact]
        public void AddPutsTheEditorsRowAtTheEnd()
        {
            Open();
            // These four fields are set once and carried into a by Add, and then into b as well.
            Find<TextBox>("textBoxPath").Text = folder;
            Find<ComboBox>("comboBoxPri").SelectedIndex = 1;
            Find<ComboBox>("comboBoxCategory").Text = "build";
            Find<TextBox>("textBoxDesc").Text = "d";
            Add("a", "sh", "-c x", 4);
            Add("b");
            AssertListIsFile("a", "b");
            HiddenItem a = (HiddenItem)List.Items[0].Tag;
            // window is 0 because the check box was never ticked.
            Assert.Equal(("sh", "-c x", folder, 1, 4, 0, "d", 0), (a.cmd, a.arg, a.path, a.pri, a.level, a.window, a.desc, a.status_id));
            Assert.Equal("build", List.Items[0].SubItems["category"].Text);
        }

        [Fact]
        public void UpdateChangesTheSelectedRowAndNothingWithoutOne()
        {
            Open();
            Add("a");
            Add("b");
            // With no row selected, Update must leave both rows unchanged even though the name box
            // was changed.
            Select();
            Find<TextBox>("textBoxName").Text = "none";
            Click("buttonUpdate");
            AssertListIsFile("a", "b");
            Select(1);
            Find<TextBox>("textBoxName").Text = "c";
            Find<TextBox>("textBoxCmd").Text = "false";
            Click("buttonUpdate");
            AssertListIsFile("a", "c");
            Assert.Equal("false", ((HiddenItem)List.Items[1].Tag).cmd);
        }

        [Fact]
        public void DeleteRemovesTheSelectedRowsAndRenumbersTheRest()
        {
            Open();
            foreach (string name in new[] { "a", "b", "c", "d" })
            {
                Add(name);
            }
            // Deleting rows 0 and 2 leaves b and d, which must be renumbered 0 and 1 in the file.
            Select(0, 2);
            Click("buttonDelete");
            AssertListIsFile("b", "d");
        }

        [Fact]
        public void UpAndDownSwapWithTheNeighbourButNotPastEitherEnd()
        {
            Open();
            Add("a");
            Add("b");
            Add("c");
            Select(0);
            // Up on the top row does nothing; Down then swaps a and b.
            Click("buttonUp");
            AssertListIsFile("a", "b", "c");
            Click("buttonDown");
            AssertListIsFile("b", "a", "c");
            Select(2);
            // In b, a, c, Down on c at the bottom does nothing, and Up moves c above a.
            Click("buttonDown");
            Click("buttonUp");
            AssertListIsFile("b", "c", "a");
        }

        [Fact]
        public void ResetSetsTheSelectedRowsBackToWaiting()
        {
            // Statuses 2, 3, 3; resetting rows 0 and 1 must give 0, 0, 3.
            Seed("a", 0, 2);
            Seed("b", 1, 3);
            Seed("c", 2, 3);
            Open();
            Select(0, 1);
            Click("buttonReset");
            AssertListIsFile("a", "b", "c");
            Assert.Equal(new[] { 0, 0, 3 }, List.Items.Cast<ListViewItem>().Select(item => ((HiddenItem)item.Tag).status_id));
        }

        [Fact]
        public void CategoriesAreAddedAtTheEndRemovedAndSaved()
        {
            Open();
            Find<TextBox>("textBoxCategory").Text = "build";
            Click("buttonCategoryAdd");
            // The new file starts with one empty category at index 0, so this removes it and
            // leaves build.
            Find<ListBox>("listBoxCategory").SelectedIndex = 0;
            Click("buttonCategoryRemove");
            Assert.Equal(new object[] { "build" }, Find<ListBox>("listBoxCategory").Items.Cast<object>());
            Assert.Equal(new object[] { "build" }, Find<ComboBox>("comboBoxCategory").Items.Cast<object>());
            Assert.Equal(new object[] { "build" }, MySQLite.GetCategory().Rows.Cast<DataRow>().Select(row => row["name"]));
        }

        [Fact]
        public void RunRunsTheWaitingRowsInTurnAndShowsHowEachEnded()
        {
            // Status 2 keeps this row out of the run, so its progress cell still reads done2
            // afterwards.
            Seed("done", 0, 2);
            Open();
            // gone is deleted before the run, which shifts the later rows' indexes; their reports
            // then only reach the right rows if the delete remapped their ids.
            Add("gone");
            // Set after gone is added, so slow, above and missing all run in work; the file ran
            // written there shows the working folder was used.
            Find<TextBox>("textBoxPath").Text = Directory.CreateDirectory("work").FullName;
            // Sleeps 1.2 s and exits 2 with level 2, a success shown as Done with elapsed
            // 00:00:01.
            Add("slow", "sh", "-c \"sleep 1.2; touch ran; exit 2\"", 2);
            // Exit 4 is above level 3, so this row ends with the text exit code 4.
            Add("above", "sh", "-c \"exit 4\"", 3);
            // This command cannot start, so the worker's catch reports the exception message with
            // pid 0.
            Add("missing", "no-such-command-cqm");
            Select(1);
            Click("buttonDelete");
            Run();
            AssertListIsFile("done", "slow", "above", "missing");
            string[][] shown = List.Items.Cast<ListViewItem>().Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
            Assert.Equal(new[] { 2, 2, 3, 3 }, List.Items.Cast<ListViewItem>().Select(item => ((HiddenItem)item.Tag).status_id));
            Assert.Equal("done2", shown[0][2]);
            Assert.Equal(new[] { "Done", "00:00:01" }, shown[1].Skip(2).Take(2));
            Assert.True(int.Parse(shown[1][6]) > 0);
            Assert.True(File.Exists("work/ran"));
            Assert.Equal("exit code 4", shown[2][2]);
            // Times are kept to the whole second, so above's start may equal slow's end; >= still
            // shows that the two ran one after the other.
            Assert.True(DateTime.Parse(shown[2][4]) >= DateTime.Parse(shown[1][5]));
            Assert.DoesNotContain(shown[3][2], new[] { "", "Running", "Done" });
            Assert.Equal("0", shown[3][6]);
        }
    }
}
