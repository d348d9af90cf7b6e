/*
 * Shared helpers for the other assemblies: a table-driven CRC-32, money and version formatting,
 * CSV field quoting, error display, whole-file text reading and writing, opening a file with its
 * default application, and a generic XML file serializer that returns false on failure instead of
 * throwing. The CRC table is built once, when the class is first used; the other members keep no
 * state between calls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace PT_Common
{
    public enum CHANGED_DATA_TYPE { PREFERENCES, ACTION_ITEM, ADJUSTMENT, TAX_ITEM, CUSTOMER, PRODUCT, PURCHASE }

    /// <summary>
    /// Signature for change callbacks, carrying the kind of data that changed and a uint id.
    /// </summary>
    public delegate void DataChangedDelegate(CHANGED_DATA_TYPE type, uint id);

    public static class Common
    {
        /// <summary>
        /// Built once by the static initializer; entry n is the CRC of the single byte n, so CRC32
        /// can take eight bits in one step.
        /// </summary>
        private static readonly uint[] _crcTable = CreateCrcTable();

        private static uint[] CreateCrcTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    // Reflected form of the CRC-32 polynomial: shift right, and XOR in the
                    // polynomial whenever a 1 bit falls out, eight times per byte; table[1] comes
                    // out as 0x77073096.
                    c = ((c & 1) != 0) ? (0xEDB88320 ^ (c >> 1)) : (c >> 1);
                }
                table[n] = c;
            }
            return table;
        }

        /// <summary>
        /// The standard CRC-32 over the first length bytes of data, continued from crc.
        /// </summary>
        public static uint CRC32(byte[] data, int length, uint crc)
        {
            // Inverting on entry and on exit lets a result be passed back in as crc to continue
            // over the next chunk; start with 0. From 0, the ASCII bytes of "123456789" give
            // 0xCBF43926. length must not exceed data.Length.
            crc = ~crc;
            for (int i = 0; i < length; i++)
            {
                // The low byte of the running CRC XOR the data byte picks the table entry; the
                // rest of the CRC shifts down one byte.
                crc = _crcTable[(crc ^ data[i]) & 0xFF] ^ (crc >> 8);
            }
            return ~crc;
        }

        /// <summary>
        /// Always two decimals after a literal dollar sign, so 1234.5 gives "$1234.50", and a
        /// negative value puts the minus first, as in "-$3.00".
        /// </summary>
        public static string FormatDollars(decimal value)
        {
            return value.ToString("$0.00");
        }

        public static string FormatDollarsFull(decimal value)
        {
            // Keeps two to four decimals: 1.5 gives "$1.50", and 1.23456 rounds to "$1.2346".
            return value.ToString("$0.00##");
        }

        public static string FormatDollarsCommas(decimal value)
        {
            return value.ToString("#,##0.00");
        }

        public static string FormatDollarsNoSign(decimal value)
        {
            return value.ToString("0.00");
        }

        /// <summary>
        /// One field of a CSV line: text holding a comma, a quote or a line break is put in quotes,
        /// with its quotes doubled; other text is left as it is.
        /// </summary>
        public static string CsvField(string text)
        {
            // Null comes back as null; text such as a "b" comes back in quotes with its inner
            // quotes doubled, giving "a ""b""".
            if (text == null || text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        public static string FormatVersion(uint version)
        {
            // The last two decimal digits are the minor part, padded to two places: 205 gives
            // "2.05", 1234 gives "12.34" and 7 gives "0.07".
            return string.Format("{0}.{1:D2}", version / 100, version % 100);
        }

        public static void DisplayException(Exception e, string what)
        {
            MessageBox.Show(e.Message, what, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static string ReadTextFile(string fileName)
        {
            return File.ReadAllText(fileName);
        }

        public static void WriteTextFile(string fileName, string text)
        {
            File.WriteAllText(fileName, text);
        }

        /// <summary>
        /// Opens the file with its default application.
        /// </summary>
        public static void ExecuteFile(string fileName)
        {
            // On Windows the name goes straight to Process.Start; elsewhere xdg-open opens it,
            // with the name in quotes so that spaces keep it one argument.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Process.Start(fileName);
            }
            else
            {
                Process.Start("xdg-open", "\"" + fileName + "\"");
            }
        }

        public static class XMLFileSerializer<T>
        {
            public static bool Serialize(string fileName, T data)
            {
                try
                {
                    // Any exception, such as an unwritable path or a type that XmlSerializer can't
                    // handle, becomes a false return; an existing file is overwritten.
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    using (StreamWriter writer = new StreamWriter(fileName))
                    {
                        serializer.Serialize(writer, data);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            public static bool Deserialize(string fileName, ref T data)
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    using (XmlTextReader reader = new XmlTextReader(fileName))
                    {
                        // A document that holds a DTD throws here and so returns false; with no
                        // resolver, no outside resources are fetched.
                        reader.DtdProcessing = DtdProcessing.Prohibit;
                        reader.XmlResolver = null;
                        data = (T)serializer.Deserialize(reader);
                    }
                    // A read that yields null still counts as a failure; if an exception is
                    // thrown, data keeps its old value.
                    return data != null;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
