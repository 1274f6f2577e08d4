/*
 * Keeps the integer codes for error and status messages and shows any of them in a modal
 * GarririxMessageBox placed near the calling form. The codes are not texts:
 * mainForm.getErrorMessage turns a code and a language index into the string, so every ShowError
 * call needs both. One overload joins two coded messages, another joins a coded message with free
 * text, and the caption-less overload takes its title from mainForm's text table and forwards to
 * the first. Each dialog starts 100 pixels up and left of the parent's centre, or on the screen
 * centre when that point fails a bounds check.
 */
using System;
using System.Windows.Forms;

namespace ValneTro
{
    class Error
    {
        /// <summary>
        /// Each code is only a key passed to mainForm.getErrorMessage; the message text and its
        /// translation live there, so a new code needs a matching entry on that side.
        /// </summary>
        public const int COULD_NOT_READ_ADDR_C = 1;
        public const int COULD_NOT_READ_FW_VERSION_C = 2;
        public const int COULD_NOT_READ_SERIAL_NUMBER_C = 3;
        public const int COULD_NOT_READ_PARAMETERS_C = 4;
        public const int COULD_NOT_FIND_ANY_GARSAZA_C = 5;
        public const int ECHO_ERROR_C = 6;
        public const int COULD_NOT_TEACH_C = 7;
        public const int COULD_NOT_CREATE_PROTOCOLL_GENERAL_C = 8;
        public const int COULD_NOT_WRITE_PARAMS_C = 9;
        public const int COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C = 10;
        public const int WRITE_BEFORE_C = 11;
        public const int COULD_NOT_SET_TO_DEFAULT_C = 12;
        public const int PASSWORD_NOT_ALLOWED_C = 13;
        public const int UNPLAUSIBLE_PARAMETERS_C = 14;
        public const int COULD_NOT_READ_PASSWORD_C = 15;
        public const int WRONG_PASSWORD_C = 16;
        public const int LEVEL1_NO_PASSWORD_LOG_ON_TO_LEVEL1_C = 17;
        public const int NO_SUCCESS_LEVEL2_NO_PASSWORD_LOG_ON_TO_LEVEL2_C = 18;
        public const int LEVEL2_NO_PASSWORD_LOG_ON_TO_LEVEL2_C = 19;
        public const int NO_SUCCESS_LEVEL1_NO_PASSWORD_LOG_ON_TO_LEVEL1_C = 20;
        public const int COULD_NOT_CHANGE_PW_C = 21;
        /// <summary>
        /// The same display path serves success notices such as this one; nothing in ShowError
        /// treats a code as a failure or a success.
        /// </summary>
        public const int PW_CHANGE_SUCCESSFULLY_C = 22;
        public const int PW_CHANGE_SUCCESSFULLY_LOG_IN_AGAIN_C = 23;
        public const int WRONG_PASSWORD_LVL1_C = 24;
        public const int WRONG_PASSWORD_LVL2_C = 25;
        public const int BOTH_PW_CHANGE_SUCCESSFULLY_C = 26;
        public const int COUD_NOT_READ_STATUS_C = 27;
        public const int NO_PARAMETERS_IN_DEVICE_C = 28;
        public const int LOGG_OFF_CAUSED_BY_TIMEOUT_C = 29;

        /// <summary>
        /// Codes 30 to 72 each name one parameter whose value failed the plausibility check. The
        /// values 34, 46 and 59 are not assigned, so adding a fixed offset to one code can land on
        /// a value with no constant.
        /// </summary>
        public const int UNPLAUSIBLE_PARAMETERS_ID_C = 30;
        public const int UNPLAUSIBLE_PARAMETERS_BETRIEBSART_W1_C = 31;
        public const int UNPLAUSIBLE_PARAMETERS_BETRIEBSART_W2_C = 32;
        public const int UNPLAUSIBLE_PARAMETERS_MELDEOUTPUTS_C = 33;
        public const int UNPLAUSIBLE_PARAMETERS_MASTER_OSSDs_C = 35;
        public const int UNPLAUSIBLE_PARAMETERS_WIEDERANLAUF_C = 36;
        public const int UNPLAUSIBLE_PARAMETERS_POWER_ON_VERHALTEN_C = 37;
        public const int UNPLAUSIBLE_PARAMETERS_SDO_C = 38;
        public const int UNPLAUSIBLE_PARAMETERS_W1_SP1_C = 39;
        public const int UNPLAUSIBLE_PARAMETERS_W1_SP2_C = 40;
        public const int UNPLAUSIBLE_PARAMETERS_W1_HYSTERESE_C = 41;
        public const int UNPLAUSIBLE_PARAMETERS_W1_ECHOVERST_C = 42;
        public const int UNPLAUSIBLE_PARAMETERS_W1_EMPF_C = 43;
        public const int UNPLAUSIBLE_PARAMETERS_W1_NAHFELD_C = 44;
        public const int UNPLAUSIBLE_PARAMETERS_W1_ECHOVERBR_C = 45;
        public const int UNPLAUSIBLE_PARAMETERS_W1_MEHRFACHSCAN_C = 47;
        public const int UNPLAUSIBLE_PARAMETERS_W1_EINSCHALTVERZ_C = 48;
        public const int UNPLAUSIBLE_PARAMETERS_W1_SENDEBURST_C = 49;
        public const int UNPLAUSIBLE_PARAMETERS_W1_SENDESPANNUNG_C = 50;
        public const int UNPLAUSIBLE_PARAMETERS_W1_TVG_C = 51;
        public const int UNPLAUSIBLE_PARAMETERS_W2_SP1_C = 52;
        public const int UNPLAUSIBLE_PARAMETERS_W2_SP2_C = 53;
        public const int UNPLAUSIBLE_PARAMETERS_W2_HYSTERESE_C = 54;
        public const int UNPLAUSIBLE_PARAMETERS_W2_ECHOVERST_C = 55;
        public const int UNPLAUSIBLE_PARAMETERS_W2_EMPF_C = 56;
        public const int UNPLAUSIBLE_PARAMETERS_W2_NAHFELD_C = 57;
        public const int UNPLAUSIBLE_PARAMETERS_W2_ECHOVERBR_C = 58;
        public const int UNPLAUSIBLE_PARAMETERS_W2_MEHRFACHSCAN_C = 60;
        public const int UNPLAUSIBLE_PARAMETERS_W2_EINSCHALTVERZ_C = 61;
        public const int UNPLAUSIBLE_PARAMETERS_W2_SENDEBURST_C = 62;
        public const int UNPLAUSIBLE_PARAMETERS_W2_SENDESPANNUNG_C = 63;
        public const int UNPLAUSIBLE_PARAMETERS_W2_TVG_C = 64;
        public const int UNPLAUSIBLE_PARAMETERS_TEMP_KOMP_C = 65;
        public const int UNPLAUSIBLE_PARAMETERS_TEMP_C = 66;
        public const int UNPLAUSIBLE_PARAMETERS_TRANSMISSION_C = 67;
        public const int UNPLAUSIBLE_PARAMETERS_STOERUNTERDRUECKUNG_C = 68;
        public const int UNPLAUSIBLE_PARAMETERS_GEG_STOERUNTERDRUECKUNG_C = 69;
        public const int UNPLAUSIBLE_PARAMETERS_STOERUNTERD_VERZ_C = 70;
        public const int UNPLAUSIBLE_PARAMETERS_MACHINE_ID_C = 71;
        public const int UNPLAUSIBLE_PARAMETERS_TIMESTAMP_C = 72;

        /// <summary>
        /// Codes from 73 on cover file save and open, the prompts for name, application and test
        /// body, and log-on. They continue the same numbering, so a new code must take a value not
        /// used above.
        /// </summary>
        public const int COULD_NOT_SAVE_PARAMS_C = 73;
        public const int COULD_NOT_OPEN_PARAMS_C = 74;
        public const int PRT_ERR_EMPTY_NAME_INSERTED_C = 75;
        public const int PRT_ERR_CANCEL_USER_INSERTING_NAME_C = 76;
        public const int PRT_ERR_EMPTY_APPNAME_INSERTED_C = 77;
        public const int PRT_ERR_CANCEL_USER_INSERTING_APPNAME_C = 78;
        public const int PRT_ERR_EMPTY_TESTBODY_INSERTED_C = 79;
        public const int PRT_ERR_CANCEL_USER_INSERTING_TESTBODY_C = 80;
        public const int PRT_ERR_WRONG_STATUS_TRY_AGAIN_C = 81;
        public const int PRT_ERR_EXCEPTION_WAS_THROWN_C = 82;
        public const int YOU_COULD_NOT_LOG_ON_C = 83;
        public const int YOU_TYPED_5_TIMES_WRONG_C = 84;
        public const int ERROR_IN_DEVICE = 85;
        public const int PRT_ERR_CANCEL_USER_OBJECT_IN_FIELD = 86;
        public const int COULD_NOT_EXIT_CHECK_SAFETY_AREA = 87;

        /// <summary>
        /// The highest value assigned here is 89.
        /// </summary>
        public const int NO_VALID_ADDRESS_WHILE_LOG_IN_C = 88;
        public const int COULD_NOT_READ_ERROR_C = 89;


        /// <summary>
        /// Passing -1 as additionalMessage_i shows only ErrorMessage_i. Any other value is treated
        /// as a second code and its text is placed first. The call blocks until the user closes the
        /// box.
        /// </summary>
        public static void ShowError(int language, int additionalMessage_i, int ErrorMessage_i, Form parentForm_i, String Caption)
        {
            GarririxMessageBox errorForm;
            if (additionalMessage_i != -1)
            {
                // The two texts are joined by a blank line, and the box is made 50 pixels taller
                // so the extra text has room.
                errorForm = new GarririxMessageBox(mainForm.getErrorMessage(language, additionalMessage_i) + "\n\n" + mainForm.getErrorMessage(language, ErrorMessage_i), Caption);
                errorForm.Height += 50;
            }
            else
                errorForm = new GarririxMessageBox(mainForm.getErrorMessage(language, ErrorMessage_i), Caption);

            errorForm.StartPosition = FormStartPosition.Manual;
            // The point is the parent's centre moved 100 pixels left and up. For example, a parent
            // at (200, 100) sized 800 x 600 gives (500, 300).
            System.Drawing.Point parentLocation = new System.Drawing.Point(parentForm_i.Location.X + parentForm_i.Size.Width / 2 - 100, parentForm_i.Location.Y + parentForm_i.Size.Height / 2 - 100);
            // The point is compared with the parent's own width and height, not with the screen. A
            // parent at (1500, 100) with width 800 gives X = 1800, which is greater than 800, so
            // the box falls back to the screen centre.
            if (parentLocation.X < 0 || parentLocation.Y < 0 || parentLocation.X > parentForm_i.Width || parentLocation.Y > parentForm_i.Height)
            {
                errorForm.StartPosition = FormStartPosition.CenterScreen;
            }
            else
                errorForm.Location = parentLocation;

            // ShowDialog makes the box modal, so the caller's next line runs only after the box
            // has been closed.
            errorForm.ShowDialog();
        }

        /// <summary>
        /// Overload without a caption: the dialog is titled with the word "Fehler" of the given
        /// language (textIndex.Fehler).
        /// </summary>
        public static void ShowError(int language, int additionalMessage_i, int ErrorMessage_i, Form parentForm_i)
        {
            ShowError(language, additionalMessage_i, ErrorMessage_i, parentForm_i, mainForm.textArray[language, (int)mainForm.textIndex.Fehler]);
        }

        /// <summary>
        /// Takes free text in place of a second code. Here the coded message comes first and
        /// sAdditionalMessage_i follows after a blank line, the reverse of the two-code overload,
        /// and the box height is left unchanged.
        /// </summary>
        public static void ShowError(int language, String sAdditionalMessage_i, int ErrorMessage_i, Form parentForm_i, String Caption)
        {
            GarririxMessageBox errorFormd;
            errorFormd = new GarririxMessageBox(mainForm.getErrorMessage(language, ErrorMessage_i) + "\n\n" + sAdditionalMessage_i, Caption);

            errorFormd.StartPosition = FormStartPosition.Manual;
            // Uses the same placement rule as the two-code overload: 100 pixels up and left of the
            // parent's centre, checked against the parent's size.
            System.Drawing.Point parentLocation = new System.Drawing.Point(parentForm_i.Location.X + parentForm_i.Size.Width / 2 - 100, parentForm_i.Location.Y + parentForm_i.Size.Height / 2 - 100);
            if (parentLocation.X < 0 || parentLocation.Y < 0 || parentLocation.X > parentForm_i.Width || parentLocation.Y > parentForm_i.Height)
            {
                errorFormd.StartPosition = FormStartPosition.CenterScreen;
            }
            else
                errorFormd.Location = parentLocation;

            // The box is modal here too, so this call returns only after the user has closed it.
            errorFormd.ShowDialog();
        }
    }
}
