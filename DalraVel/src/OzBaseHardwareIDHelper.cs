/*
 * Keeps one shared helper per process that exposes an identifier for each hardware component and
 * folds them into a single MD5 hash. The first read of Instance, under a lock, picks a Windows or
 * Linux subclass. The base constructor calls the virtual Init, where subclasses fill the
 * protected-set identifier properties. Each Get method throws PlatformNotSupportedException when
 * its property is still null. BuildIdentifierString joins the mass-storage and CPU strings, adds
 * the network string only if both gave nothing, and otherwise falls back to a GUID kept on disk.
 * GetUniqueHardwareHash hashes that joined string.
 */
namespace DalraVel
{
    using System;
    using System.IO;
    using System.Text;

    public class OzBaseHardwareIDHelper
    {
        /// <summary>
        /// Guards the lazy creation of _instance inside Instance.
        /// </summary>
        private static readonly object _sync = new object();
        private static OzBaseHardwareIDHelper _instance;

        /// <summary>
        /// Replaces the shared helper without taking _sync; the subclass TakeOver methods use it to
        /// force one platform's helper.
        /// </summary>
        protected static void SetInstance(OzBaseHardwareIDHelper instance)
        {
            _instance = instance;
        }

        public static OzBaseHardwareIDHelper Instance
        {
            get
            {
                // The lock makes concurrent first reads create a single helper; later reads return
                // the cached one.
                lock (_sync)
                {
                    if (_instance != null)
                    {
                        return _instance;
                    }

                    // Every platform other than Win32NT gets the Linux helper.
                    if (OzCommonWindows.IsRunningOnWindows())
                    {
                        _instance = new OzHardwareIDHelper_Windows();
                    }
                    else
                    {
                        _instance = new OzHardwareIDHelper_Linux();
                    }

                    return _instance;
                }
            }
        }

        /// <summary>
        /// Init is virtual and runs from here, so a subclass override runs before that subclass's
        /// own constructor body.
        /// </summary>
        public OzBaseHardwareIDHelper()
        {
            Init();
        }

        #region Properties

        /// <summary>
        /// Each identifier property is assigned only by a subclass Init; one left null makes its
        /// Get method throw.
        /// </summary>
        public OzHardwareID HardwareIDMassStorage { get; protected set; }

        public OzHardwareID HardwareIDCPU { get; protected set; }

        public OzHardwareID HardwareIDKernelOriginTime { get; protected set; }

        public OzHardwareID HardwareIDMemory { get; protected set; }

        public OzHardwareID HardwareIDMotherboard { get; protected set; }

        public OzHardwareID HardwareIDNetwork { get; protected set; }

        public OzHardwareID OS_ID { get; protected set; }

        public OzHardwareID HardwareIDVideoCard { get; protected set; }

        public OzHardwareID VolumeSerialNumber { get; protected set; }

        public OzHardwareID IMEI { get; protected set; }

        public OzHardwareID MachineID { get; protected set; }

        #endregion

        /// <summary>
        /// Empty in the base, so a plain base instance has every identifier null.
        /// </summary>
        protected virtual void Init()
        {
        }

        /// <summary>
        /// All Get methods share one pattern: throw if the identifier object is null, otherwise
        /// return its string. Only the message text differs between them.
        /// </summary>
        public string GetHardwareIDMassStorage()
        {
            if (HardwareIDMassStorage == null)
                throw new PlatformNotSupportedException("Not implemented in iOS builds. " + Environment.StackTrace);

            return HardwareIDMassStorage.GetHardwareIDString();
        }

        public string GetHardwareIDCPU()
        {
            if (HardwareIDCPU == null)
                throw new PlatformNotSupportedException("Not implemented in iOS builds. " + Environment.StackTrace);

            return HardwareIDCPU.GetHardwareIDString();
        }

        public string GetHardwareIDKernel()
        {
            if (HardwareIDKernelOriginTime == null)
                throw new PlatformNotSupportedException("Works only in Windows and Linux builds. " + Environment.StackTrace);

            return HardwareIDKernelOriginTime.GetHardwareIDString();
        }

        public string GetHardwareIDMemory()
        {
            if (HardwareIDMemory == null)
                throw new PlatformNotSupportedException("Not implemented in iOS builds. " + Environment.StackTrace);

            return HardwareIDMemory.GetHardwareIDString();
        }

        public string GetHardwareIDMotherboard()
        {
            if (HardwareIDMotherboard == null)
                throw new PlatformNotSupportedException("It Works only in Windows builds. " + Environment.StackTrace);

            return HardwareIDMotherboard.GetHardwareIDString();
        }

        public string GetHardwareIDNetwork()
        {
            if (HardwareIDNetwork == null)
                throw new PlatformNotSupportedException("Not implemented in iOS builds. " + Environment.StackTrace);

            return HardwareIDNetwork.GetHardwareIDString();
        }

        public string GetOS_ID()
        {
            if (OS_ID == null)
                throw new PlatformNotSupportedException("It Works only in Windows builds. " + Environment.StackTrace);

            return OS_ID.GetHardwareIDString();
        }

        public string GetHardwareIDVideoCard()
        {
            if (HardwareIDVideoCard == null)
                throw new PlatformNotSupportedException("It Works only in Windows builds. " + Environment.StackTrace);

            return HardwareIDVideoCard.GetHardwareIDString();
        }

        public string GetVolumeSerialNumber()
        {
            if (VolumeSerialNumber == null)
                throw new PlatformNotSupportedException("It Works only in Windows builds. " + Environment.StackTrace);

            return VolumeSerialNumber.GetHardwareIDString();
        }

        public string GetIMEI()
        {
            if (IMEI == null)
                throw new PlatformNotSupportedException("It Works only in Android builds. " + Environment.StackTrace);

            return IMEI.GetHardwareIDString();
        }

        public string GetMachineID()
        {
            if (MachineID == null)
                throw new PlatformNotSupportedException("It Works only in Mac/OSX builds. " + Environment.StackTrace);

            return MachineID.GetHardwareIDString();
        }

        /// <summary>
        /// Example: mass storage " abc " and CPU "xyz" give "abcxyz", and the network ID is then
        /// skipped.
        /// </summary>
        protected virtual string BuildIdentifierString()
        {
            var s = new StringBuilder();

            // Mass storage ID
            try
            {
                // Any exception, including the one thrown for a null property, only leaves this
                // part out.
                string massStorageID = OzCommonStrings.Trim(GetHardwareIDMassStorage());
                s.Append(massStorageID);
            }
            catch
            {
            }

            // CPU ID
            try
            {
                // The same null guard as GetHardwareIDCPU, written inline; the empty catch below
                // swallows it.
                if (HardwareIDCPU == null)
                    throw new PlatformNotSupportedException("Not implemented in iOS builds. " + Environment.StackTrace);

                var cpuID = OzCommonStrings.Trim(HardwareIDCPU.GetHardwareIDString());
                s.Append(cpuID);
            }
            catch
            {
            }

            // Network ID
            try
            {
                // The network ID is used only when both earlier parts contributed nothing.
                if (s.Length == 0)
                {
                    // Unlike the two parts above, the network string is appended without trimming.
                    var networkID = GetHardwareIDNetwork();
                    s.Append(networkID);
                }
            }
            catch
            {
            }

            // The GUID fallback is kept in a file, so the hash stays the same from run to run.
            if (s.Length == 0)
            {
                // Reached when all three sources threw or returned empty strings.
                var virtualID = createVirtualHardwareID();
                s.Append(virtualID);
            }

            return s.ToString();
        }

        /// <summary>
        /// Returns the GUID stored in LocalApplicationData/DalraVel/VirtualHardwareID, or creates
        /// and stores a new one when the file is missing, unreadable or empty. Write failures are
        /// swallowed, so an unsaved GUID is replaced by a different one on the next run.
        /// </summary>
        private string createVirtualHardwareID()
        {
            string virtualID = null;
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DalraVel", "VirtualHardwareID");
            try
            {
                if (File.Exists(path))
                    virtualID = File.ReadAllText(path);
            }
            catch
            {
            }

            if (string.IsNullOrEmpty(virtualID))
            {
                virtualID = OzCommonStrings.CreateGUID();
                try
                {
                    // WriteAllText does not create folders, so the DalraVel folder is created
                    // first.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    File.WriteAllText(path, virtualID);
                }
                catch
                {
                }
            }

            return virtualID;
        }

        /// <summary>
        /// The hash stays the same only while the component strings, or the stored GUID, stay the
        /// same.
        /// </summary>
        public string GetUniqueHardwareHash()
        {
            return OzCommonStrings.md5(BuildIdentifierString());
        }
    }
}
