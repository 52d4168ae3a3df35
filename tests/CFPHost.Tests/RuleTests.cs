/*
 * Unit tests for MSAManager's helpers: hex text parsing and binary conversion, address range
 * checks, fixed-length padding and hex cleanup, 8- and 16-bit two's complement, and single-bit
 * test, set and clear. Each test calls one manager built over an in-memory writer. The bit test
 * chains its calls on one int, so each expected value builds on the one before.
 */
using System;
using System.IO;
using CFP.MSA;
using CFP.MSA.Ennumerations;
using Xunit;

namespace CFPHost.Tests
{
    // The conversions and bit rules that the jobs rest on
    public class RuleTests
    {
        /// <summary>
        /// xUnit constructs the class anew for each Fact, so every test gets a fresh manager.
        /// </summary>
        private readonly MSAManager msa;

        public RuleTests()
        {
            // The manager takes its writer by ref, so it must be a variable, and a MemoryStream
            // keeps any output off disk.
            StreamWriter sw = new StreamWriter(new MemoryStream());
            msa = new MSAManager(ref sw);
        }

        [Fact]
        public void HexTextConvertsToValuesAndBinary()
        {
            Assert.Equal(0xA016, msa.StringIntoValue("A016"));
            Assert.Equal(0xff, msa.StringIntoValue("ff"));
            Assert.Throws<FormatException>(() => msa.StringIntoValue("G1"));
            // Binary text carries no leading zeros, so 0x05 gives "101", not "00000101".
            Assert.Equal("101", msa.hex2binary("05"));
            Assert.Equal("11111111", msa.hex2binary("FF"));
        }

        [Fact]
        public void VerifyAddress_AcceptsOnlyZeroTo255()
        {
            // Empty, non-numeric, overflowing and out-of-range text must each return false rather
            // than throw.
            string empty = "", low = "-1", high = "256", first = "0", last = "255", word = "1A", huge = "99999999999";
            Assert.False(msa.VerifyAddress(ref empty));
            Assert.False(msa.VerifyAddress(ref word));
            Assert.False(msa.VerifyAddress(ref huge));
            Assert.False(msa.VerifyAddress(ref low));
            Assert.False(msa.VerifyAddress(ref high));
            Assert.True(msa.VerifyAddress(ref first));
            Assert.True(msa.VerifyAddress(ref last));
        }

        [Fact]
        public void TextIsCutOrPaddedAndCleanedToHex()
        {
            Assert.Equal("ABCD", msa.ReturnStringWithSpecificLength("ABCDEF", 4));
            // Short text is padded on the left with zeros, while longer text keeps its leading
            // characters.
            Assert.Equal("0007", msa.ReturnStringWithSpecificLength("7", 4));
            Assert.Equal("12", msa.ReturnStringWithSpecificLength("12", 2));
            // Each non-hex character, spaces included, becomes '0', and letter case is kept.
            Assert.Equal("9010", msa.HexString("9z10"));
            Assert.Equal("A0B0", msa.HexString("A B "));
            Assert.Equal("80af", msa.HexString("80af"));
        }

        [Fact]
        public void TwosComplementGivesSignedValues()
        {
            Assert.Equal(127, msa.Calculate2sComplement8(0x7F));
            // 0xFF is 255, and 255 minus 256 gives -1.
            Assert.Equal(-1, msa.Calculate2sComplement8(0xFF));
            Assert.Equal(-128, msa.Calculate2sComplement8(0x80));
            Assert.Equal(32767, msa.Calculate2sComplement16(0x7FFF));
            Assert.Equal(-256, msa.Calculate2sComplement16(0xFF00));
            Assert.Equal(-32768, msa.Calculate2sComplement16(0x8000));
        }

        [Fact]
        public void BitsAreTestedSetAndClearedInBytesAndWords()
        {
            Assert.True(msa.IsBitSet(0x05, BITS.BIT2));
            Assert.False(msa.IsBitSet(0x05, BITS.BIT1));
            Assert.False(msa.IsBitSet(0x1FE, BITS.BIT0));
            Assert.True(msa.IsBitSet16(0x8000, BITS.BIT15));
            Assert.False(msa.IsBitSet16(0x7FFF, BITS.BIT15));

            int value = 0x10;
            msa.SetBit(ref value, BITS.BIT3);
            Assert.Equal(0x18, value);
            msa.ClearBit(ref value, BITS.BIT4);
            Assert.Equal(0x08, value);
            msa.SetBit16(ref value, BITS.BIT15);
            Assert.Equal(0x8008, value);
            // 0x8008 | 0x0200 gives 0x8208.
            msa.MDIOSetBit(ref value, BITS.BIT9);
            Assert.Equal(0x8208, value);
            // Clearing bit 15 of 0x8208 leaves 0x0208.
            msa.ClearBit16(ref value, BITS.BIT15);
            Assert.Equal(0x0208, value);
        }
    }
}
