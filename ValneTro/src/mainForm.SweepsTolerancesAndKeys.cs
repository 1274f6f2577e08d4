/*
 * Lets a developer or tester check the form's texts and drive measurement sweeps on a connected
 * device. The menu handler switches to a fixed language index and shows every error, success,
 * message, input, wait, password, decision, language and info dialog one after another, then
 * restores the saved language. The two sweep handlers step the transmit intensity or the gain on
 * both channels. Each step is applied through StandardParameterSpeichernButton_Click, then values
 * are read back from both channels through myCommunication_g and checked by the tolerance helpers.
 * Results go to richTextBoxPrintFresAndOther, out-of-range values in red, and the operator's
 * settings are put back at the end. The key handlers pair a KeyDown that sets a shared flag with a
 * KeyPress that reads it, relying on WinForms raising KeyDown first.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;//for exec query
using System.Threading;

namespace ValneTro
{
    public partial class mainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows each dialog modally, so the next one appears only after the previous one is
        /// closed. Nothing the user enters or chooses is read back. Most texts are looked up with
        /// tempLanguageCounter_i. A few titles and button labels are fetched with index 0 or -1
        /// instead, so they don't follow that counter.
        /// </summary>
        private void messagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
			// The single language index used for the whole run; changing this value changes the
			// language of every dialog that receives it.
			int tempLanguageCounter_i = 1;
			
			//save current language
			int s32CurrentLanguageTemp_i = s32language_g;

            // Switches the active language before any dialog is built. The index saved just above
            // is what gets restored at the end.
            setLanguage(tempLanguageCounter_i);

			// In the calls up to the plausibility blocks, -1 is passed as the second argument. The
			// later blocks put an operation code in that position and pair it with a plausibility
			// code in the third.
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_FIND_ANY_GARSAZA_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_READ_FW_VERSION_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_READ_ADDR_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.NO_VALID_ADDRESS_WHILE_LOG_IN_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_READ_SERIAL_NUMBER_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_READ_PARAMETERS_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.ECHO_ERROR_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_CHANGE_PW_C, this);
			// These calls pass a fifth argument, a text looked up from the text table with the
			// same language index.
			Error.ShowError(tempLanguageCounter_i, -1, Error.PW_CHANGE_SUCCESSFULLY_LOG_IN_AGAIN_C, this, getText(tempLanguageCounter_i, textIndex.GarririxValneTro));
			Error.ShowError(tempLanguageCounter_i, -1, Error.PW_CHANGE_SUCCESSFULLY_C, this, getText(tempLanguageCounter_i, textIndex.GarririxValneTro));
			Error.ShowError(tempLanguageCounter_i, -1, Error.BOTH_PW_CHANGE_SUCCESSFULLY_C, this, getText(tempLanguageCounter_i, textIndex.GarririxValneTro));
			Error.ShowError(tempLanguageCounter_i, -1, Error.WRONG_PASSWORD_LVL2_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_READ_PASSWORD_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.WRONG_PASSWORD_LVL1_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.WRONG_PASSWORD_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.NO_SUCCESS_LEVEL1_NO_PASSWORD_LOG_ON_TO_LEVEL1_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.NO_SUCCESS_LEVEL2_NO_PASSWORD_LOG_ON_TO_LEVEL2_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_TEACH_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.COUD_NOT_READ_STATUS_C, this);
			// The extra text for these two messages is fetched with index 0, not with
			// tempLanguageCounter_i.
			Error.ShowError(tempLanguageCounter_i, -1, Error.NO_PARAMETERS_IN_DEVICE_C, this, getText(0, textIndex.WandlerdatenSchreiben));
			Error.ShowError(tempLanguageCounter_i, -1, Error.WRITE_BEFORE_C, this, getText(0, textIndex.WandlerdatenSchreiben));
			Error.ShowError(tempLanguageCounter_i, -1, Error.LOGG_OFF_CAUSED_BY_TIMEOUT_C, this, getText(tempLanguageCounter_i, textIndex.GarririxValneTro));
			// The PRT_ERR messages all receive the Fehler text fetched with index -1 as their
			// extra argument.
			Error.ShowError(tempLanguageCounter_i, -1, Error.PRT_ERR_WRONG_STATUS_TRY_AGAIN_C, this, getText(-1, textIndex.Fehler));
			Error.ShowError(tempLanguageCounter_i, -1, Error.PRT_ERR_CANCEL_USER_INSERTING_TESTBODY_C, this, getText(-1, textIndex.Fehler));
			Error.ShowError(tempLanguageCounter_i, -1, Error.PRT_ERR_EMPTY_TESTBODY_INSERTED_C, this, getText(-1, textIndex.Fehler));
			Error.ShowError(tempLanguageCounter_i, -1, Error.PRT_ERR_EMPTY_NAME_INSERTED_C, this, getText(-1, textIndex.Fehler));
			Error.ShowError(tempLanguageCounter_i, -1, Error.PRT_ERR_CANCEL_USER_INSERTING_NAME_C, this, getText(-1, textIndex.Fehler));
			Error.ShowError(tempLanguageCounter_i, -1, Error.PRT_ERR_EMPTY_APPNAME_INSERTED_C, this, getText(-1, textIndex.Fehler));
			Error.ShowError(tempLanguageCounter_i, -1, Error.PRT_ERR_CANCEL_USER_INSERTING_APPNAME_C, this, getText(-1, textIndex.Fehler));
			// A freshly constructed Exception carries the runtime's default message, so the
			// exception variant of the message is shown with that generic text.
			Exception autoException = new Exception();
			Error.ShowError(tempLanguageCounter_i, autoException.Message, Error.PRT_ERR_EXCEPTION_WAS_THROWN_C, this, getText(-1, textIndex.Fehler));
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_CREATE_PROTOCOLL_GENERAL_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.PASSWORD_NOT_ALLOWED_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.LEVEL1_NO_PASSWORD_LOG_ON_TO_LEVEL1_C, this, getText(-1, textIndex.stdPW));
			Error.ShowError(tempLanguageCounter_i, -1, Error.LEVEL2_NO_PASSWORD_LOG_ON_TO_LEVEL2_C, this, getText(-1, textIndex.stdPW));
			Error.ShowError(tempLanguageCounter_i, -1, Error.YOU_COULD_NOT_LOG_ON_C, this, getText(tempLanguageCounter_i, textIndex.GarririxValneTro));
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_WRITE_PARAMS_C, this);
			// Opens a run of calls that pairs one operation code with each plausibility code from
			// ID through TIMESTAMP. This first call uses COULD_NOT_WRITE_PARAMS_C; the rest of
			// this run use COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C.
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_ID_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_BETRIEBSART_W1_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_BETRIEBSART_W2_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_MELDEOUTPUTS_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_MASTER_OSSDs_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_WIEDERANLAUF_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_POWER_ON_VERHALTEN_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_SDO_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SP1_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SP2_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_HYSTERESE_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_ECHOVERST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_EMPF_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_NAHFELD_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_ECHOVERBR_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_MEHRFACHSCAN_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_EINSCHALTVERZ_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SENDEBURST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SENDESPANNUNG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W1_TVG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SP1_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SP2_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_HYSTERESE_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_ECHOVERST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_EMPF_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_NAHFELD_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_ECHOVERBR_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_MEHRFACHSCAN_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_EINSCHALTVERZ_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SENDEBURST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SENDESPANNUNG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_W2_TVG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_TEMP_KOMP_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_TEMP_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_TRANSMISSION_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_STOERUNTERDRUECKUNG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_STOERUNTERD_VERZ_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_MACHINE_ID_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_WRITE_PARAMS_WITHOUT_CHECK_DEVICE_C, Error.UNPLAUSIBLE_PARAMETERS_TIMESTAMP_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_SET_TO_DEFAULT_C, this);
			// Repeats the same list of plausibility codes, this time paired with
			// COULD_NOT_SAVE_PARAMS_C.
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_ID_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_BETRIEBSART_W1_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_BETRIEBSART_W2_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_MELDEOUTPUTS_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_MASTER_OSSDs_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_WIEDERANLAUF_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_POWER_ON_VERHALTEN_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_SDO_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SP1_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SP2_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_HYSTERESE_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_ECHOVERST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_EMPF_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_NAHFELD_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_ECHOVERBR_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_MEHRFACHSCAN_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_EINSCHALTVERZ_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SENDEBURST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SENDESPANNUNG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_TVG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SP1_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SP2_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_HYSTERESE_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_ECHOVERST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_EMPF_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_NAHFELD_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_ECHOVERBR_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_MEHRFACHSCAN_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_EINSCHALTVERZ_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SENDEBURST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SENDESPANNUNG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_TVG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_TEMP_KOMP_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_TEMP_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_TRANSMISSION_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_STOERUNTERDRUECKUNG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_STOERUNTERD_VERZ_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_MACHINE_ID_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_SAVE_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_TIMESTAMP_C, this);
			// Repeats the list a third time, paired with COULD_NOT_OPEN_PARAMS_C.
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_ID_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_BETRIEBSART_W1_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_BETRIEBSART_W2_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_MELDEOUTPUTS_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_MASTER_OSSDs_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_WIEDERANLAUF_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_POWER_ON_VERHALTEN_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_SDO_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SP1_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SP2_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_HYSTERESE_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_ECHOVERST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_EMPF_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_NAHFELD_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_ECHOVERBR_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_MEHRFACHSCAN_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_EINSCHALTVERZ_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SENDEBURST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_SENDESPANNUNG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W1_TVG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SP1_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SP2_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_HYSTERESE_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_ECHOVERST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_EMPF_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_NAHFELD_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_ECHOVERBR_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_MEHRFACHSCAN_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_EINSCHALTVERZ_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SENDEBURST_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_SENDESPANNUNG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_W2_TVG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_TEMP_KOMP_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_TEMP_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_TRANSMISSION_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_STOERUNTERDRUECKUNG_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_STOERUNTERD_VERZ_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_MACHINE_ID_C, this);
			Error.ShowError(tempLanguageCounter_i, Error.COULD_NOT_OPEN_PARAMS_C, Error.UNPLAUSIBLE_PARAMETERS_TIMESTAMP_C, this);
			Error.ShowError(tempLanguageCounter_i, -1, Error.COULD_NOT_EXIT_CHECK_SAFETY_AREA, this);


			// Shows the success messages with indices 0 to 3, each with the same caption text.
			Success.ShowSuccess(tempLanguageCounter_i, 0, getText(tempLanguageCounter_i, textIndex.GarririxValneTro));
			Success.ShowSuccess(tempLanguageCounter_i, 1, getText(tempLanguageCounter_i, textIndex.GarririxValneTro));
			Success.ShowSuccess(tempLanguageCounter_i, 2, getText(tempLanguageCounter_i, textIndex.GarririxValneTro));
			Success.ShowSuccess(tempLanguageCounter_i, 3, getText(tempLanguageCounter_i, textIndex.GarririxValneTro));

			// Each message box is built from two looked-up texts and shown modally before the next
			// one is created.
			GarririxMessageBox testMsgObj = new GarririxMessageBox(
				getText(tempLanguageCounter_i, textIndex.SchutzfeldueberpruefungW1erfolgreichW2folgt),
				getText(tempLanguageCounter_i, textIndex.SchutzfeldueberpruefungW1erfolgreich)
				);
			testMsgObj.ShowDialog();

			GarririxMessageBox testMsgObj2 = new GarririxMessageBox(
				getText(tempLanguageCounter_i, textIndex.SchutzfeldueberpruefungErfolgreichMsg),
				getText(tempLanguageCounter_i, textIndex.SchutzfeldueberpruefungErfolgreichCaption)
					);
			testMsgObj2.ShowDialog();

			GarririxMessageBox testMsgObj3 = new GarririxMessageBox(
				getText(tempLanguageCounter_i, textIndex.Wandler2AnmeldenMeldung),
				getText(tempLanguageCounter_i, textIndex.GarririxValneTro)
					);
			testMsgObj3.ShowDialog();

			// Reads textArray directly at columns 5 and 4 for the current language row, instead of
			// going through getText.
			GarririxMessageBox testMsgObj4 = new GarririxMessageBox(textArray[tempLanguageCounter_i, 5], textArray[tempLanguageCounter_i, 4]);
			testMsgObj4.ShowDialog();

			// The three text-entry dialogs are opened only so their prompts can be seen. The text
			// typed into them is not read.
			GarririxTextBox testTextObj = new GarririxTextBox(false,
				getText(tempLanguageCounter_i, textIndex.NamenEingeben),
				getText(tempLanguageCounter_i, textIndex.GarririxValneTro)
				);
			testTextObj.ShowDialog();

			GarririxTextBox testTextObj2 = new GarririxTextBox(false,
				getText(tempLanguageCounter_i, textIndex.NameDerAnwendungEingeben),
				getText(tempLanguageCounter_i, textIndex.GarririxValneTro)
				);
			testTextObj2.ShowDialog();

			GarririxTextBox testTextObj3 = new GarririxTextBox(false,
				getText(tempLanguageCounter_i, textIndex.BeschreibungDesPruefkoerpersEingeben),
				getText(tempLanguageCounter_i, textIndex.GarririxValneTro)
				);
			testTextObj3.ShowDialog();

			// Aims the wait window so its top-left corner sits 100 px left of and above this
			// form's centre. Example: form at (200,100) with size 800×600 gives (500,300). That
			// point is inside 0..800 and 0..600, so the manual location is used.
			GarririxWait60SecondsForm wait60SecondsWindow = new GarririxWait60SecondsForm(tempLanguageCounter_i, this, false);
            wait60SecondsWindow.StartPosition = FormStartPosition.Manual;
            Point testPoint = new Point(this.Location.X + this.Size.Width/2 - 100, this.Location.Y + this.Size.Height/2 - 100);
            // The screen point is compared against this form's own width and height, not against
            // the screen. Example: form at (1500,100) with size 800×600 gives X=1800, which is
            // greater than 800, so the window falls back to CenterScreen.
            if (testPoint.X < 0 || testPoint.Y < 0 || testPoint.X > this.Width || testPoint.Y > this.Height)
            {
                wait60SecondsWindow.StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                wait60SecondsWindow.Location = testPoint;
            }
			
            wait60SecondsWindow.ShowDialog();


			// Opens the change-password window for level 1 and then for level 2, with null as the
			// third argument.
			GarririxChangePasswordWindow testChangePasswordObj1 = new GarririxChangePasswordWindow(this, 1, null);
			testChangePasswordObj1.ShowDialog();

			GarririxChangePasswordWindow testChangePasswordObj2 = new GarririxChangePasswordWindow(this, 2, null);
			testChangePasswordObj2.ShowDialog();

			// The four instances cover every combination of the two boolean flags. Only the one
			// built with both flags true is shown.
			GarririxChangeBothPasswordsWindow testChangeBothPasswordsObj1 = new GarririxChangeBothPasswordsWindow(this, false, false);
			GarririxChangeBothPasswordsWindow testChangeBothPasswordsObj2 = new GarririxChangeBothPasswordsWindow(this, false, true);
			GarririxChangeBothPasswordsWindow testChangeBothPasswordsObj3 = new GarririxChangeBothPasswordsWindow(this, true, false);
			GarririxChangeBothPasswordsWindow testChangeBothPasswordsObj4 = new GarririxChangeBothPasswordsWindow(this, true, true);
			testChangeBothPasswordsObj4.ShowDialog();

			// The decision dialog gets a question, a caption and the Ja and Nein labels, all
			// fetched with index -1.
			GarririxDecision testDecisionObj = new GarririxDecision(getText(-1, textIndex.MoechtenSieAufStdZurueck),
				getText(-1, textIndex.AufStdZurueck),
				getText(-1, textIndex.Ja),
				getText(-1, textIndex.Nein)
				);
			testDecisionObj.ShowDialog();

			GarririxTextBox testTextBoxObj2 = new GarririxTextBox(false, getText(-1, textIndex.TippenSieY), getText(-1, textIndex.AufStdZurueck));
			testTextBoxObj2.ShowDialog();

			// Stores the language form in the ChangeLanguageFormObj field and centres it on this
			// form.
			ChangeLanguageFormObj = new changeLanguageForm(this);
			ChangeLanguageFormObj.StartPosition = FormStartPosition.CenterParent;
			ChangeLanguageFormObj.ShowDialog();

			// Takes the message text straight from sErrorMessages, column 81 of the current
			// language row, with a literal caption and OK and Abbrechen buttons.
			GarririxDecision testDecision1 = new GarririxDecision(sErrorMessages[tempLanguageCounter_i, 81],
				"Error",
				getText(-1, textIndex.ok),
				getText(-1, textIndex.Abbrechen)
				);
			testDecision1.ShowDialog();
			
			// Shown with this form as owner and a warning icon, centred on the parent.
			InfoFormVariableSize InfoForm = new InfoFormVariableSize(getText(tempLanguageCounter_i, textIndex.WarningTempChanged), "GarsaZa-safety", "OK", SystemIcons.Warning);
			InfoForm.StartPosition = FormStartPosition.CenterParent;
			InfoForm.ShowDialog(this);
			
			//Reset chosen language
			setLanguage(s32CurrentLanguageTemp_i);
			// Runs only after the saved language index has been set again, so it works with the
			// language that was active before the menu item was clicked.
			updateLanguage();
        }

        /// <summary>
        /// Clears the output box and writes the table heading before the sweep fills in one row per
        /// intensity level.
        /// </summary>
        private void AutomIntensButton_Click(object sender, EventArgs e)
        {
            richTextBoxPrintFresAndOther.Clear();
            richTextBoxPrintFresAndOther.AppendText("Multifrequenzburst (Anzeige der Sendespannung):" + "\n");

            //itS#676_Freq + Emission + toleranzcheck
            automaticIntensityCheck();
        }

        /// <summary>
        /// Records the checked intensity button of each channel, then forces both channels to
        /// maximal and applies that. Each pass writes a label for the current level of W1 and W2,
        /// waits, and reads both channels. It then selects the next lower level on both channels
        /// and applies it. Four rows are produced in the order max, hoch, mittel, klein, and then
        /// the recorded buttons are checked again and applied.
        /// </summary>
        private void automaticIntensityCheck()
        {
            //Save current level without changing it
            RadioButton rbtnCurrentA = ExpertenWEinsSendeintensitaetPanel.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
            // LINQ takes the first checked RadioButton among the panel's direct child controls;
            // this is the level that is put back after the sweep.
            RadioButton rbtnCurrentB = ExpertenWZweiSendeintensitaetPanel.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);

            //Set highest level for automaticIntensityCheck
            ExpertenWEinsSendeintensitaetMaximalRadioButton.Checked = true;
            ExpertenWZweiSendeintensitaetMaximalRadioButton.Checked = true;
            // Calls the save button's handler directly, so the new selection is applied the same
            // way as a user click before anything is measured.
            StandardParameterSpeichernButton_Click(new object(), new EventArgs());

            //Do the measure for all levels
            while(true)
            {
                // The row label is taken from whichever radio button is checked. If none of
                // maximal, hoch or mittel is checked, the row is labelled klein.
                if(ExpertenWEinsSendeintensitaetMaximalRadioButton.Checked == true)
                {
                    richTextBoxPrintFresAndOther.AppendText("W1max\t\t");
                }
                else if(ExpertenWEinsSendeintensitaetHochRadioButton.Checked == true)
                {
                    richTextBoxPrintFresAndOther.AppendText("W1hoch\t\t");
                }
                else if(ExpertenWEinsSendeintensitaetMittelRadioButton.Checked == true)
                {
                    richTextBoxPrintFresAndOther.AppendText("W1mittel\t\t");
                }
                else
                {
                    richTextBoxPrintFresAndOther.AppendText("W1klein\t\t");
                }
                if(ExpertenWZweiSendeintensitaetMaximalRadioButton.Checked == true)
                {
                    richTextBoxPrintFresAndOther.AppendText("W2max\t\t");
                }
                else if(ExpertenWZweiSendeintensitaetHochRadioButton.Checked == true)
                {
                    richTextBoxPrintFresAndOther.AppendText("W2hoch\t\t");
                }
                else if(ExpertenWZweiSendeintensitaetMittelRadioButton.Checked == true)
                {
                    richTextBoxPrintFresAndOther.AppendText("W2mittel\t\t");
                }
                else
                {
                    richTextBoxPrintFresAndOther.AppendText("W2klein\t\t");
                }
                // Thread.Sleep runs on the UI thread, so the form does not repaint or respond
                // during the pause before each read.
                Thread.Sleep(100);
                //W1
                int[] wandlerDaten = myCommunication_g.LeseWandlerwerteXDataUC1(s32MUSBusAddrOfCurrentDevice_g);
                // Element 1 of the returned array is the transmit voltage that gets checked. The
                // tolerance band is chosen from s32ParametersOfCurrentDevice_ag[27], not from the
                // radio button. The check therefore follows whatever that parameter holds after
                // the save.
                if(checkSendespannungTolerance(wandlerDaten[1], s32ParametersOfCurrentDevice_ag[27]) == 0)
                {
                    // AddText without a colour writes a value that is in tolerance; a value
                    // outside the band is written in red instead.
                    AddText(richTextBoxPrintFresAndOther, wandlerDaten[1].ToString());
                }
                else
                {
                    AddText(richTextBoxPrintFresAndOther, wandlerDaten[1].ToString(), Color.Red);
                }
                
                // Passing Black explicitly keeps the red of a failed value from carrying over into
                // the separator.
                AddText(richTextBoxPrintFresAndOther, "\t", Color.Black);
                //W2
                wandlerDaten = myCommunication_g.LeseWandlerwerteXDataUC2(s32MUSBusAddrOfCurrentDevice_g);
                // Channel 2 is read with its own call, and its band comes from parameter index 43.
                if(checkSendespannungTolerance(wandlerDaten[1], s32ParametersOfCurrentDevice_ag[43]) == 0)
                {
                    AddText(richTextBoxPrintFresAndOther, wandlerDaten[1].ToString());
                }
                else
                {
                    AddText(richTextBoxPrintFresAndOther, wandlerDaten[1].ToString(), Color.Red);
                }
                // Ends the row in black, so the next row's label starts in the normal colour.
                AddText(richTextBoxPrintFresAndOther, "\n", Color.Black);

                //Set next level
                if(ExpertenWZweiSendeintensitaetMaximalRadioButton.Checked == true)
                {
                    // The next level is chosen from W2's current selection only, and both channels
                    // are always set to the same level. After a row at hoch, for example, both
                    // move to mittel.
                    ExpertenWEinsSendeintensitaetHochRadioButton.Checked = true;
                    ExpertenWZweiSendeintensitaetHochRadioButton.Checked = true;
                }
                else if(ExpertenWZweiSendeintensitaetHochRadioButton.Checked == true)
                {
                    ExpertenWEinsSendeintensitaetMittelRadioButton.Checked = true;
                    ExpertenWZweiSendeintensitaetMittelRadioButton.Checked = true;
                }
                else if(ExpertenWZweiSendeintensitaetMittelRadioButton.Checked == true)
                {
                    ExpertenWEinsSendeintensitaetKleinRadioButton.Checked = true;
                    ExpertenWZweiSendeintensitaetKleinRadioButton.Checked = true;
                }
                else
                {
                    // Once the klein row has been printed, no lower level exists; a blank line
                    // closes the table and the loop ends.
                    richTextBoxPrintFresAndOther.AppendText("\n");
                    break;
                }
                // Applies the newly selected level before the next pass reads the device.
                StandardParameterSpeichernButton_Click(new object(), new EventArgs());
            }

            //Back to orginal level
            rbtnCurrentA.Checked = true;
            // Re-checking the recorded buttons and saving once more leaves the device at the
            // operator's levels from before the sweep.
            rbtnCurrentB.Checked = true;
            StandardParameterSpeichernButton_Click(new object(), new EventArgs());
        }

        /// <summary>
        /// Returns 0 when the voltage lies inside the inclusive band for intensity codes 1 to 4,
        /// and -1 otherwise. Example: code 3 gives 150..220, so 150 returns 0 and 221 returns -1.
        /// The bands touch or overlap: 60 passes both code 1 and code 2, and 190 passes both code 3
        /// and code 4.
        /// </summary>
        private int checkSendespannungTolerance(int s32SendeSpannungToCheck_i, int s32SendeIntensitaet_i)
        {
            int returnValue_i = -1;
            int s32MinValueTemp_i = 0;
            int s32MaxValueTemp_i = 0;

            //Bestimmung der Sollwerte und der Toleranz
            switch(s32SendeIntensitaet_i)
            {
                case 1: //niedrig
                    s32MinValueTemp_i = 10;
                    s32MaxValueTemp_i = 60;
                    break;
                case 2: //mittel
                    s32MinValueTemp_i = 60;
                    s32MaxValueTemp_i = 140;
                    break;
                case 3: //hoch
                    s32MinValueTemp_i = 150;
                    s32MaxValueTemp_i = 220;
                    break;
                case 4: //maximal
                    s32MinValueTemp_i = 180;
                    s32MaxValueTemp_i = 250;
                    break;
                // For any other code the band stays 0..0, so only a voltage of exactly 0 returns
                // 0.
                default:
                    break;
            }

            if(s32SendeSpannungToCheck_i >= s32MinValueTemp_i && s32SendeSpannungToCheck_i <= s32MaxValueTemp_i)
            {
                returnValue_i = 0;
            }

            return returnValue_i;
        }

        /// <summary>
        /// Returns 0 when the raw test echo lies inside the inclusive range returned by
        /// getTestechoToleranceRange for the given gain. Element 0 is the minimum and element 1 the
        /// maximum. If that helper returns null, the result is -1.
        /// </summary>
        private int checkTestechoTolerance(int s32TestechoToCheck_i, int s32Verstaerkung_i)
        {
            int returnValue_i = -1;
            int[] testechoTolerance = getTestechoToleranceRange(s32Verstaerkung_i);

            // The null test comes first, and && short-circuits, so the array is never indexed when
            // no range was returned.
            if((testechoTolerance != null) && (s32TestechoToCheck_i >= testechoTolerance[0] && s32TestechoToCheck_i <= testechoTolerance[1]))
            {
                returnValue_i = 0;
            }

            return returnValue_i;
        }

        /// <summary>
        /// Returns 0 when the value lies in 5..13 for Nahfeld below 16, or in 5..12 otherwise, and
        /// -1 outside that range. Example: a value of 13 passes with Nahfeld 10 but fails with
        /// Nahfeld 20.
        /// </summary>
        private int checkNachschwingzeitTolerance(int s32NachschwingzeitToCheck_i, int s32SendeIntensitaet_i, int s32Nahfeld_i)
        {
            int returnValue_i = -1;
            int s32MinValueTemp_i = 0;
            int s32MaxValueTemp_i = 0;

            //Taktunterschiede (<->raus)
            s32MinValueTemp_i = 5;
            if(s32Nahfeld_i < 16) //Tks2/3 inv = 0
            {
                s32MaxValueTemp_i = 13;
            }
            else //Tks2/3 inv = 1
            {
                s32MaxValueTemp_i = 12;
            }

            if(s32NachschwingzeitToCheck_i >= s32MinValueTemp_i && s32NachschwingzeitToCheck_i <= s32MaxValueTemp_i)
            {
                returnValue_i = 0;
            }

            return returnValue_i;
        }

        /// <summary>
        /// Saves both gain fields' texts, then steps both channels through gain 1 to 10, applying
        /// each step. After each step it reads channel 1 and channel 2. Each test echo is shown in
        /// volts and raw, red when out of tolerance. At the end the saved texts are written back
        /// and applied.
        /// </summary>
        private void AutomVerstButton_Click(object sender, EventArgs e)
        {
            string a = ExpertenWEinsVerstaerkungEingabefeld.Text;
            string b = ExpertenWZweiVerstaerkungEingabefeld.Text;

            // Unlike the intensity sweep, no heading is written. Each row starts with the two gain
            // labels.
            richTextBoxPrintFresAndOther.Clear();
            
            //itS#677_I + emission
            for(int i = 1; i < 11; i++)
            {
                // Both channels always get the same gain as text, so the save handler reads it
                // from the fields just as if a user had typed it.
                ExpertenWEinsVerstaerkungEingabefeld.Text = Convert.ToString(i);
                ExpertenWZweiVerstaerkungEingabefeld.Text = Convert.ToString(i);
                StandardParameterSpeichernButton_Click(new object(), new EventArgs());
                // Thread.Sleep runs on the UI thread; this 100 ms pause comes after the save and
                // before the read.
                Thread.Sleep(100);
                //Verstärkungstufe
                richTextBoxPrintFresAndOther.AppendText("W1   " + ExpertenWEinsVerstaerkungEingabefeld.Text.ToString() + "\t");
                richTextBoxPrintFresAndOther.AppendText("W2   " + ExpertenWZweiVerstaerkungEingabefeld.Text.ToString() + "\t\t");
                //W1
                int[] wandlerDaten = myCommunication_g.LeseWandlerwerteXDataUC1(s32MUSBusAddrOfCurrentDevice_g);
                //Testecho in Volt
                double s32TestechoInVolt_i = (4 / 408.0) * wandlerDaten[0];
                // Element 0 of the returned array is the raw test echo. It is converted with 4/408
                // V per count; the 408.0 literal forces floating-point division, because integer
                // 4/408 would be 0. Example: raw 204 gives 2.00 V. The tolerance is chosen from
                // parameter index 19, not from the loop counter i.
                if(checkTestechoTolerance(wandlerDaten[0], s32ParametersOfCurrentDevice_ag[19]) == 0)
                {
                    // The voltage is formatted with two decimals and followed by the raw count, so
                    // both show in the same cell.
                    AddText(richTextBoxPrintFresAndOther, s32TestechoInVolt_i.ToString("0.00") + " V\t" + wandlerDaten[0].ToString());
                }
                else
                {
                    AddText(richTextBoxPrintFresAndOther, s32TestechoInVolt_i.ToString("0.00") + " V\t" + wandlerDaten[0].ToString(), Color.Red);
                }
                AddText(richTextBoxPrintFresAndOther, "\t\t", Color.Black);
                //W2
                wandlerDaten = myCommunication_g.LeseWandlerwerteXDataUC2(s32MUSBusAddrOfCurrentDevice_g);
                //Testecho in Volt
                s32TestechoInVolt_i = (4 / 408.0) * wandlerDaten[0];
                // Channel 2 takes its tolerance from parameter index 35.
                if(checkTestechoTolerance(wandlerDaten[0], s32ParametersOfCurrentDevice_ag[35]) == 0)
                {
                    AddText(richTextBoxPrintFresAndOther, s32TestechoInVolt_i.ToString("0.00") + " V\t" + wandlerDaten[0].ToString());
                }
                else
                {
                    AddText(richTextBoxPrintFresAndOther, s32TestechoInVolt_i.ToString("0.00") + " V\t" + wandlerDaten[0].ToString(), Color.Red);
                }
                AddText(richTextBoxPrintFresAndOther, "\n", Color.Black);
            }
            // A blank line closes the ten-row table.
            richTextBoxPrintFresAndOther.AppendText("\n");

            //Back to original value
            ExpertenWEinsVerstaerkungEingabefeld.Text = a;
            ExpertenWZweiVerstaerkungEingabefeld.Text = b;
            // Writing the saved texts back and saving once more applies the gain values that were
            // in the fields before the sweep.
            StandardParameterSpeichernButton_Click(new object(), new EventArgs());
        }

        #region methodsForCheckingNumericTextBoxes

        /// <summary>
        /// Lets only the digits 0 to 9 and backspace (char 8) through. Any other character is
        /// swallowed by setting Handled. Example: typing 'a' leaves the text unchanged.
        /// </summary>
        private void UniversalBenutzerMessfrqForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar != '0' && e.KeyChar != '1' && e.KeyChar != '2' && e.KeyChar != '3' && e.KeyChar != '4' && e.KeyChar != '5' &&
                e.KeyChar != '6' && e.KeyChar != '7' && e.KeyChar != '8' && e.KeyChar != '9' && e.KeyChar != (char)8)
            {
                // Enter arrives as '\r'. Besides being swallowed, it moves focus from the text box
                // to the form.
                if (e.KeyChar == '\r')
                {
                    this.Focus();
                }
                e.Handled = true;
            }
        }

        #region handlingNumberTextBoxes

        /// <summary>
        /// This flag is shared by every text box wired to the two handlers below. WinForms raises
        /// KeyDown before KeyPress for the same key, so KeyPress sees the verdict KeyDown just set.
        /// </summary>
        bool nonNumberEntered = false;

        /// <summary>
        /// The flag is reset on each key. Top-row digits, numpad digits and backspace leave it
        /// false; every other key sets it. Keys such as Delete or the arrows are flagged too. They
        /// produce no KeyPress event, though, so they still work.
        /// </summary>
        private void HandleNumberTextBoxes_KeyDown(object sender, KeyEventArgs e)
        {
            nonNumberEntered = false;

            if (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)
            {
                if (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
                {
                    if (e.KeyCode != Keys.Back)
                        nonNumberEntered = true;
                }
            }

            // The comparison is with Shift alone. Shift+1, which would type '!', is blocked, but
            // Shift combined with Ctrl or Alt does not match here.
            if (Control.ModifierKeys == Keys.Shift)
            {
                nonNumberEntered = true;
            }
        }

        /// <summary>
        /// Suppresses the character only when the preceding KeyDown flagged the key.
        /// </summary>
        private void HandleNumberTextBoxes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (nonNumberEntered == true)
            {
                e.Handled = true;
            }
        }

        #endregion

        #region handlingNumberTextBoxesJustForTemperatureOnUCONE

        /// <summary>
        /// A separate flag for the temperature field, so its minus rule does not affect the other
        /// numeric boxes.
        /// </summary>
        bool nonNumberEnteredJustForTemp = false;

        /// <summary>
        /// Works like the general handler but also accepts the main and numpad minus keys. Digits,
        /// numpad digits, backspace and one minus pass; Shift or a second minus sets the flag.
        /// </summary>
        private void HandleNumberTextBoxesJustForTemp_KeyDown(object sender, KeyEventArgs e)
        {
            nonNumberEnteredJustForTemp = false;
            //Taste = 0-9
            if (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)
            {
                if (e.KeyCode != Keys.OemMinus && e.KeyCode != Keys.Subtract)
                {
                    if (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
                    {
                        if (e.KeyCode != Keys.Back)
                            nonNumberEnteredJustForTemp = true;
                    }
                }
            }

            // As in the general handler, Shift alone marks the key as rejected, even for digits.
            if (Control.ModifierKeys == Keys.Shift)
            {
                nonNumberEnteredJustForTemp = true;
            }

            //Check only one minus is entered
            if (e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract)
            {
                // Always checks the temperature compensation field itself, whichever control
                // raised the event. Only the count of minus signs is limited, not their position,
                // so "5-" can be typed.
                if (ExpertenWEinsWZweiTempKompensationEingabefeld.Text.Contains("-"))
                {
                    nonNumberEnteredJustForTemp = true;
                }
            }
        }

        /// <summary>
        /// Suppresses the character when the temperature KeyDown flagged it.
        /// </summary>
        private void HandleNumberTextBoxesJustForTemp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (nonNumberEnteredJustForTemp == true)
            {
                e.Handled = true;
            }
        }

        #endregion

        #endregion
    }
}
