/*
 * Builds a compact hardware ID from three components, in the order mass storage, CPU and network.
 * Each contributes its letter code and the first six characters of the MD5 of its ID string. The
 * result is the letters, a "-", then the signatures: with letters T, P and M it is "TPM-" followed
 * by 18 characters. OzHardware computes this once and caches it in an unlocked singleton.
 */
namespace DalraVel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Text;

    [Serializable]
    public class OzHardwareAzonosito
    {
        public OzHardwareIDLetter Betukod;
        public string Alairas;

        public string HardwareAzonosito
        {
            set
            {
                // Empty IDs and IDs shorter than 3 characters are hashed as "000000", so all of
                // them share one signature.
                if (string.IsNullOrEmpty(value) || value.Length < 3)
                {
                    value = "000000";
                }

                Alairas = OzCommonStrings.md5(value).Substring(0, 6);
            }
        }
    }


    [Serializable]
    public class OzHardware
    {
        /// <summary>
        /// Created on first read without a lock.
        /// </summary>
        private static OzHardware _instance;
        public string ID;
        private List<OzHardwareAzonosito> Alkatreszek;

        public static OzHardware Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new OzHardware();

                return _instance;
            }
        }

        private OzHardware()
        {
            Alkatreszek = new List<OzHardwareAzonosito>();
            Alkatreszek_Base();

            // The ID is fixed at construction and never recomputed.
            ID = AlkatreszAzonosito();
        }

        private string AlkatreszAzonosito()
        {
            var azon = new StringBuilder();
            var signature = new StringBuilder();
            foreach (var alk in Alkatreszek)
            {
                azon.Append(alk.Betukod);
                signature.Append(alk.Alairas);
            }
            return (azon + "-" + signature);
        }

        /// <summary>
        /// This order sets the order of the letters and signatures. If Init left one of these
        /// properties null, this throws NullReferenceException and no singleton is stored.
        /// </summary>
        private void Alkatreszek_Base()
        {
            var massStorage = new OzHardwareAzonosito();
            var massStorageID = OzBaseHardwareIDHelper.Instance.HardwareIDMassStorage;
            massStorage.Betukod = massStorageID.BetuKod;
            massStorage.HardwareAzonosito = massStorageID.GetHardwareIDString();
            Alkatreszek.Add(massStorage);

            var cpu = new OzHardwareAzonosito();
            var cpuID = OzBaseHardwareIDHelper.Instance.HardwareIDCPU;
            cpu.Betukod = cpuID.BetuKod;
            cpu.HardwareAzonosito = cpuID.GetHardwareIDString();
            Alkatreszek.Add(cpu);

            // Network card
            var network = new OzHardwareAzonosito();
            var networkID = OzBaseHardwareIDHelper.Instance.HardwareIDNetwork;
            network.Betukod = networkID.BetuKod;
            network.HardwareAzonosito = networkID.GetHardwareIDString();
            Alkatreszek.Add(network);
        }
    }
}
