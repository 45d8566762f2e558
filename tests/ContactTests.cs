/*
 * Drives AB through its private controls, reached by reflection via AppRun, and checks both the
 * listed names and the entries saved in a.xml. Each test begins with AppRun.Start, which wipes the
 * Software\AB key and the app data files, so contacts from one test do not carry into the next.
 * Entries are expected back in name order, with an empty row saved as the text Null and every new
 * contact given the label All. Each test ends by asserting that no message box appeared, since
 * AppRun's timer records and closes any that do.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Add, edit, delete, check, group menus and print.
public class ContactTests
{
    [Fact]
    public void AddInsertsInNameOrderWithNullForEmptyFields()
    {
        using (var form = AppRun.Start())
        {
            // Cal Fox goes in first, yet the assertions below expect him last in both the list and
            // a.xml, so a new contact is placed by name; his empty Email value is expected back as
            // Null.
            form.Add("Cal Fox", "3", "", "Elm St");
            form.Press("add_contact");
            TextBox[] rows = form.Get<TextBox[]>("tags_text");
            rows[0].Text = "Ann Lee";
            rows[1].Text = "1";
            // Save and More keeps the add panel open and, as asserted next, clears every row for
            // the next contact.
            form.Press("add_save_more");
            Assert.True(form.Get<Button>("add_save_more").Visible);
            Assert.All(rows, r => Assert.Equal("", r.Text));
            // Only the Name row is filled here, so Bob's Phone, Email and Address all come back as
            // Null.
            rows[0].Text = "Bob Roy";
            form.Press("add_save_more");
            // Closing hides the save buttons and returns the rows to read-only, the state in which
            // they only show a contact.
            form.Press("add_close");
            Assert.False(form.Get<Button>("add_save_close").Visible);
            Assert.True(rows[0].ReadOnly);

            Assert.Equal(new[] { "Ann Lee", "Bob Roy", "Cal Fox" }, form.Listed());
            Assert.Equal(new[] {
                "Name=Ann Lee|label=All|Phone=1|Email=Null|Address=Null",
                "Name=Bob Roy|label=All|Phone=Null|Email=Null|Address=Null",
                "Name=Cal Fox|label=All|Phone=3|Email=Null|Address=Elm St" }, AppRun.Saved());
            Assert.Empty(AppRun.Messages);
        }
    }

    [Fact]
    public void EditSavesTheChangedValuesInPlaceOfTheOldEntryAndDeleteRemovesIt()
    {
        using (var form = AppRun.Start())
        {
            form.Add("Ann Lee", "1");
            form.Add("Bob Roy", "2");
            CheckedListBox list = form.Get<CheckedListBox>("contact_list");
            // Index 0 is Ann Lee, first by name; adding her to Family gives her the label
            // All,Family, which the edit below has to keep.
            list.SetItemChecked(0, true);
            form.Menu("group_select", "Family");
            list.SelectedIndex = 0;
            form.Press("edit");
            TextBox[] rows = form.Get<TextBox[]>("tags_text");
            Assert.False(rows[1].ReadOnly);
            // Renaming moves the entry: the expected a.xml has Bob first and Dan second, with
            // Ann's Phone and labels carried over and no Ann Lee entry left.
            rows[0].Text = "Dan Ray";
            rows[2].Text = "dan@x";
            form.Press("add_save_close");
            Assert.Equal(new[] { "Name=Bob Roy|label=All|Phone=2|Email=Null|Address=Null", "Name=Dan Ray|label=All,Family|Phone=1|Email=dan@x|Address=Null" }, AppRun.Saved());

            // An edit left unsaved keeps the entry, also when a new contact is saved next.
            list.SelectedIndex = 0;
            // Index 0 is now Bob Roy; his edit is abandoned by starting a new contact, and he must
            // still be saved afterwards.
            form.Press("edit");
            form.Add("Cal Fox");
            // Substring(5) strips the "Name=" prefix, so "Name=Bob Roy|..." gives "Bob Roy".
            Assert.Equal(new[] { "Bob Roy", "Cal Fox", "Dan Ray" }, AppRun.Saved().Select(e => e.Split('|')[0].Substring(5)));

            list.SelectedIndex = 0;
            // Bob Roy is at index 0 again; the delete is expected to show no message box, as the
            // last assertion checks.
            form.Press("delete");
            Assert.Equal(new[] { "Cal Fox", "Dan Ray" }, form.Listed());
            Assert.Empty(AppRun.Messages);
        }
    }

    [Fact]
    public void SelectAllAndNoneAndTheGroupMenusActOnCheckedContacts()
    {
        using (var form = AppRun.Start())
        {
            form.Add("Ann Lee");
            form.Add("Bob Roy");
            form.Add("Cal Fox");
            CheckedListBox list = form.Get<CheckedListBox>("contact_list");
            // Select All checks all three rows and Select None unchecks them again.
            form.Press("select_all");
            Assert.Equal(3, list.CheckedIndices.Count);
            form.Press("select_none");
            Assert.Empty(list.CheckedIndices);

            list.SetItemChecked(0, true);
            list.SetItemChecked(2, true);
            form.Menu("group_select", "Family");
            // Ann gets Family a second time, yet her label stays All,Family, so a group she
            // already has is not added twice.
            list.SetItemChecked(0, true);
            form.Menu("group_select", "Family");
            // Split('|')[1] is the label element and Substring(6) drops "label=", so
            // "label=All,Family" gives "All,Family".
            Assert.Equal(new[] { "All,Family", "All", "All,Family" }, AppRun.Saved().Select(e => e.Split('|')[1].Substring(6)));

            // Cal, checked before the first Family click, keeps Family after this removal, so his
            // check no longer holds by now; Bob, who never had Family, stays at All.
            list.SetItemChecked(0, true);
            list.SetItemChecked(1, true);
            form.Menu("group_remove", "Family");
            Assert.Equal(new[] { "All", "All", "All,Family" }, AppRun.Saved().Select(e => e.Split('|')[1].Substring(6)));
            // Index 1 is Family in the shipped group order All, Family, Friends, Work, and only
            // Cal still has it.
            form.Get<ListBox>("group_list").SelectedIndex = 1;
            Assert.Equal(new[] { "Cal Fox" }, form.Listed());
            Assert.Empty(AppRun.Messages);
        }
    }

    [Fact]
    public void PrintWritesTheCheckedOrListedContactsAndShowsThePrintPanel()
    {
        using (var form = AppRun.Start())
        {
            string page = Application.UserAppDataPath + "p.htm";
            // The angle brackets test escaping: the page is expected to hold Ann &lt;Lee&gt;.
            form.Add("Ann <Lee>", "1");
            form.Add("Bob Roy", "2", "", "Elm St");
            // With nothing checked, every listed contact is printed, one table row each under a
            // header of the field names, with empty values printed as Null.
            form.Press("Print");
            Assert.Equal("<html><head><title>Contacts</title></head><body><br><br><table><tr>"
                + "<td><strong>Name</strong></td><td><strong>Phone</strong></td><td><strong>Email</strong></td><td><strong>Address</strong></td></tr>"
                + "<tr><td>Ann &lt;Lee&gt;</td><td>1</td><td>Null</td><td>Null</td></tr>"
                + "<tr><td>Bob Roy</td><td>2</td><td>Null</td><td>Elm St</td></tr></table></body></html>", File.ReadAllText(page));
            // While the print panel shows, the toolbar is disabled; print_close enables it again.
            Assert.True(form.Get<Panel>("print_pan").Visible);
            Assert.False(form.Get<ToolStrip>("toolbar").Enabled);
            form.Press("print_close");
            Assert.True(form.Get<ToolStrip>("toolbar").Enabled);

            // Index 1 is Bob Roy; once any contact is checked, only the checked ones are printed.
            form.Get<CheckedListBox>("contact_list").SetItemChecked(1, true);
            form.Press("Print");
            Assert.DoesNotContain("Ann", File.ReadAllText(page));
            Assert.Contains("<tr><td>Bob Roy</td>", File.ReadAllText(page));
            form.Press("print_close");

            // A field added in settings has no value in the contacts saved before it.
            form.Press("add_group");
            // Box 3 is the first one after the three shipped fields Phone, Email and Address.
            form.Get<TextBox[]>("stags")[3].Text = "Mobile";
            form.Press("settings_save");
            form.Press("Print");
            // Ann's entry lacks the new field, so its cell is empty rather than Null, unlike a row
            // left blank when saving.
            Assert.Contains("<tr><td>Ann &lt;Lee&gt;</td><td>1</td><td>Null</td><td>Null</td><td></td></tr>", File.ReadAllText(page));
            Assert.Empty(AppRun.Messages);
        }
    }
}
