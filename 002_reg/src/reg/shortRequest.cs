/*
 * Asks a web service, through an offscreen Chromium browser, whether a hardware id holds the last
 * activation and which activation key the service reports. isLastActivation starts the request and
 * returns at once; the page answers through console messages, which the handlers decode into
 * isLastActivationODP and isLastAKODP. The caller then calls waitToAnsverisLastActive or
 * waitToAnsverGetAK, which wait up to 10 seconds for that answer, and Dispose releases the
 * browser.
 */
using CefSharp;
using CefSharp.OffScreen;
using Newtonsoft.Json.Linq;
using System;
using System.Threading;
using System.Windows.Forms;

namespace reg
{
    class shortRequest : IDisposable
    {

        ChromiumWebBrowser chromeBrowser = null;
        /// <summary>
        /// Stays null until an answer arrives; becomes "true" or "false" from the reply, or an
        /// empty string on a load error, so the waits end early.
        /// </summary>
        string isLastActivationODP = null;
        string isLastAKODP = null;

        internal shortRequest()
        {
            //force startup cefsharp
            reg.InitializeCef(null);
        }

        internal bool isLastActivation(string sn, string ak, string hid, string clientName)
        {
            try
            {
                JObject j = new JObject();
                j.Add("key", new JValue(sn));
                j.Add("name", new JValue(clientName));
                j.Add("hid", new JValue(hid));
                j.Add("ak", new JValue(ak));
                // The key, client name, hid and activation key reach the service as Base64 of the
                // UTF-8 JSON text, appended to the check URL.
                string url = pomocnicze.urlToCheckRegistration + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(j.ToString()));

                chromeBrowser = new ChromiumWebBrowser("");
                // Load may only be called once the browser has initialized, so this polls every
                // 100 ms until it has.
                while (!chromeBrowser.IsBrowserInitialized)
                {
                    Thread.Sleep(100);
                }
                chromeBrowser.ConsoleMessage += ChromeBrowser_isLastActivation;
                chromeBrowser.LoadingStateChanged += ChromeBrowser_LoadingStateChanged;
                chromeBrowser.LoadError += ChromeBrowser_LoadError;

                chromeBrowser.Load(url);
                return true;
            }
            catch (Exception e)
            {
                //coś poszło nie tak, więc brak
                Logger.WriteError(e.ToString(), true);
            }
            return false;
        }
        private void ChromeBrowser_LoadError(object sender, LoadErrorEventArgs e)
        {
            isLastActivationODP = "";
        }
        private void ChromeBrowser_LoadingStateChanged(object sender, LoadingStateChangedEventArgs e)
        {
        }
        private void ChromeBrowser_isLastActivation(object sender, ConsoleMessageEventArgs e)
        {
            Console.Write("WEB Message: " + e.Message + "\n");

            // Only messages prefixed "#base64:" carry the answer; any other message is only
            // written to the console.
            if (e.Message.StartsWith("#base64:")) //dane zakodowane
            {
                string encodedString = e.Message.Replace("#base64:", null);
                var data = Convert.FromBase64String(encodedString);
                string text = System.Text.Encoding.UTF8.GetString(data);
                Console.Write("JSON ODP: \n" + text + "\n");

                JsonAnalize(text);
            }
        }
        private void JsonAnalize(string text)
        {
            JObject j = JObject.Parse(text);

            JToken isLastActivation;

            // A missing result, or a value other than true or false, leaves isLastActivationODP
            // null, so the waits run to their 10-second limit. A JSON boolean prints as "True",
            // hence the lowercase comparison.
            if (j.TryGetValue("result", out isLastActivation))
            {
                if (isLastActivation.ToString().ToLower() == "false")
                {
                    isLastActivationODP = "false";
                }
                else if (isLastActivation.ToString().ToLower() == "true")
                {
                    //sprawdź do której licencji należy
                    JToken AK;
                    if (j.TryGetValue("ak", out AK)) //sprawdzenie czy w wiadomości zawártó ak
                    {
                        // Only a 32-character ak is kept; otherwise isLastAKODP stays null.
                        if (AK.ToString().Length == 32)
                        {
                            isLastAKODP = AK.ToString();
                        }
                    }

                    //brak tej informacji, więc ostatnia aktywacja jest z nimi
                    isLastActivationODP = "true"; 
                }
            }
        }

        internal bool waitToAnsverisLastActive()
        {
            // Returns false only for an explicit "false" answer; a timeout, a load error or "true"
            // all give true.
            SpinWait.SpinUntil(() => isLastActivationODP != null, 10000);
            //jeżeli wynik = false to nie pobieraj informacji o kluczach
            if (!string.IsNullOrEmpty(isLastActivationODP) && isLastActivationODP == "false") return false;

            return true;
        }
        internal string waitToAnsverGetAK()
        {
            // Gives the key only after a "true" answer that carried a 32-character ak; "false", a
            // timeout or a load error give an empty string.
            SpinWait.SpinUntil(() => isLastActivationODP != null, 10000);
            //jeżeli wynik = false to nie pobieraj informacji o kluczach
            if (!string.IsNullOrEmpty(isLastActivationODP) && isLastActivationODP == "false") return "";

            //to nie jest ostatnia aktywacja, ale jest informacja o ostatniej aktywacji
            if (!string.IsNullOrEmpty(isLastAKODP) && isLastAKODP.Length == 32) return isLastAKODP;

            return "";
        }

        public void Dispose()
        {
            if (chromeBrowser != null)
            {
                chromeBrowser.Dispose();
                chromeBrowser = null;
            }
            GC.Collect();
        }


    }
}
