using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstStartShowsTheShippedGroupsAndFields()
    {
        using (var form = AppRun.Start())
        {
            Assert.Equal(new[] { "All", "Family", "Friends", "Work" }, form.Get<ListBox>("group_list").Items.Cast<string>());
            Assert.Equal(0, form.Get<ListBox>("group_list").SelectedIndex);
            Assert.Empty(form.Get<CheckedListBox>("contact_list").Items);
            var rows = form.Get<Label[]>("tags_name").Where(l => l.Visible).Select(l => l.Text);
            Assert.Equal(new[] { "Name", "Phone", "Email", "Address" }, rows);
            Assert.Empty(AppRun.Messages);
        }
    }
}
