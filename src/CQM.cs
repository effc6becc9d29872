/*
 * Keeps a command queue and its categories in a local SQLite file and carries each queue entry
 * between the database and a WinForms list. HiddenItem rides in a ListViewItem's Tag and holds the
 * columns that are not shown in the list. CommandInfo turns that Tag into launch settings, and
 * ProgressData records a run as it moves through status codes 0 to 3. MySQLite opens a new
 * connection for each call and wraps multi-row writes in one transaction. CreateDbFile must run
 * before any other MySQLite call, because nothing else creates the tables.
 */
using System.Data;
using System.Diagnostics;
using System.Data.SQLite;

namespace CommandQueueManager
{
    /// <summary>
    /// Maps a queue row's hidden id to an integer position, kept apart from the database's own
    /// order_id.
    /// </summary>
    public class IdMap
    {
        /// <summary>
        /// Keyed by hidden id, so each id has at most one position.
        /// </summary>
        private Dictionary<int, int> map;

        public IdMap()
        {
            map = new Dictionary<int, int>();
        }

        /// <summary>
        /// Dictionary.Add throws if the hidden id is already present, so use Replace or the indexer
        /// to move an existing entry.
        /// </summary>
        public void Add(int hidden_id, int Index)
        {
            map.Add(hidden_id, Index);
        }

        /// <summary>
        /// Inserts the entry if it is missing and overwrites it if it exists, so unlike Add it
        /// never fails on a duplicate.
        /// </summary>
        public void Replace(int hidden_id, int Index)
        {
            map[hidden_id] = Index;
        }

        /// <summary>
        /// Throws KeyNotFoundException for an id that was never added or was removed.
        /// </summary>
        public int GetOrder(int hidden_id)
        {
            return map[hidden_id];
        }

        /// <summary>
        /// Reading an unknown id throws like GetOrder, while assigning behaves like Replace.
        /// </summary>
        public int this[int hidden_id]
        {
            get
            {
                return map[hidden_id];
            }

            set
            {
                map[hidden_id] = value;
            }
        }

        /// <summary>
        /// Removing an id that is not present does nothing.
        /// </summary>
        public void RemoveByHiddenId(int hidden_id)
        {
            map.Remove(hidden_id);
        }

        public void Clear()
        {
            map.Clear();
        }
    }

    /// <summary>
    /// Per-row data stored in a ListViewItem's Tag, one field for each queue column that the list
    /// does not show as a subitem.
    /// </summary>
    public class HiddenItem
    {
        public int id;
        public string cmd, arg, path;
        /// <summary>
        /// Stored as the raw integers that go into the database, and CommandInfo decodes pri and
        /// window.
        /// </summary>
        public int pri, level, window;
        public string desc;
        /// <summary>
        /// Same integer stored in the queue table's status_id column, and ResetQueue sets it back
        /// to 0.
        /// </summary>
        public int status_id;

        public HiddenItem(int _id, string _cmd, string _arg, string _path, int _pri, int _level, int _window, string _desc, int _status_id)
        {
            id = _id;
            cmd = _cmd;
            arg = _arg;
            path = _path;
            pri = _pri;
            level = _level;
            window = _window;
            desc = _desc;
            status_id = _status_id;
        }
    }

    /// <summary>
    /// Launch settings for one queue row, built from the row's HiddenItem.
    /// </summary>
    public class CommandInfo
    {
        public int hidden_id;
        public string cmd, arg, path;
        public ProcessPriorityClass pri;
        public int level;
        public bool no_window;
        /// <summary>
        /// The item's Tag must be a HiddenItem, or the cast below throws.
        /// </summary>
        public CommandInfo(ListViewItem item)
        {
            HiddenItem hidden = (HiddenItem)item.Tag;
            hidden_id = hidden.id;
            cmd = hidden.cmd;
            arg = hidden.arg;
            path = hidden.path;
            // Maps 0 to Normal, 1 to High and 2 to Idle. Any other value matches no case, so pri
            // keeps its default value.
            switch (hidden.pri)
            {
                case 0:
                    pri = ProcessPriorityClass.Normal;
                    break;
                case 1:
                    pri = ProcessPriorityClass.High;
                    break;
                case 2:
                    pri = ProcessPriorityClass.Idle;
                    break;
            }
            level = hidden.level;
            // A stored window value of 0 means launching with no window. Values other than 0 or 1
            // leave no_window at its default, false.
            switch (hidden.window)
            {
                case 0:
                    no_window = true;
                    break;
                case 1:
                    no_window = false;
                    break;
            }
        }
    }

    /// <summary>
    /// Progress of one run. The status code rises from 0 at start to 1 while running, then ends at
    /// 2 on finish or 3 on error.
    /// </summary>
    public class ProgressData
    {
        public int hidden_id;
        public int status;
        /// <summary>
        /// Starts empty, and only Error sets it, with the error text.
        /// </summary>
        public string progress = "";
        public TimeSpan elapsed;
        public DateTime time_start, time_end;
        public int pid;

        /// <summary>
        /// Records the start time and process id with status 0. elapsed and time_end stay at their
        /// defaults until a later call sets them.
        /// </summary>
        public ProgressData(int _hidden_id, DateTime _time_start, int _pid)
        {
            hidden_id = _hidden_id;
            status = 0;
            time_start = _time_start;
            pid = _pid;
        }
        /// <summary>
        /// Each state method overwrites hidden_id and status on this same object and returns it, so
        /// one instance is reused across calls.
        /// </summary>
        public ProgressData Update(int _hidden_id, TimeSpan _elapsed)
        {
            hidden_id = _hidden_id;
            status = 1;
            elapsed = _elapsed;
            return this;
        }
        /// <summary>
        /// Sets time_end but leaves elapsed at the value from the last Update.
        /// </summary>
        public ProgressData Finish(int _hidden_id, DateTime _time_end)
        {
            hidden_id = _hidden_id;
            status = 2;
            time_end = _time_end;
            return this;
        }
        /// <summary>
        /// Sets status 3 and stores the message in progress together with the end time.
        /// </summary>
        public ProgressData Error(int _hidden_id, string _progress, DateTime _time_end)
        {
            hidden_id = _hidden_id;
            status = 3;
            progress = _progress;
            time_end = _time_end;
            return this;
        }
    }
    /// <summary>
    /// Database access for the category and queue tables. Every method opens its own connection
    /// from connection_string and closes it before returning.
    /// </summary>
    public static class MySQLite
    {
        /// <summary>
        /// Does work only when the database file is missing. An existing file is left as it is,
        /// even if it lacks tables, and the method returns true in both cases.
        /// </summary>
        public static bool CreateDbFile()
        {

            if (!File.Exists(db_filename))
            {
                SQLiteConnection.CreateFile(db_filename);

                using (SQLiteConnection conn = new SQLiteConnection(connection_string))
                {
                    conn.Open();
                    using (SQLiteCommand cmd = conn.CreateCommand())
                    {
                        using (SQLiteTransaction tran = conn.BeginTransaction())
                        {
                            // The two CREATE TABLE statements and the seed row commit together, so
                            // a failure leaves a file with no tables instead of half of them.
                            cmd.Transaction = tran;

                            cmd.CommandText = create_category;
                            cmd.Prepare();
                            cmd.ExecuteNonQuery();
                            // Seeds one category with an empty name at order 0.
                            cmd.CommandText = insert_category;
                            cmd.Parameters.Add(new SQLiteParameter("@name", ""));
                            cmd.Parameters.Add(new SQLiteParameter("@order_id", "0"));
                            cmd.Prepare();
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = create_queue;
                            cmd.Prepare();
                            cmd.ExecuteNonQuery();

                            tran.Commit();
                        }
                    }
                    conn.Close();
                }
            }


            return true;
        }

        public static DataTable GetCategory()
        {
            return ExecuteSQLRead(select_category);
        }

        /// <summary>
        /// Rewrites the whole category table to match the list box. Every row is deleted, then the
        /// items are inserted in list order, all in one transaction, so a failure keeps the old
        /// categories.
        /// </summary>
        public static bool UpdateCategory(ListBox.ObjectCollection items)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connection_string))
            {
                conn.Open();
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        cmd.Transaction = tran;
                        cmd.CommandText = delete_category;
                        cmd.Prepare();
                        cmd.ExecuteNonQuery();
                        cmd.CommandText = insert_category;
                        // order_id follows list position. Items "A", "B", "C" are stored with
                        // order_id 0, 1 and 2, which select_category then sorts back into the same
                        // order.
                        int i = 0;
                        foreach (var item in items)
                        {
                            cmd.Parameters.Add(new SQLiteParameter("@name", item.ToString()));
                            cmd.Parameters.Add(new SQLiteParameter("@order_id", i));
                            cmd.Prepare();
                            cmd.ExecuteNonQuery();
                            i++;
                        }
                        tran.Commit();
                    }
                }
                conn.Close();
            }

            return true;
        }

        /// <summary>
        /// Returns only rows with hidden = 0, sorted by order_id.
        /// </summary>
        public static DataTable GetQueue()
        {
             return ExecuteSQLRead(select_queue);
        }

        /// <summary>
        /// Runs any SELECT text and copies the whole result into a DataTable, so the connection is
        /// closed before the caller reads the rows.
        /// </summary>
        public static DataTable ExecuteSQLRead(string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connection_string))
            {
                conn.Open();
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    SQLiteDataAdapter adp = new SQLiteDataAdapter(cmd);
                    DataTable dt = new DataTable();
                    adp.Fill(dt);
                    adp.Dispose();
                    cmd.Dispose();
                    conn.Close();
                    return dt;
                }
            }
        }

        /// <summary>
        /// Inserts a queue row at position new_line and returns its new database id.
        /// </summary>
        public static int AddQueue(ListViewItem item, int new_line)
        {
            return ExecuteSQL(item, new_line, true);
        }

        /// <summary>
        /// Overwrites the row whose id is in the item's HiddenItem. order_id, created and hidden
        /// are left unchanged.
        /// </summary>
        public static int UpdateQueue(ListViewItem item)
        {
            return ExecuteSQL(item, -1, false);
        }

        /// <summary>
        /// Shared body for insert and update. The item's Tag must be a HiddenItem, and its subitems
        /// must be keyed "name", "category", "progress", "elapsed", "time_start", "time_end" and
        /// "pid".
        /// </summary>
        private static int ExecuteSQL(ListViewItem item, int new_line, bool is_insert)
        {
            int _id = -1;
            HiddenItem hidden = (HiddenItem)item.Tag;

            using (SQLiteConnection conn = new SQLiteConnection(connection_string))
            {
                conn.Open();
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = is_insert? insert_queue : update_queue;
                    cmd.Parameters.Add(new SQLiteParameter("@name", item.SubItems["name"].Text));
                    cmd.Parameters.Add(new SQLiteParameter("@cmd", hidden.cmd));
                    cmd.Parameters.Add(new SQLiteParameter("@arg", hidden.arg));
                    cmd.Parameters.Add(new SQLiteParameter("@path", hidden.path));
                    cmd.Parameters.Add(new SQLiteParameter("@pri", hidden.pri));
                    cmd.Parameters.Add(new SQLiteParameter("@level", hidden.level));
                    cmd.Parameters.Add(new SQLiteParameter("@window", hidden.window));
                    cmd.Parameters.Add(new SQLiteParameter("@category", item.SubItems["category"].Text));
                    cmd.Parameters.Add(new SQLiteParameter("@desc", hidden.desc));
                    cmd.Parameters.Add(new SQLiteParameter("@status_id", hidden.status_id));
                    cmd.Parameters.Add(new SQLiteParameter("@progress", item.SubItems["progress"].Text));
                    cmd.Parameters.Add(new SQLiteParameter("@elapsed", item.SubItems["elapsed"].Text));
                    cmd.Parameters.Add(new SQLiteParameter("@time_start", item.SubItems["time_start"].Text));
                    cmd.Parameters.Add(new SQLiteParameter("@time_end", item.SubItems["time_end"].Text));
                    cmd.Parameters.Add(new SQLiteParameter("@pid", item.SubItems["pid"].Text));

                    // Only the insert statement has these columns. New rows always start visible,
                    // with hidden = 0, and are stamped with the current local time.
                    if (is_insert)
                    {
                        cmd.Parameters.Add(new SQLiteParameter("@order_id", new_line));
                        cmd.Parameters.Add(new SQLiteParameter("@created", DateTime.Now));
                        cmd.Parameters.Add(new SQLiteParameter("@hidden", "0"));
                    }
                    else
                    {
                        // Only the update statement uses @id, and it names the row to change.
                        cmd.Parameters.Add(new SQLiteParameter("@id", hidden.id));
                    }

                    cmd.Prepare();
                    cmd.ExecuteNonQuery();
                    if (is_insert)
                    {
                        // last_insert_rowid is per connection, so it must run on this same
                        // connection right after the insert to return the new row's id. If no row
                        // is read, the result stays -1.
                        cmd.CommandText = get_last_insert;
                        using (SQLiteDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                _id = reader.GetInt32(0);
                            }

                        }
                    }
                    else
                    {
                        // An update keeps the existing id, so the caller gets back the id it
                        // passed in.
                        _id = hidden.id;
                    }
                    cmd.Dispose();
                    conn.Close();
                    return _id;
                }
            }
        }

        /// <summary>
        /// Deletes the listed rows and renumbers the rows that remain, in one transaction, so the
        /// order_id values never show a half-finished delete.
        /// </summary>
        public static bool DeleteQueue(List<int> delete_list, Dictionary<int, int> update_list)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connection_string))
            {
                conn.Open();
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        cmd.Transaction = tran;
                        // Builds a comma-led list of the ids that is spliced into delete_queue,
                        // for example ", 3, 5" for ids 3 and 5.
                        string val_list = "";
                        foreach (var item in delete_list)
                        {
                            val_list += ", " + item;
                        }
                        // "-1%%val%%" becomes "-1, 3, 5", giving "where id in (-1, 3, 5)". With an
                        // empty list it is "in (-1)", which is still valid SQL.
                        cmd.CommandText = delete_queue.Replace("%%val%%", val_list);
                        cmd.Prepare();
                        cmd.ExecuteNonQuery();

                        // update_list maps each row id to its new order_id and is applied row by
                        // row after the delete.
                        cmd.CommandText = update_queue_order;
                        foreach (var (id, order_id) in update_list)
                        {
                            cmd.Parameters.Add(new SQLiteParameter("@id", id));
                            cmd.Parameters.Add(new SQLiteParameter("@order_id", order_id));
                            cmd.Prepare();
                            cmd.ExecuteNonQuery();
                        }

                        tran.Commit();
                    }
                }
                conn.Close();
            }
                return true;
        }

        /// <summary>
        /// Sets status_id back to 0 for each listed id in one transaction. An empty list commits
        /// without changing anything.
        /// </summary>
        public static bool ResetQueue(List<int> reset_list)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connection_string))
            {
                conn.Open();
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                    cmd.Transaction = tran;
                    cmd.CommandText = reset_queue;
                    foreach (var id in reset_list)
                    {
                        cmd.Parameters.Add(new SQLiteParameter("@id", id));
                        cmd.Parameters.Add(new SQLiteParameter("@status_id", "0"));
                        cmd.Prepare();
                        cmd.ExecuteNonQuery();
                    }

                    tran.Commit();
                    }
                }
                conn.Close();
            }

            return true;
        }
        /// <summary>
        /// Writes the new order_id for each id in the map, inside one transaction.
        /// </summary>
        public static bool UpdateQueueOrder(Dictionary<int, int> update_list)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connection_string))
            {
                conn.Open();
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        cmd.Transaction = tran;
                        cmd.CommandText = update_queue_order;
                        foreach (var (id, order_id) in update_list)
                        {
                            cmd.Parameters.Add(new SQLiteParameter("@id", id));
                            cmd.Parameters.Add(new SQLiteParameter("@order_id", order_id));
                            cmd.Prepare();
                            cmd.ExecuteNonQuery();
                        }

                        tran.Commit();
                    }
                }
                conn.Close();
            }

            return true;
        }

        /// <summary>
        /// A relative path, so the file is found relative to the process's current working
        /// directory.
        /// </summary>
        private static string db_filename = "cqmdb.sqlite";
        /// <summary>
        /// Static initializers run in textual order, so db_filename must stay above this line, or
        /// it would still be null when the string is built.
        /// </summary>
        private static string connection_string = "Data Source = " + db_filename;
        private static string create_category = "CREATE TABLE \"category\" (\"id\" INTEGER NOT NULL UNIQUE,\"name\" TEXT NOT NULL,\"order_id\" INTEGER NOT NULL,PRIMARY KEY(\"id\" AUTOINCREMENT))";
        /// <summary>
        /// Its columns match the parameters in insert_queue and update_queue. created and hidden
        /// are set only on insert.
        /// </summary>
        private static string create_queue = "CREATE TABLE \"queue\" (\"id\" INTEGER NOT NULL UNIQUE,\"name\" TEXT NOT NULL,\"cmd\" TEXT NOT NULL,\"arg\" TEXT NOT NULL,\"path\" TEXT NOT NULL,\"pri\" INTEGER NOT NULL,\"level\" INTEGER NOT NULL,\"window\" INTEGER NOT NULL,\"category\" TEXT,\"desc\" TEXT,\"status_id\" INTEGER NOT NULL,\"progress\" TEXT,\"elapsed\" TEXT,\"time_start\" TEXT,\"time_end\" TEXT,\"pid\" TEXT,\"order_id\" INTEGER NOT NULL,\"created\" TEXT NOT NULL,\"hidden\" INTEGER NOT NULL DEFAULT 0,PRIMARY KEY(\"id\" AUTOINCREMENT))";
        private static string select_category = "select id, name, order_id from category order by order_id";
        private static string delete_category = "delete from category";
        private static string insert_category = "insert into category (name, order_id) values (@name, @order_id)";
        /// <summary>
        /// The column order here is the order of the columns in the DataTable that GetQueue
        /// returns.
        /// </summary>
        private static string select_queue = "select id, name, cmd, arg, path, pri, level, window, category, desc, status_id, progress, elapsed, time_start, time_end, pid, order_id from queue where hidden = 0 order by order_id";
        private static string insert_queue = "insert into queue (name, cmd, arg, path, pri, level, window, category, desc, status_id, progress, elapsed, time_start, time_end, pid, order_id, created, hidden) values (@name, @cmd, @arg, @path, @pri, @level, @window, @category, @desc, @status_id, @progress, @elapsed, @time_start, @time_end, @pid, @order_id, @created, @hidden)";
        private static string get_last_insert = "select last_insert_rowid()";
        private static string update_queue = "update queue set name = @name, cmd = @cmd, arg = @arg, path = @path, pri = @pri, level = @level, window = @window, category = @category, desc = @desc, status_id = @status_id, progress = @progress, elapsed = @elapsed, time_start = @time_start, time_end = @time_end, pid = @pid where id = @id";
        /// <summary>
        /// %%val%% is replaced as plain text by DeleteQueue. The leading -1 keeps the IN list from
        /// ever being empty.
        /// </summary>
        private static string delete_queue = "delete from queue where id in (-1%%val%%)";
        private static string reset_queue = "update queue set status_id = @status_id where id = @id";
        private static string update_queue_order = "update queue set order_id = @order_id where id = @id";
    }
}
