using System;
using System.Windows.Forms;
using LanroTia;

namespace LanroTia.Example
{
    /// <summary>
    /// A Player in EditMode and a SmallPlayer in ApplyMode, the marks linked from the first to the
    /// second, both given the WAV file named on the command line.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "LanroTia";
            form.ClientSize = new System.Drawing.Size(546, 377);
            Player player = new Player();
            player.MarkInOutMode = PlayerMarkInOutMode.EditMode;
            SmallPlayer smallPlayer = new SmallPlayer();
            smallPlayer.Top = player.Bottom;
            smallPlayer.MarkInOutMode = PlayerMarkInOutMode.ApplyMode;
            form.Controls.Add(player);
            form.Controls.Add(smallPlayer);
            MarkInMarkoutLinker linker = new MarkInMarkoutLinker(player, smallPlayer);
            form.Shown += delegate
            {
                player.SetSoundItem(args[0]);
                smallPlayer.SetSoundItem(args[0]);
            };
            form.FormClosed += delegate { linker.Dispose(); };
            Application.Run(form);
        }
    }
}
