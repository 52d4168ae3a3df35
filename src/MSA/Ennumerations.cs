using System;

namespace CFP.MSA.Ennumerations
{
    /// <summary>
    /// Bit masks of a 16-bit register, BIT0 = 0x0001 to BIT15 = 0x8000
    /// </summary>
    public enum BITS : ushort
    {
        /// <summary>
        /// The underlying type is ushort, so BIT15 fits. A cast to byte keeps only BIT0 to BIT7 and
        /// turns the other masks into 0.
        /// </summary>
        BIT0 = 0x0001,
        BIT1 = 0x0002,
        BIT2 = 0x0004,
        BIT3 = 0x0008,
        BIT4 = 0x0010,
        BIT5 = 0x0020,
        BIT6 = 0x0040,
        BIT7 = 0x0080,
        BIT8 = 0x0100,
        BIT9 = 0x0200,
        BIT10 = 0x0400,
        BIT11 = 0x0800,
        BIT12 = 0x1000,
        BIT13 = 0x2000,
        BIT14 = 0x4000,
        BIT15 = 0x8000
    }

    /// <summary>
    /// Bit positions, used as shift counts
    /// </summary>
    public static class BITS_SHIFT
    {
        /// <summary>
        /// Each constant is the shift count of the matching mask. For example, 1 &lt;&lt;
        /// BITS_SHIFT.BIT5 equals BITS.BIT5 (0x20).
        /// </summary>
        public const int BIT0 = 0;
        public const int BIT1 = 1;
        public const int BIT2 = 2;
        public const int BIT3 = 3;
        public const int BIT4 = 4;
        public const int BIT5 = 5;
        public const int BIT6 = 6;
        public const int BIT7 = 7;
        public const int BIT8 = 8;
        public const int BIT9 = 9;
        public const int BIT10 = 10;
        public const int BIT11 = 11;
        public const int BIT12 = 12;
        public const int BIT13 = 13;
        public const int BIT14 = 14;
        public const int BIT15 = 15;
    }

    /// <summary>
    /// State shown by a status LED: 0 red, 1 green, 2 disabled
    /// </summary>
    public enum DataStatus
    {
        /// <summary>
        /// These use the same numbers as the Present constants: 0 with ALARM, 1 with PRESENT and 2
        /// with NOT_PRESENT.
        /// </summary>
        Negative = 0,
        Positive = 1,
        NotDetermined = 2
    }

    /// <summary>
    /// Module presence as shown by the status LEDs
    /// </summary>
    public static class Present
    {
        public const int ALARM = 0;
        public const int PRESENT = 1;
        public const int NOT_PRESENT = 2;
    }
}
