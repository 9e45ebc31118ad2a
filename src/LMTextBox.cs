/*
 * A borderless, transparent TextBox that uses its own Text as a placeholder. It starts showing
 * DefaultText in white. On focus the text turns black and a placeholder is cleared; on losing
 * focus the text turns white and an empty box gets the placeholder back. IsEmpty counts both empty
 * and placeholder text as empty, and Revert restores the placeholder.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;

namespace LazySMS
{
    public class LMTextBox : TextBox
    {
        private Brush m_TransparentBrush = null;

        private Brush m_WhiteBrush = null;

        private Brush m_BlackBrush = null;

        private string m_DefaultText = "点此输入内容...";

        public string DefaultText
        {
            get { return m_DefaultText; }
            // Setting a new value doesn't replace placeholder text already shown, and IsEmpty then
            // stops treating that old text as empty.
            set { m_DefaultText = value; }
        }

        public bool IsEmpty
        {
            get
            {
                bool ret = false;

                if (Text == "" || Text == m_DefaultText)
                {
                    ret = true;
                }

                return ret;
            }
        }

        public LMTextBox()
        {
            m_TransparentBrush = new SolidColorBrush(Colors.Transparent);

            m_WhiteBrush = new SolidColorBrush(Colors.White);

            m_BlackBrush = new SolidColorBrush(Colors.Black);

            Text = DefaultText;

            Background = m_TransparentBrush;

            Foreground = m_WhiteBrush;

            BorderThickness = new Thickness(0);

            GotFocus +=new RoutedEventHandler(LMTextBox_GotFocus);

            LostFocus += new RoutedEventHandler(LMTextBox_LostFocus);
        }

        public void Revert()
        {
            Text = DefaultText;
        }

        private void LMTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            Foreground = m_BlackBrush;

            // Typing exactly the placeholder text can't be told apart from it, so such input is
            // cleared on focus and counted by IsEmpty.
            if (Text == DefaultText)
            {
                Text = "";
            }
        }

        private void LMTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            Foreground = m_WhiteBrush;

            if (Text == "")
            {
                Text = DefaultText;
            }
        }
    }
}
