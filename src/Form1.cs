/*
 * Declares a holder for three integer counters and an empty form whose constructor only runs the
 * designer setup.
 */
using System;
using System.Windows.Forms;

namespace renlevik
{
    public class BinderFlowState
    {
        public int iClickCount;

        public int iRightClick;

        public int iDistanceToRight;

        public BinderFlowState(int iClickCount, int iRightClick, int iDistanceToRight)
        {
            this.iClickCount = iClickCount;

            this.iRightClick = iRightClick;

            this.iDistanceToRight = iDistanceToRight;
        }
    }


    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Load by the designer and does nothing, so removing it means removing that
        /// subscription too.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {

        }

    }


}
