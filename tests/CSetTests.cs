/*
 * Checks that CSet settings saved under a user name come back unchanged on a fresh instance, and
 * that Load clamps or resets out-of-range values it reads from P0401ComPort.xml in the working
 * directory.
 */
using System.IO;
using P04Com1;
using Xunit;

namespace Zeal.Tests
{
    public class CSetTests
    {
        [Fact]
        public void SaveThenLoadKeepsTheSettings()
        {
            CSet set = new CSet();
            set.Name = "/dev/ttyUSB9";
            set.BaudRate = 9600;
            set.TimeoutTime = 3;
            // Only values that Save persisted can reach the new instance, because `loaded` shares
            // no state with `set`; Load also returns the saved user name.
            Assert.True(set.Save("User1"));
            CSet loaded = new CSet();
            string user;
            Assert.True(loaded.Load(out user));
            Assert.Equal("User1", user);
            Assert.Equal("/dev/ttyUSB9", loaded.Name);
            Assert.Equal(9600, loaded.BaudRate);
            Assert.Equal(3, loaded.TimeoutTime);
        }

        [Fact]
        public void LoadClampsOutOfRangeValues()
        {
            // This overwrites whatever the previous test saved. Every attribute is out of range,
            // and the clamps expected are 900→500, 0→1, 9→5 and -1→0.
            File.WriteAllText("P0401ComPort.xml", "<ComPort><User2 Name=\"COM3\" SendInterval=\"900\""
                + " TimeoutTime=\"0\" RetryCount=\"9\" ModbusWordMode=\"-1\" MonBufferSize=\"500\" /></ComPort>");
            CSet loaded = new CSet();
            string user;
            Assert.True(loaded.Load(out user));
            Assert.Equal(500, loaded.SendInterval);
            Assert.Equal(1, loaded.TimeoutTime);
            Assert.Equal(5, loaded.RetryCount);
            Assert.Equal(0, loaded.ModbusWordMode);
            // An out-of-range MonBufferSize falls back to the default rather than being clamped to
            // a bound.
            Assert.Equal(CSet.DefaultMonBufferSize(), loaded.MonBufferSize);
        }
    }
}
