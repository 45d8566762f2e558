namespace AB
{
    partial class AB
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AB));
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.clearsearch = new System.Windows.Forms.Button();
            this.group_list = new System.Windows.Forms.ListBox();
            this.contact_list = new System.Windows.Forms.CheckedListBox();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.add_close = new System.Windows.Forms.Button();
            this.add_save_more = new System.Windows.Forms.Button();
            this.add_save_close = new System.Windows.Forms.Button();
            this.import_pan = new System.Windows.Forms.Panel();
            this.import_save = new System.Windows.Forms.Button();
            this.import_close = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.add_contact = new System.Windows.Forms.ToolStripButton();
            this.search = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.select_all = new System.Windows.Forms.ToolStripLabel();
            this.select_none = new System.Windows.Forms.ToolStripLabel();
            this.group_select = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.add_group = new System.Windows.Forms.ToolStripButton();
            this.Print = new System.Windows.Forms.ToolStripButton();
            this.export = new System.Windows.Forms.ToolStripButton();
            this.import = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.group_remove = new System.Windows.Forms.ToolStripDropDownButton();
            this.edit = new System.Windows.Forms.ToolStripLabel();
            this.delete = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.importdialog = new System.Windows.Forms.OpenFileDialog();
            this.exportdialog = new System.Windows.Forms.SaveFileDialog();
            this.print_pan = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.print_tool_quick = new System.Windows.Forms.ToolStripButton();
            this.print_tool_print = new System.Windows.Forms.ToolStripButton();
            this.print_tool_preview = new System.Windows.Forms.ToolStripButton();
            this.print_close = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.print_browser = new System.Windows.Forms.WebBrowser();
            this.settings_pan = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.slabs_lab = new System.Windows.Forms.Label();
            this.stags_lab = new System.Windows.Forms.Label();
            this.settings_save = new System.Windows.Forms.Button();
            this.settings_close = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.import_pan.SuspendLayout();
            this.toolbar.SuspendLayout();
            this.print_pan.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.settings_pan.SuspendLayout();
            this.SuspendLayout();

            this.toolStripLabel4.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(46, 34);
            this.toolStripLabel4.Text = "Settings";

            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 37);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.Panel2.Controls.Add(this.Panel1);
            this.splitContainer1.Size = new System.Drawing.Size(792, 418);
            this.splitContainer1.SplitterDistance = 364;
            this.splitContainer1.TabIndex = 1;

            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer2.Panel1.Controls.Add(this.panel2);
            this.splitContainer2.Panel1.Controls.Add(this.group_list);
            this.splitContainer2.Panel2.Controls.Add(this.contact_list);
            this.splitContainer2.Size = new System.Drawing.Size(364, 418);
            this.splitContainer2.SplitterDistance = 114;
            this.splitContainer2.TabIndex = 0;

            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.Controls.Add(this.clearsearch);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(114, 418);
            this.panel2.TabIndex = 1;
            this.panel2.Visible = false;

            this.clearsearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.clearsearch.Location = new System.Drawing.Point(0, 0);
            this.clearsearch.Name = "clearsearch";
            this.clearsearch.Size = new System.Drawing.Size(114, 86);
            this.clearsearch.TabIndex = 0;
            this.clearsearch.Text = "Clear Search Results";
            this.clearsearch.UseVisualStyleBackColor = true;
            this.clearsearch.Click += new System.EventHandler(this.clearsearch_Click);

            this.group_list.BackColor = System.Drawing.SystemColors.Window;
            this.group_list.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.group_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.group_list.FormattingEnabled = true;
            this.group_list.Location = new System.Drawing.Point(0, 0);
            this.group_list.Name = "group_list";
            this.group_list.Size = new System.Drawing.Size(114, 416);
            this.group_list.TabIndex = 0;
            this.group_list.SelectedIndexChanged += new System.EventHandler(this.group_list_SelectedIndexChanged);

            this.contact_list.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.contact_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contact_list.FormattingEnabled = true;
            this.contact_list.Location = new System.Drawing.Point(0, 0);
            this.contact_list.Name = "contact_list";
            this.contact_list.Size = new System.Drawing.Size(246, 405);
            this.contact_list.TabIndex = 1;
            this.contact_list.SelectedIndexChanged += new System.EventHandler(this.contact_list_SelectedIndexChanged);

            this.Panel1.AutoScroll = true;
            this.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.Panel1.Controls.Add(this.add_close);
            this.Panel1.Controls.Add(this.add_save_more);
            this.Panel1.Controls.Add(this.add_save_close);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(424, 418);
            this.Panel1.TabIndex = 1;
            this.Panel1.SizeChanged += new System.EventHandler(this.Panel1_SizeChanged);

            this.add_close.Location = new System.Drawing.Point(241, 3);
            this.add_close.Name = "add_close";
            this.add_close.Size = new System.Drawing.Size(66, 20);
            this.add_close.TabIndex = 2;
            this.add_close.Text = "Close";
            this.add_close.UseVisualStyleBackColor = true;
            this.add_close.Visible = false;
            this.add_close.Click += new System.EventHandler(this.add_close_Click);

            this.add_save_more.Location = new System.Drawing.Point(122, 3);
            this.add_save_more.Name = "add_save_more";
            this.add_save_more.Size = new System.Drawing.Size(113, 20);
            this.add_save_more.TabIndex = 1;
            this.add_save_more.Text = "Save and Add More";
            this.add_save_more.UseVisualStyleBackColor = true;
            this.add_save_more.Visible = false;
            this.add_save_more.Click += new System.EventHandler(this.add_save_more_Click);

            this.add_save_close.Location = new System.Drawing.Point(3, 3);
            this.add_save_close.Name = "add_save_close";
            this.add_save_close.Size = new System.Drawing.Size(113, 20);
            this.add_save_close.TabIndex = 0;
            this.add_save_close.Text = "Save and Close";
            this.add_save_close.UseVisualStyleBackColor = true;
            this.add_save_close.Visible = false;
            this.add_save_close.Click += new System.EventHandler(this.add_save_close_Click);

            this.import_pan.AutoSize = true;
            this.import_pan.Controls.Add(this.import_save);
            this.import_pan.Controls.Add(this.import_close);
            this.import_pan.Controls.Add(this.textBox1);
            this.import_pan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.import_pan.Location = new System.Drawing.Point(0, 37);
            this.import_pan.Name = "import_pan";
            this.import_pan.Size = new System.Drawing.Size(792, 418);
            this.import_pan.TabIndex = 3;
            this.import_pan.Visible = false;
            this.import_pan.VisibleChanged += new System.EventHandler(this.import_pan_VisibleChanged);

            this.import_save.Location = new System.Drawing.Point(3, 42);
            this.import_save.Name = "import_save";
            this.import_save.Size = new System.Drawing.Size(124, 23);
            this.import_save.TabIndex = 2;
            this.import_save.Text = "Save";
            this.import_save.UseVisualStyleBackColor = true;
            this.import_save.Click += new System.EventHandler(this.import_save_Click);

            this.import_close.Location = new System.Drawing.Point(133, 42);
            this.import_close.Name = "import_close";
            this.import_close.Size = new System.Drawing.Size(124, 23);
            this.import_close.TabIndex = 1;
            this.import_close.Text = "Close";
            this.import_close.UseVisualStyleBackColor = true;
            this.import_close.Click += new System.EventHandler(this.import_close_Click);

            this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(792, 36);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "Please Select Target CSV fields for AB fields. The count of contacts with a non-null value for a field is listed with the respective field.";

            this.add_contact.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.add_contact.Image = global::AB.Properties.Resources.addcontact;
            this.add_contact.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.add_contact.Name = "add_contact";
            this.add_contact.Size = new System.Drawing.Size(34, 34);
            this.add_contact.Text = "Add Contact";
            this.add_contact.Click += new System.EventHandler(this.add_contact_Click);

            this.search.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.search.AutoToolTip = true;
            this.search.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.search.Name = "search";
            this.search.Size = new System.Drawing.Size(150, 37);
            this.search.Text = "Search";
            this.search.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.search_KeyPress);
            this.search.Click += new System.EventHandler(this.search_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 37);

            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(46, 34);
            this.toolStripLabel7.Text = "Select - ";

            this.select_all.IsLink = true;
            this.select_all.Name = "select_all";
            this.select_all.Size = new System.Drawing.Size(18, 34);
            this.select_all.Text = "All";
            this.select_all.Click += new System.EventHandler(this.select_all_Click);

            this.select_none.IsLink = true;
            this.select_none.Name = "select_none";
            this.select_none.Size = new System.Drawing.Size(33, 34);
            this.select_none.Text = "None";
            this.select_none.Click += new System.EventHandler(this.select_none_Click);

            this.group_select.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.group_select.Image = global::AB.Properties.Resources.group;
            this.group_select.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.group_select.Name = "group_select";
            this.group_select.Size = new System.Drawing.Size(43, 34);
            this.group_select.Text = "Add to Group";
            this.group_select.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.group_select_DropDownItemClicked);

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 37);

            this.toolbar.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.add_contact,
            this.add_group,
            this.Print,
            this.export,
            this.import,
            this.toolStripSeparator1,
            this.toolStripLabel7,
            this.select_all,
            this.select_none,
            this.toolStripSeparator3,
            this.group_select,
            this.group_remove,
            this.toolStripSeparator2,
            this.edit,
            this.delete,
            this.toolStripSeparator4,
            this.search});
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "toolbar";
            this.toolbar.Size = new System.Drawing.Size(792, 37);
            this.toolbar.TabIndex = 0;
            this.toolbar.Text = "Toolbar";

            this.add_group.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.add_group.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.add_group.Image = ((System.Drawing.Image)(resources.GetObject("add_group.Image")));
            this.add_group.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.add_group.Name = "add_group";
            this.add_group.Size = new System.Drawing.Size(34, 34);
            this.add_group.Text = "Settings";
            this.add_group.Click += new System.EventHandler(this.add_group_Click);

            this.Print.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Print.Image = global::AB.Properties.Resources.Printer;
            this.Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(34, 34);
            this.Print.Text = "Print";
            this.Print.Click += new System.EventHandler(this.Print_Click);

            this.export.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.export.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.export.Image = global::AB.Properties.Resources.export;
            this.export.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.export.Name = "export";
            this.export.Size = new System.Drawing.Size(34, 34);
            this.export.Text = "Export";
            this.export.Click += new System.EventHandler(this.export_Click);

            this.import.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.import.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.import.Image = global::AB.Properties.Resources.import;
            this.import.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.import.Name = "import";
            this.import.Size = new System.Drawing.Size(34, 34);
            this.import.Text = "Import";
            this.import.Click += new System.EventHandler(this.import_Click);

            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 37);

            this.group_remove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.group_remove.Image = global::AB.Properties.Resources.groupnot;
            this.group_remove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.group_remove.Name = "group_remove";
            this.group_remove.Size = new System.Drawing.Size(43, 34);
            this.group_remove.Text = "Remove from Group";
            this.group_remove.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.group_remove_DropDownItemClicked);

            this.edit.IsLink = true;
            this.edit.Name = "edit";
            this.edit.Size = new System.Drawing.Size(25, 34);
            this.edit.Text = "Edit";
            this.edit.Click += new System.EventHandler(this.edit_Click);

            this.delete.IsLink = true;
            this.delete.Name = "delete";
            this.delete.Size = new System.Drawing.Size(39, 34);
            this.delete.Text = "Delete";
            this.delete.Click += new System.EventHandler(this.delete_Click);

            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 37);

            this.importdialog.DefaultExt = "csv";
            this.importdialog.FileName = "contact.csv";
            this.importdialog.Filter = "CSV File | *.csv";
            this.importdialog.Title = "Import CSV File";
            this.importdialog.FileOk += new System.ComponentModel.CancelEventHandler(this.importdialog_FileOk);

            this.exportdialog.DefaultExt = "csv";
            this.exportdialog.Filter = "CSV File | *.csv";
            this.exportdialog.Title = "Export CSV";
            this.exportdialog.FileOk += new System.ComponentModel.CancelEventHandler(this.exportdialog_FileOk);

            this.print_pan.Controls.Add(this.toolStrip1);
            this.print_pan.Controls.Add(this.print_browser);
            this.print_pan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.print_pan.Location = new System.Drawing.Point(0, 37);
            this.print_pan.Name = "print_pan";
            this.print_pan.Size = new System.Drawing.Size(792, 418);
            this.print_pan.TabIndex = 3;
            this.print_pan.Visible = false;
            this.print_pan.VisibleChanged += new System.EventHandler(this.print_pan_VisibleChanged);

            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.print_tool_quick,
            this.print_tool_print,
            this.print_tool_preview,
            this.print_close,
            this.toolStripSeparator5,
            this.toolStripLabel1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(792, 37);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";

            this.print_tool_quick.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.print_tool_quick.Image = global::AB.Properties.Resources.quickprint;
            this.print_tool_quick.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.print_tool_quick.Name = "print_tool_quick";
            this.print_tool_quick.Size = new System.Drawing.Size(34, 34);
            this.print_tool_quick.Text = "Quick Print";
            this.print_tool_quick.Click += new System.EventHandler(this.print_tool_quick_Click);

            this.print_tool_print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.print_tool_print.Image = global::AB.Properties.Resources.Printer;
            this.print_tool_print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.print_tool_print.Name = "print_tool_print";
            this.print_tool_print.Size = new System.Drawing.Size(34, 34);
            this.print_tool_print.Text = "Print";
            this.print_tool_print.Click += new System.EventHandler(this.print_tool_print_Click);

            this.print_tool_preview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.print_tool_preview.Image = global::AB.Properties.Resources.Previewicon;
            this.print_tool_preview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.print_tool_preview.Name = "print_tool_preview";
            this.print_tool_preview.Size = new System.Drawing.Size(34, 34);
            this.print_tool_preview.Text = "Print Preview";
            this.print_tool_preview.Click += new System.EventHandler(this.print_tool_preview_Click);

            this.print_close.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.print_close.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.print_close.Image = global::AB.Properties.Resources.Deleteicon;
            this.print_close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.print_close.Name = "print_close";
            this.print_close.Size = new System.Drawing.Size(34, 34);
            this.print_close.Text = "Close";
            this.print_close.Click += new System.EventHandler(this.print_close_Click);

            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 37);

            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(197, 34);
            this.toolStripLabel1.Text = "Use Ctrl+Mouse Wheel for Zoom out/in";

            this.print_browser.AllowWebBrowserDrop = false;
            this.print_browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.print_browser.IsWebBrowserContextMenuEnabled = false;
            this.print_browser.Location = new System.Drawing.Point(0, 0);
            this.print_browser.MinimumSize = new System.Drawing.Size(20, 20);
            this.print_browser.Name = "print_browser";
            this.print_browser.Size = new System.Drawing.Size(792, 418);
            this.print_browser.TabIndex = 1;
            this.print_browser.Url = new System.Uri("", System.UriKind.Relative);
            this.print_browser.WebBrowserShortcutsEnabled = false;
            this.print_browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.print_browser_DocumentCompleted);

            this.settings_pan.AutoScroll = true;
            this.settings_pan.Controls.Add(this.label1);
            this.settings_pan.Controls.Add(this.slabs_lab);
            this.settings_pan.Controls.Add(this.stags_lab);
            this.settings_pan.Controls.Add(this.settings_save);
            this.settings_pan.Controls.Add(this.settings_close);
            this.settings_pan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settings_pan.Location = new System.Drawing.Point(0, 37);
            this.settings_pan.Name = "settings_pan";
            this.settings_pan.Size = new System.Drawing.Size(792, 418);
            this.settings_pan.TabIndex = 4;
            this.settings_pan.Visible = false;
            this.settings_pan.VisibleChanged += new System.EventHandler(this.settings_pan_VisibleChanged);

            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(244, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Please Do not use 'Space'. Use underscore insted";

            this.slabs_lab.AutoSize = true;
            this.slabs_lab.Location = new System.Drawing.Point(365, 42);
            this.slabs_lab.Name = "slabs_lab";
            this.slabs_lab.Size = new System.Drawing.Size(41, 13);
            this.slabs_lab.TabIndex = 5;
            this.slabs_lab.Text = "Groups";

            this.stags_lab.AutoSize = true;
            this.stags_lab.Location = new System.Drawing.Point(12, 42);
            this.stags_lab.Name = "stags_lab";
            this.stags_lab.Size = new System.Drawing.Size(34, 13);
            this.stags_lab.TabIndex = 2;
            this.stags_lab.Text = "Fields";

            this.settings_save.Location = new System.Drawing.Point(566, 3);
            this.settings_save.Name = "settings_save";
            this.settings_save.Size = new System.Drawing.Size(111, 20);
            this.settings_save.TabIndex = 1;
            this.settings_save.Text = "Save";
            this.settings_save.UseVisualStyleBackColor = true;
            this.settings_save.Click += new System.EventHandler(this.settings_save_Click);

            this.settings_close.Location = new System.Drawing.Point(683, 3);
            this.settings_close.Name = "settings_close";
            this.settings_close.Size = new System.Drawing.Size(106, 20);
            this.settings_close.TabIndex = 0;
            this.settings_close.Text = "Close";
            this.settings_close.UseVisualStyleBackColor = true;
            this.settings_close.Click += new System.EventHandler(this.settings_close_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(792, 455);
            this.Controls.Add(this.settings_pan);
            this.Controls.Add(this.print_pan);
            this.Controls.Add(this.import_pan);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolbar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(650, 396);
            this.Name = "AB";
            this.Text = "AB";
            this.Load += new System.EventHandler(this.AB_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.import_pan.ResumeLayout(false);
            this.import_pan.PerformLayout();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.print_pan.ResumeLayout(false);
            this.print_pan.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.settings_pan.ResumeLayout(false);
            this.settings_pan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListBox group_list;
        private System.Windows.Forms.ToolStripButton add_contact;
        private System.Windows.Forms.ToolStripTextBox search;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripLabel select_all;
        private System.Windows.Forms.ToolStripLabel select_none;
        private System.Windows.Forms.ToolStripDropDownButton group_select;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStrip toolbar;
        private System.Windows.Forms.CheckedListBox contact_list;
        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.ToolStripLabel edit;
        private System.Windows.Forms.ToolStripLabel delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripDropDownButton group_remove;
        private System.Windows.Forms.ToolStripButton add_group;
        private System.Windows.Forms.ToolStripButton export;
        private System.Windows.Forms.ToolStripButton Print;
        private System.Windows.Forms.ToolStripButton import;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Button add_save_close;
        private System.Windows.Forms.Button add_close;
        private System.Windows.Forms.Button add_save_more;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button clearsearch;
        private System.Windows.Forms.OpenFileDialog importdialog;
        private System.Windows.Forms.Panel import_pan;
        private System.Windows.Forms.Button import_close;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button import_save;
        private System.Windows.Forms.SaveFileDialog exportdialog;
        private System.Windows.Forms.Panel print_pan;
        private System.Windows.Forms.WebBrowser print_browser;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton print_tool_quick;
        private System.Windows.Forms.ToolStripButton print_tool_print;
        private System.Windows.Forms.ToolStripButton print_tool_preview;
        private System.Windows.Forms.ToolStripButton print_close;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Panel settings_pan;
        private System.Windows.Forms.Button settings_close;
        private System.Windows.Forms.Button settings_save;
        private System.Windows.Forms.Label slabs_lab;
        private System.Windows.Forms.Label stags_lab;
        private System.Windows.Forms.Label label1;
    }
}
