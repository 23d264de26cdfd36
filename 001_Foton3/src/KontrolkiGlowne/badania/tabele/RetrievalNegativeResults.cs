/*
 * Checks one value against a required-value condition. The constructor converts the string with
 * the helper, asks RequiredValueCondition.IsCorrect and stores the answer in ConditionForColor.
 */
using System.Drawing;
using Foton3.Pomocnicze;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// class retrieves protocols that fail in standards
    /// 
    /// Klasa odzyskuje protokoły, które nie spełniają norm
    /// </summary>
    public class RetrievalNegativeResults
    {
        private bool conditionForColor;
        public bool ConditionForColor { get => conditionForColor; }
        private RequiredValueCondition requiredValueCondition;
        private double valueForCalculate;

        private Color FulfilledConditionTextColor = Color.Black;
        private Color FuilfilledConditionBackgroundColor = Color.White;
        private Color NotFulfilledConditionTextColor = Color.Black;
        private Color NotFulfilledConitionBackgroundColor = Color.Red;

        public RetrievalNegativeResults(string value, RequiredValueCondition RequiredValueCondition)
        {
            valueForCalculate = KlasaPomocnicza.ConvertToDouble(value);
            requiredValueCondition = RequiredValueCondition;

            // The result is computed once, here; nothing in this class calls Calculate again, so a
            // new value needs a new instance.
            Calculate();
        }

        protected void Calculate()
        {
            conditionForColor = requiredValueCondition.IsCorrect(valueForCalculate);
        }
    }
}
