using P04Com1;
namespace P05RkcCom1
{
  // PLACEHOLDER - replaced by the helper
  public class CRkcCom1
  {
    public CRkcCom1(CCom1 com) { Str = new string[1]; }
    public int Address; public int DataLen; public bool IsStrData; public bool IsWriteCh; public bool IsZeroSuppress; public int RecId;
    public string StrId; public string[] Str; public int Result;
    public void ReadData(int i) {} public void WriteData(int i) {}
  }
}
