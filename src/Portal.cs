using System;
using System.Collections.Generic;

namespace OOPs
{
    /// <summary>
    /// A pair of linked 40x40 portal ends. Whatever enters one end comes out at the other.
    /// </summary>
    class Portal
    {
        public int posX1;
        public int posY1;
        public int posX2;
        public int posY2;

        public Portal(List<Portal> port)
        {
            Random rnd = new Random();
            posX1 = rnd.Next(0, 420);
            posY1 = rnd.Next(50, 520);
            // The second end is drawn again until the two are at least 100 px apart on one axis.
            do
            {
                posX2 = rnd.Next(0, 420);
                posY2 = rnd.Next(50, 520);
            } while (Math.Abs(posX2 - posX1) < 100 && Math.Abs(posY2 - posY1) < 100);
            port.Add(this);
        }
        static bool Inside(Flying_objects o, int x, int y)
        {
            return o.posX + o.width > x && x + 40 > o.posX && o.posY + o.height > y && y + 40 > o.posY;
        }
        /// <summary>
        /// Moves the object by the offset between the ends, then steps it along its direction of
        /// travel until it is clear of the exit, so the next tick does not send it back.
        /// </summary>
        static void Carry(Flying_objects o, int fromX, int fromY, int toX, int toY)
        {
            o.posX += toX - fromX;
            o.posY += toY - fromY;
            // A negative speed moves an object backwards along its angle.
            double angle = o.move_speed < 0 ? o.move_angle + Math.PI : o.move_angle;
            while (Inside(o, toX, toY))
            {
                o.posX += Math.Cos(angle);
                o.posY += Math.Sin(angle);
            }
            o.updateObjectsMiddle();
        }
        /// <summary>
        /// Sends the object through whichever end it overlaps and reports whether it did.
        /// </summary>
        bool Pass(Flying_objects o)
        {
            if (Inside(o, posX1, posY1))
                Carry(o, posX1, posY1, posX2, posY2);
            else if (Inside(o, posX2, posY2))
                Carry(o, posX2, posY2, posX1, posY1);
            else
                return false;
            return true;
        }
        void PassBullets(List<Bullet> bullets)
        {
            foreach (Bullet b in bullets)
            {
                double oldX = b.posX, oldY = b.posY;
                // Orbiting patterns compute their position from the spawn spot, so it moves too.
                if (Pass(b))
                {
                    b.spawn_spotX += b.posX - oldX;
                    b.spawn_spotY += b.posY - oldY;
                }
            }
        }
        public void collition(List<Enemy> enemies, List<Bullet> bullets, List<Bullet> enemy_bullets, MainCharacter mc)
        {
            foreach (Enemy e in enemies)
                Pass(e);
            PassBullets(bullets);
            PassBullets(enemy_bullets);
            // The ship has no direction of travel: it comes out just below the exit end.
            int exitY;
            if (Inside(mc, posX1, posY1))
            {
                mc.posX += posX2 - posX1;
                exitY = posY2;
            }
            else if (Inside(mc, posX2, posY2))
            {
                mc.posX += posX1 - posX2;
                exitY = posY1;
            }
            else
                return;
            mc.posY = exitY + 40;
            mc.updateObjectsMiddle();
        }
    }
}
