/*
 * Tests the snake game window by reaching into its private fields and event handlers through
 * reflection, so no keyboard, timer or user is needed. Each test builds a fresh form, places the
 * food with PlaceFood, and then drives one or more moves by calling the key and tick handlers
 * directly. The checks cover steering and how each mode treats keys, growth and speed. They also
 * cover losing and restarting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SelmeVex.Tests
{
    public class Form1Tests
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static Form1 NewForm(int mode, int startlength = 0)
        {
            return new Form1(Color.Olive, Color.Black, "Classic", mode, startlength);
        }

        static T Get<T>(Form1 form, string name)
        {
            // Fields are found by name at run time, so renaming a private field in Form1 breaks
            // the tests only when they run.
            return (T)typeof(Form1).GetField(name, Members).GetValue(form);
        }

        static void Call(Form1 form, string name, EventArgs e)
        {
            // Handlers get a null sender, so they must not use it.
            typeof(Form1).GetMethod(name, Members).Invoke(form, new object[] { null, e });
        }

        static void Tick(Form1 form)
        {
            Call(form, "timer1_Tick", EventArgs.Empty);
        }

        static void Press(Form1 form, Keys key)
        {
            Call(form, "Form1_KeyDown", new KeyEventArgs(key));
        }

        static List<Snake> Snakes(Form1 form)
        {
            return Get<List<Snake>>(form, "snakes");
        }

        static int Interval(Form1 form)
        {
            return Get<Timer>(form, "timer1").Interval;
        }

        // Puts the food where it is out of the way, or on the head's next cell when moving up.
        static void PlaceFood(Form1 form, bool ahead)
        {
            Food food = Get<Food>(form, "food");
            Snake head = Snakes(form)[0];
            // Ahead relies on head.length matching the distance the head moves upward each tick,
            // so the next tick lands on the food.
            food.X = ahead ? head.X : 0;
            food.Y = ahead ? head.Y - head.length : 0;
        }

        static Point HeadAfterTick(Form1 form, Keys key)
        {
            // Food is moved away first so the tick never eats and the body length stays the same.
            PlaceFood(form, false);
            Press(form, key);
            Tick(form);
            return new Point(Snakes(form)[0].X, Snakes(form)[0].Y);
        }

        [Fact]
        public void StartShowsChosenColoursModeAndLength()
        {
            Form1 form = new Form1(Color.Black, Color.Lime, "Speed", 5, 3);

            Assert.Equal(Color.Black, form.BackColor);
            Assert.Equal(Color.Lime, Get<Label>(form, "label1").ForeColor);
            Assert.Equal(Color.Lime, Get<PictureBox>(form, "pictureBox1").BackColor);
            Assert.Equal("Speed", Get<Label>(form, "label2").Text);
            // Mode 5 with start length 3 gives the head plus three body segments, four in all.
            Assert.Equal(4, Snakes(form).Count);
            Assert.False(Get<Button>(form, "button1").Visible);
        }

        [Fact]
        public void KeyTurnsHeadButReversalIsIgnored()
        {
            Form1 form = NewForm(1);
            Snake head = Snakes(form)[0];
            int x = head.X, y = head.Y;

            // The head starts moving up, so Down is a reversal and is ignored: the head still
            // rises 20; D then turns it right by 20.
            Assert.Equal(new Point(x, y - 20), HeadAfterTick(form, Keys.Down));
            Assert.Equal(new Point(x + 20, y - 20), HeadAfterTick(form, Keys.D));
        }

        [Fact]
        public void EatingGrowsScoresSpeedsUpAndMovesFood()
        {
            Form1 form = NewForm(1);
            PlaceFood(form, true);
            Food food = Get<Food>(form, "food");
            Point eaten = new Point(food.X, food.Y);

            Tick(form);

            Assert.Equal(2, Snakes(form).Count);
            Assert.Equal(1, Get<int>(form, "score"));
            // One meal in mode 1 takes the timer interval from 100 to 98.
            Assert.Equal(98, Interval(form));
            Assert.NotEqual(eaten, new Point(food.X, food.Y));
        }

        [Theory]
        [InlineData(1, 50)]
        [InlineData(5, 7)]
        public void SpeedUpStopsAtItsFloor(int mode, int floor)
        {
            Form1 form = NewForm(mode);
            // The interval is set to the floor first, so eating must leave it unchanged.
            Get<Timer>(form, "timer1").Interval = floor;
            PlaceFood(form, true);

            Tick(form);

            Assert.Equal(floor, Interval(form));
        }

        [Fact]
        public void RunningOffTheFieldOrIntoTheBodyLoses()
        {
            Form1 form = NewForm(1);
            // Show is needed because a control reports Visible as false while its form is not
            // shown.
            form.Show();
            // With the head at the top edge and still moving up, the next step leaves the field.
            Snakes(form)[0].Y = 0;
            PlaceFood(form, false);
            Tick(form);
            Assert.False(form.playing);
            Assert.True(Get<Label>(form, "label3").Visible);
            Assert.True(Get<Button>(form, "button1").Visible);

            form = NewForm(1, 1);
            form.Show();
            List<Snake> snakes = Snakes(form);
            // The first body segment is put on the head's next cell, so the tick runs the head
            // into its own body.
            snakes[1].Y = snakes[0].Y - 20;
            PlaceFood(form, false);
            Tick(form);
            Assert.False(form.playing);
            Assert.True(Get<Label>(form, "label3").Visible);
        }

        [Fact]
        public void RestartAfterLossStartsAFreshSnakeMovingUp()
        {
            // Mode 5 starts at 50; one meal speeds it up before the loss, so the restart must
            // restore 50 as well as the score and length.
            Form1 form = NewForm(5);
            PlaceFood(form, true);
            Tick(form);
            Snakes(form)[0].Y = 0;
            Tick(form);
            Assert.False(form.playing);

            Call(form, "button1_Click", EventArgs.Empty);

            Assert.True(form.playing);
            Assert.Equal(0, Get<int>(form, "score"));
            Assert.Equal(50, Interval(form));
            Snake head = Assert.Single(Snakes(form));
            int y = head.Y;
            PlaceFood(form, false);
            Tick(form);
            Assert.Equal(y - 20, head.Y);
        }

        [Fact]
        public void Mode2InvertsTheKeys()
        {
            Form1 form = NewForm(2);
            Snake head = Snakes(form)[0];
            int x = head.X, y = head.Y;

            // In mode 2, A moves the head right and S moves it up.
            Assert.Equal(new Point(x + 20, y), HeadAfterTick(form, Keys.A));
            Assert.Equal(new Point(x + 20, y - 20), HeadAfterTick(form, Keys.S));
        }

        [Fact]
        public void Mode3TurnsOnlyClockwise()
        {
            Form1 form = NewForm(3);
            Snake head = Snakes(form)[0];
            int x = head.X, y = head.Y;

            // In mode 3, a left turn is ignored. D turns right, and S then turns down, bringing
            // the head back to its starting row.
            Assert.Equal(new Point(x, y - 20), HeadAfterTick(form, Keys.A));
            Assert.Equal(new Point(x + 20, y - 20), HeadAfterTick(form, Keys.D));
            Assert.Equal(new Point(x + 20, y), HeadAfterTick(form, Keys.S));
        }

        [Theory]
        [InlineData(4, 4, 100, 98)]
        [InlineData(5, 2, 50, 46)]
        [InlineData(6, 1, 100, 98)]
        public void EatingGrowsAndSpeedsUpByMode(int mode, int segments, int startInterval, int interval)
        {
            Form1 form = NewForm(mode);
            Assert.Equal(startInterval, Interval(form));
            PlaceFood(form, true);

            Tick(form);

            Assert.Equal(segments, Snakes(form).Count);
            Assert.Equal(1, Get<int>(form, "score"));
            Assert.Equal(interval, Interval(form));
        }

        [Fact]
        public void Mode7PicksARandomStartLength()
        {
            // Mode 7 ignores the requested 500 and picks its own length, so only the range is
            // checked.
            Assert.InRange(Snakes(NewForm(7, 500)).Count, 1, 100);
        }
    }
}
