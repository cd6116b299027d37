/*
 * Checks that ComFunc.Memmove moves "cde" to the front of "abcde" and fills the two freed slots
 * with '\0'.
 */
using AdminTools;
using Xunit;

namespace AdminTools.Tests
{
    public class ComFuncTests
    {
        [Fact]
        public void MemmoveShiftsLeftAndClearsTheTail()
        {
            char[] data = "abcde".ToCharArray();
            ComFunc.Memmove(ref data, 2, 5);
            Assert.Equal("cde\0\0", new string(data));
        }
    }
}
