using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace MELSALIO.FXM.CipDatatypes.Example
{
    /// <summary>
    /// Reads FXM assemblies from XML files and prints them in instance id order
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Reads each named file as an <see cref="FxmAssembly"/>, sorts the assemblies and prints one line each
        /// </summary>
        /// <param name="args">The paths of the XML files to read</param>
        /// <returns>0 on success, 1 when no file is named</returns>
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- ASSEMBLY.xml [ASSEMBLY.xml ...]");
                return 1;
            }

            var serializer = new XmlSerializer(typeof(FxmAssembly));
            var assemblies = new List<FxmAssembly>();
            foreach (var path in args)
            {
                using (var reader = File.OpenText(path))
                {
                    assemblies.Add((FxmAssembly)serializer.Deserialize(reader));
                }
            }

            assemblies.Sort();
            foreach (var assembly in assemblies)
            {
                Console.WriteLine(
                    $"{assembly.InstanceId} {(assembly.IsInputAssembly ? "input" : "output")}: " +
                    $"{assembly.Members.Count} members, DataBitSize {assembly.DataBitSize}, " +
                    $"DeviceDataStartIndex {assembly.DeviceDataStartIndex}");
            }

            return 0;
        }
    }
}
