/*
 * Shows a thin, borderless, always-on-top bar across one screen that reports an executePlan's
 * progress while it runs, and closes when the run ends. init runs from the Load event: it
 * subscribes to the plan's events, calls Initialise, starts ExecuteAsync and then docks the bar.
 * Step events arrive through handlers that marshal onto the UI thread and call UpdateStatus, which
 * reads the plan's current script, case, step and progress. Completion or cancellation
 * unsubscribes every handler and closes the form with OK or Cancel, while a failed Initialise
 * closes it with Abort. The caller must set execPlan, and may set targetScreen and dockTop, before
 * the form loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace pickle.core.execution
{
    public partial class frmExecuteBar : Form
    {
        public frmExecuteBar()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Screen the bar spans; dockWindow replaces it with the primary screen when it is null or
        /// no longer among the connected screens.
        /// </summary>
        public Screen targetScreen;

        /// <summary>
        /// Stretches the bar to the full width of the target screen and pins it to the top or
        /// bottom edge of that screen's bounds, depending on dockTop.
        /// </summary>
        private void dockWindow()
        {
            // if the target screen is not available anymore - or never has been set. - then go with the primary screen
            if (!Screen.AllScreens.Contains(targetScreen))
                targetScreen = Screen.PrimaryScreen;

            this.Location = targetScreen.WorkingArea.Location;
            // Width and Left come from Bounds rather than WorkingArea, so the bar covers the whole
            // screen width, taskbar area included.
            this.Width = targetScreen.Bounds.Width;
            this.Left = targetScreen.Bounds.Left;

            // Fixed height; the bottom position below is derived from it, so for a screen whose
            // Bounds.Bottom is 1080 the bar's Top becomes 1056.
            this.Height = 24;

            if (dockTop)
                this.Top = targetScreen.Bounds.Top;
            else
                this.Top = targetScreen.Bounds.Bottom - this.Height;


        }

        private void FrmExecuteBar_Load(object sender, EventArgs e)
        {
            init();
        }

        /// <summary>
        /// Chooses the top or bottom edge in dockWindow; CmdMove_Click flips it.
        /// </summary>
        public bool dockTop = true;
        public executePlan execPlan;

        /// <summary>
        /// Must run after execPlan is assigned, because every later step reads it.
        /// </summary>
        public void init()
        {
            progBar.Value = 0;

            // there's no point going any further if there is no attached execution process
            if (execPlan == null)
            {
                // Closing with no plan leaves DialogResult at its default value.
                Close();
                return;
            }

            // setup the communication hooks
            execPlan.onNextStep += ExecPlan_onNextStep;
            execPlan.onStepChanged += ExecPlan_onStepChanged;
            execPlan.onCompleted += ExecPlan_onCompleted;
            execPlan.onCancelled += ExecPlan_onCancelled;
            execPlan.onNotifyUser += ExecPlan_onNotifyUser;
            // onCancelled receives two handlers; ExecPlan_onCancelled is the one that closes the
            // form.
            execPlan.onCancelled += ExecPlan_onCancelled1;
            execPlan.onCaseCompleted += ExecPlan_onCaseCompleted;

            execPlan.onCycleChanged += ExecPlan_onCycleChanged;
            execPlan.onCycleCompleted += ExecPlan_onCycleCompleted;
            execPlan.onError += ExecPlan_onError;
            execPlan.onExecute += ExecPlan_onExecute;
            execPlan.onNextCase += ExecPlan_onNextCase;
            execPlan.onNextScript += ExecPlan_onNextScript;
            execPlan.onReady += ExecPlan_onReady;
            execPlan.onStepCompleted += ExecPlan_onStepCompleted;
            execPlan.onStepExecuted += ExecPlan_onStepExecuted;
            execPlan.onStepExecuting += ExecPlan_onStepExecuting;
            execPlan.onStepFailed += ExecPlan_onStepFailed;
            execPlan.onUpdate += ExecPlan_onUpdate;
            execPlan.onUserInputRequired += ExecPlan_onUserInputRequired;
            execPlan.onCaseChanged += ExecPlan_onCaseChanged;

            //try to start the execution - anything gone wrong we will get out of this imeadiately
            if (!execPlan.Initialise())
            {
                // Abort tells the caller that the plan could not start, as distinct from OK on
                // completion and Cancel on user cancellation.
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }


            execPlan.ExecuteAsync();

            // Docking happens only once the run has started, so the bar is positioned only for a
            // run that began.
            dockWindow();
        }

        private void ExecPlan_onCaseChanged(executePlan sender, executePlanUpdateParam status)
        {

        }

        private void ExecPlan_onUserInputRequired(executePlan sender, testStep step)
        {

        }

        private void ExecPlan_onUpdate(executePlan sender, executePlanUpdateParam status)
        {

        }

        private void ExecPlan_onStepFailed(executePlan sender, executePlanFailedParams param)
        {

        }

        private void ExecPlan_onStepExecuting(executePlan sender)
        {

        }

        private void ExecPlan_onStepExecuted(executePlan sender)
        {

        }

        private void ExecPlan_onStepCompleted(executePlan sender)
        {

        }

        private void ExecPlan_onReady(executePlan sender)
        {

        }

        private void ExecPlan_onNextScript(executePlan sender)
        {

        }

        private void ExecPlan_onNextCase(executePlan sender)
        {

        }

        private void ExecPlan_onExecute(executePlan sender)
        {

        }

        private void ExecPlan_onError(executePlan sender, executePlanUpdateParam status)
        {

        }

        private void ExecPlan_onCycleCompleted(executePlan sender)
        {

        }

        private void ExecPlan_onCycleChanged(executePlan sender, executePlanUpdateParam status)
        {

        }

        private void ExecPlan_onCaseCompleted(executePlan sender)
        {

        }

        private void ExecPlan_onCancelled1(executePlan sender, executePlanUpdateParam status)
        {

        }

        private void ExecPlan_onNotifyUser(executePlan sender, string Message)
        {

        }

        /// <summary>
        /// Detaches every handler that init attached, so the plan stops calling into this form once
        /// it has closed; the two lists must stay in step.
        /// </summary>
        private void UnregisterEvents()
        {
            execPlan.onNextStep -= ExecPlan_onNextStep;
            execPlan.onStepChanged -= ExecPlan_onStepChanged;
            execPlan.onCompleted -= ExecPlan_onCompleted;
            execPlan.onCancelled -= ExecPlan_onCancelled;
            execPlan.onNotifyUser -= ExecPlan_onNotifyUser;
            execPlan.onCancelled -= ExecPlan_onCancelled1;
            execPlan.onCaseCompleted -= ExecPlan_onCaseCompleted;

            execPlan.onCycleChanged -= ExecPlan_onCycleChanged;
            execPlan.onCycleCompleted -= ExecPlan_onCycleCompleted;
            execPlan.onError -= ExecPlan_onError;
            execPlan.onExecute -= ExecPlan_onExecute;
            execPlan.onNextCase -= ExecPlan_onNextCase;
            execPlan.onNextScript -= ExecPlan_onNextScript;
            execPlan.onReady -= ExecPlan_onReady;
            execPlan.onStepCompleted -= ExecPlan_onStepCompleted;
            execPlan.onStepExecuted -= ExecPlan_onStepExecuted;
            execPlan.onStepExecuting -= ExecPlan_onStepExecuting;
            execPlan.onStepFailed -= ExecPlan_onStepFailed;
            execPlan.onUpdate -= ExecPlan_onUpdate;
            execPlan.onUserInputRequired -= ExecPlan_onUserInputRequired;
            execPlan.onCaseChanged -= ExecPlan_onCaseChanged;

        }

        /// <summary>
        /// Delegate types whose signatures match the plan's event handlers, so a handler can hand
        /// itself to Control.Invoke.
        /// </summary>
        private delegate void EP_Event_1Param(executePlan sender);

        private void ExecPlan_onCompleted(executePlan sender)
        {
            // The plan can raise this event off the UI thread; Invoke re-runs the same method on
            // the UI thread, where InvokeRequired is false and the body runs.
            if (this.InvokeRequired)
            {
                EP_Event_1Param v = ExecPlan_onCompleted;
                this.Invoke(v, new Object[] { sender });
                return;
            }

            // Events are detached before Close, so no handler touches the form while it is being
            // disposed.
            UnregisterEvents();

            DialogResult = DialogResult.OK;

            Close();

        }

        private delegate void EP_Event_2Param(executePlan sender, executePlanUpdateParam status);

        private delegate void EP_Event_2ParamB(executePlan sender, string Message);

        private delegate void EP_Event_void();

        /// <summary>
        /// Closes with Cancel after the plan reports a cancellation, following the same UI-thread
        /// marshalling as completion.
        /// </summary>
        private void ExecPlan_onCancelled(executePlan sender, executePlanUpdateParam status)
        {
            if (this.InvokeRequired)
            {
                EP_Event_2Param v = ExecPlan_onCancelled;
                this.Invoke(v, new Object[] { sender, status });
                return;
            }


            UnregisterEvents();

            DialogResult = DialogResult.Cancel;
            Close();

        }

        /// <summary>
        /// Step changes and next-step events both go to UpdateStatus after marshalling to the UI
        /// thread.
        /// </summary>
        private void ExecPlan_onStepChanged(executePlan sender, executePlanUpdateParam status)
        {
            if (this.InvokeRequired)
            {
                EP_Event_2Param v = ExecPlan_onStepChanged;
                this.Invoke(v, new Object[] { sender, status });
                return;
            }



            UpdateStatus();
        }

        private void ExecPlan_onNextStep(executePlan sender)
        {
            if (this.InvokeRequired)
            {

                EP_Event_1Param v = ExecPlan_onNextStep;
                this.Invoke(v, new Object[] { sender });
                return;
            }

            UpdateStatus();
        }

        /// <summary>
        /// Set by CmdCancel_Click once the user confirms; UpdateStatus shows the cancelling state
        /// only when this flag and execPlan.wasCancelled are both true.
        /// </summary>
        public bool cancelling = false;

        /// <summary>
        /// Chooses one of three displays: cancelling, idle before a step or script exists, or the
        /// current step's text with its position and progress.
        /// </summary>
        private void UpdateStatus()
        {
            if (cancelling && execPlan.wasCancelled)
            {
                cmdCancel.Enabled = false;
                lblProgress.Text = "--";
                lblStatus.Text = "Cancelling after next step completed...";
                lblStatus.ForeColor = Color.Maroon;
                progBar.Value = 0;
                return;
            }

            // A null teststep or a CurrentScript below 1 is treated as not yet running, so the
            // counters show "--".
            if (execPlan.teststep == null || execPlan.CurrentScript < 1)
            {
                lblStatus.Text = "Running...";
                lblProgress.Text = "--";
                progBar.Value = 0;
                return;
            }

            lblStatus.Text = execPlan.teststep.text;
            // Shows script/case/step; for example, script 2, case 3, step 5 reads "2/3/5".
            lblProgress.Text = execPlan.CurrentScript.ToString() + "/" + execPlan.CurrentCase.ToString() + "/" + execPlan.CurrentStep.ToString();
            progBar.Value = execPlan.Progress;
            // Lets the form repaint the new values before control returns to the caller.
            Application.DoEvents();

        }

        /// <summary>
        /// Re-docks each time the form is activated, so the bar returns to its edge after
        /// activation.
        /// </summary>
        private void FrmExecuteBar_Activated(object sender, EventArgs e)
        {
            dockWindow();
        }

        private void CmdMove_Click(object sender, EventArgs e)
        {
            // Flips the edge and swaps the arrow glyph between down and up before re-docking.
            dockTop = !dockTop;
            cmdMove.Text = cmdMove.Text == "˅" ? "˄" : "˅";
            dockWindow();
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            // Asks for confirmation; on Yes the plan is told to cancel and the status shows the
            // cancelling state until the plan raises onCancelled.
            if (MessageBox.Show(this, "Do you really want to cancel this test?", "Cancel Execution",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                execPlan.CancelExecution();
                cancelling = true;
                UpdateStatus();
            }



        }

        private void LblStatus_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Re-docks whenever the maximized bounds change, so the bar follows the target screen's
        /// current geometry.
        /// </summary>
        private void FrmExecuteBar_MaximizedBoundsChanged(object sender, EventArgs e)
        {
            dockWindow();
        }
    }
}
