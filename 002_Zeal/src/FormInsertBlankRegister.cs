namespace Zeal { public class FormInsertBlankRegister : System.Windows.Forms.Form { public FormInsertBlankRegister(FormMain m) {} public System.Windows.Forms.NumericUpDown numericUpDown1; } }
