/*
 * Lists the serial ports the system reports, each rewritten as "COM" plus the digits found in its
 * name, and sorts them.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace RALLARIO.LocalReader.Base
{
    public class PortNames
    {
        public static List<string> GetPortNames()
        {

            List<string> names = new List<string>();
            foreach (string name in SerialPort.GetPortNames())
            {
                string comName = "COM";
                // Keeps only the digits, so a name with no digits becomes just "COM", and
                // duplicates are kept.
                foreach (char c in name)
                {
                    if (char.IsDigit(c))
                    {
                        comName += c.ToString();
                    }
                }
                names.Add(comName);
            }
            // Sorts as strings, so "COM10" comes before "COM2".
            names.Sort();
            return names;
        }
    }
}
