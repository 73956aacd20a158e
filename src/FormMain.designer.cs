using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace EZInvaders
{
    [DesignerGenerated()]
    public partial class FormMain : System.Windows.Forms.Form
    {

        private IContainer components;
        private PictureBox _Shooter;

        internal virtual PictureBox Shooter
        {
            get { return _Shooter; }
            set { _Shooter = value; }
        }

        private Timer _TimerMain;

        internal virtual Timer TimerMain
        {
            get { return _TimerMain; }
            set
            {
                if (_TimerMain != null)
                {
                    _TimerMain.Tick -= TimerMain_Tick;
                }

                _TimerMain = value;
                if (_TimerMain != null)
                {
                    _TimerMain.Tick += TimerMain_Tick;
                }
            }
        }

        private PictureBox _Shot;

        internal virtual PictureBox Shot
        {
            get { return _Shot; }
            set { _Shot = value; }
        }

        public FormMain()
        {
            KeyDown += FormMain_KeyDown;
            KeyUp += FormMain_KeyUp;
            Load += FormMain_Load;
            KeyPress += FormMain_KeyPress;
            IRight = new bool[NumOfInvaders + 1];
            Invaders = new PictureBox[NumOfInvaders + 1];
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.TimerMain = new Timer(components);
            this.Shot = new PictureBox();
            this.Shooter = new PictureBox();
            ((ISupportInitialize)this.Shot).BeginInit();
            ((ISupportInitialize)this.Shooter).BeginInit();
            this.SuspendLayout();
            // 
            // TimerMain
            // 
            this.TimerMain.Enabled = true;
            this.TimerMain.Interval = 1;
            // 
            // Shot
            // 
            this.Shot.BackColor = System.Drawing.Color.Red;
            this.Shot.Location = new System.Drawing.Point(557, 252);
            this.Shot.Name = "Shot";
            this.Shot.Size = new System.Drawing.Size(10, 20);
            this.Shot.TabIndex = 1;
            this.Shot.TabStop = false;
            // 
            // Shooter
            // 
            this.Shooter.BackColor = System.Drawing.Color.Transparent;
            this.Shooter.Image = global::EZInvaders.My.Resources.Resources.Shooter;
            this.Shooter.Location = new System.Drawing.Point(12, 389);
            this.Shooter.Name = "Shooter";
            this.Shooter.Size = new System.Drawing.Size(50, 50);
            this.Shooter.TabIndex = 0;
            this.Shooter.TabStop = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(624, 442);
            this.Controls.Add(this.Shot);
            this.Controls.Add(this.Shooter);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Text = "EZ Invaders";
            ((ISupportInitialize)this.Shot).EndInit();
            ((ISupportInitialize)this.Shooter).EndInit();
            this.ResumeLayout(false);
        }
    }
}
