/*
 * Declares static entry points into the native JzCard.dll so managed code can drive a card reader
 * and its cards. OpenCardReader returns an int that the other reader and card calls take as their
 * first argument, nhandle. Card calls address data by sector and block numbers and return a byte
 * result.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Control.DORREVIK
{
    /// <summary>
    /// Holds only extern declarations and no state, so each call goes straight to the native
    /// library with the default platform-invoke calling convention.
    /// </summary>
    public class clsJzCardIntf
    {
        #region 外部方法声明
        //读卡器信息
        [DllImport("JzCard.dll", EntryPoint = "GetReaderVersion")]
        public static extern uint GetReaderVersion(byte[] data);

        /// <summary>
        /// No buffer length is passed, so the caller must allocate the byte array large enough for
        /// whatever the native side writes.
        /// </summary>
        [DllImport("JzCard.dll", EntryPoint = "GetCardReaderVersion")]
        public static extern uint GetCardReaderVersion(int nhandle, byte[] data);

        [DllImport("JzCard.dll", EntryPoint = "OpenCardReader")]
        public static extern int OpenCardReader(int nPort, int nSpeed);

        [DllImport("JzCard.dll", EntryPoint = "SetReaderBaud")]
        public static extern int SetReaderBaud(int nhandle, int nSpeed);

        [DllImport("JzCard.dll", EntryPoint = "CloseCardReader")]
        public static extern void CloseCardReader(int nhandle, int nSpeed);

        [DllImport("JzCard.dll", EntryPoint = "RFReaderBeep")]
        public static extern void RFReaderBeep(int nhandle);

        [DllImport("JzCard.dll", EntryPoint = "RFReaderLed")]
        public static extern void RFReaderLed(int nhandle, int nLedIndex, int nLedStatus);

        //卡操作
        [DllImport("JzCard.dll", EntryPoint = "QueryRFCard")]
        public static extern byte QueryRFCard(int nhandle, byte nMode, byte[] data);

        [DllImport("JzCard.dll", EntryPoint = "AuthenRFCard")]
        public static extern byte AuthenRFCard(int nhandle, byte nKeyType, byte nSector, byte[] key);

        /// <summary>
        /// Reads, writes and the value calls below share one shape: handle, sector, block and a
        /// caller-owned buffer, passed as a byte array.
        /// </summary>
        [DllImport("JzCard.dll", EntryPoint = "ReadRFCard")]
        public static extern byte ReadRFCard(int nhandle, byte nSector, byte nBlock, byte[] data);

        [DllImport("JzCard.dll", EntryPoint = "WriteRFCard")]
        public static extern byte WriteRFCard(int nhandle, byte nSector, byte nBlock, byte[] data);

        [DllImport("JzCard.dll", EntryPoint = "ReadRFValue")]
        public static extern byte ReadRFValue(int nhandle, byte nSector, byte nBlock, byte[] data);

        [DllImport("JzCard.dll", EntryPoint = "InitRFValue")]
        public static extern byte InitRFValue(int nhandle, byte nSector, byte nBlock, byte[] data);

        [DllImport("JzCard.dll", EntryPoint = "IncrmentRFValue")]
        public static extern byte IncrmentRFValue(int nhandle, byte nSector, byte nBlock, byte[] data);

        [DllImport("JzCard.dll", EntryPoint = "DecrmentRFValue")]
        public static extern byte DecrmentRFValue(int nhandle, byte nSector, byte nBlock, byte[] data);

        #endregion
    }
}
