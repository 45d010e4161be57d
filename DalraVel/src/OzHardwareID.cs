/*
 * Base for one hardware component's identifier: a letter code, plus an ID string that is empty
 * unless a subclass overrides it.
 */
namespace DalraVel
{
    public abstract class OzHardwareID
    {
        public abstract OzHardwareIDLetter BetuKod { get; protected set; }

        public virtual string GetHardwareIDString()
        {
            return string.Empty;
        }
    }
}
