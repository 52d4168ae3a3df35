using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.IO;
using FenlaTo.ErrorProvider;

namespace CFP.MSA
{
    /// <summary>
    /// Drives one CFP module through ConnectionManager: the host board's port pins for USB instance
    /// MSAUsbInstance, and the MDIO registers at DeviceAddress. A failed read comes back as -1,
    /// which has every bit set, so each method tests for it before masking. All methods share the
    /// scratch fields below, so one instance must not be called from two threads at once.
    /// </summary>
    class MSAManager
    {
        public CFP.CFPConnection.ConnectionManager cn;
        public FenlaTo.ErrorProvider.ErrorProvider MSAErr;

        private byte[] tempReadBuff1 = new byte[32]; // can be changed to set the size of the buffer, accordingly 32
        private byte[] tempReadBuff2 = new byte[32]; // can be changed to set the size of the buffer, accordingly 32

        /// <summary>
        /// Scratch values that each method sets before use. They carry nothing meaningful from one
        /// call to the next.
        /// </summary>
        private int tempPort;
        private string tempReadString;
        private string tempWriteString;
        private int tempInterval;
        private float tempFloat;
        private int tempInt;
        private string ReadString = "";

        /// <summary>
        /// Despite its name this is a ushort. It holds whole 16-bit register values in the
        /// read-modify-write helpers.
        /// </summary>
        private ushort tempbyte;
        private ushort tempRegister;

        /// <summary>
        /// Index into the board list. Connect fails unless this is below GetDeviceCount().
        /// </summary>
        public ushort MSAUsbInstance = 0;
        /// <summary>
        /// MDIO device address used by every register helper that does not take one. It stays 0
        /// until set.
        /// </summary>
        public ushort DeviceAddress;
        private string asciiResult = ""; // the final ascii value

        /// <summary>
        /// When true, the port helpers write a trace line to sw, so sw must be open then.
        /// </summary>
        public bool autolog = false;

        private StreamWriter sw; 

        /// <summary>
        /// Only the writer reference is kept; the constructor opens nothing. The status list for
        /// failure reports has to be set on cn separately.
        /// </summary>
        public MSAManager(ref StreamWriter sw)
        {
            cn = new CFP.CFPConnection.ConnectionManager();
            MSAErr = new FenlaTo.ErrorProvider.ErrorProvider(0);
            this.sw = sw;
        }

        #region USB_PORT_ACCESS

        /// <summary>
        /// Gets the number of USB instances connected
        /// </summary>
        /// <returns>The number of USB connections</returns>
        public int GetDeviceCount()
        {
            // This is the number of boards the wrapper lists. Valid instances run from 0 to this
            // count minus 1.
            return (int)cn.GetDeviceCount();
        }

        /// <summary>
        /// Connects to the USB interface
        /// </summary>
        /// <returns>True if connection is successfull, false otherwise</returns>
        public bool Connect()
        {
            // Connecting twice does no harm; the instance simply stays open.
            return cn.Connect(MSAUsbInstance);
        }

        /// <summary>
        /// Disconnects from the USB interface
        /// </summary>
        /// <returns>True if disconnection is successfull, false otherwise</returns>
        public bool Disconnect()
        {
            // Returns false when this instance was not open.
            return cn.Disconnect(MSAUsbInstance);
        }

        /// <summary>
        /// Checks the state of the USB connection
        /// </summary>
        /// <returns>True if connection is successfull, false otherwise</returns>
        public bool IsConnected()
        {
            return cn.IsConnected(MSAUsbInstance);
        }

        /// <summary>
        /// Sets a specific port of the USB
        /// </summary>
        /// <param name="port">0 to 5 which corresponds to the IO ports of the interface</param>
        /// <param name="value">The byte value to set the specific port to in decimal</param>
        /// <returns>True if operation worked, false otherwise</returns>
        public bool SetPort(int port, int value)
        {
            // Returns false without writing when the instance is not connected.
            return cn.SetPort(MSAUsbInstance, port, value);
        }

        /// <summary>
        /// Gets the value of a port
        /// </summary>
        /// <param name="port">0 to 5 which corresponds to the IO ports of the interface</param>
        /// <returns>The byte value of the specified port, -1 if fails</returns>
        public int GetPort(int port)
        {
            // Returns -1 when the instance is not connected or when the read failed.
            return cn.GetPort(MSAUsbInstance, port);
        }

        /// <summary>
        /// Method that reads through a buffer, useful since the GetPort sometimes fails and using the data buffer is more robust
        /// </summary>
        /// <param name="tempReadBuff"> the buffer used for reading data </param>
        /// <param name="index"> the index can vary the amount of data retrieved </param>
        /// <returns></returns>
        public int ReadBuffer(byte[] tempReadBuff, int index) 
        {
            // Formatting as two hex digits and parsing back gives the byte value itself, 0 to 255.
            // An index outside the buffer throws IndexOutOfRangeException.
            tempReadString = tempReadBuff[index].ToString("X2");
            return StringIntoValue(tempReadString);
        }
        
        #endregion

        #region BINARY_MANIPULATION

        /// <summary>
        /// Converts a hex string into its integer value int
        /// </summary>
        /// <param name="textvalue">hex string; ex. "FF"</param>
        /// <returns>Integer value of the hex string</returns>
        public int StringIntoValue(string textvalue) //Conevert and integer to its HEX value (requires a STRING input)
        {
            // Accepts hex digits only, with no "0x" prefix: "A010" gives 40976. Empty or non-hex
            // text throws FormatException. Eight digits with the top bit set come out negative, so
            // "FFFFFFFF" gives -1.
            return Int32.Parse(textvalue, System.Globalization.NumberStyles.HexNumber); //32 bit value for registers
        }

        /// <summary>
        /// Sets a specific bit of a value
        /// </summary>
        /// <param name="val">The value you want to manipulate</param>
        /// <param name="bitToSet">The BITS object that you want to set</param>
        public void SetBit(ref int val, Ennumerations.BITS bitToSet) //SET specific BIT of VALUE
        {
            // The mask is cast to byte, so BIT8 to BIT15 become 0 and set nothing. Those masks
            // need SetBit16.
            val |= (byte)bitToSet;
        }

        /// <summary>
        /// Sets a specific 16-bit bit of a value
        /// </summary>
        /// <param name="val">The 16-bit value you want to manipulate</param>
        /// <param name="bitToSet">The BITS object that you want to set</param>
        public void SetBit16(ref int val, Ennumerations.BITS bitToSet)
        {
            // Gives the same result as MDIOSetBit, and all sixteen masks take effect.
            val |= (UInt16)bitToSet;
        }

        /// <summary>
        /// Sets a specific bit of a 16-bit value
        /// </summary>
        /// <param name="val">The 16-bit value you want to manipulate</param>
        /// <param name="bitToSet">The BITS object that you want to set</param>
        public void MDIOSetBit(ref int val, Ennumerations.BITS bitToSet)
        {
            val |= (UInt16)bitToSet;
        }

        /// <summary>
        /// Clears a specific bit of a value
        /// </summary>
        /// <param name="val">The value you want to manipulate</param>
        /// <param name="bitToClr">The BITS object that you want to clear</param>
        public void ClearBit(ref int val, Ennumerations.BITS bitToClr) //CLEAR specific BIT of VALUE
        {
            // ~ promotes the byte mask to int, so BIT3 clears with 0xFFFFFFF7 and every other bit,
            // upper bits included, is kept. BIT8 to BIT15 cast to 0, so they clear nothing.
            val &= ~(byte)bitToClr;
        }

        /// <summary>
        /// Clears a specific bit of a 16-bit value
        /// </summary>
        /// <param name="val">The 16-bit value you want to manipulate</param>
        /// <param name="bitToClr">The BITS object that you want to clear</param> 
        public void ClearBit16(ref int val, Ennumerations.BITS bitToClr)
        {
            // ~ of the 16-bit mask is an int with only that one bit clear, e.g. BIT13 gives
            // 0xFFFFDFFF. Bits above 15 therefore survive as well.
            val &= ~(UInt16)bitToClr;
        }

        /// <summary>
        /// Checks if a specific bit of a value is set
        /// </summary>
        /// <param name="val">The value you want to check</param>
        /// <param name="bitToCheck">The BITS object that you want to check</param>
        /// <returns></returns>
        public bool IsBitSet(int val, Ennumerations.BITS bitToCheck) //CHECK specific BIT of VALUE
        {
            // Only the low byte is compared. BIT8 to BIT15 cast to 0 and always test true, and a
            // failed read of -1 tests as every bit set.
            if (((byte)val & (byte)bitToCheck) == (byte)bitToCheck)
            {
                return true;
            }

            else return false;
        }

        /// <summary>
        /// Checks if a specific bit of a 16-bit value is set
        /// </summary>
        /// <param name="val">The 16-bit value you want to check</param>
        /// <param name="bitToCheck">The BITS object that you want to check</param>
        /// <returns></returns>
        public bool IsBitSet16(int val, Ennumerations.BITS bitToCheck)
        {
            // A failed read of -1 casts to 0xFFFF, which tests as every bit set, so callers check
            // for -1 first.
            if (((UInt16)val & (UInt16)bitToCheck) == (UInt16)bitToCheck)
            {
                return true;
            }

            else return false;
        }

        /// <summary>
        /// Converts a Hex string into a binary value
        /// </summary>
        /// <param name="hexvalue">"01" returns "00000001"</param>
        /// <returns>Binary string value</returns>
        public string hex2binary(string hexvalue)
        {
            tempReadString = ""; //make sure that the string is empty
            // Convert.ToString(x, 2) writes no leading zeros: "01" gives "1" and "A5" gives
            // "10100101". Use ReturnStringWithSpecificLength to pad to a fixed width. Text that is
            // not hex throws FormatException.
            tempReadString = Convert.ToString(Convert.ToInt32(hexvalue, 16), 2); //converts to
            return tempReadString;
        }
        #endregion

        #region STATUS_VERIFICATION

        /// <summary>
        /// Verifies that an address entry is a decimal value from 0 to 255
        /// </summary>
        /// <param name="textEntry">The address entered as a decimal string</param>
        /// <returns>True if the address is valid, false otherwise</returns>
        public bool VerifyAddress(ref string textEntry)
        {
            int address = 0;
            // An empty entry fails here, while a null entry throws NullReferenceException on
            // Length.
            if (textEntry.Length < 1)
            {
                return false;
            }
            else
            {
                // TryParse also accepts surrounding whitespace and a leading sign, so " +12 "
                // passes as 12. textEntry itself is never changed, even though it is passed by
                // ref.
                if (!Int32.TryParse(textEntry, out address)) return false;
                // Both ends are inclusive: 0 and 255 pass, while -1 and 256 fail.
                if (address < 0 || address > 255)
                {
                    return false;
                }
                else return true;
            }
        }
        #endregion

        #region ARRANGEMENT_CHECK_FORMULA

        /// <summary>
        /// Resize a string to a specific length by removing or appending characters
        /// </summary>
        /// <param name="str">The string that needs to be resized</param>
        /// <param name="length">The final length of the string</param>
        /// <returns>The new resized string</returns>
        public string ReturnStringWithSpecificLength(string str, int length)
        {
            if (str.Length > length)
            {
                // Cutting keeps the leftmost characters: ("12345", 3) gives "123".
                str = str.Remove(length, str.Length - length);
            }
            else if (str.Length < length)
            {
                // Padding adds zeros on the left: ("1F", 4) gives "001F". A string already at the
                // target length comes back unchanged.
                for (int i = str.Length; i < length; i++)
                {
                    str = str.Insert(0, "0");
                }
            }

            return str;
        }

        /// <summary>
        /// Replaces every character outside the range '0' to 'f' with '0'
        /// </summary>
        /// <param name="str">The string to clean up</param>
        /// <returns>The cleaned up string</returns>
        public string HexString(string str)
        {
            for (int i = 0; i < str.Length; i++)
            {
                // In character order, the range '0' to 'f' also covers ':' to '@', 'A' to 'Z' and
                // '[' to '`', so those are kept. Only characters below '0' or above 'f', such as '
                // ', '-' or 'g', are replaced.
                if (str[i] < '0' || str[i] > 'f')
                {
                    // Replace changes every occurrence of that character, not only the one at i,
                    // so "1g-2g" gives "10020". The length never changes.
                    str = str.Replace(str[i], '0');
                }
            }
            return str;
        }
        #endregion

        #region CALCULATION_FORMULA

        /// <summary>
        /// Not currently used
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int Calculate2sComplement8(byte value)
        {
            // Two's complement of a byte: 0xFF gives -1, 0x80 gives -128 and 0x7F stays 127.
            bool check = ((value & 0x80) != 0);

            if (check)
            {
                return (-(byte)((~value + 1)));
            }
            return value;
        }

        /// <summary>
        /// Uses Two's complement to produce -1's to represent negatives
        /// </summary>
        /// <param name="value">The 16-bit value you want to convert</param>
        /// <returns>Integer as a result of two's complement</returns>
        public int Calculate2sComplement16(ushort value)
        {
            bool check = ((value & 0x8000) != 0);

            if (check)
            {
                // ~ works on the value after promotion to int, and the ushort cast keeps the low
                // 16 bits of ~value + 1, which is the magnitude. So 0xFFFF gives -1, 0xFF00 gives
                // -256 and 0x8000 gives -32768.
                return (-(ushort)((~value) + 1));
            }
            return (int)value;
        }
        #endregion

        #region TOP_LEVEL_CONTROL_AND_STATUS_TABLE_100 (Might have to update this based on the register naming, some of these registers are named incorrectly

        /// <summary>
        /// ModPrsL is High
        /// Bit 0 of Port 1 
        /// ModPrsL High means the Module is Absent
        /// ModPrsL Low means Module is Present
        /// </summary>
        /// <returns>True if module is present, false if not</returns>
        public bool IsModulePresent()
        {
            // ModPrsL is active low, so a clear bit 0 means the module is present. A failed read
            // returns -1, whose bit 0 is set, so it reports the module as absent.
            tempPort = GetPort(1);

            if (!IsBitSet(tempPort, Ennumerations.BITS.BIT0))
            {
                if (autolog) sw.WriteLine("MSAManager - IsModulePresent() - returned true");
                return true;
            }
            else
            {
                if (autolog) sw.WriteLine("MSAManager - IsModulePresent() - returned false");
                return false;
            }

        }

        /// <summary>
        /// Controls MOD_RSTn, the Module's 'Soft' Reset
        /// Bit 5 of Port 4
        /// When MOD_RSTn is asserted (low) the MSA messaging interface and management controls are disabled.
        /// The module must be in the deviceN_state==DEVICE_UNINITIALIZED.
        /// When MOD_RSTn is deasserted (high) the cold start interface on the MSA messaging interface is enebled.
        /// The MSA messaging interface cannot be accessed in DEVICE_ERROR state.
        /// Both 10G and 25G condition,the module reset should assert Low on MOD_RSTn for some seconds
        /// </summary>
        /// <param name="asserted"></param>
        /// <returns>False if the write failes, true if the write succeeds</returns>
        public bool MOD_RSTn(bool asserted)
        {
            // The pins are read first so that the write changes only bit 5.
            tempPort = GetPort(4);

            // Without this test, -1 masked with 0xDF would write 0xDF and drive every other pin of
            // port 4 high.
            if (tempPort != -1)
            {
                if (asserted)
                {
                    // 0xDF clears only bit 5, which asserts reset by driving it low. It keeps the
                    // other pins of port 4, such as LPMode on bit 4 and TX_DIS on bit 3.
                    tempPort &= 0xDF;

                    if (SetPort(4, tempPort))
                    {
                        if (autolog) sw.WriteLine("MSAManager - MOD_RSTn(" + asserted + ") - returned true");
                        return true;
                    }
                }
                else
                {
                    // Sets only bit 5, which releases reset.
                    tempPort |= (0x20);

                    if (SetPort(4, tempPort))
                    {
                        if (autolog) sw.WriteLine("MSAManager - MOD_RSTn(" + asserted + ") - returned true"); 
                        return true;   
                    }
                }

            }

            // Reached when either the port read or the write failed.
            if (autolog) sw.WriteLine("MSAManager - MOD_RSTn(" + asserted + ") - returned false");
            return false;
        }

        /// <summary>
        /// Controls the LPMode of the module
        /// Bit 4 of Port 4
        /// Active High signal, and when high there will be low power operation
        /// When asserted the module goes to low power condition, deasserted it goes to normal condition
        /// </summary>
        /// <param name="asserted"></param>
        /// <returns>False if the write fails, true if the write succeeds</returns>
        public bool MOD_LOPWR(bool asserted)
        {
            // Read-modify-write, so only bit 4 of port 4 changes.
            tempPort = GetPort(4);

            if (tempPort != -1)
            {
                if (asserted)
                {
                    // A high bit 4 selects low power, and the 0xEF mask below clears only that
                    // bit.
                    tempPort |= (0x10);

                    if (SetPort(4, tempPort))
                    {
                        if (autolog) sw.WriteLine("MSAManager - MOD_LOPWR(" + asserted + ") - returned true");
                        return true;
                    }
                }
                else
                {
                    tempPort &= 0xEF;

                    if (SetPort(4, tempPort))
                    {
                        if (autolog) sw.WriteLine("MSAManager - MOD_LOPWR(" + asserted + ") - returned true"); 
                        return true;
                    }
                }
            }

            if (autolog) sw.WriteLine("MSAManager - MOD_LOPWR(" + asserted + ") - returned false");
            return false;
        }

        /// <summary>
        /// Controls the TX_DIS
        /// Bit 3 of Port 4
        /// TX_DIS is asserted HIGH
        /// When asserted the TX output will be shuts down shortly afterwards 15us
        /// When low, the device is back in normal operation. Some time required to respond (T_startup 50ms) 
        /// </summary>
        /// <param name="asserted"></param>
        /// <returns>False if the write fails, true if the write succeeds</returns>
        public bool TX_DIS(bool asserted)
        {
            // Read-modify-write, so only bit 3 of port 4 changes.
            tempPort = GetPort(4);

            if (tempPort != -1)
            {
                if (asserted)
                {
                    // A high bit 3 disables the transmitter, and the 0xF7 mask below clears only
                    // that bit.
                    tempPort |= (0x08);

                    if (SetPort(4, tempPort))
                    {
                        if (autolog) sw.WriteLine("MSAManager - TX_DIS(" + asserted + ") - returned true"); 
                        return true;
                    }
                }
                else
                {
                    tempPort &= 0xF7;

                    if (SetPort(4, tempPort))
                    {
                        if (autolog) sw.WriteLine("MSAManager - TX_DIS(" + asserted + ") - returned true"); 
                        return true;
                    }
                }
            }

            if (autolog) sw.WriteLine("MSAManager - TX_DIS(" + asserted + ") - returned false");
            return false;
        }

        /// <summary>
        /// Checks the GLB_ALRM N (GLB_ALRM) Bit which is Bit 5 of Port 1
        /// GLB_ALRM is a normally low output, GLB_ALRM has tri-state control
        /// GLB_ALRM is LOW when no Global Alarm Flags are OK (no alarms). However GLB_ALRM is HIGH when alarms are present. 
        /// GLB_ALRM goes to HIGH if alarm occurs. It goes back to low again when all the alarm flags are cleared (either
        /// Clear-On-Read or register bit value cleared).
        /// </summary>
        /// <returns>False if the alarm was never cleared, true if the alarm was cleared</returns>
        public bool GLB_ALRM()
        {
            int counter = 0;
            
            // The first read happens before the loop, so an alarm that is already clear returns
            // true after 0 trials.
            int currentPortState = GetPort(1);

            // Polls bit 5 (0x20) of port 1 up to 300 times, 10 ms apart, so about 3 s in all. A
            // failed read gives -1, whose low byte 0xFF has bit 5 set, so failures keep polling
            // and end in the timeout.
            while (((byte)currentPortState & 0x20) == 0x20 && counter < 300)
            {
                currentPortState = GetPort(1);

                Thread.Sleep(10);
                counter++;
            }

            if (((byte)currentPortState & 0x20) == 0x20)
            {
                if (autolog) sw.WriteLine("MSAManager - GLB_ALRM() - returned false after timing out");
                return false;
            }
            else
            {
                // The logged milliseconds count only the sleeps, not the time spent reading the
                // port.
                if (autolog) sw.WriteLine("MSAManager - GLB_ALRM() - returned true after " + counter + " trials and " + (counter * 10) + " milliseconds");
                return true;
            }
        }
        #endregion

        #region MDIO_INTERFACE

        /// <summary>
        /// More often used to read module specific registers
        /// </summary>
        /// <param name="RegAddress">The register you wish to read from</param>
        /// <returns></returns>
        public int ReadMDIO(int RegAddress)
        {
            // The cast keeps the low 16 bits, so 0x1A010 addresses register 0xA010.
            tempRegister = (UInt16)RegAddress;

            return cn.ReadMDIO(MSAUsbInstance, DeviceAddress, tempRegister);
        }

        /// <summary>
        /// More often used to read network lane or lane specific values
        /// </summary>
        /// <param name="RegAddress">The register you wish to read from</param>
        /// <returns></returns>
        public int ReadMDIO(string RegAddress)
        {
            // RegAddress is hex text without a prefix, e.g. "A038" for register 0xA038.
            tempRegister = (UInt16)StringIntoValue(RegAddress);

            return cn.ReadMDIO(MSAUsbInstance, DeviceAddress, tempRegister);
        }

        /// <summary>
        /// More often used for reading registers not in the device map
        /// </summary>
        /// <param name="deviceAdress">The MDIO clause address </param>
        /// <param name="register">The MDIO register you wish to read from</param>
        /// <returns></returns>
        public int ReadMDIO(ushort deviceAdress, ushort register)
        {
            // Uses the given device address instead of DeviceAddress.
            return cn.ReadMDIO(MSAUsbInstance, deviceAdress, register);
        }

        /// <summary>
        /// Writes a value to a register specified by the clause address in the MSAManager Class
        /// This is often used for writing to module specific registers
        /// </summary>
        /// <param name="RegAddress">The Register you wish to write to</param>
        /// <param name="data">The Data you wish to write to the register</param>
        /// <returns></returns>
        public bool WriteMDIO(int RegAddress, ushort data)
        {
            tempRegister = (UInt16)RegAddress;
            // On failure the write is also reported on the status list, when one is set on cn.
            return cn.WriteMDIO(MSAUsbInstance, DeviceAddress, tempRegister, data);
        }

        /// <summary>
        /// Writes a value to a register specified by a manual clause address
        /// This is often used for writing to network lane specific registers
        /// </summary>
        /// <param name="deviceAdress">The MDIO clause you wish to write to</param>
        /// <param name="register">The Register you wish to write to</param>
        /// <param name="data">The Data you wish to write to the register</param>
        /// <returns></returns>
        public bool WriteMDIO(ushort deviceAdress, ushort register, ushort data)
        {
            return cn.WriteMDIO(MSAUsbInstance, deviceAdress, register, data);
        }
        #endregion

        #region OVERALL_FUNCTIONALITY

        /// <summary>
        /// Use the module reset feature to soft reset the module
        /// </summary>
        /// <returns></returns>
        public bool SoftModuleReset()
        {
            // Read-modify-write of 0xA010 that sets bit 15 and keeps all other bits. Nothing is
            // written if the read fails.
            tempRegister = (UInt16)StringIntoValue("A010");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return false;
            MDIOSetBit(ref tempInt, Ennumerations.BITS.BIT15);

            if (WriteMDIO(DeviceAddress, tempRegister, (UInt16)tempInt))
            {
                // The 150 ms wait happens only after a successful write, so the caller's next
                // access comes after it.
                Thread.Sleep(150);
                return true; 
            }
            
            return false;
        }

        #endregion

        #region PIN_TEST
        /// <summary>
        /// Sets the Buffer used for sending the Pin_Test
        /// Seems that the only thing it does is already take care of in the MSAManager/USBManager SetPort, GetPort
        /// </summary>
        /// <param name="Val"> </param>
        /// <returns></returns>
        public bool SetVendor_IO(byte Val)
        {
            // Returns true whenever the instance is connected, because the wrapper gives no result
            // for this setting.
            return cn.SetVendor_IO(MSAUsbInstance, Val);
        }
        #endregion

        #region MEMORY_MAP_1

        /// <summary>
        /// Read the Network Lane Alarm Flags, Address: 0xA200 - 0xA20F
        /// </summary>
        /// <param name="NetworkFAWS">A static array that stores them from position:    0 - 15 </param>
        /// <returns></returns>
        public bool ReadNetworkLaneAlarmWarningRegisters(ref UInt16[] NetworkFAWS)
        {
            // A new array replaces the caller's. After a failed read the caller holds it partly
            // filled, with the entries from the failing one onward left at 0.
            NetworkFAWS = new UInt16[16];

            for (int i = 0; i <= 15; i++)
            {
                // i is a single hex digit, so "A20" + i.ToString("X") runs from "A200" to "A20F";
                // i = 10 gives "A20A".
                tempRegister = (UInt16)StringIntoValue("A20" + i.ToString("X")); // Should read all registers 0xA200 - 0xA20F
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                NetworkFAWS[i] = (UInt16)tempInt;
            }

            return true;
        }

        /// <summary>
        /// Read the Network Lane Alarm Flags. Address: 0xB180 - 0xB18F
        /// </summary>
        /// <param name="NetworkFAWS">A static array that stores them from position:    0 - 15 </param>
        /// <returns></returns>
        public bool ReadNetworkLaneAlarmWarningRegistersB180(ref UInt16[] NetworkFAWS)
        {
            NetworkFAWS = new UInt16[16];

            for (int i = 0; i <= 15; i++)
            {
                // Same pattern, running from "B180" to "B18F".
                tempRegister = (UInt16)StringIntoValue("B18" + i.ToString("X")); // Should read all registers B180 - B18F
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                NetworkFAWS[i] = (UInt16)tempInt;
            }

            return true;
        }

        /// <summary>
        /// Read the Network Lane Fault Status. Address: 0xA210 - 0xA21F
        /// </summary>
        /// <param name="NetworkFAWS">A static array that stores them from position:    0 - 15 </param>
        /// <returns></returns>
        public bool ReadNetworkLaneFaultStatusRegisters(ref UInt16[] NetworkFAWS)
        {
            NetworkFAWS = new UInt16[16];

            for (int i = 0; i <= 15; i++)
            {
                // Same pattern, running from "A210" to "A21F".
                tempRegister = (UInt16)StringIntoValue("A21" + i.ToString("X")); // Should read all registers 0xA210 - 0xA21F
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                NetworkFAWS[i] = (UInt16)tempInt;
            }

            return true;
        }

        /// <summary>
        /// Read the Network Lane Fault Status. Address: 0xB1A0 - 0xB1AF
        /// </summary>
        /// <param name="NetworkFAWS">A static array that stores them from position:    0 - 15 </param>
        /// <returns></returns>
        public bool ReadNetworkLaneFaultStatusRegistersB1A(ref UInt16[] NetworkFAWS)
        {
            NetworkFAWS = new UInt16[16];

            for (int i = 0; i <= 15; i++)
            {
                // Same pattern, running from "B1A0" to "B1AF".
                tempRegister = (UInt16)StringIntoValue("B1A" + i.ToString("X")); // Should read all registers 0xB1A0 - 0xB1AF
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                NetworkFAWS[i] = (UInt16)tempInt;
            }

            return true;
        }

        /// <summary>
        /// Read the Module Level Alarms Flags from Register 0xA01F
        /// </summary>
        /// <param name="ModFAWS">This is a static variable to store the results</param>
        /// <returns></returns>
        public bool ReadModuleAlarmsWarnings1(ref UInt16 ModFAWS)
        {
            // Read back the value of the address 0xA01F

            tempRegister = (UInt16)StringIntoValue("A01F");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            // ModFAWS keeps its previous value when the read fails.
            if (tempInt == -1) return false;
            else
            {
                ModFAWS = (UInt16)tempInt;
                return true;
            }
        }

        /// <summary>
        /// Read the Module Level Alarms Flags from Register 0xB01F
        /// </summary>
        /// <param name="ModFAWS">This is a static variable to store the results</param>
        /// <returns></returns>
        public bool ReadModuleAlarmsWarnings1B01F(ref UInt16 ModFAWS)
        {
            // Read back the value of the address 0xB01F

            tempRegister = (UInt16)StringIntoValue("B01F");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            // ModFAWS keeps its previous value when the read fails.
            if (tempInt == -1) return false;
            else
            {
                ModFAWS = (UInt16)tempInt;
                return true;
            }
        }

        /// <summary>
        /// Read the Lane Level Alarms Flags from Register 0xA020
        /// </summary>
        /// <param name="ModFAWS">This is a static variable to store the results</param>
        /// <returns></returns>
        public bool ReadModuleAlarmsWarnings2(ref UInt16 ModFAWS)
        {
            // Read back the value of the address 0xA020

            tempRegister = (UInt16)StringIntoValue("A020");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            // ModFAWS keeps its previous value when the read fails.
            if (tempInt == -1) return false;
            else
            {
                ModFAWS = (UInt16)tempInt;
                return true;
            }
        }

        /// <summary>
        /// Read the status of the Module Hardware Interlock (0xA01D) bit 13
        /// </summary>
        /// <param name="ModHW_Interlock">A static bool, true== bit is different from normel operation</param>
        /// <returns></returns>
        public bool ReadModuleHW_InterlockStatus(ref bool ModHW_Interlock)
        {
            // Read the 0xA01D bit 13 to determine if any of the input signals are inconsistant with the module SW state

            tempRegister = (UInt16)StringIntoValue("A01D");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            // ModHW_Interlock keeps its previous value when the read fails.
            if (tempInt == -1) return false;
            else
            {
                // BIT13 is the mask 0x2000. The other bits of the register are ignored.
                ModHW_Interlock = IsBitSet16(tempInt, Ennumerations.BITS.BIT13);
                return true;
            }
        }

        /// <summary>
        /// Read the status of the MSA defined Module Hardware Interlock (0xB01D) bit 13
        /// </summary>
        /// <param name="ModHW_Interlock">A static bool, true== bit is different from normel operation</param>
        /// <returns></returns>
        public bool ReadModuleHW_InterlockStatusB01D(ref bool ModHW_Interlock)
        {
            // Read the 0xB01D bit 13 to determine if any of the input signals are inconsistant with the module SW state

            tempRegister = (UInt16)StringIntoValue("B01D");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            // ModHW_Interlock keeps its previous value when the read fails. As with 0xA01D, only
            // mask 0x2000 is tested.
            if (tempInt == -1) return false;
            else
            {
                ModHW_Interlock = IsBitSet16(tempInt, Ennumerations.BITS.BIT13);
                return true;
            }
        }

        /// <summary>
        /// Read the Module Fault Status 0xA01E
        /// </summary>
        /// <param name="ModFaultStatus">Static parameter, left unchanged if this function fails</param>
        /// <returns></returns>
        public bool ReadModuleFaultStatus(ref UInt16 ModFaultStatus)          // Register is 0xA01E
        {
            // Read the 0xA01E status

            tempRegister = (UInt16)StringIntoValue("A01E");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            // ModFaultStatus keeps its previous value when the read fails.
            if (tempInt == -1) return false;
            else
            {
                ModFaultStatus = (UInt16)tempInt;
                return true;
            }
        }

        /// <summary>
        /// Read the MSA defined Module Fault Status 0xB01E
        /// </summary>
        /// <param name="ModFaultStatus">Static parameter, left unchanged if this function fails</param>
        /// <returns></returns>
        public bool ReadModuleFaultStatusB01E(ref UInt16 ModFaultStatus)          // Register is 0xB01E
        {
            // Read the 0xB01E status

            tempRegister = (UInt16)StringIntoValue("B01E");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt == -1) return false;
            else
            {
                ModFaultStatus = (UInt16)tempInt;
                return true;
            }
        }

        /// <summary>
        /// Read the current status of PRB_ALRM output signal and update the status LED. Set the bit1 when GY is ON
        /// </summary>
        /// <param name="PRG_ALRM">Static variable with the read value of the parallel port</param>
        /// <returns></returns>
        public bool ReadPRG_ALRM(ref UInt16 PRG_ALRM)                           /* Set the bit1 when GY is ON */
        {
            // Returns the whole value of port 1, 0 to 255, rather than one bit, so the caller
            // masks what it needs. PRG_ALRM keeps its old value on failure.
            tempInt = GetPort(1);

            if (tempInt == -1) return false;
            else
            {
                PRG_ALRM = (UInt16)tempInt;
                return true;
            }
        }
        #endregion

        #region MEMORY_MAP_2 (A2000 to A2DFF proper, should append A) (Not used: idea,slot,ctle,InternalAnalogSignal?)

        /// <summary>
        /// Read the bias from the registers addres for +Y A2A0 - A2AF
        /// </summary>
        /// <param name="A2DBias">Array with the 16 positive bias values. A2AF</param>
        /// <returns></returns>
        public bool MeasureA2DBias(ref int[] A2DBias)
        {
            // Reads sixteen consecutive registers, 0xA2A0 + i for i from 0 to 15. A failed read
            // leaves this new array partly filled.
            A2DBias = new int[16];

            for (int i = 0; i <= 15; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("A2A0") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                // Each count is doubled, so a raw 1500 is stored as 3000. The int holds even 65535
                // × 2 = 131070.
                A2DBias[i] = tempInt * 2;
            }

            return true;
        }

        /// <summary>
        /// Read the bias from the register addres for -Y B320 - B32F
        /// </summary>
        /// <param name="A2DBias">Array with the 16 positive bias values. B32F</param>
        /// <returns></returns>
        public bool B32TxBias(ref int[] A2DBias)
        {
            A2DBias = new int[16];

            for (int i = 0; i <= 15; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("B320") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                // Doubled the same way, from 0xB320 + i.
                A2DBias[i] = tempInt * 2;
            }

            return true;
        }

        /// <summary>
        /// Read the Transmitter Output Power into the Static Array and convert it
        /// Registers: 0xA2B0 - 0xA2BF
        /// </summary>
        /// <param name="A2DTxPwr">Array with the Tx Power values in the lanes. A2BF</param>
        /// <returns></returns>
        public bool MeasureOutputPower(ref UInt16[] A2DTxPwr)
        {
            //Read the Transmitted output power values in the 16 lanes, net x0 in higher and x1 lane in lower byte.
            A2DTxPwr = new UInt16[16];
            //Read the values from 0xA2B0 to 0xA2BF

            for (int i = 0; i <= 15; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("A2B0") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                // After this check the raw value is divided by 10 with truncation: 12349 is stored
                // as 1234. The largest raw value, 65535, gives 6553, which fits UInt16.
                if (tempInt == -1) return false; //detect if stuff is failing here

                // to get the value in uW, divide the value by 10

                /* Convert to MultiSourceAgreement units uW*/
                A2DTxPwr[i] = (UInt16)(tempInt / 10);
            }

            return true;
        }

        /// <summary>
        /// Read the Transmitter Output Power into the Static Array and convert it
        /// Registers: 0xB350 - 0xB35F
        /// </summary>
        /// <param name="A2DTxPwr">Array with the Tx Power values in the lanes. B35F</param>
        /// <returns></returns>
        public bool MeasureOutputPowerB350(ref UInt16[] A2DTxPwr)
        {
            A2DTxPwr = new UInt16[16];
            //Read the values from 0xB350 to 0xB35F

            for (int i = 0; i <= 15; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("B350") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                // Same truncating division by 10, from 0xB350 + i.
                if (tempInt == -1) return false; //detect if stuff is failing here

                /* Convert to MultiSourceAgreement units uW */
                A2DTxPwr[i] = (UInt16)(tempInt / 10);
            }

            return true;
        }

        /// <summary>
        /// Read the Module’s Internal Transmitter TEC cooler current measurement. Addresses: 0xA2C0 to 0xA2CF
        /// need to convert it into tester uesable SI unit 
        /// </summary>
        /// <param name="A2DTemp">Stores the values from the register addresses 0xA2C0 to 0xA2CF. </param>
        /// <returns></returns>
        public bool MeasureTemp(ref int[] A2DTemp)
        {
            A2DTemp = new int[16];

            //Read the values from 0xA2C0 to 0xA2CF

            for (int i = 0; i <= 15; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("A2C0") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                // After this check the raw value is read as two's complement and divided by 256,
                // truncating toward zero. 0x1980 gives 25 and 0xFF00 gives -1, but 0xFF80 (-128)
                // gives 0.
                if (tempInt == -1) return false; //detect if stuff is failing here

                /* Convert to MultiSourceAgreement units (1/256 degrees C) */
                A2DTemp[i] = (Calculate2sComplement16((UInt16)tempInt) / 256);
            }

            return true;
        }

        /// <summary>
        /// Read the module’s Internal Transmitter TEC cooler current measurement for registers B340 - B34F
        /// </summary>
        /// <param name="A2DTemp"></param>
        /// <returns></returns>
        public bool MeasureTempB340(ref int[] A2DTemp)
        {
            A2DTemp = new int[16];

            //Read the values from 0xB340 to 0xB34F

            for (int i = 0; i <= 15; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("B340") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                // Same conversion, from 0xB340 + i.
                if (tempInt == -1) return false; //detect if stuff is failing here

                /* Convert to MultiSourceAgreement units (1/256 degrees C) */
                A2DTemp[i] = (Calculate2sComplement16((UInt16)tempInt) / 256);
            }

            return true;
        }

        /// <summary>
        /// Read the Receiver Input Power From In Register 0xA2D0 - A2DF
        /// Write the values into a static array
        /// </summary>
        /// <param name="A2DRxPwr"> Used to Store the Register Values A2D0 - A2DF </param>
        /// <returns></returns>
        public bool MeasureInputPower(ref UInt16[] A2DRxPwr)
        {
            A2DRxPwr = new UInt16[16];

            for (int i = 0; i <= 15; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("A2D0") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                // Same truncating division by 10 as the transmit power.
                if (tempInt == -1) return false; //detect if stuff is failing here

                /* Convert to MultiSourceAgreement units uW */
                A2DRxPwr[i] = (UInt16)(tempInt / 10);
            }

            return true;
        }

        /// <summary>
        /// Read the Receiver Input Power From In Register 0xB330 - B33F
        /// Write the values into a static array
        /// </summary>
        /// <param name="A2DRxPwr">Used to Store the Register Values B330 - B33F</param>
        /// <returns></returns>
        public bool MeasureInputPowerB330(ref UInt16[] A2DRxPwr)
        {
            A2DRxPwr = new UInt16[16];

            for (int i = 0; i <= 15; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("B330") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                // Same truncating division by 10, from 0xB330 + i.
                if (tempInt == -1) return false; //detect if stuff is failing here

                /* Convert to MultiSourceAgreement units uW */
                A2DRxPwr[i] = (UInt16)(tempInt / 10);
            }

            return true;
        }

        /// <summary>
        /// Read the Module Temperature Measurement from Register 0xA02F
        /// Write the Values to a static Variable
        /// </summary>
        /// <param name="ModTemp">Outside temperature 1/256degree Celsius</param>
        /// <returns></returns>
        public bool MeasureModTemp(ref int ModTemp)
        {
            // Read the 2’s Complement A2D Measurement (in 1/256th degree C) for module temperature.
            tempRegister = (UInt16)StringIntoValue("A02F");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt == -1) return false;
            else
            {
                // The division truncates toward zero, so readings between -1 and 0 degrees give 0.
                // 0xFF80 (-128) gives 0, and 0xFE00 (-512) gives -2.
                ModTemp = (Calculate2sComplement16((UInt16)tempInt) / 256);
                return true;
            }
        }

        /// <summary>
        /// Read the MSA defined Module Temperature Measurement from Register 0xB02F
        /// Write the Values to a static Variable
        /// </summary>
        /// <param name="ModTemp">Outside temperature 1/256degree Celsius</param>
        /// <returns></returns>
        public bool B02FMeasuredModTemp(ref int ModTemp) //MSA Temp
        {
            // Read the 2’s Complement A2D Measurement (in 1/256th degree C) for module temperature.
            tempRegister = (UInt16)StringIntoValue("B02F");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt == -1) return false;
            else
            {
                // Same conversion as MeasureModTemp, applied to 0xB02F.
                ModTemp = (Calculate2sComplement16((UInt16)tempInt) / 256);
                return true;
            }
        }

        /// <summary>
        ///  Read the module supply voltage Registers 0xA030
        ///  Write the Value to a static Variables 
        /// </summary>
        /// <param name="ModVcc">Module Supply Voltage in units of 0.1mV</param>
        /// <returns></returns>
        public bool MeasureModVcc(ref UInt16 ModVcc)
        {
            // Read the A2D Measurement (in units of 0.1mV) for Module Supply Voltage.
            tempRegister = (UInt16)StringIntoValue("A030");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            // The value is then divided by 10 with truncation: a raw 33005 is stored as 3300.
            if (tempInt == -1) return false;
            else
            {
                /* Convert from 0.1mV to mV */
                ModVcc = (UInt16)(tempInt / 10);
                return true;
            }
        }

        /// <summary>
        /// Read the MSA defined module supply voltage Registers 0xB030
        /// Write the Value to a static Variables
        /// </summary>
        /// <param name="ModVcc">Module Supply Voltage in units of 0.1mV</param>
        /// <returns></returns>
        public bool B030MeasuredModVcc(ref UInt16 ModVcc) //MSA Voltage
        {
            // Read the A2D Measurement (in units of 0.1mV) for Module Supply Voltage.
            tempRegister = (UInt16)StringIntoValue("B030");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt == -1) return false;
            else
            {
                // Same conversion from 0.1 mV to mV, also truncating: 33009 gives 3300.
                ModVcc = (UInt16)(tempInt / 10);
                return true;
            }
        }

        /// <summary>
        /// Read the module SOA bias current from Register 0xA031
        /// </summary>
        /// <param name="ModCurrent"></param>
        /// <returns></returns>
        public bool MeasureModSOABiasCurrent(ref int ModCurrent)
        {
            // Read the A2D Measurement (in units of 2uA) for Module SOA Bias Current.
            tempRegister = (UInt16)StringIntoValue("A031");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);


            if (tempInt == -1) return false;
            else
            {

                // Each raw count is 2 uA, so 500 gives 1000 uA.
                ModCurrent = tempInt * 2;
                return true;
            }
        }

        /// <summary>
        /// Read the MSA defined module SOA bias current from Register 0xB031
        /// </summary>
        /// <param name="ModSOA"></param>
        /// <returns></returns>
        public bool B031MeasuredModSOA(ref int ModSOA)
        {
            // Read the A2D Measurement (in units of 2uA) for Module SOA Bias Current.
            tempRegister = (UInt16)StringIntoValue("B031");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt == -1) return false;
            else
            {
                // Same doubling as MeasureModSOABiasCurrent, applied to 0xB031.
                ModSOA = tempInt * 2;
                return true;
            }
        }
        #endregion

        #region MEMERY_MAP_3

        /// <summary>
        /// Used to mask some alarms
        /// </summary>
        /// <param name="Register"></param>
        /// <param name="bit"></param>
        /// <param name="chk"></param>
        public void EnableRegisterCheckbox(string Register, Ennumerations.BITS bit, ref CheckBox chk)
        {
            // Register is hex text without a prefix, such as "A01F".
            tempRegister = (UInt16)StringIntoValue(Register);
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // The box already shows the user's new choice, so its state decides whether to set
                // or clear. IsChecked.Value throws InvalidOperationException for a three-state box
                // left indeterminate. Because this touches the CheckBox, it must run on that
                // control's UI thread.
                if (chk.IsChecked.Value)
                {
                    // Read-modify-write, so only the chosen bit changes and the other register
                    // bits are kept.
                    SetBit16(ref tempInt, bit);

                    if (!WriteMDIO(DeviceAddress, tempRegister, (UInt16)tempInt))
                        chk.IsChecked = false; // if the writing returns false, we change the check box back FALSE    

                }
                else
                {
                    ClearBit16(ref tempInt, bit);

                    if (!WriteMDIO(DeviceAddress, tempRegister, (UInt16)tempInt))
                        chk.IsChecked = true; // if the writing returns false, we change the check box back to TRUE
                }
            }
            else
                chk.IsChecked = !chk.IsChecked; // if the function returned false, then we don't perform the function, so we switch which is currently true
        }
        #endregion

        #region MEMORY_MAP_4

        /// <summary>
        /// Function that selects the PRG_CNTL for the specified pin from A00X
        /// </summary>
        /// <param name="PinNum">1 to 3 that represents different PRG_CNTL</param>
        /// <param name="HexfuncNum">0 to 3 that depicts different functions (ex. LOS)</param>
        /// <returns></returns>
        public bool PRG_CNTLFunctionSelect(int PinNum, int HexfuncNum)
        {
            // The range checks run before any register access, so bad input writes nothing.
            if (HexfuncNum < 0 | HexfuncNum > 3) return false;
            if (PinNum < 1 | PinNum > 3) return false;

            // "000" plus one decimal digit, parsed as hex, is the number itself: 3 gives "0003",
            // which is written as 3.
            tempWriteString = "000" + HexfuncNum.ToString();

            // Pins map downward: pin 1 to 0xA007, pin 2 to 0xA006 and pin 3 to 0xA005. The whole
            // register is overwritten rather than read-modified.
            switch (PinNum)
            {
                case 1:
                    tempRegister = (UInt16)StringIntoValue("A007");

                    if (WriteMDIO(DeviceAddress, tempRegister, (UInt16)StringIntoValue(tempWriteString)))
                        return true;
                    else return false;

                case 2:
                    tempRegister = (UInt16)StringIntoValue("A006");

                    if (WriteMDIO(DeviceAddress, tempRegister, (UInt16)StringIntoValue(tempWriteString)))
                        return true;
                    else return false;

                case 3:
                    tempRegister = (UInt16)StringIntoValue("A005");

                    if (WriteMDIO(DeviceAddress, tempRegister, (UInt16)StringIntoValue(tempWriteString)))
                        return true;
                    else return false;
            }

            return false;
        }

        /// <summary>
        /// Function that selects triggers for PRG_ALRM inside A008 - A00A
        /// </summary>
        /// <param name="PinNum">1 to 3 that represents different PRG_CNTL</param>
        /// <param name="HexfuncNum">0 to 9 that represents different triggers for A008 - A00A</param>
        /// <returns></returns>
        public bool PRG_ALRMSourceSelect(int PinNum, int HexfuncNum)
        {
            // The numbers 0 to 9 have the same value in decimal and in hex, so the number is
            // written as it is.
            if (HexfuncNum < 0 | HexfuncNum > 9) return false;
            if (PinNum < 1 | PinNum > 3) return false;

            // Pin 1 maps to 0xA00A, pin 2 to 0xA009 and pin 3 to 0xA008. The whole register is
            // overwritten.
            switch (PinNum)
            {
                case 1:
                    tempRegister = (UInt16)StringIntoValue("A00A");

                    if (WriteMDIO(DeviceAddress, tempRegister, (UInt16)HexfuncNum))
                        return true;
                    else return false;

                case 2:
                    tempRegister = (UInt16)StringIntoValue("A009");

                    if (WriteMDIO(DeviceAddress, tempRegister, (UInt16)HexfuncNum))
                        return true;
                    else return false;

                case 3:
                    tempRegister = (UInt16)StringIntoValue("A008");

                    if (WriteMDIO(DeviceAddress, tempRegister, (UInt16)HexfuncNum))
                        return true;
                    else return false;
            }

            return false;
        }

        /// <summary>
        /// Controlling turn on/off of transmitter and receiver
        /// </summary>
        /// <param name="HexfuncNum">HexfuncNum 0x00 - 0x02 determines what happens to the module after the UOW has expired </param>
        /// <returns></returns>
        public bool OperatingModeSelect(int HexfuncNum)
        {
            // HexfuncNum 0x00 - 0x02 determines what happens to the module after the UOW has expired

            if (HexfuncNum < 0 | HexfuncNum > 3) return false;

            // Same digit-to-hex step as PRG_CNTLFunctionSelect. 0xA00B is overwritten whole with a
            // value from 0 to 3.
            tempWriteString = "000" + HexfuncNum.ToString();
            tempRegister = (UInt16)StringIntoValue("A00B");

            if (WriteMDIO(DeviceAddress, tempRegister, (UInt16)StringIntoValue(tempWriteString)))
                return true;
            else return false;
        }

        /// <summary>
        /// Gets the PRG_CNTL value for a specific Pin 
        /// </summary>
        /// <param name="PinNum">1 to 3 that represents different PRG_CNTL</param>
        /// <param name="rb0">Radio button that depicts the event that occured inside </param>
        /// <param name="rb1">Radio button that depicts the event that occured inside </param>
        /// <param name="rb2">Radio button that depicts the event that occured inside </param>
        /// <param name="rb3">Radio button that depicts the event that occured inside </param>
        /// <returns></returns>
        public bool GetPRG_CNTL(int PinNum, ref RadioButton rb0, ref RadioButton rb1, ref RadioButton rb2, ref RadioButton rb3)
        {
            // These values are grabbed from the memory map.
            switch (PinNum)
            {
                // Same pin order as PRG_CNTLFunctionSelect, so a value written there reads back
                // here.
                case 1:
                    tempRegister = (UInt16)StringIntoValue("A007");
                    break;
                case 2:
                    tempRegister = (UInt16)StringIntoValue("A006");
                    break;
                case 3:
                    tempRegister = (UInt16)StringIntoValue("A005");
                    break;
                default:
                    return false;
            }

            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // Only the low byte is compared. A value above 3 returns false and leaves every
                // button as it was.
                tempInt &= 0xFF;

                switch (tempInt)
                {
                    case 0x00:
                        rb0.IsChecked = true;
                        return true;
                    case 0x01:
                        rb1.IsChecked = true;
                        return true;
                    case 0x02:
                        rb2.IsChecked = true;
                        return true;
                    case 0x03:
                        rb3.IsChecked = true;
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the PRG_ALRM value for a specific Pin 
        /// </summary>
        /// <param name="PinNum">1 to 3 that represents different PRG_CNTL</param>
        /// <param name="rb0">Radio button that depicts the event that occured inside </param>
        /// <param name="rb1">Radio button that depicts the event that occured inside </param>
        /// <param name="rb2">Radio button that depicts the event that occured inside </param>
        /// <param name="rb3">Radio button that depicts the event that occured inside </param>
        /// <param name="rb4">Radio button that depicts the event that occured inside </param>
        /// <param name="rb5">Radio button that depicts the event that occured inside </param>
        /// <param name="rb6">Radio button that depicts the event that occured inside </param>
        /// <param name="rb7">Radio button that depicts the event that occured inside </param>
        /// <param name="rb8">Radio button that depicts the event that occured inside </param>
        /// <param name="rb9">Radio button that depicts the event that occured inside </param>
        /// <returns></returns>
        public bool GetPRG_ALRM(int PinNum, ref RadioButton rb0, ref RadioButton rb1, ref RadioButton rb2, ref RadioButton rb3, ref RadioButton rb4, ref RadioButton rb5, ref RadioButton rb6, ref RadioButton rb7, ref RadioButton rb8, ref RadioButton rb9)
        {
            // These values are grabbed from the memory map.
            switch (PinNum)
            {
                // Same pin order as PRG_ALRMSourceSelect.
                case 1:
                    tempRegister = (UInt16)StringIntoValue("A00A");
                    break;
                case 2:
                    tempRegister = (UInt16)StringIntoValue("A009");
                    break;
                case 3:
                    tempRegister = (UInt16)StringIntoValue("A008");
                    break;
                default:
                    return false;
            }

            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // Only the low byte is compared. A value above 9 returns false and changes no
                // button.
                tempInt &= 0xFF;

                switch (tempInt)
                {
                    case 0x00:
                        rb0.IsChecked = true;
                        return true;
                    case 0x01:
                        rb1.IsChecked = true;
                        return true;
                    case 0x02:
                        rb2.IsChecked = true;
                        return true;
                    case 0x03:
                        rb3.IsChecked = true;
                        return true;
                    case 0x04:
                        rb4.IsChecked = true;
                        return true;
                    case 0x05:
                        rb5.IsChecked = true;
                        return true;
                    case 0x06:
                        rb6.IsChecked = true;
                        return true;
                    case 0x07:
                        rb7.IsChecked = true;
                        return true;
                    case 0x08:
                        rb8.IsChecked = true;
                        return true;
                    case 0x09:
                        rb9.IsChecked = true;
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the Operating mode
        /// </summary>
        /// <param name="rb0">Radio button that depicts the event that occured inside </param>
        /// <param name="rb1">Radio button that depicts the event that occured inside </param>
        /// <param name="rb2">Radio button that depicts the event that occured inside </param>
        /// <param name="rb3">Radio button that depicts the event that occured inside </param>
        /// <returns></returns>
        public bool GetOperationMode(ref RadioButton rb0, ref RadioButton rb1, ref RadioButton rb2, ref RadioButton rb3)
        {
            tempRegister = (UInt16)StringIntoValue("A00B");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // Only the two low bits are kept, so every successful read checks one button. A
                // false result means only that the read failed.
                tempInt &= 0x03;

                switch (tempInt)
                {
                    case 0x00:
                        rb0.IsChecked = true;
                        return true;
                    case 0x01:
                        rb1.IsChecked = true;
                        return true;
                    case 0x02:
                        rb2.IsChecked = true;
                        return true;
                    case 0x03:
                        rb3.IsChecked = true;
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the signal rate 
        /// </summary>
        /// <param name="Register">"A011" for TX and "A012" for RX</param>
        /// <param name="value">0 to 3, depicts different signal rates ex: 0 is off, 3 is 10G</param>
        /// <returns>False if the write fails, true if it succeeded</returns>
        public bool RateSelect(string Register, int value)
        {
            tempRegister = (UInt16)StringIntoValue(Register);
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // 0xFFF1 clears bits 1 to 3 and keeps the rest, bit 0 included. Values 1, 2 and 3
                // then set 0x2, 0x4 and 0x6, which is value << 1, and bit 3 always ends clear.
                tempbyte = (UInt16)(tempInt & 0xfff1);                                // Need to cast as 16-bit variable because read returns 16-bit value

                // Values outside 0 to 3 return false without writing.
                switch (value)
                {
                    case 0:
                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 1:
                        tempbyte |= 0x0002;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 2:
                        tempbyte |= 0x0004;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 3:
                        tempbyte |= 0x0006;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Transmitter and Receiver's PRBS Pattern 2 select
        /// Used in conjunction with the enable and RX,TX checking
        /// This function sets A014.PRBS_PATTERN to C001, making it PRBS2^20-1 (Formula)
        /// </summary>
        public void SelectPRBSPATTERN2()
        {
            tempRegister = (UInt16)StringIntoValue("A014");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            // 0xC78F clears bits 4 to 6 and 11 to 13, the fields that RX_PRBS_A014 and
            // TX_PRBS_A014 write. The second step then sets bits 14 and 7 (0x4080). Neither write
            // result is checked.
            tempbyte = (ushort)(tempInt & (0xC78F));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);

            tempRegister = (UInt16)StringIntoValue("A014");
            // Re-reads so that the OR applies to what the module now holds. If this read fails,
            // the register keeps the cleared fields from the first write.
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt | (0x4080));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);
        }

        /// <summary>
        /// Same as above, but for Auto Check Out testing regarding register B014
        /// </summary>
        public void SelectPRBSPATTERN2_ACO()
        {
            tempRegister = (UInt16)StringIntoValue("B014");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            // Unlike the 0xA014 variant, this does not clear the pattern fields first; it only
            // sets bits 14 and 7.
            tempbyte = (ushort)(tempInt | (0x4080));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);
        }

        /// <summary>
        /// Disables PRBS
        /// </summary>
        public void DeassertPRBSEnable2()
        {
            tempRegister = (UInt16)StringIntoValue("A014");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            // 0xBF7F clears bits 14 and 7, the pair that SelectPRBSPATTERN2 sets, and leaves the
            // pattern fields alone.
            tempbyte = (ushort)(tempInt & (0xbf7f));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);
        }

        /// <summary>
        /// Same as above, but for Auto Check Out testing
        /// </summary>
        public void DeassertPRBSEnable2_ACO()
        {
            tempRegister = (UInt16)StringIntoValue("B014");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            // Same mask as DeassertPRBSEnable2, applied to 0xB014.
            tempbyte = (ushort)(tempInt & (0xbf7f));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);
        }

        /// <summary>
        /// Transmitter and Receiver's PRBS 31 to select
        /// This is implemented in sections: A015, A011(TX), A012(RX), A015
        /// As per A038-A03F (look at IEEE for PRBS Specs)
        /// </summary>
        public void SelectPRBSPATTERN()
        {
            // Five read-modify-writes run in this order: clear bits 14-15 of 0xA015, clear bits
            // 12-13 of 0xA011, set bit 14 of 0xA011, clear bits 12-13 of 0xA012, and clear bit 14
            // of 0xA015. The method stops at the first failed read and leaves earlier writes in
            // place. Write results are not checked.
            tempRegister = (UInt16)StringIntoValue("A015");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt & (0x3FFF));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);

            tempRegister = (UInt16)StringIntoValue("A011");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt & (0xCfff));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);

            // Bit 14 is set only in 0xA011; 0xA012 has its bits 12-13 cleared but gets no set.
            tempRegister = (UInt16)StringIntoValue("A011");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt | (0x4000));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);

            tempRegister = (UInt16)StringIntoValue("A012");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt & (0xCfff));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);

            tempRegister = (UInt16)StringIntoValue("A015");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt & (0xBfff));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);
        }

        /// <summary>
        /// Same as above, but for Auto Check Out testing
        /// </summary>
        public void SelectPRBSPATTERN_ACO()
        {
            // Same sequence as SelectPRBSPATTERN, but on 0xB011 and 0xB012. 0xA015 is still the
            // register handled first and last.
            tempRegister = (UInt16)StringIntoValue("A015");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt & (0x3FFF));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);

            tempRegister = (UInt16)StringIntoValue("B011");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt & (0xCfff));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);

            tempRegister = (UInt16)StringIntoValue("B011");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt | (0x4000));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);

            tempRegister = (UInt16)StringIntoValue("B012");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt & (0xCfff));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);

            tempRegister = (UInt16)StringIntoValue("A015");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt & (0xBfff));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);
        }

        /// <summary>
        /// Disables PRBS
        /// </summary>
        public void DeassertPRBSEnable()
        {
            tempRegister = (UInt16)StringIntoValue("A011");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            // Clears bit 14, the bit that SelectPRBSPATTERN sets in 0xA011. 0xA012 gets the same
            // mask, and a failed read of 0xA011 skips it.
            tempbyte = (ushort)(tempInt & (0xBfff));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);

            tempRegister = (UInt16)StringIntoValue("A012");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt & (0xBfff));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);
        }

        /// <summary>
        /// Same as above, but for Auto Check Out testing
        /// </summary>
        public void DeassertPRBSEnable_ACO()
        {
            tempRegister = (UInt16)StringIntoValue("B011");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            // Same mask as DeassertPRBSEnable, applied to 0xB011 and then 0xB012.
            tempbyte = (ushort)(tempInt & (0xBfff));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);

            tempRegister = (UInt16)StringIntoValue("B012");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);
            if (tempInt == -1) return;
            tempbyte = (ushort)(tempInt & (0xBfff));
            WriteMDIO(DeviceAddress, tempRegister, tempbyte);
        }
        
        /// <summary>
        /// Retrieves the total bit count of the Network Lane
        /// </summary>
        /// <returns>A double storing the total bit count, or -1 if the read failed</returns>
        public double NetworkLaneBitCount()
        {
            // Reads with DeviceAddress, through the hex-string overload.
            tempInt = ReadMDIO("A038");
            if (tempInt == -1) return -1;
            Int16 data = (Int16)tempInt;

            // The low 10 bits are the mantissa and the top 6 bits the exponent. 0x0C64 gives 100 ×
            // 2^3 = 800. The Int16 cast sign-extends, but the 0xFC00 mask keeps E between 0 and
            // 63, so a count is never negative and -1 only ever signals a failed read.
            int m = data & (0x03ff);
            int E = data & (0xfc00);
            E >>= 10;
            return (m * Math.Pow(2, E));
        }
        
        /// <summary>
        /// Used for Auto Check Out
        /// </summary>
        /// <returns></returns>
        public double NetworkLaneBitCount_ACO()
        {
            tempInt = ReadMDIO("B038");
            if (tempInt == -1) return -1;
            Int16 data = (Int16)tempInt;

            // Same decoding, applied to 0xB038.
            int m = data & (0x03ff);
            int E = data & (0xfc00);
            E >>= 10;
            return (m * Math.Pow(2, E));
        }

        /// <summary>
        /// Used to get the total bit count of the Host Lane (speed easier) B034-A03F
        /// </summary>
        /// <returns></returns>
        public double HostLaneBitCount()
        {
            tempInt = ReadMDIO("A039");
            if (tempInt == -1) return -1;
            Int16 data = (Int16)tempInt;

            // Same decoding, applied to 0xA039.
            int m = data & (0x03ff);
            int E = data & (0xfc00);
            E >>= 10;
            return (m * Math.Pow(2, E));
        }
        
        /// <summary>
        /// Used for Auto Check Out
        /// </summary>
        /// <returns></returns>
        public double HostLaneBitCount_ACO()
        {
            tempInt = ReadMDIO("B039");
            if (tempInt == -1) return -1;
            Int16 data = (Int16)tempInt;

            // Same decoding, applied to 0xB039.
            int m = data & (0x03ff);
            int E = data & (0xfc00);
            E >>= 10;
            return (m * Math.Pow(2, E));
        }

        /// <summary>
        /// Used to display a Network Lane Error Count
        /// </summary>
        /// <param name="reg">Selects the register to read, A03A - A03E (and same for B, but not used)</param>
        /// <returns></returns>
        public double NetworkLaneErrorCount(string reg)
        {
            // reg is hex text without a prefix, e.g. "A03A". The value is decoded like
            // NetworkLaneBitCount.
            tempInt = ReadMDIO(reg);
            if (tempInt == -1) return -1;
            Int16 data = (Int16)tempInt;

            int m = data & (0x03ff);
            int E = data & (0xfc00);
            E >>= 10;
            return (m * Math.Pow(2, E));
        }
        
        /// <summary>
        /// Assigns the master clock for transmitter (ACO block B in IEEE)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TX_MCLK(int value)
        {
            tempRegister = (UInt16)StringIntoValue("A011");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // 0xFF1F clears bits 5 to 7. Values 1 to 5 then set 0x40, 0x80, 0xA0, 0xC0 and
                // 0xE0, which put 2, 4, 5, 6 and 7 into that field, while 0 leaves it at 0. Other
                // values return false without writing.
                tempbyte = (ushort)(tempInt & (0xff1f));

                switch (value)
                {
                    case 0:
                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 1:
                        tempbyte |= 0x0040;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 2:
                        tempbyte |= 0x0080;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 3:
                        tempbyte |= 0x00A0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 4:
                        tempbyte |= 0x00C0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 5:
                        tempbyte |= 0x00E0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;


                }
            }

            return false;
        }
        
        /// <summary>
        /// Similar to above, used in RX_MCLK, and can be used for testing the Lane Modules (which we are doing with separated devices)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TX_MCLK_ACO(int value)
        {
            tempRegister = (UInt16)StringIntoValue("B011");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // Same field mapping as TX_MCLK, applied to 0xB011.
                tempbyte = (ushort)(tempInt & (0xff1f));

                switch (value)
                {
                    case 0:
                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 1:
                        tempbyte |= 0x0040;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 2:
                        tempbyte |= 0x0080;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 3:
                        tempbyte |= 0x00A0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 4:
                        tempbyte |= 0x00C0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 5:
                        tempbyte |= 0x00E0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;


                }
            }

            return false;
        }


        /// <summary>
        /// source for general control (IEEE ACO A block)
        /// </summary>
        /// <param name="Register">The register to change</param>
        /// <param name="bit">The bit to set or clear</param>
        /// <param name="value">Is the value going to be SET or CLEAR</param>
        /// <returns></returns>
        public bool GeneralControl(string Register, Ennumerations.BITS bit, int value)
        {
            tempRegister = (UInt16)StringIntoValue(Register);
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // 0 clears the bit and 1 sets it; any other value returns false without writing.
                // Register is hex text without a prefix.
                switch (value)
                {
                    case 0:
                        ClearBit16(ref tempInt, bit);

                        if (WriteMDIO(DeviceAddress, tempRegister, (UInt16)tempInt))
                            return true;
                        return false;

                    case 1:
                        SetBit16(ref tempInt, bit);

                        if (WriteMDIO(DeviceAddress, tempRegister, (UInt16)tempInt))
                            return true;
                        return false;
                }
            }

            return false;
        }
        
        /// <summary>
        /// RX_MCLK Works similar to TX_MCLK, but we are specifying the source of the clock - this is not part of the IEEE, but rather part of the MSA
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool RX_MCLK(int value)
        {
            tempRegister = (UInt16)StringIntoValue("A012");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // Same field mapping as TX_MCLK, applied to 0xA012.
                tempbyte = (ushort)(tempInt & (0xff1f));

                switch (value)
                {
                    case 0:
                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 1:
                        tempbyte |= 0x0040;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 2:
                        tempbyte |= 0x0080;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 3:
                        tempbyte |= 0x00A0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 4:
                        tempbyte |= 0x00C0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 5:
                        tempbyte |= 0x00E0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;


                }
            }

            return false;
        }
        
        /// <summary>
        /// Similar to above, used for ACO
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool RX_MCLK_ACO(int value)
        {
            tempRegister = (UInt16)StringIntoValue("B012");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // Same field mapping as TX_MCLK, applied to 0xB012.
                tempbyte = (ushort)(tempInt & (0xff1f));

                switch (value)
                {
                    case 0:
                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 1:
                        tempbyte |= 0x0040;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 2:
                        tempbyte |= 0x0080;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 3:
                        tempbyte |= 0x00A0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 4:
                        tempbyte |= 0x00C0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 5:
                        tempbyte |= 0x00E0;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;


                }
            }

            return false;
        }

        #region PRBS_SETUP

        /// <summary>
        /// ACO Basics as far as balls out IEEE VS Lane Specific register address keeping ACO in mind
        /// TX_PRBS_A014 -- Track A in ACO
        /// TX_PRBS_B014 -- Track B in ACO
        /// RX_PRBS_A014 -- Track A in ACO
        /// RX_PRBS_B014 -- Track B in ACO
        /// </summary>
        public bool TX_PRBS_A014(int value)
        {
            tempRegister = (UInt16)StringIntoValue("A014");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // 0xC7FF clears bits 11 to 13. Values 1 to 4 then set 0x0800, 0x1000, 0x2000 and
                // 0x3000, which are field values 1, 2, 4 and 6. Other values return false without
                // writing.
                tempbyte = (ushort)(tempInt & (0xC7FF)); // masking the 3-bits for TESTPRBSx

                switch (value)
                {
                    case 0:
                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 1:
                        tempbyte |= 0x0800;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 2:
                        tempbyte |= 0x1000;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 3:
                        tempbyte |= 0x2000;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 4:
                        tempbyte |= 0x3000;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Read above
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool TX_PRBS_B014(int value)
        {
            tempRegister = (UInt16)StringIntoValue("B014");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // Same mapping as TX_PRBS_A014, applied to 0xB014.
                tempbyte = (ushort)(tempInt & (0xC7FF)); // masking the 3-bits for TESTPRBSx

                switch (value)
                {
                    case 0:
                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 1:
                        tempbyte |= 0x0800;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 2:
                        tempbyte |= 0x1000;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 3:
                        tempbyte |= 0x2000;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 4:
                        tempbyte |= 0x3000;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Read above
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool RX_PRBS_A014(int value)
        {
            tempRegister = (UInt16)StringIntoValue("A014");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // 0xFF8F clears bits 4 to 6. Values 1 to 4 then set 0x10, 0x20, 0x40 and 0x60,
                // which are field values 1, 2, 4 and 6. Other values return false without writing.
                tempbyte = (ushort)(tempInt & (0xFF8F)); // masking the 3-bits for TESTPRBSx

                switch (value)
                {
                    case 0:
                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 1:
                        tempbyte |= 0x0010;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 2:
                        tempbyte |= 0x0020;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 3:
                        tempbyte |= 0x0040;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 4:
                        tempbyte |= 0x0060;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Read above
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool RX_PRBS_B014(int value)
        {
            tempRegister = (UInt16)StringIntoValue("B014");
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                // Same mapping as RX_PRBS_A014, applied to 0xB014.
                tempbyte = (ushort)(tempInt & (0xFF8F)); // masking the 3-bits for TESTPRBSx

                switch (value)
                {
                    case 0:
                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 1:
                        tempbyte |= 0x0010;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 2:
                        tempbyte |= 0x0020;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 3:
                        tempbyte |= 0x0040;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;

                    case 4:
                        tempbyte |= 0x0060;

                        if (WriteMDIO(DeviceAddress, tempRegister, tempbyte))
                            return true;
                        return false;
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Checks the Ping, reads department version, etc.
        /// Made a struct that stores this stuff, used by a different project
        /// </summary>
        /// <param name="PingInfo"></param>
        /// <returns></returns>
        public bool Ping(ref CFP.CFPWrapper.Ennumerations.FWInfo PingInfo)
        {
            // Returns true whenever the instance is connected. Otherwise PingInfo is left
            // unchanged.
            return cn.Ping(MSAUsbInstance, ref PingInfo); // checks to see if ping works
        }

        #region maybe_obsolete_tests
        /// <summary>
        /// Returns a byte of what the current monitor is set to
        /// This can be used to check the current port of the board
        /// </summary>
        /// <returns></returns>
        public byte Current_Monitor()
        {
            byte CurrentSet = 0;
            // Returns 0 both when not connected and for a reading of 0.
            if (cn.Current_Monitor(MSAUsbInstance, ref CurrentSet))
                return CurrentSet;
            else
                return 0;
        }
        #endregion

        /// <summary>
        /// Reads a Register an returns the data inside a ushort 
        /// </summary>
        /// <param name="Register"></param>
        /// <param name="data">The register value</param>
        /// <returns></returns>
        public bool ReadMDIORegister(string Register, ref UInt16 data)
        {
            // Register is hex text without a prefix. data keeps its old value when the read fails.
            tempRegister = (UInt16)StringIntoValue(Register);
            tempInt = ReadMDIO(DeviceAddress, tempRegister);

            if (tempInt != -1)
            {
                data = (UInt16)tempInt;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Used to write values to the firmware registers of the current device
        /// </summary>
        /// <param name="RegAddress"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool WriteMDIO_WS(int RegAddress, UInt16 data)
        {
            // Same transfer as WriteMDIO(int, ushort). The cast keeps the low 16 bits.
            tempRegister = (UInt16)RegAddress;
            return cn.WriteMDIO(MSAUsbInstance, DeviceAddress, tempRegister, data);
        }

        /// <summary>
        /// Sending a string of hex, converted from ascii (asciiResult)
        /// </summary>
        /// <param name="RegAddress"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool WriteMDIO(string RegAddress, UInt16 data)
        {
            // RegAddress is hex text without a prefix, e.g. "A010".
            tempRegister = (UInt16)StringIntoValue(RegAddress);
            return cn.WriteMDIO(MSAUsbInstance, DeviceAddress, tempRegister, data);
        }
        #endregion

        #region Bias_table_A3A_A_3_F

        /// <summary>
        /// Read the bias from the registers addres for +Y B3A0 - B3AF
        /// </summary>
        /// <param name="Bias">Array with the 4 positive bias values. B3AF</param>
        /// <returns></returns>
        public bool B3AMeasureModBias(ref int[] Bias)
        {


            Bias = new int[4];

            // Only four registers of the block are read, 0xB3A0 to 0xB3A3, and each is doubled
            // like the other bias reads. A failed read leaves the new array partly filled.
            for (int i = 0; i <= 3; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("B3A0") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                Bias[i] = tempInt * 2;
            }

            return true;
        }

        /// <summary>
        /// Read the bias from the registers addres for +Y B3B0 - B3BF
        /// </summary>
        /// <param name="Bias">Array with the 4 positive bias values. B3BF</param>
        /// <returns></returns>
        public bool B3BMeasureModBias(ref int[] Bias)
        {
            Bias = new int[4];

            // Reads 0xB3B0 to 0xB3B3, each doubled.
            for (int i = 0; i <= 3; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("B3B0") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                Bias[i] = tempInt * 2;
            }

            return true;
        }

        /// <summary>
        /// Read the bias from the registers addres for +Y B3C0 - B3CF
        /// </summary>
        /// <param name="Bias">Array with the 4 positive bias values. B3CF</param>
        /// <returns></returns>
        public bool B3CMeasureModBias(ref int[] Bias)
        {
            Bias = new int[4];

            // Reads 0xB3C0 to 0xB3C3, each doubled.
            for (int i = 0; i <= 3; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("B3C0") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                Bias[i] = tempInt * 2;
            }

            return true;
        }

        /// <summary>
        /// Read the bias from the registers addres for +Y B3D0 - B3DF
        /// </summary>
        /// <param name="Bias">Array with the 4 positive bias values. B3DF</param>
        /// <returns></returns>
        public bool B3DMeasureModBias(ref int[] Bias)
        {
            Bias = new int[4];

            // Reads 0xB3D0 to 0xB3D3, each doubled.
            for (int i = 0; i <= 3; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("B3D0") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                Bias[i] = tempInt * 2;
            }

            return true;
        }

        /// <summary>
        /// Read the bias from the registers addres for +Y B3E0 - B3EF
        /// </summary>
        /// <param name="Bias">Array with the 4 positive bias values. B3EF</param>
        /// <returns></returns>
        public bool B3EMeasureModBias(ref int[] Bias)
        {
            Bias = new int[4];

            // Reads 0xB3E0 to 0xB3E3, each doubled.
            for (int i = 0; i <= 3; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("B3E0") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                Bias[i] = tempInt * 2;
            }

            return true;
        }

        /// <summary>
        /// Read the bias from the registers addres for +Y B3F0 - B3FF
        /// </summary>
        /// <param name="Bias">Array with the 4 positive bias values. B3FF</param>
        /// <returns></returns>
        public bool B3FMeasureModBias(ref int[] Bias)
        {
            Bias = new int[4];

            // Reads 0xB3F0 to 0xB3F3, each doubled.
            for (int i = 0; i <= 3; i++)
            {
                tempRegister = (UInt16)(StringIntoValue("B3F0") + i);
                tempInt = ReadMDIO(DeviceAddress, tempRegister);

                if (tempInt == -1) return false; //detect if stuff is failing here

                Bias[i] = tempInt * 2;
            }

            return true;
        }
        #endregion

    }
}
