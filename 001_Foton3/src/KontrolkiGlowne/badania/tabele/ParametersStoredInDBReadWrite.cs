using System;
using System.Collections.Generic;
using System.Text;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// class creates a pattern for saving data in database, it also has converters from/to string values
    /// 
    /// Klasa tworzy wzór do zapisu/odczytu z bazy danych, dodatkowo posiada konwertery z/do wartości logicznych lub liczbowych na/do typ string
    /// </summary>
    public class ParametersStoredInDBReadWrite
    {
        private DateTime thisDay;
        protected Dictionary<string, string> dictionaryParamerts;
        public bool statusOfCheckBox
        {
            get; private set;
        }
        public bool enabledStatusOfTextBox
        {
            get; private set;
        }
        public string typedPharseInTextBox 
        {
            get; private set;
        }

        

        /// <summary>
        /// Any text other than "True" or "False" (case ignored) yields false, so a missing or
        /// damaged value reads as unchecked.
        /// </summary>
        protected static bool ParseStringToBool(string parameter)
        {
            bool.TryParse(parameter, out bool logicalValue);
            return logicalValue;
        }


        /// <summary>
        /// metoda zwraca wzór do zapisu w bazie danych, uwzględniający: wartość checkboxa, textBoxa oraz tagów
        /// 
        /// method returns the pattern for database storage, including: the value of the checkbox, the Textbox value and tags
        /// </summary>
        /// <returns></returns>
        public string CreatedPatternForSaveInDataBase()
        {
            // Each entry is name, U+0002, value, U+0001, with a U+0001 after the last entry too;
            // CreatingMasterDictionary depends on that layout. Booleans are written as "True" or
            // "False", which ParseStringToBool reads back.
            StringBuilder SettingsParameters = new StringBuilder();

            SettingsParameters.Append("statusOfCheckBox").Append('\u0002').Append(statusOfCheckBox).Append('\u0001');
            SettingsParameters.Append("enabledStatusOfTextBox").Append('\u0002').Append(enabledStatusOfTextBox).Append('\u0001');
            // The typed text must not contain U+0001 or U+0002, since on reading those split the
            // entries and separate name from value.
            SettingsParameters.Append("typedPharseInTextBox").Append('\u0002').Append(typedPharseInTextBox).Append('\u0001');

            return SettingsParameters.ToString();
        }

        /// <summary>
        /// method returns the pattern of readout in database, including: the value of the checkbox, the Textbox value and tags
        /// If a new parameter is added to a program, it should be added to the bottom of this function in the same format.
        /// The requirement of all functions is to keep exactly the same order / semicolon count. 
        /// 
        /// Metoda zwraca wzór do odczytu w bazie danych, uwzględniający: wartość checkboxa, Textbox oraz tagów.
        /// If a new parameter is added to a program, it should be added to the bottom of this function in the same format.
        /// The requirement of all functions is to keep exactly the same order / semicolon count. 
        /// </summary>
        /// <returns></returns>
        public string PatternForReadingParametersFromDataBase
        {
            get
            {
                // Names only, each followed by U+0001, in the same order as
                // CreatedPatternForSaveInDataBase.
                StringBuilder SettingsParameters = new StringBuilder();

                SettingsParameters.Append("statusOfCheckBox").Append('\u0001');
                SettingsParameters.Append("enabledStatusOfTextBox").Append('\u0001');
                SettingsParameters.Append("typedPharseInTextBox").Append('\u0001');

                return SettingsParameters.ToString();
            }
        }


        /// <summary>
        /// this method is used to split string.
        /// 
        /// metoda służąca do dzielenia stringa
        /// </summary>
        /// <param name="settingsParameters">reference to parameter</param>
        /// <param name="sign">parameter for spliting</param>
        /// <returns></returns>
        public string[] SplitSettingsParameters(ref string settingsParameters, char sign)
        {
            return settingsParameters.Split(sign);
        }


        /// <summary>
        /// method create a database pattern for reading parameters from database.
        /// 
        /// metoda tworzy wzorzec dla odczytu parametrów z bazy danych 
        /// </summary>
        /// <param name="settingsParameters"> read parameters, loaded from databse</param>
        /// <returns></returns>
        public Dictionary<string, string> CreatingMasterDictionary(string settingsParameters)
        {
            Dictionary<string, string> dictionaryForParameters = new Dictionary<string, string>();
            string[] collectedParametersFromDataBase = SplitSettingsParameters(ref settingsParameters, '\u0001');

            // The trailing U+0001 leaves an empty last piece, e.g. three entries split into four,
            // so the loop stops at Length - 1.
            for (int i = 0; i < collectedParametersFromDataBase.Length - 1; i++)
            {
                // Each piece must contain U+0002, otherwise index 1 is out of range.
                string[] combinedParameters = SplitSettingsParameters(ref collectedParametersFromDataBase[i], '\u0002');
                string nameParameter = combinedParameters[0];
                string valueParameter = combinedParameters[1];
                // Add throws on a repeated name, so each name may appear only once in the stored
                // string.
                dictionaryForParameters.Add(nameParameter, valueParameter);
            }

            return dictionaryForParameters;
        }

        /// <summary>
        /// metoda zwraca ciąg znaków opisujący datę dzienną.
        /// 
        /// the method returns a string of characters that describe the daily date.
        /// </summary>
        /// <returns></returns>
        public string getDataTime()
        {
            // Day and month are not zero-padded: the fifth of March gives "5-3-" followed by the
            // year.
            thisDay = DateTime.Today;

            StringBuilder czytajDataTime = new StringBuilder();

            czytajDataTime.Append(thisDay.Day).Append('-').Append(thisDay.Month).Append('-').Append(thisDay.Year);

            return czytajDataTime.ToString();
        }


        /// <summary>
        /// method used to set the default parameters.
        /// 
        /// metoda służąca do ustawienia domyślnych wartości parametrów
        /// </summary>
        public void SetDefaultValueInParameters()
        {
            statusOfCheckBox = false;
            enabledStatusOfTextBox = false;
            typedPharseInTextBox = "";
        }

        

        /// <summary>
        /// metoda służąca do sprawdzania czy wczytywane parametry, nie mają wartości pustych.
        /// 
        /// method used to check if the parameters being read have no empty values.
        /// </summary>
        /// <param name="settingsParameters">parametry do wczytania typu string</param>
        public void CheckingIfReadParametersWasSaveInDatabase(string settingsParameters)
        {

            // An empty string means the table was never saved, so defaults are used. The string
            // must not be null, as Equals is called on it.
            if (settingsParameters.Equals(""))
            {
                //ustawiamy wartości domyślne parametrów, jako, ze program nie miał jeszcze nigdy danej tabeli otworzonej, brak jest wartości
                SetDefaultValueInParameters();
            }
            else
            {
                dictionaryParamerts = CreatingMasterDictionary(settingsParameters);
                // All three names must be present; the indexer throws KeyNotFoundException
                // otherwise.
                statusOfCheckBox = ParseStringToBool(dictionaryParamerts["statusOfCheckBox"]);
                enabledStatusOfTextBox = ParseStringToBool(dictionaryParamerts["enabledStatusOfTextBox"]);
                typedPharseInTextBox = dictionaryParamerts["typedPharseInTextBox"];
            }
        }

        public ParametersStoredInDBReadWrite(string settingsParameters)
        { 
            CheckingIfReadParametersWasSaveInDatabase(settingsParameters);
        }
        public ParametersStoredInDBReadWrite(bool statusOfCheckBox, bool enabledStatusOfTextBox, string typedPharseInTextBox)
        {
            this.statusOfCheckBox = statusOfCheckBox;
            this.enabledStatusOfTextBox= enabledStatusOfTextBox;
            this.typedPharseInTextBox = typedPharseInTextBox;
        }
    }
}
