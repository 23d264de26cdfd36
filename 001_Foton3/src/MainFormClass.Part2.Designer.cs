namespace Foton3
{
    public partial class MainFormClass
    {
        private void InitializeComponentPart2()
        {
            kryptonPalette1.ButtonStyles.ButtonCommon.StateCheckedTracking.Back.ColorAngle = 0F;
            kryptonPalette1.ButtonStyles.ButtonCommon.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            kryptonPalette1.ButtonStyles.ButtonCommon.StateCheckedTracking.Border.ColorAngle = 0F;
            kryptonPalette1.ButtonStyles.ButtonCommon.StateCheckedTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            kryptonPalette1.ButtonStyles.ButtonCommon.StateCheckedTracking.Border.Rounding = 0;
            kryptonPalette1.ButtonStyles.ButtonCommon.StateCheckedTracking.Content.AdjacentGap = 0;
            kryptonPalette1.ButtonStyles.ButtonCommon.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(255, 96, 28);
            kryptonPalette1.ButtonStyles.ButtonCommon.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(255, 96, 28);
            kryptonPalette1.ButtonStyles.ButtonCommon.StatePressed.Back.ColorAngle = 0F;
            kryptonPalette1.ButtonStyles.ButtonCommon.StatePressed.Border.ColorAngle = 0F;
            kryptonPalette1.ButtonStyles.ButtonCommon.StatePressed.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            kryptonPalette1.ButtonStyles.ButtonCommon.StatePressed.Border.Rounding = 0;
            kryptonPalette1.ButtonStyles.ButtonCommon.StatePressed.Content.AdjacentGap = 0;
            kryptonPalette1.ButtonStyles.ButtonCommon.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(255, 191, 164);
            kryptonPalette1.ButtonStyles.ButtonCommon.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(255, 191, 164);
            kryptonPalette1.ButtonStyles.ButtonCommon.StateTracking.Back.ColorAngle = 0F;
            kryptonPalette1.ButtonStyles.ButtonCommon.StateTracking.Border.ColorAngle = 0F;
            kryptonPalette1.ButtonStyles.ButtonCommon.StateTracking.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            kryptonPalette1.ButtonStyles.ButtonCommon.StateTracking.Border.Rounding = 0;
            kryptonPalette1.ButtonStyles.ButtonCommon.StateTracking.Content.AdjacentGap = 0;
            // 
            // kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow
            // 
            kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Back.ColorAngle = 0F;
            kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Border.ColorAngle = 0F;
            kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Border.Rounding = 0;
            // 
            // statusStrip
            // 
            statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripHarmonogramState,
            statusLabel,
            statusPogressBar});
        }
    }
}
