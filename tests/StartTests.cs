/*
 * A first start, with the registry key and app data wiped, shows the shipped groups and fields and
 * no contacts, and creates the frun key, c.xml and a.xml; a second start that keeps them lists the
 * contact added in the first.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstStartCopiesTheShippedDataAndALaterStartReadsAppData()
    {
        using (var form = AppRun.Start())
        {
            Assert.Equal(new[] { "All", "Family", "Friends", "Work" }, form.Get<ListBox>("group_list").Items.Cast<string>());
            Assert.Equal(0, form.Get<ListBox>("group_list").SelectedIndex);
            Assert.Empty(form.Get<CheckedListBox>("contact_list").Items);
            var rows = form.Get<Label[]>("tags_name").Where(l => l.Visible).Select(l => l.Text);
            Assert.Equal(new[] { "Name", "Phone", "Email", "Address" }, rows);
            Assert.NotNull(Registry.CurrentUser.OpenSubKey(@"Software\AB\frun"));
            Assert.True(File.Exists(AppRun.CPath) && File.Exists(AppRun.APath));
            form.Add("Ann Lee", "1");
        }
        // Start(false) keeps the files, so Ann is read back from a.xml in app data.
        using (var form = AppRun.Start(false))
        {
            Assert.Equal(new[] { "Ann Lee" }, form.Listed());
            Assert.Empty(AppRun.Messages);
        }
    }
}
