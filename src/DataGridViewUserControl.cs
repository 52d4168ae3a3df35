using System.Windows.Forms;

namespace CFP
{
    /// <summary>
    /// Windows Forms control holding one docked DataGridView, hosted by the memory map tabs
    /// </summary>
    public class DataGridViewUserControl : UserControl
    {
        private readonly DataGridView dataGridView = new DataGridView();

        public DataGridViewUserControl()
        {
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            Controls.Add(dataGridView);
        }

        public DataGridView DataGridView
        {
            get { return dataGridView; }
        }
    }
}
