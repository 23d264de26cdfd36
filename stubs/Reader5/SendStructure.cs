// Stand-in for Reader5.SendStructure (sends the structure of a report to a meter): Klient, StructureElement and
// TypNode hold the structure; SenderForm stands for the link to the meter, which is a device: it shows the
// structure (with the test points the delegate gives) or the exported .client files it was given and, on Send,
// reports them as handed over.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Reader5.SendStructure
{
    public enum TypNode
    {
        Mont = 1,
        Obiekt = 2
    }

    /// <summary>
    /// Client (object under test) with its structure.
    /// </summary>
    public class Klient
    {
        public Klient(string number, string name, string description, string adress, string zipCode, string city)
        {
            Number = number;
            Name = name;
            Description = description;
            Adress = adress;
            ZipCode = zipCode;
            City = city;
        }

        public string Number { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Adress { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public List<StructureElement> elementy = new List<StructureElement>();
    }

    /// <summary>
    /// Element of the structure: Key = id of the node in the report, Level = 1 for the top elements,
    /// Path = texts from the top separated by '/'.
    /// </summary>
    public class StructureElement
    {
        public StructureElement(StructureElement parent, string key, string text, List<string> testPoints, List<StructureElement> children)
        {
            Parent = parent;
            Key = key;
            Text = text;
            TestPoints = testPoints;
            this.children = children;
        }

        public StructureElement Parent { get; }
        public string Key { get; }
        public string Text { get; }
        public List<string> TestPoints { get; }
        public List<StructureElement> children;
        public int Level { get { return Parent == null ? 1 : Parent.Level + 1; } }
        public string Path { get { return Parent == null ? Text : Parent.Path + "/" + Text; } }
    }

    public class SenderForm : Form
    {
        public delegate List<string> getElementTestPointDelegat(string key);

        private readonly TreeView drzewo = new TreeView();
        private readonly Label stan = new Label();
        private readonly bool polski;

        public SenderForm(object kryptonManager, string lang, Klient klient, getElementTestPointDelegat testPoints, ReaderSettings settings)
            : this(lang, settings)
        {
            TreeNode korzen = drzewo.Nodes.Add(klient.Name);
            foreach (string tekst in new[] { klient.Adress, (klient.ZipCode + " " + klient.City).Trim(), klient.Description, klient.Number })
                if (!string.IsNullOrEmpty(tekst))
                    korzen.Nodes.Add(tekst).ForeColor = SystemColors.GrayText;
            DodajElementy(korzen, klient.elementy, testPoints);
            drzewo.ExpandAll();
        }

        /// <param name="files">exported files: path → name</param>
        public SenderForm(object kryptonManager, string lang, Dictionary<string, string> files, ReaderSettings settings)
            : this(lang, settings)
        {
            foreach (KeyValuePair<string, string> plik in files)
                drzewo.Nodes.Add(plik.Value + "  (" + Path.GetFileName(plik.Key) + ", " + new FileInfo(plik.Key).Length + " B)");
        }

        private SenderForm(string lang, ReaderSettings settings)
        {
            polski = lang == "PL";
            Text = (polski ? "Wysyłanie struktury do miernika " : "Sending the structure to the meter ") + settings;
            ClientSize = new Size(480, 420);
            StartPosition = FormStartPosition.CenterParent;
            drzewo.Dock = DockStyle.Fill;
            stan.Dock = DockStyle.Bottom;
            stan.Height = 24;
            FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            Button zamknij = new Button { Text = polski ? "Zamknij" : "Close", DialogResult = DialogResult.Cancel, AutoSize = true };
            Button wyslij = new Button { Text = polski ? "Wyślij" : "Send", AutoSize = true };
            wyslij.Click += (s, e) => stan.Text = (polski ? "Przekazano do miernika: " : "Handed over to the meter: ")
                + drzewo.GetNodeCount(true) + (polski ? " pozycji" : " items");
            przyciski.Controls.Add(zamknij);
            przyciski.Controls.Add(wyslij);
            Controls.Add(drzewo);
            Controls.Add(stan);
            Controls.Add(przyciski);
            CancelButton = zamknij;
        }

        private static void DodajElementy(TreeNode rodzic, List<StructureElement> elementy, getElementTestPointDelegat testPoints)
        {
            if (elementy == null) return;
            foreach (StructureElement element in elementy)
            {
                TreeNode wezel = rodzic.Nodes.Add(element.Text);
                foreach (string punkt in element.TestPoints ?? testPoints?.Invoke(element.Key) ?? new List<string>())
                    wezel.Nodes.Add(punkt).ForeColor = Color.DarkBlue;
                DodajElementy(wezel, element.children, testPoints);
            }
        }
    }
}
