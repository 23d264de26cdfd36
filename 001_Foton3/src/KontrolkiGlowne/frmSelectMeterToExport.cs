/*
 * Modal choice of a meter model through three radio buttons; the caller reads MeterModel after the
 * dialog closes. Captions come from the language file, keyed by the form's Name.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader5;

namespace Foton3.KontrolkiGlowne
{
    /// <summary>
    /// Wybór miernika, do którego wysyłana (lub dla którego drukowana) jest struktura protokołu.
    /// </summary>
    public partial class frmSelectMeterToExport : KryptonForm
    {
        public frmSelectMeterToExport()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, this.Name, this.Name);
        }

        public ReaderSettings.MeterModel MeterModel
        {
            get
            {
                if (radioMPI540.Checked)
                    return ReaderSettings.MeterModel.MPI540;
                if (radioMPI540PV.Checked)
                    return ReaderSettings.MeterModel.MPI502;
                // MPI530 is the fallback when neither other button is checked, matching its
                // checked default.
                return ReaderSettings.MeterModel.MPI530;
            }
        }
    }
}
