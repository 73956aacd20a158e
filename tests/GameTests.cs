/*
 * Drives FormMain without user input. Events are raised by invoking the protected On... methods,
 * timer ticks by invoking the timer's OnTick, and modal message boxes are answered by a polling
 * timer. Each test places the cannon, shot and ships, ticks, and then checks positions, visibility
 * and dialog texts. Parallel runs are turned off because the tests share Application.OpenForms and
 * block inside modal message loops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EZInvaders.Tests
{
    public class GameTests
    {
        // Raises an event as Windows Forms does, through the control's own protected On... method.
        static void Raise(object target, string method, EventArgs e)
        {
            // The exact parameter type e.GetType() picks the overload, so a KeyPressEventArgs
            // reaches OnKeyPress and a KeyEventArgs reaches OnKeyDown or OnKeyUp.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        static void Tick(FormMain form, int times = 1)
        {
            for (int i = 0; i < times; i++)
                Raise(form.TimerMain, "OnTick", EventArgs.Empty);
        }

        static void Key(FormMain form, string method, Keys key)
        {
            Raise(form, method, new KeyEventArgs(key));
        }

        static FormMain Start()
        {
            var form = new FormMain();
            form.Show();
            return form;
        }

        // The ships are the picture boxes that Load adds after the shot and the cannon, in order.
        static PictureBox[] Ships(FormMain form)
        {
            return form.Controls.OfType<PictureBox>().Where(p => p != form.Shot && p != form.Shooter).ToArray();
        }

        // Answers the modal message boxes in turn with the given buttons; returns their texts.
        static List<string> Answer(params string[] buttons)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks through the message loop, which a modal box keeps
            // pumping, so it fires while Tick is blocked inside the box.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // buttons[texts.Count] is the next expected answer. Forms without that button,
                    // such as the game form itself, are skipped.
                    var button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == buttons[texts.Count]);
                    if (button == null)
                        continue;
                    // The returned list fills as boxes are answered, so a test can check it after
                    // the Tick that raised them returns.
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    // The timer is disposed before the last click, so no later box is answered by
                    // mistake.
                    if (texts.Count == buttons.Length)
                        timer.Dispose();
                    button.PerformClick();
                    return;
                }
            };
            timer.Start();
            return texts;
        }

        // Puts a ship where the shot is one tick after Space: the ship moves 5 right, the shot 10 up.
        static void PlaceInShotPath(FormMain form, PictureBox ship)
        {
            // After one tick the ship, 5 further right, has its left edge at the cannon's left,
            // and the shot has risen 10 toward it.
            ship.Left = form.Shooter.Left - 5;
            ship.Top = form.Shooter.Top - 60;
        }

        static string Lineup(IEnumerable<PictureBox> ships)
        {
            return string.Join(" ", ships.Select(p => p.Left + "," + p.Top + "," + p.Visible));
        }

        /// <summary>
        /// Ship i starts at left -55*i and top 0, visible: -55, -110, …, -825.
        /// </summary>
        static readonly string StartLineup = string.Join(" ", Enumerable.Range(1, 15).Select(i => -55 * i + ",0,True"));

        [Fact]
        public void StartOpensTheGameWithFifteenShipsLinedUpOffScreen()
        {
            FormMain seen = null;
            string state = null;
            var probe = new Timer { Interval = 1 };
            // Main blocks in its message loop, so the form can only be inspected from a timer.
            // Closing it ends the run, because the application shuts down after the main form
            // closes.
            probe.Tick += (s, e) =>
            {
                seen = Application.OpenForms.OfType<FormMain>().FirstOrDefault();
                if (seen == null)
                    return;
                probe.Dispose();
                state = Lineup(Ships(seen)) + " shot " + seen.Shot.Visible + " timer " + seen.TimerMain.Enabled;
                seen.Close();
            };
            probe.Start();

            // Returns only after the probe has closed the form.
            My.MyApplication.Main(new string[0]);

            Assert.Equal("EZ Invaders", seen.Text);
            Assert.Equal(StartLineup + " shot False timer True", state);
            Assert.True(seen.IsDisposed);
        }

        [Fact]
        public void ArrowKeysMoveTheCannonUntilAnEdge()
        {
            using (var form = Start())
            {
                int left = form.Shooter.Left;
                Key(form, "OnKeyDown", Keys.Right);
                Tick(form, 2);
                // Two ticks move the cannon 16 pixels, which is 8 per tick.
                Assert.Equal(left + 16, form.Shooter.Left);
                Key(form, "OnKeyUp", Keys.Right);
                // Releasing the key stops the movement, so this tick leaves it in place.
                Tick(form);
                Assert.Equal(left + 16, form.Shooter.Left);

                Key(form, "OnKeyDown", Keys.Left);
                Tick(form);
                Key(form, "OnKeyUp", Keys.Left);
                Tick(form);
                // One tick left from left+16 gives left+16-8 = left+8.
                Assert.Equal(left + 8, form.Shooter.Left);

                form.Shooter.Left = form.ClientRectangle.Width - form.Shooter.Width;
                Key(form, "OnKeyDown", Keys.Right);
                Tick(form);
                // At the right edge a right press does not move the cannon past the client width.
                Assert.Equal(form.ClientRectangle.Width - form.Shooter.Width, form.Shooter.Left);

                form.Shooter.Left = 0;
                Key(form, "OnKeyDown", Keys.Left);
                Tick(form);
                Assert.Equal(0, form.Shooter.Left);
            }
        }

        [Fact]
        public void SpaceFiresOneShotThatRisesAndLeavesTheTop()
        {
            using (var form = Start())
            {
                // Clear of the ships, which are still far to the left when the shot reaches the top.
                form.Shooter.Left = form.ClientRectangle.Width / 2;
                Key(form, "OnKeyDown", Keys.Space);
                Assert.True(form.Shot.Visible);
                Assert.Equal(form.Shooter.Left + form.Shooter.Width / 2 - form.Shot.Width / 2, form.Shot.Left);
                // The shot starts horizontally centred on the cannon and level with its top.
                Assert.Equal(form.Shooter.Top, form.Shot.Top);

                Tick(form);
                Key(form, "OnKeyDown", Keys.Space);
                // A second Space while the shot is in flight does not restart it: it is still one
                // step of 10 up.
                Assert.Equal(form.Shooter.Top - 10, form.Shot.Top);

                // The 100-tick cap keeps the loop finite if the shot never hides.
                for (int i = 0; i < 100 && form.Shot.Visible; i++)
                    Tick(form);
                Assert.False(form.Shot.Visible);
                // The shot hides once its bottom edge passes the top, within one 10-pixel step.
                Assert.InRange(form.Shot.Top + form.Shot.Height, -10, -1);
            }
        }

        [Fact]
        public void AShotHidesTheShipItHitsAndPassesHiddenShips()
        {
            using (var form = Start())
            {
                var ships = Ships(form);
                PlaceInShotPath(form, ships[0]);
                Key(form, "OnKeyDown", Keys.Space);
                Tick(form);
                Assert.False(ships[0].Visible);
                Assert.False(form.Shot.Visible);
                Assert.True(ships.Skip(1).All(p => p.Visible));

                // ships[0] is now hidden, so the same shot passes it and stays visible.
                PlaceInShotPath(form, ships[0]);
                Key(form, "OnKeyDown", Keys.Space);
                Tick(form);
                Assert.True(form.Shot.Visible);
            }
        }

        [Fact]
        public void ShipsMarchInTheirOwnDirectionAndDropAtEachEdge()
        {
            using (var form = Start())
            {
                var ships = Ships(form);
                int width = form.ClientRectangle.Width;
                // The ship moves from width-50 to width-45 and reaches the edge, so it drops 50 to
                // top 50. ships[1] still moves right, from -110 to -105.
                ships[0].Left = width - 50;
                Tick(form);
                Assert.Equal(width - 45, ships[0].Left);
                Assert.Equal(50, ships[0].Top);
                Assert.Equal(-105, ships[1].Left);

                // ships[0] has reversed and moves left 5 back to width-50, while ships[1] keeps
                // going right to -100.
                Tick(form);
                Assert.Equal(width - 50, ships[0].Left);
                Assert.Equal(-100, ships[1].Left);

                // Moving left from 0, the ship goes to -5 and drops again to 100. On the next tick
                // it reverses to 0 without dropping.
                ships[0].Left = 0;
                Tick(form);
                Assert.Equal(-5, ships[0].Left);
                Assert.Equal(100, ships[0].Top);
                Tick(form);
                Assert.Equal(0, ships[0].Left);
                Assert.Equal(100, ships[0].Top);
            }
        }

        [Fact]
        public void PPausesAndResumes()
        {
            using (var form = Start())
            {
                Raise(form, "OnKeyPress", new KeyPressEventArgs('P'));
                Assert.False(form.TimerMain.Enabled);
                Raise(form, "OnKeyPress", new KeyPressEventArgs('p'));
                Assert.True(form.TimerMain.Enabled);
            }
        }

        [Fact]
        public void AShipReachingTheCannonEndsTheGameAndAsksToPlayAgain()
        {
            using (var form = Start())
            {
                var ships = Ships(form);
                var texts = Answer("OK", "Yes");
                // A hidden ship at cannon height does not end the game: no box appears.
                ships[0].Top = form.Shooter.Top;
                ships[0].Visible = false;
                Tick(form);
                Assert.Empty(texts);

                ships[0].Visible = true;
                Tick(form);
                // A visible ship there shows the game-over box, then the play-again question. Yes
                // restores the starting lineup and keeps the timer running.
                Assert.Equal(new[] { "Game Over - Earth Invaded", "Play Again?" }, texts);
                Assert.Equal(StartLineup, Lineup(ships));
                Assert.True(form.TimerMain.Enabled);

                ships[3].Top = form.Shooter.Top;
                // Answering No this time closes the form.
                Answer("OK", "No");
                Tick(form);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void ShootingTheFifteenthShipSavesEarth()
        {
            using (var form = Start())
            {
                var ships = Ships(form);
                var texts = Answer("OK", "No");
                foreach (var ship in ships)
                {
                    // No box may appear before the last ship is hit.
                    Assert.Empty(texts);
                    PlaceInShotPath(form, ship);
                    Key(form, "OnKeyDown", Keys.Space);
                    Tick(form);
                }
                // Only hitting the fifteenth ship shows the win box, followed by the play-again
                // question.
                Assert.Equal(new[] { "Earth Is Saved", "Play Again?" }, texts);
            }
        }
    }
}
