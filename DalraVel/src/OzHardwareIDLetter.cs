/*
 * Declares twelve one-letter members, numbered 0 through 11 in declared order.
 */
namespace DalraVel
{
    public enum OzHardwareIDLetter
    {
        B,
        T,
        P,
        R,
        D,
        A,
        M,
        O,
        V,
        K,
        I,
        H
    }
}
