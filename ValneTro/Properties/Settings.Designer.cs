namespace ValneTro.Properties
{
    /// <summary>
    /// User settings of the program (stored in the user's user.config).
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Language index (row of mainForm.textArray); -1 = not chosen yet, taken from the system.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int language
        {
            get
            {
                return ((int)(this["language"]));
            }
            set
            {
                this["language"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool displayInchAndFahrenheit
        {
            get
            {
                return ((bool)(this["displayInchAndFahrenheit"]));
            }
            set
            {
                this["displayInchAndFahrenheit"] = value;
            }
        }

        /// <summary>
        /// Saved window size; 0, 0 = nothing saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size frmSize
        {
            get
            {
                return ((global::System.Drawing.Size)(this["frmSize"]));
            }
            set
            {
                this["frmSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point frmLoc
        {
            get
            {
                return ((global::System.Drawing.Point)(this["frmLoc"]));
            }
            set
            {
                this["frmLoc"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState frmState
        {
            get
            {
                return ((global::System.Windows.Forms.FormWindowState)(this["frmState"]));
            }
            set
            {
                this["frmState"] = value;
            }
        }

        /// <summary>
        /// Read timeout of the COM port in ms.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int COMPortReadTimeout
        {
            get
            {
                return ((int)(this["COMPortReadTimeout"]));
            }
            set
            {
                this["COMPortReadTimeout"] = value;
            }
        }

        /// <summary>
        /// Write timeout of the COM port in ms.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000")]
        public int COMPortWriteTimeout
        {
            get
            {
                return ((int)(this["COMPortWriteTimeout"]));
            }
            set
            {
                this["COMPortWriteTimeout"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int repetitionsOfUSBRequests
        {
            get
            {
                return ((int)(this["repetitionsOfUSBRequests"]));
            }
            set
            {
                this["repetitionsOfUSBRequests"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int repetitionsOfEchoRequests
        {
            get
            {
                return ((int)(this["repetitionsOfEchoRequests"]));
            }
            set
            {
                this["repetitionsOfEchoRequests"] = value;
            }
        }

        /// <summary>
        /// Next slot (0..49) of the protocol ring RTFstringArray/RTFdateArray.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int indxRTFString
        {
            get
            {
                return ((int)(this["indxRTFString"]));
            }
            set
            {
                this["indxRTFString"] = value;
            }
        }

        /// <summary>
        /// Ring of the last 50 generated protocols (RTF); 50 empty entries by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(EmptyRing50_C)]
        public global::System.Collections.Specialized.StringCollection RTFstringArray
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["RTFstringArray"]));
            }
            set
            {
                this["RTFstringArray"] = value;
            }
        }

        /// <summary>
        /// Dates of the protocols in RTFstringArray; 50 empty entries by default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(EmptyRing50_C)]
        public global::System.Collections.Specialized.StringCollection RTFdateArray
        {
            get
            {
                return ((global::System.Collections.Specialized.StringCollection)(this["RTFdateArray"]));
            }
            set
            {
                this["RTFdateArray"] = value;
            }
        }

        // Serialized StringCollection of 50 empty strings (default of the protocol ring).
        private const string EmptyRing50_C =
            "<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n"
            + "<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n"
            + "  <string /><string /><string /><string /><string /><string /><string /><string /><string /><string />\r\n"
            + "  <string /><string /><string /><string /><string /><string /><string /><string /><string /><string />\r\n"
            + "  <string /><string /><string /><string /><string /><string /><string /><string /><string /><string />\r\n"
            + "  <string /><string /><string /><string /><string /><string /><string /><string /><string /><string />\r\n"
            + "  <string /><string /><string /><string /><string /><string /><string /><string /><string /><string />\r\n"
            + "</ArrayOfString>";
    }
}
