using System;
using System.Windows.Forms;

namespace Pity
{
    /// <summary>
    /// Editor of the long lists (tax offices, countries): a filter box on the left narrows the
    /// list on the right. Its Text is the chosen item's.
    /// </summary>
    public class ItemSelector : UserControl
    {
        public ComboBox m_comboBox = new ComboBox();
        public TextBox m_textBox = new TextBox();

        public ItemSelector()
        {
            m_textBox.Dock = DockStyle.Left;
            m_textBox.Width = 80;
            m_comboBox.Dock = DockStyle.Fill;
            Controls.Add(m_comboBox);
            Controls.Add(m_textBox);
            m_textBox.KeyDown += new KeyEventHandler(Child_KeyDown);
            m_comboBox.KeyDown += new KeyEventHandler(Child_KeyDown);
        }

        public override string Text
        {
            get { return m_comboBox.Text; }
            set { m_comboBox.Text = value; }
        }

        private void Child_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }
    }
}
