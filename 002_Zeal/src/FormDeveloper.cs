namespace Zeal { public class FormDeveloper : System.Windows.Forms.Form { public FormDeveloper(FormMain m) {} public void Renew(){} } }
