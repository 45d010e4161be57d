/*
 * Network identifier with the fixed letter M and the inherited empty ID string.
 */
namespace DalraVel
{
    public class OzHardwareIDNetworkBase : OzHardwareID
    {
        public sealed override OzHardwareIDLetter BetuKod
        {
            get { return OzHardwareIDLetter.M; }
            protected set { }
        }
    }
}
