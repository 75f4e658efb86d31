/*
 * Request outcomes: acknowledged, refused, timed out, offline or failed by exception; zero is
 * Unknown.
 */
namespace JalvoNix.ELDARA
{
  public enum RequestAsyncResults
  {
    Unknown             = 0,
    Ack                 = 1,
    Nak                 = 2,
    Rejected            = 3,
    TimedOut            = 4,
    UnexpectedResult    = 5,
    Offline             = 6,
    Exception           = 7,
  }
}
