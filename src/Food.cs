/*
 * A square target at X, Y; hitbox builds a fresh Rectangle from the current fields on every read,
 * so changing X and Y moves both the drawn square and the area that collisions test.
 */
using System.Drawing;

namespace SelmeVex
{
    class Food
    {

        public int X;
        public int Y;
        public int width;
        public int height;

        public Rectangle hitbox
        {
            get
            {
                return new Rectangle(X, Y, width, height);
            }
        }

        public Food(int X, int Y, int width, int height)
        {
            this.X = X;
            this.Y = Y;
            this.width = width;
            this.height = height;
        }

        public void Draw(Graphics gfx, Color color)
        {
            gfx.FillRectangle(new SolidBrush(color), hitbox);
        }


    }
}
