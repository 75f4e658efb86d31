using System;
using JalvoNix.ELDARA;
using TF.IO.XmlLLS;

namespace RenvaRex.Classes
{
    /// <summary>
    /// Classe que representa um JalvoNix.ELDARA.DeviceEvent acrescido dos campos que foram adicionados
    /// com o decorrer da eloração do ELDARA.
    /// Essa classe será usada como base para o formato de arquivamento de eventos do sistema
    /// </summary>
    public class ArchiveEvent
    {
        /// <summary>
        /// Split separator for CSV lines; matches the commas written by ToCSVString, so a
        /// description containing a comma would break field counts if it were ever serialized.
        /// </summary>
        private static char[] _separator = { ',' };

        // dados mantidos nessa classe

        // do DeviceEvent
        private DateTime _dateTime;            // marca de data e hora do Evento
        private Guid _readerId;             // id do leitor gerador do evento
        private Guid _userId;               // id do usuario gerador do evento
        private byte _eventId;        // Id do evento
        private ulong _cardId;              // serial do cartao utlizado no evento
        private byte _keyCode;              // codigo de outras chaves (dedo, botoeira, entrada), ls4 bits indicam 
                                            // a entrada a ser utilizada. Utilizada para apromixar o tempo de abertura
                                            // e dar suporte a catraca
        // os proximos campos são uma extensao ao DeviceEvent
        private bool _isReaderDeleted;      // indica se o leitor esta desativado
        private bool _isUserDeleted;        // indica se o usuario esta desativado
        private string _readerDescription;  // Descrição do leitor
        private string _userDescription;    // Descrição do usuario
        private string _cardLabel;          // substituiu os campos userId e cardId
        /// <summary>
        /// Shared counter across all instances in the process; not thread-safe, so concurrent
        /// construction can hand out duplicate order values.
        /// </summary>
        private ulong _order;               // Indica a ordem em que os eventos foram inseridos na lista. O campo é
                                            // importante para ordenar os eventos pela chave de tempo, já que mais de 1 evento podem
                                            // acontecer em um mesmo milesegundo de tempo

        private static ulong _lastOrder = 0;

        public DateTime DateTime
        {
            get { return _dateTime; }
        }
        public Guid ReaderId
        {
            get { return _readerId; }
        }
        public Guid UserId
        {
            get { return _userId; }
        }
        public byte EventId
        {
            get { return _eventId; }
        }
        public ulong CardId
        {
            get { return _cardId; }
        }
        public byte KeyCode
        {
            get { return _keyCode; }
        }

        /// <summary>
        /// Classification depends only on EventId; any code not listed here maps to None, so a new
        /// firmware code must be added to one of the groups to show as alarm, warning or
        /// information.
        /// </summary>
        public EventTypes EventType
        {
            get
            {

                switch (EventId)
                {
                    // eventos de alarme
                    case 8:
                    case 9:
                    case 10:
                    case 12:
                    case 14:
                    case 15:
                    case 16:
                    case 19:
                    case 84:
                    case 85:
                    case 232: // extra func try and open
                    case 233: // extra func shop stays
                    case 236: // extra func sos open
                    case 250: // DOME_OPEN_NO_NFC
                        return EventTypes.Alarm;

                    // eventos de warning
                    case 2:
                    case 3:
                    case 17:
                    case 18:
                    case 63:
                    case 73:
                    case 78:
                    case 79:
                    case 80:
                    case 82:
                    case 83:
                    case 86:
                    case 87:
                    case 88:
                    case 89:
                    case 90:
                    case 91:
                    case 94:
                    case 95:
                    case 96:
                    case 99:
                    case 243:  // extra fuction anti pass
                    case 244: // extra fuction always open
                    case 235:
                    case 237:
                    case 238:
                    case 239:
                    case 240:
                    case 241:
                    case 242:
                    case 245:
                    case 246:
                    case 251: // OPEN_DOME_FAIL
                    case 252: // OPEN_DOME_IGNORED_PULSE
                        return EventTypes.Warning;

                    // eventos de informacao
                    case 1:
                    case 20:
                    case 21:
                    case 98:
                        return EventTypes.Information;

                    default:
                        return EventTypes.None;
                }
            }
        }
        /// <summary>
        /// indica se o Reader referenciado no id esta desativado
        /// </summary>
        public bool IsReaderDeleted
        {
            get { return _isReaderDeleted; }
            set { _isReaderDeleted = value; }
        }
        /// <summary>
        /// indica se o User referenciado no id esta desativado
        /// </summary>
        public bool IsUserDeleted
        {
            get { return _isUserDeleted; }
            set { _isUserDeleted = value; }
        }

        public string ReaderDescription
        {
            get { return _readerDescription; }
            set { _readerDescription = value; }
        }
        public string UserDescription
        {
            get { return _userDescription; }
            set { _userDescription = value; }
        }
        public string CardLabel
        {
            get { return _cardLabel; }
            set { _cardLabel = value; }
        }
        public ulong Order
        {
            get { return _order; }
            set { _order = value; }
        }

        //---------------------------------------------------------------------------------------------------------
        // construtores e acessos
        public ArchiveEvent()
        {
            _dateTime = DateTime.MinValue;
            _readerId = Guid.Empty;
            _userId = Guid.Empty;
            _readerDescription = String.Empty;
            _userDescription = String.Empty;
            _cardLabel = string.Empty;
            // Every constructor passes through here, so even events later given an explicit order
            // consume one counter value; the post-increment makes the first event get 0.
            _order = _lastOrder++;
        }
        public ArchiveEvent(DateTime dateTime, Guid readerId, Guid userId, DeviceEvent.EventTypes eventType, ulong cardId, byte keyCode)
            : this()
        {
            _dateTime = dateTime;
            _readerId = readerId;
            _userId = userId;
            // The enum value is truncated to a byte, so an enum member above 255 would wrap
            // silently.
            _eventId = (byte)eventType;
            _cardId = cardId;
            _keyCode = keyCode;
        }
        public ArchiveEvent(DateTime dateTime, Guid readerId, Guid userId, DeviceEvent.EventTypes eventType, ulong cardId, byte keyCode, ulong order)
            : this(dateTime, readerId, userId, eventType, cardId, keyCode)
        {
            // Overrides the counter value taken in the chained constructor; used when reloading an
            // archived event so its original insertion order is kept.
            _order = order;
        }
        /// <summary>
        /// cria a partir de um eventid como byte
        /// </summary>
        /// <param name="dateTime"></param>
        /// <param name="readerId"></param>
        /// <param name="userId"></param>
        /// <param name="eventId"></param>
        /// <param name="cardId"></param>
        /// <param name="keyCode"></param>
        public ArchiveEvent(DateTime dateTime, Guid readerId, Guid userId, byte eventId, ulong cardId, byte keyCode)
            : this()
        {
            _dateTime = dateTime;
            _readerId = readerId;
            _userId = userId;
            _eventId = eventId;
            _cardId = cardId;
            _keyCode = keyCode;
        }
        public ArchiveEvent(DateTime dateTime, Guid readerId, Guid userId, byte eventId, ulong cardId, byte keyCode, ulong order)
            : this(dateTime, readerId, userId, eventId, cardId, keyCode)
        {
            _order = order;
        }

        /// <summary>
        /// torna um evento anonimo do ponto de vista do C2, etiquetando apenas o leitor
        /// </summary>
        public void Anonymize()
        {
            // Only user and card identity are cleared; reader, time, event code, key code and the
            // user description stay, so a description set earlier still carries the user's name.
            _userId = Guid.Empty;
            _cardId = 0;
        }
        // retorna uma linha CSV com no formado com data e hora em formato ISO8601, sem a parte da data decimal
        // o tipo deve bater com a struct apresentada no Firmware que é expressa em forma hexa.
        public string ToCSVString()
        {
            // Fields are built by hand so the output ignores the current culture's date separators
            // and calendar; fractional seconds are dropped, so events in the same second differ
            // only by Order.
            string yearString = this._dateTime.Year.ToString("0000");
            string monthString = this._dateTime.Month.ToString("00");
            string dayString = this._dateTime.Day.ToString("00");
            string hourString = this._dateTime.Hour.ToString("00");
            string minuteString = this._dateTime.Minute.ToString("00");
            string secondString = this._dateTime.Second.ToString("00");

            string dateString = yearString + '-' + monthString + '-' + dayString + 'T' + hourString + ':' + minuteString + ':' + secondString;
            // Seven fields in a fixed order that FromFields expects back; hex widths are fixed,
            // e.g. event 9 becomes "09" and card 255 becomes "00000000000000FF".
            return String.Format("{0},{1},{2},{3},{4},{5},{6}",
                                    dateString,
                                    this._readerId.ToString(),
                                    this._userId.ToString(),
                                    ((byte)_eventId).ToString("X2"),
                                    this._cardId.ToString("X16"),
                                    this._keyCode.ToString("X2"),
                                    this._order.ToString("X16"));
        }

        /// <summary>
        /// Dots are turned into colons before parsing, so a time written as 12.30.45 is accepted; a
        /// date using dots, such as 01.02.2020, would also be altered. Parsing follows the current
        /// culture.
        /// </summary>
        public static bool TryParseFromStringExtended(string value, out DateTime result)
        {
            // o tryparse da framework n esta aceitando a definição de ':' como separador hora e mantem a
            // igualdade do separador da data como os usados para hora por isso vamos forcar se servem
            try
            {
                // Throws if value is null; the catch only rethrows.
                return DateTime.TryParse(value.Replace(".", ":"), out result);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// cria uma instancia a partir de campos resultantes de um string.split(csv)
        /// csv esperado no formato ISO8601 de data e campos em HEX
        /// </summary>
        /// <param name="fields"></param>
        /// <param name="archiveEvent"></param>
        /// <returns></returns>
        public static bool FromFields(string[] fields, out ArchiveEvent archiveEvent)
        {
            // Left null on every failure path so callers can rely on the return value alone.
            archiveEvent = null;
            // esperado 1 field de data e mais 6 fields no total de 7 fields
            if (fields.Length == 7)
            {
                // Initial values are placeholders; each TryParse overwrites them, and nothing is
                // kept unless every field parses.
                DateTime tempDateTime = DateTime.Now;
                Guid tempReaderId = Guid.Empty;
                Guid tempUserId = Guid.Empty;

                byte tempEventId = 0;
                UInt64 tempCardId = 0;
                byte tempKeyCode = 0;
                UInt64 tempOrder = 0;

                if (TryParseFromStringExtended(fields[0], out tempDateTime))
                {
                    if (Guid.TryParse(fields[1], out tempReaderId))
                    {
                        if (Guid.TryParse(fields[2], out tempUserId))
                        {
                            // Hex parsing without a prefix: "0x" is rejected, and values over 0xFF
                            // fail instead of truncating.
                            if (Byte.TryParse(fields[3], System.Globalization.NumberStyles.HexNumber, null, out tempEventId))
                            {
                                if (UInt64.TryParse(fields[4], System.Globalization.NumberStyles.HexNumber, null, out tempCardId))
                                {
                                    if (Byte.TryParse(fields[5], System.Globalization.NumberStyles.HexNumber, null, out tempKeyCode))
                                    {
                                        if(UInt64.TryParse(fields[6], System.Globalization.NumberStyles.HexNumber, null, out tempOrder))
                                        {
                                            // The explicit order overload keeps the stored
                                            // sequence rather than drawing from the shared
                                            // counter, though the counter still advances.
                                            archiveEvent = new ArchiveEvent(tempDateTime, tempReaderId, tempUserId, tempEventId, tempCardId, tempKeyCode, tempOrder);

                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // dado inválido
            return false;
        }

        #region exceptions
        /// <summary>
        /// Carries the number of CSV tokens found when a line does not have the seven expected.
        /// </summary>
        public class InvalidTokensCountException : Exception
        {
            private int _tokensCount;
            public int TokensCount
            {
                get { return _tokensCount; }
            }
            public InvalidTokensCountException(int tokensCount) : base()
            {
                _tokensCount = tokensCount;
            }
        }
        #endregion

        public enum EventTypes
        {
            None = 0,
            Information = 1,
            Warning = 2,
            Alarm = 3
        }
    }
}
