/*
 * Loads the embedded Anton_Regular font bytes into a private font collection and prints its size
 * and family name. It then prints the width and height of each bitmap exposed as a static
 * non-public property on Resources.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using ValorantStreamOverlay.Properties;

namespace ResourcesExample
{
    internal static class Program
    {
        private static void Main()
        {
            byte[] font = Resources.Anton_Regular;
            var fonts = new PrivateFontCollection();
            // Pinning stops the garbage collector from moving the array while AddMemoryFont reads
            // it through a raw pointer.
            GCHandle handle = GCHandle.Alloc(font, GCHandleType.Pinned);
            try
            {
                fonts.AddMemoryFont(handle.AddrOfPinnedObject(), font.Length);
            }
            finally
            {
                handle.Free();
            }
            Console.WriteLine("Anton_Regular: " + font.Length + " bytes, family " + fonts.Families[0].Name);

            // The Resources properties are static and non-public, so NonPublic is needed to find
            // them, and GetValue(null) works because no instance is required.
            foreach (PropertyInfo property in typeof(Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic))
            {
                if (property.PropertyType == typeof(Bitmap))
                {
                    var bitmap = (Bitmap)property.GetValue(null);
                    Console.WriteLine(property.Name + ": " + bitmap.Width + "x" + bitmap.Height);
                }
            }
        }
    }
}
