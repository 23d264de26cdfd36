using System;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne
{
    /// <summary>
    /// Trzyma jeden widok dziecka w obszarze roboczym okna głównego (MDIPanel). Ustawienie nowego
    /// widoku zamyka poprzedni; każda zmiana zgłaszana jest zdarzeniem oknoDzieckaChange.
    /// </summary>
    public class classMdiChildUserControl
    {
        public delegate void oknoDzieckaChangeEventHandler(Type typOkna, childUserControl oknoDziecka);
        public event oknoDzieckaChangeEventHandler oknoDzieckaChange;

        private MainFormClass owner;
        private childUserControl _oknoDziecka;

        public classMdiChildUserControl(MainFormClass owner)
        {
            this.owner = owner;
        }

        public childUserControl oknoDziecka
        {
            get { return _oknoDziecka; }
            set
            {
                Zamknij();
                _oknoDziecka = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    owner.MDIPanel.Controls.Add(value);
                    value.Show();
                }
                oknoDzieckaChange?.Invoke(GetTypOknoDziecka, _oknoDziecka);
            }
        }

        /// <summary>
        /// Typ aktualnego widoku (null gdy żadnego nie ma).
        /// </summary>
        public Type GetTypOknoDziecka
        {
            get { return _oknoDziecka?.GetType(); }
        }

        public void ZamknijOknoDziecka()
        {
            if (_oknoDziecka == null) return;
            Zamknij();
            oknoDzieckaChange?.Invoke(null, null);
        }

        /// <summary>
        /// Zmienione dane widoku są zapisywane przed jego zamknięciem i usunięciem.
        /// </summary>
        private void Zamknij()
        {
            if (_oknoDziecka == null) return;
            if (_oknoDziecka.isModified)
                _oknoDziecka.SaveData(true);
            _oknoDziecka.Zamknij();
            owner.MDIPanel.Controls.Remove(_oknoDziecka);
            _oknoDziecka.Dispose();
            _oknoDziecka = null;
        }
    }
}
