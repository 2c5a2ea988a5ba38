/*
 * Collects the PIN that the browser shows; OK or Enter writes it into the given Form1's pincode
 * field and closes the window.
 */
using System;
using System.Windows.Forms;

namespace TweeeetBot
{
    //Twitter LoginのPIN入力
    public partial class Form2 : Form
    {
        private Form1 form1;

        public Form2(Form1 form1)
        {
            InitializeComponent();
            this.form1 = form1;
        }

        //PINをForm1へ渡す
        private void buttonOK_Click(object sender, EventArgs e)
        {
            form1.pincode = textBoxPin.Text;
            this.Close();
        }
    }
}
