using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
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
        if (closer == null)
        {
            closer = new Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (box.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                }
            };
            closer.Start();
        }
        global::AB.AB form = new global::AB.AB();
        form.Show();
        return form;
    }

    static IEnumerable<Form> Cast(this FormCollection forms)
    {
        foreach (Form f in forms)
        {
            yield return f;
        }
    }

    public static T Get<T>(this global::AB.AB form, string name)
    {
        return (T)typeof(global::AB.AB).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    public static void Call(this global::AB.AB form, string name, params object[] args)
    {
        typeof(global::AB.AB).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }
}
