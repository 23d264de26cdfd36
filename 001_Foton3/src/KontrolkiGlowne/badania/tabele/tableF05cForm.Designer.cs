using System.ComponentModel;
using System.Windows.Forms;

namespace Foton3.KontrolkiGlowne.badania.tabele
{
    partial class tableF05cForm
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private IContainer components = null;


        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableF05cForm));
            this.horizontalIllumination = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.verticalIllumination = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.semiCylindricalIllumination = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            this.PanelGorny.Panel.BeginInit();
            this.PanelGorny.Panel.SuspendLayout();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel)).BeginInit();
            this.sideGroupHeaderPanel.Panel.BeginInit();
            this.sideGroupHeaderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.AutoCollapseArrow = true;
            this.PanelGorny.Panel.Controls.Add(this.semiCylindricalIllumination);
            this.PanelGorny.Panel.Controls.Add(this.verticalIllumination);
            this.PanelGorny.Panel.Controls.Add(this.horizontalIllumination);
            this.PanelGorny.Size = new System.Drawing.Size(711, 86);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = global::Foton3.Properties.Resources.information_16;
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // sideGroupHeaderPanel
            // 
            this.sideGroupHeaderPanel.Location = new System.Drawing.Point(278, 0);
            this.sideGroupHeaderPanel.Size = new System.Drawing.Size(431, 426);
            this.sideGroupHeaderPanel.ValuesPrimary.Image = null;
            // 
            // horizontalIllumination
            // 
            this.horizontalIllumination.Location = new System.Drawing.Point(27, 12);
            this.horizontalIllumination.Name = "horizontalIllumination";
            this.horizontalIllumination.Size = new System.Drawing.Size(148, 20);
            this.horizontalIllumination.TabIndex = 0;
            this.horizontalIllumination.Values.Text = "horizontal_illumination";
            this.horizontalIllumination.Click += new System.EventHandler(this.ClickedOnCheckBox);
            // 
            // verticalIllumination
            // 
            this.verticalIllumination.Location = new System.Drawing.Point(292, 12);
            this.verticalIllumination.Name = "verticalIllumination";
            this.verticalIllumination.Size = new System.Drawing.Size(132, 20);
            this.verticalIllumination.TabIndex = 1;
            this.verticalIllumination.Values.Text = "vertical_illumination";
            this.verticalIllumination.Click += new System.EventHandler(this.ClickedOnCheckBox);
            // 
            // semiCylindricalIllumination
            // 
            this.semiCylindricalIllumination.Location = new System.Drawing.Point(518, 12);
            this.semiCylindricalIllumination.Name = "semiCylindricalIllumination";
            this.semiCylindricalIllumination.Size = new System.Drawing.Size(178, 20);
            this.semiCylindricalIllumination.TabIndex = 2;
            this.semiCylindricalIllumination.Values.Text = "semi_cylindrical_illumination";
            this.semiCylindricalIllumination.Click += new System.EventHandler(this.ClickedOnCheckBox);
            // 
            // tableF05cForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableF05cForm";
            this.Size = new System.Drawing.Size(723, 579);
            this.PanelGorny.Panel.EndInit();
            this.PanelGorny.Panel.ResumeLayout(false);
            this.PanelGorny.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            this.sideGroupHeaderPanel.Panel.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sideGroupHeaderPanel)).EndInit();
            this.sideGroupHeaderPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox semiCylindricalIllumination;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox verticalIllumination;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox horizontalIllumination;
    }
}
