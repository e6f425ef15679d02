using System;
using System.Globalization;

namespace Torvarex.Common
{
    /// <summary>
    /// an abstract base class for greedy software developers
    /// </summary>
    public abstract class ActivatedObject
    {
        // error message for invalid activation key
        private static string ACTIVATION_FAILURE = "INVALID ACTIVATION KEY";
        // flag to note that this library has been activated
        internal static bool m_activated = false;
        // store of the licensee of this library
        internal static string m_licensee = "Not Activated";
        // store the class checksum of this library
        internal static int m_checksum = Int32.MinValue;

        /// <summary>
        /// this method allows each class library to set the
        /// checksum that will be used to activate the library
        /// it is internal so that the library can only provide a valid
        /// key
        /// </summary>
        internal static int ClassChecksum
        {
            set
            {
                m_checksum = value;
            }
        }

        /// <summary>
        /// the license key for this library
        /// </summary>
        public string ActivationKey
        {
            set
            {
                // clear any value that may be stored
                m_licensee = "";

                // can't activate without a checksum
                if (m_checksum == Int32.MinValue)
                {
                    m_licensee = "CAN'T ACTIVATE UNLESS CHECKSUM IS SET FIRST";
                    return;
                }

                // convert the key to a regular string
                string key = (string)value;
                long keyChunk = Int64.MinValue;

                // check the key for bad values
                if (key.Length % 16 != 0)
                {
                    m_licensee = ACTIVATION_FAILURE;
                    return;
                }
                else
                {
                    // process the 16-digit chunks of the key
                    for (int i = 0; i < key.Length; i += 16)
                    {
                        try
                        {
                            // try to parse the 16-digits hex string
                            keyChunk = Int64.Parse(key.Substring(i, 16), NumberStyles.HexNumber);

                            // reduce the key chunk by using the checksum
                            char keyValidator = (char)((keyChunk / m_checksum));

                            // store the charater to register the licensee
                            m_licensee += keyValidator;
                        }
                        catch (Exception e)
                        {
                            // trap for bad 16-digits hex strings
                            m_licensee = ACTIVATION_FAILURE;
                            return;
                        }
                    }
                }

                // we made it through the characters in the key, enable all features
                m_activated = true;
            }
        }

        /// <summary>
        /// access to the license for this library
        /// </summary>
        public static string Licensee
        {
            get
            {
                return m_licensee;
            }
        }

        /// <summary>
        /// check if the library is activated
        /// </summary>
        public static bool NotActivated
        {
            get
            {
                return !m_activated;
            }
        }

        /// <summary>
        /// check if the library is activate
        /// </summary>
        public static bool Activated
        {
            get
            {
                return m_activated;
            }
        }
    }
}
