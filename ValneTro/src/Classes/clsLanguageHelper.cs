using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace ValneTro.Classes
{
    /// <summary>
    /// The three system tests of the Systemtest tab.
    /// </summary>
    public enum enumTestMode
    {
        TestNahbereich,
        TestEchoAmplitude,
        TestStandard
    }

    /// <summary>
    /// Texts of enumText in the user's language. German comes from the Description attribute of
    /// each member, English from the table below.
    /// </summary>
    public static class clsLanguageHelper
    {
        private const int s32LanguageEnglish_C = 1;

        private static readonly Dictionary<enumText, string> englishTexts_g = new Dictionary<enumText, string>
        {
            { enumText.IncompatibleDeviceVersion, "Please check the power supply." },
            { enumText.Controller1Invalid, "Controller 1: invalid version <%s1>. Expected versions: %s2." },
            { enumText.Controller2Invalid, "Controller 2: invalid version <%s1>. Expected versions: %s2." },
            { enumText.Controller2NoVersionInfo, "Controller 2: no version information available." },
            { enumText.ControllerValidateException, "Exception: %s1." }
        };

        /// <summary>
        /// Returns the text for language_i (1 = English, any other = German) with %s1, %s2, ...
        /// replaced by args_i[0], args_i[1], ... Placeholders without an argument stay as they are.
        /// </summary>
        public static string GetLangString(int language_i, enumText text_i, string[] args_i)
        {
            string sText;
            if (language_i != s32LanguageEnglish_C || !englishTexts_g.TryGetValue(text_i, out sText))
            {
                FieldInfo field = typeof(enumText).GetField(text_i.ToString());
                DescriptionAttribute description = (field == null) ? null : field.GetCustomAttribute<DescriptionAttribute>();
                sText = (description == null) ? text_i.ToString() : description.Description;
            }

            if (args_i != null)
            {
                // From the last argument down, so that %s1 does not eat the start of %s10.
                for (int i = args_i.Length - 1; i >= 0; i--)
                {
                    sText = sText.Replace("%s" + (i + 1).ToString(), args_i[i] ?? "");
                }
            }
            return sText;
        }
    }
}
