/*
 * Builds the local hardware description lazily and derives a station ID from its endpoint
 * identifier and an upper-cased product name.
 */
using System;

namespace DalraVel
{
    public class OzFeatureMyComputer
    {
        public OzHardwareDescription _localHardwareDescription;
        
        /// <summary>
        /// Together with the double-checked lock below, this makes Create run only once, as long as
        /// callers go through this property. The field itself is public and can also be set
        /// directly.
        /// </summary>
        public OzHardwareDescription LocalHardwareDescription => _localHardwareDescription ?? determineHardwareDescription();

        private OzHardwareDescription determineHardwareDescription()
        {
            if (_localHardwareDescription != null)
                return _localHardwareDescription;

            // The second null check inside the lock stops a thread that waited here from creating
            // a second description.
            lock (this)
            {
                if (_localHardwareDescription != null)
                    return _localHardwareDescription;

                _localHardwareDescription = OzHardwareDescription.Create();
                return _localHardwareDescription;
            }
        }


        private string _stationID;
        /// <summary>
        /// Computed on first read and cached; later ProductName changes are ignored. Example:
        /// ProductName "my app" is stored as "MY APP", giving "&lt;endpoint&gt;_MY_APP".
        /// </summary>
        public string StationID
        {
            get
            {
                if (!string.IsNullOrEmpty(_stationID)) 
                    return _stationID;

                var preformatted = ProductName.Replace(' ', '_');
                _stationID = LocalHardwareDescription.EndpointIdentifier + "_" + preformatted;
                return _stationID;
            }
        }

        private string _productName = "OZEKI_10";
        public string ProductName
        {
            set
            {
                // Upper-cased with the invariant culture; null stays null.
                _productName = value?.ToUpperInvariant();
            }
            get
            {
                return _productName;
            }
        }
    }
}
