/*
 * Packs a hardware/software fingerprint and a Unix timestamp into fixed slots 54 to 63 of the
 * caller's parameter array, returning 0 on success or -1 after any exception. It also sets the
 * form's composited window style and, on dispose, releases the designer components and the
 * communication object.
 */
using System;
using System.Data;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.NetworkInformation;
using ValneTro.Properties;

namespace ValneTro
{
  public partial class mainForm : Form
  {
    #region Methods

    public static int setFingerprintAndTimestampToParameters(ref int[] s32ParameterArray_aio)
    {
      //Hardware/Software authentication.
      int s32Ret = -1; //Failure.
      try
      {
        Security.FingerPrintStruct fingerPrintAndUnixTimestamp = Security.GetFingerPrint();

        // Reads the first twelve fingerprint characters as six hex pairs, one byte per slot; for
        // example "A1" becomes 161.
        s32ParameterArray_aio[54] = Convert.ToByte(fingerPrintAndUnixTimestamp.fingerPrint.Substring(0, 2), 16);
        s32ParameterArray_aio[55] = Convert.ToByte(fingerPrintAndUnixTimestamp.fingerPrint.Substring(2, 2), 16);
        s32ParameterArray_aio[56] = Convert.ToByte(fingerPrintAndUnixTimestamp.fingerPrint.Substring(4, 2), 16);
        s32ParameterArray_aio[57] = Convert.ToByte(fingerPrintAndUnixTimestamp.fingerPrint.Substring(6, 2), 16);
        s32ParameterArray_aio[58] = Convert.ToByte(fingerPrintAndUnixTimestamp.fingerPrint.Substring(8, 2), 16);
        s32ParameterArray_aio[59] = Convert.ToByte(fingerPrintAndUnixTimestamp.fingerPrint.Substring(10, 2), 16);

        byte[] bytea = new byte[4];
        // BitConverter yields bytes in machine byte order, and only the first four go into slots
        // 60 to 63.
        bytea = BitConverter.GetBytes(fingerPrintAndUnixTimestamp.unixTimestamp);
        s32ParameterArray_aio[60] = bytea[0];
        s32ParameterArray_aio[61] = bytea[1];
        s32ParameterArray_aio[62] = bytea[2];
        s32ParameterArray_aio[63] = bytea[3];

        s32Ret = 0; //Success
      }
      catch
      {
      }
      // A short or non-hex fingerprint or an array under 64 entries leaves -1, possibly after some
      // slots were already written.
      return s32Ret;
    }

    //Prevent screen from flickering when resizing.

    protected override CreateParams CreateParams
    {
      get

      {
        CreateParams cp = base.CreateParams;
        cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
        return cp;
      }
    }

    protected override void Dispose(bool disposing)
    {
      // Managed objects are released only when disposing is true, while base.Dispose runs in both
      // cases.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }

        if (myCommunication_g != null)
        {
          myCommunication_g.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #endregion Methods
  }
}
