/*
 * Operating-system identifier with the fixed letter O. Install date and serial default to empty,
 * and the ID string is the serial, so overriding GetSerialNumber changes the ID.
 */
namespace DalraVel
{
    public class OzHardwareIDOperatingSystemBase : OzHardwareID
    {
        public sealed override OzHardwareIDLetter BetuKod
        {
            get { return OzHardwareIDLetter.O; }
            protected set { }
        }

        public virtual string GetInstallDate()
        {
            return string.Empty;
        }

        public virtual string GetSerialNumber()
        {
            return string.Empty;
        }

        public override string GetHardwareIDString()
        {
            return GetSerialNumber();
        }
    }
}
