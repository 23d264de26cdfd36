/*
 * Reads resources embedded in the executing assembly, all named under the "foton3.resource."
 * prefix, and either returns them as objects (an Image, an XmlDocument, a list of names) or copies
 * them out to files on disk. Every static method reads from one static Assembly field, which the
 * static constructor sets and each instance constructor sets again. The XML loaders and file-copy
 * methods catch any exception and return null, so callers must check for null. LoadImage returns
 * null when the resource is absent.
 */
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Collections.Generic;
using System.Xml;

namespace foton3.resource
{
    public class Zasoby
    {
        private static Assembly _assembly;

        static Zasoby()
        {
            _assembly = Assembly.GetExecutingAssembly();
        }

        public Zasoby()
        {
            _assembly = Assembly.GetExecutingAssembly();
        }

        public static Image LoadDefaultLogo()
        {
            // The name is passed without the prefix because LoadImage adds it, giving
            // "foton3.resource.Other.defaultLogo.png".
            return LoadImage("Other.defaultLogo.png");
        }
        public static Image LoadImage(string nazwa)
        {
            Image img = null;
            // Names are accepted with or without the namespace prefix. For example, "Other.x.png"
            // becomes "foton3.resource.Other.x.png", while an already-prefixed name is used
            // unchanged.
            if (!nazwa.StartsWith("foton3.resource."))
            {
                nazwa = "foton3.resource." + nazwa;
            }
            Stream stream = _assembly.GetManifestResourceStream(nazwa);
            if (stream != null)
            {
                // The resource is copied into a MemoryStream that is left open and given to
                // Image.FromStream, since an Image needs its source stream readable for as long as
                // the image is used. The manifest stream can then be closed.
                MemoryStream ms = new MemoryStream();
                stream.CopyTo(ms);
                ms.Position = 0;
                img = Image.FromStream(ms);
                stream.Close();
                stream.Dispose();
            }
            return img;
        }
        
        /// <summary>
        /// Copies the RTF resource for lang to path and returns path. If no resource exists for
        /// lang, nothing is written and a fallback is returned instead, such as lang "en" giving
        /// the executable's folder plus "\DATA\en\AktyPrawne.rtf". Any exception yields null.
        /// </summary>
        public static string backUpDefaultAktyPrawne(string path, string lang)
        {
            try
            {
                string name = "foton3.resource.Other.AktyPrawne_" + lang + ".rtf";
                Stream stream = _assembly.GetManifestResourceStream(name);
                if (stream != null)
                {
                    int read = 0;
                    byte[] buffer = new byte[256];
                    // FileMode.Create overwrites an existing file. The loop copies 256-byte chunks
                    // and stops after the first read that returns fewer than 256 bytes.
                    using (FileStream fs = new FileStream(path, FileMode.Create))
                        do
                        {
                            read = stream.Read(buffer, 0, 256);
                            fs.Write(buffer, 0, read);
                        } while (read == 256);

                    stream.Close();
                    stream.Dispose();
                    return path;
                }
                return System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\DATA\\" + lang + "\\AktyPrawne.rtf";
                }
            catch (System.Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Returns null both when the resource is missing and when loading or parsing it throws.
        /// </summary>
        public static XmlDocument loadXML(string xmlName)
        {
            try
            {
                string name = "foton3.resource.Other." + xmlName;
                Stream stream = _assembly.GetManifestResourceStream(name);
                if (stream != null)
                {
                    XmlDocument xmlTlumaczenie = new XmlDocument();
                    xmlTlumaczenie.Load(stream);
                    stream.Close();
                    stream.Dispose();
                    return xmlTlumaczenie;
                }
            }
            catch (System.Exception)
            {
                return null;
            }
            return null;
        }

        public static XmlDocument WczytaniePlikuZeWzorcamiWymaganychWartosci(string xmlName)
        {
            try
            {
                string name = "foton3.resource.Other." + xmlName;
                Stream stream = _assembly.GetManifestResourceStream(name);
                if (stream != null)
                {
                    XmlDocument xmlWzorceDanychWymaganych = new XmlDocument();
                    xmlWzorceDanychWymaganych.Load(stream);
                    stream.Close();
                    stream.Dispose();
                    return xmlWzorceDanychWymaganych;
                }
            }
            catch (System.Exception)
            {
                return null;
            }
            return null;
        }

        public static string[] LoadElementList(string lokalizacja)
        {
            // lokalizacja is matched against full manifest names, case-sensitively. A prefix such
            // as "foton3.resource.Other." matches the names the other methods use, while "Other."
            // alone does not.
            string[] namespaces = _assembly.GetManifestResourceNames();
            List<string> filtered = new List<string>();
            foreach (string nazwa in namespaces)
            {
                if (nazwa.StartsWith(lokalizacja))
                    filtered.Add(nazwa);
            }
            return filtered.ToArray();
        }

        public static string GetTeoriaPomiarowa(string path, string name)
        {
            try
            {
                // Only the directory of path is kept, and the output file is named after name. For
                // example, path "C:\x\doc.txt" with name "A" writes "C:\x\A.rtf".
                path = System.IO.Path.GetDirectoryName(path) + "\\";
                string nameOrg = "foton3.resource.Other.TeoriaPomiarowa." + name + ".rtf";
                Stream stream = _assembly.GetManifestResourceStream(nameOrg);
                if (stream != null)
                {
                    int bufforSize = 256;
                    int read = 0;
                    byte[] buffer = new byte[bufforSize];
                    using (FileStream fs = new FileStream(path + name + ".rtf", FileMode.Create))
                        do
                        {
                            read = stream.Read(buffer, 0, bufforSize);
                            fs.Write(buffer, 0, read);
                        } while (read == bufforSize);

                    stream.Close();
                    stream.Dispose();
                    return path + name + ".rtf";
                }
            }
            catch (System.Exception)
            {
                return null;
            }
            // Reached only when no resource exists for name, in which case no file is created.
            return null;
        }

    }
}
