namespace Zeal { public class FormHelp : System.Windows.Forms.Form { public FormHelp(FormMain m) {} } }
