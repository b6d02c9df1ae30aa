/*
 * Models a regular enemy that moves in a straight line, fires on its own random interval and loses
 * hit points when player bullets overlap it. Each enemy adds itself to the list given, and its
 * drop kind, bullet type and firing interval are drawn at random when it is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OOPs
{
    class Enemy : Flying_objects
    {
        public int theta;
        public int shoot_type;
        public int shoot_count;
        public int shoot_interval; 
        public int enemy_hp;
        public int drop_type;
        // One generator for all enemies, so enemies made in the same clock tick still differ.
        static Random rnd = new Random();

        public Enemy(List<Enemy> enemies, double X, double Y, double W, double H, int Speed, double Angle, int Hp)
        {
            posX = X;
            posY = Y;
            width = W;
            height = H;
            move_speed = Speed;
            move_angle = Angle;
            enemy_hp = Hp;
            theta = 0;
            shoot_count = 0;
            // drop_type 0–9, shoot_type 0–2 (a Bullet motion type), shoot_interval 10–40 ticks
            // inclusive.
            drop_type = rnd.Next(10);
            shoot_type = rnd.Next(3);
            shoot_interval = rnd.Next(10, 41);
            enemies.Add(this);
        }
        public void Move()
        {
            // Moves in whole-pixel steps, rounded from the speed's components.
            posX += Convert.ToInt32(move_speed * Math.Cos(move_angle));
            posY += Convert.ToInt32(move_speed * Math.Sin(move_angle));
            middleX = posX + width / 2;
            middleY = posY + height / 2;
        }
        public void ReadyToShoot(List<Bullet> enemy_bullets)
        {

            shoot_count++;
            // Fires when the count reaches the interval, then restarts, so interval 10 fires on
            // every tenth call.
            if (shoot_count == shoot_interval)
            {
                shoot_count = 0;
                Shoot(enemy_bullets);
            }
        }
        void Shoot(List<Bullet> enemy_bullets)
        {
            // Straight down (π/2) from the top-left corner at speed 5.
            new Bullet(enemy_bullets, posX, posY, 5, Math.PI / 2, 1, shoot_type,0);
        }
        public bool Collition(List<Bullet> bullets, MainCharacter main)
        {
            for(int i = 0; i < bullets.Count(); i++)
            {
                if(bullets[i].posX + bullets[i].width > posX && posX + width > bullets[i].posX && bullets[i].posY + bullets[i].height > posY && posY + height > bullets[i].posY)
                {
                    Damaged(bullets[i].getDamage());
                    main.getScore(main.f1.hitPoint);
                    bullets.RemoveAt(i);
                    // Returns at the first hit, so at most one bullet is consumed per call.
                    return true;
                }
            }
            return false;
        }

        public void Damaged(int damage)
        {
            enemy_hp -= damage;
        }
        public bool isDead()
        {
            // Hp of exactly 0 counts as dead.
            if (enemy_hp <= 0)
                return true;
            return false;
        }

        public void generate()
        {

        }
    }

}
