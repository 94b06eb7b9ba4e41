using System;
using System.Reflection;
using System.Security;
using Microsoft.Win32;

namespace ProtoReg {
    internal class Program {
        private static void Main(string[] args) {
            try {
                RegistryKey preset = Registry.ClassesRoot.OpenSubKey(@"preset\shell\open\command", true);
                if (preset == null){
                    Registry.ClassesRoot.CreateSubKey(@"preset\shell\open\command");
                }

                preset = Registry.ClassesRoot.OpenSubKey(@"preset\shell\open\command", true);
                preset.SetValue("", string.Format("\"{0}\" \"%1\"", Assembly.GetExecutingAssembly().Location), RegistryValueKind.ExpandString);

                RegistryKey regKeyMagnet = Registry.ClassesRoot.OpenSubKey("preset", true);
                regKeyMagnet.SetValue("", "URL:SampleHub.example preset");
                regKeyMagnet.SetValue("URL Protocol", "");
            }
            catch (SecurityException) {
                Console.WriteLine("Please run with Administrator privileges");
            }
        }
    }
}
