// Stand-in for the board vendor's USB wrapper (CFP.CFPWrapper): the simulated ML4013 CFP loopback board, in-process.
// It keeps its port latches, a 64K-word EEPROM, PWM channels 1-3 and a temperature reading in 1/256 degrees C,
// set in whole degrees (0-255, default 0) by the environment variable CFP_LB_TEMPERATURE.
using System;

namespace CFP.CFPWrapper
{
    public class LoopbackBoard : PortLatches
    {
        public static LoopbackBoard Board = new LoopbackBoard();

        public readonly ushort[] EEPROM = new ushort[0x10000];
        public readonly byte[] PWM = new byte[3];
        public ushort Temperature;

        public LoopbackBoard()
        {
            byte degrees;
            byte.TryParse(Environment.GetEnvironmentVariable("CFP_LB_TEMPERATURE"), out degrees);
            Temperature = (ushort)(degrees * 256);
        }

        public bool SetPWM(int channel, byte value)
        {
            if (channel < 1 || channel > PWM.Length)
                return false;
            PWM[channel - 1] = value;
            return true;
        }
    }
}
