/*
 * Tests CSV import, export and search by setting a dialog's FileName and invoking its private
 * FileOk handler, or the search box's KeyPress handler, through reflection, so no dialog is shown.
 * Import returns the tags_csv combo boxes, where combo 0 maps the Name row and combo 1 the Phone
 * row, and each item names an offered column with a count in brackets. Csv and Export each use a
 * new temp file, which is left in place afterwards.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

// CSV import and export, and search.
public class ImportExportTests
{
    static string Csv(string text)
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, text);
        return file;
    }

    static ComboBox[] Import(global::AB.AB form, string file)
    {
        form.Get<OpenFileDialog>("importdialog").FileName = file;
        form.Call("importdialog_FileOk", null, new CancelEventArgs());
        return form.Get<ComboBox[]>("tags_csv");
    }

    static string Export(global::AB.AB form)
    {
        string file = Path.GetTempFileName();
        form.Get<SaveFileDialog>("exportdialog").FileName = file;
        form.Call("exportdialog_FileOk", null, new CancelEventArgs());
        return file;
    }

    static string[] Offered(ComboBox combo)
    {
        return combo.Items.Cast<object>().Select(i => i.ToString()).ToArray();
    }

    [Fact]
    public void EachImportOffersEveryColumnOfItsOwnFileAndSavesARowPerContact()
    {
        using (var form = AppRun.Start())
        {
            ComboBox[] combos = Import(form, Csv("First,Tel,Mail,Name\nAnn,1,a@x,Ann Lee\nBob,2,,Bob Roy\n"));
            // The count is the column's non-empty values: Mail holds a@x and an empty cell, so it
            // shows as Mail(1).
            Assert.Equal(new[] { "First(2)", "Tel(2)", "Mail(1)", "Name(2)" }, Offered(combos[0]));
            Assert.Equal(new[] { "First(2)", "Tel(2)", "Mail(1)", "Name(2)" }, Offered(combos[3]));
            // Name takes the fourth column and Phone the Tel column; First and Mail stay unmapped,
            // so Email and Address come back as Null.
            combos[0].SelectedIndex = 3;
            combos[1].SelectedIndex = 1;
            form.Press("import_save");
            Assert.Equal(new[] { "Name=Ann Lee|label=All|Phone=1|Email=Null|Address=Null", "Name=Bob Roy|label=All|Phone=2|Email=Null|Address=Null" }, AppRun.Saved());

            combos = Import(form, Csv("Who,Blank,Tel\nCal Fox,,3\n"));
            // Blank has no value in any row and is not offered, and none of the previous file's
            // columns remain.
            Assert.Equal(new[] { "Who(1)", "Tel(1)" }, Offered(combos[0]));
            Assert.Equal(new[] { "Who(1)", "Tel(1)" }, Offered(combos[1]));
            combos[0].SelectedIndex = 0;
            // With Blank dropped, index 1 is Tel.
            combos[1].SelectedIndex = 1;
            form.Press("import_save");
            Assert.Equal("Name=Cal Fox|label=All|Phone=3|Email=Null|Address=Null", AppRun.Saved()[2]);
            Assert.Equal(new[] { "Ann Lee", "Bob Roy", "Cal Fox" }, form.Listed());
            Assert.Empty(AppRun.Messages);
        }
    }

    [Fact]
    public void ExportWritesCheckedOrListedContactsAsUtf8CsvThatImportReadsBack()
    {
        string file;
        string[] saved;
        using (var form = AppRun.Start())
        {
            // The accent, the quote in the phone value and the comma in the address must all
            // survive the CSV round trip checked at the end.
            form.Add("José Ruiz", "5\"5", "jose@x", "1 Main St, Springfield");
            form.Add("Ann Lee", "1");
            form.Get<CheckedListBox>("contact_list").SetItemChecked(0, true);
            // Only Ann, first by name, is checked, so only she is written after the header; both
            // lines end in a comma and blank values go out as Null.
            Assert.Equal(new[] { "Name,Phone,Email,Address,", "Ann Lee,1,Null,Null," }, File.ReadAllLines(Export(form)));

            form.Press("select_none");
            // With no contact checked, every listed one is exported; this file and the saved
            // entries are kept for the round trip below.
            file = Export(form);
            Assert.Contains("José Ruiz", File.ReadAllText(file, Encoding.UTF8));
            saved = AppRun.Saved();

            // A field added in settings has no value in the contacts saved before it.
            form.Press("add_group");
            form.Get<TextBox[]>("stags")[3].Text = "Mobile";
            form.Press("settings_save");
            // Ann's row gains one more, empty, column for the new field.
            Assert.Equal("Ann Lee,1,Null,Null,,", File.ReadAllLines(Export(form))[1]);
            Assert.Empty(AppRun.Messages);
        }
        // A fresh start wipes a.xml and the settings, so the imported entries are the only ones
        // saved.
        using (var form = AppRun.Start())
        {
            ComboBox[] combos = Import(form, file);
            // Combo a takes column a, matching the export's Name, Phone, Email, Address order.
            for (int a = 0; a < 4; a++)
            {
                combos[a].SelectedIndex = a;
            }
            form.Press("import_save");
            // Equality means the accent, quote and comma came back intact and the exported Null
            // text is stored just as the original Null values were.
            Assert.Equal(saved, AppRun.Saved());
            Assert.Empty(AppRun.Messages);
        }
    }

    /// <summary>
    /// '\r' is the key character Enter sends.
    /// </summary>
    static void Search(global::AB.AB form, string text)
    {
        form.Get<ToolStripTextBox>("search").Text = text;
        form.Call("search_KeyPress", null, new KeyPressEventArgs('\r'));
    }

    [Fact]
    public void SearchListsEntriesWithAWordAndEmptyWordsDoNotCount()
    {
        using (var form = AppRun.Start())
        {
            form.Add("Ann Lee", "1");
            form.Add("Bob Roy", "2", "bob@x");
            form.Add("Cal Fox", "3");
            // Lower-case roy with a trailing space still finds only Bob Roy, so matching ignores
            // case and the empty word after the space does not match everyone; panel2 shows while
            // results are listed.
            Search(form, "roy ");
            Assert.Equal(new[] { "Bob Roy" }, form.Listed());
            Assert.True(form.Get<Panel>("panel2").Visible);
            // Two spaces between the words still yield only Ann Lee.
            Search(form, "ANN  lee");
            Assert.Equal(new[] { "Ann Lee" }, form.Listed());
            form.Press("clearsearch");
            Assert.False(form.Get<Panel>("panel2").Visible);
            Assert.Equal(new[] { "Ann Lee", "Bob Roy", "Cal Fox" }, form.Listed());
            Assert.Empty(AppRun.Messages);

            // Spaces alone leave no word to search for: a No Contact Found box appears, the first
            // group is selected and every contact is listed again.
            Search(form, "  ");
            Assert.Equal(new[] { "No Contact Found" }, AppRun.Messages);
            Assert.Equal(0, form.Get<ListBox>("group_list").SelectedIndex);
            Assert.Equal(new[] { "Ann Lee", "Bob Roy", "Cal Fox" }, form.Listed());
        }
    }
}
