/*
 * Reads an optional mode, starting length and two colour names from the command line, then opens
 * the game window with them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelmeVex
{
    static class Program
    {
        static readonly string[] modeNames = { "Classic", "Inverted", "Clockwise", "Double", "Speed", "No Growth", "Random" };

        [STAThread]
        static void Main(string[] args)
        {
            int mode = args.Length > 0 ? int.Parse(args[0]) : 1;
            int startlength = args.Length > 1 ? int.Parse(args[1]) : 0;
            Color backColor = Color.FromName(args.Length > 2 ? args[2] : "Olive");
            Color foreColor = Color.FromName(args.Length > 3 ? args[3] : "Black");
            // Mode is one-based, so mode 5 picks "Speed"; a mode outside 1 to 7 throws before the
            // window opens.
            Application.Run(new Form1(backColor, foreColor, modeNames[mode - 1], mode, startlength));
        }
    }
}
