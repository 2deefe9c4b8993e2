/*
 * Starts the Windows Forms message loop, with MainForm as the main window.
 */
using System;
using System.Windows.Forms;

namespace CubeTranslationExtractor
{
  internal static class Program
  {
    [STAThread]
    private static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new MainForm());
    }
  }
}
