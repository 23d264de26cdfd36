using System.Windows.Forms;
using System.Drawing;

using System.Resources;

using System.Drawing.Imaging;
using System.Data.SQLite;

using System.Security.Principal;


using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;
using CefSharp;
using CefSharp.WinForms;
using PdfSharp;
using MeterReader;
using VistaStyleProgressBar;
using ICSharpCode.SharpZipLib.Zip;
namespace Foton3
{
    public partial class MainFormClass
    {
        #region Krypton Style class

        private void InitializeComponentPart3()
        {

            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Content.AdjacentGap = 0;
            // 
            // kryptonPalette1.ButtonStyles.ButtonNavigatorStack
            // 
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Content.AdjacentGap = 0;
            // 
            // kryptonPalette1.ButtonStyles.ButtonStandalone
            //
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideDefault.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideDefault.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideDefault.Border.Color2 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideDefault.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideDefault.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideDefault.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideDefault.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideFocus.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideFocus.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideFocus.Border.Color2 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideFocus.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideFocus.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideFocus.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideFocus.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Border.Color2 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Border.Color2 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Border.Color2 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Border.Width = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.Padding = new System.Windows.Forms.Padding(5);
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateDisabled.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateDisabled.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateDisabled.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateDisabled.Border.Width = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateDisabled.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Border.Color2 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateNormal.Content.ShortText.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Border.Color2 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Content.AdjacentGap = 0;
            // 
            // kryptonPalette1.CalendarDay
            // 
            this.kryptonPalette1.CalendarDay.OverrideBolded.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.OverrideToday.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.OverrideToday.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.OverrideToday.Back.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.OverrideToday.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.CalendarDay.OverrideToday.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.OverrideToday.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.OverrideToday.Border.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.OverrideToday.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.CalendarDay.OverrideToday.Border.Rounding = 0;
            this.kryptonPalette1.CalendarDay.OverrideToday.Content.AdjacentGap = 0;
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Border.Rounding = 0;
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Border.Rounding = 0;
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Border.Rounding = 0;
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.CalendarDay.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.CalendarDay.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.CalendarDay.StateNormal.Border.Rounding = 0;
            this.kryptonPalette1.CalendarDay.StateNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.CalendarDay.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.StatePressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StatePressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.CalendarDay.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.CalendarDay.StatePressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.CalendarDay.StatePressed.Border.Rounding = 0;
            this.kryptonPalette1.CalendarDay.StatePressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.CalendarDay.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.CalendarDay.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.CalendarDay.StateTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.CalendarDay.StateTracking.Border.Rounding = 0;
            this.kryptonPalette1.CalendarDay.StateTracking.Content.AdjacentGap = 0;
            // 
            // kryptonPalette1.ContextMenu.StateChecked.ItemImage
            // 
            this.kryptonPalette1.ContextMenu.StateChecked.ItemImage.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ContextMenu.StateChecked.ItemImage.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ContextMenu.StateChecked.ItemImage.Back.ColorAngle = 0F;
            this.kryptonPalette1.ContextMenu.StateChecked.ItemImage.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ContextMenu.StateChecked.ItemImage.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ContextMenu.StateChecked.ItemImage.Border.ColorAngle = 0F;
            this.kryptonPalette1.ContextMenu.StateChecked.ItemImage.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ContextMenu.StateChecked.ItemImage.Border.Rounding = 0;
            this.kryptonPalette1.ContextMenu.StateChecked.ItemImage.Border.Width = 0;
            this.kryptonPalette1.ContextMenu.StateChecked.ItemImage.Content.Padding = new System.Windows.Forms.Padding(0);
            this.kryptonPalette1.ContextMenu.StateCommon.Separator.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ContextMenu.StateHighlight.ItemHighlight.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ContextMenu.StateHighlight.ItemHighlight.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ContextMenu.StateHighlight.ItemHighlight.Back.ColorAngle = 0F;
            this.kryptonPalette1.ContextMenu.StateHighlight.ItemHighlight.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ContextMenu.StateHighlight.ItemHighlight.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ContextMenu.StateHighlight.ItemHighlight.Border.ColorAngle = 0F;
            this.kryptonPalette1.ContextMenu.StateHighlight.ItemHighlight.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ContextMenu.StateHighlight.ItemHighlight.Border.Rounding = 0;
            this.kryptonPalette1.ContextMenu.StateHighlight.ItemHighlight.Border.Width = 0;
            // 
            // kryptonPalette1.ContextMenu.StateNormal
            // 
            this.kryptonPalette1.ContextMenu.StateNormal.ItemHighlight.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ContextMenu.StateNormal.ItemHighlight.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(191)))), ((int)(((byte)(164)))));
            this.kryptonPalette1.ContextMenu.StateNormal.ItemImage.Back.Color1 = System.Drawing.Color.Red;
            this.kryptonPalette1.ContextMenu.StateNormal.ItemImage.Back.Color2 = System.Drawing.Color.Red;
            // 
            // kryptonPalette1.ControlStyles
            // 
            this.kryptonPalette1.ControlStyles.ControlCustom1.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlCustom1.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlCustom1.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlCustom1.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateCommon.Border.Color1 = System.Drawing.Color.Red;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateCommon.Border.Color2 = System.Drawing.Color.Red;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateCommon.Border.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateCommon.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateCommon.Border.Rounding = 0;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateCommon.Border.Width = 1;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateDisabled.Border.Color1 = System.Drawing.Color.Black;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateDisabled.Border.Color2 = System.Drawing.Color.Black;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateDisabled.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateDisabled.Border.Width = 1;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateNormal.Border.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateNormal.Border.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.ControlStyles.ControlGroupBox.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.ControlStyles.ControlRibbon.StateCommon.Back.ColorAngle = 0F;
            this.kryptonPalette1.ControlStyles.ControlRibbon.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlRibbon.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlRibbon.StateNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ControlStyles.ControlRibbonAppMenu.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlRibbonAppMenu.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlRibbonAppMenu.StateCommon.Back.ColorAngle = 0F;
            this.kryptonPalette1.ControlStyles.ControlRibbonAppMenu.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlRibbonAppMenu.StateNormal.Back.Color2 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlToolTip.StateDisabled.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlToolTip.StateDisabled.Back.Color2 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlToolTip.StateNormal.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ControlStyles.ControlToolTip.StateNormal.Back.Color2 = System.Drawing.Color.White;
            // 
            // kryptonPalette1.FormStyles.FormCustom1
            // 
            this.kryptonPalette1.FormStyles.FormCustom1.StateActive.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.FormStyles.FormCustom1.StateActive.Back.ColorAngle = 0F;
            this.kryptonPalette1.FormStyles.FormCustom1.StateActive.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.FormStyles.FormCustom1.StateActive.Border.ColorAngle = 0F;
            this.kryptonPalette1.FormStyles.FormCustom1.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.FormStyles.FormCustom1.StateActive.Border.Rounding = 0;
            this.kryptonPalette1.FormStyles.FormCustom1.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.FormStyles.FormCustom1.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kryptonPalette1.FormStyles.FormCustom1.StateCommon.Back.ColorAngle = 0F;
            this.kryptonPalette1.FormStyles.FormCustom1.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.FormStyles.FormCustom1.StateCommon.Border.ColorAngle = 0F;
            this.kryptonPalette1.FormStyles.FormCustom1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.FormStyles.FormCustom1.StateCommon.Border.Rounding = 0;
            this.kryptonPalette1.FormStyles.FormCustom1.StateInactive.Back.ColorAngle = 0F;
            this.kryptonPalette1.FormStyles.FormCustom1.StateInactive.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.FormStyles.FormCustom1.StateInactive.Border.ColorAngle = 0F;
            this.kryptonPalette1.FormStyles.FormCustom1.StateInactive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.FormStyles.FormCustom1.StateInactive.Border.Rounding = 0;
            // 
            // kryptonPalette1.GridStyles.GridCommon.StateNormal
            // 
            this.kryptonPalette1.GridStyles.GridCommon.StateNormal.Background.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.GridStyles.GridCommon.StateNormal.Background.Color2 = System.Drawing.Color.White;
            // 
            // kryptonPalette1.GridStyles.GridCustom1
            // 
            this.kryptonPalette1.GridStyles.GridCustom1.StatePressed.HeaderColumn.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridCustom1.StatePressed.HeaderColumn.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridCustom1.StatePressed.HeaderColumn.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StatePressed.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.DataCell.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.DataCell.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.DataCell.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.DataCell.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.DataCell.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.DataCell.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.DataCell.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderColumn.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderColumn.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderColumn.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderColumn.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderColumn.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderColumn.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderColumn.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderRow.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderRow.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderRow.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderRow.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderRow.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderRow.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderRow.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridCustom1.StateSelected.HeaderRow.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderColumn.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderColumn.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderColumn.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderColumn.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderColumn.Border.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderColumn.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderColumn.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderColumn.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderRow.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderRow.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderRow.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderRow.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderRow.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridCustom1.StateTracking.HeaderRow.Content.ColorAngle = 0F;
            // 
            // kryptonPalette1.GridStyles.GridList
            // 
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderColumn.Back.Color1 = System.Drawing.Color.Gainsboro;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderColumn.Back.Color2 = System.Drawing.Color.Gainsboro;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderColumn.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderColumn.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderColumn.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderColumn.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderColumn.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderRow.Back.Color1 = System.Drawing.Color.Gainsboro;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderRow.Back.Color2 = System.Drawing.Color.Gainsboro;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderRow.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderRow.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderRow.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderRow.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderRow.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridList.StateNormal.HeaderRow.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderColumn.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderColumn.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderColumn.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderColumn.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderColumn.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderColumn.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderColumn.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderRow.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderRow.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderRow.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderRow.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderRow.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderRow.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderRow.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridList.StatePressed.HeaderRow.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.GridStyles.GridList.StateSelected.DataCell.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.GridStyles.GridList.StateSelected.DataCell.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.DataCell.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.DataCell.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.DataCell.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridList.StateSelected.DataCell.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.DataCell.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderColumn.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderColumn.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderColumn.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderColumn.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderColumn.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderColumn.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderColumn.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderRow.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderRow.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderRow.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderRow.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderRow.Border.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderRow.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderRow.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridList.StateSelected.HeaderRow.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderColumn.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderColumn.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderColumn.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderColumn.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderColumn.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderColumn.Border.Width = 0;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderColumn.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderRow.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderRow.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderRow.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderRow.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderRow.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderRow.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderRow.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridList.StateTracking.HeaderRow.Content.ColorAngle = 0F;
            // 
            // kryptonPalette1.GridStyles.GridSheet
            // 
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderColumn.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderColumn.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderColumn.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderColumn.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderColumn.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderColumn.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderColumn.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderRow.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderRow.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderRow.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderRow.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderRow.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderRow.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridSheet.StatePressed.HeaderRow.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.DataCell.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(96)))), ((int)(((byte)(28)))));
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.DataCell.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.DataCell.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.DataCell.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.DataCell.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.DataCell.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.DataCell.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderColumn.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderColumn.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderColumn.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderColumn.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderColumn.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderColumn.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderColumn.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderRow.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderRow.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderRow.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderRow.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderRow.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderRow.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderRow.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridSheet.StateSelected.HeaderRow.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderColumn.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderColumn.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderColumn.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderColumn.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderColumn.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderColumn.Border.Rounding = 0;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderColumn.Content.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderRow.Back.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderRow.Back.Color2 = System.Drawing.Color.Gray;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderRow.Back.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderRow.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RectangularGradient;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderRow.Border.ColorAngle = 0F;
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderRow.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.kryptonPalette1.GridStyles.GridSheet.StateTracking.HeaderRow.Border.Rounding = 0;

        }
        #endregion
    }
}
