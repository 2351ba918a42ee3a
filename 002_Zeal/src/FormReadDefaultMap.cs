namespace Zeal { public class FormReadDefaultMap : System.Windows.Forms.Form { public FormReadDefaultMap(FormMain m) {} public int m_iChannels; } }
