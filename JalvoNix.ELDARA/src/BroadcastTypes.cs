/*
 * Byte codes 0x00 to 0x06 for broadcast operations, from address assignment variants to reset and
 * an RS485 line test.
 */
namespace JalvoNix.ELDARA
{
  public enum BroadcastTypes
  {
    SetAddress                    = 0x00,
    Reset                         = 0x01,
    SetAddressWithAck             = 0x02,
    StopWaitForAck                = 0x03,
    SetAddressWithSerialNumber    = 0x04,
    ReadHWAddressFromJumpers      = 0x05,
    TestRS485Line                 = 0x06
  }
}
