/*
 * Runs the game on a form timer: each tick moves the shooter, advances the shot, moves the
 * invaders, tests for hits, then checks for a loss or a win, in that order. Key handlers only set
 * direction flags or launch the shot, and the tick does all movement. Invaders sit in arrays
 * indexed 1 to NumOfInvaders, with slot 0 never used, and every loop shares the field x as its
 * counter. LoadInvaders must run before LoadSettings, which places and shows the invaders and
 * starts the timer; PlayAgain calls LoadSettings again to reset a round.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace EZInvaders
{
    public partial class FormMain
    {

        private bool SRight;
        private bool SLeft;
        private int ShooterSpeed;
        private int ShotSpeed;
        private int InvaderSpeed;
        private int InvaderDrop;
        private const int NumOfInvaders = 15;
        private bool[] IRight;
        private PictureBox[] Invaders;
        /// <summary>
        /// Shared loop counter. LoadSettings also uses it, so when PlayAgain restarts from inside
        /// CheckGameOver's loop, x ends above NumOfInvaders and that loop still stops.
        /// </summary>
        private int x;
        /// <summary>
        /// Counts invaders hit this round; the round is won when it equals NumOfInvaders.
        /// </summary>
        private int ShotDown;
        private bool Paused;

        private void TimerMain_Tick(object sender, EventArgs e)
        {
            MoveShooter();
            FireShot();
            MoveInvader();
            CheckHit();
            CheckGameOver();
        }

        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing one arrow clears the other flag, so at most one direction is active.
            if (e.KeyCode == Keys.Right)
            {
                SRight = true;
                SLeft = false;
            }

            if (e.KeyCode == Keys.Left)
            {
                SLeft = true;
                SRight = false;
            }

            // Only one shot can be in flight; Space is ignored while Shot is visible.
            if (e.KeyCode == Keys.Space & !Shot.Visible)
            {
                My.MyProject.Computer.Audio.Play(My.Resources.Resources.Shot, AudioPlayMode.Background);
                Shot.Top = Shooter.Top;
                // Centres the shot on the shooter, e.g. Left 12 and width 50 with a shot width of
                // 10 gives 12 + 25 - 5 = 32.
                Shot.Left = (int)Math.Round(Shooter.Left + Shooter.Width / 2d - Shot.Width / 2d);
                Shot.Visible = true;
            }
        }

        private void MoveShooter()
        {
            if (SRight && Shooter.Left + Shooter.Width < this.ClientRectangle.Width)
                Shooter.Left += ShooterSpeed;
            if (SLeft && Shooter.Left > this.ClientRectangle.Left)
                Shooter.Left -= ShooterSpeed;
        }

        private void FormMain_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Right)
                SRight = false;
            if (e.KeyCode == Keys.Left)
                SLeft = false;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            LoadInvaders();
            LoadSettings();
        }

        private void LoadSettings()
        {
            Paused = false;
            ShotSpeed = 10;
            ShooterSpeed = 8;
            Shot.Visible = false;
            x = 1;
            do
            {
                IRight[x] = true;
                // Starts every invader off the left edge in single file, 55 pixels apart: invader
                // 1 at -55, invader 15 at -825, leaving 5-pixel gaps between the 50-wide images.
                Invaders[x].Left = (-50 * x) - (x * 5);
                Invaders[x].Top = 0;
                Invaders[x].Visible = true;
                x += 1;
            }
            while (x <= NumOfInvaders);
            InvaderSpeed = 5;
            InvaderDrop = 50;
            ShotDown = 0;
            SRight = false;
            SLeft = false;
            My.MyProject.Computer.Audio.Play(My.Resources.Resources.Intro, AudioPlayMode.Background);
            TimerMain.Enabled = true;
        }

        private void FireShot()
        {
            if (Shot.Visible)
                Shot.Top -= ShotSpeed;
            // Hides the shot once its bottom edge has passed above the client area, which lets
            // Space fire again.
            if (Shot.Top + Shot.Height < this.ClientRectangle.Top)
                Shot.Visible = false;
        }

        private void MoveInvader()
        {
            x = 1;
            do
            {
                if (IRight[x])
                {
                    Invaders[x].Left += InvaderSpeed;
                }
                else
                {
                    Invaders[x].Left -= InvaderSpeed;
                }

                // Each invader turns on its own: crossing the right edge flips it to leftward and
                // drops it by InvaderDrop, which at 50 equals one invader height.
                if (Invaders[x].Left + Invaders[x].Width > this.ClientRectangle.Width & IRight[x])
                {
                    IRight[x] = false;
                    Invaders[x].Top += InvaderDrop;
                }

                if (Invaders[x].Left < this.ClientRectangle.Left & IRight[x] == false)
                {
                    IRight[x] = true;
                    Invaders[x].Top += InvaderDrop;
                }

                x += 1;
            }
            while (x <= NumOfInvaders);
        }

        private void CheckGameOver()
        {
            x = 1;
            do
            {
                // Only visible invaders can end the game, once their bottom edge reaches the
                // shooter's top. Setting x to NumOfInvaders ends the loop after this pass.
                if (Invaders[x].Top + Invaders[x].Height >= Shooter.Top & Invaders[x].Visible)
                {
                    TimerMain.Enabled = false;
                    x = NumOfInvaders;
                    My.MyProject.Computer.Audio.Play(My.Resources.Resources.Dead, AudioPlayMode.Background);
                    Interaction.MsgBox("Game Over - Earth Invaded");
                    PlayAgain();
                }

                x += 1;
            }
            while (x <= NumOfInvaders);
            // The win test runs only after the loss loop has finished.
            if (ShotDown == NumOfInvaders)
            {
                TimerMain.Enabled = false;
                My.MyProject.Computer.Audio.Play(My.Resources.Resources.Win, AudioPlayMode.Background);
                Interaction.MsgBox("Earth Is Saved");
                PlayAgain();
            }
        }

        private void CheckHit()
        {
            x = 1;
            do
            {
                // Rectangle-overlap test with inclusive edges. Both Shot and invader must be
                // visible, so hidden invaders and an idle shot never score. Because the hit hides
                // the shot, at most one invader falls per tick.
                if (Shot.Top + Shot.Height >= Invaders[x].Top & Shot.Top <= Invaders[x].Top + Invaders[x].Height & Shot.Left + Shot.Width >= Invaders[x].Left & Shot.Left <= Invaders[x].Left + Invaders[x].Width & Shot.Visible & Invaders[x].Visible)
                {
                    Invaders[x].Visible = false;
                    My.MyProject.Computer.Audio.Play(My.Resources.Resources.Hit, AudioPlayMode.Background);
                    Shot.Visible = false;
                    ShotDown += 1;
                }
                x += 1;
            }
            while (x <= NumOfInvaders);
        }

        private void LoadInvaders()
        {
            x = 1;
            do
            {
                Invaders[x] = new PictureBox();
                Invaders[x].Image = My.Resources.Resources.Invader;
                Invaders[x].Width = 50;
                Invaders[x].Height = 50;
                Invaders[x].BackColor = Color.Transparent;
                this.Controls.Add(Invaders[x]);
                x += 1;
            }
            while (x <= NumOfInvaders);
        }

        private void FormMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // P or p pauses by stopping the timer; the direction flags stay as they were.
            if (e.KeyChar == 'P' | e.KeyChar == 'p')
                if (Paused)
                {
                    TimerMain.Enabled = true;
                    Paused = false;
                }
                else
                {
                    TimerMain.Enabled = false;
                    Paused = true;
                }
        }

        private void PlayAgain()
        {
            // Yes resets positions, speeds and counters through LoadSettings; No closes the form.
            if (Interaction.MsgBox("Play Again?", MsgBoxStyle.YesNo) == MsgBoxResult.Yes)
                LoadSettings();
            else
            {
                Close();
            }
        }
    }
}
