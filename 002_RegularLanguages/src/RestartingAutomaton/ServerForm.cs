/*
 * Dialog that runs the remoting server for one automaton on a BackgroundWorker. Run validates the
 * port (8000 to 8999) and a nonempty service name, then starts the worker. Stop requests
 * cancellation, which ends the polling loop in RestartingAutomatonServer.Run, and the completed
 * handler restores the controls. The channelPort and serviceName fields are copied from the text
 * boxes on the UI thread, so the worker thread reads plain values rather than controls.
 */
using System;
using System.Windows.Forms;
using RegularLanguages;

namespace RestartingAutomaton
{
    public partial class ServerForm : Form
    {
        private int channelPort;
        private string serviceName;

        private RestartingAutomaton<char> restartingAutomaton;

        public ServerForm(RestartingAutomaton<char> restartingAutomaton)
        {
            InitializeComponent();

            this.restartingAutomaton = restartingAutomaton;

            // The form starts in the stopped state, with the inputs editable and only Run enabled.
            StopWorkerUI();
        }

        private void StartWorkerUI()
        {
            channelPortTextBox.Enabled = false;
            serviceNameTextBox.Enabled = false;
            runButton.Enabled = false;
            stopButton.Enabled = true;
        }

        private void StopWorkerUI()
        {
            channelPortTextBox.Enabled = true;
            serviceNameTextBox.Enabled = true;
            runButton.Enabled = true;
            stopButton.Enabled = false;
        }

        private void runButton_Click(object sender, EventArgs e)
        {
            channelPort = channelPortTextBox.IntValue;
            serviceName = serviceNameTextBox.Text;

            // For example, 7999 or 9000 shows the warning, while the default 8001 passes.
            if (channelPort < 8000 || channelPort > 8999)
                MessageBox.Show("Please enter the port number between 8000 and 8999.", "Warning");
            else if (string.IsNullOrEmpty(serviceName))
                MessageBox.Show("Please enter the nonempty service name.", "Warning");
            else if (serverBackgroundWorker.IsBusy)
                MessageBox.Show("Background worker is running an asynchronous operation.", "Warning");
            else
            { //  start server
                StartWorkerUI();
                serverBackgroundWorker.RunWorkerAsync();
            }
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            serverBackgroundWorker.CancelAsync();
        }

        private void serverBackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                RestartingAutomatonServer.Run(channelPort, serviceName, restartingAutomaton, serverBackgroundWorker);
            }
            catch (Exception ex)
            {
                // Any exception from Run is shown here and ends the work, after which
                // RunWorkerCompleted still resets the controls.
                MessageBox.Show(ex.Message, "Error");
            }
        }

        private void serverBackgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            StopWorkerUI();
        }
    }
}
