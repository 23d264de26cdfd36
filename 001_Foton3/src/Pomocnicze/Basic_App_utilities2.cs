/*
 * Turns one required value into stepped values for a second and third area, and checks a measured
 * value against any of the three areas. RequiredTripleValueCondition calls
 * AreaLuminescenceCalculator each time its ConditionValue is set, so the area values come from the
 * tag name and value present at that moment. AreasValueCalculation holds similar step tables that
 * need no tag. myLang3 lets two control kinds reload their own text when language text is loaded.
 */
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;
using Foton3.KontrolkiGlowne;
using Foton3.KontrolkiGlowne.navigationBar;
using Foton3.Pomocnicze;
using Foton3.Properties;
using Reader5;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Foton3.Pomocnicze
{
    public static class AreaLuminescenceCalculator
    {
        /// <summary>
        /// For tag ROW_AverageE the first area value is mapped down a step table: 750 or more gives
        /// 500, 500 gives 300, 300 gives 200 and 200 gives 150. Anything below 200 returns
        /// currentEValue instead of a table value. Any other tag returns firstAreaValue unchanged.
        /// Example: 600 falls in the 500 band and yields 300.
        /// </summary>
        public static double SecondAreaValue(string tagName,double firstAreaValue,double currentEValue)
        {
            if (tagName == "ROW_AverageE")
            {
                if (firstAreaValue >= 750)
                {
                    return 500;
                }
                else if (firstAreaValue >= 500)
                {
                    return 300;
                }
                else if (firstAreaValue >= 300)
                {
                    return 200;
                }
                else if (firstAreaValue >= 200)
                {
                    return 150;
                }
                else if (firstAreaValue >= 150)
                {
                    return currentEValue;
                }
                else if(firstAreaValue >= 100)
                {
                    return currentEValue;
                }
                else 
                    return currentEValue;
            }
            return firstAreaValue;
        }
        /// <summary>
        /// Uses the same band layout with its own table: 300 and 200 both give 75, and values under
        /// 100 give 20. Any other tag returns firstAreaValue, so 400 under another tag gives 400.
        /// </summary>
        public static double ThirdAreaValue(string tagName, double firstAreaValue)
        {
            if (tagName == "ROW_AverageE")
            {
                if (firstAreaValue >= 750)
                {
                    return 150;
                }
                else if (firstAreaValue >= 500)
                {
                    return 100;
                }
                else if (firstAreaValue >= 300)
                {
                    return 75;
                }
                else if (firstAreaValue >= 200)
                {
                    return 75;
                }
                else if (firstAreaValue >= 150)
                {
                    return 50;
                }
                else if (firstAreaValue >= 100)
                {
                    return 30;
                }
                else
                    return 20;
            }
            return firstAreaValue;
        }
    }

    internal class AreasValueCalculation
    {
        /// <summary>
        /// Tag-free form of the second-area steps. Values under 200 pass through unchanged, so 180
        /// returns 180 while 750 returns 500.
        /// </summary>
        public static double calculateArea2(double value)
        {
            if (value >= 750)
                return 500;
            else if (value >= 500)
                return 300;
            else if (value >= 300)
                return 200;
            else if (value >= 200)
                return 150;
            else
                return value;
        }

        /// <summary>
        /// Positive values are divided by three, so 90 gives 30. Zero or a negative value gives 1.
        /// </summary>
        public static double calculateArea3(double value)
        {
            if (value > 0)
                return value / 3;
            else
                return 1;
        }

        /// <summary>
        /// Only the range 50 to 100, both ends inclusive, gives 20. Values between 100 and 150, and
        /// values under 50, fall to 0, so 120 returns 0.
        /// </summary>
        public static double calculateArea2Ext(double value)
        {
            if (value >= 500)
                return 100;
            else if (value >= 300)
                return 75;
            else if (value >= 200)
                return 50;
            else if (value >= 150)
                return 30;
            else if (value >= 50 && value <=100)
                return 20;
            else
                return 0;
        }
    }
    public class myLang3 : Lang
    {
        public myLang3(string fileName, string rootName) : base(fileName, rootName)
        {

        }

        /// <summary>
        /// Uses Settings as the root name when none is given.
        /// </summary>
        public myLang3(string fileName) : this(fileName, "Settings")
        {
        }
        public myLang3(Stream file, string rootName) : base(file, rootName)
        {
        }

        public myLang3(Stream file) : this(file, "Settings")
        {
        }

        /// <summary>
        /// Two control kinds reload their own text here and return true. Any other control returns
        /// false and gets no reload.
        /// </summary>
        public override bool CzyPominacBoWczytaSieSama(Control kontrolka)
        {
            if (kontrolka is childUserControl)
            {
                ((childUserControl)kontrolka).ReloadLang();
                return true;
            }
            else if (kontrolka is navigationControlClass)
            {
                ((navigationControlClass)kontrolka).RealodLang();
                return true;
            }
            else
                return false;
        }
    }

    public class RequiredTripleValueCondition : RequiredValueCondition
    {
        private double _area2Value;
        private double _area3Value;
        public RequiredTripleValueCondition() : base()
        {

        }
        /// <summary>
        /// Hides the base ConditionValue with new. Area values are recalculated only when the value
        /// is set through a RequiredTripleValueCondition reference. Setting it through a
        /// RequiredValueCondition reference stores the value without recalculating.
        /// </summary>
        public new double ConditionValue
        {
            get
            {
                return _conditionValue;
            }
            set
            {
                // Runs after the new value is stored, so the area values follow the new value.
                _conditionValue = value;
                RecalculateAreaValues(value);
            }
        }

        /// <summary>
        /// Reads the stored ConditionValue and TagName; the argument is only the second-area result
        /// below 200. Set TagName first: with a null or other tag, both areas equal the condition
        /// value. Example with ROW_AverageE and 180: area 2 is 180 from the argument, and area 3 is
        /// 50.
        /// </summary>
        public void RecalculateAreaValues(double currentFirstAreaValue)
        {

            Area2Value = AreaLuminescenceCalculator.SecondAreaValue(TagName, ConditionValue, currentFirstAreaValue);
            Area3Value = AreaLuminescenceCalculator.ThirdAreaValue(TagName, ConditionValue);
           
        }

        public double Area2Value
        {
            get
            {
                return _area2Value;
            }
            set
            {
                _area2Value = value;
            }
        }

        public double Area3Value
        {
            get
            {
                return _area3Value;
            }
            set
            {
                _area3Value = value;
            }
        }

        /// <summary>
        /// Area 1 compares against ConditionValue itself, not the RequiredConditionValue fallback
        /// used by the base IsCorrect. An area number other than 1 to 3 compares against 0. Equal
        /// and any undefined condition use exact floating-point equality.
        /// </summary>
        public bool IsCorrect(double value, int area)
        {
            double areaValue = 0;
            switch (area)
            {
                case 1: areaValue = ConditionValue;
                    break;
                case 2: areaValue = Area2Value;
                    break;
                case 3: areaValue = Area3Value;
                    break;
            }
            switch (Condition)
            {
                case ConditionType.Greater:
                    if (value > areaValue)
                        return true;
                    break;
                case ConditionType.GreaterOrEqual:
                    if (value >= areaValue)
                        return true;
                    break;
                case ConditionType.Lesser:
                    if (value < areaValue)
                        return true;
                    break;
                case ConditionType.LesserOrEqual:
                    if (value <= areaValue)
                        return true;
                    break;
                default:
                    if (value == areaValue)
                        return true;
                    break;
            }
            return false;
        }
    }

   
}
