/*
 * Byte codes 0x00 to 0x08 for screen, text placement and beep print operations.
 */
namespace JalvoNix.ELDARA
{
  public enum PrintCommands
  {
    DrawBackground = 0x00,
    GotoXY = 0x01,
    PrintText = 0x02,
    DefaultScreen = 0x03,
    PrintTextXY = 0x04,
    DefaultScreenAfter = 0x05,
    LockScreen = 0x06,
    UnlockScreen = 0x07,
    Beep = 0x08,
  }
}
