/*
 * Models a rectangular obstacle that can drift, fire bullets on a counter, and expire after a
 * countdown. Each constructor call adds the barrier to the list it is given, so creators stage
 * barriers in a list and then copy them into the live list. On each tick the owner raises
 * shoot_count and calls Shoot when it matches shoot_interval; Shoot fires one bullet and resets
 * the counter. survive_time counts down until isDead reports true. collision resolves overlaps
 * with enemy bullets, enemies and player bullets, and on an enemy-bullet hit reacts by
 * barrier_type: type 0 absorbs, type 1 splits into pushable type-2 pieces through explode, and
 * type 2 is shoved along the bullet's path.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace OOPs
{
    class Barrier : Flying_objects
    {
        List<Bullet> tmplist;
        public int bulletColor;
        public int shoot_interval; //總game tick數
        public int shoot_count; //game tick 的計數器
        public int barrier_type;
        /// <summary>
        /// When false, enemy bullets pass through; collision still removes overlapping enemies and
        /// player bullets either way.
        /// </summary>
        public bool CanHit = true;
        double shoot_angle;
        public int shoot_type;
        public int survive_time;
        public Barrier(List<Barrier> barriers, double x, double y, double w, double h, double speed,double angle, int type)
        {
            tmplist = new List<Bullet>();
            this.posX = x;
            this.posY = y;
            this.width = w;
            this.height = h;
            this.move_speed = speed;
            this.move_angle = angle;
            this.barrier_type = type;
            this.shoot_count = 0;
            updateObjectsMiddle();
            // The barrier is added before any setter runs, so callers can configure it by index in
            // that list right after construction.
            barriers.Add(this);
        }
        public void move()
        {
            posX += move_speed * Math.Cos(move_angle);
            posY += move_speed * Math.Sin(move_angle);
            // survive_time also drops in isReadyToShoot, so calling both in one tick counts down
            // by two.
            survive_time--;
        }
        public void Shoot(List<Bullet> enemy_bullets, double bullet_speed)
        {
            // The bullet starts 30 px from the middle along shoot_angle, e.g. angle 0 places it 30
            // px right of the center; its damage is 1.
            new Bullet(enemy_bullets, this.middleX + 30*Math.Cos(shoot_angle), this.middleY + 30*Math.Sin(shoot_angle), bullet_speed, shoot_angle, 1, this.shoot_type,this.bulletColor);
            // Restarts the count so the next shot comes another shoot_interval ticks later.
            this.shoot_count = 0;
        }
        
        public void collision(List<Barrier> barrierlist,List<Bullet> enemy_bullet, List<Bullet> bullet, List<Enemy> enemies)
        {
            for (int i=0;i< enemy_bullet.Count; i++)
            {
                double x = enemy_bullet[i].posX;
                double y = enemy_bullet[i].posY;
                double width = enemy_bullet[i].width;
                double height = enemy_bullet[i].height;
                if (this.CanHit)
                {
                    if(x + width > this.posX && this.posX + this.width > x && y + height > this.posY && this.posY + this.height > y)
                    {
                        switch (this.barrier_type)
                        {
                            case 0:
                                break;
                            case 1:
                                // Splits into 3 pieces that share the bullet's heading and speed.
                                this.explode(barrierlist, enemy_bullet[i].move_angle, 3, enemy_bullet[i].move_speed);
                                break;
                            case 2:
                                this.bePushed(enemy_bullet[i].move_speed, enemy_bullet[i].move_angle);
                            break;
                        }
                                // The bullet is removed whatever the type, and i-- keeps the
                                // element that slid into slot i from being skipped.
                                enemy_bullet.RemoveAt(i);
                                i--;
                    }
                }
            }
            for (int i = 0; i < enemies.Count(); i++)
            {
                double x = enemies[i].posX;
                double y = enemies[i].posY;
                double width = enemies[i].width;
                double height = enemies[i].height;
                if (x + width > this.posX && this.posX + this.width > x && y + height > this.posY && this.posY + this.height > y)
                {
                    enemies.RemoveAt(i);
                    i--;
                }
            }
            for (int i = 0; i < bullet.Count(); i++)
            {
                double x = bullet[i].posX;
                double y = bullet[i].posY;
                double width = bullet[i].width;
                double height = bullet[i].height;
                if (x + width > this.posX && this.posX + this.width > x && y + height > this.posY && this.posY + this.height > y)
                {
                    bullet.RemoveAt(i);
                    i--;
                }
            }
        }
        public void explode(List<Barrier> barrierlist, double theta, int fractions, double speed)//炸開
        {
            for (int i=0;i<fractions;i++)
            {
                // Each piece is a type-2 barrier of the same size at the parent's spot; with
                // fractions 3 and theta 0 they head 0°, 120° and 240°, each at a third of the
                // speed (speed 6 gives 2).
                Barrier child = new Barrier(barrierlist, this.posX, this.posY, this.width, this.height, 0, 0,2);
                child.setMoveAngle(theta+i*2*Math.PI/fractions);
                child.setMoveSpeed(speed/fractions);
                // Pieces inherit the parent's remaining life.
                child.setSurviveTime(this.survive_time);
            }
        }
        public void setMoveSpeed(double s)
        {
            this.move_speed = s;
        }
        public void setShootAngle(double a)
        {
            this.shoot_angle = a;
        }
        public void setShootInterval(int t)
        {
            this.shoot_interval = t;
        }
        public bool isReadyToShoot()
        {
            shoot_count++;
            survive_time--;
            // With interval 3 the calls return false, false, true; Shoot must reset shoot_count,
            // or later calls overshoot and never match again. An interval of 0 never fires since
            // the count is at least 1 here.
            if (this.shoot_interval == this.shoot_count && this.shoot_count != 0)
                return true;
            return false;

        }
        public void setSurviveTime(int t)
        {
            this.survive_time = t;
        }
        public void setShootType(int type)
        {
            this.shoot_type = type;
        }
        public void setMoveAngle(double theta)
        {
            this.move_angle = theta;
        }
        public void bePushed(double speed, double theta)
        {
            this.posX += speed * Math.Cos(theta);
            this.posY += speed * Math.Sin(theta);
        }
        public void setBulletColor(int c)
        {
            bulletColor = c;
        }
        public bool isDead()
        {
            // Dead only below zero, so survive_time 500 with one decrement per tick lasts 501
            // ticks.
            if (this.survive_time < 0)
                return true;
            return false;
        }
    }
}
