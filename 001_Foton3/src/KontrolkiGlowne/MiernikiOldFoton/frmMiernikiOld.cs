/*
 * Runs a modal dialog that finds a meter on a serial port, downloads its readings and writes them
 * into an SQLite file. showWindow builds the form and sets the meter type before ShowDialog. When
 * the form is shown, public IMeterName classes are loaded from the MeterReader assembly by
 * reflection, and the one whose MeterName matches the type's first word becomes the active meter.
 * Start searches either automatically (first combo entry) or on the chosen port, and the meter's
 * events report progress and results through handlers that update controls via Invoke. A
 * successful read fills PobraneDane, saves it with addDataToBase and closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Data.SQLite;
using ComponentFactory.Krypton.Toolkit;
using Foton3.Properties;
using MeterReader;
using VistaStyleProgressBar;
namespace Foton3.KontrolkiGlowne.MiernikiOldFoton
{
  public partial class frmMiernikiOld : KryptonForm
  {
        /// <summary>
        /// Set once a read has been started and cleared if saving fails; when not in abort mode,
        /// the Close button returns OK while this is true and Cancel otherwise.
        /// </summary>
        bool readCompleted;
        /// <summary>
        /// One instance of every meter class found by reflection, each already subscribed to this
        /// form's handlers; it is rebuilt on each CreateMeterObject call.
        /// </summary>
        List<Meter> meters = new List<Meter>();
        /// <summary>
        /// The active meter picked from meters by name; it stays null when no name matches, and
        /// then Start only resets the controls.
        /// </summary>
        Meter meter;
        /// <summary>
        /// Starts true and is set to false by CreateMeterObject; onEndSearch keeps abort mode after
        /// a failed search only while this and abortButton are both true.
        /// </summary>
        bool autoSearch = true;
        /// <summary>
        /// Port reported by a successful search, and null after a failed one; ReadMeasurements does
        /// nothing while it is null.
        /// </summary>
        string comPort;
        /// <summary>
        /// Readings exported from the meter, one dictionary per reading; addDataToBase expects the
        /// keys WynikPomiaru, Data and Godzina, and a null value means there is no usable data.
        /// </summary>
        public List<Dictionary<string, string>> PobraneDane;
        /// <summary>
        /// Count taken from the search reply; it sets the progress bar maximum and decides whether
        /// a read starts.
        /// </summary>
        int numberOfMeasurements;
        /// <summary>
        /// True while Close acts as Abort, between EnableAbortButton and SetAbortButtonOff.
        /// </summary>
        private bool abortButton;
        private string miernikTyp;
        string basePath;
        /// <summary>
        /// Text of the chosen COM entry, used for a manual search when the selection is not the
        /// Auto entry at index 0.
        /// </summary>
        string selectedItem;
    public static void showWindow(string miernik, string filePath, ref DialogResult r)
    {
      // setMiernik must run before ShowDialog, because the Shown handler reads miernikTyp to pick
      // the meter.
      var z = new MiernikiOldFoton.frmMiernikiOld(filePath);
      z.setMiernik(miernik);
      r = z.ShowDialog();
    }

    private void FillComboboxMeterName()
    {
      // The combo box is not touched; the method only rebuilds the meters list. An exception, such
      // as a class without a parameterless constructor, ends the loop, and the instances added so
      // far stay in the list.
      try
      {
        Type[] types = Assembly.Load("MeterReader").GetTypes();
        Type[] meterTypes = GetMeterTypes(types);
        meters.Clear();
        foreach (Type type in meterTypes)
        {
          ConstructorInfo constructor = type.GetConstructor(new Type[0]);
          IMeterName meterName = (IMeterName)constructor.Invoke(new object[0]);
          // The returned name is discarded; the call is made only for its effect on the instance
          // before it is cast to Meter.
          meterName.GetMeterName();
          Meter newMeter = (Meter)meterName;
          // Subscribing before adding to the list means whichever instance is later chosen already
          // reports to this form.
          SetMeterEvents(newMeter);
          meters.Add(newMeter);
        }
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
      }
    }

    public void setMiernik(string miernik)
    {
      miernikTyp = miernik;
    }

    public frmMiernikiOld(string path)
    {
      InitializeComponent();
      // Clears the designer placeholder texts so nothing shows until a search starts.
      labelCounterData.Text = "";
      labelStan.Text = "";
      basePath = path;
      Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
      // Fills the port list at once; with no ports the user sees a message box here, and the Shown
      // handler then closes the dialog.
      FillComListInCombobox();
      LabMeterName.Text = miernikTyp;
      Focus();
    }

    private void LoadMetersAndPorts(bool loadMeters)
    {
      // Meters are loaded only if at least one port exists. After a missing-port result this is
      // called with false so that only the port list is refreshed.
      if (FillComListInCombobox())
      {
        if (loadMeters)
          CreateMeterObject();
      }
    }

    private bool FillComListInCombobox()
    {
      // An empty array means there is nothing to search, so the caller stops and the previous
      // items stay in place.
      string[] ports = SerialPort.GetPortNames();
      if (ports == null || ports.Length == 0)
      {
        MessageBox.Show(Program.Lang.ReadString(Name, "noPortsConnected", "!!!noPortsConnected"));
        return false;
      }

      // The old selection is restored by position, not by name; if the port list has changed, the
      // same index can point at a different port. Example: before, index 2 was COM3 in Auto, COM1,
      // COM3; now, with Auto, COM2, COM3, index 2 becomes COM3 again only by chance.
      int i = comboBoxCOM.SelectedIndex;
      comboBoxCOM.Items.Clear();
      comboBoxCOM.Items.AddRange(ports);
      // The Auto entry always sits at index 0, which SearchForConnectedDevices treats as automatic
      // search.
      comboBoxCOM.Items.Insert(0, Program.Lang.ReadString(Name, "Auto", ""));
      // On the first fill the index is -1, which is below the count, so no entry is selected.
      if (i < comboBoxCOM.Items.Count)
        comboBoxCOM.SelectedIndex = i;
      return true;
    }

    private void CreateMeterObject()
    {
      try
      {
        var str = miernikTyp;
        FillComboboxMeterName();
        // The full type name is passed on; only its first word is matched against MeterName.
        string meterString = str;
        autoSearch = false;
        // The old meter's search is stopped before CreateMeterObject(string) overwrites the meter
        // field, because afterwards it can no longer be reached.
        EndPreviousSearch();
        CreateMeterObject(meterString);
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
      }
    }

    private void CreateMeterObject(string meterString)
    {
      // Keeps only the first word, so "ABC 200" is looked up as "ABC"; Split always returns at
      // least one element.
      var split = meterString.Split(' ');
      if (split.Length > 0 && split[0] != null)
        meterString = split[0];
      if (meterString != null)
      {
        // An empty name returns without touching meter, so the previous choice remains active.
        if (!(meterString?.Length != 0))
          return;
        // Find gives null when no meter has this name, and SetDataLogger then leaves the check box
        // as it was.
        meter = meters.Find(delegate (Meter m) { return (m.MeterName == meterString); });
        SetDataLogger();
      }
    }

    /// <summary>
    /// Also called through Invoke from SetStatusReady and SetStatusNoData, so it runs on the UI
    /// thread.
    /// </summary>
    private void SetDataLogger()
    {
      if (meter == null)
        return;
      if (meter.HasDataLogger)
      {
        CheckBoxReadDataLogger.Enabled = true;
        // Setting Checked fires CheckedChanged, which writes the same value back into the meter.
        CheckBoxReadDataLogger.Checked = meter.ReadFromDataLogger;
      }
      else
      {
        CheckBoxReadDataLogger.Enabled = false;
        // If the box was checked, unchecking it fires CheckedChanged, which sets the meter's
        // ReadFromDataLogger to false.
        CheckBoxReadDataLogger.Checked = false;
      }
    }

    private void SetMeterEvents(Meter meter)
    {
      if (meter == null)
        return;
      // Every handler below changes controls only through Invoke, so the meter may raise these
      // events on a thread other than the UI thread.
      meter.OnSearchCom += new EventSearchComHandler(onSearchCom);
      meter.OnEndSearch += new EventEndSearchHandler(onEndSearch);
      meter.OnEndReadData += new EventEndReadDataHandler(onEndReadingData);
      meter.OnProgresReadData += new EventProgresReadDataHandler(onProgressReadData);
      meter.OnStatusChange += new EventStatusChangeHandler(onStatusChange);
    }

    private void onStatusChange(string status)
    {
      try
      {
        // The status string is used as a language key; if there is no translation, the key itself
        // is shown after "!!!".
        var txt = Program.Lang.ReadString(Name, status, "!!!" + status);
        labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo), txt);
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
      }
    }

    private void onButtonClose_Click(object sender, EventArgs e)
    {
      try
      {
        // In abort mode the connection is aborted, and Close is disabled until onEndSearch or
        // onEndReadingData enables it again.
        if (abortButton)
        {
          if (meter != null)
            meter.AbortConnection();
          GlassButtonClose.Enabled = false;
        }
        else if (readCompleted)
          SetDialogResult(DialogResult.OK);
        else
        {
          SetDialogResult(DialogResult.Cancel);
        }
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
        // An exception while handling the click still closes the dialog, with Abort.
        SetDialogResult(DialogResult.Abort);
      }
    }

    public delegate void DelegateSearchNextMeter();

    private void onSearchCom(string com)
    {
      try
      {
        labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo), Program.Lang.ReadString(Name, "SearchCom", "!!!") + " " + com);
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
      }
    }

    public void SaveDefaultMeter()
    {

    }



    private Type[] GetMeterTypes(Type[] iTypes)
    {
      List<Type> ret = new List<Type>();

      foreach (Type type in iTypes)
      {
        // IsNotPublic filters out non-public classes, and the interface is matched by its simple
        // name only.
        if (type.IsClass && !type.IsNotPublic)
          if (type.GetInterface("IMeterName") != null)
            ret.Add(type);
      }
      return ret.ToArray();
    }

    /// <summary>
    /// The string parameter named meter hides the meter field in this method; it holds the device
    /// reply that GetMeasurementsNumber(string) parses.
    /// </summary>
    private void onEndSearch(bool found, string com, string meter)
    {
      try
      {
        if (found)
        {
          labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo),
            Program.Lang.ReadString(Name, "FoundMeterOn", "!!!")
            + " " + com);
          comPort = com;
          labelCounterData.ForeColor = SystemColors.MenuText;
          numberOfMeasurements = GetMeasurementsNumber(meter);
          // A data-logger read starts even when the reply reports no measurements.
          if (numberOfMeasurements > 0 || CheckBoxReadDataLogger.Checked)
            ReadMeasurements();
          else
            SetStatusNoData();
        }
        else
        {
          labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo),
            Program.Lang.ReadString(Name, "NoFoundMeter", "!!!"));
          comPort = null;
          SetStatusReady();
          labelCounterData.Invoke(new DelegateSetTextColor(SetTextColor), labelCounterData, Color.Red);
          // int.MaxValue is clamped to the bar's current maximum by SetProgressbar2, which fills
          // the bar in red.
          progressBar1.Invoke(new DelegateSetProgressbar2(SetProgressbar2), StylePaska.Solid, Color.Red, true, int.MaxValue);
          // Abort mode is kept only while autoSearch is still true, which holds only if
          // CreateMeterObject has not run.
          if (autoSearch && abortButton)
          {
            try
            {
              EnableAbortButton();
            }
            catch (Exception ex)
            {
              Logger.LogError(ex);
            }
          }
          else
            SetAbortButtonOff();
        }
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
      }
      // Runs whether or not an exception occurred, so Close is usable again after every search,
      // including one that was aborted.
      GlassButtonClose.Invoke(new DelegateEnable(SetEnable), GlassButtonClose, true);
    }

    public delegate void DelegateAddTextInfo(string txt);
    [DebuggerStepThrough]
    void ShowInfo(string txt)
    {
      labelCounterData.Text = txt;
    }
    private void setbtnText(string txt)
    {
      GlassButtonClose.Text = txt;
    }
    public delegate void DelegateMoveProgressBar(int new_value, int maxValue);
    [DebuggerStepThrough]
    void MoveProgressBar(int new_value, int maxValue)
    {
      // The maximum only grows here: with MaxValue 50, a call of (10, 80) gives MaxValue 80 and
      // Value 10, while a call of (10, 0) keeps 50.
      if (progressBar1.MaxValue < maxValue)
        progressBar1.MaxValue = maxValue;
      progressBar1.Value = new_value;
    }

    private void onEndReadingData(MeterReadResult result)
    {
      string txt = "";
      // A result without a case below leaves txt empty, and the label is cleared.
      switch (result)
      {
        case MeterReadResult.BrakPortuCOM:
          // The port name is appended straight after the translated text, with no space added.
          txt = Program.Lang.ReadString(Name, "BrakPortuCOM", "!!!") + comPort;
          break;
        case MeterReadResult.MiernikNieOdpowiada:
          txt = Program.Lang.ReadString(Name, "MiernikNieOdpowiada", "!!!") + comPort;
          break;
        case MeterReadResult.BrakDanych:
          txt = Program.Lang.ReadString(Name, "BrakDanych", "!!!");
          break;
        case MeterReadResult.ReadOK:
          txt = Program.Lang.ReadString(Name, "ReadOK", "!!!");
          break;
        case MeterReadResult.Eror:
          txt = Program.Lang.ReadString(Name, "Eror", "!!!");
          break;
        case MeterReadResult.DaneNiekompletne:
          txt = Program.Lang.ReadString(Name, "DaneNiekompletne", "!!!");
          break;
      }
      labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo), txt);
      SetStatusReady();
      SetAbortButtonOff();

      if (result != MeterReadResult.ReadOK)
      {
        labelCounterData.ForeColor = System.Drawing.Color.Red;
        // Invoke is synchronous, so the MaxValue read for the next call is already the one reset
        // by SetProgressbar, and the bar ends full.
        progressBar1.Invoke(new DelegateSetProgressbar(SetProgressbar), StylePaska.Solid, Color.Red, true);
        progressBar1.Invoke(new DelegateMoveProgressBar(MoveProgressBar), progressBar1.MaxValue,
          progressBar1.MaxValue);
        progressBar1.Animate = true;
        PobraneDane = null;

        // A missing port refreshes only the port list; the meter objects are kept.
        if (result == MeterReadResult.BrakPortuCOM)
          LoadMetersAndPorts(false);
      }
      else
      {
        labelCounterData.ForeColor = SystemColors.MenuText;
        progressBar1.Invoke(new DelegateSetProgressbar(SetProgressbar), StylePaska.Solid, Color.LimeGreen, true);
        progressBar1.Invoke(new DelegateMoveProgressBar(MoveProgressBar), progressBar1.MaxValue,
          progressBar1.MaxValue);

        EnableControls(true);

        PobraneDane = meter.ExportMeasurePointDataToListDictionary();
        // Waits one second on the thread that raised the event before data is exported and saved.
        System.Threading.Thread.Sleep(1000);
        if (PobraneDane?.Count > 0)
        {
          addDataToBase();
          // addDataToBase sets PobraneDane to null when saving fails, so the dialog closes with OK
          // only after a successful save.
          if (PobraneDane != null)
            SetDialogResult(DialogResult.OK);
        }
      }

      GlassButtonClose.Invoke(new DelegateEnable(SetEnable), GlassButtonClose, true);
    }

    private void EnableControls(bool enable)
    {
      // Every control is switched through the Start button's Invoke, since they all belong to the
      // same UI thread.
      GlassButtonStart.Invoke(new DelegateEnable(SetEnable), labelCOM, enable);
      GlassButtonStart.Invoke(new DelegateEnable(SetEnable), comboBoxCOM, enable);
      GlassButtonStart.Invoke(new DelegateEnable(SetEnable), LabMeterName, enable);
      GlassButtonStart.Invoke(new DelegateEnable(SetEnable), CheckBoxReadDataLogger, enable);
      GlassButtonStart.Invoke(new DelegateEnable(SetEnable), GlassButtonStart, enable);
    }

    private void SetDialogResult(DialogResult result)
    {
      DialogResult = result;
    }

    private void onProgressReadData(int readbyte, int max, bool showInPercents)
    {
      if (max != 0)
      {
        // Example with readbyte 25 and max 200: the percent mode shows 12.5 %, the other mode
        // shows 25/200; with max 0 only 25 is shown.
        if (showInPercents)
        {
          var result = GetPercentValue(readbyte, max);
          labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo),
            Program.Lang.ReadString(Name, "COUNT", "!!!") +
            result.ToString("0.0") + " %");
        }
        else
          labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo),
            Program.Lang.ReadString(Name, "COUNT", "!!!") +
            readbyte.ToString() + "/" + max.ToString());
      }
      else labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo),
        Program.Lang.ReadString(Name, "COUNT", "!!!") +
        readbyte.ToString());

      progressBar1.Invoke(new DelegateMoveProgressBar(MoveProgressBar), readbyte, max);
    }

    float GetPercentValue(int readbyte, int max)
    {
      if (max != 0)
      {
        // Computed in floating point, so 1 of 3 gives 33.3 rather than 0; values above 100 are
        // capped and then rounded to one decimal place.
        double percent = readbyte * 100.0f / (max);
        if (percent > 100)
          percent = 100;
        percent = Math.Round(percent, 1);
        return (float)percent;
      }
      else
        return 0;
    }

    private void SearchForConnectedDevices()
    {
      // With no ports the search is not started, and the message from FillComListInCombobox is all
      // the user sees.
      if (!FillComListInCombobox())
        return;
      EnableAbortButton();
      PobraneDane = null;
      SetStatusSearching();
      labelCounterData.ForeColor = SystemColors.MenuText;
      labelCounterData.Text = "";
      labelCOM.Refresh();
      labelStan.ForeColor = SystemColors.MenuText;
      labelStan.Text = Program.Lang.ReadString(Name, "START", "!!!");
      // Refresh and the short pause make the START text paint before it is replaced by SEARCH,
      // since this runs on the UI thread.
      Refresh();
      Thread.Sleep(100);
      labelStan.Text = Program.Lang.ReadString(Name, "SEARCH", "!!!");
      labelStan.Refresh();
      if (comboBoxCOM.SelectedIndex == 0)
      {
        if (meter != null)
        {
          // AllowConnection is called before every search, in both branches.
          meter.AllowConnection();
          meter.AutoSearch();
        }
        else
          SetStatusReady();
      }
      else
      {
        // The manual branch searches only the port stored in selectedItem.
        labelCounterData.Text = Program.Lang.ReadString(Name, "SearchCom", "!!!") + " " + selectedItem;
        if (meter != null)
        {
          meter.AllowConnection();
          meter.ManualSearch(selectedItem);
        }
        else
          SetStatusReady();
      }

    }
    private void ReadMeasurements()
    {
      if (comPort == null)
        return;
      SetStatusDownloading();
      if (meter != null)
      {
        meter.ReadMeasurePointData();
        // The flag is set once ReadMeasurePointData returns, whatever result onEndReadingData
        // later reports; addDataToBase clears it again if saving fails.
        readCompleted = true;
      }
    }
    [DebuggerStepThrough]
    void ShowStatus(string txt)
    {
      labelStan.Text = txt;
    }

    public delegate void DelegateEnable(Control sender, bool _enable);
    [DebuggerStepThrough]
    void SetEnable(Control sender, bool _enable)
    {
      sender.Enabled = _enable;
    }

    private void SetStatusReady()
    {
      try
      {
        labelCOM.Invoke(new DelegateEnable(SetEnable), labelCOM, true);
        comboBoxCOM.Invoke(new DelegateEnable(SetEnable), comboBoxCOM, true);
        LabMeterName.Invoke(new DelegateEnable(SetEnable), LabMeterName, true);
        // Syncs the data-logger check box with the active meter instead of just enabling it.
        CheckBoxReadDataLogger.Invoke(new DelegateSetDataLogerMeter(SetDataLogger));

        GlassButtonStart.Invoke(new DelegateEnable(SetEnable), GlassButtonStart, true);
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
      }
    }

    private void SetStatusNoData()
    {
      try
      {
        SetAbortButtonOff();
        labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo),
          Program.Lang.ReadString(Name, "BrakDanych", "!!!"));
        labelStan.Invoke(new DelegateAddTextInfo(ShowStatus), "");
        // animation is false, so the bar is shown in solid red and not animated.
        progressBar1.Invoke(
          new DelegateSetProgressbar(SetProgressbar),
          StylePaska.Solid,
          Color.Red,
          false);
        labelCOM.Invoke(new DelegateEnable(SetEnable), labelCOM, true);
        comboBoxCOM.Invoke(new DelegateEnable(SetEnable), comboBoxCOM, true);
        LabMeterName.Invoke(new DelegateEnable(SetEnable), LabMeterName, true);
        CheckBoxReadDataLogger.Invoke(new DelegateSetDataLogerMeter(SetDataLogger));

        GlassButtonStart.Invoke(new DelegateEnable(SetEnable), GlassButtonStart, true);
      }
      catch (Exception ex)
      {
        Logger.WriteError("Problem z Invoke w KryptonFormce " +
          "mierniki - STAN: Brak danych:\n" + ex.Message, true);
      }
    }

    private void SetStatusSearching()
    {
      try
      {
        EnableControls(false);
        // These properties are set directly without Invoke; the only caller is
        // SearchForConnectedDevices, which the Start click runs on the UI thread.
        progressBar1.Styl = StylePaska.Pulse;
        progressBar1.GlowColor = Color.Red;
        progressBar1.Animate = true;
      }
      catch (Exception ex)
      {
        Logger.WriteError("Problem z Invoke w KryptonFormce " +
          "mierniki - STAN: Szukanie:\n" + ex.Message, true);
      }
    }

    private void SetStatusDownloading()
    {
      try
      {
        EnableControls(false);
        // The Invoke goes through labelCOM, but ShowStatus writes labelStan.
        labelCOM.Invoke(new DelegateAddTextInfo(ShowStatus),
          Program.Lang.ReadString(Name, "READ", "!!!"));
        labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo),
          Program.Lang.ReadString(Name, "PREPARING", "!!!"));
        progressBar1.Invoke(
          new DelegateSetProgressbar(SetProgressbar),
          StylePaska.Solid,
          Color.LimeGreen,
          true);
        // Starts the bar at 0 of the count taken from the search reply.
        progressBar1.Invoke(new DelegateMoveProgressBar(MoveProgressBar), 0,
          numberOfMeasurements);
      }
      catch (Exception ex)
      {
        Logger.WriteError("Problem z Invoke w KryptonFormce " +
          "mierniki - STAN: Pobiera dane:\n" + ex.Message, true);
      }
    }

    public delegate void DelegateSetProgressbar(StylePaska style, Color color, bool animation);
    void SetProgressbar(StylePaska style, Color color, bool animation)
    {
      progressBar1.Styl = style;
      progressBar1.StartColor = color;
      progressBar1.EndColor = color;
      progressBar1.Value = 0;
      // Every call resets the bar to empty and sets its maximum to the current measurement count.
      progressBar1.MaxValue = numberOfMeasurements;
      progressBar1.Animate = animation;
    }

    public delegate void DelegateSetProgressbar2(StylePaska style, Color color, bool animation, int value);
    void SetProgressbar2(StylePaska style, Color color, bool animation, int value)
    {
      progressBar1.Styl = style;
      progressBar1.StartColor = color;
      progressBar1.EndColor = color;
      // The value is clamped against the maximum in place before it is changed to
      // numberOfMeasurements.
      if (value < 0)
        value = 0;
      if (value > progressBar1.MaxValue)
        value = progressBar1.MaxValue;
      progressBar1.Value = value;
      progressBar1.MaxValue = numberOfMeasurements;
      progressBar1.Animate = animation;
    }

    public delegate void DelegateSetTextColor(Label kontrolka, Color color);
    void SetTextColor(Label kontrolka, Color color)
    {
      kontrolka.ForeColor = color;
    }

    private int GetMeasurementsNumber(string replyFromDevice)
    {
      int number;
      // The reply needs at least three '#'-separated parts, and the third must contain ':'; for
      // "a#b#N:12" the third part is "N:12" and the result is 12. Text that is not a number gives
      // 0, and a shorter reply throws, which the catch in onEndSearch logs.
      int.TryParse(replyFromDevice.Split('#')[2].Split(':')[1], out number);
      return (number);
    }

    private void onForm_Shown(object sender, EventArgs e)
    {
      LoadMetersAndPorts(true);
      // The list gets items only when ports exist, so an empty list means no port was found and
      // the dialog closes with Cancel.
      if (comboBoxCOM.Items.Count < 1)
        SetDialogResult(DialogResult.Cancel);
    }

    public delegate void DelegateSetDataLogerMeter();

    private void onComboBoxMeter_SelectedIndexChanged(object sender, EventArgs e)
    {
      CreateMeterObject();
    }

    private void EnableAbortButton()
    {
      abortButton = true;
      // The Close button stays usable so that the running search can be aborted, while Start is
      // disabled to prevent a second search.
      GlassButtonClose.Enabled = true;
      GlassButtonClose.Text = Program.Lang.ReadString(Name, "GlassButtonAbort", "!!!GlassButtonAbort");
      GlassButtonStart.Invoke(new DelegateEnable(SetEnable), GlassButtonStart, false);
    }

    private void SetAbortButtonOff()
    {
      abortButton = false;
      if (GlassButtonClose.InvokeRequired)
        GlassButtonClose.Invoke(new DelegateAddTextInfo(setbtnText),
          Program.Lang.ReadString(Name, "GlassButtonClose", "!!!GlassButtonClose"));
      // abortButton is false from here, so the next Close click either returns a result or closes.
      GlassButtonStart.Invoke(new DelegateEnable(SetEnable), GlassButtonStart, true);
    }

    private void EndPreviousSearch()
    {
      try
      {
        // Errors are logged rather than thrown, so choosing a new meter still goes ahead if the
        // old one fails to stop.
        if (meter != null)
          meter.EndSearch();
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
      }
    }

    private void onCheckBoxReadDataLogger_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        // Also runs when SetDataLogger changes Checked in code, not only on user clicks.
        if (meter != null)
          meter.ReadFromDataLogger = CheckBoxReadDataLogger.Checked;
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
      }
    }

    private void onButtonStart_Click(object sender, EventArgs e)
    {
      SearchForConnectedDevices();
    }

    private void comboBoxCOM_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Assumes an item is selected; the text is kept for the manual search in
      // SearchForConnectedDevices.
      selectedItem = (sender as ComboBox).SelectedItem.ToString();
    }
    /// <summary>
    /// Writes the downloaded readings in one transaction. It adds header titles to SETTINGS, adds a
    /// METERS row pointing at table METER_&lt;type with spaces as underscores&gt;, adds one row per
    /// reading into that table, and adds a FUNCTIONS entry. Any exception is logged and PobraneDane
    /// is cleared, so the caller does not set the dialog result to OK.
    /// </summary>
    private void addDataToBase()
    {
      try
      {
        // Spaces become underscores in the table suffix, so "Lux 2" gives table METER_Lux_2.
        string nazwaKolumny = miernikTyp.Replace(' ', '_');
        SQLiteConnection polaczenie = new SQLiteConnection("Data Source=" + basePath, true);
        polaczenie.Open();
        string insert = "";
        SQLiteCommand komenda = polaczenie.CreateCommand();
        // The explicit BEGIN makes every insert below commit together at END TRANSACTION.
        komenda.CommandText = "BEGIN TRANSACTION";
        komenda.ExecuteNonQuery();
        // MIE_LUX_LA, at index 2, is the only name with no header row; indexes 0, 1, 3 and 4 get
        // one each.
        var names = @"MIE_LUX_LIMIT,MIE_LUX_VERDICT,MIE_LUX_LA,MIE_LUX_LX,MIE_LUX_MEASUREMENT_TIME_STAMP".Split(',');
        List<string> kolumnyNames = new List<string>(names);
        insert = "Insert into SETTINGS (SET_KEY, SET_VALUE) values ('"+ kolumnyNames[0] + "_headerTitle', 'Limit');";
        komenda.CommandText = insert;
        komenda.ExecuteNonQuery();
        insert = "Insert into SETTINGS (SET_KEY, SET_VALUE) values ('" + kolumnyNames[1] + "_headerTitle', 'Verdict');";
        komenda.CommandText = insert;
        komenda.ExecuteNonQuery();
        insert = "Insert into SETTINGS (SET_KEY, SET_VALUE) values ('" + kolumnyNames[3] + "_headerTitle', 'L<sub>X</sub>');";
        komenda.CommandText = insert;
        komenda.ExecuteNonQuery();
        insert = "Insert into SETTINGS (SET_KEY, SET_VALUE) values ('" + kolumnyNames[4] + "_headerTitle', 'time stamp');";
        komenda.CommandText = insert;
        komenda.ExecuteNonQuery();
        // @name fills both MIE_NAME and MIE_TEXTNAME, and @table gives the table the readings go
        // into.
        insert = "Insert into METERS (MIE_PARENT, MIE_TYP, MIE_NAME, MIE_DESCRIPTION, MIE_READDATATIME, MIE_MEMORYTYP, MIE_TEXTNAME,MIE_TABLENAME,MIE_METERNAME) values ('0','0',@name,'0',@date,'CELLS',@name,@table,'UNKNOWN');";
        komenda.Parameters.Add("@date", System.Data.DbType.DateTime).Value = DateTime.Now;
        komenda.Parameters.AddWithValue("@name", miernikTyp);
        komenda.Parameters.AddWithValue("@table", "METER_" + nazwaKolumny);
        komenda.CommandText = insert;
        komenda.ExecuteNonQuery();
        // The parameters are cleared so that those of the METERS insert do not carry over to the
        // reading inserts.
        komenda.Parameters.Clear();
        int nr_pomiaru = 1;
        // A row missing WynikPomiaru, Data or Godzina throws KeyNotFoundException, which the catch
        // handles like any other failure.
        foreach (Dictionary<string, string> row in PobraneDane)
        {
          // A table name cannot be a parameter, so it is quoted with backticks and any backtick in
          // it is doubled.
          insert = "Insert into `METER_" + nazwaKolumny.Replace("`", "``") + "` (TRE_ID, MIE_FUNCTION, MIE_Lp,MIE_Name, MIE_Description, MIE_LUX_LIMIT ,MIE_LUX_VERDICT , MIE_LUX_LX ,MIE_LUX_MEASUREMENT_TIME_STAMP, MIE_CELL) values ('1','LUX,','1',@name,' ',' ',' ',@lx,@stamp,@cell);";
          komenda.Parameters.Clear();
          komenda.Parameters.AddWithValue("@name", miernikTyp);
          komenda.Parameters.AddWithValue("@lx", row["WynikPomiaru"]);
          komenda.Parameters.AddWithValue("@stamp", row["Data"] + " " + row["Godzina"]);
          // MIE_CELL numbers the readings from 1 in list order, so three rows get cells "1", "2"
          // and "3".
          komenda.Parameters.AddWithValue("@cell", nr_pomiaru.ToString());
          komenda.CommandText = insert;
          komenda.ExecuteNonQuery();
          nr_pomiaru++;
        }
        komenda.Parameters.Clear();
        insert = "Insert into FUNCTIONS (MIE_ID, FUN_NAME, FUN_COLUMNLIST,FUN_TEXT) values ('1','LUX','MIE_LUX_LIMIT,MIE_LUX_VERDICT,MIE_LUX_LX,MIE_LUX_MEASUREMENT_TIME_STAMP,','LUX');";
        komenda.CommandText = insert;
        komenda.ExecuteNonQuery();
        komenda.CommandText = "END TRANSACTION";
        // Commits every insert above as a single unit.
        komenda.ExecuteNonQuery();
        polaczenie.Close();
      }
      catch (Exception ex)
      {
        Logger.LogError(ex);
        // Clearing both values makes onEndReadingData skip the OK result and makes Close return
        // Cancel.
        PobraneDane = null;
        readCompleted = false;
      }
    }
  }
}
