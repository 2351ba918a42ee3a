namespace Zeal { public class FormPassWord : System.Windows.Forms.Form { public FormPassWord(string m) {} } }
