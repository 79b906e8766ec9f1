/*
 * Each button opens a new setup window without waiting: Partial a PartialLogProcessorSetup, Full a
 * LogProcessorSetup, and repeated clicks open more windows.
 */
using System;
using System.Windows.Forms;

namespace LogProcessor.Tools
{
    public partial class Menu : Form
    {
        public Menu()
        {
            InitializeComponent();

        }

        private void btnPartial_Click(object sender, EventArgs e)
        {
            var partialForm = new PartialLogProcessorSetup();
            partialForm.Show();
        }

        private void ptnFull_Click(object sender, EventArgs e)
        {
            var fullForm = new LogProcessorSetup();

            fullForm.Show();
        }
    }
}
