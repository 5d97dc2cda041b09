using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Components;
using Xunit;

public class SmokeTests
{
    [Fact]
    public void Picker()
    {
        var errors = new List<Exception>();
        ThreadExceptionEventHandler h = (s, e) => errors.Add(e.Exception);
        Application.ThreadException += h;
        using (var f = new Form())
        {
            var p = new MDateTimePicker();
            f.Controls.Add(p);
            f.Show();
            p.Invalidate(); p.Update();
            Application.DoEvents();
            using (var bmp = new System.Drawing.Bitmap(f.Width, f.Height)) { }
        }
        Application.ThreadException -= h;
        Assert.Empty(errors);
    }
}
