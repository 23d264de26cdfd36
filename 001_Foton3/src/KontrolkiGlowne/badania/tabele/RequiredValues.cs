/*
 * Holds one required-value definition loaded as four strings: tag name, description, sign code and
 * order.
 */
using System.Collections.Generic;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    public class RequiredValues
    {
        private string tagName;
        private string description;
        private string sign;
        private string order;
        public string TagName { get => tagName; set => tagName = value; }
        public string Description { get => description; set => description = value; }
        public string Sign { get => sign; set => sign = value; }
        public string Order { get => order; set => order = value; }

        /// <summary>
        /// Takes the fields by position 0 to 3, so a list with fewer than four entries throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public RequiredValues(List<string> loadValueFromFile)
        {
            tagName = loadValueFromFile[0];
            description = loadValueFromFile[1];
            sign = loadValueFromFile[2];
            order = loadValueFromFile[3];
        }
    }
}
