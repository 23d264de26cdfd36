// Stand-in for the MeterReader library (readers of the old lux meters on a serial port, loaded by name with
// Assembly.Load("MeterReader")): the meters are devices and their serial protocol is not part of this source.
// A search goes over the ports of SerialPort.GetPortNames() and, as no meter answers, reports through the same
// events that none was found; reading reports that the meter does not answer and gives no readings.
using System.Collections.Generic;
using System.IO.Ports;

namespace MeterReader
{
    public enum MeterReadResult
    {
        ReadOK,
        BrakPortuCOM,
        MiernikNieOdpowiada,
        BrakDanych,
        DaneNiekompletne,
        Eror
    }

    public delegate void EventSearchComHandler(string com);
    public delegate void EventEndSearchHandler(bool found, string com, string meter);
    public delegate void EventEndReadDataHandler(MeterReadResult result);
    public delegate void EventProgresReadDataHandler(int readbyte, int max, bool showInPercents);
    public delegate void EventStatusChangeHandler(string status);

    public interface IMeterName
    {
        string GetMeterName();
    }

    public abstract class Meter
    {
        private bool przerwij;

        public event EventSearchComHandler OnSearchCom;
        public event EventEndSearchHandler OnEndSearch;
        public event EventEndReadDataHandler OnEndReadData;
        public event EventProgresReadDataHandler OnProgresReadData;
        public event EventStatusChangeHandler OnStatusChange;

        public abstract string MeterName { get; }
        public virtual bool HasDataLogger { get { return false; } }
        public bool ReadFromDataLogger { get; set; }

        public void AllowConnection()
        {
            przerwij = false;
        }

        public void AbortConnection()
        {
            przerwij = true;
        }

        public void EndSearch()
        {
            przerwij = true;
        }

        /// <summary>
        /// Asks every serial port in turn; ends with OnEndSearch(found, port, reply of the meter).
        /// </summary>
        public void AutoSearch()
        {
            foreach (string port in SerialPort.GetPortNames())
            {
                if (przerwij) break;
                OnSearchCom?.Invoke(port);
            }
            OnEndSearch?.Invoke(false, null, null);
        }

        public void ManualSearch(string com)
        {
            OnSearchCom?.Invoke(com);
            OnEndSearch?.Invoke(false, com, null);
        }

        public void ReadMeasurePointData()
        {
            OnEndReadData?.Invoke(MeterReadResult.MiernikNieOdpowiada);
        }

        /// <summary>
        /// Readings of the last read (keys WynikPomiaru, Data, Godzina): none, no meter has answered.
        /// </summary>
        public List<Dictionary<string, string>> ExportMeasurePointDataToListDictionary()
        {
            return new List<Dictionary<string, string>>();
        }
    }

    /// <summary>
    /// Lux meter on a serial port.
    /// </summary>
    public class LuxMeter : Meter, IMeterName
    {
        public override string MeterName { get { return "LUXMETER"; } }

        public string GetMeterName()
        {
            return MeterName;
        }
    }
}
