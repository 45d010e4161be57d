/*
 * Mass-storage identifier with the fixed letter T and the inherited empty ID string.
 */
namespace DalraVel
{
    public class OzHardwareIDHDDBase : OzHardwareID
    {
        public sealed override OzHardwareIDLetter BetuKod
        {
            get { return OzHardwareIDLetter.T; }
            protected set { }
        }
    }
}
