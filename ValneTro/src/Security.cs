using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ValneTro.Classes;

namespace ValneTro
{
    /// <summary>
    /// Host-side access control. The device only stores the two 64-byte password hashes (order 20
    /// writes block 1, order 19 reads it; order 22 writes block 2, order 21 reads it). The level
    /// is held here and decides which orders Communication may send. No password and no level
    /// ever goes to the device.
    /// Levels: 0 = not logged in, 1 = read only, 2 = expert, 3 = service (never reached by a
    /// password).
    /// </summary>
    public class Security
    {
        /// <summary>
        /// PC fingerprint (12 hex digits, written to parameters 54-59) and Unix time (60-63).
        /// </summary>
        public struct FingerPrintStruct
        {
            public string fingerPrint;
            public int unixTimestamp;
        }

        private const int LOF_HASHCODE_C = 64;

        /// <summary>
        /// Orders allowed at level 1: the reads, plus 20 to change the own password.
        /// </summary>
        private static readonly int[] s32OrdersLevel1_ag = { 1, 2, 6, 7, 17, 19, 20, 21, 23, 24, 26, 27, 29 };

        /// <summary>
        /// Service orders allowed only at level 3 (sample stream start/stop, internal data).
        /// </summary>
        private static readonly int[] s32OrdersLevel3_ag = { 30, 31, 114 };

        private byte[] u8HashCodeSensor1_ag = null;
        private byte[] u8HashCodeSensor2_ag = null;
        private int s32SecurityLevel_g = 0;
        // Set by a login with the reset password; allows only order 8 at address 191.
        private bool bResetToDeliveryConditionAllowed_g = false;

        /// <summary>
        /// Fingerprint of this PC: the first 6 bytes of the SHA-256 of processor, board and BIOS
        /// ids from WMI. Where WMI is missing (Mono) the machine name and the first MAC address are
        /// used instead.
        /// </summary>
        public static FingerPrintStruct GetFingerPrint()
        {
            FingerPrintStruct fingerPrint_l = new FingerPrintStruct();
            string sMachineData = "";
            try
            {
                sMachineData = getWmiValue("Win32_Processor", "ProcessorId")
                    + getWmiValue("Win32_BaseBoard", "SerialNumber")
                    + getWmiValue("Win32_BIOS", "SerialNumber");
            }
            catch
            {
                sMachineData = "";
            }
            if (sMachineData == "")
            {
                sMachineData = Environment.MachineName + getFirstMacAddress();
            }
            using (SHA256 sha256 = SHA256.Create())
            {
                byte[] u8Hash = sha256.ComputeHash(Encoding.UTF8.GetBytes(sMachineData));
                fingerPrint_l.fingerPrint = BitConverter.ToString(u8Hash, 0, 6).Replace("-", "");
            }
            fingerPrint_l.unixTimestamp = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            return fingerPrint_l;
        }

        private static string getWmiValue(string sClass_i, string sProperty_i)
        {
            string sValue = "";
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + sProperty_i + " FROM " + sClass_i))
            {
                foreach (ManagementObject item in searcher.Get())
                {
                    object value = item[sProperty_i];
                    if (value != null)
                    {
                        sValue += value.ToString().Trim();
                    }
                }
            }
            return sValue;
        }

        private static string getFirstMacAddress()
        {
            string sMac = "";
            try
            {
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0)
                    .OrderBy(n => n.Name, StringComparer.Ordinal)
                    .FirstOrDefault();
                if (nic != null)
                {
                    sMac = nic.GetPhysicalAddress().ToString();
                }
            }
            catch
            {
            }
            return sMac;
        }

        /// <summary>
        /// Stores the two hash blocks read from the device (order 19 and order 21).
        /// </summary>
        public void setHashCodesSensor(byte[] u8HashCodeSensor1_i, byte[] u8HashCodeSensor2_i)
        {
            u8HashCodeSensor1_ag = (u8HashCodeSensor1_i == null) ? null : (byte[])u8HashCodeSensor1_i.Clone();
            u8HashCodeSensor2_ag = (u8HashCodeSensor2_i == null) ? null : (byte[])u8HashCodeSensor2_i.Clone();
        }

        /// <summary>
        /// Login at level 1 or 2 (any level other than 1 means 2), as used by logIn. Returns 0 if
        /// the password's hash equals the level's block (the level is set and the status image
        /// updated) or if it is the reset password (level unchanged, only the reset to delivery
        /// condition is unlocked); 9 / 10 if the block of level 1 / 2 is unassigned (all 0xFF);
        /// 8 for a wrong password; -1 if no block has been read. logIn repeats the call and then
        /// shows the message for the code, so no dialog is shown here.
        /// </summary>
        public int changeSecurityLevel(int language_i, int s32Level_i, string sPassword_i, ToolStripStatusLabel levelImage_i, mainForm parent_i)
        {
            return changeSecurityLevelWithoutMessages(language_i, s32Level_i, sPassword_i, levelImage_i, parent_i);
        }

        /// <summary>
        /// Same check as changeSecurityLevel, for the silent logins of changeBothPasswords.
        /// </summary>
        public int changeSecurityLevelWithoutMessages(int language_i, int s32Level_i, string sPassword_i, ToolStripStatusLabel levelImage_i, mainForm parent_i)
        {
            int s32ReturnValue = -1;
            int s32Level = (s32Level_i == 1) ? 1 : 2;
            byte[] u8Block = (s32Level == 1) ? u8HashCodeSensor1_ag : u8HashCodeSensor2_ag;

            if (u8Block != null && u8Block.Length >= LOF_HASHCODE_C && sPassword_i != null)
            {
                if (Password.compareHashs(Password.hos(sPassword_i), u8Block))
                {
                    s32SecurityLevel_g = s32Level;
                    bResetToDeliveryConditionAllowed_g = false;
                    if (levelImage_i != null)
                    {
                        levelImage_i.Image = (s32Level == 1) ? Properties.Resources.Level1 : Properties.Resources.Level2;
                    }
                    s32ReturnValue = 0;
                }
                else if (clsPassword.ValidatePassword(sPassword_i, enumPasswordType.ResetPassword) != null)
                {
                    bResetToDeliveryConditionAllowed_g = true;
                    s32ReturnValue = 0;
                }
                else if (u8Block.Take(LOF_HASHCODE_C).All(b => b == 0xFF))
                {
                    s32ReturnValue = (s32Level == 1) ? 9 : 10;
                }
                else
                {
                    s32ReturnValue = 8;
                }
            }
            return s32ReturnValue;
        }

        /// <summary>
        /// Log-off: level 0, stored blocks and the reset unlock are dropped.
        /// </summary>
        public void changeSecurityLevelToZero()
        {
            s32SecurityLevel_g = 0;
            bResetToDeliveryConditionAllowed_g = false;
            u8HashCodeSensor1_ag = null;
            u8HashCodeSensor2_ag = null;
        }

        public int getSecurityLevel()
        {
            return s32SecurityLevel_g;
        }

        /// <summary>
        /// Whether Communication may send this order (ALSPE-144). Before login only status (6)
        /// and the two hash reads (19, 21), and after the reset password order 8 at 191. Level 1:
        /// reads and its own password (20). Level 2: all but the service orders 30, 31, 114.
        /// Level 3: all. A refused order makes the send function return 5.
        /// </summary>
        public bool checkSecurityLevelForRequest(int s32Order_i, int s32Addr_i)
        {
            bool bAllowed;
            if (s32Order_i == 8 && s32Addr_i == 191 && bResetToDeliveryConditionAllowed_g)
            {
                bAllowed = true;
            }
            else if (s32SecurityLevel_g >= 3)
            {
                bAllowed = true;
            }
            else if (s32SecurityLevel_g == 2)
            {
                bAllowed = !s32OrdersLevel3_ag.Contains(s32Order_i);
            }
            else if (s32SecurityLevel_g == 1)
            {
                bAllowed = s32OrdersLevel1_ag.Contains(s32Order_i);
            }
            else
            {
                bAllowed = (s32Order_i == 6) || (s32Order_i == 19) || (s32Order_i == 21);
            }
            return bAllowed;
        }

        /// <summary>
        /// Asks for the old and the new password of level 1 or 2. s32Success: 0 = old password
        /// matches the level's block and bHashCode_a holds the hash of the new one; 12 = aborted;
        /// 8 = wrong old password (message 24/25); 13 = new password is a built-in one (message
        /// 13).
        /// </summary>
        public Communication.returnStructChangePassword getPWfromUserCheckAndReturnHash(int language_i, int s32Level_i, mainForm parent_i)
        {
            Communication.returnStructChangePassword result_l = new Communication.returnStructChangePassword();
            result_l.s32Success = 12;
            result_l.bHashCode_a = null;

            GarririxChangePasswordWindow myChangePasswordWindow = new GarririxChangePasswordWindow(parent_i, s32Level_i, null);
            if (myChangePasswordWindow.ShowDialog() == DialogResult.OK)
            {
                byte[] u8Block = (s32Level_i == 1) ? u8HashCodeSensor1_ag : u8HashCodeSensor2_ag;
                if (u8Block == null || myChangePasswordWindow.sReturnOld == null
                    || !Password.compareHashs(Password.hos(myChangePasswordWindow.sReturnOld), u8Block))
                {
                    Error.ShowError(language_i, -1, (s32Level_i == 1) ? Error.WRONG_PASSWORD_LVL1_C : Error.WRONG_PASSWORD_LVL2_C, parent_i, "Error");
                    result_l.s32Success = 8;
                }
                else if (myChangePasswordWindow.sReturn == null || clsPassword.ValidatePassword(myChangePasswordWindow.sReturn, null) != null)
                {
                    Error.ShowError(language_i, -1, Error.PASSWORD_NOT_ALLOWED_C, parent_i, "Error");
                    result_l.s32Success = 13;
                }
                else
                {
                    result_l.bHashCode_a = Password.hos(myChangePasswordWindow.sReturn);
                    result_l.s32Success = 0;
                    // The caller writes this hash into the device's block; the copy read at login
                    // follows it, so a second change in the same session checks the new password.
                    Array.Copy(result_l.bHashCode_a, u8Block, u8Block.Length);
                }
            }
            myChangePasswordWindow.Dispose();
            return result_l;
        }

        /// <summary>
        /// Asks for old and new passwords of both levels (the forced change of the factory
        /// passwords). The old ones are checked by the logins of changeBothPasswords. s32Success:
        /// 0 = hashes and passwords filled in; 12 = aborted; 13 = a new password is a built-in
        /// one (message 13; the caller asks again).
        /// </summary>
        public Communication.returnStructChangeBothPasswords getBothPWfromUserCheckAndReturnHash(int language_i, mainForm parent_i)
        {
            Communication.returnStructChangeBothPasswords result_l = new Communication.returnStructChangeBothPasswords();
            result_l.s32Success = 12;

            GarririxChangeBothPasswordsWindow myChangeBothPasswordsWindow = new GarririxChangeBothPasswordsWindow(parent_i,
                clsPassword.IsHashOf(u8HashCodeSensor1_ag, enumPasswordType.Password1),
                clsPassword.IsHashOf(u8HashCodeSensor2_ag, enumPasswordType.Password2));
            if (myChangeBothPasswordsWindow.ShowDialog() == DialogResult.OK)
            {
                result_l.sPW1Old = myChangeBothPasswordsWindow.sReturn1Old;
                result_l.sPW2Old = myChangeBothPasswordsWindow.sReturn2Old;
                result_l.sPW1New = myChangeBothPasswordsWindow.sReturn1;
                result_l.sPW2New = myChangeBothPasswordsWindow.sReturn2;
                if (clsPassword.ValidatePassword(result_l.sPW1New, null) != null || clsPassword.ValidatePassword(result_l.sPW2New, null) != null)
                {
                    Error.ShowError(language_i, -1, Error.PASSWORD_NOT_ALLOWED_C, parent_i, "Error");
                    result_l.s32Success = 13;
                }
                else
                {
                    result_l.bHashCode1_a = Password.hos(result_l.sPW1New);
                    result_l.bHashCode2_a = Password.hos(result_l.sPW2New);
                    result_l.s32Success = 0;
                }
            }
            myChangeBothPasswordsWindow.Dispose();
            return result_l;
        }
    }
}
