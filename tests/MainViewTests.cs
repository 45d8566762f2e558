/*
 * Checks how the chosen group filters the contact list, how saving settings rebuilds the field
 * rows, group menus and c.xml, that showing a contact clears values left by the one before, when
 * the toolbar is enabled, and that a first-run copy replaces an existing a.xml completely.
 * SaveSettings opens the settings panel, writes its first twenty field boxes and twenty group
 * boxes, blanking those past the given arrays, and saves. Choose selects a group in the list by
 * its text.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;

// Groups, the contact rows, the settings panel and the overlay panels.
public class MainViewTests
{
    // Saves the settings panel with its field and group boxes set to these texts.
    static void SaveSettings(global::AB.AB form, string[] fields, string[] groups)
    {
        form.Press("add_group");
        TextBox[] stags = form.Get<TextBox[]>("stags"), slabs = form.Get<TextBox[]>("slabs");
        for (int a = 0; a < 20; a++)
        {
            stags[a].Text = a < fields.Length ? fields[a] : "";
            slabs[a].Text = a < groups.Length ? groups[a] : "";
        }
        form.Press("settings_save");
    }

    static void Choose(global::AB.AB form, string group)
    {
        ListBox groups = form.Get<ListBox>("group_list");
        // IndexOf gives -1 for a group not in the list, which clears the selection.
        groups.SelectedIndex = groups.Items.IndexOf(group);
    }

    [Fact]
    public void GroupListsTheContactsWhoseLabelHoldsExactlyItsName()
    {
        using (var form = AppRun.Start())
        {
            // Work is part of Workshop, so a group must match a whole label name, not a piece of
            // one, for Work to list nobody.
            SaveSettings(form, new[] { "Phone" }, new[] { "All", "Work", "Workshop", "el" });
            form.Add("Ann Lee", "1");
            form.Add("Bob Roy", "2");
            // Index 1 is Bob Roy, so only he gets Workshop.
            form.Get<CheckedListBox>("contact_list").SetItemChecked(1, true);
            form.Menu("group_select", "Workshop");

            Choose(form, "Workshop");
            Assert.Equal(new[] { "Bob Roy" }, form.Listed());
            Choose(form, "Work");
            Assert.Empty(form.Listed());
            Choose(form, "el");
            Assert.Empty(form.Listed());
            Choose(form, "All");
            Assert.Equal(new[] { "Ann Lee", "Bob Roy" }, form.Listed());
            Assert.Empty(AppRun.Messages);
        }
    }

    [Fact]
    public void SettingsSaveRebuildsMenusRowsAndSelectsTheFirstGroup()
    {
        using (var form = AppRun.Start())
        {
            form.Add("Ann Lee");
            form.Add("Bob Roy");
            // The blank second field box is dropped: the rows become Name, Phone, Address, and
            // c.xml keeps fields as el elements and groups as elx elements.
            SaveSettings(form, new[] { "Phone", "", "Address" }, new[] { "All", "Family", "Friends", "Work", "Club" });

            // Both group menus list every group except the first, All.
            Assert.Equal(new[] { "Family", "Friends", "Work", "Club" }, form.Get<ToolStripDropDownButton>("group_select").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal(new[] { "Family", "Friends", "Work", "Club" }, form.Get<ToolStripDropDownButton>("group_remove").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal(new[] { "Name", "Phone", "Address" }, form.Get<Label[]>("tags_name").Where(l => l.Visible).Select(l => l.Text));
            XmlDocument cx = new XmlDocument();
            cx.Load(AppRun.CPath);
            Assert.Equal(new[] { "Phone", "Address" }, cx.GetElementsByTagName("el").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal(new[] { "All", "Family", "Friends", "Work", "Club" }, cx.GetElementsByTagName("elx").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal(0, form.Get<ListBox>("group_list").SelectedIndex);
            Assert.Equal(new[] { "Ann Lee", "Bob Roy" }, form.Listed());
            // Reopening settings shows the saved values packed from the first box, each list
            // followed by one empty box for a new entry.
            form.Press("add_group");
            Assert.Equal(new[] { "Phone", "Address", "" }, form.Get<TextBox[]>("stags").Take(3).Select(t => t.Text));
            Assert.Equal(new[] { "All", "Family", "Friends", "Work", "Club", "" }, form.Get<TextBox[]>("slabs").Take(6).Select(t => t.Text));
            form.Press("settings_close");
            // With Email gone, the second value fills the Address row.
            form.Add("Cal Fox", "3", "Elm St");
            Assert.Equal(new[] { "Ann Lee", "Bob Roy", "Cal Fox" }, form.Listed());

            // Every field box offered has a row; row 0 is Name.
            form.Press("add_group");
            // Each visible field box is named F0, F1 and so on by its place among the visible
            // boxes, so every box offered gets a field.
            string[] fields = form.Get<TextBox[]>("stags").Where(t => t.Visible).Select((t, a) => "F" + a).ToArray();
            SaveSettings(form, fields, new[] { "All" });
            form.Add("Dee Max", fields);
            // Dee Max is fourth by name, after Ann, Bob and Cal; selecting him shows his values,
            // and Skip(1) passes over the Name row.
            form.Get<CheckedListBox>("contact_list").SelectedIndex = 3;
            Assert.Equal(fields, form.Get<TextBox[]>("tags_text").Skip(1).Where(t => t.Visible).Select(t => t.Text));
            Assert.Empty(AppRun.Messages);

            // Clearing the group list leaves no group to list.
            ListBox groups = form.Get<ListBox>("group_list");
            // After Clear the list has no items and SelectedIndex is -1; the handler is called
            // directly with the list as sender.
            groups.Items.Clear();
            form.Call("group_list_SelectedIndexChanged", groups, System.EventArgs.Empty);
            Assert.Empty(form.Listed());
            Assert.Empty(AppRun.Messages);
        }
    }

    [Fact]
    public void ShowingAContactLeavesNoValueOfAnotherInItsRows()
    {
        using (var form = AppRun.Start())
        {
            form.Add("Ann Lee", "1", "ann@x", "Elm St");
            SaveSettings(form, new[] { "Phone", "Email", "Address", "Mobile" }, new[] { "All" });
            form.Add("Bob Roy", "2", "bob@x", "Oak St", "555");
            CheckedListBox list = form.Get<CheckedListBox>("contact_list");
            // Bob is shown first so that his Mobile value 555 sits in the fifth row; Ann's entry,
            // saved before Mobile existed, must leave that row empty.
            list.SelectedIndex = 1;
            list.SelectedIndex = 0;
            Assert.Equal(new[] { "Ann Lee", "1", "ann@x", "Elm St", "" }, form.Get<TextBox[]>("tags_text").Take(5).Select(t => t.Text));
            Assert.Empty(AppRun.Messages);
        }
    }

    [Fact]
    public void ToolbarIsEnabledExactlyWhenNoPanelIsShown()
    {
        using (var form = AppRun.Start())
        {
            ToolStrip toolbar = form.Get<ToolStrip>("toolbar");
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "Name,Tel\nAnn Lee,1\n");
            form.Get<OpenFileDialog>("importdialog").FileName = file;
            // The file dialog disables the form while its FileOk runs.
            form.Enabled = false;
            form.Call("importdialog_FileOk", null, new System.ComponentModel.CancelEventArgs());
            form.Enabled = true;
            // The import panel stays open after FileOk, so the toolbar remains disabled even once
            // the form is enabled again.
            Assert.False(toolbar.Enabled);
            form.Press("import_close");
            Assert.True(toolbar.Enabled);

            // The settings panel disables the toolbar in the same way.
            form.Press("add_group");
            Assert.False(toolbar.Enabled);
            form.Press("settings_close");
            Assert.True(toolbar.Enabled);
            Assert.Empty(AppRun.Messages);
        }
    }

    [Fact]
    public void FirstRunCopyReplacesALongerFile()
    {
        // A fresh start, disposed at once, creates the frun key and the shipped a.xml copy.
        using (AppRun.Start())
        {
        }
        string shipped = File.ReadAllText(AppRun.APath);
        // Appending 100 spaces and a tail element makes the file longer than the shipped one.
        File.WriteAllText(AppRun.APath, shipped + new string(' ', 100) + "<tail/>");
        // Without a false second argument this throws if the key is missing, so it also confirms
        // the first start created it; removing it makes the next start a first run again.
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\AB");
        // Start(false) keeps the longer file, and the copy must leave exactly the shipped text,
        // with no leftover tail after it.
        using (var form = AppRun.Start(false))
        {
            Assert.Empty(AppRun.Messages);
            Assert.Equal(shipped, File.ReadAllText(AppRun.APath));
        }
    }
}
