using System;
using System.Windows.Forms;

namespace FenvaRix
{
    /// <summary>
    /// Modal message box with a title, a text and an OK button.
    /// </summary>
    public partial class MsgBox : Form
    {
        public enum Buttons
        {
            OK = 1
        }

        public MsgBox()
        {
            InitializeComponent();
        }

        public static DialogResult Show(string Title, string Text, Buttons Type)
        {
            return Show(Title, Text, (int)Type);
        }

        /// <summary>
        /// Type is the kind of message (1 information, 5 success); every kind closes with OK.
        /// </summary>
        public static DialogResult Show(string Title, string Text, int Type)
        {
            MsgBox Box = new MsgBox();
            Box.Text = Title;
            Box.Message_Lab.Text = Text;
            DialogResult Result = Box.ShowDialog();
            Box.Dispose();
            return Result;
        }
    }
}
