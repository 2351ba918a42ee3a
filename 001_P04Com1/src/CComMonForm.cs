namespace P04Com1
{
  // PLACEHOLDER - replaced by the helper
  public class CComMonForm : System.Windows.Forms.Form
  {
    public CComMonForm(CCom1 com) { }
  }
}
