/*
 * Names the texts for device version checks and validation errors, giving each member its German
 * display text through a System.ComponentModel Description attribute.
 */
using System;
using System.ComponentModel;

namespace ValneTro.Classes {
  public enum enumText {
    [Description("Bitte Spannungsversorgung überprüfen.")]
    IncompatibleDeviceVersion,
    /// <summary>
    /// The markers %s1 and %s2 stand where values go in this text.
    /// </summary>
    [Description("Controler 1: ungültige Version <%s1>. Erwartete Versionen: %s2.")]
    Controller1Invalid,
    [Description("Controler 2: ungültige Version <%s1>. Erwartete Versionen: %s2.")]
    Controller2Invalid,
    [Description("Controler 2: keine Versionsinformation vorhanden.")]
    Controller2NoVersionInfo,
    [Description("Ausnahmefehler: %s1.")]
    ControllerValidateException
  }
}
