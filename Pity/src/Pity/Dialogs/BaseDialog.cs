using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pity.Dialogs
{
    /// <summary>
    /// Base of the program's edit dialogs: OK and Cancel in the bottom right corner, an error
    /// provider and a tooltip for the derived controls. Open fills the controls when the dialog
    /// loads, and Save stores them when OK is pressed.
    /// </summary>
    public class BaseDialog : Form
    {
        /// <summary>
        /// Created here, before the derived InitializeComponent calls BeginInit on it.
        /// </summary>
        protected ErrorProvider m_errorProvider;
        protected ToolTip m_toolTip;
        protected Button m_buttonOK;
        protected Button m_buttonCancel;
        private IContainer m_components = new Container();

        public BaseDialog()
        {
            m_errorProvider = new ErrorProvider(m_components);
            m_errorProvider.ContainerControl = this;
            m_toolTip = new ToolTip(m_components);

            m_buttonCancel = new Button();
            m_buttonCancel.Text = "Anuluj";
            m_buttonCancel.Size = new Size(75, 23);
            m_buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_buttonCancel.DialogResult = DialogResult.Cancel;
            // Cancel closes even while a field holds a refused value.
            m_buttonCancel.CausesValidation = false;

            m_buttonOK = new Button();
            m_buttonOK.Text = "OK";
            m_buttonOK.Size = new Size(75, 23);
            m_buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_buttonOK.Click += new EventHandler(m_buttonOK_Click);

            Controls.Add(m_buttonOK);
            Controls.Add(m_buttonCancel);
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Fills the controls from the edited data; called when the dialog loads.
        /// </summary>
        protected virtual void Open()
        {
        }

        /// <summary>
        /// Stores the controls into the edited data; called when OK is pressed.
        /// </summary>
        protected virtual void Save()
        {
        }

        /// <summary>
        /// The buttons go to the bottom right corner of the size the derived class has set and
        /// scaled (under Mono their anchors do not follow that), then the controls are filled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            m_buttonCancel.Location = new Point(ClientSize.Width - m_buttonCancel.Width - 12, ClientSize.Height - m_buttonCancel.Height - 10);
            m_buttonOK.Location = new Point(m_buttonCancel.Left - m_buttonOK.Width - 6, m_buttonCancel.Top);
            base.OnLoad(e);
            Open();
        }

        /// <summary>
        /// Activating OK validates the field being left, as a click on it does (Enter leaves the
        /// focus in the field; Mono's Validate() checks nothing): a refused value stays active and
        /// keeps the dialog open.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            ActiveControl = m_buttonOK;
            if (ActiveControl != m_buttonOK)
                return;
            Save();
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_components.Dispose();
            base.Dispose(disposing);
        }
    }
}
