/*
 * Event handlers for the expert settings page that track edits not yet written to the device.
 * Every TextChanged and CheckedChanged handler here sets the shared flag
 * bParameterWurdenVeraendertOhneZuSchreiben_g and repaints both the standard and the expert write
 * button in ControlLightLight, so pending changes show on either page. Some numeric fields are
 * also parsed and passed to changeTimingTextFields, and others are handed to UpdateUnitLabel, to
 * refresh a companion display. Temperature compensation and mutual interference controls also set
 * bTempHandlingChanged or bMutualInterferenceSuppressionChanged. The NTC controls read the device
 * temperature through myCommunication_g and show it in Celsius, with a Fahrenheit suffix when a
 * conversion string is available.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;

namespace ValneTro
{
	public partial class mainForm : Form
	{
		/// <summary>
		/// Marks the parameters as changed and mirrors the typed multiscan value into
		/// ExpertenWZweiMehrfachscanTextfeld3 through changeTimingTextFields.
		/// </summary>
		private void ExpertenWZweiMehrfachscanEingabefeld_TextChanged(object sender, EventArgs e)
		{
			// The flag is raised before parsing, so even text that cannot be parsed still counts
			// as an unwritten change.
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;

			try
			{
				// Convert.ToInt32 throws on empty, non-numeric or out-of-range text, for example
				// "" while the field is being cleared or "12a". The empty catch then leaves
				// Textfeld3 showing its last value instead of failing the event.
				int u32Buffer = Convert.ToInt32( ExpertenWZweiMehrfachscanEingabefeld.Text );
				changeTimingTextFields( ExpertenWZweiMehrfachscanTextfeld3, u32Buffer );
			}
			catch
			{}
		}

        /// <summary>
        /// Same pattern as the multiscan handler: raise the dirty flag, then mirror the parsed
        /// switch-on delay into ExpertenWZweiEinschaltverzTextfeld3.
        /// </summary>
        private void ExpertenWZweiEinschaltverzEingabefeld_TextChanged(object sender, EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;

			try
			{
				// A parse failure skips the call to changeTimingTextFields, so the companion field
				// keeps its previous value.
				int u32Buffer = Convert.ToInt32( ExpertenWZweiEinschaltverzEingabefeld.Text );
				changeTimingTextFields( ExpertenWZweiEinschaltverzTextfeld3 , u32Buffer );
			}
			catch
			{}
		}

        /// <summary>
        /// Near-field, echo widening and hysteresis inputs do not parse the text here; they pass
        /// the input field and its unit label to UpdateUnitLabel after raising the dirty flag.
        /// </summary>
        private void ExpertenWZweiNahfeldEingabefeld_TextChanged(object sender, EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;

			// Both controls are passed by ref, so UpdateUnitLabel receives the form's own field
			// references.
			UpdateUnitLabel( ref ExpertenWZweiNahfeldEingabefeld, ref ExpertenWZweiNahfeldUnitLabel );
		}

		private void ExpertenWZweiEchoverbreiterungEingabefeld_TextChanged(object sender, EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;

			UpdateUnitLabel( ref ExpertenWZweiEchoverbreiterungEingabefeld, ref ExpertenWZweiEchoverbreiterungUnitLabel );
		}

		private void ExpertenWZweiHystereseEingabefeld_TextChanged(object sender, EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;

			UpdateUnitLabel( ref ExpertenWZweiHystereseEingabefeld, ref ExpertenWZweiHystereseUnitLabel );
		}

		/// <summary>
		/// CheckedChanged fires both on the radio button being checked and on the one being
		/// unchecked in the same group. One switch of transmit intensity therefore runs two of
		/// these handlers, and because each only sets the same flag and colours, the repeat does no
		/// harm.
		/// </summary>
		private void ExpertenWZweiSendeintensitaetMaximalRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenWZweiSendeintensitaetHochRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenWZweiSendeintensitaetMittelRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenWZweiSendeintensitaetKleinRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// Transmit burst choice (multifrequency or constant); this handler only records the
		/// unwritten change.
		/// </summary>
		private void ExpertenWZweiSendeburstMultifrequenzRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenWZweiSendeburstKonstantRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// TVG1 and TVG2 selection; this handler only marks the parameters as changed.
		/// </summary>
		private void ExpertenWZweiTVG1RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenWZweiTVG2RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// The OSSD wiring options (each unit separately or master only) only raise the dirty flag
		/// and recolour the write buttons.
		/// </summary>
		private void ExpertenOSSDVerdrahtungAlleEinzelnRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenOSSDVerdrahtungNurMasterRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// The two power-on behaviour options are handled the same way and carry no other side
		/// effect.
		/// </summary>
		private void ExpertenPowerOnSofort_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;
			
			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenPowerOnSchuztfeldVerletzen_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;
			
			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// Cyclic OSSD test pulse on and off: both handlers just flag the change.
		/// </summary>
		private void ExpertenWEinsWZweiZyklischerOSSDTestimpulsTestungEinRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenWEinsWZweiZyklischerOSSDTestimpulsTestungAusRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// Marks the parameters as changed when the restart text box is edited.
		/// </summary>
		private void ExpertenWiederAnlaufTextbox_TextChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;

			// Any exception from parsing or from changeTimingTextFields is swallowed, so typing
			// never raises an error here.
			try
			{
				int u32Buffer = Convert.ToInt32( StandardWiederAnlaufTextbox.Text );
				changeTimingTextFields( StandardAutomWiederanlaufSekundenTextfeld, u32Buffer );
			}
			catch
			{}
		}

		/// <summary>
		/// Interference level radio buttons; these only record the unwritten change and do not set
		/// bMutualInterferenceSuppressionChanged, unlike the _GEG handlers at the end of this
		/// class.
		/// </summary>
		private void ExpertenWEinsWZweiStoerungRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}
		
		private void ExpertenWEinsWZweiStoerungButtonMittelRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenWEinsWZweiStoerungButtonHochRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenWEinsWZweiGegenseitigeStoerunterdrueckungCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// The suppression time text is not parsed or checked here; only the dirty flag and button
		/// colours change.
		/// </summary>
		private void ExpertenWEinsWZweiStoerunterdrZeitTextBox_TextChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// Besides the general dirty flag, bTempHandlingChanged is set. While it is true,
		/// ExpertenWEinsWZweiNTC_Label_Click does not overwrite the NTC label texts with a live
		/// reading.
		/// </summary>
		private void ExpertenWEinsWZweiTempKompKonst18RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bTempHandlingChanged = true;
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// Applies the enable rule for the manual temperature input first, then flags the change.
		/// </summary>
		private void ExpertenWEinsWZweiTemKompensationEingabeRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ExpertenWEinsWZweiTemKompensationEingabeRadioButton_CheckedChangedWithoutKeyColorUpdate();
			
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// Keeps the enable rule apart from the dirty marking, so the input field's state can be
		/// synced without recolouring the write buttons.
		/// </summary>
		private void ExpertenWEinsWZweiTemKompensationEingabeRadioButton_CheckedChangedWithoutKeyColorUpdate()
		{
			// The manual temperature field can be edited only while the manual-input radio button
			// is checked; every other temperature mode disables it.
			if( true == ExpertenWEinsWZweiTempKompEingabe_RadioButton.Checked )
			{
				ExpertenWEinsWZweiTempKompensationEingabefeld.Enabled = true;
			}
			else
			{
				ExpertenWEinsWZweiTempKompensationEingabefeld.Enabled = false;
			}
		}

		/// <summary>
		/// Editing the manual temperature sets both flags and refreshes the Fahrenheit display next
		/// to the input.
		/// </summary>
		private void ExpertenWEinsWZweiTempKompensationEingabefeld_TextChanged(object sender, System.EventArgs e)
		{
			bTempHandlingChanged = true;
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			
			updateExpertModeTemperatureCompensationInputLabels();
		}

		/// <summary>
		/// Rebuilds the unit texts for the manual temperature input from the current field text.
		/// </summary>
		private void updateExpertModeTemperatureCompensationInputLabels()
		{
			string displayTextInFahrenheit = ConvertCelsiusToFahrenheit( ExpertenWEinsWZweiTempKompensationEingabefeld.Text );

			// The space is added only for a non-empty conversion. If ConvertCelsiusToFahrenheit
			// returns "", the panel label reads just "°C" with no trailing space.
			if( !(displayTextInFahrenheit == "") )
			{
				displayTextInFahrenheit = " " + displayTextInFahrenheit;
			}

			// The range text is fixed; only the converted suffix after "°C" changes as the user
			// types.
			ExpertenWEinsWZweiTempKompEingabe_RadioButton.Text = "[-30 .. 50]                °C" + displayTextInFahrenheit; // fix width done via spaces
			
			// The replacement panel label shows the same unit text without the range prefix.
			ExpertenWEinsWZweiTempKompEingabe_ErsatzPanel2UnitLabel.Text =  "°C" + displayTextInFahrenheit;
		}

		/// <summary>
		/// Runs when the NTC option is checked or unchecked.
		/// </summary>
		private void ExpertenWEinsWZweiTempKompNTCRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			bTempHandlingChanged = true;

			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;

			// On uncheck, both the radio button and its replacement label go back to the plain NTC
			// text, removing any temperature reading appended by the label click handler.
			if( false == ExpertenWEinsWZweiTempKompNTC_RadioButton.Checked )
			{
				//display accepted text
				ExpertenWEinsWZweiTempKompNTC_RadioButton .Text			= getText( s32language_g, textIndex.NTCExtern );
                ExpertenWEinsWZweiTempKompNTC_ErsatzLabel.Text			= getText( s32language_g, textIndex.NTCExtern );
            }
			else
			{
				// On check, a modal warning is shown centred over this form. The message is
				// fetched with language -1, while the caption uses the current language
				// s32language_g.
				new InfoFormVariableSize( getText( -1, textIndex.WarningConnectNTC )
										, getText( s32language_g, textIndex.GarririxValneTro )
										, "OK"
										, SystemIcons.Warning
										){ StartPosition = FormStartPosition.CenterParent }.ShowDialog( this );
			}
		}

		/// <summary>
		/// Clicking the NTC label appends a live temperature reading to the NTC texts.
		/// </summary>
		private void ExpertenWEinsWZweiNTC_Label_Click(object sender, EventArgs e)
		{
			// The reading is shown only while bTempHandlingChanged is false. After any temperature
			// setting change on this page the label keeps its current text.
			if( false == bTempHandlingChanged )
			{
				string sDisplayText = getNTCTemperatureString();

				// Two spaces separate the NTC text from the reading. If no reading is available,
				// the label ends in those two spaces and nothing follows.
				ExpertenWEinsWZweiTempKompNTC_ErsatzLabel.Text = getText( s32language_g, textIndex.NTCExtern ) + "  " + sDisplayText;
				// The radio button copies the label text, so both controls always show the same
				// string after a click.
				ExpertenWEinsWZweiTempKompNTC_RadioButton.Text =    ExpertenWEinsWZweiTempKompNTC_ErsatzLabel.Text;
			}
		}

		/// <summary>
		/// Returns the device temperature as "&lt;celsius&gt; °C" with an optional "
		/// &lt;fahrenheit&gt;" suffix, or "" when no reading can be obtained.
		/// </summary>
		private string getNTCTemperatureString()
		{
			string sDisplayText = "";

			// Without a communication object there is no device to ask, so the result stays "".
			if( null != myCommunication_g )
			{
				// The reading is requested for the device at the current bus address
				// s32MUSBusAddrOfCurrentDevice_g.
				string s32ScaledTempCelsius = myCommunication_g.getTemperature( s32MUSBusAddrOfCurrentDevice_g );
            
				// A null reading also leaves the result as "".
				if( s32ScaledTempCelsius != null )
				{
					string s32ScaledTempFahrenheit = ConvertCelsiusToFahrenheit( s32ScaledTempCelsius );
					
					if( !(s32ScaledTempFahrenheit == "") )
					{
						s32ScaledTempFahrenheit = " " + s32ScaledTempFahrenheit;
					}
					// Example: a reading of "21" with an empty Fahrenheit conversion gives "21
					// °C". A non-empty conversion is appended after one space.
					sDisplayText = s32ScaledTempCelsius + " °C" + s32ScaledTempFahrenheit;
				}
			}

			return sDisplayText;
		}

		/// <summary>
		/// Limiting temperature compensation to the master also counts as a temperature handling
		/// change, which stops later label clicks from showing live readings.
		/// </summary>
		private void ExpertenWEinsWZweiTempKompNurDurchMasterCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			bTempHandlingChanged = true;
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;
			
			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// Temperature compensation of transmission only raises the general dirty flag, not
		/// bTempHandlingChanged.
		/// </summary>
		private void ExpertenWeinsWzweiTempCompTransmissionCheckbox_CheckedChanged(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// The SDO enable checkbox is handled like the plain option handlers, with no extra state.
		/// </summary>
		private void ExpertenWEinsWZweiSerialDistanceOutSDOAktivCheckBox_CheckedChanged_1(object sender, System.EventArgs e)
		{
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		/// <summary>
		/// The _GEG interference suppression options set bMutualInterferenceSuppressionChanged in
		/// addition to the general dirty flag.
		/// </summary>
		private void ExpertenWEinsWZweiStoerunterdrAusRadioButton_GEG_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set on both check and uncheck events, so this flag stays true after any switch
			// between off, medium and high.
			bMutualInterferenceSuppressionChanged = true;
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;
			
			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenWEinsWZweiStoerunterdrMittelRadioButton_GEG_CheckedChanged(object sender, System.EventArgs e)
		{
			bMutualInterferenceSuppressionChanged = true;
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}

		private void ExpertenWEinsWZweiStoerunterdrHochRadioButton_GEG_CheckedChanged(object sender, System.EventArgs e)
		{
			bMutualInterferenceSuppressionChanged = true;
			bParameterWurdenVeraendertOhneZuSchreiben_g = true;

			StandardParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			ExpertenParameterSchreibenButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
		}
	}
}
