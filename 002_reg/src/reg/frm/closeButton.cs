/*
 * Draws a themed window close button whose visual style element switches between Normal, Hot and
 * Pressed as the mouse enters, presses, releases and leaves, repainting after each of these
 * events. The handlers are wired in InitializeComponent, and the constructor then replaces the
 * designer height with the measured height of an "X" in the control's font.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

#pragma warning disable CS0108

namespace reg.frm
{
    class closeButton : UserControl
    {
        //This wil hold our VisualSyleElement that is being drawn
        private VisualStyleElement style = VisualStyleElement.Window.CloseButton.Normal;

        //Not Important
        private IContainer components = null;

        //Our constructor
        internal closeButton()
        {
            //Initialize the component
            InitializeComponent();

            //Set our height
            this.Height = (int)System.Convert.ToInt16(System.Drawing.Graphics.FromHwnd(Handle).MeasureString("X", Font).Height);

        }

        //This handles drawing, just draw how your control looks in this
        private void closeButton_Paint(object sender, PaintEventArgs e)
        {
            // When the current visual style has no close button element, a text message is drawn
            // at (10, 10) instead.
            if (VisualStyleRenderer.IsElementDefined(style))
            {
                VisualStyleRenderer renderer = new VisualStyleRenderer(style);
                renderer.DrawBackground(e.Graphics, e.ClipRectangle);
            }
            else
                e.Graphics.DrawString("This element is not defined in the current visual style.", Font, Brushes.Black, new Point(10, 10));
        }

        //If a mouse enters the control, the style changes to hot
        private void closeButton_MouseEnter(object sender, EventArgs e)
        {
            // A disabled control keeps its current style, but Refresh still repaints it.
            if (this.Enabled == true)
                style = VisualStyleElement.Window.CloseButton.Hot;
            this.Refresh();
        }

        private void closeButton_MouseLeave(object sender, EventArgs e)
        {
            if (this.Enabled == true)
                style = VisualStyleElement.Window.CloseButton.Normal;
            this.Refresh();
        }

        private void closeButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.Enabled == true)
                style = VisualStyleElement.Window.CloseButton.Pressed;
            this.Refresh();
        }

        private void closeButton_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button returns to Normal rather than Hot, even while the pointer is
            // still over the control.
            if (this.Enabled == true)
                style = VisualStyleElement.Window.CloseButton.Normal;
            this.Refresh();
        }


        //Dispose this control theme
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// The 200 x 35 size set here keeps its width, but its height is replaced by the
        /// constructor after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "closeButton";
            Size = new System.Drawing.Size(200, 35);
            Paint += closeButton_Paint;
            MouseDown += closeButton_MouseDown;
            MouseEnter += closeButton_MouseEnter;
            MouseLeave += closeButton_MouseLeave;
            MouseUp += closeButton_MouseUp;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
