/*
 * Command codes sent to the device, and the codes of the replies it returns. Some reply codes
 * equal their request's code. Others add 100 to the request code, so they sit apart from the
 * request numbers. A few reply codes are fixed numbers.
 */
namespace JalvoNix.ELDARA
{
  public enum RequestTypes
  {
    SetCard            = 0x00,
    GetEvent           = 0x01,
    SetCardPlus        = 0x03,
    SetCardWithFlags   = 0x04,
    Print              = 0x05,
    SetCardSmartWithFlags      = 0x06,
    SetPlan            = 0x07,
    SetDateTime        = 0x08,
    DeleteEvent        = 0x0A,
    GetCard            = 0x0B,
    SetHoliday         = 0x0C,
    GetCardWithFlags   = 0x0D,
    GetStatus          = 0x51,    
    SendCfgByte        = 0x52,    
    ReadCfgByte        = 0x53,
    SendCommand        = 0x54,
    SendCommandWithCard  = 0x55,
    WriteCalibrationByte     = 0x56,
    ReadCalibrationByte      = 0x57,
    ReadDiagnosticByte       = 0x58, 
    ChangeUserIdAppKey       = 0x59, 
    GetPlan            = 0x6B,
    GetDateTime        = 0x6C,
    GetHoliday         = 0x70,     
    SetCardSmart       = 0x7E,       
    DeleteCardSmart       = 0x81,       
    DelFlagControl     = 0x82,       
    EncryptedData      = 0xF8,    
    BLOK               = 0xF9,
    FileTransfer       = 0xFA,    
    Tester             = 0xFE,    
    GetFirmwareVersion = 0xFF,

    /// <summary>
    /// These last two codes fall numerically between entries above, so the list is not sorted by
    /// value.
    /// </summary>
    OnlineAuthorizationResponse = 0x86,

    AESTest = 0x8C,
  }

  internal enum ResponseTypes
  {
    Event = (int)RequestTypes.GetEvent,
    ChangeUserIdAppKey = (int)RequestTypes.ChangeUserIdAppKey,
    Plan = (int)RequestTypes.GetPlan,
    DateTime = (int)RequestTypes.GetDateTime,
    /// <summary>
    /// Card is GetCard 0x0B (11) plus 100, which gives 111 (0x6F); Status is 0x51 (81) plus 100,
    /// which gives 181.
    /// </summary>
    Card = ((int)RequestTypes.GetCard + 100),
    Holiday = (int)RequestTypes.GetHoliday,
    Status = ((int)RequestTypes.GetStatus + 100),
    /// <summary>
    /// Written as a literal, but it equals the offset rule as well: GetCardWithFlags 0x0D is 13,
    /// plus 100 gives 113, which is 0x71.
    /// </summary>
    CardWithFlags = 0x71,
    /// <summary>
    /// Parameter is 0x53 (83) plus 100, which gives 183; the calibration and diagnostic codes
    /// become 187 and 188 the same way.
    /// </summary>
    Parameter = ((int)RequestTypes.ReadCfgByte + 100),
    CalibrationByte = ((int)RequestTypes.ReadCalibrationByte + 100),
    DiagnosticByte = ((int)RequestTypes.ReadDiagnosticByte + 100),
    NAK = 0xEE,
    EncryptedData = (int)RequestTypes.EncryptedData,
    FileTransfer = (int)RequestTypes.FileTransfer,
    Tester = (int)RequestTypes.Tester,
    FirmwareVersion = (int)RequestTypes.GetFirmwareVersion,

    /// <summary>
    /// Shares 0x03 with the SetCardPlus request code, but no other reply code here uses 3.
    /// </summary>
    OnlineAuthorizationRequest = 0x03,

    AESTest = (int)RequestTypes.AESTest,
  }
}
