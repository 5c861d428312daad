/*
 * Two xUnit tests. The first checks title lookups by type and subtype. The second runs a full card
 * session through the static card interface, then checks that a written block reads back unchanged
 * and that value operations add up.
 */
using System;
using System.Text;
using Xunit;
using static Control.DORREVIK.clsJzCardIntf;

namespace Control.DORREVIK.Tests
{
    public class Tests
    {
        [Fact]
        public void TitlesFromDataFile()
        {
            Assert.Equal("Card", clsShowTitle.getTypeName(1));
            Assert.Equal("Pay", clsShowTitle.getSubTypeName(2, 2));
            // Unknown numbers are expected to give an empty string, not an exception.
            Assert.Equal("", clsShowTitle.getTypeName(9));
            Assert.Equal("", clsShowTitle.getSubTypeName(1, 9));
            Assert.Equal(2, clsShowTitle.getTypes(2).Length);
            // Rows from getSubType are indexed by the "subtitle" column.
            Assert.Equal("Read card", clsShowTitle.getSubType(1, 2)[0]["subtitle"]);
        }

        [Fact]
        public void CardReaderJob()
        {
            int h = OpenCardReader(1, 9600);
            // The test treats a positive handle as a successful open.
            Assert.True(h > 0);
            byte[] data = new byte[16];
            Assert.Equal(0, QueryRFCard(h, 0, data));
            Assert.Equal(0, AuthenRFCard(h, 0, 1, new byte[] { 255, 255, 255, 255, 255, 255 }));
            // The 16 bytes match the data buffer length, so the array comparison covers the whole
            // block.
            byte[] text = Encoding.ASCII.GetBytes("DORREVIK card 01");
            WriteRFCard(h, 1, 1, text);
            ReadRFCard(h, 1, 1, data);
            Assert.Equal(text, data);
            InitRFValue(h, 1, 2, BitConverter.GetBytes(100));
            IncrmentRFValue(h, 1, 2, BitConverter.GetBytes(50));
            DecrmentRFValue(h, 1, 2, BitConverter.GetBytes(30));
            ReadRFValue(h, 1, 2, data);
            // 100 + 50 - 30 gives 120, taken from the first four bytes of the buffer.
            Assert.Equal(120, BitConverter.ToInt32(data, 0));
            CloseCardReader(h, 9600);
        }
    }
}
