/*
 * Shows a results table for a CalculateProtocol. Each overall tag gets one row with a name label
 * and a value label, and a bold evaluation row sits at the bottom. The constructor builds the rows
 * with loadConfig and then fills them with refreshValues. Later updates find their label by its
 * Tag string ("<tag>Value", "<tag>Name" or "lblEvaluateValue"), so the tags set in loadConfig and
 * the strings the lookups build must stay in step.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Foton3.KontrolkiGlowne.badania;
using BraroRa.Controls;
using ComponentFactory.Krypton.Toolkit;
using Foton3.DastawcyDanych.Protocol;

namespace Foton3.KontrolkiGlowne.sumUp
{
    public partial class OverallEvaluation : UserControl
    {
        /// <summary>
        /// Source of the tags, settings and values for every row, assigned once in the constructor.
        /// </summary>
        private CalculateProtocol m_value;
        public OverallEvaluation(ref CalculateProtocol values)
        { 
            InitializeComponent();

            m_value = values;
            
            // The SetResult overloads only search labels already in the table, so the rows must
            // exist before refreshValues runs or nothing is shown.
            loadConfig();
            refreshValues();
        }
        private void loadConfig()
        {
            // Row index that advances once per tag; after the loop it points at the next free row,
            // so three tags fill rows 0 to 2 and the evaluation row goes to row 3.
            int line = 0;
            Font fontlabel = Program.kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.LinkControlMedium, PaletteState.Normal);
            foreach (string tag in m_value.OverallTags())
            {
                LabelWithSubOrSuperscript labelName = new LabelWithSubOrSuperscript()
                {
                    Font = fontlabel,
                    ForeColor = Color.Black,
                    TextAlign = ContentAlignment.MiddleLeft,
                    AutoSize = true
                };
                // Under PN-EN 12464-1 the Uy tag uses the U0 text, and "ModEnabled" adds a suffix;
                // Uy with both set first tries "U0_ModEnabled", and if that returns null it falls
                // back to the plain tag key with the tag itself as default.
                labelName.Text = Program.interfaceLang.ReadString("OverallEvaluation", (m_value.isNorm_PN_EN_12464_1 && tag == "Uy" ? "U0" : tag) + (m_value.normPatternToUse == "ModEnabled" ? "_ModEnabled" : ""), null) ?? Program.interfaceLang.ReadString("OverallEvaluation", tag, tag);
                labelName.Tag = tag + "Name";
                KryptonLabel labelValue = new KryptonLabel();
                // Placeholder that stays until refreshValues writes the real number.
                labelValue.Text = "0";
                labelValue.Tag = tag + "Value";
                tableLayoutPanel.Controls.Add(labelName, 0, line);
                tableLayoutPanel.Controls.Add(labelValue, 1, line);
                line++;
            }

            //Evaluate
            KryptonLabel labelName1 = new KryptonLabel();
            labelName1.Text = Program.interfaceLang.ReadString("OverallEvaluation", "Evaluate", "Evaluate");
            labelName1.Tag = "lblEvaluate";
            labelName1.StateCommon.ShortText.Font = new Font(labelName1.Font, FontStyle.Bold);
            KryptonLabel labelEvaluate = new KryptonLabel();
            labelEvaluate.Text = "";
            labelEvaluate.Tag = "lblEvaluateValue";
            labelEvaluate.Name = "lblEvaluateValue";
            labelEvaluate.StateCommon.ShortText.Font = new Font(labelEvaluate.Font, FontStyle.Bold);
            tableLayoutPanel.Controls.Add(labelName1, 0, line);
            tableLayoutPanel.Controls.Add(labelEvaluate, 1, line);
        }

        public void refreshLang()
        {
            // Clearing first keeps rows from being duplicated; the rebuilt labels show "0" and an
            // empty verdict until refreshValues is called again.
            tableLayoutPanel.Controls.Clear();
            loadConfig();
        }

        public void refreshValues()
        {
            foreach (string tag in m_value.OverallTags())
            {
                // The value column depends on table type: TableF02 reads "TAB_MIDDLE", TableF05
                // reads "Line" and any other type reads "TAB_Em". For TableF02 the MiddleWay tag
                // is turned into a bool, where any nonzero value counts as true.
                if(m_value.Type == TableAndElements.TableF02)
                {
                    if("MiddleWay" == tag){
                       SetResult(tag, (m_value.overallTagsValue(tag, "TAB_MIDDLE") != 0));
                    }
                    else SetResult(tag, m_value.overallTagsValue(tag, "TAB_MIDDLE"));

                }else
                    SetResult(tag, m_value.overallTagsValue(tag, m_value.Type == TableAndElements.TableF05 ? "Line": "TAB_Em"));
            }
            SetResult(m_value.overallEvaluate());
        }

        /// <summary>
        /// Updates only the first matching value label. The value is rounded to two decimals and
        /// formatted with "F", so 3.14159 becomes "3.14", and NaN leaves the cell empty.
        /// </summary>
        public void SetResult(string Measurement, double value)
        {
            foreach (Control control in this.tableLayoutPanel.Controls)
            {
                if(control is KryptonLabel && control.Tag.Equals(Measurement + "Value"))
                {
                    if(!double.IsNaN(value))
                    {
                       ((KryptonLabel)control).Text = Math.Round(value,2).ToString("F");
                    }else ((KryptonLabel)control).Text = "";
                    return;
                }
            }
        }
        /// <summary>
        /// A true argument shows the "EvaluateDoesnotmeet" text and false shows "EvaluateFulfills";
        /// every matching label is updated.
        /// </summary>
        public void SetResult(string Measurement, Boolean evaluate)
        {
            foreach (Control control in this.tableLayoutPanel.Controls)
            {
                if (control is KryptonLabel && control.Tag.Equals(Measurement + "Value"))
                {
                    if (!evaluate){
                        ((KryptonLabel)control).Text = Program.interfaceLang.ReadString("OverallEvaluation", "EvaluateFulfills", "EvaluateFulfills");
                    }
                    else
                    {
                        ((KryptonLabel)control).Text = Program.interfaceLang.ReadString("OverallEvaluation", "EvaluateDoesnotmeet", "EvaluateDoesnotmeet");
                    }
                }
            }
        }
        /// <summary>
        /// Only KryptonLabel controls are checked, against both the "&lt;tag&gt;Value" and
        /// "&lt;tag&gt;Name" tags.
        /// </summary>
        public void setVisible(string tag,bool visible)
        {
            foreach (Control control in this.tableLayoutPanel.Controls)
            {
                if (control is KryptonLabel){
                    if(control.Tag.Equals(tag + "Value"))
                        control.Visible = visible;
                    if(control.Tag.Equals(tag + "Name"))
                        control.Visible = visible;
                }
            }
        }
        /// <summary>
        /// Writes the overall verdict into the bottom row: true shows the positive text and false
        /// the negative text.
        /// </summary>
        public void SetResult(Boolean evaluate)
        {
            foreach (Control control in this.tableLayoutPanel.Controls)
            {
                if (control is KryptonLabel && control.Tag.Equals("lblEvaluateValue"))
                {
                    if (evaluate){
                        ((KryptonLabel)control).Text = Program.interfaceLang.ReadString("OverallEvaluation", "EvaluatePositive", "EvaluatePositive");
                    }
                    else
                    {
                        ((KryptonLabel)control).Text = Program.interfaceLang.ReadString("OverallEvaluation", "EvaluateNegative", "EvaluateNegative");
                    }
                }
            }
        }


        public void DisabledVisibilityIntableLayoutPanel(String rootElementName, Boolean _visible)
        {
            for (var i = 0; i < tableLayoutPanel.Controls.Count; i++){
                // Matches on a substring of the Tag and stops at the first hit in insertion order,
                // so only one control changes even when several tags contain the name.
                if (tableLayoutPanel.Controls[i].Tag.ToString().Contains(rootElementName)){
                    tableLayoutPanel.Controls[i].Visible = _visible;
                    return;
                }
            }
        }

    }
}
