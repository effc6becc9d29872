namespace CommandQueueManager
{
    partial class Form1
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
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.listView1 = new ListView();
            this.columnName = new ColumnHeader();
            this.columnCategory = new ColumnHeader();
            this.columnProgress = new ColumnHeader();
            this.columnElapsed = new ColumnHeader();
            this.columnTimeStart = new ColumnHeader();
            this.columnTimeEnd = new ColumnHeader();
            this.columnPid = new ColumnHeader();
            this.panel1 = new Panel();
            this.buttonAdd = new Button();
            this.buttonUpdate = new Button();
            this.buttonDelete = new Button();
            this.buttonUp = new Button();
            this.buttonDown = new Button();
            this.buttonReset = new Button();
            this.buttonRun = new Button();
            this.labelName = new Label();
            this.textBoxName = new TextBox();
            this.labelCmd = new Label();
            this.textBoxCmd = new TextBox();
            this.labelArg = new Label();
            this.textBoxArg = new TextBox();
            this.labelPath = new Label();
            this.textBoxPath = new TextBox();
            this.labelPri = new Label();
            this.comboBoxPri = new ComboBox();
            this.labelLevel = new Label();
            this.numericUpDownLevel = new NumericUpDown();
            this.checkBoxWindow = new CheckBox();
            this.labelCategory = new Label();
            this.comboBoxCategory = new ComboBox();
            this.labelDesc = new Label();
            this.textBoxDesc = new TextBox();
            this.labelCategories = new Label();
            this.listBoxCategory = new ListBox();
            this.textBoxCategory = new TextBox();
            this.buttonCategoryRemove = new Button();
            this.buttonCategoryAdd = new Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevel)).BeginInit();
            this.SuspendLayout();
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnName,
            this.columnCategory,
            this.columnProgress,
            this.columnElapsed,
            this.columnTimeStart,
            this.columnTimeEnd,
            this.columnPid});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.View = View.Details;
            this.listView1.Name = "listView1";
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.columnName.Text = "Name";
            this.columnName.Width = 150;
            this.columnCategory.Text = "Category";
            this.columnCategory.Width = 90;
            this.columnProgress.Text = "Progress";
            this.columnProgress.Width = 160;
            this.columnElapsed.Text = "Elapsed";
            this.columnElapsed.Width = 70;
            this.columnTimeStart.Text = "Start";
            this.columnTimeStart.Width = 130;
            this.columnTimeEnd.Text = "End";
            this.columnTimeEnd.Width = 130;
            this.columnPid.Text = "PID";
            this.columnPid.Width = 60;
            this.panel1.Controls.Add(this.buttonAdd);
            this.panel1.Controls.Add(this.buttonUpdate);
            this.panel1.Controls.Add(this.buttonDelete);
            this.panel1.Controls.Add(this.buttonUp);
            this.panel1.Controls.Add(this.buttonDown);
            this.panel1.Controls.Add(this.buttonReset);
            this.panel1.Controls.Add(this.buttonRun);
            this.panel1.Controls.Add(this.labelName);
            this.panel1.Controls.Add(this.textBoxName);
            this.panel1.Controls.Add(this.labelCmd);
            this.panel1.Controls.Add(this.textBoxCmd);
            this.panel1.Controls.Add(this.labelArg);
            this.panel1.Controls.Add(this.textBoxArg);
            this.panel1.Controls.Add(this.labelPath);
            this.panel1.Controls.Add(this.textBoxPath);
            this.panel1.Controls.Add(this.labelPri);
            this.panel1.Controls.Add(this.comboBoxPri);
            this.panel1.Controls.Add(this.labelLevel);
            this.panel1.Controls.Add(this.numericUpDownLevel);
            this.panel1.Controls.Add(this.checkBoxWindow);
            this.panel1.Controls.Add(this.labelCategory);
            this.panel1.Controls.Add(this.comboBoxCategory);
            this.panel1.Controls.Add(this.labelDesc);
            this.panel1.Controls.Add(this.textBoxDesc);
            this.panel1.Controls.Add(this.labelCategories);
            this.panel1.Controls.Add(this.listBoxCategory);
            this.panel1.Controls.Add(this.textBoxCategory);
            this.panel1.Controls.Add(this.buttonCategoryRemove);
            this.panel1.Controls.Add(this.buttonCategoryAdd);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Size = new Size(880, 270);
            this.panel1.Name = "panel1";
            this.buttonAdd.Location = new Point(12, 8);
            this.buttonAdd.Size = new Size(75, 25);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonUpdate.Location = new Point(93, 8);
            this.buttonUpdate.Size = new Size(75, 25);
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Click += new EventHandler(this.buttonUpdate_Click);
            this.buttonDelete.Location = new Point(174, 8);
            this.buttonDelete.Size = new Size(75, 25);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.buttonUp.Location = new Point(255, 8);
            this.buttonUp.Size = new Size(75, 25);
            this.buttonUp.Text = "Up";
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Click += new EventHandler(this.buttonUp_Click);
            this.buttonDown.Location = new Point(336, 8);
            this.buttonDown.Size = new Size(75, 25);
            this.buttonDown.Text = "Down";
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Click += new EventHandler(this.buttonDown_Click);
            this.buttonReset.Location = new Point(417, 8);
            this.buttonReset.Size = new Size(75, 25);
            this.buttonReset.Text = "Reset";
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Click += new EventHandler(this.buttonReset_Click);
            this.buttonRun.Location = new Point(498, 8);
            this.buttonRun.Size = new Size(75, 25);
            this.buttonRun.Text = "Run";
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Click += new EventHandler(this.buttonRun_Click);
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(12, 46);
            this.labelName.Text = "Name";
            this.labelName.Name = "labelName";
            this.textBoxName.Location = new Point(110, 43);
            this.textBoxName.Size = new Size(400, 23);
            this.textBoxName.Name = "textBoxName";
            this.labelCmd.AutoSize = true;
            this.labelCmd.Location = new Point(12, 73);
            this.labelCmd.Text = "Command";
            this.labelCmd.Name = "labelCmd";
            this.textBoxCmd.Location = new Point(110, 70);
            this.textBoxCmd.Size = new Size(400, 23);
            this.textBoxCmd.Name = "textBoxCmd";
            this.labelArg.AutoSize = true;
            this.labelArg.Location = new Point(12, 100);
            this.labelArg.Text = "Arguments";
            this.labelArg.Name = "labelArg";
            this.textBoxArg.Location = new Point(110, 97);
            this.textBoxArg.Size = new Size(400, 23);
            this.textBoxArg.Name = "textBoxArg";
            this.labelPath.AutoSize = true;
            this.labelPath.Location = new Point(12, 127);
            this.labelPath.Text = "Working folder";
            this.labelPath.Name = "labelPath";
            this.textBoxPath.Location = new Point(110, 124);
            this.textBoxPath.Size = new Size(400, 23);
            this.textBoxPath.Name = "textBoxPath";
            this.labelPri.AutoSize = true;
            this.labelPri.Location = new Point(12, 154);
            this.labelPri.Text = "Priority";
            this.labelPri.Name = "labelPri";
            this.comboBoxPri.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPri.Location = new Point(110, 151);
            this.comboBoxPri.Size = new Size(400, 23);
            this.comboBoxPri.Items.AddRange(new object[] {
            "Normal",
            "High",
            "Idle"});
            this.comboBoxPri.Name = "comboBoxPri";
            this.labelLevel.AutoSize = true;
            this.labelLevel.Location = new Point(12, 181);
            this.labelLevel.Text = "Level";
            this.labelLevel.Name = "labelLevel";
            this.numericUpDownLevel.Location = new Point(110, 178);
            this.numericUpDownLevel.Size = new Size(120, 23);
            this.numericUpDownLevel.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownLevel.Name = "numericUpDownLevel";
            this.checkBoxWindow.AutoSize = true;
            this.checkBoxWindow.Location = new Point(250, 180);
            this.checkBoxWindow.Text = "Show window";
            this.checkBoxWindow.Name = "checkBoxWindow";
            this.labelCategory.AutoSize = true;
            this.labelCategory.Location = new Point(12, 208);
            this.labelCategory.Text = "Category";
            this.labelCategory.Name = "labelCategory";
            this.comboBoxCategory.Location = new Point(110, 205);
            this.comboBoxCategory.Size = new Size(400, 23);
            this.comboBoxCategory.Name = "comboBoxCategory";
            this.labelDesc.AutoSize = true;
            this.labelDesc.Location = new Point(12, 235);
            this.labelDesc.Text = "Description";
            this.labelDesc.Name = "labelDesc";
            this.textBoxDesc.Location = new Point(110, 232);
            this.textBoxDesc.Size = new Size(400, 23);
            this.textBoxDesc.Name = "textBoxDesc";
            this.labelCategories.AutoSize = true;
            this.labelCategories.Location = new Point(540, 46);
            this.labelCategories.Text = "Categories";
            this.labelCategories.Name = "labelCategories";
            this.listBoxCategory.Location = new Point(540, 70);
            this.listBoxCategory.Size = new Size(240, 154);
            this.listBoxCategory.Name = "listBoxCategory";
            this.textBoxCategory.Location = new Point(540, 232);
            this.textBoxCategory.Size = new Size(240, 23);
            this.textBoxCategory.Name = "textBoxCategory";
            this.buttonCategoryRemove.Location = new Point(790, 70);
            this.buttonCategoryRemove.Size = new Size(75, 25);
            this.buttonCategoryRemove.Text = "Remove";
            this.buttonCategoryRemove.Name = "buttonCategoryRemove";
            this.buttonCategoryRemove.Click += new EventHandler(this.buttonCategoryRemove_Click);
            this.buttonCategoryAdd.Location = new Point(790, 231);
            this.buttonCategoryAdd.Size = new Size(75, 25);
            this.buttonCategoryAdd.Text = "Add";
            this.buttonCategoryAdd.Name = "buttonCategoryAdd";
            this.buttonCategoryAdd.Click += new EventHandler(this.buttonCategoryAdd_Click);
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(880, 570);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panel1);
            this.Name = "Form1";
            this.Text = "Command Queue Manager";
            this.Load += new EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ListView listView1;
        private ColumnHeader columnName;
        private ColumnHeader columnCategory;
        private ColumnHeader columnProgress;
        private ColumnHeader columnElapsed;
        private ColumnHeader columnTimeStart;
        private ColumnHeader columnTimeEnd;
        private ColumnHeader columnPid;
        private Panel panel1;
        private Button buttonAdd;
        private Button buttonUpdate;
        private Button buttonDelete;
        private Button buttonUp;
        private Button buttonDown;
        private Button buttonReset;
        private Button buttonRun;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelCmd;
        private TextBox textBoxCmd;
        private Label labelArg;
        private TextBox textBoxArg;
        private Label labelPath;
        private TextBox textBoxPath;
        private Label labelPri;
        private ComboBox comboBoxPri;
        private Label labelLevel;
        private NumericUpDown numericUpDownLevel;
        private CheckBox checkBoxWindow;
        private Label labelCategory;
        private ComboBox comboBoxCategory;
        private Label labelDesc;
        private TextBox textBoxDesc;
        private Label labelCategories;
        private ListBox listBoxCategory;
        private TextBox textBoxCategory;
        private Button buttonCategoryRemove;
        private Button buttonCategoryAdd;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
