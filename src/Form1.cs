/*
 * Runs the snake game on a timer: the constructor builds the segment list, the food and the
 * colours, and each tick moves and draws every segment onto an off-screen bitmap, checks walls,
 * self-collision and food, then shows that bitmap in PlayingField. Segment 0 is the head, and the
 * key handler only ever changes the head's direction. Each tick passes directions one segment
 * back, so the body follows the head's path. The playing flag is shared by the tick, key and
 * restart handlers; while it is false segments stop moving, but drawing continues. gamemode picks
 * the control style (2, 3), growth (4, 6), speed (5) and a random start length (7).
 */
using System;
using System.Collections.Generic;

using System.Drawing;

namespace SelmeVex
{
    public partial class Form1 : System.Windows.Forms.Form
    {


        /// <summary>
        /// Every segment, including the head added after the loop, starts stacked on the field
        /// centre, so the snake has startlength + 1 segments. Only the head gets a direction here.
        /// The others keep direction 0, which Snake.Update ignores, so they stay put until the tick
        /// passes a direction back to them.
        /// </summary>
        public Form1(Color backColor, Color foreColor, string text, int mode, int startlength)
        {
            InitializeComponent();

            button1.Visible = false;
            label2.Text = text;


            rand = new Random();
            snakes = new List<Snake>();

            // All game drawing goes into this bitmap through gfx; PlayingField only displays it at
            // the end of each tick.
            canvas = new Bitmap(PlayingField.Width, PlayingField.Height);
            gfx = Graphics.FromImage(canvas);



            if (mode == 7)
            {
                // Random.Next excludes its upper bound, so mode 7 starts with 0 to 99 extra
                // segments.
                startlength = rand.Next(0, 100);
            }

            for (int i = 0; i < startlength; i++)
            {
                snakes.Add(new Snake(PlayingField.Width / 2, PlayingField.Height / 2, 20, 20));
            }
            snakes.Add(new Snake(PlayingField.Width / 2, PlayingField.Height / 2, 20, 20));
            // Food is kept at least 60 pixels from each edge; with the 945 by 680 field, X falls
            // in 60 to 884 and Y in 60 to 619.
            food = new Food(rand.Next(60, PlayingField.Width - 60), rand.Next(60, PlayingField.Height - 60), 20, 20);

            chosenBackColor = backColor;
            chosenForeColor = foreColor;

            this.BackColor = backColor;
            button1.BackColor = backColor;
            button1.ForeColor = foreColor;
            label1.BackColor = backColor;
            label2.BackColor = backColor;

            label1.ForeColor = foreColor;
            label2.ForeColor = foreColor;
            pictureBox1.BackColor = foreColor;
            label3.ForeColor = foreColor;

            label3.BackColor = backColor;

            gamemode = mode;

            // Starting tick interval in milliseconds; the button1_Click handler resets it to these
            // same values.
            if (gamemode == 5)
            {
                timer1.Interval = 50;
            }
            else
            {
                timer1.Interval = 100;
            }

            snakes[0].direction = 1;
        }


        private void timer1_Tick(object sender, EventArgs e)
        {

            label1.Text = score.ToString();

            gfx.Clear(chosenBackColor);



            for (int i = 0; i < snakes.Count; i++)
            {
                if (playing)
                {
                    label3.Visible = false;

                    snakes[i].Update();
                    // Only the head is tested: the game ends when its X is below 0 or above the
                    // field width, or its Y is below 0 or above the field height.
                    if (!(snakes[0].X >= 0 && snakes[0].X <= PlayingField.Width && snakes[0].Y >= 0) || snakes[0].Y > PlayingField.Height)
                    {
                        label3.Visible = true;

                        playing = false;
                    }


                }
                // Drawing happens whether or not the game is playing, so the last position stays
                // on screen after a loss.
                snakes[i].Draw(gfx, chosenForeColor);
            }



            // This runs from the tail toward the head, so each segment copies its predecessor's
            // direction before that one is overwritten. Example: the head turns from 1 to 2
            // between ticks. It moves right on the next tick and segment 1 receives 2, so segment
            // 1 turns one tick later on the same cell, and segment 2 turns a tick after that.
            for (int i = snakes.Count - 1; i > 0; i--)
            {
                snakes[i].direction = snakes[i - 1].direction;
                // Rectangle.IntersectsWith treats rectangles that only share an edge as not
                // intersecting, so neighbouring 20-pixel segments do not end the game; only real
                // overlap with the head does.
                if (snakes[0].hitbox.IntersectsWith(snakes[i].hitbox))
                {
                    label3.Visible = true;

                    playing = false;
                }

            }




            if (snakes[0].hitbox.IntersectsWith(food.hitbox))
            {
                // In mode 4 two segments are added here: the first goes behind the tail as in the
                // normal case below. Because mode 4 is not 6, the else block further down also
                // runs, so each food adds three segments.
                if (gamemode == 4)
                {
                    if (snakes[snakes.Count - 1].direction == 1)
                    {
                        Snake tempSnakeRight = new Snake(snakes[snakes.Count - 1].X, snakes[snakes.Count - 1].Y + snakes[snakes.Count - 1].length, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnakeRight.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnakeRight);
                        // This second segment is placed one length below the segment just added,
                        // whatever the direction.
                        Snake tempSnakeLeft = new Snake(snakes[snakes.Count - 1].X, snakes[snakes.Count - 1].Y + snakes[snakes.Count - 1].length, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnakeLeft.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnakeLeft);
                    }
                    if (snakes[snakes.Count - 1].direction == 2)
                    {
                        Snake tempSnakeRight = new Snake(snakes[snakes.Count - 1].X - snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].Y, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnakeRight.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnakeRight);
                        Snake tempSnakeLeft = new Snake(snakes[snakes.Count - 1].X, snakes[snakes.Count - 1].Y + snakes[snakes.Count - 1].length, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnakeLeft.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnakeLeft);
                    }
                    if (snakes[snakes.Count - 1].direction == 3)
                    {
                        Snake tempSnakeRight = new Snake(snakes[snakes.Count - 1].X, snakes[snakes.Count - 1].Y - snakes[snakes.Count - 1].length, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnakeRight.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnakeRight);
                        Snake tempSnakeLeft = new Snake(snakes[snakes.Count - 1].X, snakes[snakes.Count - 1].Y + snakes[snakes.Count - 1].length, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnakeLeft.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnakeLeft);
                    }
                    if (snakes[snakes.Count - 1].direction == 4)
                    {
                        Snake tempSnakeRight = new Snake(snakes[snakes.Count - 1].X + snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].Y, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnakeRight.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnakeRight);
                        Snake tempSnakeLeft = new Snake(snakes[snakes.Count - 1].X, snakes[snakes.Count - 1].Y + snakes[snakes.Count - 1].length, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnakeLeft.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnakeLeft);
                    }
                }
                // Mode 6 matches a tail direction but appends nothing, so the snake never grows
                // there.
                if (gamemode == 6)
                {

                    if (snakes[snakes.Count - 1].direction == 1)
                    {

                    }
                    if (snakes[snakes.Count - 1].direction == 2)
                    {

                    }
                    if (snakes[snakes.Count - 1].direction == 3)
                    {

                    }
                    if (snakes[snakes.Count - 1].direction == 4)
                    {

                    }
                }
                else
                {
                    // A new tail goes one cell behind the current tail: below it when moving up
                    // (1), left of it when moving right (2), above when moving down (3), and right
                    // when moving left (4). The new tail copies the direction, so the later ifs
                    // cannot match again and exactly one segment is added. A tail still at
                    // direction 0 gets nothing.
                    if (snakes[snakes.Count - 1].direction == 1)
                    {

                        Snake tempSnake = new Snake(snakes[snakes.Count - 1].X, snakes[snakes.Count - 1].Y + snakes[snakes.Count - 1].length, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnake.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnake);
                    }
                    if (snakes[snakes.Count - 1].direction == 2)
                    {
                        Snake tempSnake = new Snake(snakes[snakes.Count - 1].X - snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].Y, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnake.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnake);
                    }
                    if (snakes[snakes.Count - 1].direction == 3)
                    {
                        Snake tempSnake = new Snake(snakes[snakes.Count - 1].X, snakes[snakes.Count - 1].Y - snakes[snakes.Count - 1].length, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnake.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnake);
                    }
                    if (snakes[snakes.Count - 1].direction == 4)
                    {
                        Snake tempSnake = new Snake(snakes[snakes.Count - 1].X + snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].Y, snakes[snakes.Count - 1].width, snakes[snakes.Count - 1].length);
                        tempSnake.direction = snakes[snakes.Count - 1].direction;
                        snakes.Add(tempSnake);
                    }
                }
                score++;
                // Mode 5 goes 50, 46 and so on down to 10 and then 6, where the greater-than-7
                // check stops it. The other modes go 100, 98 and so on down to 50.
                if (gamemode == 5)
                {
                    if (timer1.Interval > 7)
                    {
                        timer1.Interval -= 4;
                    }
                }
                else
                {
                    if (timer1.Interval > 50)
                    {
                        timer1.Interval -= 2;
                    }
                }


                // Eating moves the existing food within the same 60-pixel margin rather than
                // creating a new one.
                food.X = rand.Next(60, PlayingField.Width - 60);
                food.Y = rand.Next(60, PlayingField.Height - 60);
            }

            // label3 is hidden again on the first tick after playing becomes true.
            if (!playing)
            {
                button1.Visible = true;
            }
            food.Draw(gfx, chosenForeColor);


            // The canvas is reassigned every tick so the PictureBox shows the frame just drawn.
            PlayingField.Image = canvas;
        }

        /// <summary>
        /// Only the head's direction changes here; directions are 1 up, 2 right, 3 down and 4 left,
        /// as Snake.Update applies them. Modes 2 and 3 return early, so the default handling below
        /// never runs for them.
        /// </summary>
        private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.W || e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                // Mode 2 swaps each key for its opposite: up sets down (3), down sets up (1), left
                // sets right (2) and right sets left (4). Turning back along the current axis is
                // still refused.
                if (gamemode == 2)
                {
                    if (snakes[0].direction != 1 && snakes[0].direction != 3)
                    {
                        snakes[0].direction = 3;
                    }
                    return;
                }
                else if (gamemode == 3)
                {
                    // Mode 3 allows only clockwise turns, and each key works from one heading: up
                    // from left (4 to 1), down from right (2 to 3), left from down (3 to 4), right
                    // from up (1 to 2).
                    if (snakes[0].direction == 4)
                    {
                        snakes[0].direction = 1;
                    }
                    return;
                }


                // In the default modes, a key along the current axis is ignored, so the head
                // cannot reverse onto segment 1.
                if (snakes[0].direction != 1 && snakes[0].direction != 3)
                {
                    snakes[0].direction = 1;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.S || e.KeyCode == System.Windows.Forms.Keys.Down)
            {
                if (gamemode == 2)
                {
                    if (snakes[0].direction != 1 && snakes[0].direction != 3)
                    {
                        snakes[0].direction = 1;
                    }
                    return;
                }
                else if (gamemode == 3)
                {
                    if (snakes[0].direction == 2)
                    {
                        snakes[0].direction = 3;
                    }
                    return;
                }


                if (snakes[0].direction != 3 && snakes[0].direction != 1)
                {
                    snakes[0].direction = 3;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.A || e.KeyCode == System.Windows.Forms.Keys.Left)
            {
                if (gamemode == 2)
                {
                    if (snakes[0].direction != 2 && snakes[0].direction != 4)
                    {
                        snakes[0].direction = 2;
                    }
                    return;
                }
                else if (gamemode == 3)
                {
                    if (snakes[0].direction == 3)
                    {
                        snakes[0].direction = 4;
                    }
                    return;
                }


                if (snakes[0].direction != 4 && snakes[0].direction != 2)
                {
                    snakes[0].direction = 4;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.D || e.KeyCode == System.Windows.Forms.Keys.Right)
            {
                if (gamemode == 2)
                {
                    if (snakes[0].direction != 2 && snakes[0].direction != 4)
                    {
                        snakes[0].direction = 4;
                    }
                    return;
                }
                else if (gamemode == 3)
                {
                    if (snakes[0].direction == 1)
                    {
                        snakes[0].direction = 2;
                    }
                    return;
                }

                if (snakes[0].direction != 2 && snakes[0].direction != 4)
                {
                    snakes[0].direction = 2;
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Restart rebuilds a single-segment snake at the centre heading up, whatever the original
        /// startlength or mode 7 roll, and restores the mode's starting speed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (gamemode == 5)
            {
                timer1.Interval = 50;
            }
            else
            {
                timer1.Interval = 100;
            }
            button1.Visible = false;
            score = 0;
            snakes.Clear();
            snakes.Add(new Snake(PlayingField.Width / 2, PlayingField.Height / 2, 20, 20));
            snakes[0].direction = 1;
            food = new Food(rand.Next(60, PlayingField.Width - 60), rand.Next(60, PlayingField.Height - 60), 20, 20);
            playing = true;
        }
    }
}
