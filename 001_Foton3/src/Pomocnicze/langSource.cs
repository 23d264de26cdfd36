/*
 * Builds language pick menus and finds per-language files in subfolders of the DATA folder under
 * Program.katalogEXE. A subfolder counts as a language only when it holds flag.png and the file
 * for the requested kind: lang.xml for interface text, or flag.png again for flags. plik and
 * katalog supply the file name and base folder that each public method joins with the language
 * folder name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Foton3.DastawcyDanych.Protocol;
namespace Foton3.Pomocnicze
{
    public class langSource
    {
        /// <summary>
        /// Clears the menu, then adds one radio item for each qualifying folder, named after the
        /// folder and showing its flag, in the order Directory.GetDirectories returns them. The
        /// click handler is attached only when onClick is not null. A missing DATA folder makes
        /// GetDirectories throw.
        /// </summary>
        public static void GenerateLangList(typJezyka element, ref ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem menu, FuncSelectLangWithMenuItemsDelegate onClick)
        {
            string[] dir = Directory.GetDirectories(katalog(element));
            menu.Items.Clear();
            for (int i = 0; i < dir.Length; i++)
            {
                if (File.Exists(dir[i] + "\\flag.png") &&
                    File.Exists(dir[i] + "\\" + plik(element)))
                {
                    ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton subitem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
                    // The parent of the flag path is the language folder itself, so
                    // DATA\EN\flag.png gives the text EN.
                    subitem.Text = Directory.GetParent(dir[i] + "\\flag.png").Name;
                    subitem.Image = System.Drawing.Image.FromFile(dir[i] + "\\flag.png");                  
                    if(onClick!=null)
                        subitem.Click += new EventHandler(onClick);
                    menu.Items.Add(subitem);
                }
            }
        }

        /// <summary>
        /// Works like the overload above, for a top-level context menu instead of a menu item.
        /// </summary>
        public static void GenerateLangList(typJezyka element, ref ComponentFactory.Krypton.Toolkit.KryptonContextMenu menu, FuncSelectLangWithMenuItemsDelegate onClick)
        {
            string[] dir = Directory.GetDirectories(katalog(element));
            menu.Items.Clear();
            for (int i = 0; i < dir.Length; i++)
            {
                if (File.Exists(dir[i] + "\\flag.png") &&
                    File.Exists(dir[i] + "\\" + plik(element)))
                {
                    ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton subitem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuRadioButton();
                    subitem.Text = Directory.GetParent(dir[i] + "\\flag.png").Name;
                    subitem.Image = System.Drawing.Image.FromFile(dir[i] + "\\flag.png");
                    if(onClick !=null)
                        subitem.Click += new EventHandler(onClick);
                    menu.Items.Add(subitem);
                }
            }
        }
        private static string plik(typJezyka element)
        {
            switch (element)
            {
                case typJezyka.Interfejs: return "lang.xml";
                case typJezyka.Flag: return "flag.png";
            }
            return null;
        }
        private static string katalog(typJezyka element)
        {
            switch (element)
            {
                case typJezyka.Interfejs:
                case typJezyka.Flag:
                    // The trailing backslash lets callers append the language folder name
                    // directly.
                    return Program.katalogEXE + "DATA\\";

            }
            return null;
        }

        public static System.Drawing.Image GetLangFlag(string lang)
        {
            if (File.Exists(katalog(typJezyka.Flag) + lang + "\\" + plik(typJezyka.Flag)))
                return System.Drawing.Image.FromFile(katalog(typJezyka.Flag) + lang + "\\" + plik(typJezyka.Flag));
            return null;
        }

        public static string PathToLangXML(string lang)
        {
            // Falls back to the PL folder when the language has no lang.xml. That fallback path is
            // returned without checking that it exists.
            if (File.Exists(katalog(typJezyka.Interfejs) + lang + "\\" + plik(typJezyka.Interfejs)))
                return katalog(typJezyka.Interfejs) + lang + "\\" + plik(typJezyka.Interfejs);
            else
                return katalog(typJezyka.Interfejs) + "PL\\" + plik(typJezyka.Interfejs);
        }

        public enum typJezyka
        {
            Interfejs,
            Flag
        }


        public delegate void FuncSelectLangWithMenuItemsDelegate(object sender, EventArgs e);
    }
}
