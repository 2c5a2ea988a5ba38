/*
 * Passcode dialog: Enter also presses OK, and callers read the public textBoxPincode.
 */
using System.Windows.Forms;

namespace TweeeetBot
{
    //パスコード入力 OKでダイアログを閉じる
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }
    }
}
