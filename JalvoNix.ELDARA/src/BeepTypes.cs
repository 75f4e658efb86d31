namespace JalvoNix.ELDARA
{
  /// <summary>
  /// Value is the number of the beep pattern sent to the terminal.
  /// </summary>
  public enum BeepTypes
  {
    OneShortBeep      = 0x01, //(60 Lo) (Okundu bilgisi)
    TwoShortBeeps     = 0x02, //(92 Lo) (Kart Onaylandı bilgisi)  
    ThreeShortBeeps   = 0x03, //(124 Lo)
    OneLongBeep       = 0x04, //(156 Lo) (Hata bilgisi)  
    FiveShortBeeps    = 0x05, //(188 Lo) (Kart Engellendi bilgisi)    
  }
}
