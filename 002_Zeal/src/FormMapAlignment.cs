namespace Zeal { public class FormMapAlignment : System.Windows.Forms.Form { public FormMapAlignment(FormMain m) {} public int inputCount; } }
