/*
 * Launches Windows Installer on an MSI package stored next to the executable, adding a transform
 * argument when the current culture matches one of five listed locale IDs. Main builds the command
 * line and hands it to Execute, which starts the process without waiting and shows a message box
 * if starting fails.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Globalization;

namespace SetupNet
{
  static class Program
  {
    /// <summary>
    /// Returns true once the process has started; on failure processid stays 0 and the error text
    /// is shown instead.
    /// </summary>
    private static bool Execute(string file, string cmdline, bool needadminrights, out int processid)
    {
      bool retVal = false;
      processid = 0;
      try
      {
        using (var proc = new Process())
        {
          proc.StartInfo.FileName = file;
          if (!string.IsNullOrEmpty(cmdline))
          {
            proc.StartInfo.Arguments = cmdline;
          }
          if (needadminrights)
          {
            proc.StartInfo.Verb = "runas";
          }
          proc.Start();
          processid = proc.Id;
          retVal = true;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show("Error starting external process <" + file + " " + cmdline + ">: " + ex.Message);
      }
      return (retVal);
    }

    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);

      string TransformPara = "";
      int ProcessID = 0;

      // Any other culture leaves TransformPara empty, so the package installs without a transform.
      switch(CultureInfo.CurrentCulture.LCID)
      {
        case 0x0407:
        case 0x0807:
        case 0x0c07:
        case 0x1007:
        case 0x1407:
          TransformPara = " TRANSFORMS=:de.mst";
          break;
      }
      // The MSI path is quoted because the base directory may contain spaces.
      Execute("MSIEXEC.EXE", "/i \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ValneTro_V1_60_offline_installer_x86x64.msi") + "\"" + TransformPara, false, out ProcessID);
    }
  }
}
