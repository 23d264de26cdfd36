/*
 * Event handlers for the main form's ribbon buttons and context menus. Most of them open a window
 * or a modal dialog reached through Program.bazaDanych or a static Show method, and then give
 * focus back to the form. The settings handlers read and write
 * Program.bazaDanych.userProgramSetting. The autoFinger options are always read, changed and then
 * assigned back as a whole. While autoFingerContextMenu fills its check items, it sets its own
 * Enabled flag to false, and the CheckedChanged handlers use that flag to skip writing back.
 * ShowZakladkaEditProtocolTable and CloseZakladkaEditionProtocolTable set and clear formaZTabela
 * together with the visibility of the table-edit tab. generateGalery rebuilds
 * galleryTableInProtocol, with its SelectedIndexChanged handler detached while it works.
 */
using System;
using Foton3.KontrolkiGlowne.badania;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3
{
  partial class MainFormClass
  {
    /// <summary>
    /// Runs on every property change of buttonUndo. buttonUndo2 is enabled only while buttonUndo is
    /// both enabled and visible and a protocol is loaded; in every other case it is disabled.
    /// </summary>
    private void buttonUndo_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      if(buttonUndo.Enabled && buttonUndo.Visible && Program.protokol != null)
      {
        buttonUndo2.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
      }
      else
      {
        buttonUndo2.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
      }
    }
    
    private void buttonUndo2_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// This only opens oknoDanych when the button becomes checked. Unchecking does nothing here,
    /// unlike buttonSchematic below, which hides its window.
    /// </summary>
    private void buttonDataMeter_Click(object sender, EventArgs e)
    {
      if(buttonDataMeter.Checked)
      {
        Program.bazaDanych.oknoDanych.Show();
      }
    }

    /// <summary>
    /// Works as a toggle: the checked state of the button decides whether oknoDanychSS is shown or
    /// hidden.
    /// </summary>
    private void buttonSchematic_Click(object sender, EventArgs e)
    {
      if (buttonSchematic.Checked)
      {
        Program.bazaDanych.oknoDanychSS.Show();
      }
      else
      {
        Program.bazaDanych.oknoDanychSS.Hide();
      }
    }

    private void kryptonRibbonGroupButton1_Click(object sender, EventArgs e)
    {
      DastawcyDanych.BazaDanych.UniwersalData.frmPomiarowcy.OtworzOknoPomiarowcow();
      // Focus is given back to the main form once the window has been opened.
      this.Focus();
    }

    private void kryptonRibbonGroupButton4_Click(object sender, EventArgs e)
    {
      DastawcyDanych.BazaDanych.UniwersalData.frmFirmy.ShowFormFirmy();
      this.Focus();
    }

    private void buttonMierniki_Click(object sender, EventArgs e)
    {
      DastawcyDanych.BazaDanych.UniwersalData.frmMierniki.OtworzOknoMierniki();
      this.Focus();
    }

    public void buttonPunktyPomiarowe_Click(object sender, EventArgs e)
    {
      Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_ShowToEditDataBase();
      this.Focus();
    }

    public void buttonFaktury_Click(object sender, EventArgs e)
    {
      // The dialog is modal. A form shown with ShowDialog is not disposed when it closes, so it is
      // disposed here by hand after it returns.
      DastawcyDanych.BazaDanych.UniwersalData.Faktury.frmBazaFaktur zTest = new DastawcyDanych.BazaDanych.UniwersalData.Faktury.frmBazaFaktur();
      zTest.ShowDialog(this);
      zTest.Dispose();
      this.Focus();
    }

    public void buttonAktyPrawne_Click(object sender, EventArgs e)
    {
      // Opens the program-wide LegalActs with OnlySetting buttons. buttonPageAktyPrawnie_Click
      // opens the protocol's own legalActs with no buttons.
      KontrolkiGlowne.definitinControl.frmAktyPrawnePreview.ShowAktyPrawnePreview(     this, 
        LegalActsControl.Enums.LegalActsButtonsVisibility.OnlySetting, 
        Program.bazaDanych.LegalActs, 
        Program.interfaceLang.ReadString("frmAktyPrawnePreview", "headerTextInProgram", "headerTextInProgram"));
    }

    private void contextMenuAktyPrawne_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {

    }

    private void itemAktyPrawneDefault_Click(object sender, EventArgs e)
    {
      // Button2 (No) is the default button, so pressing Enter does not restore the defaults.
      if(KryptonMessageBox.Show(this, Program.interfaceLang.ReadString("Other", "confirmRestoreDefaultAktyPrawne", "confirmRestoreDefaultAktyPrawne"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
      {
        try
        {
          var backUp = Program.bazaDanych.katalogDanychLang + "AktyPrawne.rtf";
          // backUpDefaultAktyPrawne gets the target path in katalogDanychLang plus the current
          // language. A null result counts as a failure.
          backUp = foton3.resource.Zasoby.backUpDefaultAktyPrawne(backUp, Program.interfaceLang.WczytajJezyk());
          if (backUp != null)
          {
            // The stored AktyPrawnePath is pointed at the restored file. The success message then
            // returns early, so the error box below shows only on a null result or an exception.
            Program.bazaDanych.defaultProtocolSetting.SetValue(DastawcyDanych.BazaDanych.LangData.userLangProgramSettingClass.settingElement.AktyPrawnePath, backUp);

            KryptonMessageBox.Show(this, Program.interfaceLang.ReadString("Other", "restoreDefaultAktyPrawneOK", "restoreDefaultAktyPrawneOK"));
            return;
          }
        }
        catch(Exception ex)
        {
          // The exception is logged and control falls through to the same error message that a
          // null result gets.
          Logger.WriteError("Restore default akty prawne:" + ex.Message, true);
        }
        //BŁAD przywracania Akty Prawne
        KryptonMessageBox.Show(this, Program.interfaceLang.ReadString("Other", "restoreDefaultAktyPrawneError", "restoreDefaultAktyPrawneError"));
      }
    }

    private void itemAktyPrawneOpenInWord_Click(object sender, EventArgs e)
    {
      // The stored AktyPrawnePath is passed to Explorer.exe as its argument.
      System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("Explorer.exe", Program.bazaDanych.defaultProtocolSetting.GetAktyPrawnePath()));
    }

    private void itemAktyPrawneSelectFile_Click(object sender, EventArgs e)
    {
      System.Windows.Forms.OpenFileDialog openDialog = new System.Windows.Forms.OpenFileDialog();
      openDialog.Filter = Program.interfaceLang.ReadString("Other", "aktyPrawneFileFilter", "*.rtf|*.rtf");
      // The dialog starts on the file that is currently set, in that file's folder.
      openDialog.FileName = Program.bazaDanych.defaultProtocolSetting.GetAktyPrawnePath();
      openDialog.InitialDirectory = System.IO.Path.GetDirectoryName(openDialog.FileName);
      if (openDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
      {
        // The setting changes only when the user confirms with OK. Cancelling leaves the path as
        // it was.
        Program.bazaDanych.defaultProtocolSetting.SetValue(DastawcyDanych.BazaDanych.LangData.userLangProgramSettingClass.settingElement.AktyPrawnePath, openDialog.FileName);


      }
    }

    private void itemAktyPrawneShowFile_Click(object sender, EventArgs e)
    {
      // otwieranie folderu i zaznaczanie pliku.
      System.Diagnostics.Process.Start("explorer.exe", "/select," + Program.bazaDanych.defaultProtocolSetting.GetAktyPrawnePath());

    }

    private void buttonShowTableNavigationBar_Click(object sender, EventArgs e)
    {
      // The checked state is stored in the user setting before ShowNavigationBar is called.
      Program.bazaDanych.userProgramSetting.treeViewShow = buttonShowTableNavigationBar.Checked;
      ShowNavigationBar();
    }

    private void buttonDefinicje_Click(object sender, EventArgs e)
    {
      // Works as a toggle. If the definitions control is already the child window, it is closed
      // and CurrentTREk_1_ID is cleared; otherwise the definitions are opened.
      if(kontrolkaChild.GetTypOknoDziecka == typeof(KontrolkiGlowne.controlDefinicje))
      {
        kontrolkaChild.ZamknijOknoDziecka();
        Program.protokol.ObiectTree.CurrentTREk_1_ID = null;
      }
      else
      {
        OpenDefinicionOfProtocol();
      }
    }

    private void buttonPageAktyPrawnie_Click(object sender, EventArgs e)
    {
      KontrolkiGlowne.definitinControl.frmAktyPrawnePreview.ShowAktyPrawnePreview(
        this,
        LegalActsControl.Enums.LegalActsButtonsVisibility.None, // te akty nie muszą byc dostepne bo tylko do podglądu w protokole
        Program.protokol.legalActs,
        Program.interfaceLang.ReadString("frmAktyPrawnePreview", "headerTextInProtocol", "headerTextInProtocol"));
    }

    private void buttonStatystyki_Click(object sender, EventArgs e)
    {
      KontrolkiGlowne.statystykiFaktury.frmStatystyki zTest = new KontrolkiGlowne.statystykiFaktury.frmStatystyki();
      zTest.ShowDialog(this);
      zTest.Dispose();
    }

    /// <summary>
    /// Does the same as buttonStatystyki_Click: a modal frmStatystyki, disposed after it closes.
    /// </summary>
    private void buttonStatystyki_Click_1(object sender, EventArgs e)
    {
      KontrolkiGlowne.statystykiFaktury.frmStatystyki statyctyki = new KontrolkiGlowne.statystykiFaktury.frmStatystyki();
      statyctyki.ShowDialog(this);
      statyctyki.Dispose();
    }

    private void buttonAddToHarmonogram_Click(object sender, EventArgs e)
    {
      var firma = Program.protokol.mainInformationData.Wlasciciel;
      var obiekt = Program.protokol.mainInformationData.Obiekt;
      var numberProtocol = Program.protokol.mainInformationData.manualProtocolNumber;
      // A manual protocol number wins; NumerProtokoluValue is used only when it is null or empty.
      if(string.IsNullOrEmpty(numberProtocol))
      {
        numberProtocol = Program.protokol.mainInformationData.NumerProtokoluValue;
      }
      var description = Program.interfaceLang.ReadString("frmHarmonogram", "tastTitle_NextProtocolDate", "tastTitle_NextProtocolDate") + numberProtocol;
      var linkToProtocol = Program.protokol.FileName;

      DateTime dataKolejnychpomiarow;
      // First the whole DataKolejnychPomiarow text is parsed. If that fails, a range written as "A
      // - B" is cut to "A" and parsed again. If that fails too, the current time is used.
      if(DateTime.TryParse(Program.protokol.mainInformationData.DataKolejnychPomiarow, out dataKolejnychpomiarow) == false)
      {
        var daty = Program.protokol.mainInformationData.DataKolejnychPomiarow;
        var indexMinus = daty.IndexOf(" - ");
        if(indexMinus > -1 && indexMinus < daty.Length)
        {
          daty = daty.Substring(0, indexMinus);
        }
        if(DateTime.TryParse(daty, out dataKolejnychpomiarow) == false)
        {
          dataKolejnychpomiarow = DateTime.Now;
        }
      }

      // Changes pending in the child control are accepted before the task editor opens.
      this.AcceptChangeInChildrenControl();

      // The task is given the protocol's FileName as its link and an empty string for the argument
      // before it.
      KontrolkiGlowne.Harmonogram.frmEditTask.AddNewTaskProtocolTest(this, dataKolejnychpomiarow, firma, obiekt, description, "", linkToProtocol);
    }

    private void buttonGaleria_Click(object sender, EventArgs e)
    {
      KontrolkiGlowne.frmImageAndPDFGallery.OpenGalleryForItem(this, -1);
      this.Focus();
    }

    private void buttonWorning_Click(object sender, EventArgs e)
    {
      var wLista = new KontrolkiGlowne.statystykiFaktury.frmAllWorningsView();
      // The warnings dialog is made 100 pixels narrower and shorter than the main form.
      wLista.Height = this.Height - 100;
      wLista.Width = this.Width - 100;

      wLista.ShowDialog(this);
      wLista.Dispose();
      this.Focus();
    }

    private void contextMenuStatystyki_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {

    }

    private void statystykiProtocol_Click(object sender, EventArgs e)
    {
      KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol statyctyki = new KontrolkiGlowne.statystykiFaktury.frmStatystykiProtocol();
      statyctyki.ShowDialog(this);
      statyctyki.Dispose();
    }

    private void buttonNormSelection_Click(object sender, EventArgs e)
    {
      KontrolkiGlowne.NormEditor.NormSelectionForm formNorm = new KontrolkiGlowne.NormEditor.NormSelectionForm();
      formNorm.ShowDialog(this);
      formNorm.Dispose();
    }

    public void ShowOrHideNormEditor(bool show)
    {
      btnNormy.Visible = show;
    }

    /// <summary>
    /// Any change to the gallery's image list hides groupProtocolInObject.
    /// </summary>
    private void galleryTableInProtocol_ImageListChanged(object sender, EventArgs e)
    {
      groupProtocolInObject.Visible = false;
    }

    /// <summary>
    /// Suspend and Resume must be called in pairs. Two Resume calls attach the handler twice, and
    /// it would then run twice per selection.
    /// </summary>
    public void SuspendGalleryTableInProtocol()
    {
      galleryTableInProtocol.SelectedIndexChanged -= galleryTableInProtocol_SelectedIndexChanged;
    }
    public void ResumeGalleryTableInProtocol()
    {
      galleryTableInProtocol.SelectedIndexChanged += galleryTableInProtocol_SelectedIndexChanged;
    }

    /// <summary>
    /// Acts only when mainObiectBadania is the child window. A selection of -1 is ignored. When
    /// TryOpenElement fails, the selection is reset to -1, and if that reset raises this event
    /// again, the -1 guard returns at once.
    /// </summary>
    private void galleryTableInProtocol_SelectedIndexChanged(object sender, EventArgs e)
    {
      if(kontrolkaChild.GetTypOknoDziecka == typeof(KontrolkiGlowne.badania.mainObiectBadania))
      {
        if(galleryTableInProtocol.SelectedIndex == -1)
        { return; }
        if(((KontrolkiGlowne.badania.mainObiectBadania)kontrolkaChild.oknoDziecka).TryOpenElement(galleryTableInProtocol.SelectedIndex) == false)
        {
          galleryTableInProtocol.SelectedIndex = -1;
        }
      }
    }

    /// <summary>
    /// Replaces the gallery with a new instance instead of just swapping the image list.
    /// SelectedIndexChanged is detached before the old one is disposed, so the old instance cannot
    /// call the handler. Resume attaches it to the new instance. Callers should use the returned
    /// gallery, because the old reference is disposed.
    /// </summary>
    public ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupGallery generateGalery(System.Windows.Forms.ImageList obrazki)
    {
      this.SuspendLayout();
      this.SuspendGalleryTableInProtocol();
      groupProtocolInObject.Items.Remove(galleryTableInProtocol);

      galleryTableInProtocol.Dispose();
      galleryTableInProtocol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupGallery();
      galleryTableInProtocol.LargeItemCount = 4;
      galleryTableInProtocol.MediumItemCount = 1;

      // ImageListChanged is attached before ImageList is assigned, so any such event raised by the
      // assignment reaches galleryTableInProtocol_ImageListChanged.
      this.galleryTableInProtocol.ImageListChanged += new System.EventHandler(this.galleryTableInProtocol_ImageListChanged);

      groupProtocolInObject.Items.Add(galleryTableInProtocol);


      galleryTableInProtocol.Gallery.ImageList = obrazki;

      this.ResumeLayout();
      this.ResumeGalleryTableInProtocol();

      return galleryTableInProtocol;
    }

    private void buttonShowMainObiectBadania_Click(object sender, EventArgs e)
    {
      // LoadBadaniaControl is called only when mainObiectBadania is the current child window;
      // otherwise the click does nothing.
      if(kontrolkaChild.GetTypOknoDziecka == typeof(mainObiectBadania))
      {
        ((mainObiectBadania)kontrolkaChild.oknoDziecka).LoadBadaniaControl();
      }
    }

    public void ShowZakladkaEditProtocolTable(KontrolkiGlowne.badania.tabele.parentTableForm _formaZTabela)
    {
      // formaZTabela stays set until CloseZakladkaEditionProtocolTable clears it.
      formaZTabela = _formaZTabela;

      if(!tabTableProtocolEdit.Visible)
      {
        tabTableProtocolEdit.Visible = true;
      }
      kryptonRibbon.SelectedTab = tabTableProtocolEdit;

      autoFingerButton.Checked = Program.bazaDanych.userProgramSetting.autoFinger.enable;

      buttonRowInfo.Checked = Program.bazaDanych.userProgramSetting.showInfoRowEnable;
      // Both handlers are detached while the check boxes are loaded from settings, so setting
      // Checked does not write the same values back. They are attached again at the end.
      contexDoubleRowAsNewRow.CheckedChanged -= contexDoubleRowAsNewRow_CheckedChanged;
      contextDoubleRowOnlyEmptyCell.CheckedChanged -= contextDoubleRowOnlyEmptyCell_CheckedChanged;

      // Both settings default to true. The only-empty-cell option is enabled only while
      // double-row-as-new-row is off.
      contexDoubleRowAsNewRow.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.doubleRowAsNewRow, true);
      contextDoubleRowOnlyEmptyCell.Checked = Program.bazaDanych.userProgramSetting.GetValue(DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.doubleRowFillOnlyEmptyCell, true);
      contextDoubleRowOnlyEmptyCell.Enabled = !contexDoubleRowAsNewRow.Checked;
      contexDoubleRowAsNewRow.CheckedChanged += contexDoubleRowAsNewRow_CheckedChanged;
      contextDoubleRowOnlyEmptyCell.CheckedChanged += contextDoubleRowOnlyEmptyCell_CheckedChanged;
    }

    public void CloseZakladkaEditionProtocolTable()
    {
      if(tabTableProtocolEdit.Visible)
      {
        tabTableProtocolEdit.Visible = false;
      }
      formaZTabela = null;
    }
    private void autoFingerButton_Click(object sender, System.EventArgs e)
    {
      // autoFinger is read, one field is changed, and the whole value is assigned back to the
      // property. The other handlers follow the same pattern.
      DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.autoFingerOptions autoFinger = Program.bazaDanych.userProgramSetting.autoFinger;
      autoFinger.enable = autoFingerButton.Checked;

      Program.bazaDanych.userProgramSetting.autoFinger = autoFinger;
    }

    private void kryptonRibbonGroup2_DialogBoxLauncherClick(object sender, System.EventArgs e)
    {
      // The auto-finger menu is shown next to the control that raised the launcher click.
      autoFingerContextMenu.Show(sender);
    }

    private void autoFingerContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Enabled works as a guard flag. While it is false, the CheckedChanged and Click handlers
      // below skip writing, so filling the check items here does not change the settings.
      autoFingerContextMenu.Enabled = false;
      contextMenuCheckButtonAutoFinger.Checked = Program.bazaDanych.userProgramSetting.autoFinger.enable;
      contextMenuAutofingerOnlyEmpty.Checked = Program.bazaDanych.userProgramSetting.autoFinger.goToOnlyEmpty;
      contextMenuAutoFingerAutoEdit.Checked = Program.bazaDanych.userProgramSetting.autoFinger.autoEdit;
      autoFingerContextMenu.Enabled = true;

      // Two controls write the same AutoSymbol setting. This one is refreshed from the setting
      // whenever the auto-finger menu opens.
      autoSymbolCheckBox.Checked = Program.bazaDanych.userProgramSetting.AutoSymbol;

    }

    private void autoSymbolCheckBox_Click(object sender, EventArgs e)
    {
      Program.bazaDanych.userProgramSetting.AutoSymbol = autoSymbolCheckBox.Checked;
    }

    private void itemCheckButtonAutoSymbolEnable_Click(object sender, System.EventArgs e)
    {
      Program.bazaDanych.userProgramSetting.AutoSymbol = itemCheckButtonAutoSymbolEnable.Checked;
    }

    private void contextMenuCheckButtonAutoFinger_Click(object sender, System.EventArgs e)
    {
      // The ribbon button is updated first. autoFingerButton_Click is then reused with null
      // arguments, which is fine because it reads neither of them.
      if(autoFingerContextMenu.Enabled)
      {
        autoFingerButton.Checked = contextMenuCheckButtonAutoFinger.Checked;
        autoFingerButton_Click(null, null);
      }
    }

    private void contextMenuAutoFingerAutoEdit_CheckedChanged(object sender, EventArgs e)
    {
      if(autoFingerContextMenu.Enabled)
      {
        DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.autoFingerOptions autoFinger = Program.bazaDanych.userProgramSetting.autoFinger;
        autoFinger.autoEdit = contextMenuAutoFingerAutoEdit.Checked;
        Program.bazaDanych.userProgramSetting.autoFinger = autoFinger;
      }
    }

    private void contextMenuAutofingerOnlyEmpty_CheckedChanged(object sender, EventArgs e)
    {
      if(autoFingerContextMenu.Enabled)
      {
        DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.autoFingerOptions autoFinger = Program.bazaDanych.userProgramSetting.autoFinger;
        autoFinger.goToOnlyEmpty = contextMenuAutofingerOnlyEmpty.Checked;
        Program.bazaDanych.userProgramSetting.autoFinger = autoFinger;
      }
    }

    /// <summary>
    /// itemCheckButtonAutoSymbolEnable is refreshed from the shared AutoSymbol setting each time
    /// its menu opens, since autoSymbolCheckBox may have changed it.
    /// </summary>
    private void autoSymbolMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      itemCheckButtonAutoSymbolEnable.Checked = Program.bazaDanych.userProgramSetting.AutoSymbol;
    }
  }
}
