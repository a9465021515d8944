/*
 * Runs the Program assembly's entry point three times in a fresh working directory, counting forms
 * closed by a timer, and expects one, one, then none once the only file created is set to Paused.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class Tests
{
    [Fact]
    public void StartsRestartsAndLeavesPausedAlone()
    {
        Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.GetRandomFileName()).FullName);
        Assert.Equal(1, Run());
        // The first run must leave exactly one file, later rewritten to Paused.
        var file = Assert.Single(Directory.GetFiles("."));
        Assert.Equal(1, Run());
        File.WriteAllText(file, "Paused");
        Assert.Equal(0, Run());
    }

    static int Run()
    {
        var boxes = 0;
        using (var timer = new Timer { Enabled = true })
        {
            // Closing the form lets the entry point return; each tick closes at most one form.
            timer.Tick += (s, e) => { if (Application.OpenForms.Count > 0) { boxes++; Application.OpenForms[0].Close(); } };
            Assembly.Load("Program").EntryPoint.Invoke(null, new object[] { new string[0] });
        }
        return boxes;
    }
}
