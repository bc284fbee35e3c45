using System;
using System.Windows.Forms;

namespace UserInterface
{
    public partial class Eula : Form
    {
        /// <summary>
        /// Shows the licence agreement; layout and handlers are wired in InitializeComponent.
        /// </summary>
        public Eula()
        {
            InitializeComponent();
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
