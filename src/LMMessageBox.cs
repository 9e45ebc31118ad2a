/*
 * A green 480x60 banner that shows a short notice and then fades it out. Show sets the text, stops
 * both timers, makes the banner fully opaque and starts an 800 ms hold timer. When that timer
 * ticks, it stops itself and starts a 20 ms fade timer, which lowers Opacity by 0.05 per tick
 * until it reaches zero.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace LazySMS
{
    public class LMMessageBox : Grid
    {
        TextBlock m_TextBlock = null;

        DispatcherTimer m_Timer = null;

        DispatcherTimer m_FadeOutTimer = null;

        /// <summary>
        /// Write-only; sets the attached Grid.RowSpan so the banner can cover several rows of its
        /// parent grid.
        /// </summary>
        public int GridRowSpan
        {
            set
            {
                SetValue(Grid.RowSpanProperty, value);
            }
        }

        public LMMessageBox()
        {
            m_Timer = new DispatcherTimer();
            m_Timer.Tick += new EventHandler(m_Timer_Tick);
            m_Timer.Interval = TimeSpan.FromMilliseconds(800);

            m_FadeOutTimer = new DispatcherTimer();
            m_FadeOutTimer.Tick += new EventHandler(m_FadeOutTimer_Tick);
            m_FadeOutTimer.Interval = TimeSpan.FromMilliseconds(20);

            m_TextBlock = new TextBlock();
            m_TextBlock.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            m_TextBlock.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            m_TextBlock.Margin = new Thickness(12, 0, 0, 0);

            // Starts invisible; only Show makes it visible.
            Opacity = 0;
            VerticalAlignment = System.Windows.VerticalAlignment.Top;
            Background = new SolidColorBrush(Colors.Green);
            Width = 480;
            Height = 60;
            Children.Add(m_TextBlock);
        }

        void m_FadeOutTimer_Tick(object sender, EventArgs e)
        {
            // Starting from 1, about twenty 20 ms ticks (roughly 400 ms) bring Opacity to 0; the
            // <= check stops the fade even if the float steps miss exactly zero.
            Opacity = Opacity - 0.05;

            if (Opacity <= 0)
            {
                m_FadeOutTimer.Stop();
            }
        }

        void m_Timer_Tick(object sender, EventArgs e)
        {
            m_Timer.Stop();

            m_FadeOutTimer.Start();
        }

        public void Show(string text)
        {
            m_TextBlock.Text = text;

            // Stopping both timers first means a call during the hold or the fade restarts the
            // full 800 ms display.
            m_FadeOutTimer.Stop();
            m_Timer.Stop();

            Opacity = 1;

            m_Timer.Start();
        }
    }
}
