/*
 * About dialog; its constructor only builds the designer controls, whose OK button returns
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace DiGen
{
    public partial class AboutDG : Form
    {
        //
        // ============
        // AboutDG CODE
        // ============
        //
        public AboutDG()
        {
            InitializeComponent();
        }
    }
}
