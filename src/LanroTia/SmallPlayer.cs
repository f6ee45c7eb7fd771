/*
 * A compact variant of Player that only lays out again the controls it inherits from the base
 * class. It shrinks the control to 408x162, moves and resizes labels, sliders, meters and time
 * displays, and swaps in smaller fonts.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MSAudio;
using MSAudio.Controls;

#endregion

namespace LanroTia
{
    public class SmallPlayer : Player
    {
        public SmallPlayer()
        {
            InitializeComponent();
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.shapedContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVolum)).BeginInit();
            this.SuspendLayout();
            // 
            // shapedContainer1
            // 
            this.shapedContainer1.Size = new System.Drawing.Size(408, 162);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 1);
            this.groupBox1.Size = new System.Drawing.Size(393, 35);
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblName.Location = new System.Drawing.Point(0, 9);
            this.lblName.Size = new System.Drawing.Size(390, 12);
            // 
            // cpbPlaying
            // 
            this.cpbPlaying.Location = new System.Drawing.Point(68, 124);
            this.cpbPlaying.Size = new System.Drawing.Size(273, 34);
            // 
            // lblDuration
            // 
            this.lblDuration.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblDuration.Location = new System.Drawing.Point(258, 22);
            this.lblDuration.Size = new System.Drawing.Size(0, 11);
            // 
            // lblFrequency
            // 
            this.lblFrequency.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblFrequency.Location = new System.Drawing.Point(150, 22);
            this.lblFrequency.Size = new System.Drawing.Size(53, 10);
            // 
            // lblAverage
            // 
            this.lblAverage.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblAverage.Location = new System.Drawing.Point(205, 22);
            this.lblAverage.Size = new System.Drawing.Size(51, 10);
            // 
            // lblChannelCount
            // 
            this.lblChannelCount.Font = new System.Drawing.Font("Webdings", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.lblChannelCount.Location = new System.Drawing.Point(81, 18);
            // 
            // lblBitsPerSample
            // 
            this.lblBitsPerSample.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblBitsPerSample.Location = new System.Drawing.Point(106, 22);
            this.lblBitsPerSample.Size = new System.Drawing.Size(35, 10);
            // 
            // lblPlay
            // 
            this.lblPlay.Location = new System.Drawing.Point(204, 85);
            // 
            // lblStop
            // 
            this.lblStop.Location = new System.Drawing.Point(180, 83);
            // 
            // lblMarkOut
            // 
            this.lblMarkOut.Location = new System.Drawing.Point(241, 86);
            // 
            // lblMarkIn
            // 
            this.lblMarkIn.Location = new System.Drawing.Point(223, 84);
            // 
            // trkBar
            // 
            this.trkBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            this.trkBar.AutoSize = false;
            this.trkBar.Location = new System.Drawing.Point(45, 41);
            this.trkBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkBar.Size = new System.Drawing.Size(30, 114);
            this.trkBar.TickFrequency = 10;
            // 
            // lblPause
            // 
            this.lblPause.Location = new System.Drawing.Point(204, 83);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.numericUpDown1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.numericUpDown1.Location = new System.Drawing.Point(82, 43);
            this.numericUpDown1.Size = new System.Drawing.Size(35, 21);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(119, 46);
            // 
            // trkBarVolume
            // 
            this.trkBarVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.trkBarVolume.AutoSize = false;
            this.trkBarVolume.Location = new System.Drawing.Point(333, 41);
            this.trkBarVolume.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trkBarVolume.Size = new System.Drawing.Size(30, 114);
            this.trkBarVolume.TickFrequency = 10;
            this.trkBarVolume.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
            // 
            // numVolum
            // 
            this.numVolum.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.numVolum.Location = new System.Drawing.Point(292, 43);
            this.numVolum.Size = new System.Drawing.Size(35, 21);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(276, 42);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(349, 16);
            this.label4.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(349, 25);
            this.label3.Visible = false;
            // 
            // meterLeft
            // 
            this.meterLeft.Location = new System.Drawing.Point(7, 41);
            this.meterLeft.Size = new System.Drawing.Size(38, 114);
            // 
            // meterRight
            // 
            this.meterRight.Location = new System.Drawing.Point(363, 41);
            this.meterRight.Size = new System.Drawing.Size(38, 114);
            // 
            // tmvElapsed
            // 
            this.tmvElapsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tmvElapsed.Location = new System.Drawing.Point(77, 112);
            this.tmvElapsed.DigitHeight = 11;
            // 
            // tmvRemaining
            // 
            this.tmvRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tmvRemaining.Location = new System.Drawing.Point(277, 112);
            this.tmvRemaining.DigitHeight = 11;
            // 
            // SmallPlayer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "SmallPlayer";
            this.Size = new System.Drawing.Size(408, 162);
            this.shapedContainer1.ResumeLayout(false);
            this.shapedContainer1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkBarVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numVolum)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
