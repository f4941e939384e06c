/*
 * A settings dialog with a group list on the left and a panel on the right that shows the selected
 * group's control. Each list position is linked by index to one entry in m_GroupBitmap and one in
 * m_GroupViewer. SetOptionsData hands the options to every group. Load calls BaseGroup.UpdateData
 * with false, and the Save button calls it with true. Both buttons carry a DialogResult, so either
 * one closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Pity.Properties;

namespace Pity.Options
{

    public class SettingsDialog : System.Windows.Forms.Form
    {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button m_buttonSave;
		private System.Windows.Forms.ListBox m_listBoxGroup;
		private System.Windows.Forms.Panel m_panelContent;
		private System.Windows.Forms.Button m_buttonCancel;

		/// <summary>
		/// Both arrays line up with the list items added in SettingsDialog_Load. A new group needs
		/// a slot in each array and a list item at the same index.
		/// </summary>
		private System.Drawing.Bitmap[] m_GroupBitmap = new System.Drawing.Bitmap[2];
		private BaseGroup[] m_GroupViewer = new BaseGroup[2];
 

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public SettingsDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

			//Grupa "Foldery"
			m_GroupBitmap[0] = Pity.Properties.Resources.Folders;
			// Index 0 matches "Foldery" and index 1 matches "Aktualizacje" in SettingsDialog_Load.
			m_GroupViewer[0] = new FolderGroup();

			//Grupa "Aktualizacje"
            m_GroupBitmap[1] = Pity.Properties.Resources.Setup;
            m_GroupViewer[1] = new UpdatesGroup();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDialog));
            this.m_buttonSave = new System.Windows.Forms.Button();
            this.m_listBoxGroup = new System.Windows.Forms.ListBox();
            this.m_panelContent = new System.Windows.Forms.Panel();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_buttonSave
            // 
            this.m_buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonSave.Image = ((System.Drawing.Image)(resources.GetObject("m_buttonSave.Image")));
            this.m_buttonSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonSave.Location = new System.Drawing.Point(427, 489);
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.Size = new System.Drawing.Size(98, 29);
            this.m_buttonSave.TabIndex = 1;
            this.m_buttonSave.Text = "Zapisz";
            this.m_buttonSave.UseVisualStyleBackColor = true;
            this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);
            // 
            // m_listBoxGroup
            // 
            this.m_listBoxGroup.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_listBoxGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.m_listBoxGroup.FormattingEnabled = true;
            this.m_listBoxGroup.Location = new System.Drawing.Point(9, 10);
            this.m_listBoxGroup.Name = "m_listBoxGroup";
            this.m_listBoxGroup.Size = new System.Drawing.Size(161, 498);
            this.m_listBoxGroup.TabIndex = 2;
            this.m_listBoxGroup.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_listBoxGroup_DrawItem);
            this.m_listBoxGroup.SelectedIndexChanged += new System.EventHandler(this.m_listBoxGroup_SelectedIndexChanged);
            // 
            // m_panelContent
            // 
            this.m_panelContent.Location = new System.Drawing.Point(176, 12);
            this.m_panelContent.Name = "m_panelContent";
            this.m_panelContent.Size = new System.Drawing.Size(430, 470);
            this.m_panelContent.TabIndex = 3;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(527, 489);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(78, 29);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Anuluj";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // SettingsDialog
            // 
            this.AcceptButton = this.m_buttonSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(628, 524);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_panelContent);
            this.Controls.Add(this.m_listBoxGroup);
            this.Controls.Add(this.m_buttonSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ustawienia PIT-OPP 2009";
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void SettingsDialog_Load(object sender, System.EventArgs e)
        {
            UpdateControlsText.Update(this);
            // A height of 40 leaves room for the icon and text, which are drawn 10 px below each
            // item's top.
            m_listBoxGroup.ItemHeight = 40;

			m_listBoxGroup.Items.Add("Foldery");
			m_listBoxGroup.Items.Add("Aktualizacje");

            // Changing the index from -1 to 0 raises SelectedIndexChanged, which calls ShowGroup.
            m_listBoxGroup.SelectedIndex = 0;
            // Runs with false before any group is shown, on the same group instances that
            // SetOptionsData received.
            BaseGroup.UpdateData(m_GroupViewer, false );
            ShowGroup(0 );



        }

        /// <summary>
        /// -1 means no selection and leaves the panel as it is. Otherwise the panel is emptied and
        /// the stored group instance is added, so switching back shows that same control again.
        /// </summary>
        private void ShowGroup(int index)
        {
            BaseGroup baseGroup = null;

            if (index != -1)
                baseGroup = m_GroupViewer[index];
            if (baseGroup != null)
            {
                m_panelContent.SuspendLayout();
                m_panelContent.Controls.Clear();
                m_panelContent.Controls.Add(baseGroup);
                m_panelContent.ResumeLayout();
            }
        }

        private void m_listBoxGroup_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            m_listBoxGroup.DrawMode = DrawMode.OwnerDrawFixed;

            e.DrawBackground();

            Rectangle textRect = e.Bounds;
            // The icon is drawn at x=5 and the text at x=30, both 10 px below the item's top.
            textRect.X = 30;
            textRect.Y = textRect.Y + 10;

            Rectangle iconRect = e.Bounds;
            iconRect.X = 5;
            iconRect.Y = iconRect.Y + 10;

            ImageAttributes imageAttributes = new ImageAttributes();
            // A magenta-to-magenta color key makes magenta pixels in the icon transparent.
            imageAttributes.SetColorKey(Color.Magenta, Color.Magenta);

            // e.Index selects the bitmap as well as the item text, which relies on the list and
            // array order matching.
            if (m_GroupBitmap[e.Index] != null)
                e.Graphics.DrawImage(m_GroupBitmap[e.Index], new Rectangle(iconRect.Left, iconRect.Top, m_GroupBitmap[e.Index].Width, m_GroupBitmap[e.Index].Height),
                                      0, 0, m_GroupBitmap[e.Index].Width, m_GroupBitmap[e.Index].Height, GraphicsUnit.Pixel, imageAttributes);
            using (SolidBrush brush = new SolidBrush(e.ForeColor))
                e.Graphics.DrawString(m_listBoxGroup.Items[e.Index].ToString(), e.Font,
                                    brush, textRect, StringFormat.GenericDefault);
            imageAttributes.Dispose();
            e.DrawFocusRectangle();

        }


        private void m_listBoxGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ShowGroup( m_listBoxGroup.SelectedIndex);
        }

        private void m_buttonSave_Click(object sender, System.EventArgs e)
        {
            // Runs before the dialog closes with DialogResult.OK.
            BaseGroup.UpdateData(m_GroupViewer,true);
        }


        /// <summary>
        /// Must be called before the dialog is shown, because Load's UpdateData call works on the
        /// groups this call prepares.
        /// </summary>
        public void SetOptionsData(ApplicationOptions options)
        {
            BaseGroup.SetOptionsData(m_GroupViewer, options);
        }
    }
}
