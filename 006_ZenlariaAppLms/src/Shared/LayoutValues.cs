/*
 * Holds one public layout constant, MobileMediaSize, with the value 850.
 */
namespace Zenlaria.App.Lms.Shared
{
  public static class LayoutValues
  {
    public const int MobileMediaSize = 850;
  }
}
