namespace Zeal { public class FormSelectDevice : System.Windows.Forms.Form { public FormSelectDevice(FormMain m) {} public void SelectMasterDevice(){} public void SelectSlaveDevice(){} } }
