using Connection;

namespace PHForm
{
    /// <summary>
    /// Static wrapper: every caller in the process shares the one F7Usb instance held here.
    /// </summary>
    public static class UsbInterface
    {
        static private F7Usb usbInter = new F7Usb();//调用Connection
        static private object lockObject = new object();        //创建任意一个对象lockObject作为互斥器
        public static int usbOpen()
        {
            int ret = usbInter.Open();
            return ret;
        }

        public static int usbEnable(bool bFlag)
        {
            int ret = usbInter.isEnable(bFlag);
            return ret;
        }

        public static uint usbClose()
        {
            uint ret = usbInter.Close();
            return ret;
        }

        public static int usbRead(ref string rcvData)
        {
            int ret = usbInter.Read(ref rcvData);
            return ret;
        }

        public static int usbCommunicate(string sndData, ref string rcvData)
        {
            int ret;
            //保持互斥
            lock (lockObject)
            {
                // Held under lockObject so concurrent exchanges on the shared link never overlap.
                ret = usbInter.Communicate(sndData, ref rcvData);

            }
            return ret;
        }

    }
}
