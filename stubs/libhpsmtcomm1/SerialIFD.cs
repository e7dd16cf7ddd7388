// Stand-in for the maker's communication library (libhpsmtcomm1), which cannot be had here.
// There is no serial line: the drivers are read from the text file that the environment
// variable LIBHPSMTCOMM1_DRIVERS names, one line a driver (see stubs/drivers.txt). A port named
// alone on a line is a port with no driver.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace libhpsmtcomm1.ifd
{
    public class SerialIFD
    {
        private List<string[]> m_Drivers = new List<string[]>();
        private bool m_IsOpen;

        private static List<string[]> ReadDriversFile()
        {
            var lines = new List<string[]>();
            string fileName = Environment.GetEnvironmentVariable("LIBHPSMTCOMM1_DRIVERS");
            if (string.IsNullOrEmpty(fileName))
            {
                return lines;
            }
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] fields = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length > 0 && !fields[0].StartsWith("#"))
                {
                    lines.Add(fields);
                }
            }
            return lines;
        }

        public static string[] GetPortNames()
        {
            return ReadDriversFile().Select(f => f[0]).Distinct().ToArray();
        }

        public void open(ref string port)
        {
            string name = port;
            List<string[]> lines = ReadDriversFile().Where(f => f[0] == name).ToList();
            if (lines.Count == 0)
            {
                throw new IOException("The port '" + port + "' does not exist.");
            }
            m_Drivers = lines.Where(f => f.Length > 1).ToList();
            m_IsOpen = true;
        }

        public bool IsOpen()
        {
            return m_IsOpen;
        }

        /// <summary>The stand-in answers at once, so there is no time to wait.</summary>
        public void SetRecvTimeout(int timeout)
        {
        }

        public void close(bool wait)
        {
            m_IsOpen = false;
        }

        /// <summary>The fields of the driver at this address; no driver answers NAK.</summary>
        internal string[] Answer(int address)
        {
            if (!m_IsOpen)
            {
                throw new InvalidOperationException("The port is not open.");
            }
            string[] driver = m_Drivers.FirstOrDefault(f => int.Parse(f[1]) == address);
            if (driver == null)
            {
                throw new IOException("NAK from address " + address + ".");
            }
            return driver;
        }
    }
}
