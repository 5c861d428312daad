/*
 * Prints the titles for a type and subtype number given on the command line, then runs one card
 * reader session from open to close. The session authenticates sector 0, writes and reads back a
 * text block, and applies value operations to block 2.
 */
using System;
using System.Text;
using Control.DORREVIK;
using static Control.DORREVIK.clsJzCardIntf;

namespace example
{
    class Program
    {
        static void Main(string[] args)
        {
            // Both arguments are required, and int.Parse throws if either is missing or not a
            // number.
            int type = int.Parse(args[0]), subtype = int.Parse(args[1]);
            Console.WriteLine(clsShowTitle.getTypeName(type) + " / " + clsShowTitle.getSubTypeName(type, subtype));
            byte[] data = new byte[64];
            GetReaderVersion(data);
            // Split keeps only the text before the first NUL, so the zero padding of the 64-byte
            // buffer is not printed.
            Console.WriteLine("Driver: " + Encoding.ASCII.GetString(data).Split('\0')[0]);
            int h = OpenCardReader(1, 9600);
            QueryRFCard(h, 0, data);
            Console.WriteLine("Card: " + BitConverter.ToString(data, 0, 4));
            AuthenRFCard(h, 0, 1, new byte[] { 255, 255, 255, 255, 255, 255 });
            // The text is exactly 16 ASCII bytes, which is the length read back below.
            WriteRFCard(h, 1, 1, Encoding.ASCII.GetBytes("Hello, DORREVIK!"));
            ReadRFCard(h, 1, 1, data);
            Console.WriteLine("Block 1: " + Encoding.ASCII.GetString(data, 0, 16));
            // The value block should end at 100 + 50 - 30 = 120, stored as four bytes in machine
            // byte order.
            InitRFValue(h, 1, 2, BitConverter.GetBytes(100));
            IncrmentRFValue(h, 1, 2, BitConverter.GetBytes(50));
            DecrmentRFValue(h, 1, 2, BitConverter.GetBytes(30));
            ReadRFValue(h, 1, 2, data);
            Console.WriteLine("Value 100 + 50 - 30: " + BitConverter.ToInt32(data, 0));
            RFReaderBeep(h);
            CloseCardReader(h, 9600);
        }
    }
}
