/*
 * CPU identifier with the fixed letter P; every call creates a new Windows CPU information
 * provider and returns its ProcessorID.
 */
namespace DalraVel
{
    public class OzHardwareIDCPUBase : OzHardwareID
    {
        public sealed override OzHardwareIDLetter BetuKod
        {
            get { return OzHardwareIDLetter.P; }
            // Ignores assignments, so the letter stays P.
            protected set { }
        }

        public override string GetHardwareIDString()
        {
            return new OzCPUInformationProvider_Windows().ProcessorID;
        }
    }
}
