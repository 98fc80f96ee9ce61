/*
 * Exposes one shared F7Usb connection object through static methods that pass each call straight
 * to it and return its result code.
 */
using Connection;

namespace PHForm
{
    public static class UsbInterface
    {
        static private F7Usb usbInter = new F7Usb();//调用Connection
        static private object lockObject = new object();        //创建任意一个对象lockObject作为互斥器
        public static int usbOpen()
        {
            return usbInter.Open();
        }

        public static int usbEnable(bool bFlag)
        {
            return usbInter.isEnable(bFlag);
        }

        public static uint usbClose()
        {
            return usbInter.Close();
        }

        public static int usbRead(ref string rcvData)
        {
            return usbInter.Read(ref rcvData);
        }

        /// <summary>
        /// The lock lets only one thread run a send-and-receive exchange at a time, so replies are
        /// not mixed between callers. The other methods take no lock.
        /// </summary>
        public static int usbCommunicate(string sndData, ref string rcvData)
        {
            //保持互斥
            lock (lockObject)
            {
                return usbInter.Communicate(sndData, ref rcvData);

            }
        }

    }
}
