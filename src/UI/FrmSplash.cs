/*
 * Shows a borderless splash window and closes it once at least DisplayMSec has passed since it
 * loaded. The background image is loaded in the constructor, and SplashImageEnable reports whether
 * that worked.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace SoltaRio.UI
{
    public partial class FrmSplash : Form
    {
        private long mStartTick;

        public int DisplayMSec { get; set; }
        public bool SplashImageEnable { get; private set; }

        public FrmSplash()
        {
            this.InitializeComponent();

            try
            {
                this.BackgroundImage = System.Drawing.Image.FromFile(ClsConfig.ClsSplashImageFile.FilePath);
                this.SplashImageEnable = true;
            }
            catch
            {
                this.SplashImageEnable = false;
            }
        }

        private void FrmSplash_Load(object sender, EventArgs e)
        {
            // CloseAfterDisplayTime measures from this tick, so it must be called after Load has
            // run.
            this.mStartTick = DateTime.Now.Ticks;
        }

        public void CloseAfterDisplayTime()
        {
            // Elapsed ticks become milliseconds. For example, with DisplayMSec 3000 and 1200 ms
            // elapsed, the calling thread sleeps 1800 ms. If the display time has already passed,
            // the form closes at once.
            int nRemainingMSec= this.DisplayMSec -
                                (int)((DateTime.Now.Ticks - this.mStartTick) / TimeSpan.TicksPerMillisecond);
            if (nRemainingMSec > 0)
            {
                Thread.Sleep(nRemainingMSec);
            }

            this.Close();
        }
    }
}
