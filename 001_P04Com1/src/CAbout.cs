/*
 * Exposes the program's version as a single string constant.
 */
namespace P04Com1
{
  public static class CAbout
  {
    public const string VERSION = "2.0";
  }
}
