/*
 * A modal yes/no dialog that either fills its text in the constructor or registers itself as
 * myWindowMessage on the owning Window1 or PlayerWindow. Show then puts the text in txtExplain,
 * blocks in ShowDialog and returns btValue. btValue starts false and only btYes_Click sets it
 * true, so closing through the close or no button, or an exception while showing, yields false.
 * ResultValue reports the same flag after the dialog has closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ObroMex
{
    public partial class MessageWindow : Window
    {
        private string messageValue = "";
        private bool btValue = false;

        public MessageWindow(Window myWindow)
        {
            try
            {
                InitializeComponent();
                ((Window1)myWindow).myWindowMessage = this;
            }
            catch (Exception ex)
            {
            }
        }

        public MessageWindow(Window myWindow, bool isPlayer)
        {
            InitializeComponent();
            ((PlayerWindow)myWindow).myWindowMessage = this;
        }

        public bool Show(string strMessage)
        {
            try
            {
                txtExplain.Text = strMessage;
                txtExplain.TextAlignment = TextAlignment.Right;
                // ShowDialog returns only after a button handler calls Close, so btValue already
                // holds the answer when it is returned.
                this.ShowDialog();
                return btValue;
            }
            catch (Exception ex)
            {
            }
            return false;
        }
        /// <summary>
        /// Builds the window with the message already in place, so a plain Show displays it.
        /// </summary>
        public MessageWindow(string strMessage)
        {
            InitializeComponent();
            messageValue = strMessage;
            txtExplain.Text = messageValue;
            txtExplain.TextAlignment = TextAlignment.Right;
        }

        public bool ResultValue()
        {
            return btValue;
        }

        private void btYes_Click(object sender, RoutedEventArgs e)
        {
            btValue = true;
            this.Close();
        }

        private void btNo_Click(object sender, RoutedEventArgs e)
        {
            btValue = false;
            this.Close();
        }

        private void btClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
