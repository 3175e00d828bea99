/*
 * Checks that CommonLibrary turns a target serial (prefix string plus number) into bytes and back,
 * and gives null for a serial whose length doesn't fit.
 */
using Xunit;

namespace C17MultiProgrammer.Tests
{
    public class SerialNumberTests
    {
        [Fact]
        public void SerialConvertsToBytesAndBack()
        {
            // "AB" and 12 in 4 bytes: the number is shown with 10 digits
            byte[] bytes = CommonLibrary.ConvertTargetSerialNumberToByte("AB0000000012", 2, 4);

            // The two ASCII prefix bytes come first, then 12 as the four bytes 00 00 00 0C.
            Assert.Equal(new byte[] { 0x41, 0x42, 0x00, 0x00, 0x00, 0x0C }, bytes);
            Assert.Equal("AB0000000012", CommonLibrary.ConvertTargetSerialNumberToString(bytes, 2, 4));
        }

        [Fact]
        public void SerialOfWrongLengthGivesNull()
        {
            // Seven characters, not the twelve that two prefix characters plus a ten-digit number
            // take.
            Assert.Null(CommonLibrary.ConvertTargetSerialNumberToByte("AB00012", 2, 4));
        }
    }
}
