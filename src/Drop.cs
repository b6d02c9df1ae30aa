/*
 * A pickup that falls straight down by move_speed pixels per Move call, adding itself to the given
 * list when created; drop_type records its kind.
 */
using System.Collections.Generic;

namespace OOPs
{
    class Drop: Flying_objects
    {
        public int drop_type;
        public Drop(List<Drop> drops, double X, double Y, double W, double H, int Speed, int type)
        {
            posX = X;
            posY = Y;
            width = W;
            height = H;
            move_speed = Speed;
            this.drop_type = type;
            drops.Add(this);
        }
        public void Move()
        {
            posY += move_speed;
            updateObjectsMiddle();
        }
    }
}
