namespace Zeal { public class FormMapBlockMove : System.Windows.Forms.Form { public FormMapBlockMove(FormMain m) {} public int iBeforeRegId; public int iBeforeAddress; } }
