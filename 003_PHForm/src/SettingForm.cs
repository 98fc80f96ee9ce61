namespace PHForm { public class SettingForm : System.Windows.Forms.Form { public SettingForm(bool b) {} } }
