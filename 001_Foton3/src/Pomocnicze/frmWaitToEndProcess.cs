/*
 * Runs an external process behind a modal wait dialog and reports whether it ended on its own.
 * RunWaitWindow stores the start info before ShowDialog, because the Shown handler starts the
 * process from it. A 500 ms timer then polls for exit and closes the dialog with OK. The button
 * kills the process and closes with Cancel.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Foton3.Pomocnicze
{
   public partial class frmWaitToEndProcess : KryptonForm
    {
       ProcessStartInfo _procesInfo;

       public static bool RunWaitWindow(ProcessStartInfo procesInfo)
       {
           var aa = new frmWaitToEndProcess();
           aa._procesInfo = procesInfo;
           // The handlers close this modal dialog by setting DialogResult. Closing does not
           // dispose it, so both branches call Dispose.
           if(aa.ShowDialog(Program.mainForm) == DialogResult.OK)
           {
               aa.Dispose();
               return true;
           }
           else
           {
               aa.Dispose();
               return false;
           }
       }

       Process proces;
       public frmWaitToEndProcess()
       {
           InitializeComponent();
           Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
       }
       /// <summary>
       /// Non-modal variant: removing the Shown handler means no process starts and the timer never
       /// runs. The stop button is hidden, so nothing in this class closes the window.
       /// </summary>
       public frmWaitToEndProcess(string info)
       {
           InitializeComponent();
           this.Shown -= frmWaitToEndProcess_Shown;
           Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
           this.Show();
           this.buttonEndWait.Visible = false;
       }

       private void frmWaitToEndProcess_Shown(object sender, EventArgs e)
       {
           this.PerformNeedPaint(true);
            proces = Process.Start(_procesInfo);
           this.timerdetectProces.Start();
       }

       private void timerdetectProces_Tick(object sender, EventArgs e)
       {
           // Process.Start can return null when no new process is started, and that case ends the
           // wait as OK.
           if (proces == null || proces.HasExited)
           {
               this.timerdetectProces.Stop();
               if (proces != null)
               {
                   proces.Dispose();
                   proces = null;
               }
               this.DialogResult = DialogResult.OK;
           }
       }

       private void buttonEndWait_Click(object sender, EventArgs e)
       {
           this.timerdetectProces.Stop();
           if (proces != null)
           {
               try
               {
                   proces.Kill();
               }
               catch (InvalidOperationException)
               {
                   // The process has already exited.
               }
               proces.Dispose();
               proces = null;
           }
           this.DialogResult = DialogResult.Cancel;
       }

       private void frmWaitToEndProcess_Load(object sender, EventArgs e)
       {

       }
    }
}
