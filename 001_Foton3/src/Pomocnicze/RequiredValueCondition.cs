/*
 * Describes a requirement as a tag name, a comparison operator and two thresholds, and tests a
 * measured value against it. IsCorrect compares against RequiredConditionValue when that is
 * nonzero, and otherwise against ConditionValue. ConditionString gives the operator's symbol for
 * display. Description and required-value text can be set only through the full constructor. The
 * parameterless one leaves them null and the condition at Equal.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Foton3.Pomocnicze
{
   public class RequiredValueCondition
    {
       /// <summary>
       /// Equal is 0, so a condition field that was never set counts as Equal.
       /// </summary>
       public enum ConditionType
       { 
        Greater=1,
        GreaterOrEqual=2,
        Lesser=3,
        LesserOrEqual=4,
        Equal=0
       }
       string m_description;
       string m_requiredValue;
       string _tagName;
       ConditionType _condition;
       /// <summary>
       /// Protected so the triple-area subclass can read and write these values directly.
       /// </summary>
       protected double _requiredconditionValue;
       protected double _conditionValue;
       public RequiredValueCondition(string tagName, ConditionType _condition,double _conditionValue,double _requiredconditionValue, string description, string requiredValue)
       {
           this._tagName = tagName;
           this._condition = _condition;
           this._conditionValue = _conditionValue;
           this._requiredconditionValue = _requiredconditionValue;
           this.m_requiredValue = requiredValue;
           this.m_description = description;
       }
       public RequiredValueCondition()
       { }
       public string Description
       {
           get
           {
               return m_description;
           }
       }
       public string RequredValue
       {
        get
        {
            return m_requiredValue;
        }
       }
       public string TagName
       {
           get
           {
               return _tagName;
           }
           set
           {
               _tagName = value;
           }
       }
       public string ConditionString
       {
           get
           {
               // Maps each operator to its symbol. Equal and any value outside the enum give "=".
               switch (Condition)
               {
                   case ConditionType.Greater:
                       return ">";
                   case ConditionType.GreaterOrEqual:
                       return "≥";
                   case ConditionType.Lesser:
                       return "<";
                   case ConditionType.LesserOrEqual:
                       return "≤";
                   default:
                       return "=";
               }
           }
       }
       
       public ConditionType Condition
       {
           get
           {
               return _condition;
           }
           set
           {
               _condition = value;
           }
       }
       public double WhichConditionValue
       {
           get
           {
               return _whichConditionValue;
           }
       }
       /// <summary>
       /// A required value of exactly 0 counts as unset. With RequiredConditionValue 0 and
       /// ConditionValue 50 the threshold is 50, while RequiredConditionValue 40 gives 40. A
       /// threshold of 0 can therefore come only from ConditionValue.
       /// </summary>
       double _whichConditionValue
       {
           get
           {
               if (RequiredConditionValue != 0)
                   return RequiredConditionValue;
               else
                   return ConditionValue;
           }
       }

       /// <summary>
       /// Returns true only when the value satisfies the operator against the chosen threshold.
       /// Comparisons are exact, so Equal needs the two doubles to be exactly equal.
       /// </summary>
       public bool IsCorrect(double value)
       {
           switch (Condition)
           {
               case ConditionType.Equal:
                   if (value == _whichConditionValue)
                       return true;
                   break;
               case ConditionType.Greater:
                   if (value > _whichConditionValue)
                       return true;
                   break;
               case ConditionType.GreaterOrEqual:
                   if (value >= _whichConditionValue)
                       return true;
                   break;
               case ConditionType.Lesser:
                   if (value < _whichConditionValue)
                       return true;
                   break;
               case ConditionType.LesserOrEqual:
                   if (value <= _whichConditionValue)
                       return true;
                   break;
               default:
                   if (value == _whichConditionValue)
                       return true;
                   break;
           }
           return false;
       }

       public double RequiredConditionValue
       {
           get
           {
               return _requiredconditionValue;
           }
           set
           {
               _requiredconditionValue = value;
           }
       }
       public double ConditionValue
       {
           get
           {
               return _conditionValue;
           }
           set
           {
               _conditionValue = value;
           }
       }

      
    }
}
