/*
 * Shows the shared result list in a grid, and closing this window exits the whole application.
 */
using System;
using System.Windows.Forms;

namespace task
{
    public partial class datatable : Form
    {
        public datatable()
        {
            InitializeComponent();
            // Binds to the same list instance, so entries added to it elsewhere share this object.
            dataGridView1.DataSource = variables.finalres;
        }

        private void datatable_FormClosing(object sender, FormClosingEventArgs e)
        {
            Application.Exit();
        }
    }
}
