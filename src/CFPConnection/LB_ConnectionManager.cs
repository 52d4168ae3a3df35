/*
 * Reaches the one loopback board, and only for instance 0. Connect takes the object in
 * LoopbackBoard.Board, Disconnect drops that reference, and every other method works only while
 * the reference is held, answering false, -1 or 0 otherwise. EEPROM_Read1 and EEPROM_Write1 are
 * value-returning forms of EEPROM_Read and EEPROM_Write.
 */
using CFP.CFPWrapper;

namespace CFP.CFPConnection
{
    /// <summary>
    /// Connection to the ML4013 CFP loopback board through the USB wrapper
    /// </summary>
    public class LB_ConnectionManager
    {
        private readonly ushort instance;
        private LoopbackBoard board;

        /// <summary>
        /// Zero is the only instance that Connect accepts.
        /// </summary>
        public LB_ConnectionManager(ushort instance = 0)
        {
            this.instance = instance;
        }

        public bool Connect()
        {
            if (instance != 0)
                return false;
            // The board object is captured at connect time. If LoopbackBoard.Board is replaced
            // later, this manager keeps the old object until it connects again.
            board = LoopbackBoard.Board;
            return true;
        }

        public bool Disconnect()
        {
            if (board == null)
                return false;
            board = null;
            return true;
        }

        public bool IsConnected()
        {
            return board != null;
        }

        public int GetPort(int port)
        {
            return board == null ? -1 : board.GetPort(port);
        }

        public bool SetPort(int port, int value)
        {
            return board != null && board.SetPort(port, value);
        }

        public bool EEPROM_Read(ushort address, ref ushort value)
        {
            if (board == null)
                return false;
            // A ushort address covers exactly the 0x10000 EEPROM words, so no range check is
            // needed.
            value = board.EEPROM[address];
            return true;
        }

        public bool EEPROM_Write(ushort address, ushort value)
        {
            if (board == null)
                return false;
            board.EEPROM[address] = value;
            return true;
        }

        public ushort EEPROM_Read1(ushort address)
        {
            ushort value = 0;
            // The return value is ignored, so a read while disconnected gives 0, which cannot be
            // told apart from a stored 0.
            EEPROM_Read(address, ref value);
            return value;
        }

        public bool EEPROM_Write1(ushort address, ushort value)
        {
            return EEPROM_Write(address, value);
        }

        public bool Set_PWM_x(int channel, byte value)
        {
            // The board accepts channels 1-3 only. Any other channel, or no connection, gives
            // false.
            return board != null && board.SetPWM(channel, value);
        }

        public bool Get_Temp(ref ushort value)
        {
            if (board == null)
                return false;
            // The reading is in 1/256 degree C units, so 31 degrees arrives as 7936.
            value = board.Temperature;
            return true;
        }
    }
}
