/*
 * Wraps WMI queries used for hardware IDs and CPU data. Each query builds WQL text from a class
 * and property name, runs it, and either takes the first instance or collects every instance.
 * Failures become null, default values or empty lists rather than exceptions. The Get…Value
 * helpers read one property from an object the caller already holds. A static flag lets the
 * untyped Identifier stop querying after one particular COM error.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;

namespace DalraVel
{
    public partial class OzWindowsIdentifier
    {
        /// <summary>
        /// Set by Identifier on one COM error code; from then on Identifier returns null without
        /// querying.
        /// </summary>
        private static bool _isSystemShuttingDown = false;
        /** Return the first value found in the collection */
        public static Object Identifier(string hwclass, string hwproperty)
        {
            if (_isSystemShuttingDown)
                return null;
            try
            {
                // Selects only the requested property. The names go into the WQL text as given, so
                // they must be valid class and property names.
                ManagementObjectSearcher mbs = new ManagementObjectSearcher("root\\CIMV2", "Select " + hwproperty + " From " + hwclass);
                ManagementObjectCollection mbsList = mbs.Get();
                Object value = null;
                foreach (ManagementObject mo in mbsList)
                {
                    // Only the first instance is read. The result is null if there are no
                    // instances or the property is null.
                    value = mo[hwproperty];
                    break;
                }

                return value;
            }
            catch (COMException ce)
            {
                // That one error code sets the flag; any other COM error only makes this call
                // return null.
                if (ce.ErrorCode == -2147023781)
                    _isSystemShuttingDown = true;
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /** Return all values found in collection */
        public static List<Object> Identifiers(string hwclass, string hwproperty)
        {
            List<Object> result = new List<object>();
            try
            {

                // A failure part-way keeps the values already collected, so the list may have
                // fewer entries than there are instances. Null properties stay as null entries.
                ManagementObjectSearcher mbs = new ManagementObjectSearcher("root\\CIMV2", "Select " + hwproperty + " From " + hwclass);
                ManagementObjectCollection mbsList = mbs.Get();

                foreach (ManagementObject mo in mbsList)
                {
                    result.Add(mo[hwproperty]);
                }
            }
            catch
            { }
            return result;
        }

        /** Return the first value found in the collection */
        public static T Identifier<T>(string hwclass, string hwproperty)
        {
            try
            {
                ManagementObjectSearcher mbs = new ManagementObjectSearcher("root\\CIMV2", "Select " + hwproperty + " From " + hwclass);
                ManagementObjectCollection mbsList = mbs.Get();
                T value = default(T);
                foreach (ManagementObject mo in mbsList)
                {
                    // A null property leaves default(T), such as 0 for uint. A boxed value of
                    // another type fails the unboxing cast, which is caught and also yields
                    // default(T).
                    var dcValue = mo[hwproperty];
                    if (dcValue != null)
                        value = (T)dcValue;
                    break;
                }

                return value;
            }
            catch
            {
                return default(T);
            }
        }

        /** Return all values found in collection */
        public static List<T> Identifiers<T>(string hwclass, string hwproperty)
        {
            List<T> result = new List<T>();
            try
            {

                // No scope is given here, so the searcher's default namespace applies.
                ManagementObjectSearcher mbs = new ManagementObjectSearcher("Select " + hwproperty + " From " + hwclass);
                ManagementObjectCollection mbsList = mbs.Get();

                foreach (ManagementObject mo in mbsList)
                {
                    // Null properties become default(T) entries, so positions match instances. A
                    // failed cast ends the loop and returns the entries gathered so far.
                    var dcValue = mo[hwproperty];
                    if (dcValue != null)
                    {
                        result.Add((T)dcValue);
                    }
                    else
                    {
                        result.Add(default(T));
                    }
                }
            }
            catch
            { }
            return result;
        }



        /// <summary>
        /// Copies every property of every instance into plain OzManagedObj lists, so callers can
        /// read them without the WMI objects. Errors return whatever was gathered up to that point.
        /// </summary>
        public static List<OzManagedObj> GetAll(string hwclass)
        {
            var result = new List<OzManagedObj>();
            try
            {
                ManagementObjectSearcher mbs = new ManagementObjectSearcher("root\\CIMV2", "Select * From " + hwclass);
                ManagementObjectCollection mbsList = mbs.Get();

                foreach (ManagementObject mo in mbsList)
                {
                    OzManagedObj temp = new OzManagedObj();
                    foreach (var ps in mo.Properties)
                    {
                        temp.Properties.Add(new IdentifierValue(ps.Name, ps.Value));
                    }
                    result.Add(temp);
                }
            }
            catch
            { }
            return result;
        }

        /** Return the value found for the given volume */
        public static string VolumeIdentifier(string  wmiClass,string wmiProperty,string volume)
        {
            ManagementClass mbs = new ManagementClass(wmiClass);
            ManagementObjectCollection moCol = mbs.GetInstances();


            // Stays "Not supported." unless an instance has a non-empty value for the property and
            // a Caption exactly equal to volume; the first such match wins.
            string result = "Not supported.";
            try
            {
                foreach (ManagementBaseObject mo in moCol)
                {
                    if (mo[wmiProperty] != null)
                    {
                        // Skips an instance whose Caption is missing or unreadable and moves on to
                        // the next.
                        try
                        {
                            string str = mo.Properties[wmiProperty].Value.ToString();
                            if (str != string.Empty && mo.Properties["Caption"].Value.ToString() == volume)
                            {
                                result = str;
                                break;
                            }
                        }
                        catch { }
                    }
                }
            }
            catch
            { }

            return result;
        }

        /// <summary>
        /// Searches by exact, case-sensitive name. It returns null when the property exists but is
        /// not a string, and "" when the property is absent.
        /// </summary>
        public static string GetStringValue(ManagementBaseObject baseObject, string propertyName)
        {
            try
            {
                foreach(var prop in baseObject.Properties)
                {
                    if (prop.Name == propertyName)
                        return prop.Value as string;
                }
            }
            catch
            {}

            return "";
        }
        /// <summary>
        /// The unboxing cast needs the exact type. For example, a UInt32 value under this name
        /// throws inside the try and yields 0, and a null or absent property also yields 0.
        /// </summary>
        public static UInt16 GetUInt16Value(ManagementBaseObject baseObject, string propertyName)
        {
            try
            {
                foreach (var prop in baseObject.Properties)
                {
                    if (prop.Name == propertyName)
                        return (UInt16)prop.Value;
                }
            }
            catch
            { }

            return 0;
        }
        public static UInt32 GetUInt32Value(ManagementBaseObject baseObject, string propertyName)
        {
            try
            {
                foreach (var prop in baseObject.Properties)
                {
                    if (prop.Name == propertyName)
                        return (UInt32)prop.Value;
                }
            }
            catch
            { }

            return 0;
        }

        /// <summary>
        /// Holds the copied property list of one WMI instance.
        /// </summary>
        public class OzManagedObj
        {
            public List<IdentifierValue> Properties { get; set; }

            public OzManagedObj()
            {
                Properties = new List<IdentifierValue>();
            }

        }

        public class IdentifierValue
        {
            public string Name { get; private set; }
            public Object Value { get; private set; }
            public Type ValueType { get; private set; }
            /// <summary>
            /// ValueType records the value's runtime type, or typeof(Nullable) as a marker when the
            /// value is null, so ToString always has a type name to print.
            /// </summary>
            public IdentifierValue(string name, Object value)
            {
                Name = name;
                Value = value;
                if (value != null)
                    ValueType = value.GetType();
                else
                    ValueType = typeof(Nullable);

            }

            /// <summary>
            /// A null value named "Caption" prints as "Caption  Nullable", with two spaces.
            /// </summary>
            public override string ToString()
            {
                return Name + " " + (Value == null ? "" : Value.ToString()) + " " + ValueType.Name;
            }
        }

    }
}
