/*
 * Codes for file transfers: the destination of a file, the request and response steps, the stage
 * of a transfer and the status a reply carries.
 */
namespace JalvoNix.ELDARA
{
  public enum FTDestinations
  {
    MemoryCard                    = 0x00,
    FPData                        = 0x01,
    Firmware                      = 0x02,
    None                          = 0xFF,
  }

  internal enum FTRequestTypes
  {
    FileWriteRequest              = 0x01,
    FileWriteBlock                = 0x02,    
    FileReadRequest               = 0x03,
    FileReadBlock                 = 0x04,
    FileDeleteRequest             = 0x05,
    DirectoryListRequest          = 0x06,
    DirectoryListBlock            = 0x07,
  }

  public enum FTResponseTypes
  {
    /// <summary>
    /// Each response takes its request's number, so FileWriteResponse is 0x01 like
    /// FileWriteRequest, and a received code casts directly between the two enums.
    /// </summary>
    FileWriteResponse             = (int)FTRequestTypes.FileWriteRequest,
    FileWriteBlock                = (int)FTRequestTypes.FileWriteBlock,
    FileReadResponse              = (int)FTRequestTypes.FileReadRequest,
    FileReadBlock                 = (int)FTRequestTypes.FileReadBlock,
    FileDeleteResponse            = (int)FTRequestTypes.FileDeleteRequest,
    DirectoryListResponse         = (int)FTRequestTypes.DirectoryListRequest,
    DirectoryListBlock            = (int)FTRequestTypes.DirectoryListBlock,
    /// <summary>
    /// Unknown at 0xFF lies outside the 0x01 to 0x07 request range, so it matches no request.
    /// </summary>
    Unknown                       = 0xFF,
  }

  public enum FTStatuses
  {
    Begin                         = 0,
    Data                          = 1,
    End                           = 2,
    Cancel                        = 0xFF
  }

  public enum FTResponseStatuses
  {
    ACK                           = 0x00,
    /// <summary>
    /// Apart from ACK at zero, the statuses count down from 0xFF.
    /// </summary>
    InvalidFirmwareLenth          = 0xFB,
    FileNotFound                  = 0xFC,
    TargetNotSupported            = 0xFD,
    InsufficientSpace             = 0xFE,
    NAK                           = 0xFF,      
  }

  public enum FTTransactionTypes
  {
    /// <summary>
    /// FileWrite is 0, and the next three take 1, 2 and 3 by implicit numbering; None stands apart
    /// at 0xFF.
    /// </summary>
    FileWrite = 0,
    FileRead,
    FileDelete,
    DirectoryList,
    None = 0xFF
  }
}
