/*
 * One segment of the snake: a rectangle at X, Y that Update moves by exactly its own size. Moves
 * are per axis: height (length) for vertical, width for horizontal. A grid of equal segments
 * therefore stays aligned as segments follow one another.
 */
using System.Drawing;

namespace SelmeVex
{
    class Snake
    {

        public int X;
        public int Y;
        public int width;
        public int length;

        public int direction;

        public Rectangle hitbox
        {
            get
            {
                return new Rectangle(X, Y, width, length);
            }
        }

        public Snake(int X, int Y, int width, int length)
        {
            this.X = X;
            this.Y = Y;
            this.width = width;
            this.length = length;
        }

        public void Draw(Graphics gfx, Color color)
        {
            gfx.FillRectangle(new SolidBrush(color), hitbox);
        }

        /// <summary>
        /// Screen Y grows downward, so direction 1 moves up and 3 moves down; 2 moves right and 4
        /// moves left. Any other value, including the default 0, leaves the segment in place.
        /// </summary>
        public void Update()
        {

            if (direction == 1)
            {
                Y -= length;
            }
            else if (direction == 2)
            {
                X += width;
            }
            else if (direction == 3)
            {
                Y += length;
            }
            else if (direction == 4)
            {
                X -= width;
            }

        }
    }
}
