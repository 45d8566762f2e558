using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts AB as Program does, in the folder holding the shipped c.xml and a.xml, and reaches its
// private controls and handlers. The test command points HOME at a folder of its own.
static class AppRun
{
    public static readonly string APath = Application.LocalUserAppDataPath + "a.xml";
    public static readonly string CPath = Application.LocalUserAppDataPath + "c.xml";
    // The text of each message box shown since the last Start; each is closed at once.
    public static readonly List<string> Messages = new List<string>();
    static Timer closer;

    // fresh: no Software\AB\frun key and no app data, as on a first run.
    public static global::AB.AB Start(bool fresh = true)
    {
        if (fresh)
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\AB", false);
            File.Delete(APath);
            File.Delete(CPath);
        }
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        Messages.Clear();
        // A new timer each start, on the thread that runs this test's message loops.
        if (closer != null)
        {
            closer.Dispose();
        }
        closer = new Timer { Interval = 50 };
        closer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
            {
                if (box.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            }
        };
        closer.Start();
        global::AB.AB form = new global::AB.AB();
        form.Show();
        return form;
    }

    public static T Get<T>(this global::AB.AB form, string name)
    {
        return (T)typeof(global::AB.AB).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    public static void Press(this global::AB.AB form, string name)
    {
        object control = form.Get<object>(name);
        if (control is ToolStripItem)
        {
            ((ToolStripItem)control).PerformClick();
        }
        else
        {
            ((Button)control).PerformClick();
        }
    }

    // Clicks the item named group in the Add to Group (group_select) or Remove from Group menu.
    public static void Menu(this global::AB.AB form, string menu, string group)
    {
        form.Get<ToolStripDropDownButton>(menu).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == group).PerformClick();
    }

    // Adds a contact through Add Contact and Save and Close: its Name, then a value per field row.
    public static void Add(this global::AB.AB form, string name, params string[] values)
    {
        form.Press("add_contact");
        TextBox[] rows = form.Get<TextBox[]>("tags_text");
        rows[0].Text = name;
        for (int a = 0; a < values.Length; a++)
        {
            rows[a + 1].Text = values[a];
        }
        form.Press("add_save_close");
    }

    public static string[] Listed(this global::AB.AB form)
    {
        return form.Get<CheckedListBox>("contact_list").Items.Cast<object>().Select(i => i.ToString()).ToArray();
    }

    // The saved entries, each as its child elements' names and texts: "Name=Ann|label=All|Phone=1|...".
    public static string[] Saved()
    {
        XmlDocument ax = new XmlDocument();
        ax.Load(APath);
        return ax.DocumentElement.ChildNodes.Cast<XmlNode>().Select(e => string.Join("|", e.ChildNodes.Cast<XmlNode>().Select(c => c.Name + "=" + string.Join(",", c.ChildNodes.Cast<XmlNode>().Select(v => v.InnerText))))).ToArray();
    }

    public static void Call(this global::AB.AB form, string name, params object[] args)
    {
        typeof(global::AB.AB).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }
}
