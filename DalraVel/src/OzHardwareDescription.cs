/*
 * Builds a snapshot of the current device: OS text, device and model names, category, and hardware
 * and endpoint IDs. Create runs each determine step once against the helper singletons. Each step
 * catches its own exception and stores a fixed placeholder, so one failing helper does not stop
 * the others. The fields stay public and writable afterwards, and comparison looks only at the
 * category.
 */
using System;


namespace DalraVel
{
    public class OzHardwareDescription : IComparable
    {
        public string OSVersion;

        public string DeviceName;
        public string DeviceNameFriendly;
        public string ModelName;

        public OzHardwareCategory HardwareCategory;

        public string EndpointIdentifier;

        public string HardwareID;


        public static OzHardwareDescription Create()
        {
            var h = new OzHardwareDescription();
            h.Determine();
            return h;
        }

        private void Determine()
        {
            determineOS();
            determineDeviceName();
            determineHardwareCategory();
            determineHardwareID();
            determineModelName();
            determineEndpointIdentifier();
        }

        /// <summary>
        /// Returns "Unavailable" if the name lookup failed, and null on an instance not built by
        /// Create.
        /// </summary>
        public override string ToString()
        {
            return DeviceName;
        }

        /// <summary>
        /// Calls the helper with no fallback, unlike determineEndpointIdentifier, so any exception
        /// reaches the caller.
        /// </summary>
        public static string GetHardwareIDHash()
        {
            return OzBaseHardwareIDHelper.Instance.GetUniqueHardwareHash();
        }

        /// <summary>
        /// Sorts by category descending, so ServerPC comes before Unknown. A null or foreign object
        /// compares equal, and so do two equal categories.
        /// </summary>
        public int CompareTo(object obj)
        {
            var other = obj as OzHardwareDescription;
            if (other == null)
                return 0;
            if (other.HardwareCategory < HardwareCategory)
                return -1;
            if (other.HardwareCategory == HardwareCategory)
                return 0;
            return 1;
        }

        private void determineEndpointIdentifier()
        {
            try
            {
                // Stores the same hash that GetHardwareIDHash returns, but with a placeholder if
                // the call fails.
                EndpointIdentifier = OzBaseHardwareIDHelper.Instance.GetUniqueHardwareHash();
            }
            catch
            {
                EndpointIdentifier = "Unknown endpoint";
            }
        }

        private void determineModelName()
        {
            try
            {
                ModelName = OzDeviceDescriptionHelper.Instance.GetModelName();
            }
            catch
            {
                ModelName = "Unknown model";
            }
        }

        private void determineHardwareID()
        {
            try
            {
                HardwareID = OzHardware.Instance.ID;
            }
            catch
            {
                HardwareID = "Unknown OS";
            }
        }

        private void determineOS()
        {
            try
            {
                OSVersion = OzDeviceDescriptionHelper.Instance.OzGetOsVersion();
            }
            catch
            {
                OSVersion = "Unknown OS";
            }
        }

        private void determineDeviceName()
        {
            try
            {
                DeviceName = OzDeviceDescriptionHelper.Instance.DeviceName();
            }
            catch
            {
                DeviceName = "Unavailable";
            }
        }

        private void determineHardwareCategory()
        {
            try
            {
                // Unknown is also the value on a fresh instance, because it is the enum's zero
                // value.
                HardwareCategory = OzDeviceDescriptionHelper.Instance.GetDeviceType();
            }
            catch
            {
                HardwareCategory = OzHardwareCategory.Unknown;
            }
        }
    }

    /// <summary>
    /// Backed by sbyte. The declared order, from Unknown at 0 to ServerPC at 5, is what CompareTo
    /// ranks on, so inserting or reordering members changes sorting.
    /// </summary>
    public enum OzHardwareCategory:sbyte      
    {
        Unknown,
        Tablet,
        MobilePhone,
        EmbeddedPC,
        DesktopPC,
        ServerPC
    }
}
