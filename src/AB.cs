/*
 * Runs an address book form that keeps contacts in one XML document (ax, at apath) and the field
 * and group names in a second one (cx, at cpath). AB_Load copies the bundled files into the user's
 * data folder on first start. cx_load turns cx into field rows and group lists, and selecting a
 * group makes group_list_SelectedIndexChanged reload ax, list that group's contacts and record in
 * ind which entry each list position shows. Handlers that change contacts edit ax in memory, write
 * it to apath, reload it and refresh anl, and most then call group_list_SelectedIndexChanged to
 * rebuild the list, so anl, ind and cnl must be current before any handler indexes through them.
 * Import, print and settings are overlay panels that disable the toolbar while shown. CSV import
 * fills the view boxes row by row and saves each row through add_save_close, while export and
 * print walk the listed or checked contacts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Net;
using System.Security.AccessControl;
using Microsoft.Win32;
using LumenWorks.Framework.IO.Csv;

namespace AB
{
    public partial class AB : Form
    {
        /// <summary>
        /// Only read or created in AB_Load. Whether the subkey exists decides if the bundled files
        /// are copied; its value is never read.
        /// </summary>
        RegistryKey key;
        /// <summary>
        /// Contacts document. Each entry element has Name as child 0, a label element whose el
        /// children are group names as child 1, and one element per field from child 2 on.
        /// </summary>
        XmlDocument ax = new XmlDocument();
        /// <summary>
        /// Settings document. Its document element's first child holds the field names as el
        /// elements, and its last child holds the group names as elx elements.
        /// </summary>
        XmlDocument cx = new XmlDocument();
        /// <summary>
        /// After cx_load, cnl is the list of field el nodes, so cnl.Count is the field count used
        /// throughout. anl is the list of entry elements and is fetched again after every reload of
        /// ax.
        /// </summary>
        XmlNodeList cnl, anl;
        /// <summary>
        /// Reader for the file picked in the import dialog; its rows are copied into csvdata before
        /// the panel opens.
        /// </summary>
        CsvReader csv;
        int fieldCount;//Number of fields in csv file including null of remaining empty columns
        int[] fcount;//count of nonnull contacts for each field in csv
        string[] headers;
        /// <summary>
        /// Indexed as [column, row]; 2000 rows are allocated, so a longer file throws while reading
        /// and the error is shown.
        /// </summary>
        string[,] csvdata;
        int csvlength;//no of contacts in csv
        /// <summary>
        /// Example: with fcount {5, 0, 2, 7}, column 1 has no values, so the combos list columns 0,
        /// 2 and 3 and fullfield becomes {0, 2, 3}. Choosing combo index 1 then reads column 2.
        /// </summary>
        int[] fullfield;//for comvo box creation null fiels are removed, this is the index of full array in this position
        /// <summary>
        /// The file name is appended directly to LocalUserAppDataPath, and cpath is built the same
        /// way.
        /// </summary>
        string apath = Application.LocalUserAppDataPath + "a.xml";
        string cpath = Application.LocalUserAppDataPath + "c.xml";
        /// <summary>
        /// tags holds the field names in cx order. labels holds the group names, with labels[i]
        /// matching group_list item i. contacts holds the names shown in contact_list. The fixed
        /// sizes allow 20 fields or groups and 2000 listed contacts.
        /// </summary>
        string[] tags = new string[20], labels = new string[20], contacts = new string[2000];
        /// <summary>
        /// ind[t] is the index in anl of the entry shown at contact_list position t. Selection,
        /// edit, delete, grouping, print and export all reach entries through it, so it is valid
        /// only for the list as last built.
        /// </summary>
        int[] ind = new int[2000];
        XmlNode edit_entry;//entry shown in edit; add_save_close writes the edited values in its place
        /// <summary>
        /// Row 0 of tags_text is the Name box, and row a holds the value of field tags[a - 1].
        /// stags and slabs are the settings boxes for fields and groups.
        /// </summary>
        TextBox[] tags_text = new TextBox[20], stags = new TextBox[20], slabs = new TextBox[20];
        Label[] tags_name = new Label[20], tags_import = new Label[20];
        /// <summary>
        /// Import combos use the same row layout as the view: row 0 is Name, and row a is field a -
        /// 1.
        /// </summary>
        ComboBox[] tags_csv = new ComboBox[20];

        /// <summary>
        /// Builds 20 view rows in Panel1, 20 import rows in import_pan, and 20 field and 20 group
        /// boxes in settings_pan. View rows are 50 pixels apart: row 0's label is at y 30 and its
        /// box at y 50, so row 3's label is at 180 and its box at 200. Only row 0 is visible until
        /// cx_load shows the rows that have a field.
        /// </summary>
        public AB()
        {
            // Must run first, because the loops below read Panel1, import_pan and the settings
            // labels for sizes and positions.
            InitializeComponent();
            tags_name[0] = new Label();
            tags_text[0] = new TextBox();
            tags_name[0].Size = new Size(Panel1.Size.Width, 19);
            tags_name[0].Text = "Name";
            tags_text[0].Size = new Size(Panel1.Size.Width, 28);
            Panel1.Controls.Add(tags_name[0]);
            Panel1.Controls.Add(tags_text[0]);
            tags_name[0].Location = new Point(0, 30);
            tags_text[0].Location = new Point(0, 50);
            // All view boxes start read-only; add_contact and edit unlock them.
            tags_text[0].ReadOnly = true;

            for (int a = 1; a < tags_name.Length; a++)
            {
                tags_name[a] = new Label();
                tags_text[a] = new TextBox();
                tags_name[a].Size = new Size(Panel1.Size.Width, 19);
                // Placeholder text; cx_load replaces it with a field name for each row that has a
                // field.
                tags_name[a].Text = "xxxx";
                tags_text[a].Size = new Size(Panel1.Size.Width, 28);
                Panel1.Controls.Add(tags_name[a]);
                Panel1.Controls.Add(tags_text[a]);
                tags_name[a].Location = new Point(0, tags_name[a - 1].Location.Y + 50);
                tags_text[a].Location = new Point(0, tags_text[a - 1].Location.Y + 50);
                tags_text[a].ReadOnly = true;
                tags_text[a].Visible = tags_name[a].Visible = false;
            }
            tags_import[0] = new Label();
            tags_csv[0] = new ComboBox();
            tags_import[0].Size = new Size(import_pan.Size.Width, 19);
            tags_import[0].Text = "Name";
            tags_csv[0].Size = new Size(import_pan.Size.Width, 28);
            import_pan.Controls.Add(tags_import[0]);
            import_pan.Controls.Add(tags_csv[0]);
            // Import rows start at y 70 and 90, below the instruction box and the Save and Close
            // buttons at y 42.
            tags_import[0].Location = new Point(0, 70);
            tags_csv[0].Location = new Point(0, 90);
            // DropDownList permits only listed columns. SelectedIndex -1 means no column was
            // chosen, and import_save stores Null for it.
            tags_csv[0].DropDownStyle = ComboBoxStyle.DropDownList;
            for (int a = 1; a < tags_import.Length; a++)
            {
                tags_import[a] = new Label();
                tags_csv[a] = new ComboBox();
                tags_import[a].Size = new Size(import_pan.Size.Width, 19);
                tags_import[a].Text = "xxxx";
                tags_csv[a].Size = new Size(import_pan.Size.Width, 28);
                import_pan.Controls.Add(tags_import[a]);
                import_pan.Controls.Add(tags_csv[a]);
                tags_import[a].Location = new Point(0, tags_import[a - 1].Location.Y + 50);
                tags_csv[a].Location = new Point(0, tags_csv[a - 1].Location.Y + 50);
                tags_csv[a].DropDownStyle = ComboBoxStyle.DropDownList;
                tags_csv[a].Visible = tags_import[a].Visible = false;
            }
            stags[0] = new TextBox();
            stags[0].Size = new Size(200, 15);
            // The first field box sits 5 pixels below the Fields label, and each later one 17
            // pixels below the previous box.
            stags[0].Location = new Point(stags_lab.Location.X, stags_lab.Location.Y + stags_lab.Size.Height + 5);
            settings_pan.Controls.Add(stags[0]);
            for (int a = 1; a < stags.Length; a++)
            {
                stags[a] = new TextBox();
                stags[a].Size = new Size(200, 15);
                stags[a].Location = new Point(stags_lab.Location.X, stags[a - 1].Location.Y + 17);
                settings_pan.Controls.Add(stags[a]);
            }
            // Row 0 of the contact view is Name, so 19 fields have a row and the last field box
            // is not shown.
            stags[19].Visible = false;
            slabs[0] = new TextBox();
            slabs[0].Size = new Size(200, 15);
            slabs[0].Location = new Point(slabs_lab.Location.X, slabs_lab.Location.Y + slabs_lab.Size.Height + 5);
            settings_pan.Controls.Add(slabs[0]);
            // The first group name cannot be edited here, and cx_load leaves group 0 out of the
            // add and remove menus.
            slabs[0].ReadOnly = true;
            for (int a = 1; a < slabs.Length; a++)
            {
                slabs[a] = new TextBox();
                slabs[a].Size = new Size(200, 15);
                slabs[a].Location = new Point(slabs_lab.Location.X, slabs[a - 1].Location.Y + 17);
                settings_pan.Controls.Add(slabs[a]);
            }
        }
        /// <summary>
        /// Fills labels and group_list from the elx nodes, then tags and the view rows from the el
        /// nodes. It only appends, so a second call needs group_list and both menus cleared first,
        /// as settings_save does. On error it shows the message and keeps whatever was already
        /// filled.
        /// </summary>
        void cx_load()
        {
            try
            {
                cx.Load(cpath);
                int a = 0;
                cnl = cx.GetElementsByTagName("elx");
                while (a < cnl.Count)
                {
                    labels[a] = cnl[a].InnerText;
                    group_list.Items.Add(labels[a]);
                    // Group 0 is listed but not offered in Add to Group or Remove from Group.
                    if (a != 0)
                    {
                        group_select.DropDownItems.Add(labels[a]);
                        group_remove.DropDownItems.Add(labels[a]);
                    }
                    a++;
                }
                // cnl is reassigned here, so after this method it is the field list that the rest
                // of the form counts with.
                cnl = cx.GetElementsByTagName("el");
                a = 0;
                while (a < cnl.Count)
                {
                    // a is incremented before the rows are set, so field a - 1 lands in row a
                    // because row 0 is Name. With 3 fields, rows 1 to 3 are shown.
                    tags[a] = cnl[a].InnerText;
                    a++;
                    tags_name[a].Text = tags[a - 1];
                    tags_name[a].Visible = true;
                    tags_text[a].Visible = true;
                }
                // Rows past the current fields are hidden, as after a field is removed in settings.
                for (a = a + 1; a < tags_text.Length; a++)
                {
                    tags_text[a].Visible = tags_name[a].Visible = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the bundled c.xml and a.xml from the working folder to cpath and apath when the
        /// registry subkey is missing, then creates the subkey. It then loads the settings and
        /// selects the first group, which lists its contacts.
        /// </summary>
        private void AB_Load(object sender, EventArgs e)
        {
            try
            {
                key = Registry.CurrentUser.OpenSubKey(@"Software\AB\frun");
                // Once the subkey exists, the bundled files are not copied again, so missing user
                // files make the loads below fail and reach the catch.
                if (key == null)
                {
                    cx.Load("c.xml");
                    // FileMode.Create overwrites any existing user copy.
                    FileStream x = new FileStream(cpath, FileMode.Create, FileAccess.Write);
                    cx.Save(x);
                    x.Close();
                    ax.Load("a.xml");
                    FileStream y = new FileStream(apath, FileMode.Create, FileAccess.Write);
                    ax.Save(y);
                    y.Close();
                    key = Registry.CurrentUser.CreateSubKey(@"Software\AB\frun");
                    key.SetValue("x", 0);
                }
                cx_load();
                // Setting SelectedIndex raises group_list_SelectedIndexChanged, which fills
                // contact_list. With no group in cx, this throws, and the catch closes the form.
                group_list.SelectedIndex = 0;
            }
            catch
            {
                MessageBox.Show("Load Failed. Please Remove the registry Software\\AB\\frun");
                this.Close();
            }
        }

        /// <summary>
        /// Keeps every view row as wide as Panel1. If this runs before the constructor fills the
        /// arrays, the null elements throw and the empty catch ignores it.
        /// </summary>
        private void Panel1_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                for (int a = 0; a < tags_name.Length; a++)
                {
                    tags_name[a].Size = new Size(Panel1.Size.Width, 19);
                    tags_text[a].Size = new Size(Panel1.Size.Width, 28);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the selected contact: ind maps the list position to its entry, child 0 goes to the
        /// Name box, and later children fill the field rows by position, not by element name.
        /// Example: an entry with Name, label, Phone and Email puts Phone in row 1 and Email in row
        /// 2.
        /// </summary>
        private void contact_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int a = contact_list.SelectedIndex;
                // Showing another contact ends an edit that was not saved.
                edit_entry = null;
                tags_text[0].Text = anl.Item(ind[a]).FirstChild.InnerText;
                XmlNodeList cln = anl.Item(ind[a]).ChildNodes;
                // Rows the entry has no element for are left empty.
                for (int b = 1; b < tags_text.Length; b++)
                {
                    tags_text[b].Text = "";
                }
                // Starts at child 2 to skip Name and the group label element, so entry child b
                // goes to row b - 1.
                for (int b = 2; b < cln.Count; b++)
                {
                    tags_text[b - 1].Text = cln[b].InnerText;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reloads ax from apath, ends any edit, and lists every entry whose label holds the
        /// selected group's name, recording each entry's anl index in ind. Other handlers call it
        /// with null arguments to rebuild the list after they change the file.
        /// </summary>
        private void group_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                contact_list.Items.Clear();
                // Reloading drops any in-memory change that was not saved, so handlers that change
                // ax save it before calling this.
                ax.Load(apath);
                edit_entry = null;
                // z walks the entries, and t counts matches; t is also the next list position.
                int z = 0, t = 0;
                anl = ax.GetElementsByTagName("entry");
                while (z < anl.Count)
                {
                    XmlNodeList cln = anl.Item(z).ChildNodes;
                    // -1 occurs after group_list.Items is cleared. Selecting 0 raises this handler
                    // again, which lists the first group, so this pass ends; an empty list has no
                    // group to select.
                    if (group_list.SelectedIndex == -1)
                    {
                        if (group_list.Items.Count > 0)
                        {
                            group_list.SelectedIndex = 0;
                        }
                        return;
                    }
                    // A contact is in the group when one el of its label element holds exactly the
                    // group's name.
                    int y = -1;
                    for (int b = 0; b < cln[1].ChildNodes.Count; b++)
                    {
                        if (cln[1].ChildNodes[b].InnerText == labels[group_list.SelectedIndex])
                        {
                            y = b;
                        }
                    }
                    if (y != -1)
                    {
                        // Example: for group Work, with entry 0 labelled All and Work, entry 1
                        // labelled All, and entry 2 labelled All and Work, the list shows entries
                        // 0 and 2, and ind becomes {0, 2}.
                        contacts[t] = anl.Item(z).FirstChild.InnerText;
                        contact_list.Items.Add(contacts[t]);
                        ind[t] = z;
                        t++;
                    }
                    z++;
                    // This sits inside the loop, so once one contact is listed the first item is
                    // selected; later passes set the same index again.
                    if (contact_list.Items.Count > 0)
                    {
                        contact_list.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds the clicked group to every checked contact. The first pass removes any el already
        /// holding that name, so the group is not listed twice; the second pass appends it. The
        /// file is saved and reloaded after each change, and the list is rebuilt at the end.
        /// </summary>
        private void group_select_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                anl = ax.GetElementsByTagName("entry");
                int a = 0;
                XmlNodeList cln;
                while (a < contact_list.CheckedIndices.Count)
                {
                    cln = anl.Item(ind[contact_list.CheckedIndices[a]]).ChildNodes;
                    for (int b = 0; b < cln[1].ChildNodes.Count; b++)
                    {
                        if (cln[1].ChildNodes[b].InnerText == e.ClickedItem.Text)
                        {
                            cln[1].RemoveChild(cln[1].ChildNodes[b]);
                            FileStream x = new FileStream(apath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                            ax.Save(x);
                            x.Close();
                            ax.Load(apath);
                            anl = ax.GetElementsByTagName("entry");
                        }
                    }
                    a++;
                }
                a = 0;
                anl = ax.GetElementsByTagName("entry");
                // One element is created and appended to each checked entry in turn. AppendChild
                // moves a node that is already in a tree, so saving after every append is what
                // keeps it in the file for the earlier entries.
                XmlElement xe = ax.CreateElement("el");
                xe.InnerText = e.ClickedItem.Text;
                while (a < contact_list.CheckedIndices.Count)
                {
                    cln = anl.Item(ind[contact_list.CheckedIndices[a]]).ChildNodes;
                    cln[1].AppendChild(xe);
                    a++;
                    FileStream x = new FileStream(apath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                    ax.Save(x);
                    x.Close();
                    ax.Load(apath);
                    anl = ax.GetElementsByTagName("entry");
                }
                // Rebuilds the list for the selected group, which also clears the checks.
                group_list_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Removes the el holding the clicked group name from every checked contact's label, saving
        /// and reloading after each removal, then rebuilds the list, so contacts taken out of the
        /// shown group drop out of it.
        /// </summary>
        private void group_remove_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                anl = ax.GetElementsByTagName("entry");
                int a = 0;
                XmlNodeList cln;
                while (a < contact_list.CheckedIndices.Count)
                {
                    cln = anl.Item(ind[contact_list.CheckedIndices[a]]).ChildNodes;
                    for (int b = 0; b < cln[1].ChildNodes.Count; b++)
                    {
                        if (cln[1].ChildNodes[b].InnerText == e.ClickedItem.Text)
                        {
                            cln[1].RemoveChild(cln[1].ChildNodes[b]);
                            FileStream x = new FileStream(apath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                            ax.Save(x);
                            x.Close();
                            ax.Load(apath);
                            anl = ax.GetElementsByTagName("entry");
                        }
                    }
                    a++;
                }
                group_list_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Checks every listed contact, which is then the set that grouping, print and export act
        /// on.
        /// </summary>
        private void select_all_Click(object sender, EventArgs e)
        {
            try
            {
                for (int a = 0; a < contact_list.Items.Count; a++)
                {
                    contact_list.SetItemChecked(a, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Unchecks every listed contact, so print and export fall back to the whole list.
        /// </summary>
        private void select_none_Click(object sender, EventArgs e)
        {
            try
            {
                for (int a = 0; a < contact_list.Items.Count; a++)
                {
                    contact_list.SetItemChecked(a, false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the view for a new contact: clears edit_entry so Save and Close inserts instead of
        /// replacing, shows the three add buttons, and empties and unlocks the boxes.
        /// </summary>
        private void add_contact_Click(object sender, EventArgs e)
        {
            try
            {
                edit_entry = null;
                add_close.Visible = true;
                add_save_close.Visible = true;
                add_save_more.Visible = true;
                // tags.Length is 20, so hidden rows are cleared as well; only rows with a field
                // are visible to type in.
                for (int a = 0; a < tags.Length; a++)
                {
                    tags_text[a].Text = "";
                    tags_text[a].ReadOnly = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds an entry from the Name box and field rows, inserts it in name order, saves and
        /// reloads a.xml, locks the boxes and rebuilds the list. edit and import_save also finish
        /// through this method.
        /// </summary>
        private void add_save_close_Click(object sender, EventArgs e)
        {
            try
            {
                // An edited entry is taken out before the sort; the new entry takes its place.
                if (edit_entry != null)
                {
                    ax.DocumentElement.RemoveChild(edit_entry);
                }
                // The insert point comes from sorting every current name together with the new
                // one. Example: with Ann, Cid and Eve already stored and Bob new, the sorted array
                // is Ann, Bob, Cid, Eve, so pos is 1 and Bob goes after anl[0], which is Ann.
                string[] names = new String[anl.Count + 1];
                for (int p = 0; p < anl.Count; p++)
                {
                    names[p] = anl[p].FirstChild.InnerText;
                }
                names[anl.Count] = tags_text[0].Text;
                Array.Sort(names);
                // If an equal name is already stored, IndexOf finds the first copy, so the new
                // entry goes in front of the existing one.
                int pos = Array.IndexOf(names, tags_text[0].Text);

                XmlElement xe = ax.CreateElement("entry");
                XmlElement xec;
                XmlElement xec2 = ax.CreateElement("Name");
                xec2.InnerText = tags_text[0].Text;
                // Name is always child 0, which the view, search, print and export read as the
                // contact's name.
                xe.AppendChild(xec2);
                // Every new entry starts with an el of All under label. An edited entry keeps its
                // own label element, so it stays in its groups.
                XmlElement xecl = ax.CreateElement("label");
                XmlElement xefl = ax.CreateElement("el");
                xefl.InnerText = "All";
                xecl.AppendChild(xefl);
                xe.AppendChild(edit_entry == null ? xecl : edit_entry.ChildNodes[1]);
                // One element per field, named after the row's label. CreateElement throws on
                // names that are not valid XML names, such as names with a space, and the catch
                // shows the error; the settings panel warns against spaces for this reason.
                for (int a = 0; a < cnl.Count; a++)
                {
                    xec = ax.CreateElement(tags_name[a + 1].Text);
                    xec.InnerText = tags_text[a + 1].Text;
                    // An empty value is stored as the text Null, the same marker import_save
                    // writes.
                    if (xec.InnerText == "")
                    {
                        xec.InnerText = "Null";
                    }
                    xe.AppendChild(xec);
                }
                // pos - 1 is the stored entry whose name sorts just before the new one.
                ax.DocumentElement.InsertAfter(xe, anl[pos - 1]);
                // Truncate requires the file to exist and replaces its whole content with the
                // saved document.
                FileStream x = new FileStream(apath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                ax.Save(x);
                x.Close();
                ax.Load(apath);
                // Refreshed so later indexes refer to the document just loaded.
                anl = ax.GetElementsByTagName("entry");
                add_close.Visible = false;
                add_save_close.Visible = false;
                add_save_more.Visible = false;
                for (int a = 0; a < tags.Length; a++)
                {
                    tags_text[a].ReadOnly = true;
                }
                // Rebuilds the list, which also selects the first contact and clears edit_entry.
                group_list_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the settings panel, which disables the toolbar through its VisibleChanged handler,
        /// and fills the boxes from the current fields in cnl and the groups in group_list.
        /// </summary>
        private void add_group_Click(object sender, EventArgs e)
        {
            try
            {
                settings_pan.Visible = true;
                // Boxes past the current fields and groups are emptied, so a field or group
                // removed at the last Save is not shown again.
                for (int a = 0; a < stags.Length; a++)
                {
                    stags[a].Text = slabs[a].Text = "";
                }
                for (int a = 0; a < cnl.Count; a++)
                {
                    stags[a].Text = cnl[a].InnerText;
                }
                for (int a = 0; a < group_list.Items.Count; a++)
                {
                    slabs[a].Text = group_list.Items[a].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Works like add_save_close for a new entry, always with a fresh label of All, but keeps
        /// the editor open and empties the boxes for the next contact. The list is not rebuilt
        /// until the editor closes.
        /// </summary>
        private void add_save_more_Click(object sender, EventArgs e)
        {
            try
            {
                string[] names = new String[anl.Count + 1];
                for (int a = 0; a < anl.Count; a++)
                {
                    names[a] = anl[a].FirstChild.InnerText;
                }
                names[anl.Count] = tags_text[0].Text;
                Array.Sort(names);
                // Same sorted-insert rule as add_save_close: the entry goes after the name that
                // sorts just before it.
                int pos = Array.IndexOf(names, tags_text[0].Text);

                XmlElement xe = ax.CreateElement("entry");
                XmlElement xec;
                XmlElement xec2 = ax.CreateElement("Name");
                xec2.InnerText = tags_text[0].Text;
                xe.AppendChild(xec2);
                XmlElement xecl = ax.CreateElement("label");
                XmlElement xefl = ax.CreateElement("el");
                xefl.InnerText = "All";
                xecl.AppendChild(xefl);
                xe.AppendChild(xecl);
                for (int a = 0; a < cnl.Count; a++)
                {
                    xec = ax.CreateElement(tags_name[a + 1].Text);
                    xec.InnerText = tags_text[a + 1].Text;
                    if (xec.InnerText == "")
                    {
                        xec.InnerText = "Null";
                    }
                    xe.AppendChild(xec);
                }
                ax.DocumentElement.InsertAfter(xe, anl[pos - 1]);
                FileStream x = new FileStream(apath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                ax.Save(x);
                x.Close();
                ax.Load(apath);
                anl = ax.GetElementsByTagName("entry");
                // Only the text is cleared; the boxes stay unlocked for the next contact.
                for (int a = 0; a < tags.Length; a++)
                {
                    tags_text[a].Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Leaves add mode without saving: hides the buttons, locks the boxes, and rebuilds the
        /// list, which selects the first contact and replaces any typed text.
        /// </summary>
        private void add_close_Click(object sender, EventArgs e)
        {
            try
            {
                add_close.Visible = false;
                add_save_close.Visible = false;
                add_save_more.Visible = false;
                for (int a = 0; a < tags.Length; a++)
                {
                    tags_text[a].ReadOnly = true;
                }
                group_list_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Unlocks the Name box and one box per field, shows only Save and Close, and remembers the
        /// selected entry. The box contents come from the last selection.
        /// </summary>
        private void edit_Click(object sender, EventArgs e)
        {
            try
            {
                // cnl.Count + 1 covers the Name row plus one row per field.
                for (int a = 0; a < cnl.Count + 1; a++)
                {
                    tags_text[a].ReadOnly = false;
                }
                add_save_close.Visible = true;
                // The entry stays in a.xml until add_save_close replaces it with the edited values
                // at their sorted place; only Save and Close is shown for this.
                edit_entry = anl.Item(ind[contact_list.SelectedIndex]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the selected contact, not the checked ones, through ind, then saves, reloads and
        /// rebuilds the list.
        /// </summary>
        private void delete_Click(object sender, EventArgs e)
        {
            try
            {
                ax.DocumentElement.RemoveChild(anl[ind[contact_list.SelectedIndex]]);
                FileStream x = new FileStream(apath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                ax.Save(x);
                x.Close();
                ax.Load(apath);
                anl = ax.GetElementsByTagName("entry");
                group_list_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// On Enter, replaces the list with every stored entry that contains any word of the search
        /// text, shows the Clear Search Results panel over the group list, and resets the box to
        /// its placeholder. With no match, it returns to group 0.
        /// </summary>
        private void search_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    int t = 0;
                    contact_list.Items.Clear();
                    // Each space-separated word is tested against all text of an entry, group
                    // names included, ignoring case. Empty words, as from two spaces in a row, are
                    // left out, so a text with no word finds nothing.
                    string[] words = search.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int a = 0; a < anl.Count; a++)
                    {
                        for (int s = 0; s < words.Length; s++)
                        {
                            if (anl[a].InnerText.IndexOf(words[s], StringComparison.CurrentCultureIgnoreCase) != -1)
                            {
                                contacts[t] = anl.Item(a).FirstChild.InnerText;
                                contact_list.Items.Add(contacts[t]);
                                ind[t] = a;
                                t++;
                                // Ends the word loop, so an entry that matches several words is
                                // listed once.
                                s = words.Length;
                            }
                        }
                    }
                    if (contact_list.Items.Count > 0)
                    {
                        contact_list.SelectedIndex = 0;
                        // panel2 covers the group list while results are shown; clearsearch_Click
                        // hides it again.
                        panel2.Visible = true;
                        search.Text = "Search";
                    }
                    else
                    {
                        MessageBox.Show("No Contact Found");
                        panel2.Visible = false;
                        // Setting index 0 raises the change event only if the index changes, so
                        // the direct call below rebuilds the list even when group 0 was already
                        // selected.
                        group_list.SelectedIndex = 0;
                        group_list_SelectedIndexChanged(null, null);
                        search.Text = "Search";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Leaves search results: hides the panel and lists group 0 again, calling the handler
        /// directly for the same reason as after a search with no match.
        /// </summary>
        private void clearsearch_Click(object sender, EventArgs e)
        {
            try
            {
                panel2.Visible = false;
                group_list.SelectedIndex = 0;
                group_list_SelectedIndexChanged(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears the Search placeholder when the box is clicked.
        /// </summary>
        private void search_Click(object sender, EventArgs e)
        {
            search.Text = "";
        }

        private void import_Click(object sender, EventArgs e)
        {
            importdialog.ShowDialog();
        }

        /// <summary>
        /// Reads the whole chosen CSV, with the first row as headers, into csvdata and counts the
        /// non-empty values per column. It then fills the Name combo and one combo per current
        /// field, offering only columns with at least one value, and opens the import panel. Row a
        /// of this panel maps to row a of the view, which import_save fills.
        /// </summary>
        private void importdialog_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                StreamReader sr = new StreamReader(importdialog.FileName);
                csv = new CsvReader(sr, true);
                fieldCount = csv.FieldCount;
                fcount = new int[fieldCount];
                headers = csv.GetFieldHeaders();
                csvdata = new string[fieldCount, 2000];
                fullfield = new int[fieldCount];
                int row = 0;
                while (csv.ReadNextRecord())
                {
                    for (int a = 0; a < fieldCount; a++)
                    {
                        csvdata[a, row] = csv[a];
                        // Only non-empty values are counted, so a column of blanks gets count 0
                        // and is not offered.
                        if (csvdata[a, row] != "")
                        {
                            fcount[a]++;
                        }
                    }
                    row++;
                }
                csvlength = row;
                sr.Close();
                // Each import offers only this file's columns, in the rows of the current fields.
                for (int a = 0; a < tags_csv.Length; a++)
                {
                    tags_csv[a].Items.Clear();
                    tags_csv[a].Visible = tags_import[a].Visible = false;
                }
                tags_import[0].Visible = true;
                tags_csv[0].Visible = true;
                // The Name combo lists the same columns as the field combos, so fullfield maps its
                // index too.
                for (int a = 0; a < fieldCount; a++)
                {
                    if (fcount[a] > 0)
                    {
                        // Items read like Email(12): the header followed by its count of non-empty
                        // values.
                        tags_csv[0].Items.Add(headers[a] + "(" + fcount[a].ToString() + ")");
                    }
                }
                for (int a = 1; a < cnl.Count + 1; a++)
                {
                    int s = 0;
                    tags_import[a].Text = tags[a - 1];
                    tags_import[a].Visible = true;
                    tags_csv[a].Visible = true;
                    for (int b = 0; b < fieldCount; b++)
                    {
                        if (fcount[b] > 0)
                        {
                            tags_csv[a].Items.Add(headers[b] + "(" + fcount[b].ToString() + ")");
                            // Rebuilt identically for every field row, since each row offers the
                            // same columns.
                            fullfield[s] = b;
                            s++;
                        }
                    }
                }
                import_pan.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void import_close_Click(object sender, EventArgs e)
        {
            import_pan.Visible = false;
        }

        /// <summary>
        /// Saves every CSV row as a new contact: it puts each chosen column's value in the matching
        /// view box and calls add_save_close, which inserts the row in name order and saves the
        /// file before the next row.
        /// </summary>
        private void import_save_Click(object sender, EventArgs e)
        {
            try
            {
                // The rows are saved as new contacts, not in place of one shown in edit.
                edit_entry = null;
                for (int a = 0; a < csvlength; a++)
                {
                    for (int b = 0; b < cnl.Count + 1; b++)
                    {
                        if (tags_csv[b].SelectedIndex == -1)
                            tags_text[b].Text = "Null";
                        else
                        {
                            // Example: with fullfield {0, 2, 3}, choosing the second item in a
                            // combo reads csvdata[2, a], that is, column 2 of row a.
                            tags_text[b].Text = csvdata[fullfield[tags_csv[b].SelectedIndex], a];
                            if (tags_text[b].Text == "")
                                tags_text[b].Text = "Null";
                        }
                    }
                    // add_save_close reloads a.xml and refreshes anl each time, so the next row is
                    // sorted among the rows already imported.
                    add_save_close_Click(null, null);
                }
                import_pan.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void export_Click(object sender, EventArgs e)
        {
            exportdialog.ShowDialog();
        }

        /// <summary>
        /// Writes the contacts as an HTML table to p.htm in UserAppDataPath, with a header row of
        /// Name and the field labels, then opens the print panel and loads the page in the browser
        /// for preview or printing.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            try
            {
                StreamWriter sw = new StreamWriter(Application.UserAppDataPath + "p.htm", false, Encoding.ASCII);
                sw.Write("<html><head><title>Contacts</title></head><body><br><br><table><tr>");
                for (int a = 0; a < cnl.Count + 1; a++)
                {
                    // HtmlEncode keeps characters such as angle brackets in names and values from
                    // being read as markup.
                    sw.Write("<td><strong>" + WebUtility.HtmlEncode(tags_name[a].Text) + "</strong></td>");
                }
                sw.Write("</tr>");
                // Checked contacts are printed when any are checked; otherwise every contact now
                // in the list is printed. A field added after an entry was saved prints empty.
                if (contact_list.CheckedIndices.Count > 0)
                {
                    for (int a = 0; a < contact_list.CheckedIndices.Count; a++)
                    {
                        sw.Write("<tr><td>");
                        sw.Write(WebUtility.HtmlEncode(anl[ind[contact_list.CheckedIndices[a]]].ChildNodes[0].InnerText));
                        sw.Write("</td>");
                        for (int b = 0; b < cnl.Count; b++)
                        {
                            sw.Write("<td>");
                            sw.Write(WebUtility.HtmlEncode(anl[ind[contact_list.CheckedIndices[a]]].ChildNodes[b + 2]?.InnerText));
                            sw.Write("</td>");
                        }
                        sw.Write("</tr>");
                    }
                }
                else
                {
                    for (int a = 0; a < contact_list.Items.Count; a++)
                    {
                        sw.Write("<tr><td>");
                        sw.Write(WebUtility.HtmlEncode(anl[ind[a]].ChildNodes[0].InnerText));
                        sw.Write("</td>");
                        for (int b = 0; b < cnl.Count; b++)
                        {
                            sw.Write("<td>");
                            sw.Write(WebUtility.HtmlEncode(anl[ind[a]].ChildNodes[b + 2]?.InnerText));
                            sw.Write("</td>");
                        }
                        sw.Write("</tr>");
                    }
                }
                sw.Write("</table></body></html>");
                sw.Close();
                print_pan.Visible = true;
                print_browser.Navigate(Application.UserAppDataPath + "p.htm");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void import_pan_VisibleChanged(object sender, EventArgs e)
        {
            // The toolbar is enabled exactly when no overlay panel is shown. It is set from the
            // panels, not toggled, so a change made while a dialog disables the form is not lost.
            toolbar.Enabled = !import_pan.Visible && !print_pan.Visible && !settings_pan.Visible;
        }

        /// <summary>
        /// Same rule as import_pan_VisibleChanged, so hiding or showing the print panel updates the
        /// toolbar.
        /// </summary>
        private void print_pan_VisibleChanged(object sender, EventArgs e)
        {
            toolbar.Enabled = !import_pan.Visible && !print_pan.Visible && !settings_pan.Visible;
        }

        /// <summary>
        /// Hiding the panel fires print_pan_VisibleChanged, which re-enables the toolbar when no
        /// other panel is shown.
        /// </summary>
        private void print_close_Click(object sender, EventArgs e)
        {
            print_pan.Visible = false;
        }

        private void print_browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void print_tool_preview_Click(object sender, EventArgs e)
        {
            // Preview and print use the page the browser has loaded from p.htm.
            print_browser.ShowPrintPreviewDialog();
        }

        private void print_tool_print_Click(object sender, EventArgs e)
        {
            print_browser.ShowPrintDialog();
        }

        private void print_tool_quick_Click(object sender, EventArgs e)
        {
            // Prints the loaded page without a print dialog.
            print_browser.Print();
        }

        /// <summary>
        /// Same rule as import_pan_VisibleChanged, for the settings panel.
        /// </summary>
        private void settings_pan_VisibleChanged(object sender, EventArgs e)
        {
            toolbar.Enabled = !import_pan.Visible && !print_pan.Visible && !settings_pan.Visible;
        }

        /// <summary>
        /// Closes without saving; add_group refills the boxes from the stored lists the next time
        /// the panel opens.
        /// </summary>
        private void settings_close_Click(object sender, EventArgs e)
        {
            settings_pan.Visible = false;
        }

        /// <summary>
        /// Rebuilds both lists in cx from the non-empty settings boxes, saves and reloads after
        /// each list, then clears the group list and menus and runs cx_load again. Entries keep
        /// their own element names, and the view shows values by position, so a renamed field shows
        /// the old values under the new label.
        /// </summary>
        private void settings_save_Click(object sender, EventArgs e)
        {
            try
            {
                // FirstChild is the field container and LastChild the group container; RemoveAll
                // empties each before it is refilled.
                cx.DocumentElement.FirstChild.RemoveAll();
                cx.DocumentElement.LastChild.RemoveAll();
                // Empty boxes are skipped, so gaps close up: boxes Phone, empty, Email save as the
                // two fields Phone and Email.
                for (int a = 0; a < stags.Length; a++)
                {
                    if (stags[a].Text != "")
                    {
                        XmlElement xe = cx.CreateElement("el");
                        xe.InnerText = stags[a].Text;
                        cx.DocumentElement.FirstChild.AppendChild(xe);
                    }
                }
                FileStream x = new FileStream(cpath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                cx.Save(x);
                x.Close();
                cx.Load(cpath);
                for (int a = 0; a < slabs.Length; a++)
                {
                    if (slabs[a].Text != "")
                    {
                        XmlElement xe = cx.CreateElement("elx");
                        xe.InnerText = slabs[a].Text;
                        cx.DocumentElement.LastChild.AppendChild(xe);
                    }
                }
                FileStream y = new FileStream(cpath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite);
                cx.Save(y);
                y.Close();
                cx.Load(cpath);
                group_list.Items.Clear();
                group_select.DropDownItems.Clear();
                group_remove.DropDownItems.Clear();
                // cx_load only appends, hence the three Clear calls before it.
                cx_load();
                // As after start, the first group is selected and listed.
                group_list.SelectedIndex = 0;
                settings_pan.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes a UTF-8 CSV of Name and the field values, one line per contact, in the same
        /// column order as the header.
        /// </summary>
        private void exportdialog_FileOk(object sender, CancelEventArgs e)
        {
            try
            {
                StreamWriter sw = new StreamWriter(exportdialog.FileName, false, Encoding.UTF8);
                for (int a = 0; a < cnl.Count + 1; a++)
                {
                    // Every value, header included, is followed by a comma, so each line ends with
                    // one. Values are quoted where they need it (csv_value). Group labels in child 1
                    // are not exported.
                    sw.Write(tags_name[a].Text + ",");
                }
                sw.WriteLine();
                // Checked contacts are exported when any are checked; otherwise every contact now
                // in the list is exported. A field added after an entry was saved is left empty.
                if (contact_list.CheckedIndices.Count > 0)
                {
                    for (int a = 0; a < contact_list.CheckedIndices.Count; a++)
                    {
                        sw.Write(csv_value(anl[ind[contact_list.CheckedIndices[a]]].ChildNodes[0].InnerText));
                        sw.Write(",");
                        for (int b = 0; b < cnl.Count; b++)
                        {
                            sw.Write(csv_value(anl[ind[contact_list.CheckedIndices[a]]].ChildNodes[b + 2]?.InnerText ?? ""));
                            sw.Write(",");
                        }
                        sw.WriteLine();
                    }
                }
                else
                {
                    for (int a = 0; a < contact_list.Items.Count; a++)
                    {
                        sw.Write(csv_value(anl[ind[a]].ChildNodes[0].InnerText));
                        sw.Write(",");
                        for (int b = 0; b < cnl.Count; b++)
                        {
                            sw.Write(csv_value(anl[ind[a]].ChildNodes[b + 2]?.InnerText ?? ""));
                            sw.Write(",");
                        }
                        sw.WriteLine();
                    }
                }
                sw.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// A value with a comma, a double quote or a line break is written in double quotes, its
        /// quotes doubled, so the import reads it back as one field.
        /// </summary>
        string csv_value(string value)
        {
            // Example: He said "hi", ok is written as "He said ""hi"", ok"; a value with none of
            // these characters is written unchanged.
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) != -1)
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }
    }
}
