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
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnCategory = new System.Windows.Forms.ColumnHeader();
            this.columnProgress = new System.Windows.Forms.ColumnHeader();
            this.columnElapsed = new System.Windows.Forms.ColumnHeader();
            this.columnTimeStart = new System.Windows.Forms.ColumnHeader();
            this.columnTimeEnd = new System.Windows.Forms.ColumnHeader();
            this.columnPid = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonRun = new System.Windows.Forms.Button();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelCmd = new System.Windows.Forms.Label();
            this.textBoxCmd = new System.Windows.Forms.TextBox();
            this.labelArg = new System.Windows.Forms.Label();
            this.textBoxArg = new System.Windows.Forms.TextBox();
            this.labelPath = new System.Windows.Forms.Label();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.labelPri = new System.Windows.Forms.Label();
            this.comboBoxPri = new System.Windows.Forms.ComboBox();
            this.labelLevel = new System.Windows.Forms.Label();
            this.numericUpDownLevel = new System.Windows.Forms.NumericUpDown();
            this.checkBoxWindow = new System.Windows.Forms.CheckBox();
            this.labelCategory = new System.Windows.Forms.Label();
            this.comboBoxCategory = new System.Windows.Forms.ComboBox();
            this.labelDesc = new System.Windows.Forms.Label();
            this.textBoxDesc = new System.Windows.Forms.TextBox();
            this.labelCategories = new System.Windows.Forms.Label();
            this.listBoxCategory = new System.Windows.Forms.ListBox();
            this.textBoxCategory = new System.Windows.Forms.TextBox();
            this.buttonCategoryRemove = new System.Windows.Forms.Button();
            this.buttonCategoryAdd = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevel)).BeginInit();
            this.SuspendLayout();
            //
            // listView1
            //
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnCategory,
            this.columnProgress,
            this.columnElapsed,
            this.columnTimeStart,
            this.columnTimeEnd,
            this.columnPid});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Name = "listView1";
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            //
            // columnName
            //
            this.columnName.Text = "Name";
            this.columnName.Width = 150;
            //
            // columnCategory
            //
            this.columnCategory.Text = "Category";
            this.columnCategory.Width = 90;
            //
            // columnProgress
            //
            this.columnProgress.Text = "Progress";
            this.columnProgress.Width = 160;
            //
            // columnElapsed
            //
            this.columnElapsed.Text = "Elapsed";
            this.columnElapsed.Width = 70;
            //
            // columnTimeStart
            //
            this.columnTimeStart.Text = "Start";
            this.columnTimeStart.Width = 130;
            //
            // columnTimeEnd
            //
            this.columnTimeEnd.Text = "End";
            this.columnTimeEnd.Width = 130;
            //
            // columnPid
            //
            this.columnPid.Text = "PID";
            this.columnPid.Width = 60;
            //
            // panel1
            //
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
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Size = new System.Drawing.Size(880, 270);
            this.panel1.Name = "panel1";
            //
            // buttonAdd
            //
            this.buttonAdd.Location = new System.Drawing.Point(12, 8);
            this.buttonAdd.Size = new System.Drawing.Size(75, 25);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            //
            // buttonUpdate
            //
            this.buttonUpdate.Location = new System.Drawing.Point(93, 8);
            this.buttonUpdate.Size = new System.Drawing.Size(75, 25);
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            //
            // buttonDelete
            //
            this.buttonDelete.Location = new System.Drawing.Point(174, 8);
            this.buttonDelete.Size = new System.Drawing.Size(75, 25);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            //
            // buttonUp
            //
            this.buttonUp.Location = new System.Drawing.Point(255, 8);
            this.buttonUp.Size = new System.Drawing.Size(75, 25);
            this.buttonUp.Text = "Up";
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            //
            // buttonDown
            //
            this.buttonDown.Location = new System.Drawing.Point(336, 8);
            this.buttonDown.Size = new System.Drawing.Size(75, 25);
            this.buttonDown.Text = "Down";
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            //
            // buttonReset
            //
            this.buttonReset.Location = new System.Drawing.Point(417, 8);
            this.buttonReset.Size = new System.Drawing.Size(75, 25);
            this.buttonReset.Text = "Reset";
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            //
            // buttonRun
            //
            this.buttonRun.Location = new System.Drawing.Point(498, 8);
            this.buttonRun.Size = new System.Drawing.Size(75, 25);
            this.buttonRun.Text = "Run";
            this.buttonRun.Name = "buttonRun";
            this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
            //
            // labelName
            //
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 46);
            this.labelName.Text = "Name";
            this.labelName.Name = "labelName";
            //
            // textBoxName
            //
            this.textBoxName.Location = new System.Drawing.Point(110, 43);
            this.textBoxName.Size = new System.Drawing.Size(400, 23);
            this.textBoxName.Name = "textBoxName";
            //
            // labelCmd
            //
            this.labelCmd.AutoSize = true;
            this.labelCmd.Location = new System.Drawing.Point(12, 73);
            this.labelCmd.Text = "Command";
            this.labelCmd.Name = "labelCmd";
            //
            // textBoxCmd
            //
            this.textBoxCmd.Location = new System.Drawing.Point(110, 70);
            this.textBoxCmd.Size = new System.Drawing.Size(400, 23);
            this.textBoxCmd.Name = "textBoxCmd";
            //
            // labelArg
            //
            this.labelArg.AutoSize = true;
            this.labelArg.Location = new System.Drawing.Point(12, 100);
            this.labelArg.Text = "Arguments";
            this.labelArg.Name = "labelArg";
            //
            // textBoxArg
            //
            this.textBoxArg.Location = new System.Drawing.Point(110, 97);
            this.textBoxArg.Size = new System.Drawing.Size(400, 23);
            this.textBoxArg.Name = "textBoxArg";
            //
            // labelPath
            //
            this.labelPath.AutoSize = true;
            this.labelPath.Location = new System.Drawing.Point(12, 127);
            this.labelPath.Text = "Working folder";
            this.labelPath.Name = "labelPath";
            //
            // textBoxPath
            //
            this.textBoxPath.Location = new System.Drawing.Point(110, 124);
            this.textBoxPath.Size = new System.Drawing.Size(400, 23);
            this.textBoxPath.Name = "textBoxPath";
            //
            // labelPri
            //
            this.labelPri.AutoSize = true;
            this.labelPri.Location = new System.Drawing.Point(12, 154);
            this.labelPri.Text = "Priority";
            this.labelPri.Name = "labelPri";
            //
            // comboBoxPri
            //
            this.comboBoxPri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPri.Location = new System.Drawing.Point(110, 151);
            this.comboBoxPri.Size = new System.Drawing.Size(400, 23);
            this.comboBoxPri.Items.AddRange(new object[] {
            "Normal",
            "High",
            "Idle"});
            this.comboBoxPri.Name = "comboBoxPri";
            //
            // labelLevel
            //
            this.labelLevel.AutoSize = true;
            this.labelLevel.Location = new System.Drawing.Point(12, 181);
            this.labelLevel.Text = "Level";
            this.labelLevel.Name = "labelLevel";
            //
            // numericUpDownLevel
            //
            this.numericUpDownLevel.Location = new System.Drawing.Point(110, 178);
            this.numericUpDownLevel.Size = new System.Drawing.Size(120, 23);
            this.numericUpDownLevel.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.numericUpDownLevel.Name = "numericUpDownLevel";
            //
            // checkBoxWindow
            //
            this.checkBoxWindow.AutoSize = true;
            this.checkBoxWindow.Location = new System.Drawing.Point(250, 180);
            this.checkBoxWindow.Text = "Show window";
            this.checkBoxWindow.Name = "checkBoxWindow";
            //
            // labelCategory
            //
            this.labelCategory.AutoSize = true;
            this.labelCategory.Location = new System.Drawing.Point(12, 208);
            this.labelCategory.Text = "Category";
            this.labelCategory.Name = "labelCategory";
            //
            // comboBoxCategory
            //
            this.comboBoxCategory.Location = new System.Drawing.Point(110, 205);
            this.comboBoxCategory.Size = new System.Drawing.Size(400, 23);
            this.comboBoxCategory.Name = "comboBoxCategory";
            //
            // labelDesc
            //
            this.labelDesc.AutoSize = true;
            this.labelDesc.Location = new System.Drawing.Point(12, 235);
            this.labelDesc.Text = "Description";
            this.labelDesc.Name = "labelDesc";
            //
            // textBoxDesc
            //
            this.textBoxDesc.Location = new System.Drawing.Point(110, 232);
            this.textBoxDesc.Size = new System.Drawing.Size(400, 23);
            this.textBoxDesc.Name = "textBoxDesc";
            //
            // labelCategories
            //
            this.labelCategories.AutoSize = true;
            this.labelCategories.Location = new System.Drawing.Point(540, 46);
            this.labelCategories.Text = "Categories";
            this.labelCategories.Name = "labelCategories";
            //
            // listBoxCategory
            //
            this.listBoxCategory.Location = new System.Drawing.Point(540, 70);
            this.listBoxCategory.Size = new System.Drawing.Size(240, 154);
            this.listBoxCategory.Name = "listBoxCategory";
            //
            // textBoxCategory
            //
            this.textBoxCategory.Location = new System.Drawing.Point(540, 232);
            this.textBoxCategory.Size = new System.Drawing.Size(240, 23);
            this.textBoxCategory.Name = "textBoxCategory";
            //
            // buttonCategoryRemove
            //
            this.buttonCategoryRemove.Location = new System.Drawing.Point(790, 70);
            this.buttonCategoryRemove.Size = new System.Drawing.Size(75, 25);
            this.buttonCategoryRemove.Text = "Remove";
            this.buttonCategoryRemove.Name = "buttonCategoryRemove";
            this.buttonCategoryRemove.Click += new System.EventHandler(this.buttonCategoryRemove_Click);
            //
            // buttonCategoryAdd
            //
            this.buttonCategoryAdd.Location = new System.Drawing.Point(790, 231);
            this.buttonCategoryAdd.Size = new System.Drawing.Size(75, 25);
            this.buttonCategoryAdd.Text = "Add";
            this.buttonCategoryAdd.Name = "buttonCategoryAdd";
            this.buttonCategoryAdd.Click += new System.EventHandler(this.buttonCategoryAdd_Click);
            //
            // backgroundWorker1
            //
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            //
            // Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 570);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panel1);
            this.Name = "Form1";
            this.Text = "Command Queue Manager";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLevel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnCategory;
        private System.Windows.Forms.ColumnHeader columnProgress;
        private System.Windows.Forms.ColumnHeader columnElapsed;
        private System.Windows.Forms.ColumnHeader columnTimeStart;
        private System.Windows.Forms.ColumnHeader columnTimeEnd;
        private System.Windows.Forms.ColumnHeader columnPid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonUp;
        private System.Windows.Forms.Button buttonDown;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonRun;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelCmd;
        private System.Windows.Forms.TextBox textBoxCmd;
        private System.Windows.Forms.Label labelArg;
        private System.Windows.Forms.TextBox textBoxArg;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.Label labelPri;
        private System.Windows.Forms.ComboBox comboBoxPri;
        private System.Windows.Forms.Label labelLevel;
        private System.Windows.Forms.NumericUpDown numericUpDownLevel;
        private System.Windows.Forms.CheckBox checkBoxWindow;
        private System.Windows.Forms.Label labelCategory;
        private System.Windows.Forms.ComboBox comboBoxCategory;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.TextBox textBoxDesc;
        private System.Windows.Forms.Label labelCategories;
        private System.Windows.Forms.ListBox listBoxCategory;
        private System.Windows.Forms.TextBox textBoxCategory;
        private System.Windows.Forms.Button buttonCategoryRemove;
        private System.Windows.Forms.Button buttonCategoryAdd;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
